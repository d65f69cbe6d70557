/*
 * Finds the highest and lowest temperature across all added devices, with the time and the device
 * of each. Each device's readings are walked in order from its mission epoch plus start offset.
 * The clock advances after every reading by the mission period times a temperature-dependent tick
 * length. In TEMP mode, readings at or below the threshold are skipped but still advance the
 * clock.
 */
using System;
using System.Collections.Generic;

using ZalnoTec;

namespace SterilDisk
{
    public class SterilDiskAnalysis
    {
        public List<SterilDiskDevice> SDL;
        public AnalysisType Type;
        public SterilDiskStat Min;
        public SterilDiskStat Max;
        /// <summary>
        /// -1 until set, so TEMP mode with no threshold skips readings at or below -1 °C.
        /// </summary>
        public double TemperatureTreshold;

        public SterilDiskAnalysis(AnalysisType t)
        {
            Type = t;
            SDL = new List<SterilDiskDevice>();
            Min = new SterilDiskStat();
            Max = new SterilDiskStat();
            TemperatureTreshold = -1;
        }

        public void SetTemperatureTreshold(double t)
        {
            TemperatureTreshold = t;
        }

        public void Add(SterilDiskDevice SD)
        {
            SDL.Add(SD);
        }

        /// <summary>
        /// Min and Max are never reset, so repeated calls or newly added devices build on earlier
        /// results. Ties keep the earlier reading because the comparisons are strict. Always
        /// returns true.
        /// </summary>
        public bool Analyse()
        {
            double tickLength = 1;
            double TemperatureDegree;
            DateTime CurrentAcqDate;

            foreach (SterilDiskDevice sd in SDL)
            {
                CurrentAcqDate = sd.currentMission.epoch;
                CurrentAcqDate = CurrentAcqDate.AddSeconds(sd.currentMission.start);
                tickLength = 1;
                for (int i = 0; i < sd.TotalAcq; i++)
                {
                    TemperatureDegree = sd.countsToCelsius(sd.getLoggedReading((ushort)i));
                    if (Type == AnalysisType.TEMP && TemperatureDegree <= TemperatureTreshold) { } //skip this temperature reading
                    else
                    {
                        if (Max.value == null || TemperatureDegree > Max.value.c)
                        {
                            Max.value = new TEMPERATURE(CurrentAcqDate, TemperatureDegree);
                            Max.sd = sd;
                        }
                        if (Min.value == null || TemperatureDegree < Min.value.c)
                        {
                            Min.value = new TEMPERATURE(CurrentAcqDate, TemperatureDegree);
                            Min.sd = sd;
                        }
                    }

                    // A zero tick length falls back to 1.024 s per period unit.
                    tickLength = sd.tickSeconds(TemperatureDegree);
                    if (tickLength == 0)
                        tickLength = 1.024;
                    try
                    {
                        // If the date can't be advanced, such as when it goes out of range, a
                        // 1024-second step per period unit is tried instead.
                        CurrentAcqDate = CurrentAcqDate.AddSeconds(sd.currentMission.period * tickLength);
                    }
                    catch (Exception)
                    {
                        CurrentAcqDate = CurrentAcqDate.AddSeconds(sd.currentMission.period * 1024u);
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// A null value means no reading has been recorded yet.
        /// </summary>
        public class SterilDiskStat
        {
            public SterilDiskDevice sd;
            public TEMPERATURE value;

            public void SteriDiskStat()
            {
                sd = null;
                value = null;
            }
        }

        public enum AnalysisType
        {
            TEMP, TIME
        }
    }
}
