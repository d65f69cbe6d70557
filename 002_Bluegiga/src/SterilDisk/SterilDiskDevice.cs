/*
 * Models one temperature-logging unit: its identity, an image of its EEPROM (E2ROM), the log it
 * downloads from flash (FLASH), its calibration coefficients and its current mission. The unit is
 * driven by exchanging request and reply packets through a communication object. connect(true)
 * handshakes, fills the identity fields, then calls readE2ROM (which loads the coefficients) and
 * getMission. download fills FLASH. getLoggedReading turns flash words into counts,
 * countsToCelsius turns counts into degrees, and F0 integrates them over time. The model flag
 * bits, the serial (which fixes type and sensor) and unitCount are shared state read by nearly
 * every conversion, so they must be set before converting.
 */
using System;
using System.Text;
using System.IO.Ports;
using SolnoRel;
using System.IO;
using ZalnoTec;


namespace SterilDisk
{
    [Serializable]
    public class SterilDiskDevice
    {
        /// <summary>
        /// Bit flags tested against model. BATTERY_MEASURE gates GetBatteryLevel, HI_SPEED allows
        /// fastDownload, FLOAT_COUNT marks flash words as TinyPositiveFloat values with unitCount
        /// 1, and DECIMAL_COUNT marks counts as tenths of a degree offset by 274.
        /// </summary>
        public const ushort BATTERY_MEASURE = 0x100, HI_SPEED = 0x200, FLOAT_COUNT = 0x400, DECIMAL_COUNT = 0x800;

        // EEPROM coefficients layout

        // 0 - Serial
        // 4 - Measure Calibration
        // 236 - recover start
        // 240 - recover rate
        // 244 - diagnostic
        // 512 - address
        // 514 - description
        // 530 - post mission note

        private const int OFS_SERIAL = 0;
        /// <summary>
        /// OFS_CALIBRATION and OFS_PARALLELRESISTOR share byte 4. The ten float coefficients then
        /// follow back to back, four bytes each, in the order coeffsToE2ROM writes them, ending
        /// before byte 44.
        /// </summary>
        private const int OFS_CALIBRATION = 4;
        private const int OFS_ADDRESS = 512;
        private const int OFS_DESCRIPTION = 514;
        private const int OFS_NOTE = 530;
        private const int OFS_PARALLELRESISTOR = 4;
        private const int OFS_COMPARISONRESISTOR = 8;
        private const int OFS_NTCA = 12;
        private const int OFS_NTCB = 16;
        private const int OFS_NTCC = 20;
        private const int OFS_NTCD = 24;
        private const int OFS_RC0 = 28;
        private const int OFS_RC1 = 32;
        private const int OFS_RC2 = 36;
        private const int OFS_RC3 = 40;
        /// <summary>
        /// The two date fields are 32-bit counts of seconds since 2000-01-01, read and written by
        /// E2Calibration and E2Expiry.
        /// </summary>
        private const int OFS_DATE_CALIB = 44;
        private const int OFS_DATE_EXPIRY = 48;
        private const int OFS_RECOVER_START = 236;
        private const int OFS_RECOVER_RATE = 240;
        /// <summary>
        /// The minimum and maximum counts are 16-bit fields at 252 and 254, accessed through
        /// E2MinCount and E2MaxCount.
        /// </summary>
        private const int OFS_MIN_COUNT =252;
        private const int OFS_MAX_COUNT = 254;


        /// <summary>
        /// Used only by sampleCalibrationSegment: the low bit of each synthetic sample flips every
        /// AVERAGES_COUNT units of its running time.
        /// </summary>
        private const int AVERAGES_COUNT = 5;


        /// <summary>
        /// Set from the serial by TypeFromSerial in connect and LoadHeader. It selects the default
        /// calibration, the display name and the 100-degree clamp for the Pasteur types.
        /// </summary>
        public SterilDiskDeviceType type;
        public ushort model;
        /// <summary>
        /// High byte is the major number and low byte the minor; compared as a whole, as in version
        /// &gt;= 0x0106.
        /// </summary>
        private ushort version;
        private DateTime epoch;
        /// <summary>
        /// Seconds past epoch on the unit's clock when connect ran; Now adds them together.
        /// </summary>
        private uint time;
        /// <summary>
        /// flashSize is in bytes. Each reading takes two bytes, which is why totalAcq is capped at
        /// flashSize / 2 wherever it is set from the unit.
        /// </summary>
        public uint flashSize;
        public uint e2romSize;
        /// <summary>
        /// totalAcq counts readings, not bytes.
        /// </summary>
        private uint totalAcq;
        public uint serial;
        private string description;
        public string PostMissionNotes;
        public MARKERS Markers;
        /// <summary>
        /// Left at -1 when the level could not be read.
        /// </summary>
        public double BatteryLevel; // voltage [V]
        public SterilDiskMission currentMission;
        public bool can_start_manually;

        /// <summary>
        /// E2ROM is allocated by readE2ROM or Load, and FLASH by a download, Load or
        /// sampleCalibrationData. The E2 accessors and the reading methods index into them
        /// directly, so these arrays must be filled first.
        /// </summary>
        public byte[] E2ROM, FLASH;

        // --- Coefficients ---
        public float unitCount;
        /// <summary>
        /// A parallelResistor of 0 sends every conversion through the RTD path, whatever the serial
        /// says.
        /// </summary>
        public float parallelResistor;
        public float comparisonResistor;
        /// <summary>
        /// In the NTC path these are the coefficients of a cubic in ln(R) that yields 1/T in
        /// kelvin. In the RTD path they are handed to PT100Fit together with comparisonResistor.
        /// </summary>
        public float ntcA, ntcB, ntcC, ntcD;
        /// <summary>
        /// Coefficients of a cubic in temperature giving the length of one logging tick; see
        /// tickLength.
        /// </summary>
        public float rc0, rc1, rc2, rc3;

        /// <summary>
        /// When set, getLoggedReadingR keeps low readings as they are, and quartz models get a
        /// fixed tick length of 1.
        /// </summary>
        private bool BRAW;

        private communication communication;
        private SterilDiskProgress progress;

        /// <summary>
        /// Several types share one display name; for example PTDISK shows as "SterilDisk" and
        /// PTMICRO as "S-Micro". Any type not listed, such as UNDEFINED or S_DISK_J, falls through
        /// to the empty string.
        /// </summary>
        public static string Name(SterilDiskDeviceType T)
        {
            switch (T)
            {
                case SterilDiskDeviceType.TEMPSTICKRADIO:
                    return "TempStickRadio";
                case SterilDiskDeviceType.STERILDISK:
                case SterilDiskDeviceType.PTDISK:
                    return "SterilDisk";
                case SterilDiskDeviceType.STERILCYL:
                case SterilDiskDeviceType.PTCYL:
                    return "SterilCyl";
                case SterilDiskDeviceType.S_RADIO:
                    return "S-Radio";
                case SterilDiskDeviceType.STERILCYLJUMBO:
                    return "SterilCyl Jumbo";
                case SterilDiskDeviceType.STERILDISKJUMBO:
                    return "SterilDisk Jumbo";
                case SterilDiskDeviceType.PASTEURDISK:
                    return "PasteurDisk";
                case SterilDiskDeviceType.PASTEURCYL:
                    return "PasteurCyl";
                case SterilDiskDeviceType.P_RADIO:
                    return "P-Radio";
                case SterilDiskDeviceType.PASTEURCYLJUMBO:
                    return "PasteurCyl Jumbo";
                case SterilDiskDeviceType.PASTEURDISKJUMBO:
                    return "PasteurDisk Jumbo";
                case SterilDiskDeviceType.PTCYLRADIO:
                    return "SterilCyl Radio";
                case SterilDiskDeviceType.S_DISK_J:
                    return "S-Disk J";
                case SterilDiskDeviceType.S_MICRO:
                case SterilDiskDeviceType.PTMICRO:
                    return "S-Micro";
                case SterilDiskDeviceType.S_MICRO_L:
                case SterilDiskDeviceType.PTMICRO_L:
                    return "S-Micro L";
                case SterilDiskDeviceType.S_MICRO_XL:
                case SterilDiskDeviceType.PTMICRO_XL:
                    return "S-Micro XL";
                case SterilDiskDeviceType.P_MICRO:
                    return "P-Micro";
                case SterilDiskDeviceType.P_MICRO_L:
                    return "P-Micro L";
                case SterilDiskDeviceType.P_MICRO_XL:
                    return "P-Micro XL";

                case SterilDiskDeviceType.TC_DISK:
                    return "TC-Disk";
                case SterilDiskDeviceType.TC_MICRO:
                    return "TC-Micro";
                case SterilDiskDeviceType.TC_RADIO:
                    return "TC-Radio";
            }
            // Reached for every type without a case above.
            return "";
        }
    
        public string Name()
        {
            return Name(type);
        }
        
        public override string ToString()
        {
            // The serial is zero-padded to ten digits, so 1000123 prints as "0001000123", followed
            // by the mission start time (the mission epoch plus start seconds).
            return serial.ToString("0000000000") + " - " + currentMission.epoch.AddSeconds(currentMission.start).ToString();
        }
        
        /// <summary>
        /// True when any bit of 0xF100 is set in model. The mask includes 0x100, the
        /// BATTERY_MEASURE bit, so any model carrying that flag counts here too.
        /// </summary>
        public bool IsQuarzed { get { return (model & 0xF100)!=0; } }

        /// <summary>
        /// Built from values captured at connect or load, so it does not advance with the wall
        /// clock.
        /// </summary>
        public DateTime Now { get { return epoch.AddSeconds(time); } }

        public string Version
        {
            get
            {
                // The minor part is not zero-padded: 0x0106 gives "1.6" and 0x010A gives "1.10".
                return ((version & 0XFF00) >> 8) + "." + (version & 0X00FF);
            }
        }

        public uint E2serial
        {
            get
            {
                // Four bytes at offset 0 in the host byte order that BitConverter uses; the setter
                // below writes them back the same way.
                return BitConverter.ToUInt32(E2ROM, OFS_SERIAL);
            }
            set
            {
                // Only the first four bytes of E2ROM change; the connected serial field is not
                // touched.
                byte[] aux = BitConverter.GetBytes(value);

                for(int i=0;i<4;i++)
                    E2ROM[i] = aux[i];
            }
        }

        public DateTime E2Calibration
        {
            get
            {
                // The stored value is seconds after 2000-01-01, so 86400 reads as 2000-01-02.
                uint aux = BitConverter.ToUInt32(E2ROM, OFS_DATE_CALIB);
                DateTime epoch = new DateTime(2000, 1, 1);
                return epoch.AddSeconds(aux);
            }
            set
            {
                DateTime epoch = new DateTime(2000, 1, 1);
                // The setter keeps whole seconds only, because the cast drops the fractional part
                // of TotalSeconds.
                TimeSpan time = value - epoch;
                uint aux = (uint)time.TotalSeconds;

                byte[] bytes = BitConverter.GetBytes(aux);
                for (int i = 0; i < 4; i++)
                    E2ROM[OFS_DATE_CALIB + i] = bytes[i];
            }
        }

        public DateTime E2Expiry
        {
            get
            {
                uint aux = BitConverter.ToUInt32(E2ROM, OFS_DATE_EXPIRY);
                DateTime epoch = new DateTime(2000, 1, 1);
                return epoch.AddSeconds(aux);
            }
            set
            {
                DateTime epoch = new DateTime(2000, 1, 1);
                TimeSpan time = value - epoch;
                uint aux = (uint)time.TotalSeconds;

                byte[] bytes = BitConverter.GetBytes(aux);
                for (int i = 0; i < 4; i++)
                    E2ROM[OFS_DATE_EXPIRY + i] = bytes[i];
            }
        }

        public ushort E2MinCount
        {
            get
            {
                return BitConverter.ToUInt16(E2ROM, OFS_MIN_COUNT);
            }
            set
            {
                // BitConverter gives two bytes for a ushort, so exactly bytes 252 and 253 are
                // written.
                byte[] aux = BitConverter.GetBytes(value);
                for (int i = 0; i < aux.Length; i++)
                    E2ROM[OFS_MIN_COUNT + i] = aux[i];
            }
        }

        public ushort E2MaxCount
        {
            get
            {
                return BitConverter.ToUInt16(E2ROM, OFS_MAX_COUNT);
            }
            set
            {
                // Writes bytes 254 and 255, right after the minimum count.
                byte[] aux = BitConverter.GetBytes(value);
                for (int i = 0; i < aux.Length; i++)
                    E2ROM[OFS_MAX_COUNT + i] = aux[i];
            }
        }

        public ushort E2address
        {
            get
            {
                // The address sits at byte 512, the first byte of the area that writeE2ROMUserArea
                // sends.
                return BitConverter.ToUInt16(E2ROM, OFS_ADDRESS);
            }
            set
            {
                byte[] aux = BitConverter.GetBytes(value);
                for (int i = 0; i < aux.Length; i++)
                    E2ROM[OFS_ADDRESS + i] = aux[i];
            }
        }
        
        public string E2description
        {
            get
            {
                StringBuilder sb = new StringBuilder();
                // The description holds at most 16 characters, NUL-padded, and is read up to the
                // first 0.
                for (int i = 0; i < 16; i++)
                {
                    // Each byte becomes one char, so only single-byte characters survive a round
                    // trip.
                    char c = (char)E2ROM[OFS_DESCRIPTION + i];
                    if (c == 0) break;
                    sb.Append(c);
                }
                return sb.ToString();
            }
            set
            {
                // Always writes all 16 bytes: longer values are cut to 16, shorter ones are padded
                // with 0, and each char keeps only its low 8 bits. The value must not be null.
                for(int i=0;i<16;i++)
                    E2ROM[OFS_DESCRIPTION+i] = (byte)(i<value.Length?value[i]:0);
 
            }
        }

        /// <summary>
        /// A null array clears the note by zeroing only its first byte, which E2note and similar
        /// readers treat as the end of the text. Otherwise 490 bytes are written from B, padded
        /// with 0 or cut off, filling bytes 530 to 1019.
        /// </summary>
        public void SetE2NoteByte(byte [] B)
        {
            if (B == null)
            {
                E2ROM[OFS_NOTE] = 0;
                return;
            }
            
            for(int j=0;j<490;j++)
            {
                E2ROM[OFS_NOTE+j] = (byte)(j<B.Length?B[j]:0);
            }
        }

        /// <summary>
        /// Returns a fresh 490-byte copy, including any bytes after the terminator.
        /// </summary>
        public byte [] GetE2NoteByte()
        {            
            byte[] B = new byte[490];
            for (int j = 0; j < 490; j++) B[j] = E2ROM[OFS_NOTE + j];
            return B;
        }

        public string E2note
        {
            get
            {
                StringBuilder sb = new StringBuilder();
                for(int i=0; i<490;i++)
                {
                    // Reading stops at the first 0 or 255 byte; 255 also lets an erased area read
                    // as an empty note.
                    char c = (char)E2ROM[OFS_NOTE+i];
                    /* 255 is for firmware < 150*/
                    if (c == 0 || c == 255) break;
                    sb.Append(c);
                }
                return sb.ToString();
            }
            set
            {
                // The same layout as SetE2NoteByte: chars are narrowed to bytes and the rest is
                // zero-filled, so the value must be non-null.
                for (int i = 0; i < 490; i++)
                    E2ROM[OFS_NOTE + i] = (byte)(i < value.Length ? value[i] : 0);
            }
        }

        /// <summary>
        /// Both the recover start and recover rate words must hold something other than 0 or all
        /// ones, the values of a cleared or erased field.
        /// </summary>
        public bool recover_available
        {
            get
            {
                uint s = BitConverter.ToUInt32(E2ROM, OFS_RECOVER_START);
                if (s == uint.MaxValue || s == 0)
                    return false;

                s = BitConverter.ToUInt32(E2ROM, OFS_RECOVER_RATE);
                if (s == uint.MaxValue || s == 0)
                    return false;

                return true;
            }
        }

        public bool can_recover
        {
            get
            {

                // Firmware 1.6 or later; can_recover looks only at the version, while
                // recover_available looks at the stored data.
                if (version >= 0x0106)
                    return true;


                return false;
            }
        }

        public uint E2RecoverStart
        {
            get { return BitConverter.ToUInt32(E2ROM, OFS_RECOVER_START); }
        }

        public uint E2RecoverRate
        {
            get { return BitConverter.ToUInt32(E2ROM, OFS_RECOVER_RATE); }
        }
        
        /// <summary>
        /// Writes four bytes at offset in BitConverter's host byte order, matching readf.
        /// </summary>
        private void writef(float value, int offset)
        {
            byte[] aux = BitConverter.GetBytes(value);
            for(int i=0;i<4;i++) E2ROM[offset + i] = aux[i];
        }

        private float readf(int offset)
        {
            return BitConverter.ToSingle(E2ROM, offset);
        }
        
        /// <summary>
        /// Called by writeE2ROM before sending, so the image carries the current field values.
        /// unitCount and the E2 date and count fields are not part of this set.
        /// </summary>
        private void coeffsToE2ROM()
        {
            writef(this.parallelResistor, OFS_PARALLELRESISTOR);
            writef(this.comparisonResistor, OFS_COMPARISONRESISTOR);
            writef(this.ntcA, OFS_NTCA);
            writef(this.ntcB, OFS_NTCB);
            writef(this.ntcC, OFS_NTCC);
            writef(this.ntcD, OFS_NTCD);
            writef(this.rc0, OFS_RC0);
            writef(this.rc1, OFS_RC1);
            writef(this.rc2, OFS_RC2);
            writef(this.rc3, OFS_RC3);
        }

        /// <summary>
        /// Any exception, such as a null or too-short E2ROM, replaces every coefficient with the
        /// defaults for the current type.
        /// </summary>
        public void coeffsFromE2ROM()
        {
            try
            {
                this.parallelResistor = readf(OFS_PARALLELRESISTOR);
                this.comparisonResistor = readf(OFS_COMPARISONRESISTOR);
                this.ntcA = readf(OFS_NTCA);
                this.ntcB = readf(OFS_NTCB);
                this.ntcC = readf(OFS_NTCC);
                this.ntcD = readf(OFS_NTCD);
                this.rc0 = readf(OFS_RC0);
                this.rc1 = readf(OFS_RC1);
                this.rc2 = readf(OFS_RC2);
                this.rc3 = readf(OFS_RC3);
                // The pattern rc0 = 0, rc1 = 1 would make tickLength(t) equal the temperature
                // itself. It is rewritten to rc0 = 1, rc1 = 0, so each tick lasts 1 at any
                // temperature.
                if (this.rc0 == 0 && this.rc1 == 1 && this.rc2 == 0 && this.rc3 == 0)
                {
                    this.rc0 = 1;
                    this.rc1 = 0;
                }
            }
            catch (Exception)
            {
                defaultCalibration();
            }
        }

        public uint TotalAcq
        {
            get { return totalAcq; }
            set { totalAcq = value; }
        }
        /// <summary>
        /// unitCount is set to 32768 first and only the micro types override it with 1. Types
        /// without a case here (the TC types, S_DISK_J, UNDEFINED) get only that unitCount and keep
        /// whatever coefficients they had. With rc0 = 1.024, tickSeconds gives 1.024 seconds per
        /// tick at any temperature.
        /// </summary>
        public void defaultCalibration()
        {
            unitCount = 32768f;
            switch (type)
            {
                #region Temp-Stick Radio
                case SterilDiskDeviceType.TEMPSTICKRADIO:
                    parallelResistor = 1f;
                    comparisonResistor = 1f;
                    ntcA = 3.3539908E-3f;
                    ntcB = 2.57887730E-4f;
                    ntcC = 2.5364810E-6f;
                    ntcD = 5.32163930E-8f;
                    rc0 = 1.024f;
                    rc1 = 0;
                    rc2 = 0;
                    rc3 = 0;
                    break;
                #endregion
                #region SDISK, SCYL
                case SterilDiskDeviceType.STERILDISK:
                case SterilDiskDeviceType.STERILCYL:
                case SterilDiskDeviceType.S_RADIO:
                case SterilDiskDeviceType.STERILCYLJUMBO:
                case SterilDiskDeviceType.STERILDISKJUMBO:
                case SterilDiskDeviceType.PASTEURDISK:
                case SterilDiskDeviceType.PASTEURCYL:
                case SterilDiskDeviceType.P_RADIO:
                case SterilDiskDeviceType.PASTEURCYLJUMBO:
                case SterilDiskDeviceType.PASTEURDISKJUMBO:
                    parallelResistor = .2f;
                    comparisonResistor = .2f;
                    ntcA = 3.3539908E-3f;
                    ntcB = 2.57887730E-4f;
                    ntcC = 2.5364810E-6f;
                    ntcD = 5.32163930E-8f;
                    rc0 = 1.024f;
                    rc1 = 0;
                    rc2 = 0;
                    rc3 = 0;
                    break;
                #endregion
                #region S-MicroSCYL
                case SterilDiskDeviceType.S_MICRO:
                case SterilDiskDeviceType.S_MICRO_L:
                case SterilDiskDeviceType.S_MICRO_XL:
                case SterilDiskDeviceType.P_MICRO:
                case SterilDiskDeviceType.P_MICRO_L:
                case SterilDiskDeviceType.P_MICRO_XL:
                    unitCount = 1f;
                    parallelResistor = 1.12f;
                    comparisonResistor = 0.44f;
                    ntcA = 3.3539908E-3f;
                    ntcB = 2.57887730E-4f;
                    ntcC = 2.5364810E-6f;
                    ntcD = 5.32163930E-8f;
                    rc0 = 1.024f;
                    rc1 = 0;
                    rc2 = 0;
                    rc3 = 0;
                    break;
                #endregion
                #region PT
                case SterilDiskDeviceType.PTDISK:
                case SterilDiskDeviceType.PTCYL:
                case SterilDiskDeviceType.PTCYLRADIO:
                case SterilDiskDeviceType.PTMICRO:
                case SterilDiskDeviceType.PTMICRO_L:
                case SterilDiskDeviceType.PTMICRO_XL:
                    // A parallelResistor of 0 is what routes these types through
                    // countsToCelsiusRTD and celsiusToCountsRTD.
                    parallelResistor = 0;
                    comparisonResistor = 1.62f;
                    ntcA = 3.9083E-3f;
                    ntcB = -.5775E-6f;
                    ntcC = -4.183E-12f;
                    ntcD = 0f;
                    rc0 = 1.024f;
                    rc1 = 0;
                    rc2 = 0;
                    rc3 = 0;               
                    break;
                #endregion
            }
        }
        
        /// <summary>
        /// Unlike defaultCalibration, this leaves unitCount unchanged and uses a tick length of
        /// exactly 1.
        /// </summary>
        public void defaultCalibrationQPT()
        {
            parallelResistor = 0;
            comparisonResistor = 1.62f;
            ntcA = 3.9083E-3f;
            ntcB = -.5775E-6f;
            ntcC = -4.183E-12f;
            ntcD = 0f;
            rc0 = 1f;
            rc1 = 0;
            rc2 = 0;
            rc3 = 0;
        }

        /// <summary>
        /// The Q10k and Q50k variants differ only in the resistor values, 1 versus .2.
        /// </summary>
        public void defaultCalibrationQ10k()
        {
            unitCount = 32768f;
            parallelResistor = 1;
            comparisonResistor = 1;
            ntcA = 3.3539908E-3f;
            ntcB = 2.57887730E-4f;
            ntcC = 2.5364810E-6f;
            ntcD = 5.32163930E-8f;
            rc0 = 1f;
            rc1 = 0;
            rc2 = 0;
            rc3 = 0;
        }

        public void defaultCalibrationQ50k()
        {
            unitCount = 32768f;
            parallelResistor = .2f;
            comparisonResistor = .2f;
            ntcA = 3.3539908E-3f;
            ntcB = 2.57887730E-4f;
            ntcC = 2.5364810E-6f;
            ntcD = 5.32163930E-8f;
            rc0 = 1f;
            rc1 = 0;
            rc2 = 0;
            rc3 = 0;
        }

        private double celsiusToCountsHelperNTC(double x)
        {
            // Horner evaluation of A + Bx + Cx² + Dx³. With x = ln(R) it returns 1/T in kelvin,
            // the quantity that celsiusToCountsNTC bisects on.
            double y = ntcD; y = y * x + ntcC; y = y * x + ntcB; y = y * x + ntcA; return y;
        }

        private float countsToCelsiusNTC(float counts)
        {
            // Turns counts into a resistance in the units of comparisonResistor. For example,
            // 16384 counts with unitCount 32768 and comparisonResistor 0.2 gives x = 0.1.
            double x = ((double)counts)/unitCount*comparisonResistor;
            if (parallelResistor != 0)
            {
                // Removes the parallel resistor from the measured value. With x = 0.1 and
                // parallelResistor 0.2: 1/0.1 − 1/0.2 = 5, so the sensor alone is 0.2.
                x = 1 / x - 1 / parallelResistor;
                x = 1 / x;
            }
            // Continuing the example, ln 0.2 ≈ −1.609. With the default NTC coefficients, y ≈
            // 2.9453E-3, so 1/y ≈ 339.5 K, which is about 66.4 °C.
            x = Math.Log(x);

            double y = ntcD; y = y * x + ntcC; y = y * x + ntcB; y = y * x + ntcA; 
            x = 1/y-273.15;

            // Only the six Pasteur types listed here are clamped to 100 °C; the Pasteur jumbo
            // types are not.
            if ((type == SterilDiskDeviceType.PASTEURDISK 
                || type == SterilDiskDeviceType.PASTEURCYL
                || type == SterilDiskDeviceType.P_RADIO
                || type == SterilDiskDeviceType.P_MICRO
                || type == SterilDiskDeviceType.P_MICRO_L
                || type == SterilDiskDeviceType.P_MICRO_XL)
                && x > 100.0)
                x = 100.0;

            return (float)x;
        }

        private float countsToCelsiusRTD(float counts)
        {
            // The count ratio is always counts / 32768 here, independent of unitCount. The
            // polynomial itself is evaluated by PT100Fit from the four coefficients and
            // comparisonResistor.
            return (float)ZalnoTec.PT100Fit.evalPoly(new double[] { ntcA, ntcB, ntcC, ntcD , comparisonResistor }, ((double)counts)/32768);
        }

        /// <summary>
        /// The enum values equal the leading decimal digit of the serial that sensorFromSerial
        /// tests.
        /// </summary>
        public enum SENSOR { NTC=1, PT=3, TC=4 };
        public SENSOR sensorFromSerial(uint s)
        {
            // Takes the billions digit of the serial. For example, 3012345678 gives 3 and so PT;
            // digits other than 3 and 4, including 0, give NTC.
            byte x = (byte)(((double)s) / 1000000000.0);
            switch (x)
            {
                case 3: return SENSOR.PT;
                case 4: return SENSOR.TC;
                default: return SENSOR.NTC;
            }
        }

        public float countsToCelsius(ushort counts)
        {
            float y = counts;

            // DECIMAL_COUNT is checked first and bypasses calibration entirely: 3740 gives 374.0 −
            // 274 = 100 °C.
            if ((model & DECIMAL_COUNT) == DECIMAL_COUNT) return counts / 10.0f - 274;

            // Float-count words are decoded to a float first and then go through the same sensor
            // selection as integer counts.
            if ((model & FLOAT_COUNT) == FLOAT_COUNT) y = (float)(new TinyPositiveFloat(counts));

            // A PT serial or a zero parallelResistor selects the RTD formula; everything else uses
            // the NTC formula.
            if (sensorFromSerial(serial) == SENSOR.PT || parallelResistor == 0) return countsToCelsiusRTD(y);
            else return countsToCelsiusNTC(y);
        }

        public float countsToCelsius(float counts)
        {
            // This overload skips the DECIMAL_COUNT and FLOAT_COUNT decoding, so callers pass
            // values that are already plain counts.
            if (sensorFromSerial(serial) == SENSOR.PT || parallelResistor == 0) return countsToCelsiusRTD(counts);
            else return countsToCelsiusNTC(counts);
        }
                
        private double celsiusToCountsHelper(double x)
        {
            // In the NTC branch this returns the 1/T value the bisection in celsiusToCountsNTC
            // compares against its target.
            if (sensorFromSerial(serial) == SENSOR.PT || parallelResistor == 0) return celsiusToCountsRTD(x);
            else return celsiusToCountsHelperNTC(x);
        }

        public double celsiusToCountsNTC(double celsius)
        {
            // The target is the reciprocal absolute temperature, which is the quantity the helper
            // produces from ln(R).
            double T = 1.0 / (celsius + 273.15);
            double a = -10;
            double b = 10;

            while (celsiusToCountsHelper(a) > T) a -= 10.0;
            while (celsiusToCountsHelper(b) < T) b += 10.0;

            // Bisection halves the bracket until it is narrower than 1E-6, and stops after 1000
            // rounds at most.
            for (int i = 0; i < 1000; i++)
            {
                double x = (a + b) / 2.0;
                if (celsiusToCountsHelper(x) < T) a = x; else b = x;
                if ((b - a) < 1E-6)
                    break;
            }


            double xx = (a + b) / 2;
            // Undoes the logarithm to get the sensor resistance; for 66.4 °C with the defaults
            // this is about 0.2.
            xx = System.Math.Exp(xx);
          
            // Puts the parallel resistor back: 1/(1/0.2 + 1/0.2) = 0.1. Dividing by
            // comparisonResistor 0.2 and scaling by 32768 then gives 16384 counts, the inverse of
            // the countsToCelsiusNTC example.
            xx = 1 / (1 / xx + 1 / parallelResistor);
            
            return xx/comparisonResistor*unitCount;
        }

        public double celsiusToCountsRTD(double celsius)
        {
            // The RTD inverse mirrors countsToCelsiusRTD and scales by the same fixed 32768.
            return PT100Fit.evalPolyInverse(new double[] { ntcA, ntcB, ntcC, ntcD , comparisonResistor }, celsius) * 32768;
        }
        
        public double celsiusToCounts(double celsius)
        {
            // Uses the same sensor test as countsToCelsius, so each direction picks the matching
            // formula.
            if (sensorFromSerial(serial) == SENSOR.PT || parallelResistor == 0) return celsiusToCountsRTD(celsius);
            else return celsiusToCountsNTC(celsius);
        }

        public DIAGNOSTIC getDIAGNOSTIC()
        {
            // Returns null until an E2ROM image has been read or loaded.
            if (E2ROM == null)
                return null;

            // All three diagnostic layouts start at byte 244. The parser is chosen by sensor type
            // and then by the FLOAT_COUNT flag.
            if (sensorFromSerial(serial) == SENSOR.PT || parallelResistor == 0) return new DIAGNOSTIC_PT10K(E2ROM, 244);
            else
            {
                if ((model & FLOAT_COUNT) == FLOAT_COUNT) return new DIAGNOSTIC_NTC_FLOAT(E2ROM, 244);
                else return new DIAGNOSTIC_NTC(E2ROM, 244);
            }
        }

        public void setDIAGNOSTIC(DIAGNOSTIC d)
        {
            byte[] b = d.get();
            // Bytes that would fall past the end of E2ROM are dropped instead of raising an error.
            for (int i = 0; i < b.Length; i++)
                if (244 + i < E2ROM.Length)
                    E2ROM[244 + i] = b[i];
        }

        // ---------------
        // Methods
        // ---------------

        public double tickLength(double t)
        {
            // Raw mode on a quartz model counts each tick as 1. Otherwise the length is rc0 +
            // rc1·t + rc2·t² + rc3·t³ at temperature t, which is 1.024 at any temperature with the
            // default coefficients.
            if (BRAW && IsQuarzed) return 1;

            double x = rc3; x = x * t + rc2; x = x * t + rc1; x = x * t + rc0; return x;
            
        }

        // A tick length of 10 or above is in milliseconds; this gives it in seconds.
        public double tickSeconds(double t)
        {
            // A value of 1.024 is kept as seconds, while 1000 becomes 1 second.
            double x = tickLength(t);
            return x >= 10.0 ? x / 1000 : x;
        }
                
        /// <summary>
        /// defaultCalibration here uses whatever type holds at construction; connect later sets
        /// type from the serial, and readE2ROM replaces the coefficients.
        /// </summary>
        public SterilDiskDevice()
        {
            BRAW = false;
            can_start_manually = false;
            currentMission = new SterilDiskMission();
            defaultCalibration();
            Markers = new MARKERS();
        }

        /// <summary>
        /// With standard false, every coefficient and unitCount stays 0 until coeffsFromE2ROM, Load
        /// or one of the defaultCalibration methods sets them.
        /// </summary>
        public SterilDiskDevice(bool standard)
        {
            BRAW = false;
            can_start_manually = false;
            currentMission = new SterilDiskMission();
            if (standard) defaultCalibration();
            Markers = new MARKERS();
        }

        /// <summary>
        /// BRAW can only be set here and fixes raw handling for the life of the instance.
        /// </summary>
        public SterilDiskDevice(bool standard, bool BRAW)
        {
            this.BRAW = BRAW;
            can_start_manually = false;
            currentMission = new SterilDiskMission();
            if (standard) defaultCalibration();
            Markers = new MARKERS();
        }

        public void setCommunication(communication communication)
        {
            // Must be called before any exchange. Only Check and connect test for null; the other
            // methods use the field directly.
            this.communication = communication;
        }

        public communication getCommunication()
        {
            return communication;
        }


        // compatibility functions


        public byte communicationAddress
        {
            // defaultDest is reached through the packet type, so it is shared by every instance
            // rather than kept per device.
            get { return packet.defaultDest; }
            set { packet.defaultDest = value; }
        }

        public void setProgress(SterilDiskProgress progress)
        {
            this.progress = progress;
        }



        public bool readE2ROM()
        {
            
            // complete becomes true only after every byte has arrived; a failure exits by
            // exception, so the method either returns true or throws.
            bool complete = false;

            packetNET_READ_E2ROM packetSend = new packetNET_READ_E2ROM();
            packetNET_READ_E2ROM packetRecv = new packetNET_READ_E2ROM();
            int offset;
            ushort sequence;
            int timeouts = 0;

            // e2romSize must already come from connect or LoadHeader; each call replaces the image
            // with a new zeroed array.
            E2ROM = new byte[e2romSize];
            sequence = 0;
            offset = 0;
            
            if (progress != null)
                progress.showProgressStart((int)e2romSize);

            try
            {
                // A timed-out packet is retried with the same sequence number, up to six attempts;
                // after that the timeout propagates and the read fails.
                while (offset < e2romSize)
                {
                    packetSend.sequence = sequence;
                    try
                    {
                        communication.exchangePacket(packetSend, packetRecv, 1500);
                        for (int i = 0; i < 256; i++) // Packet receive content is always 256 bytes
                        {
                            // The last packet can carry more bytes than remain, so copying stops
                            // at e2romSize. For example, 1024 bytes take exactly four packets,
                            // with sequences 0 to 3.
                            if (!(offset < e2romSize))
                                break;
                            E2ROM[offset++] = packetRecv.content[i];
                        }
                        if (progress != null)
                            progress.showProgress(offset);
                        sequence++;
                        timeouts = 0;
                    }
                    catch (errorTIMEOUT)
                    {
                        // Only timeouts are retried, and the counter resets after every good
                        // packet. Any other error leaves at once, and the finally block still
                        // stops the progress display.
                        if (++timeouts > 5) throw;
                    }
                }

                // Loading the coefficients here keeps the float fields in step with the image that
                // was just read.
                coeffsFromE2ROM();
                complete = true;
            }
            finally
            {
                if (progress != null)
                    progress.showProgressStop();
            }

            return complete;
        }

        public void writeE2ROMUserArea()
        {
            // Sends bytes from 512 to the end of the image in 64-byte packets, padding the last
            // one with 0xFF.
            packetNET_WRITE_E2ROM packetSend = new packetNET_WRITE_E2ROM();
            packetNET_WRITE_E2ROM packetRecv = new packetNET_WRITE_E2ROM();
            ushort sequence;
            int offset;
            int timeouts = 0;

            // Sequence and offset stay linked as offset = sequence × 64, so starting at 512 means
            // starting at sequence 8. For 1024 bytes this sends sequences 8 to 15.
            sequence = 8;
            offset = 512;
            while (offset < e2romSize)
            {
                packetSend.sequence = sequence;
                for (int i = 0; i < 64; i++)
                {
                    if (!(offset < e2romSize))
                        packetSend.content[i] = 0xFF;
                    else
                        packetSend.content[i] = E2ROM[offset++];
                }
                try
                {
                    communication.exchangePacket(packetSend, packetRecv, 4000);
                    sequence++;
                    timeouts = 0;
                }
                catch (errorTIMEOUT)
                {
                    Console.WriteLine("E2Rom write Error");
                    // The packet is sent again from its own offset, up to six attempts.
                    offset = sequence * 64;
                    if (++timeouts > 5) throw;
                }
            }
        }
        public bool writeE2ROM()
        {
            bool complete = false;

            packetNET_WRITE_E2ROM packetSend = new packetNET_WRITE_E2ROM();
            packetNET_WRITE_E2ROM packetRecv = new packetNET_WRITE_E2ROM();
            ushort sequence;
            int offset;
            int timeouts = 0;
            // Copies the coefficient fields into the image first, so the unit receives the
            // calibration currently held in memory.
            coeffsToE2ROM();

            sequence = 0;
            offset = 0;

            if (progress != null)
                progress.showProgressStart((int)e2romSize);

            try
            {
                // The first pass writes the lower half in 64-byte packets starting at sequence 0.
                // writeE2ROMUserArea then writes from byte 512 starting at sequence 8, which is
                // 512 / 64.
                while (offset < e2romSize/2)
                {
                    packetSend.sequence = sequence;
                    for (int i = 0; i < 64; i++)
                    {
                        if (!(offset < e2romSize))
                            packetSend.content[i] = 0xFF;
                        else
                            packetSend.content[i] = E2ROM[offset++];
                    }
                    try
                    {
                        // Each packet is acknowledged by the unit before the next one is built;
                        // the timeout here is 2000 ms, against 4000 ms for the user area.
                        communication.exchangePacket(packetSend, packetRecv, 2000);
                        if (progress != null)
                            progress.showProgress(offset);
                        sequence++;
                        timeouts = 0;
                    }
                    catch (errorTIMEOUT)
                    {
                        // The packet is sent again from its own offset, up to six attempts.
                        offset = sequence * 64;
                        if (++timeouts > 5) throw;
                    }
                }
                // For a 1024-byte image, the first pass covers bytes 0 to 511 and the user-area
                // pass starts right after, at 512.
                writeE2ROMUserArea();
                
                complete = true;
            }
            catch (errorTIMEOUT) { }
            finally
            {
                if (progress != null)
                    progress.showProgressStop();
            }

            return complete;
        }

        public bool GetBatteryLevel()
        {
            // Set up front so that any early return or failure leaves -1 as the reading.
            BatteryLevel = -1;

            // Returns false only for models without BATTERY_MEASURE; from here on it returns true
            // even if the exchange fails.
            if ((model & BATTERY_MEASURE) == 0)
                return false;

            packet send = new packet();
            packet recv = new packet();

            // Request type 186 with no payload; the reply holds one 16-bit word.
            send.type = 186;
            send.size = 0;

            try
            {
                communication.exchangePacketB(send, recv, 10000);
                BatteryLevel = recv.contentReadUInt16(0);

                if (BatteryLevel != 0)
                {
                    // The word is divided into 1248.060 to get volts; for example, a word of 416
                    // gives about 3.0 V. A zero word keeps the -1 result and avoids dividing by
                    // zero.
                    BatteryLevel = 1248.060 / BatteryLevel;

                }
                else
                    BatteryLevel = -1;
            }
            catch (error)
            {
                Console.WriteLine("CAN NOT GET BATTERY LEVEL");
            }

            return true;

        }
        public bool Check()
        {
            // A quick ping with command 0 and a 1-second timeout. Any exception of type error,
            // timeouts included, counts as no answer.
            if(communication==null) return false;
            packetNET_CONNECT send = new packetNET_CONNECT();
            packetNET_CONNECT recv = new packetNET_CONNECT();
            send.command = 0;
            try
            {
                communication.exchangePacket(send, recv, 1000);
            }
            catch (error) { return false; }
            return true;
        }



        // Workaround for unit read command this if for all future units
        public static bool HasRadioFromType(SterilDiskDeviceType t)
        {
            // Exactly five types count as radio units here.
            switch (t)
            {
                case SterilDiskDeviceType.P_RADIO :
                case SterilDiskDeviceType.PTCYLRADIO :
                case SterilDiskDeviceType.S_RADIO :
                case SterilDiskDeviceType.TC_RADIO :
                case SterilDiskDeviceType.TEMPSTICKRADIO:
                    return true;

                    
                default:
                    return false;
            }
        }

        public static bool HasRadioFromSerial(uint s)
        {
            // The serial is decoded first with TypeFromSerial, so unknown serials map to UNDEFINED
            // and report no radio.
            return HasRadioFromType(TypeFromSerial(s));
        }

        public static SterilDiskDeviceType TypeFromSerial(uint s)
        {
            // D1 is the billions digit and D2 the hundred-millions digit of the serial.
            byte D1 = (byte)(s / 1000000000);
            byte D2 = (byte)((s % 1000000000) / 100000000);

            // The modulo chain reduces to (s % 100000) / 10000, the ten-thousands digit. For
            // example, 3401012345 gives D1 = 3, D2 = 4, D4 = 1, which is PTMICRO_L.
            byte D4 = (byte)(((((s % 1000000000) % 100000000) % 10000000) % 100000) / 10000);
            
            // D2 selects the product family (0 disk, 1 cylinder, 2 radio, 3 stick radio, 4 micro,
            // 8 and 9 jumbo). Within a family, D1 picks the sensor variant. Any other D2 reaches
            // UNDEFINED.
            switch (D2)
            {
                // SDISK
                case 0:
                    switch (D1)
                    {
                        case 1: return SterilDiskDeviceType.STERILDISK;
                        case 2: return SterilDiskDeviceType.PASTEURDISK;
                        case 3: return SterilDiskDeviceType.PTDISK;
                        case 4: return SterilDiskDeviceType.TC_DISK;
                        default: return SterilDiskDeviceType.STERILDISK;                                                         
                    }

                    // SCYL
                case 1:
                    switch (D1)
                    {
                        case 1: return SterilDiskDeviceType.STERILCYL;
                        case 2: return SterilDiskDeviceType.PASTEURCYL;
                        case 3: return SterilDiskDeviceType.PTCYL;
                        // A leading 4 in the cylinder family returns TC_MICRO.
                        case 4: return SterilDiskDeviceType.TC_MICRO;
                        default: return SterilDiskDeviceType.STERILCYL;                                                         
                    }

                    // RADIO
                case 2:
                    switch (D1)
                    {
                        case 1: return SterilDiskDeviceType.S_RADIO;
                        case 2: return SterilDiskDeviceType.P_RADIO;
                        case 3: return SterilDiskDeviceType.PTCYLRADIO;
                        case 4: return SterilDiskDeviceType.TC_RADIO;
                            
                        default: return SterilDiskDeviceType.S_RADIO;                                                         
                    }

                    // TempStick Radio
                case 3:
                        // D1 is not consulted for this family.
                        return SterilDiskDeviceType.TEMPSTICKRADIO;
                

                    // MICROSCYL
                 
                case 4:
                    // For a leading 2 or 3, only D4 values 0 to 2 pick a P or PT micro type. Any
                    // other combination falls through to the S-micro switch below.
                    switch (D1)
                    {
                        case 2:
                            {
                                switch (D4)
                                {
                                    case 0: return SterilDiskDeviceType.P_MICRO;
                                    case 1: return SterilDiskDeviceType.P_MICRO_L;
                                    case 2: return SterilDiskDeviceType.P_MICRO_XL;
                                    default: break;
                                }
                            } break;
                        case 3:
                            {
                                switch (D4)
                                {
                                    case 0: return SterilDiskDeviceType.PTMICRO;
                                    case 1: return SterilDiskDeviceType.PTMICRO_L;
                                    case 2: return SterilDiskDeviceType.PTMICRO_XL;
                                }
                            } break;
                    }

                    // D4 of 1 means L and 2 means XL; any other value, including the leftover D1
                    // and D4 cases above, gives plain S_MICRO.
                    switch (D4)
                    {
                        case 1: return SterilDiskDeviceType.S_MICRO_L;
                        case 2: return SterilDiskDeviceType.S_MICRO_XL;
                        default: return SterilDiskDeviceType.S_MICRO;
                    }

                case 8:
                    switch (D1)
                    {
                        // In both jumbo families, D1 = 3 maps to the Steril jumbo type, and any D1
                        // other than 1, 2 or 3 maps to the Pasteur jumbo type.
                        case 1: return SterilDiskDeviceType.STERILCYLJUMBO;
                        case 2: return SterilDiskDeviceType.PASTEURCYLJUMBO;
                        case 3: return SterilDiskDeviceType.STERILCYLJUMBO;
                                                                 
                        default: return SterilDiskDeviceType.PASTEURCYLJUMBO;                                                         
                    }


                case 9:
                    switch (D1)
                    {
                        case 1: return SterilDiskDeviceType.STERILDISKJUMBO;
                        case 2: return SterilDiskDeviceType.PASTEURDISKJUMBO;
                        case 3: return SterilDiskDeviceType.STERILDISKJUMBO;
                                                                 
                        default: return SterilDiskDeviceType.PASTEURDISKJUMBO;                                                         
                    }
                
            }

            return SterilDiskDeviceType.UNDEFINED;
        }

        public void updateAcqCount()
        {
            try
            {
                packetNET_CONNECT send = new packetNET_CONNECT();
                packetNET_CONNECT recv = new packetNET_CONNECT();
                // Sends the same start command that connect uses, echoing model and version, to
                // read a fresh acquisition count.
                send.command = 0xFFFF;
                send.model = model;
                send.version = version;
                
                communication.exchangePacket(send, recv, 1500);

                totalAcq = recv.totalAcq;
                // The cap keeps the count within what FLASH can hold at two bytes per reading. Any
                // error of type error leaves totalAcq as it was.
                if (totalAcq > flashSize / 2) totalAcq = flashSize / 2;
            }
            catch (error) { }
        }

        // Initiates connection with Sterildisk.
        // If on is true, starts the unit, otherwise, only connection is made
        public int connect(bool on)
        {
            // port stays -1 unless the full start branch runs, so connect(false) also returns -1.
            int port = -1;

            if (communication == null) return port;

            packetNET_CONNECT send = new packetNET_CONNECT();
            packetNET_CONNECT recv = new packetNET_CONNECT();
            if (progress != null) progress.showProgressStart(5);

            #region BASE CONNECT
            int begintry=0;
            while (true)
            {
                // Command 0 is the bare handshake. Up to six attempts are made, with begintry 0 to
                // 5, before the last error is rethrown.
                send.command = 0;
            
                try
                {
                    communication.exchangePacket(send, recv, 1500);
                }
                catch (error e)
                {
                    if (begintry >= 5)
                        throw e;    // too many tries, raise error
                    if (progress != null) progress.showProgress(begintry);
                    begintry++;
                    continue;   // just a timeout, continue trying
                }

                break; // no error from connect, then continue
            }

            if (progress != null) progress.showProgress(5);

            // model and version come from the first handshake reply, and unitCount follows the
            // FLOAT_COUNT flag.
            model = recv.model;
            version = recv.version;
            if ((model & FLOAT_COUNT) == FLOAT_COUNT) unitCount = 1;
            else unitCount = 32768f;
            #endregion
            
            #region START
            if (on)
            {
                // The start command must be answered by a reply echoing 0xFFFF, or connect fails
                // with CONNECT FAIL. This retry loop catches every exception type, not only error.
                send.command = 0xFFFF;
                send.model = model;
                send.version = version;

                begintry=0;
                while (true)
                {
                    try
                    {
                        communication.exchangePacket(send, recv, 1500);
                    }
                    catch (Exception e)
                    {
                        if (begintry >= 5)
                            throw e;    // too many tries, raise error
                        begintry++;
                        continue;   // just a timeout, continue trying
                    }
                    break; // no error from connect, then continue
                }
                if (recv.command != 0xFFFF) throw new error("CONNECT FAIL");

                // Identity and memory sizes are taken from this reply; readE2ROM needs e2romSize
                // from here.
                epoch = recv.epoch;
                time = recv.time;
                flashSize = recv.flashSize;
                e2romSize = recv.e2romSize;
                totalAcq = recv.totalAcq;
                serial = recv.serial;
                if (totalAcq > flashSize / 2) totalAcq = flashSize / 2;
                // type must be set before readE2ROM, because a failed coefficient read falls back
                // to the defaults for the current type.
                type = TypeFromSerial(serial);


                can_start_manually = false;

                // TC and micro units can always be started manually; other types need firmware 1.5
                // or later.
                switch (type)
                {
                    case SterilDiskDeviceType.TC_DISK:
                    case SterilDiskDeviceType.TC_MICRO:
                    case SterilDiskDeviceType.TC_RADIO:
                    case SterilDiskDeviceType.S_MICRO:
                    case SterilDiskDeviceType.S_MICRO_L:
                    case SterilDiskDeviceType.S_MICRO_XL:
                    case SterilDiskDeviceType.P_MICRO:
                    case SterilDiskDeviceType.P_MICRO_L:
                    case SterilDiskDeviceType.P_MICRO_XL:
                    case SterilDiskDeviceType.PTMICRO:
                    case SterilDiskDeviceType.PTMICRO_L:
                    case SterilDiskDeviceType.PTMICRO_XL:
                        can_start_manually = true;
                        break;
                    default:
                        if (version >= 0x0105)
                            can_start_manually = true;
                        break;
                }

                description = recv.description;
                port = recv.source;

                // The order matters: the image and coefficients are read first, then the mission.
                // A failed battery read is ignored so it cannot stop the connection.
                readE2ROM();
                getMission(currentMission);
                if ((model & BATTERY_MEASURE) != 0)
                {
                    try
                    {
                        GetBatteryLevel();
                    }
                    catch (Exception) {  }
                }
            }

            #endregion
            
            if (progress != null) progress.showProgressStop();

            return port;
        }

        public bool FixFromReset()
        {
            // Applies only when the mission flags are 0. It needs FLASH filled and scans for the
            // first erased (0xFFFF) reading.
            if (currentMission.flags != 0x00) return false;
            uint index = 0;             
            for (; index<FLASH.Length/2; index++)
                if (getLoggedReading((ushort)index) == 0xFFFF)
                    break;
            totalAcq = index;
            // A period of 5 is above 3, so getLoggedReading stops averaging neighbouring samples
            // afterwards.
            currentMission.period = 5;
            return true;
        }

        private bool fastDownload(bool all)
        {
            // Reads the whole flash or only the logged part (two bytes per reading), capped at
            // flashSize.
            uint length = all ? flashSize : totalAcq * 2;
            if (length > flashSize) length = flashSize;

            uint offset = 0;
            FLASH = new byte[flashSize];

            // Prefilling with 0xFF makes everything not downloaded read as erased. With a length
            // of 0, the method returns this blank image without calling FixFromReset.
            for (int j = 0; j < flashSize; j++) FLASH[j] = 0xFF;

            if (length == 0) return true;

         

            packetNET_READ_FLASH_BIG packetSend = new packetNET_READ_FLASH_BIG();
            packetNET_READ_FLASH_BIG packetRecv = new packetNET_READ_FLASH_BIG();
            // Ceiling division: for example, 1000 bytes in 256-byte packets gives (1000 + 255) /
            // 256 = 4 packets.
            int packetCount = (int)(length + (packetRecv.baseContentSize - 1)) / packetRecv.baseContentSize;
            int sequence = 0;
            if (progress != null)
                progress.showProgressStart(packetCount);

            device d = communication.getReaderPort();
            // The fast path works only over a deviceRS232HD port; any other port raises
            // errorNOPORT.
            if(!(d is deviceRS232HD)) throw new errorNOPORT();
            deviceRS232HD hd = (deviceRS232HD)d;
            // The port is reopened with 100000 for the transfer. The finally block reopens it with
            // 9600 and repeats signal(false), so the port is restored even after a timeout or an
            // abort.
            hd.reopen(100000);
            {
                hd.signal(false);
                try
                {

                    while (offset < length)
                    {
                        packetSend.sequence = (ushort)sequence;

                        int n;
                        // Each packet gets up to six attempts; only timeouts are retried.
                        for (n = 0; ; n++)
                        {
                            try
                            {
                                communication.exchangePacket(packetSend, packetRecv, 1500);
                                break;
                            }
                            catch (errorTIMEOUT e)
                            {
                                if (n >= 5)
                                    throw e;
                            }
                        }
                        for (int i = 0; i < packetRecv.baseContentSize; i++)
                        {
                            FLASH[offset++] = packetRecv.contentReadByte(i);
                            // Copying stops once the requested length is reached, so the tail of
                            // the last packet is discarded.
                            if (!(offset < length))
                                break;
                        }
                        sequence = sequence + 1;

                        if (progress != null)
                        {
                            /* abort when requested */
                            if (progress.abortRequested())
                            {
                                // On abort, FLASH is dropped and false is returned; the finally
                                // block still restores the port.
                                progress.showProgressStop();
                                FLASH = null;
                                return false;
                            }
                            progress.showProgress(sequence);
                        }


                    }
                }
                finally
                {
                    hd.reopen(9600);
                    hd.signal(false);
                }

              

            }



            if (progress != null)
                progress.showProgressStop();

            // FixFromReset may recompute totalAcq from the downloaded data, and the notes are
            // cleared because they belong to the old mission.
            FixFromReset();
            PostMissionNotes = "";

            return true;

        }


        private bool slowDownload(bool all)
        {
            uint length = all ? flashSize : totalAcq * 2;
            if (length > flashSize) length = flashSize;

            uint offset = 0;
            FLASH = new byte[flashSize];

            for (int j = 0; j < flashSize; j++) FLASH[j] = 0xFF;

            if (length == 0) return true;

            // The same flow as fastDownload, but over the current port without reopening it, using
            // packetNET_READ_FLASH packets.
            packetNET_READ_FLASH packetSend = new packetNET_READ_FLASH();
            packetNET_READ_FLASH packetRecv = new packetNET_READ_FLASH();
            int packetCount = (int)(length + (packetRecv.baseContentSize - 1)) / packetRecv.baseContentSize;
            int sequence = 0;

            if (progress != null)
                progress.showProgressStart(packetCount);

            while (offset < length)
            {
                packetSend.sequence = (ushort)sequence;

                int n;
                for (n = 0; ; n++)
                {
                    try
                    {
                        communication.exchangePacket(packetSend, packetRecv, 1500);
                    }
                    catch (errorTIMEOUT e)
                    {
                        if (n >= 5)
                            throw e;
                        else
                            continue;   // just a timeout, continue trying
                    }
                    break;
                }
                for (int i = 0; i < packetRecv.baseContentSize; i++)
                {
                    FLASH[offset++] = packetRecv.contentReadByte(i);
                    if (!(offset < length))
                        break;
                }
                sequence = sequence + 1;

                if (progress != null)
                {
                    /* abort when requested */
                    if (progress.abortRequested())
                    {
                        progress.showProgressStop();
                        FLASH = null;
                        return false;
                    }
                    progress.showProgress(sequence);
                }

            }

            if (progress != null)
                progress.showProgressStop();

            FixFromReset();
            PostMissionNotes = "";

            return true;

        }

        private bool HiSpeed()
        {
            // All three conditions must hold: an HD port, the HI_SPEED flag, and, for the jumbo
            // series, firmware 0x201 or later.
            if (!(communication.getReaderPort() is deviceRS232HD)) return false;
            if ((model & HI_SPEED) == 0) return false;
            // The hundred-millions digit of the serial: 1812345678 gives 18 % 10 = 8, a jumbo
            // cylinder.
            uint stype = ((serial / 100000000) % 10);
            if ((stype == 8 || stype == 9)
                && version < 0x201) return false;
            return true;
        }

        public bool download(bool all)
        {
            // Markers are reset before every download, even one that is later aborted.
            Markers = new MARKERS();
            // HiSpeed() checks the HI_SPEED flag, the port type and the firmware-version rule.
            if (HiSpeed())
            {
                return fastDownload(all);
            }
            else
            {
                return slowDownload(all);
            }
        }

        public void getCurrentRead(SterilDiskRead read)
        {
            packetNET_SPOT_READ packetSend = new packetNET_SPOT_READ();
            packetNET_SPOT_READ packetRecv = new packetNET_SPOT_READ();

            try
            {
                // Any exception is ignored, so a failed exchange does not raise anything; read
                // still receives packetRecv's error and value fields.
                communication.exchangePacket(packetSend, packetRecv, 2000);
            }
            catch (Exception) { }
            read.error = packetRecv.error;
            read.value = packetRecv.value;
        }


        public void startMission(SterilDiskMission mission)
        {
            packetNET_START_MISSION packetSend = new packetNET_START_MISSION();
            packetNET_START_MISSION packetRecv = new packetNET_START_MISSION();

            // A first empty request (size 0) returns the unit's mission block, and its size is
            // then used for the real request. Each step gets five attempts before errorTIMEOUT.
            packetSend.size = 0;
            int n;
            for (n=0; n<5; n++)
            {
                try
                {
                    communication.exchangePacket(packetSend, packetRecv, 1000);
                }
                catch (Exception)
                {
                   continue;
                }
                break;
            }

            if(n>=5) throw new errorTIMEOUT();

            packetSend.size = packetRecv.size;

            packetSend.start = mission.start;
            packetSend.period = mission.period;
            packetSend.flags = mission.flags;
            packetSend.epoch = mission.epoch;
            packetSend.time = mission.time;
            packetSend.next = mission.next;
            packetSend.stop = mission.stop;
            

            // averages, checkPeriod and checkTrigger are always filled in; the size taken from the
            // first reply decides what the unit receives.
            packetSend.averages = mission.averages;

            packetSend.checkPeriod = mission.checkPeriod;
            packetSend.checkTrigger = mission.checkTrigger;

            for (n = 0; n < 5; n++)
            {
                try
                {
                    communication.exchangePacket(packetSend, packetRecv, 1000);
                }
                catch (Exception)
                {
                    continue;
                }
                break;
            }

            if (n >= 5) throw new errorTIMEOUT();

            // The unit's echoed values replace the caller's, and the same object becomes
            // currentMission.
            mission.start = packetRecv.start;
            mission.period = packetRecv.period;
            mission.flags = packetRecv.flags;
            mission.epoch = packetRecv.epoch;
            mission.time = packetRecv.time;
            mission.next = packetRecv.next;
            mission.stop = packetRecv.stop;
            mission.averages = packetRecv.averages;
            mission.checkPeriod = packetRecv.checkPeriod;
            mission.checkTrigger = packetRecv.checkTrigger;
                           
            currentMission = mission;
        }

        public void getMission(SterilDiskMission mission)
        {
            packetNET_START_MISSION packetSend = new packetNET_START_MISSION();
            packetNET_START_MISSION packetRecv = new packetNET_START_MISSION();
            // A size of 0 asks the unit for its current mission without changing it; there are
            // five attempts with a 1500 ms timeout.
            packetSend.size = 0;
            int n;
            for (n = 0; n < 5; n++)
            {
                try
                {
                    communication.exchangePacket(packetSend, packetRecv, 1500);
                }
                catch (Exception)
                {
                    continue;
                }
                break;
            }

            if (n >= 5) throw new errorTIMEOUT();

            mission.start = packetRecv.start;
            mission.period = packetRecv.period;
            mission.flags = packetRecv.flags;
            mission.epoch = packetRecv.epoch;
            mission.time = packetRecv.time;
            mission.next = packetRecv.next;
            mission.stop = packetRecv.stop;
            mission.averages = packetRecv.averages;
            mission.checkPeriod = packetRecv.checkPeriod;
            mission.checkTrigger = packetRecv.checkTrigger;

            mission.can_averages = false;
            mission.can_stop = false;
            mission.can_trigger = false;

            // The reply size shows which features the unit's firmware supports: 26 adds averages,
            // 28 adds stop, 32 adds trigger, and any other size leaves all three false.
            if(packetRecv.size==26)  mission.can_averages = true;
            if (packetRecv.size == 28)
            {
                mission.can_averages = true;
                mission.can_stop = true;
            }

            if (packetRecv.size == 32)
            {
                mission.can_averages = true;
                mission.can_stop = true;
                mission.can_trigger = true;
            }

            currentMission = mission;
        }

        public ushort stopMission()
        {
            packetNET_STOP_MISSION packetSend = new packetNET_STOP_MISSION();
            packetNET_STOP_MISSION packetRecv = new packetNET_STOP_MISSION();

            // Up to three attempts. An empty reply or any exception flushes the port and
            // busy-waits 500 ms before trying again.
            for (int i=0; i<3; i++) 
            {
                try
                {
                    communication.exchangePacket(packetSend, packetRecv, 1000);
                    if (packetRecv.size == 0)
                    {
                        communication.getReaderPort().flush();
                        int now = System.Environment.TickCount;
                        // Subtracting the int tick counts keeps the elapsed time correct even when
                        // TickCount wraps around.
                        do { } while ((System.Environment.TickCount - now) < 500);
                      

                        continue;
                    }
                }
                catch (Exception)
                {
                    communication.getReaderPort().flush();
                    int now = System.Environment.TickCount;
                    do { } while ((System.Environment.TickCount - now) < 500);
                    continue;
                }

                break;
            }

            // Returns the flags from the last reply, whether or not any attempt succeeded.
            return packetRecv.flags;
        }

        // result in counts
        public ushort getLoggedReading(ushort n)
        {

            // Readings that are erased, taken with a period above 3, or float-coded come back as
            // from getLoggedReadingR. Otherwise the result is the mean of this reading and up to
            // four earlier raw readings.
            ushort x = getLoggedReadingR(n);
            if (x == 0xFFFF) return x;
            if (currentMission.period > 3) return x;
            if ((model & FLOAT_COUNT) == FLOAT_COUNT) return x; // no need to average

            uint acc = x;
            // The subtraction is done in int, so small n does not wrap. n = 2 averages readings 0
            // to 2 over 3, and n = 10 averages readings 6 to 10 over 5.
            ushort startAt = (ushort)Math.Max(0, n - 4);
            uint div = 1;
            for (ushort i = startAt; i < n; i++)
            {
                acc += getLoggedReadingR(i);
                div++;
            }

            return (ushort)(acc / div);
        
        }

        public ushort getLoggedReadingR(ushort N)
        {

            
            ushort k;
            uint n = ((uint)N) * 2;
            // An index past the end of FLASH reads as 0xFFFF, the same value as erased flash, so
            // scanning loops stop there.
            if ((n + 1) >= FLASH.Length) return 0xFFFF;
            k = FLASH[n + 1];
            k <<= 8;
            // Each reading is a little-endian 16-bit word at byte 2N.
            k |= FLASH[n];

            if ((model & FLOAT_COUNT) == FLOAT_COUNT) return k;

            if (!BRAW)
            {
                // Outside raw mode, a value below 2259 is replaced using its raw neighbours; for
                // example, 3000, 100, 3200 gives (3000 + 3200) / 2 = 3100 for the middle reading.
                if (k < 2259)
                {
                    ushort k1 = 0; ushort k3 = 0;
                    if (n != 0)
                    {
                        k1 = FLASH[n - 2 + 1];
                        k1 <<= 8;
                        k1 |= FLASH[n - 2];

                    }
                    if (n + 2 + 1 < FLASH.Length)
                    {
                        k3 = FLASH[n + 2 + 1];
                        k3 <<= 8;
                        k3 |= FLASH[n + 2];

                        // end or read
                        if (n == 0 && k3 == 0xFFFF) return k;
                        // if first read, fake
                        if (n == 0) k1 = k3;
                        // if next read is end, fake it
                        if (k3 == 0xFFFF) k3 = k1;

                        k = (ushort)((k1 + k3) / 2);
                    }
                    else
                    {
                        // The last word in flash has no next reading, so the previous one is used
                        // as is (0 when N is 0).
                        k = k1;
                    }
                }
            }
            return k;

        }

        public ushort getLoggedReadingFromUnit(ushort N)
        {
            uint read = N;  //read index
            // Reads one reading straight from the unit; indexes above TotalAcq return 0 without
            // any exchange.
            if (read > TotalAcq) return 0;
            // device has 255 bytes in each "Block"
            int block = (int)(read * 2 / 255);   //the actual "Block"
            // For example, N = 200 gives byte 400, which is block 1 at offset 145, so bytes 145
            // and 146 of packet 1 are combined.
            int offset = (int)(read * 2 % 255);  //the "byte" at the actual "Block"

            /*Creates communication for obtain packet and fill packet*/
            packetNET_READ_FLASH packetSend = new packetNET_READ_FLASH();
            packetNET_READ_FLASH packetRecv = new packetNET_READ_FLASH();
            packetSend.sequence = (ushort)block;//we need the block

            /*Try to exchange information, if theres no answer makes a deal of 5 tries and raise error*/
            int intento;
            // Up to six attempts; only timeouts are retried.
            for (intento = 0; ; intento++)
            {
                try
                {
                    communication.exchangePacket(packetSend, packetRecv, 1000);
                }
                catch (errorTIMEOUT e)
                {
                    if (intento >= 5)
                        throw e;
                    else
                        continue;   // just a timeout, continue trying
                }
                break;
            }

            /*Rebuilding the internal uShort value*/
            ushort result = packetRecv.content[offset + 1];//byte 1 of the 2 byte numbers
            result <<= 8; //Bits +8 for byte0
            result |= packetRecv.content[offset];//byte 0 at the OR space

            return result;
        }

             

        // results are int counts of the ADC (0-32767)
        private void sampleCalibrationSegment(double v0, double v1, int n)
        {
            // The step is (v1 − v0) / n. n samples are written starting at v0, and v1 itself is
            // never written. For example, 20 to 40 over 600 samples steps by about 0.0333 °C.
            v1 = (v1 - v0) / n;
            while (n-- > 0)
            {
                // Rounded to the nearest count through the calibration in use.
                ushort c = (ushort)(celsiusToCounts(v0) + 0.5);


                // The cast applies before the division: at time 7.3, 7 / 5 = 1 is odd, so the low
                // bit is set. The bit therefore flips every AVERAGES_COUNT whole time units.
                if (((int)sampleCalibrationDataTime / AVERAGES_COUNT % 2) != 0) c |= 1; else c &= 0xFFFE;
                // Samples are appended at totalAcq as little-endian words, so totalAcq must start
                // at the first free reading.
                FLASH[totalAcq * 2] = (byte)(c);
                FLASH[totalAcq * 2 + 1] = (byte)(c >> 8);
                totalAcq++;

                // The running time grows faster at higher temperatures: a sample at 20 °C adds
                // about 1.067, and one at 140 °C adds about 1.467.
                sampleCalibrationDataTime += 1.0 + v0 / 300.0;
                v0 += v1;
                
            }
        }
        /// <summary>
        /// Starts at 0 for a new instance and only grows across calls to sampleCalibrationSegment.
        /// </summary>
        double sampleCalibrationDataTime;



        public void sampleCalibrationData()
        {
            // model 1 carries none of the FLOAT_COUNT or DECIMAL_COUNT bits, and serial 1 maps to
            // the NTC sensor, so the synthetic counts use the NTC integer path.
            this.model = 1;
            this.version = 1;
            this.epoch = new DateTime(2000, 1, 1, 0, 0, 0);
            this.time = 169;
            this.flashSize = (30 * 1024);
            this.e2romSize = 1024;
            this.totalAcq = 0;
            this.serial = 1;
            this.description = "Fake data";

            this.FLASH = new byte[flashSize];
            this.E2ROM = new byte[e2romSize];

            this.defaultCalibration();

            double[,] guidelines = {
                                    {20, 20, 3 },
                                    {20, 40, 10},
                                    {40, 40, 20},
                                    {40, 60, 10},
                                    {60, 60, 20},
                                    {60, 80, 10},
                                    {80, 80, 20},
                                    {80, 100, 10},
                                    {100, 100, 20},
                                    {100, 120, 10},
                                    {120, 120, 20},
                                    {120, 140, 10},
                                    {140, 140, 20},
                // the last sample counts as 30
                                    {140, 20, 30}
                                   };

            // Each row is start temperature, end temperature and a length multiplied by 60 to give
            // samples. The rows add up to 213 × 60 = 12780 samples, or 25560 bytes, which fits the
            // 30 × 1024-byte flash.
            for (int i = 0; i <= guidelines.GetUpperBound(0); i++)
                sampleCalibrationSegment(guidelines[i, 0], guidelines[i, 1], (int)(60 * guidelines[i, 2]));
        }

        public bool Save(string dir, bool OnlySerialName)
        {
            byte[] aux;
            
            // The file name is the serial in hex and the mission start on the 24-hour clock.
            string sn = Convert.ToString((long)this.serial, 16);

            Stream file;
            // Create truncates a file of the same name, so no old trailing bytes remain.
            if (OnlySerialName)
                file = File.Create(dir + "\\" + sn + ".DAT");
            else
                file = File.Create(dir + "\\" + sn + "-" + currentMission.epoch.ToString("yyyyMMddHHmmss") + ".DAT");

            // The header is written field by field in BitConverter's host byte order. LoadHeader
            // must read the same fields in the same order and widths.
            aux = BitConverter.GetBytes(model);
            file.Write(aux, 0, aux.Length);
            aux = BitConverter.GetBytes(version);
            file.Write(aux, 0, aux.Length);
            aux = BitConverter.GetBytes(epoch.Ticks);
            file.Write(aux, 0, aux.Length);
            aux = BitConverter.GetBytes(time);
            file.Write(aux, 0, aux.Length);
            aux = BitConverter.GetBytes(flashSize);
            file.Write(aux, 0, aux.Length);
            aux = BitConverter.GetBytes(e2romSize);
            file.Write(aux, 0, aux.Length);
            aux = BitConverter.GetBytes(serial);
            file.Write(aux, 0, aux.Length);
            aux = BitConverter.GetBytes(currentMission.start);
            file.Write(aux, 0, aux.Length);
            aux = BitConverter.GetBytes(currentMission.period);
            file.Write(aux, 0, aux.Length);
            aux = BitConverter.GetBytes(currentMission.flags);
            file.Write(aux, 0, aux.Length);
            aux = BitConverter.GetBytes(currentMission.epoch.Ticks);
            file.Write(aux, 0, aux.Length);
            aux = BitConverter.GetBytes(currentMission.time);
            file.Write(aux, 0, aux.Length);
            aux = BitConverter.GetBytes(currentMission.next);
            file.Write(aux, 0, aux.Length);
            // E2ROM must be non-null here; a null FLASH is replaced by a zeroed array of flashSize
            // bytes.
            file.Write(E2ROM, 0, E2ROM.Length);
            if (FLASH == null) FLASH = new byte[flashSize];
            file.Write(FLASH, 0, FLASH.Length);

            if (PostMissionNotes == null) PostMissionNotes = "";
            byte[] PMN = Encoding.UTF8.GetBytes(PostMissionNotes);

            // The notes are stored as a 4-byte length followed by UTF-8 bytes; Load treats this
            // section as optional.
            aux = BitConverter.GetBytes(PMN.Length);
            file.Write(aux, 0, aux.Length);
            file.Write(PMN, 0, PMN.Length);

            if (Markers == null) Markers = new MARKERS();
            Markers.Save(file);

            file.Close();
            return true;
        }

        public bool LoadHeader(Stream ins)
        {
            // DateTime(1,1,1) is tick 0, so adding the stored tick count below rebuilds the saved
            // date exactly.
            epoch = new DateTime(1,1,1);
            currentMission.epoch= new DateTime(1,1,1);
            try
            {
                // Each buffer is sized from the current field, so every read has the same width as
                // the matching write in Save.
                byte[] aux = BitConverter.GetBytes(model);
                ins.Read(aux, 0, aux.Length);
                model = BitConverter.ToUInt16(aux, 0);
                aux = BitConverter.GetBytes(version);
                ins.Read(aux, 0, aux.Length);
                version = BitConverter.ToUInt16(aux, 0);
                aux = BitConverter.GetBytes(epoch.Ticks);
                ins.Read(aux, 0, aux.Length);
                epoch = epoch.AddTicks(BitConverter.ToInt64(aux, 0));
                aux = BitConverter.GetBytes(time);
                ins.Read(aux, 0, aux.Length);
                time = BitConverter.ToUInt32(aux, 0);
                aux = BitConverter.GetBytes(flashSize);
                ins.Read(aux, 0, aux.Length);
                flashSize = BitConverter.ToUInt32(aux, 0);
                aux = BitConverter.GetBytes(e2romSize);
                ins.Read(aux, 0, aux.Length);
                e2romSize = BitConverter.ToUInt32(aux, 0);
                aux = BitConverter.GetBytes(serial);
                ins.Read(aux, 0, aux.Length);
                serial = BitConverter.ToUInt32(aux, 0);
                // type is derived from the loaded serial, as connect does.
                type = TypeFromSerial(serial);
                aux = BitConverter.GetBytes(currentMission.start);
                ins.Read(aux, 0, aux.Length);
                currentMission.start = BitConverter.ToUInt32(aux, 0);
                aux = BitConverter.GetBytes(currentMission.period);
                ins.Read(aux, 0, aux.Length);
                currentMission.period = BitConverter.ToUInt32(aux, 0);
                aux = BitConverter.GetBytes(currentMission.flags);
                ins.Read(aux, 0, aux.Length);
                currentMission.flags = BitConverter.ToUInt16(aux, 0);
                aux = BitConverter.GetBytes(currentMission.epoch.Ticks);
                ins.Read(aux, 0, aux.Length);
                try 
                {
                    // A tick count outside the DateTime range throws here, and the header is
                    // rejected.
                    currentMission.epoch = currentMission.epoch.AddTicks(BitConverter.ToInt64(aux, 0)); 
                }
                catch(Exception){
                    return false;
                }
                aux = BitConverter.GetBytes(currentMission.time);
                ins.Read(aux, 0, aux.Length);
                currentMission.time = BitConverter.ToUInt32(aux, 0);
                aux = BitConverter.GetBytes(currentMission.next);
                ins.Read(aux, 0, aux.Length);
                currentMission.next = BitConverter.ToUInt32(aux, 0);
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                return false;
            }


            return true;
        }

        public bool Load(string fn)
        {
            Stream s = File.OpenRead(fn);
            if (!LoadHeader(s)) { s.Close(); return false; }

            // The file must hold at least the E2ROM and FLASH sizes given in the header, or
            // nothing more is read.
            long remaining = s.Length - s.Position;
            if ((long)e2romSize + (long)flashSize > remaining)
            {
                s.Close();
                return false;
            }

            E2ROM = new byte[e2romSize];
            FLASH = new byte[flashSize];
            s.Read(E2ROM, 0, E2ROM.Length);
            s.Read(FLASH, 0, FLASH.Length);

            // extended section PostMissionNotes
            PostMissionNotes = "";
            try
            {
                byte[] aux = BitConverter.GetBytes(PostMissionNotes.Length);

                // Older files end after FLASH; when no bytes remain, the notes stay empty.
                if (s.Read(aux, 0, aux.Length) > 0)
                {
                    int pmnLength = BitConverter.ToInt32(aux, 0);
                    // A negative length, or one longer than what remains of the file, is ignored
                    // and the notes stay empty.
                    if (pmnLength >= 0 && pmnLength <= s.Length - s.Position)
                    {
                        byte[] aux2 = new byte[pmnLength];
                        s.Read(aux2, 0, aux2.Length);
                        PostMissionNotes = Encoding.UTF8.GetString(aux2);
                    }
                }
            }
            catch (Exception) { }

            Markers = MARKERS.Load(s);
            // A missing or unreadable marker section still leaves a usable empty MARKERS object.
            if (Markers == null) Markers = new MARKERS();

           

            s.Close();
            // Coefficients, unitCount and totalAcq are all rebuilt from the loaded data. totalAcq
            // is the index of the first erased reading, found through getLoggedReading.
            coeffsFromE2ROM();
            if ((model & FLOAT_COUNT) == FLOAT_COUNT) unitCount = 1; else unitCount = 32768f;
            totalAcq = 0;
            for (; totalAcq < flashSize / 2; totalAcq++)
            {
                if (getLoggedReading((ushort)totalAcq) == 0xFFFF)
                    break;
            }
            return true;
        }

        // areas measured in terms of counts/flash
        public double F0(float start, float stop, double z, double tr, double min)
        {
            // Readings below min are skipped and do not advance the clock. Each reading lasts
            // tickSeconds(cel) × period seconds; the part inside start..stop adds (dt / 60) ×
            // 10^((cel − tr) / z). For example, a 60-second reading at cel = tr adds 1, and one 10
            // °C cooler with z = 10 adds 0.1.
            double F0 = 0;
            double time = 0;
            double dt;

            for (ulong i = 0; i < totalAcq; i++)
            {
                // Time only grows, so the loop can end as soon as it passes stop; an erased
                // reading also ends it.
                if (time >= stop) break;
                ushort co = getLoggedReading((ushort)i);

                if (co == 0xFFFF) break;


                float cel = this.countsToCelsius(co);


                if (cel >= min)
                {

                    dt = tickSeconds(cel) * currentMission.period;
                    double t = time + dt;

                    if (t > start)
                    {
                        // The interval is clipped at both ends: for example, time = 0, dt = 60 and
                        // start = 30 leaves 30 seconds counted.
                        if (time < start) dt -= (start - time);
                        if (t > stop) dt -= (t - stop);
                        F0 += (dt / 60.0) * Math.Pow(10.0, (cel - tr) / z);

                    }
                    time = t;
                }


            }
            return F0;
        }

        public double F0_item(float start, float stop, double z, double tr, double i, double min)
        {
            // The same term as one step of F0, but for reading i alone with its clock fixed at 0.
            // Only the part of its interval beyond start, and before stop, counts.
            double F0 = 0;
            double time = 0;
            double dt;

            // With stop at 0 or below, the window is empty and the result is 0.
            if (time >= stop) return 0;

            ushort co = getLoggedReading((ushort)i);

            if (co == 0xFFFF) return 0;


            float cel = countsToCelsius(co);

            if (cel < min) return 0;

            dt = tickSeconds(cel) * currentMission.period;
            double t = time + dt;

            if (t > start)
            {
                if (time < start) dt -= (start - time);
                if (t > stop) dt -= (t - stop);
                F0 += (dt / 60.0) * Math.Pow(10.0, (cel - tr) / z);

            }

            return F0;


        }

        /// <summary>
        /// The per-unit form takes the interval ts in seconds and a temperature t directly: ts = 60
        /// with t = tr gives 1, and temperatures below min give 0.
        /// </summary>
        public static double F0PU(double ts, double z, double tr, double t, double min)
        {
            double F0 = 0;



            if (t < min) return 0;

            F0 = (ts / 60.0) * Math.Pow(10.0, (t - tr) / z);

            return F0;
        }
    }

}
