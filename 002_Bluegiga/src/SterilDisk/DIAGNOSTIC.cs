/*
 * Wraps a 12-byte diagnostic record copied out of a larger buffer, and reads or edits its 2-byte
 * fields in BitConverter's byte order. The abstract base owns the copy, the erased-record check
 * and the reset of the shared counter fields. Each subclass decides which slot holds which
 * threshold, whether the slots hold plain counts or TinyPositiveFloat codes, and which way each
 * alarm compares. Callers build a subclass over the buffer, call reset or the setters, then take
 * the bytes back through get(). Getters and alarm checks read the same array, so they see every
 * change at once.
 */
using System;
using System.Text;
using System.Windows.Forms;

namespace SterilDisk
{
    public abstract class DIAGNOSTIC
    {
        /// <summary>
        /// Byte offsets of six 2-byte fields inside the 12-byte record; each subclass chooses which
        /// of these names a given getter or setter actually uses.
        /// </summary>
        protected const UInt16 SEC_BELOW_CNT_MIN = 0x0000;
        protected const UInt16 SEC_ABOVE_CNT_MAX = 0x0002;

        protected const UInt16 CNT_THRESHOLD_MIN = 0x0004;
        protected const UInt16 CNT_THRESHOLD_MAX = 0x0006;

        protected const UInt16 CNT_MIN = 0x0008;
        protected const UInt16 CNT_MAX = 0x000A;

        /// <summary>
        /// get() hands out this same array, so writes made through it also change this object.
        /// </summary>
        protected byte[] data;


        public DIAGNOSTIC(byte[] data, UInt16 offset)
        {
            this.data = new byte[12];

            for(int i=0; i<this.data.Length; i++)
            {
                // Bytes past the end of the source are filled with 0, so a short buffer yields a
                // partly zero record instead of an exception.
                if (offset + i < data.Length)
                    this.data[i] = data[offset + i];
                else
                    this.data[i] = 0;
            }
        }

        public byte[] get()
        {
            return data;
        }

        public bool isValid()
        {
            // Returns false only when all 12 bytes are 0xFF, as in an erased record; any other
            // byte makes it valid, including zero padding from the constructor.
            foreach (byte B in data)
                if (B != 0xFF)
                    return true;

            return false;
        }

        public virtual void reset()
        {
            // Clears both seconds counters (bytes 0-3), sets the count at offset 8 to 0xFFFF and
            // the count at offset 10 to 0; threshold bytes 4-7 are left to the subclass.
            data[SEC_BELOW_CNT_MIN + 0] = 0x00;
            data[SEC_BELOW_CNT_MIN + 1] = 0x00;
            data[SEC_BELOW_CNT_MIN + 2] = 0x00;
            data[SEC_BELOW_CNT_MIN + 3] = 0x00;

            data[CNT_MIN + 0] = 0xFF;
            data[CNT_MIN + 1] = 0xFF;
            data[CNT_MIN + 2] = 0x00;
            data[CNT_MIN + 3] = 0x00;
        }


        public abstract void setCountMinimum(float cnt);
        public abstract void setCountMaximum(float cnt);

        public abstract UInt32 getSecBelowMinimum();
        public abstract UInt32 getSecAboveMaximum();

        public abstract float getMinimumThreshold();
        public abstract float getMaximumThreshold();

        public abstract float getMinimum();
        public abstract float getMaximum();

        public abstract bool MinimumAlarm();
        public abstract bool MaximumAlarm();
    }

    public class DIAGNOSTIC_NTC : DIAGNOSTIC
    {
        public DIAGNOSTIC_NTC(byte[] data, UInt16 offset)
            : base(data, offset)
        {}

        public override void reset()
        {
            base.reset();

            // Offset 4 becomes 0x0D80 (3456), which getMaximumThreshold reads, and offset 6
            // becomes 0xFFFF, which getMinimumThreshold reads. After base.reset the minimum reads
            // 0 and the maximum 65535, so neither alarm fires: 0 > 65535 and 65535 < 3456 are both
            // false.
            data[CNT_THRESHOLD_MIN + 0] = 0x80;
            data[CNT_THRESHOLD_MIN + 1] = 0x0D;

            data[CNT_THRESHOLD_MAX + 0] = 0xFF;
            data[CNT_THRESHOLD_MAX + 1] = 0xFF;
        }

        public override void setCountMinimum(float cnt)
        {
            // In this class the minimum threshold sits at offset 6 and the maximum at offset 4,
            // matching the getters. The cast drops any fraction, so 1234.9 stores 1234.
            byte[] B = BitConverter.GetBytes((UInt16)cnt);
            data[CNT_THRESHOLD_MAX + 0] = B[0];
            data[CNT_THRESHOLD_MAX + 1] = B[1];
        }

        public override void setCountMaximum(float cnt)
        {
            byte[] B = BitConverter.GetBytes((UInt16)cnt);
            data[CNT_THRESHOLD_MIN + 0] = B[0];
            data[CNT_THRESHOLD_MIN + 1] = B[1];
        }

        public override UInt32 getSecBelowMinimum()
        {
            // Counters are stored in units of 256 seconds, so a stored 3 returns 768. Here offset
            // 2 holds the below-minimum time and offset 0 the above-maximum time.
            return (UInt32)BitConverter.ToUInt16(data, SEC_BELOW_CNT_MIN + 2) * 256;
        }

        public override UInt32 getSecAboveMaximum()
        {
            return (UInt32)BitConverter.ToUInt16(data, SEC_BELOW_CNT_MIN + 0) * 256;
        }

        public override float getMinimumThreshold()
        {
            return BitConverter.ToUInt16(data, CNT_THRESHOLD_MAX);
        }

        public override float getMaximumThreshold()
        {
            return BitConverter.ToUInt16(data, CNT_THRESHOLD_MIN);
        }

        public override float getMinimum()
        {
            // For this type the minimum count is at offset 10 and the maximum at offset 8.
            return BitConverter.ToUInt16(data, CNT_MIN + 2);
        }

        public override float getMaximum()
        {
            return BitConverter.ToUInt16(data, CNT_MIN + 0);
        }

        public override bool MinimumAlarm()
        {
            // Fires when the minimum is above its threshold; MaximumAlarm fires when the maximum
            // is below its threshold.
            return (getMinimum() > getMinimumThreshold());
        }

        public override bool MaximumAlarm()
        {
            return (getMaximum() < getMaximumThreshold());
        }
    }

    public class DIAGNOSTIC_NTC_FLOAT : DIAGNOSTIC
    {
        public DIAGNOSTIC_NTC_FLOAT(byte[] data, UInt16 offset)
            : base(data, offset)
        {}

        public override void reset()
        {
            base.reset();

            // Thresholds are stored as TinyPositiveFloat codes. 0.05 encodes as 3276 (reads back
            // ≈0.04999) and 2.6 as 0xA999 (≈2.59985). After reset the maximum decodes 0xFFFF to
            // ≈15.999 and the minimum decodes 0 to 0, so neither alarm fires.
            setCountMaximum(0.05F);
            setCountMinimum(2.6F);
        }

        public override void setCountMinimum(float cnt)
        {
            // Encoding truncates, so a threshold can read back slightly below the value given; 16
            // or more saturates to 0xFFFF.
            ZalnoTec.TinyPositiveFloat tinyFloat = new ZalnoTec.TinyPositiveFloat(cnt);
            byte[] B = BitConverter.GetBytes(tinyFloat.value);
            data[CNT_THRESHOLD_MAX + 0] = B[0];
            data[CNT_THRESHOLD_MAX + 1] = B[1];
        }

        public override void setCountMaximum(float cnt)
        {
            ZalnoTec.TinyPositiveFloat tinyFloat = new ZalnoTec.TinyPositiveFloat(cnt);
            byte[] B = BitConverter.GetBytes(tinyFloat.value);
            data[CNT_THRESHOLD_MIN + 0] = B[0];
            data[CNT_THRESHOLD_MIN + 1] = B[1];
        }

        public override UInt32 getSecBelowMinimum()
        {
            // Uses the same 256-second units and slot layout as DIAGNOSTIC_NTC.
            return (UInt32)BitConverter.ToUInt16(data, SEC_BELOW_CNT_MIN + 2) * 256;
        }

        public override UInt32 getSecAboveMaximum()
        {
            return (UInt32)BitConverter.ToUInt16(data, SEC_BELOW_CNT_MIN + 0) * 256;
        }

        public override float getMinimumThreshold()
        {
            ZalnoTec.TinyPositiveFloat tinyFloat = new ZalnoTec.TinyPositiveFloat(BitConverter.ToUInt16(data, CNT_THRESHOLD_MAX));
            return (float)tinyFloat;
        }

        public override float getMaximumThreshold()
        {
            ZalnoTec.TinyPositiveFloat tinyFloat = new ZalnoTec.TinyPositiveFloat(BitConverter.ToUInt16(data, CNT_THRESHOLD_MIN));
            return (float)tinyFloat;
        }

        public override float getMinimum()
        {
            // Each raw slot is decoded through TinyPositiveFloat, and the alarms compare the
            // decoded floats in the same directions as DIAGNOSTIC_NTC.
            ZalnoTec.TinyPositiveFloat tinyFloat = new ZalnoTec.TinyPositiveFloat(BitConverter.ToUInt16(data, CNT_MIN + 2));
            return (float)tinyFloat;
        }

        public override float getMaximum()
        {
            ZalnoTec.TinyPositiveFloat tinyFloat = new ZalnoTec.TinyPositiveFloat(BitConverter.ToUInt16(data, CNT_MIN + 0));
            return (float)tinyFloat;
        }

        public override bool MinimumAlarm()
        {
            return (getMinimum() > getMinimumThreshold());
        }

        public override bool MaximumAlarm()
        {
            return (getMaximum() < getMaximumThreshold());
        }
    }

    public class DIAGNOSTIC_PT10K : DIAGNOSTIC
    {
        public DIAGNOSTIC_PT10K(byte[] data, UInt16 offset)
            : base(data, offset)
        {}

        public override void reset()
        {
            base.reset();

            // Offset 4 is cleared and offset 6 is set to 0x795A (31066). After base.reset the
            // minimum at offset 8 reads 65535 and the maximum at offset 10 reads 0. So 65535 < 0
            // and 0 > 31066 are both false, and no alarm fires.
            data[CNT_THRESHOLD_MIN + 0] = 0x00;
            data[CNT_THRESHOLD_MIN + 1] = 0x00;

            data[CNT_THRESHOLD_MAX + 0] = 0x5A;
            data[CNT_THRESHOLD_MAX + 1] = 0x79;
        }

        public override void setCountMinimum(float cnt)
        {
            // Unlike the NTC classes, these slots follow their names: the minimum threshold is at
            // offset 4 and the maximum at offset 6.
            byte[] B = BitConverter.GetBytes((UInt16)cnt);
            data[CNT_THRESHOLD_MIN + 0] = B[0];
            data[CNT_THRESHOLD_MIN + 1] = B[1];
        }

        public override void setCountMaximum(float cnt)
        {
            byte[] B = BitConverter.GetBytes((UInt16)cnt);
            data[CNT_THRESHOLD_MAX + 0] = B[0];
            data[CNT_THRESHOLD_MAX + 1] = B[1];
        }

        public override UInt32 getSecBelowMinimum()
        {
            // The below-minimum time is at offset 0 and the above-maximum time at offset 2, both
            // in 256-second units.
            return (UInt32)BitConverter.ToUInt16(data, SEC_BELOW_CNT_MIN + 0) * 256;
        }

        public override UInt32 getSecAboveMaximum()
        {
            return (UInt32)BitConverter.ToUInt16(data, SEC_ABOVE_CNT_MAX + 0) * 256;
        }

        public override float getMinimumThreshold()
        {
            return BitConverter.ToUInt16(data, CNT_THRESHOLD_MIN);
        }

        public override float getMaximumThreshold()
        {
            return BitConverter.ToUInt16(data, CNT_THRESHOLD_MAX);
        }

        public override float getMinimum()
        {
            // The minimum count is at offset 8 and the maximum at offset 10.
            return BitConverter.ToUInt16(data, CNT_MIN);
        }

        public override float getMaximum()
        {
            return BitConverter.ToUInt16(data, CNT_MAX);
        }

        public override bool MinimumAlarm()
        {
            // Fires when the minimum drops below its threshold; MaximumAlarm fires when the
            // maximum rises above its threshold.
            return (getMinimum() < getMinimumThreshold());
        }

        public override bool MaximumAlarm()
        {
            return (getMaximum() > getMaximumThreshold());
        }
    }
}
