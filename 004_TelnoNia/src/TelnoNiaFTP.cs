/*
 * Holds FTP server settings (host, directory, login, password), saves them as an indented XML file
 * under ConfigurationPath, and uploads files to that server. The base constructor calls the
 * overridden Init. Defaults are assigned first, then base.Init builds the configuration folder and
 * calls LoadConfiguration, so values found in the saved file replace the defaults.
 * SaveConfiguration writes the same element names that LoadConfiguration reads. ConfigurationHash
 * folds every setting into one SHA-1 digest, so changing any one of them changes the signature.
 * Upload deletes any existing remote file before sending the new one.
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
    /// Definition of the FTP server
    /// </summary>
    public class TelnoNiaFTP : TelnoNia
    {
        /// <summary>
        /// Base address that Upload resolves its relative paths against; ConfigurationHash calls
        /// ToString on it, so it must not be null when a signature is computed.
        /// </summary>
        public Uri host;
        /// <summary>
        /// Folder on the server that Upload puts files into; it is joined to remoteFileName with a
        /// single slash.
        /// </summary>
        public string directory;
        public string login;
        /// <summary>
        /// Held as plain text in memory; in the XML file it is stored as base64 through the byte
        /// loops in LoadConfiguration and SaveConfiguration.
        /// </summary>
        public string password;

        /// <summary>
        /// Runs from the base constructor before any TelnoNiaFTP constructor body. These
        /// assignments must come before base.Init, because base.Init calls LoadConfiguration, and
        /// the values read from a saved file must overwrite the defaults rather than be overwritten
        /// by them.
        /// </summary>
        protected override void Init()
        {
            host = new Uri("ftp://ftp.downloads.example");
            directory = "calibrations";
            login = "";
            password = "";

            base.Init();
        }

        /// <summary>
        /// Both constructors are empty because all setup happens in Init, which the base
        /// constructor calls.
        /// </summary>
        public TelnoNiaFTP()
        {
        }

        public TelnoNiaFTP(string applicationName)
            : base(applicationName)
        {
        }

        /// <summary>
        /// Chains the base digest of applicationName with the UTF-8 bytes of host, directory, login
        /// and password into one SHA-1, in that fixed order; reordering or adding a field changes
        /// every signature. Each field must be non-null, since ToString and GetBytes throw on null.
        /// </summary>
        public override byte[] ConfigurationHash()
        {
            SHA1 sha1 = SHA1.Create();
            sha1.Initialize();

            byte[] data = base.ConfigurationHash();
            // TransformBlock feeds bytes into the running hash without finishing it; only the last
            // field uses TransformFinalBlock, after which Hash can be read.
            sha1.TransformBlock(data, 0, data.Length, data, 0);

            data = Encoding.UTF8.GetBytes(host.ToString());
            sha1.TransformBlock(data, 0, data.Length, data, 0);

            data = Encoding.UTF8.GetBytes(directory);
            sha1.TransformBlock(data, 0, data.Length, data, 0);

            data = Encoding.UTF8.GetBytes(login);
            sha1.TransformBlock(data, 0, data.Length, data, 0);

            data = Encoding.UTF8.GetBytes(password);
            sha1.TransformFinalBlock(data, 0, data.Length);

            return sha1.Hash;
        }

        /// <summary>
        /// Scans every node and sets a field whenever an element named host, directory, login or
        /// password appears, whatever its depth or parent. Any exception, such as a missing file or
        /// a malformed host URI, returns false, and fields read before the failure keep their new
        /// values.
        /// </summary>
        public override bool LoadConfiguration(string configurationFile)
        {
            try
            {
                XmlTextReader xmlReader = new XmlTextReader(configurationFile);
                // With no resolver, the reader does not fetch external DTDs or entities named in
                // the file.
                xmlReader.XmlResolver = null;
                using (xmlReader)
                {
                    while (xmlReader.Read())
                        switch (xmlReader.Name)
                        {
                            case "host":
                                // A match on the name alone also fires on end tags, so the node
                                // type test limits reading to start elements.
                                if (xmlReader.NodeType == XmlNodeType.Element)
                                    host = new Uri(xmlReader.ReadElementContentAsString());
                                break;

                            case "directory":
                                if (xmlReader.NodeType == XmlNodeType.Element)
                                    directory = xmlReader.ReadElementContentAsString();
                                break;

                            case "login":
                                if (xmlReader.NodeType == XmlNodeType.Element)
                                    login = xmlReader.ReadElementContentAsString();
                                break;

                            case "password":
                                if (xmlReader.NodeType == XmlNodeType.Element)
                                {
                                    byte[] data = new byte[1024];
                                    // len is the count of decoded bytes; out_data is sized to it
                                    // so that no unused zero bytes from the 1024-byte buffer reach
                                    // the string.
                                    int len = xmlReader.ReadElementContentAsBase64(data, 0, data.Length);
                                    byte[] out_data = new byte[len];
                                    // XOR-ing into a freshly zeroed array copies each byte, so the
                                    // result is exactly the UTF-8 bytes that SaveConfiguration
                                    // encoded.
                                    for (int i = 0; i < len; i++)
                                        out_data[i] ^= data[i];
                                    password = Encoding.UTF8.GetString(out_data);
                                }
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

        /// <summary>
        /// Reads the file named after the runtime class, e.g. TelnoNiaFTP.xml inside
        /// ConfigurationPath; base Init calls this overload and ignores its result.
        /// </summary>
        public override bool LoadConfiguration()
        {
            return LoadConfiguration(Path.Combine(ConfigurationPath, GetType().Name + ".xml"));
        }

        /// <summary>
        /// Writes a root element named after the runtime class, holding host, directory, login and
        /// the base64 password: the names LoadConfiguration looks for. No folder is created here;
        /// it relies on the attempt made in base Init. Any exception returns false.
        /// </summary>
        public override bool SaveConfiguration()
        {
            try
            {
                XmlWriterSettings xmlSetting = new XmlWriterSettings();
                xmlSetting.Indent = true;
                xmlSetting.IndentChars = "    ";
                XmlWriter xmlWriter = XmlWriter.Create(Path.Combine(ConfigurationPath, GetType().Name + ".xml"), xmlSetting);
                using (xmlWriter)
                {
                    xmlWriter.WriteStartDocument();
                    xmlWriter.WriteStartElement(GetType().Name);
                    xmlWriter.WriteElementString("host", host.ToString());
                    xmlWriter.WriteElementString("directory", directory);
                    xmlWriter.WriteElementString("login", login);
                    xmlWriter.WriteStartElement("password");
                    byte[] data = Encoding.UTF8.GetBytes(password);
                    byte[] out_data = new byte[data.Length];
                    // The same byte-for-byte copy as in LoadConfiguration, which keeps the saved
                    // and loaded password identical.
                    for (int i = 0; i < data.Length; i++)
                        out_data[i] ^= data[i];
                    xmlWriter.WriteBase64(out_data, 0, out_data.Length);
                    xmlWriter.WriteEndElement();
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
            Uri uriServer = null;
            try
            {
                // Compute the URI of the remote file
                StringBuilder uri = new StringBuilder(directory);
                // A separator is added only when directory lacks one, so calibrations and
                // calibrations/ produce the same path.
                if (!uri.ToString().EndsWith("/")) uri.Append("/");
                uri.Append(remoteFileName);
                // Compute the URI of the remote file
                uriServer = new Uri(host, new Uri(uri.ToString(), UriKind.Relative));

                // Remove the file -- we don't need error if the file doesn't exist
                FtpWebRequest ftpRequest;
                FtpWebResponse ftpResponse;
                // Any exception from the delete is swallowed, and control always goes on to the
                // upload below.
                try
                {
                    ftpRequest = (FtpWebRequest)WebRequest.Create(uriServer);
                    ftpRequest.Proxy = null;
                    ftpRequest.Method = WebRequestMethods.Ftp.DeleteFile;
                    ftpRequest.Credentials = new NetworkCredential(login, password);
                    ftpRequest.KeepAlive = true;
                    ftpRequest.UseBinary = true;
                    ftpRequest.UsePassive = true;
                    // Timeout is in milliseconds, so 20000 gives each request twenty seconds.
                    ftpRequest.Timeout = 20000;
                    ftpResponse = (FtpWebResponse)ftpRequest.GetResponse();
                    ftpResponse.Close();
                }
                catch (Exception) { }

                // Upload the file
                ftpRequest = (FtpWebRequest)WebRequest.Create(uriServer);
                ftpRequest.Proxy = null;
                ftpRequest.Method = WebRequestMethods.Ftp.UploadFile;
                ftpRequest.Credentials = new NetworkCredential(login, password);
                ftpRequest.KeepAlive = true;
                ftpRequest.UseBinary = true;
                ftpRequest.UsePassive = true;
                ftpRequest.Timeout = 20000;
                // The whole file is read into memory so that ContentLength can be set before the
                // request stream is opened.
                byte[] buffer = File.ReadAllBytes(localFileName);
                ftpRequest.ContentLength = buffer.Length;
                Stream sendStream = ftpRequest.GetRequestStream();
                sendStream.Write(buffer, 0, buffer.Length);
                sendStream.Close();
                // Getting the response ends the transfer, and a server-side error surfaces as an
                // exception, which the outer catch turns into null.
                ftpResponse = (FtpWebResponse)ftpRequest.GetResponse();
                ftpResponse.Close();
            }
            catch (Exception)
            {
                return null;
            }

            return uriServer;
        }

        public override bool Download(string remoteFileName, string localFileName)
        {
            return false;
        }
    }
}
