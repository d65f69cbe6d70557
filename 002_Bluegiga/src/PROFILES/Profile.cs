/*
 * Holds named T and P limits in an XML-serializable PROFILE, and runs an alarm state machine over
 * timestamped readings against one such profile. ALARM is given a PROFILE and fed readings through
 * its public Check overloads. These pass a reading's value as T and its F0PU as P to the private
 * Check. Each call returns true only when the alarm type changes.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using System;

namespace PROFILES {

    [XmlRoot("PROFILE", Namespace = "", IsNullable = false)]
    public class PROFILE
    {

        [XmlElement("name")]
        public string Name;
        [XmlElement("maxT")]
        public double MaxT;
        [XmlElement("maxP")]
        public double MaxP;

        /// <summary>
        /// XmlSerializer needs this parameterless constructor, which sets MaxT to 120 and MaxP to
        /// 10; elements missing from the XML keep these values.
        /// </summary>
        public PROFILE()
        {
            Name = "";
            MaxT = 120.0;
            MaxP = 10.0;
        }

        public PROFILE(string Name, double MaxT, double MaxP)
        {
            this.Name = Name;
            this.MaxT = MaxT;
            this.MaxP = MaxP;
        }

        /// <summary>
        /// Returns only Name, so a profile shown as text, for example in a list, appears by its
        /// name.
        /// </summary>
        public override string ToString()
        {
            return Name;
        }
    }

    public class ALARM
    {
        public enum ALARMTYPE { NONE = 0, OVERMAXT = 1, OVERMAXP = -1 }
        public ALARMTYPE Type;
        public PROFILE Profile;

        /// <summary>
        /// DateTime.MaxValue means no alarm is pending. Entering an alarm from NONE stores the
        /// reading's timestamp, while switching between alarm types stores the wall-clock time.
        /// </summary>
        private DateTime LastAlarmTime;
        /// <summary>
        /// Timestamp of the newest accepted reading. It starts at construction time, so readings
        /// stamped earlier are ignored.
        /// </summary>
        private DateTime LastDataTime;

        public ALARM(PROFILE Profile)
        {
            this.Profile = Profile;
            Type = ALARMTYPE.NONE;
            LastAlarmTime = DateTime.MaxValue;
            LastDataTime = DateTime.Now;
        }

        /// <summary>
        /// Readings not strictly newer than LastDataTime are skipped and return false. When Profile
        /// is null, every reading returns false and LastDataTime is not advanced.
        /// </summary>
        private bool Check(DateTime When, double T, double P)
        {
            bool r = false;
            if (Profile == null) return false;
            if (When > LastDataTime)
            {
                LastDataTime = When;
                if (Type != ALARMTYPE.NONE)
                {
                    switch (Type)
                    {
                        // An alarm is left only once the value that raised it drops below its
                        // limit; the other value then decides between clearing and switching. For
                        // example, with MaxT 120 and MaxP 10, T 115 with P 12 switches to
                        // OVERMAXP, and a later T 115 with P 9 clears to NONE.
                        case ALARMTYPE.OVERMAXT:
                            if (T < Profile.MaxT)
                            {
                                if (P < Profile.MaxP)
                                {
                                    LastAlarmTime = DateTime.MaxValue;
                                    Type = ALARMTYPE.NONE;
                                    r = true;

                                }
                                else
                                {
                                    LastAlarmTime = DateTime.Now;
                                    Type = ALARMTYPE.OVERMAXP;
                                    r = true;
                                }
                            }
                            break;
                        case ALARMTYPE.OVERMAXP:
                            if (P < Profile.MaxP)
                            {
                                if (T < Profile.MaxT)
                                {
                                    LastAlarmTime = DateTime.MaxValue;
                                    Type = ALARMTYPE.NONE;
                                    r = true;
                                }
                                else
                                {
                                    LastAlarmTime = DateTime.Now;
                                    Type = ALARMTYPE.OVERMAXT;
                                    r = true;
                                }
                            }
                            break;
                    }
                }
                else
                {
                    // Entering an alarm needs a value strictly above its limit, while leaving one
                    // needs it strictly below, so a value exactly at the limit keeps the current
                    // state. T wins when both are over: T 125 with P 12 gives OVERMAXT.
                    if (T > Profile.MaxT || P > Profile.MaxP)
                    {
                        if (LastAlarmTime == DateTime.MaxValue) LastAlarmTime = When;
                        if (T > Profile.MaxT) Type = ALARMTYPE.OVERMAXT;
                        else Type = ALARMTYPE.OVERMAXP;
                        r = true;
                    }
                }
            }
            return r;
        }

        public bool Check(Wireless.radioRead rr)
        {
            return Check(rr.when, rr.value, rr.F0PU);
        }

        public bool Check(List<Wireless.radioRead> rrl)
        {
            bool r = false;
            // Because |= always evaluates Check, every reading in the list is applied in order
            // even after a change. The result is true if any reading changed the type.
            foreach (Wireless.radioRead rr in rrl) r |= Check(rr.when, rr.value, rr.F0PU);
            return r;
        }
    }
}
