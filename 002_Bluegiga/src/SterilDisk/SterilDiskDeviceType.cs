/*
 * Device type codes with explicit values grouped by tens. Micro variants use three-digit codes
 * such as 140–142, and UNDEFINED is 0, the default for an unset field.
 */
namespace SterilDisk
{
    public enum SterilDiskDeviceType
    {
        UNDEFINED = 0,

        TEMPSTICKRADIO = 3,

        STERILDISK = 10,
        STERILCYL = 11,
        S_RADIO = 12,
        S_MICRO = 140,
        S_MICRO_L = 141,
        S_MICRO_XL = 142,

        STERILCYLJUMBO = 18,
        STERILDISKJUMBO = 19,


        PASTEURDISK = 20,
        PASTEURCYL = 21,
        P_RADIO = 22,
        P_MICRO = 240,
        P_MICRO_L = 241,
        P_MICRO_XL = 242,

        PASTEURCYLJUMBO = 28,
        PASTEURDISKJUMBO = 29,

        PTDISK = 30,
        PTCYL = 31,
        PTCYLRADIO = 32,
        PTMICRO = 340,
        PTMICRO_L = 341,
        PTMICRO_XL = 342,


        S_DISK_J = 39,


        TC_DISK = 40,
        TC_MICRO = 41,
        TC_RADIO = 42,

    }
}
