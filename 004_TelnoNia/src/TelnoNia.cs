using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace TelnoNia
{
    /// <summary>
    /// Base for connectors that keep their settings in a per-class folder. Init is virtual and runs
    /// from these constructors, so a derived Init runs before the derived constructor body.
    /// </summary>
    public abstract class TelnoNia
    {
        protected string configurationPath = string.Empty;
        protected string applicationName = string.Empty;

        public TelnoNia()
        {
            Init();
        }

        /// <summary>
        /// applicationName is set before Init, so ConfigurationPath already ends with it when the
        /// configuration is loaded.
        /// </summary>
        public TelnoNia(string applicationName)
        {
            this.applicationName = applicationName;
            Init();
        }

        protected virtual void Init()
        {
            // Configuration pathname
            configurationPath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
            configurationPath = Path.Combine(configurationPath, "ZalnoTec");
            configurationPath = Path.Combine(configurationPath, "TelnoNia");
            // Open each parent class
            Stack<string> names = new Stack<string>();
            // Collect class names from the runtime type up to, but not including, TelnoNia. The
            // stack reverses them so the nearest subclass comes first: TelnoNiaCalibration gives
            // ...\TelnoNiaHTTP\TelnoNiaCalibration.
            Type baseType = this.GetType();
            while (baseType != null && baseType.Name != "TelnoNia")
            {
                names.Push(baseType.Name);
                baseType = baseType.BaseType;
            }
            // Build the configurationPath
            while (names.Count > 0)
                configurationPath = Path.Combine(configurationPath, names.Pop());
            // Make sure the directory exists
            if (!Directory.Exists(ConfigurationPath))
                try { Directory.CreateDirectory(ConfigurationPath); }
                catch (Exception) { }
            // Read the configuration part may be used by Init() of the child class
            LoadConfiguration();
        }

        public string ApplicationName
        {
            get { return applicationName; }
            set { applicationName = value; }
        }

        public string ConfigurationPath
        {
            // With the parameterless constructor applicationName is empty, and Path.Combine
            // returns configurationPath unchanged.
            get { return Path.Combine(configurationPath, applicationName); }
        }

        // Define a helper function to compute the SHA1 of a byte buffer. If a software is modified
        // the calibration file used may become invalid, so we compute a hash of the file to make
        // sure that we are compatible. Bu musn't be a real cryptographic solution, just a signature.
        public virtual byte[] ConfigurationHash()
        {
            // Hash of the UTF-8 application name only. Subclasses feed this value into their own
            // hash.
            SHA1 sha1 = SHA1.Create();
            sha1.Initialize();
            byte[] data = Encoding.UTF8.GetBytes(applicationName);
            sha1.TransformFinalBlock(data, 0, data.Length);
            return sha1.Hash;
        }

        public abstract bool LoadConfiguration(string configurationFile);
        public abstract bool LoadConfiguration();
        public abstract bool SaveConfiguration();
        public abstract Uri Upload(string localFileName, string remoteFileName);
        public abstract bool Download(string remoteFileName, string localFileName);
    }

}
