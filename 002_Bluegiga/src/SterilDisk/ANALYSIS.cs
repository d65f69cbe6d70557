/*
 * Stores named analysis profiles, each holding Name, Label, Z, N and Cutoff, and persists them as
 * XML. ANALYSES keeps the list, writes it to and reads it from Analyses.xml in a given directory
 * through ObjectXMLSerializer, and Get picks the profile whose name matches the Analysis
 * application setting, falling back to one built from the F0z, F0n and F0Min settings.
 */
namespace SterilDisk
{
    using System;
    using System.Collections.Generic;
    using XMLS;
    using System.IO;
    using System.Xml.Serialization;

    [XmlRoot("ANALYSIS", Namespace = "", IsNullable = false)]
    public class ANALYSIS
    {
        [XmlElement("Name")]
        public string Name;

        [XmlElement("Label")]
        public string Label;

        [XmlElement("Z")]
        public double Z;

        [XmlElement("N")]
        public double N;

        [XmlElement("Cutoff")]
        public double Cutoff;

        /// <summary>
        /// Defaults shared by both constructors; Label is not set here, so a default-constructed
        /// instance has a null Label and an empty Name.
        /// </summary>
        private void Init()
        {
            Name = string.Empty;
            Z = 10d;
            N = 121.11;
            Cutoff = 0d;
        }

        public ANALYSIS()
        {
            Init();
        }

        /// <summary>
        /// Init runs first, then the arguments overwrite every field it set.
        /// </summary>
        public ANALYSIS(string name, string label, double z, double n, double cutoff)
        {
            Init();
            Name = name;
            Label = label;
            Z = z;
            N = n;
            Cutoff = cutoff;
        }
        /// <summary>
        /// Anything that shows this object through ToString shows its Name.
        /// </summary>
        override public string ToString()
        {
            return Name;
        }
    }

    public class ANALYSES
    {
        public List<ANALYSIS> Items;
        public ANALYSES()
        {
            Items = new List<ANALYSIS>();
        }

        public void Add(ANALYSIS P)
        {
            Items.Add(P);
        }

        /// <summary>
        /// Serializes the whole Items list to Analyses.xml inside Directory; any exception is
        /// printed to the console and reported as false instead of being thrown.
        /// </summary>
        public bool Save(string Directory)
        {
            try
            {
                ObjectXMLSerializer objSerializer = new ObjectXMLSerializer();
                objSerializer.Save(Items, Path.Combine(Directory, "Analyses.xml"));
            }
            catch (Exception E)
            {
                Console.WriteLine(E.Message);
                return false;
            }
            return true;
        }

        public bool Load(string Directory)
        {
            try
            {
                ObjectXMLSerializer objSerializer = new ObjectXMLSerializer();
                // Items is replaced only when loading succeeds; after a failure the previous list
                // stays in place.
                Items = (List<ANALYSIS>)objSerializer.Load(new List<ANALYSIS>(), Path.Combine(Directory, "Analyses.xml"));
            }
            catch (Exception E)
            {
                Console.WriteLine(E.Message);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Compares trimmed, upper-cased names and returns the first match. With no match, for
        /// example an empty list, it returns a new profile with empty name and label built from
        /// settings; that profile is not added to Items.
        /// </summary>
        public ANALYSIS Get()
        {
            Properties.Settings settings = new Properties.Settings();
            foreach (var item in Items)
                if (item.Name.Trim().ToUpper().Equals(settings.Analysis.Trim().ToUpper()))
                    return item;
            return new ANALYSIS(string.Empty, string.Empty, settings.F0z, settings.F0n, settings.F0Min);
        }
    }
}
