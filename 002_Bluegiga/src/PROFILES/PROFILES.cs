/*
 * Keeps the alarm profiles in memory and stores them as Profiles.xml in a given folder through
 * ObjectXMLSerializer. Save writes Items and Load replaces it. Both print any exception's message
 * to the console and return false rather than throwing.
 */
using System;
using System.Collections.Generic;
using System.IO;
using XMLS;

namespace PROFILES
{
    /// <summary>
    /// The alarm profiles, kept as Profiles.xml in the data folder.
    /// </summary>
    public class PROFILES
    {
        public List<PROFILE> Items;

        public PROFILES()
        {
            Items = new List<PROFILE>();
        }

        public void Add(PROFILE P)
        {
            Items.Add(P);
        }

        public bool Save(string Directory)
        {
            try
            {
                // The Directory parameter hides System.IO.Directory inside this method.
                new ObjectXMLSerializer().Save(Items, Path.Combine(Directory, "Profiles.xml"));
            }
            catch (Exception E)
            {
                Console.WriteLine(E.Message);
                return false;
            }
            return true;
        }

        /// <summary>
        /// On failure (no file yet) the previous list stays.
        /// </summary>
        public bool Load(string Directory)
        {
            try
            {
                // The deserialized list replaces the Items object, so a reference to the old list
                // taken before Load no longer follows it.
                Items = (List<PROFILE>)new ObjectXMLSerializer().Load(new List<PROFILE>(), Path.Combine(Directory, "Profiles.xml"));
            }
            catch (Exception E)
            {
                Console.WriteLine(E.Message);
                return false;
            }
            return true;
        }
    }
}
