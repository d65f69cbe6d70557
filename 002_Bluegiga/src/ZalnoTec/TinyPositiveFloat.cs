/*
 * Packs a positive number into 16 bits. The top 3 bits are an exponent e biased by 4, and the low
 * 13 bits are a fraction m with an implied leading 1, so a code means 2^(e-4)·(1+m/8192). With e =
 * 0 the code is instead divided by 65536. The constructors encode a double or an integer ratio by
 * truncation, the float cast decodes, and 0xFFFF is both the largest value and the overflow
 * result.
 */
using System;
using System.Text;

namespace ZalnoTec
{
    public class TinyPositiveFloat
    {
        private const int TINYFLOAT_DECIMAL_DIGITS = 13;
        private const int TINYFLOAT_EXPONENT_DIGITS = 3;
        private const int TINYFLOAT_EXPONENT_MAX = 7;
        private const int TINYFLOAT_EXPONENT_ZERO = 4;

        public UInt16 value;


        public static explicit operator double(TinyPositiveFloat tinyPositiveFloat)
        {
            // Goes through the float cast, so the result carries only single precision.
            return (float)tinyPositiveFloat;
        }

        public static double Epsilon()
        {
            TinyPositiveFloat TMP1 = new TinyPositiveFloat(0);
            TinyPositiveFloat TMP2 = new TinyPositiveFloat(0);
            // These are neighbouring codes at exponent 4 (values 1 to 2), so their gap is 1/8192.
            TMP1.value = 0x8000;
            TMP2.value = 0x8001;
            return (double)TMP2 - (double)TMP1;
        }

        public static double Maximum()
        {
            TinyPositiveFloat TMP = new TinyPositiveFloat(0);
            // Decodes to about 15.999, the same code the constructors return on overflow.
            TMP.value = 0xFFFF;
            return (double)TMP;
        }

        public static double Minimum()
        {
            TinyPositiveFloat TMP = new TinyPositiveFloat(0);
            // The smallest nonzero code, 1/65536.
            TMP.value = 0x0001;
            return (double)TMP;
        }

        public static explicit operator float(TinyPositiveFloat tinyPositiveFloat)
        {
            uint mantissa, exponent, bits;

            // The mantissa keeps its low 13 bits, and the exponent is the top 3 bits.
            mantissa = (uint)tinyPositiveFloat.value & 0x1FFF;
            exponent = (uint)tinyPositiveFloat.value >> TINYFLOAT_DECIMAL_DIGITS;

            if (exponent == 0)
            {
                // At exponent 0 the 13 bits count steps of 1/65536, so 3276 gives about 0.04999.
                return ((float)mantissa) / 0x10000;
            }

            // Rebiases to the IEEE single-precision bias of 127 and places the 13 fraction bits at
            // the top of its 23-bit field.
            exponent += 127 - TINYFLOAT_EXPONENT_ZERO;
            bits = (exponent << 23) | (mantissa << (23 - TINYFLOAT_DECIMAL_DIGITS));

            return BitConverter.ToSingle(BitConverter.GetBytes(bits), 0);
        }

        public TinyPositiveFloat(double d)
        {
            // Zero, negatives and NaN all encode as 0.
            if (d > 0)
            {
                int n = TINYFLOAT_EXPONENT_ZERO;

                // Halves until d is below 2; an input of 16 or more pushes n past 7 and saturates.
                while (d >= 2)
                {
                    d /= 2;
                    n++;
                    if (n > TINYFLOAT_EXPONENT_MAX)
                    {
                        // NAN
                        value = 0xFFFF;
                        return;
                    }
                }

                while (d < 1)
                {
                    n--;
                    if (n == 0)
                    {
                        // At exponent 0 the code is d·8192, truncated. For example, 0.05 doubles
                        // through n = 3, 2, 1 to 0.4 and stores 3276.
                        value = (ushort)(d * (1 << TINYFLOAT_DECIMAL_DIGITS));
                        return;
                    }
                    d *= 2;
                }

                // Drops the leading 1 and keeps 13 truncated fraction bits. For example, 2.6
                // becomes n = 5, d = 1.3, fraction 2457, code 0xA999.
                d--;
                d *= (1 << TINYFLOAT_DECIMAL_DIGITS);
                value = (UInt16)((ushort)d | ((uint)n << TINYFLOAT_DECIMAL_DIGITS));
            }
            else
                value = 0;
        }

        public TinyPositiveFloat(uint num, uint den)
        {
            if (den == 0)
            {
                // NAN
                value = 0xFFFF;
                return;
            }

            if (num == 0)
            {
                value = 0;
                return;
            }

            // Left-aligns num and strips den's trailing zero bits so the integer division keeps
            // the most precision. power tracks the binary scale: 3/2 becomes 0xC0000000/1 with
            // power -31.
            int power = 0;
            while ((num & 0x80000000) == 0)
            {
                num <<= 1;
                power--;
            }
            while ((den & 1) == 0)
            {
                den >>= 1;
                power--;
            }

            num /= den;

            if (num == 0)
            {
                value = 0;
                return;
            }

            // Moves the quotient's leading 1 to bit 13, dropping low bits. 0xC0000000 shifts right
            // 18 times to 0x3000, giving power -13.
            while ((num & 0xFFFFC000) != 0)
            {
                num >>= 1;
                power++;
            }
            while ((num & 0x00002000) == 0)
            {
                num <<= 1;
                power--;
            }

            // Adding 4+13 gives the stored exponent. For 3/2 this is 4, code 0x9000, which decodes
            // to 1.5.
            power += TINYFLOAT_EXPONENT_ZERO + TINYFLOAT_DECIMAL_DIGITS;

            if (power > TINYFLOAT_EXPONENT_MAX)
            {
                // NAN
                value = 0xFFFF;
                return;
            }

            if (power <= 0)
            {
                // When the exponent is too small, each step shifts right once more into the
                // exponent-0 form, losing low bits.
                while (power <= 0)
                {
                    num >>= 1;
                    power++;
                }
                value = (ushort)num;
                return;
            }

            value = (ushort)(((uint)power << TINYFLOAT_DECIMAL_DIGITS) | (num & ((1 << TINYFLOAT_DECIMAL_DIGITS) - 1)));
        }

        public TinyPositiveFloat(ushort value)
        {
            this.value = value;
        }

    }

}
