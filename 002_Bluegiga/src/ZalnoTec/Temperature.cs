/*
 * Stores a timestamped Celsius reading as XML attributes and converts or formats it for display.
 * Any mode other than CELSIUS is treated as Fahrenheit, computed as 1.8 × C + 32.
 */
using System;
using System.Xml.Serialization;

namespace ZalnoTec
{
    [Serializable]
    public class TEMPERATURE
    {
        [XmlAttribute("when", DataType = "dateTime")]
        public DateTime w;
        [XmlAttribute("temperature")]
        public double c;
        /// <summary>
        /// NaN marks a reading that has no value yet.
        /// </summary>
        public TEMPERATURE() { w = DateTime.Now; c = Double.NaN; }
        public TEMPERATURE(TEMPERATURE t) { w = t.w; c = t.c; }
        public TEMPERATURE(DateTime w, double c) { this.w = w; this.c = c; }
        public TEMPERATURE(double c) { w = DateTime.Now; this.c = c; }

        public static double ToDouble(double c, TEMPMODE m) { if (m == TEMPMODE.CELSIUS) return c; else return 1.8 * c + 32; }
        /// <summary>
        /// Celsius shows two decimals and Fahrenheit one, so 100 gives "100.00 °C" or "212.0 °F".
        /// </summary>
        public string ToString(TEMPMODE m) { if (m == TEMPMODE.CELSIUS) return c.ToString("##0.00 °C"); else return (1.8 * c + 32).ToString("##0.0 °F"); }
        public static string ToString(double t, TEMPMODE m) { if (m == TEMPMODE.CELSIUS) return t.ToString("##0.00 °C"); else return (1.8 * t + 32).ToString("##0.0 °F"); }
        /// <summary>
        /// Uses the same conversion and precision as ToString, but leaves out the unit.
        /// </summary>
        public static string ToShortString(double t, TEMPMODE m) { if (m == TEMPMODE.CELSIUS) return t.ToString("##0.00"); else return (1.8 * t + 32).ToString("##0.0"); }
        public double ToDouble(TEMPMODE m) { if (m == TEMPMODE.CELSIUS) return c; else return 1.8 * c + 32; }
    }
}
