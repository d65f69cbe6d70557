/*
 * Holds HTTP server settings (host and directory), saves them as XML under ConfigurationPath, and
 * downloads files from host plus directory with WebClient. The base constructor calls the
 * overridden Init, which sets defaults before base.Init loads any saved file, so stored values
 * win. Derived classes such as TelnoNiaCalibration and TelnoNiaUpdate then fill an empty directory
 * in their own constructors. ConfigurationHash signs applicationName, host and directory together.
 */
using System;
using System.IO;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Xml;


namespace TelnoNia
{
    /// <summary>
    /// Definition of the HTTP server
    /// </summary>
    public class TelnoNiaHTTP : TelnoNia
    {
        public Uri host;
        /// <summary>
        /// Empty by default. Derived constructors replace it only while it is still empty after
        /// loading, so a saved non-empty value is kept.
        /// </summary>
        public string directory;

        /// <summary>
        /// Defaults must be set before base.Init, because base.Init calls LoadConfiguration, whose
        /// values are meant to overwrite them.
        /// </summary>
        protected override void Init()
        {
            host = new Uri("http://www.downloads.example");
            directory = string.Empty;

            base.Init();
        }

        public TelnoNiaHTTP()
        {
        }

        public TelnoNiaHTTP(string applicationName)
            : base(applicationName)
        {
        }

        /// <summary>
        /// Chains the base digest of applicationName with the UTF-8 bytes of host and directory
        /// into one SHA-1. Both fields must be non-null, and changing their order changes every
        /// signature.
        /// </summary>
        public override byte[] ConfigurationHash()
        {
            SHA1 sha1 = SHA1.Create();
            sha1.Initialize();

            byte[] data = base.ConfigurationHash();
            sha1.TransformBlock(data, 0, data.Length, data, 0);

            data = Encoding.UTF8.GetBytes(host.ToString());
            sha1.TransformBlock(data, 0, data.Length, data, 0);

            data = Encoding.UTF8.GetBytes(directory);
            sha1.TransformFinalBlock(data, 0, data.Length);

            return sha1.Hash;
        }

        /// <summary>
        /// A missing file returns false before any reader is opened. Otherwise any element named
        /// host or directory at any depth sets its field, and any exception returns false, leaving
        /// fields read earlier changed.
        /// </summary>
        public override bool LoadConfiguration(string configurationFile)
        {
            try
            {
                if (!File.Exists(configurationFile)) return false;
                XmlTextReader xmlReader = new XmlTextReader(configurationFile);
                xmlReader.XmlResolver = null;
                using (xmlReader)
                {
                    while (xmlReader.Read())
                        switch (xmlReader.Name)
                        {
                            case "host":
                                // The name also matches end tags, so the node type test limits
                                // reading to start elements.
                                if (xmlReader.NodeType == XmlNodeType.Element)
                                    host = new Uri(xmlReader.ReadElementContentAsString());
                                break;

                            case "directory":
                                if (xmlReader.NodeType == XmlNodeType.Element)
                                    directory = xmlReader.ReadElementContentAsString();
                                break;
                        }
                }
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        public override bool LoadConfiguration()
        {
            // The file is named after the runtime class. For TelnoNiaCalibration with
            // applicationName Foo, base Init pushes TelnoNiaCalibration then TelnoNiaHTTP, so the
            // path is the common application data folder, then
            // ZalnoTec/TelnoNia/TelnoNiaHTTP/TelnoNiaCalibration/Foo/TelnoNiaCalibration.xml.
            return LoadConfiguration(Path.Combine(ConfigurationPath, GetType().Name + ".xml"));
        }

        /// <summary>
        /// Writes a root element named after the runtime class holding host and directory, the
        /// names LoadConfiguration reads. Any exception returns false.
        /// </summary>
        public override bool SaveConfiguration()
        {
            try
            {
                XmlWriterSettings xmlSetting = new XmlWriterSettings();
                xmlSetting.Indent = true;
                xmlSetting.IndentChars = "    ";
                try
                {
                    // Errors from creating the folder are swallowed; if it is still missing,
                    // XmlWriter.Create throws and false is returned.
                    if (!Directory.Exists(ConfigurationPath))
                        Directory.CreateDirectory(ConfigurationPath);
                }
                catch (Exception) { }
                XmlWriter xmlWriter = XmlWriter.Create(Path.Combine(ConfigurationPath, GetType().Name + ".xml"), xmlSetting);
                using (xmlWriter)
                {
                    xmlWriter.WriteStartDocument();
                    xmlWriter.WriteStartElement(GetType().Name);
                    xmlWriter.WriteElementString("host", host.ToString());
                    xmlWriter.WriteElementString("directory", directory);
                    xmlWriter.WriteEndElement();
                    xmlWriter.WriteEndDocument();
                }
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }
        
        public override Uri Upload(string localFileName, string remoteFileName)
        {
            return null;
        }

        public override bool Download(string remoteFileName, string localFileName)
        {
            return Download(remoteFileName, localFileName, null);
        }

        public bool Download(string remoteFileName, string localFileName, DownloadProgressChangedEventHandler progressHandler)
        {
            WebClient client = new WebClient();
            if (progressHandler != null)
                client.DownloadProgressChanged += progressHandler;
            string uri = directory + "/" + remoteFileName;
            Uri uriServer = new Uri(host, new Uri(uri, UriKind.Relative));
            try
            {
                // DownloadFile blocks until the transfer ends; any network or file error returns
                // false.
                client.DownloadFile(uriServer, localFileName);
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }
    }
}
