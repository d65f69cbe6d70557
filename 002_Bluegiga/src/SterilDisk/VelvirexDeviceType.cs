/*
 * Gives each device kind a fixed integer code; the codes are sparse and not listed in ascending
 * order, so casting an arbitrary integer can yield a value with no name.
 */
namespace SterilDisk
{
    public enum VelvirexDeviceType
    {
        /// <summary>
        /// Zero is the default of an unassigned field of this type, so such a field reads as
        /// UNDEFINED.
        /// </summary>
        UNDEFINED = 0,
        TEMPSTICKRADIO = 3,
        S_MICRO = 4,
        PRESSUREDISK = 5,
        IT = 6,
        PASTEURCYLJUMBO = 7,
        STERILCYLJUMBO = 8,
        STERILDISKJUMBO = 9,
        STERILDISK = 10,
        STERILCYL = 11,
        STERILCYLRADIO = 12,
        PASTEURDISKJUMBO = 13,
        S_MICRO_L = 14,
        P_MICRO = 15,
        P_MICRO_L = 16,
        PASTEURDISK = 20,
        PASTEURCYL = 21,
        PASTEURCYLRADIO = 22,
        S_MICRO_XL = 24,
        P_MICRO_XL = 26,
        LDISK = 29,
        LDISKHT = 30,
        PT10000CYL = 31,
        S_RADIO = 32,
        P_RADIO = 33,
        /// <summary>
        /// These three codes sit far above the rest; member order never changes the values.
        /// </summary>
        PTMICRO = 340,
        PTMICRO_L = 341,
        PTMICRO_XL = 342,
        TCLOG = 40,
        STERILDISKJUMBOFLOAT = 49,
        PRESSUREDISK05 = 50,
        PRESSUREDISKV = 53,
        PRESSUREDISKV05 = 63,
        RHTEMP80 = 70,
        RHTEMP125 = 71,
        RHTEMP80XL = 72,
        RHTEMP125XL = 73
    }
}
