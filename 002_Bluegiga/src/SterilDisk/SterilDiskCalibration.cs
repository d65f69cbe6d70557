/*
 * Builds a device calibration from its logged readings and writes the fitted values into the
 * device's fields. A sorted list of calibration points, each a sample interval with a reference
 * temperature, feeds calibrateNTCfromPoints, which averages the raw readings per interval and fits
 * resistor and thermistor parameters. getPointsForRc collects steady-temperature intervals into
 * pointsForRC for calibrateRCfromPoints, which times bit 0 of the readings and fits a polynomial
 * of at most second degree. loadRealTemperatures aligns a log of timestamped reference
 * temperatures with the readings at rising edges of bit 0, and must run before setBestInterval
 * reads that result. CustomerCalibrationData saves and loads a device together with reference data
 * and notes.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;
using Simplex;

namespace SterilDisk
{
    public class SterilDiskCalibrationPoint : IComparable
    {
        public int start, stop;
        public double temperature;

        /// <summary>
        /// Orders by temperature, then start, then stop, so List.Sort keeps points in ascending
        /// temperature.
        /// </summary>
        int IComparable.CompareTo(object obj)
        {
            SterilDiskCalibrationPoint t = (SterilDiskCalibrationPoint)obj;
            if (t.temperature != temperature)
                return temperature < t.temperature ? -1 : 1;
            if (t.start != start)
                return start < t.start ? -1 : 1;
            if (t.stop != stop)
                return stop < t.stop ? -1 : 1;
            return 0;
        }
    }

    public class SterilDiskCalibration
    {
        private SterilDiskDevice sterilDiskDevice;
        /// <summary>
        /// Filled by getPointsForRc and never cleared there, so repeated calls merge into earlier
        /// results.
        /// </summary>
        public List<SterilDiskCalibrationPoint> pointsForRC = new List<SterilDiskCalibrationPoint>();
        /// <summary>
        /// Kept sorted by addCalibrationPoint; indexes passed to the change and remove methods
        /// refer to this order.
        /// </summary>
        private List<SterilDiskCalibrationPoint> points = new List<SterilDiskCalibrationPoint>();
        /// <summary>
        /// Holds one reference temperature per logged sample, filled by loadRealTemperatures and
        /// null until then.
        /// </summary>
        private double[] realTemperatures;
        private string fn;
        /// <summary>
        /// Date taken from an eight-character file name. DateTime(0) means no date, which disables
        /// moving on to the next day's file.
        /// </summary>
        private DateTime dateTime = new DateTime(0);

        public SterilDiskCalibration(SterilDiskDevice sterilDiskDevice)
        {
            this.sterilDiskDevice = sterilDiskDevice;
        }                

        public List<SterilDiskCalibrationPoint> CalibrationPoints
        {
            get { return points; }
        }

        public void addCalibrationPoint(SterilDiskCalibrationPoint point)
        {
            points.Add(point);
            points.Sort();
        }

        public void changeCalibrationPoint(uint index, SterilDiskCalibrationPoint point)
        {
            // The replacement is re-inserted by sorting, so it may end up at a different index
            // than the one removed.
            points.RemoveAt((int)index);
            addCalibrationPoint(point);
        }

        public void removeCalibrationPoint(uint index)
        {
            points.RemoveAt((int)index);
        }

        public void getPointsForRc(int minLength, double maxDiff, double minSep)
        {
            // From each start i, j extends while the spread of converted temperatures stays within
            // maxDiff, and stops at the first sample that breaks it. With maxDiff 0.5, the
            // readings 20.0, 20.1, 20.05, 21.0 from i = 0 end at j = 3 with mean (20.0 + 20.1 +
            // 20.05) / 3 = 20.05.
            for (int i = 0; i < sterilDiskDevice.TotalAcq - minLength - 1; i++)
            {
                double tmin = sterilDiskDevice.countsToCelsius(sterilDiskDevice.getLoggedReading((ushort)i));
                double tmax = tmin;
                double ts = tmin;
                int j = i + 1;
                for (; j < sterilDiskDevice.TotalAcq; j++)
                {
                    float t = sterilDiskDevice.countsToCelsius(sterilDiskDevice.getLoggedReading((ushort)j));
                    if (t < tmin)
                        tmin = t;
                    if (t > tmax)
                        tmax = t;
                    if ((tmax - tmin) > maxDiff)
                        break;
                    ts += t;
                }
                // Runs shorter than minLength samples are skipped and advance i by one only.
                if ((j - i) < minLength)
                    continue;

                SterilDiskCalibrationPoint p = null;
                double t0 = ts / (j - i);
                // A run whose mean lies within minSep of an existing point replaces that point
                // only if it covers more samples; otherwise the run is dropped.
                foreach (SterilDiskCalibrationPoint item in pointsForRC)
                {
                    if (Math.Abs(t0 - item.temperature) < minSep)
                    {
                        p = item;
                        break;
                    }
                }
                if (p != null)
                {
                    if ((j - 1 - i) > (p.stop - p.start))
                    {
                        pointsForRC.Remove(p);
                        p = null;
                    }
                }
                if (p == null)
                {
                    SterilDiskCalibrationPoint np = new SterilDiskCalibrationPoint();
                    np.start = i;
                    np.stop = j - 1;
                    np.temperature = t0;
                    pointsForRC.Add(np);
                }
                // After a run of sufficient length, the next start is 11 samples later once the
                // loop increment is counted.
                i += 10;
            }
        }

        /// <summary>
        /// FLOAT_COUNT is passed unchanged to the fit, which receives one averaged counts value and
        /// one temperature per calibration point.
        /// </summary>
        public void calibrateNTCfromPoints(bool FLOAT_COUNT)
        {
            SteinhartHartFitI steinhartHartFit = new SteinhartHartFitI(FLOAT_COUNT);
            steinhartHartFit.counts = new double[points.Count];
            steinhartHartFit.temperature = new double[points.Count];

            for (int i = 0; i < points.Count; i++)
            {
                double t = 0;
                // Averages raw readings from start to stop − 1. An interval with stop equal to
                // start divides zero by zero and gives NaN.
                for (int j = points[i].start; j < points[i].stop; j++)
                    t = t + sterilDiskDevice.getLoggedReading((ushort)j);
                t /= points[i].stop - points[i].start;
                steinhartHartFit.counts[i] = t;
                steinhartHartFit.temperature[i] = points[i].temperature;
            }

            double[] parameters = steinhartHartFit.findBestFit();
            // Parameter order used: 0 is the parallel resistor, 1 the comparison resistor, and 2
            // to 5 are coefficients A to D.
            sterilDiskDevice.ntcA = (float)parameters[2];
            sterilDiskDevice.ntcB = (float)parameters[3];
            sterilDiskDevice.ntcC = (float)parameters[4];
            sterilDiskDevice.ntcD = (float)parameters[5];
            sterilDiskDevice.parallelResistor = (float)parameters[0];
            sterilDiskDevice.comparisonResistor = (float)parameters[1];
        }

        /// <summary>
        /// Needs pointsForRC from getPointsForRc; each usable point yields one (temperature, rate)
        /// pair for the polynomial fit.
        /// </summary>
        public void calibrateRCfromPoints()
        {
            int np = 0;
            double[] xv = new double[pointsForRC.Count];
            double[] yv = new double[pointsForRC.Count];

            for (int i = 0; i < pointsForRC.Count; i++)
            {
                // Skips samples with bit 0 set, then samples with it clear, so j lands on the
                // first clear-to-set edge. Points without such an edge are skipped.
                int j = pointsForRC[i].start;
                for (; j <= pointsForRC[i].stop; j++)
                {
                    ushort v = sterilDiskDevice.getLoggedReading((ushort)j);
                    if ((v & 1) == 0)
                        break;
                }
                for (; j <= pointsForRC[i].stop; j++)
                {
                    ushort v = sterilDiskDevice.getLoggedReading((ushort)j);
                    if ((v & 1) != 0)
                        break;
                }
                if (j > pointsForRC[i].stop)
                    continue;
                int startPhaseChange = j;
                int stopPhaseChange = j;
                int nPhaseChanges = 0;
                bool ct = true;
                // Counts the later clear-to-set edges up to stop and remembers the last one, so
                // nPhaseChanges is the number of whole periods between the first and last edge.
                for (; j <= pointsForRC[i].stop; j++)
                {
                    ushort v = sterilDiskDevice.getLoggedReading((ushort)j);
                    if ((v & 1) != 0)
                    {
                        if (!ct)
                        {
                            stopPhaseChange = j;
                            nPhaseChanges++;
                            ct = true;
                        }
                    }
                    else
                        ct = false;
                }
                // A single phase change gives no interval to measure.
                if (nPhaseChanges == 0)
                    continue;
                // Example: edges at samples 100 and 112 give nPhaseChanges 1, dtime 60 and dtemp
                // 5·12 = 60, so y = 1.0.
                double dtime = 60 * nPhaseChanges;
                double dtemp = 5 * (stopPhaseChange - startPhaseChange);
                xv[np] = pointsForRC[i].temperature;
                yv[np] = dtime / dtemp;
                np++;
            }

            PolynomialFit polynomialFit = new PolynomialFit();
            polynomialFit.X = new double[np];
            polynomialFit.Y = new double[np];
            for (int i = 0; i < np; i++)
            {
                polynomialFit.X[i] = xv[i];
                polynomialFit.Y[i] = yv[i];
            }
            // Degree 2 with three or more pairs, otherwise one less than the pair count, so a
            // single pair fits a constant. Coefficients the fit does not return leave rc0 at 1 and
            // the others at 0.
            polynomialFit.N = np >= 3 ? 2 : np - 1;
            double[] parameters = polynomialFit.findBestFit();
            if (parameters.Length > 0)
                sterilDiskDevice.rc0 = (float)parameters[0];
            else
                sterilDiskDevice.rc0 = 1;
            if (parameters.Length > 1)
                sterilDiskDevice.rc1 = (float)parameters[1];
            else
                sterilDiskDevice.rc1 = 0;
            if (parameters.Length > 2)
                sterilDiskDevice.rc2 = (float)parameters[2];
            else
                sterilDiskDevice.rc2 = 0;
            if (parameters.Length > 3)
                sterilDiskDevice.rc3 = (float)parameters[3];
            else
                sterilDiskDevice.rc3 = 0;
        }

        /// <summary>
        /// Needs loadRealTemperatures first. Finds where the reference log stays within ±1 of
        /// p.temperature, trims that stretch using the reference and the device's converted
        /// readings, and stores its middle part in p. Returns false if no such stretch exists.
        /// </summary>
        public bool setBestInterval(SterilDiskCalibrationPoint p)
        {
            int i, j;

            int count = (int)sterilDiskDevice.TotalAcq;
            double T0 = 0;

            // Finds the first sample whose reference exceeds p.temperature − 1, then moves forward
            // while the reference keeps rising, so i ends at the first peak.
            for (i = 0; i < count; i++)
            {
                T0 = realTemperatures[i];
                if (T0 > p.temperature - 1)
                    break;
            }
            if (i == count)
                return false;
            for (; i < count - 1; i++)
            {
                double T1 = realTemperatures[i + 1];
                if (T1 < T0)
                    break;
                T0 = T1;
            }
            // j runs forward while the reference stays within ±1 of the target; reaching the end
            // leaves j on the last sample.
            j = i + 1;
            for (; j < count; j++)
            {
                T0 = realTemperatures[j];
                if (T0 > p.temperature + 1 || T0 < p.temperature - 1)
                    break;
            }
            if (j == count)
                j--;
            if (j <= i)
                return false;

            // Walks j back while the previous reference sample is not higher, and stops where the
            // reference falls into j.
            while (j > i + 1)
            {
                double T1 = realTemperatures[j - 1];
                if (T1 > T0)
                    break;
                --j;
                T0 = T1;
            }

            // Search for relative maxima along i+1...j+1 interval
            ushort v;
            // i advances until the device temperature drops after it and, unless i is close to j,
            // is still lower two samples later.
            for (; i < j - 1; i++)
            {
                v = sterilDiskDevice.getLoggedReading((ushort)i);
                T0 = sterilDiskDevice.countsToCelsius(v);
                v = sterilDiskDevice.getLoggedReading((ushort)(i + 1));
                double T1 = sterilDiskDevice.countsToCelsius(v);
                if (T0 > T1)
                {
                    if (i < j - 2)
                    {
                        v = sterilDiskDevice.getLoggedReading((ushort)(i + 2));
                        double T2 = sterilDiskDevice.countsToCelsius(v);
                        if (T0 > T2)
                        {
                            break;
                        }
                    }
                    else
                    {
                        break;
                    }
                }
            }
            // Search for relative minima along i+1...j+1 interval
            for (; i < j - 1; j--)
            {
                // j steps back until the device temperature at j − 2 exceeds the one at j − 1.
                v = sterilDiskDevice.getLoggedReading((ushort)(j - 2));
                T0 = sterilDiskDevice.countsToCelsius(v);
                v = sterilDiskDevice.getLoggedReading((ushort)(j - 1));
                double T1 = sterilDiskDevice.countsToCelsius(v);
                if (T0 > T1)
                {
                    break;
                }
            }

            // Drops the first three eighths and the last eighth; i = 100 and j = 180 give sep 10,
            // start 130 and stop 170.
            int sep = (j - i) / 8;
            p.start = i + 3 * sep;
            p.stop = j - sep;

            return true;
        }

        public double getRealTemperature(int n)
        {
            if (realTemperatures == null || n < 0 || n >= realTemperatures.Length)
                return -273.15;
            return realTemperatures[n];
        }

        private Stream loadRealTemperatureCheck(Stream ins)
        {
            // A record is an 8-byte DateTime.ToBinary value followed by an 8-byte double, so fewer
            // than 16 remaining bytes means this file is used up.
            DateTime dtime = new DateTime(0);
            double temperature = 0;
            byte[] bdatetime = BitConverter.GetBytes(dtime.ToBinary());
            byte[] btemperature = BitConverter.GetBytes(temperature);

            if (ins != null)
            {
                if (ins.Position + bdatetime.Length + btemperature.Length > ins.Length)
                {
                    ins.Close();
                    ins = null;
                    // Moves to the next day's file only when a date was parsed. The ddMMyyy format
                    // prints a four-digit year in full, so the name keeps eight characters. A
                    // missing file ends the data with null.
                    if (dateTime != new DateTime(0))
                    {
                        dateTime = dateTime.AddDays(1);
                        fn = dateTime.ToString("ddMMyyy");
                        try
                        {
                            ins = File.OpenRead(fn);
                        }
                        catch (FileNotFoundException)
                        {
                            ins = null;
                        }
                    }
                }
            }
            return ins;
        }

        public bool loadRealTemperatures(string fn1)
        {
            fn = fn1;
            realTemperatures = new double[sterilDiskDevice.TotalAcq];
            for (int i = 0; i < sterilDiskDevice.TotalAcq; i++)
                realTemperatures[i] = 0;
            short day, month, year;
            // An eight-character name is read as ddMMyyyy. A parse or date error sets DateTime(0),
            // and other lengths keep whatever date the field already held.
            if (fn.Length == 8)
            {
                try
                {
                    day = short.Parse(fn.Substring(0, 2));
                    month = short.Parse(fn.Substring(2, 2));
                    year = short.Parse(fn.Substring(4, 4));
                    dateTime = new DateTime(year, month, day);
                }
                catch (Exception) { dateTime = new DateTime(0); }
            }
            Stream ins;
            try
            {
                // Only a missing file returns false; other open errors propagate.
                ins = File.OpenRead(fn);
            }
            catch (FileNotFoundException)
            {
                ins = null;
                return false;
            }
            int p = 0;
            double[] v = new double[12];
            DateTime d0 = new DateTime(0);
            double t0 = 0;
            byte[] bdatetime = BitConverter.GetBytes(d0.ToBinary());
            byte[] btemperature = BitConverter.GetBytes(t0);
            int q = 0;
            bool prevPhaseBit = false;
            // At each clear-to-set edge of bit 0, a block of 12 values is read into v. Each sample
            // then takes v[p], where p counts samples since the edge and stops at 11. Samples
            // before the first edge get 0.
            for (int i = 0; i < sterilDiskDevice.TotalAcq; i++)
            {
                ushort v0 = sterilDiskDevice.getLoggedReading((ushort)i);
                if ((v0 & 1) != 0)
                {
                    if (!prevPhaseBit)
                    {
                        for (p = 0; p < 12; p++)
                        {
                            if (ins != null)
                            {
                                if (ins.Position + bdatetime.Length + btemperature.Length > ins.Length)
                                {
                                    ins.Close();
                                    ins = null;
                                    if (dateTime != new DateTime(0))
                                    {
                                        dateTime = dateTime.AddDays(1);
                                        fn = dateTime.ToString("ddMMyyy");
                                        try
                                        {
                                            ins = File.OpenRead(fn);
                                        }
                                        catch (FileNotFoundException)
                                        {
                                            ins = null;
                                        }
                                    }
                                }
                            }
                            if (ins != null)
                            {
                                // The very first record sets the time origin d0.
                                if (q + p == 0)
                                {
                                    ins.Read(bdatetime, 0, bdatetime.Length);
                                    ins.Read(btemperature, 0, btemperature.Length);
                                    d0 = DateTime.FromBinary(BitConverter.ToInt64(bdatetime, 0));
                                }
                                else
                                {
                                    // Skips records until one stamped at or after d0 + 60·q
                                    // seconds, where q is the number of earlier edges. For
                                    // example, q = 3 takes the first record at least 180 s after
                                    // d0, crossing into following days' files if needed.
                                    DateTime dueTime = d0.AddSeconds(60 * q);
                                    DateTime fileTime = DateTime.FromBinary(BitConverter.ToInt64(bdatetime, 0));
                                    while (fileTime < dueTime)
                                    {
                                        ins = loadRealTemperatureCheck(ins);
                                        if (ins == null)
                                            break;
                                        ins.Read(bdatetime, 0, bdatetime.Length);
                                        ins.Read(btemperature, 0, btemperature.Length);
                                        fileTime = DateTime.FromBinary(BitConverter.ToInt64(bdatetime, 0));
                                    }
                                    if (dueTime > fileTime)
                                    {
                                        ins = loadRealTemperatureCheck(ins);
                                        if (ins != null)
                                        {
                                            ins.Read(bdatetime, 0, bdatetime.Length);
                                            ins.Read(btemperature, 0, btemperature.Length);
                                            fileTime = DateTime.FromBinary(BitConverter.ToInt64(bdatetime, 0));
                                        }
                                    }
                                }
                                v[p] = BitConverter.ToDouble(btemperature, 0);
                            }
                            else
                            {
                                // Once no file is left, the remaining values are 0.
                                v[p] = 0;
                            }
                        }
                        p = 0;
                        q++;
                    }
                    prevPhaseBit = true;
                }
                else
                {
                    prevPhaseBit = false;
                }
                // Because p stops at 11, samples long after an edge keep repeating the block's
                // last value.
                realTemperatures[i] = v[p];
                if (p < 11)
                    p++;
            }
            if (ins != null)
                ins.Close();
            return true;
        }

        /// <summary>
        /// Returns the first point in temperature order whose samples start to stop − 1 contain
        /// idx.
        /// </summary>
        public int getReadCalibrationPointIndex(ushort idx)
        {
            for (int i = 0; i < points.Count; i++)
            {
                if ((idx >= points[i].start) && (idx < points[i].stop))
                    return i;
            }
            return -1;
        }
    }

    /// <summary>
    /// Bundles a device with reference temperatures and notes so they can be saved as one file.
    /// </summary>
    [Serializable]
    public class CustomerCalibrationData
    {
        public SterilDiskDevice SDD;
        public List<ZalnoTec.TEMPERATURE> Reference;
        public string Notes;

        public CustomerCalibrationData()
        {
            SDD = null;
            Reference = new List<ZalnoTec.TEMPERATURE>();
            Notes = "";
        }
        public bool Save(string FileName)
        {
            try
            {
                XMLS.ObjectXMLSerializer obXML = new XMLS.ObjectXMLSerializer();
                // Errors are written to the console and reported as false; Load likewise returns
                // null on any error.
                obXML.Save(this, FileName, XMLS.SerializedFormatType.Binary);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                return false;
            }
            return true;
        }
        public static CustomerCalibrationData Load(string FileName)
        {
            try
            {
                XMLS.ObjectXMLSerializer obXML = new XMLS.ObjectXMLSerializer();
                return (CustomerCalibrationData)obXML.Load(new CustomerCalibrationData(), FileName, XMLS.SerializedFormatType.Binary);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                return null;
            }
        }
    }
}
