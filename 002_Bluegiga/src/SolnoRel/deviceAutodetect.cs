/*
 * Finds a device to talk to at 9600 baud. It first tries the type and index that last worked, then
 * the first RS232HD port that opens, then the first USB device whose name starts with "SDI" or
 * "RCI". A success records its type and index, and a failed retry of that record clears it. get
 * returns null when nothing opens.
 */
using System;

namespace SolnoRel
{
    public class deviceAutodetect
    {
        enum deviceType { NONE, USB, RS232HD };

        /// <summary>
        /// Together with lastIndex, records the last device that opened; NONE and -1 mean there is
        /// nothing to retry.
        /// </summary>
        private deviceType lastDeviceType;
        private int lastIndex;

        public deviceAutodetect()
        {
            lastDeviceType = deviceType.NONE;
            lastIndex = -1;
        }

        /// <summary>
        /// Reopens the recorded device by index. A false open or any exception clears the record,
        /// so the next get scans again.
        /// </summary>
        private device tryLast()
        {
            device D = null;
            if (lastDeviceType == deviceType.NONE)
                return D;
            try
            {
                switch (lastDeviceType)
                {
                    case deviceType.RS232HD: D = new deviceRS232HD(); break;
                    case deviceType.USB: D = new deviceUSB(); break;
                }
                if (!D.open(lastIndex, 9600u))
                {
                    lastDeviceType = deviceType.NONE;
                    D = null;
                    lastIndex = -1;
                }
            }
            catch (Exception)
            {
                lastDeviceType = deviceType.NONE;
                D = null;
                lastIndex = -1;
            }
            return D;
        }

        private device tryRS232HD()
        {
            device D = new deviceRS232HD();
            // listDevices must run before open(int), because the index refers to the names it just
            // listed.
            String[] ds = D.listDevices();
            int i = 0;
            for (; i < ds.Length; i++)
            {
                ((deviceRS232HD)D).setChannel(0);
                if (D.open(i, 9600u))
                {
                    break;
                }
            }
            // The loop runs to the end only if no port opened, which yields null.
            if (i == ds.Length)
                D = null;
            if (D != null)
            {
                lastDeviceType = deviceType.RS232HD;
                lastIndex = i;
            }
            return D;
        }


        private device tryUSB()
        {
            device D = new deviceUSB();
            String[] ds = D.listDevices();
            int i = 0;
            for (; i < ds.Length; i++)
            {
                // Only devices with these name prefixes are tried; other indices are skipped.
                if (ds[i].StartsWith("SDI") || ds[i].StartsWith("RCI"))
                {
                    if (D.open(i, 9600u))
                    {
                        break;
                    }
                }
            }

            if (i == ds.Length)
                D = null;
            if (D != null)
            {
                lastDeviceType = deviceType.USB;
                lastIndex = i;
            }
            return D;
        }

        public device get()
        {
            device D = tryLast();
            if (D != null) return D;
            D = tryRS232HD();
            if (D != null) return D;
            D = tryUSB();
            if (D != null) return D;
            return null;
        }
    }
}
