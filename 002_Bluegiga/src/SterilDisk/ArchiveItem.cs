/*
 * Summarizes one device data file for listing and sorting. The constructor loads the file through
 * SterilDiskDevice and keeps its serial, mission start, mission period and first note line.
 * ArchiveItemComparer lets a sort choose between ordering by serial then start, or by start alone,
 * by passing its mode into the two-argument CompareTo. The one-argument CompareTo and Equals look
 * only at the serial.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace SterilDisk
{
    public class ArchiveItem : IComparable<ArchiveItem>
    {
        public string File;
        public uint Serial;
        public DateTime Start;
        public uint Step;
        public string Note;

        /// <summary>
        /// BRAW is passed unchanged to the device object; if Load fails, the item is still built
        /// with placeholder values instead of throwing.
        /// </summary>
        public ArchiveItem(string FileName, bool BRAW)
        {
            File = FileName;
            SterilDiskDevice SD = new SterilDiskDevice(true, BRAW);
            if (SD.Load(File))
            {
                Serial = SD.serial;
                Start = SD.currentMission.epoch;
                Step = SD.currentMission.period;
                Note = SD.E2note;
                // Keeps only the text before the first CRLF, so a note "Site A\r\nmore" becomes
                // "Site A"; a lone LF does not cut it.
                if(Note.Contains("\r\n"))
                    Note = Note.Remove(Note.IndexOf("\r\n"));
            }
            else
            {
                Serial = 0;
                // Start falls back to the time of construction, so under the Start ordering a
                // failed item lands among the most recent ones.
                Start = DateTime.Now;
                Step = 0;
                Note = "";
            }
        }

        public override string ToString()
        {
            return Serial.ToString("0000000000") + " - " + Start.ToString() + " - " + Note;
        }

        public class ArchiveItemComparer : IComparer<ArchiveItem>
        {
            public enum ComparisonType
            {
                Serial,
                Start
            };

            /// <summary>
            /// Left unset it holds the enum's first member, Serial, so a fresh comparer orders by
            /// serial then start.
            /// </summary>
            private ComparisonType whichComparison;

            public bool Equals(ArchiveItem lai, ArchiveItem rai)
            {
                return (Compare(lai,rai) == 0);
            }

            public int GetHashCode(ArchiveItem ai)
            {
                return ai.GetHashCode();
            }

            public int Compare(ArchiveItem lai, ArchiveItem rai)
            {
                return lai.CompareTo(rai, WhichComparison);
            }

            public ComparisonType WhichComparison
            {
                get { return whichComparison; }
                set { whichComparison = value; }
            }

            public ArchiveItemComparer()
                : base()
            {

            }
        }

        public bool Equals(ArchiveItem ai)
        {
            return (Serial == ai.Serial);
        }

        public static ArchiveItemComparer GetComparer()
        {
            return new ArchiveItemComparer();
        }

        public int CompareTo(ArchiveItem ai)
        {
            return Serial.CompareTo(ai.Serial);
        }

        public int CompareTo(ArchiveItem ai, ArchiveItemComparer.ComparisonType which)
        {
            switch (which)
            {
                case ArchiveItemComparer.ComparisonType.Serial:
                    string st = Serial.ToString("0000000000") + Start.ToString("yyyyMMddHHmmss");
                    string sti = ai.Serial.ToString("0000000000") + ai.Start.ToString("yyyyMMddHHmmss");
                    // Builds a key of the serial padded to ten digits followed by a 14-digit start
                    // stamp and compares the keys as strings, so serial 12 started 2020-01-02
                    // 03:04:05 gives "000000001220200102030405".
                    return st.CompareTo(sti);
                case ArchiveItemComparer.ComparisonType.Start:
                    // The operands are swapped relative to the Serial case, so this ordering puts
                    // later starts first.
                    return ai.Start.CompareTo(Start);
                default: return 0;
            }
        }

    }
}
