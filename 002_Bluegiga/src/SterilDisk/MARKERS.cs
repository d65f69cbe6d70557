/*
 * Holds the summary of one recorded interval (start and stop markers, minimum and maximum
 * temperature, average and F0) and writes it to or reads it from a stream with BinaryFormatter.
 * Both constructors and Clear go through Init, so the numeric values begin as NaN until a caller
 * fills them in.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using SterilDisk;
using ZalnoTec;

namespace SterilDisk
{
    [Serializable]
    public class MARKERS
    {
        private TIMEMARKER start;
        private TIMEMARKER stop;
        private TEMPERATURE max;
        private TEMPERATURE min;
        private double avg;
        private double f0;

        private void Init()
        {
            start = new TIMEMARKER();
            stop = new TIMEMARKER();
            max = new TEMPERATURE();
            min = new TEMPERATURE();
            // NaN marks an average or F0 that has not been computed yet.
            avg = double.NaN;
            F0 = double.NaN;
        }
        public MARKERS()
        {
            Init();
        }
        public MARKERS(TIMEMARKER start, TIMEMARKER stop)
        {
            Init();
            this.start = start;
            this.stop = stop;
        }

        public TIMEMARKER Start
        {
            get { return start; }
            set { start = value; }
        }
        public TIMEMARKER Stop
        {
            get { return stop; }
            set { stop = value; }
        }
        public TimeSpan Length
        {
            get { 
                // TimeSpan.MinValue is a sentinel for an unusable interval: either marker's When
                // still equals DateTime.MinValue, or stop lies before start. For start 10:00 and
                // stop 10:45 the result is 45 minutes.
                if (start.When == DateTime.MinValue || stop.When == DateTime.MinValue || stop.When < start.When) return TimeSpan.MinValue;
                return stop.When - start.When; 
            }
        }
        public TEMPERATURE Min
        {
            get { return min; }
            set { min = value; }
        }
        public TEMPERATURE Max
        {
            get { return max; }
            set { max = value; }
        }
        public double Avg
        {
            get { return avg; }
            set { avg = value; }
        }
        public double F0
        {
            get { return f0; }
            set { f0 = value; }
        }
        public void Clear()
        {
            Init();
        }
        public bool Save(Stream s)
        {
            try
            {
                BinaryFormatter binaryFormatter = new BinaryFormatter();
                // Serializes the whole object graph, so TIMEMARKER and TEMPERATURE must be
                // serializable too. Any failure is printed to the console and reported only as
                // false.
                binaryFormatter.Serialize(s, this);
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                return false;
            }
            return true;
        }
        public static MARKERS Load(Stream s)
        {
            try
            {
                // At or past the end of the stream, null comes back without an exception. A caller
                // reading records one after another can stop on null, and a corrupt record also
                // yields null.
                if (s.Position >= s.Length)
                    return null;
                BinaryFormatter binaryFormatter = new BinaryFormatter();
                return (MARKERS)binaryFormatter.Deserialize(s);
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                return null;
            }
        }
    }
}
