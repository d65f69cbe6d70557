/*
 * Checks a web server for a newer release, downloads its zip in the background, unpacks it into a
 * temporary folder and starts the installer it contains; Build produces the zip and XML
 * description that such a server publishes. Each step needs state left by the one before: Check
 * stores the server's VersionInfo, StartDownloadLastVersion fetches its first usable source into
 * TemporaryFile, the completion callbacks set DownloadDone, ExtractDownloadedLastVersion checks
 * the size and sets ExecutePath, and Update starts the program. Called out of order, a step
 * returns false. Versions are compared field by field through VersionNumber, and VersionInfo
 * round-trips through XmlSerializer.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using ICSharpCode.SharpZipLib.Zip;

namespace TelnoNia
{
    /// <summary>
    /// ZalnoTec.TelnoNiaUpdate Connector
    /// </summary>
    public class TelnoNiaUpdate : TelnoNiaHTTP
    {
        /// <summary>
        /// Appended to applicationName in the XML file name Check requests; Init sets it to empty.
        /// </summary>
        string                   Language;
        /// <summary>
        /// Version of the running software; Check compares it with the server's version and
        /// minimum.
        /// </summary>
        VersionNumber            currentVersionNumber;
        /// <summary>
        /// Result of the last successful Check; StartDownloadLastVersion,
        /// ExtractDownloadedLastVersion and Update all read it.
        /// </summary>
        VersionInfo              lastVersionInfo;
        /// <summary>
        /// Download progress event handler instance
        /// </summary>
        public DownloadProgressChangedEventHandler DownloadProgress;
        /// <summary>
        /// Download completed event handler instance
        /// </summary>
        public DownloadDataCompletedEventHandler DownloadCompleted;
        /// <summary>
        /// Download file completed event handler instance
        /// </summary>
        public AsyncCompletedEventHandler DownloadFileCompleted;
        /// <summary>
        /// Indicate that the download is completed
        /// </summary>
        public bool DownloadDone;
        /// <summary>
        /// Local path of the archive being downloaded. Created in StartDownloadLastVersion, deleted
        /// by the completion callback on cancel or error, and deleted by
        /// ExtractDownloadedLastVersion after unpacking.
        /// </summary>
        string TemporaryFile;
        /// <summary>
        /// Folder the archive is unpacked into; set only by ExtractDownloadedLastVersion, and
        /// Update needs it.
        /// </summary>
        string ExecutePath;
        /// <summary>
        /// Kept so AbortDownload can cancel it; disposed and replaced on each
        /// StartDownloadLastVersion.
        /// </summary>
        WebClient webClient;

        /// <summary>
        /// Callback to retrieve downloaded bytes
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void DownloadProgressCallback(Object sender, DownloadProgressChangedEventArgs e)
        {
        }

        /// <summary>
        /// Callback to process the downloaded bytes
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DownloadDataCompletedCallback(Object sender, DownloadDataCompletedEventArgs e)
        {
            // Raised when a DownloadDataAsync finishes; file downloads report through
            // DownloadFileCompletedCallback instead.
            DownloadDone = true;
        }

        private void DownloadFileCompletedCallback(Object sender, AsyncCompletedEventArgs e)
        {
            // A cancelled or failed transfer leaves no archive, so ExtractDownloadedLastVersion
            // then finds no file and returns false. DownloadDone is set in both cases, so success
            // must be judged by the file, not the flag.
            if (e.Cancelled || e.Error != null) File.Delete(TemporaryFile);
            DownloadDone = true;
        }

        /// <summary>
        /// Unlike the FTP and HTTP Init, this calls base.Init first, so the saved host and
        /// directory are loaded before these update fields get their defaults. It runs inside the
        /// base constructor, before any TelnoNiaUpdate constructor body. The three delegate fields
        /// default to the private callbacks and can be replaced before a download starts.
        /// </summary>
        protected override void Init()
        {
            base.Init();
            Language = "";
            currentVersionNumber = new VersionNumber();
            lastVersionInfo = null;
            DownloadProgress = DownloadProgressCallback;
            DownloadCompleted = DownloadDataCompletedCallback;
            DownloadFileCompleted = DownloadFileCompletedCallback;
            DownloadDone = false;
            webClient = null;
        }

        public TelnoNiaUpdate() 
        {
            // Runs after Init and LoadConfiguration, so PelveRia applies only when no saved
            // directory was loaded.
            if (directory.Equals(string.Empty)) directory = "PelveRia";
        }

        public TelnoNiaUpdate(string applicationName)
            : base(applicationName)
        {
            if (directory.Equals(string.Empty)) directory = "PelveRia";
        }

        public TelnoNiaUpdate(string applicationName, VersionNumber currentVersionNumber) : base(applicationName)
        {
            this.currentVersionNumber = currentVersionNumber;
            if (directory.Equals(string.Empty)) directory = "PelveRia";
        }

        public VersionNumber CurrentVersionNumber
        {
            set { currentVersionNumber = value; }
            get { return currentVersionNumber; }
        }

        public VersionInfo LastVersionInfo
        {
            set { lastVersionInfo = value; }
            get { return lastVersionInfo; }
        }

        /// <summary>
        /// Connect to the website and check if a new software is available
        /// </summary>
        /// <returns>True if a new software is available</returns>
        public bool Check()
        {
            // Without a host name or a directory the request URL cannot be built, so no check is
            // attempted.
            if (host == null || host.Host == string.Empty || directory == string.Empty)
                return false;

            // Connect to the website to check if a new software is available
            try
            {
                WebClient client = new WebClient();
                // Create and open a stream
                string uri = directory + "/" + applicationName + Language + ".xml";
                Uri uriServer = new Uri(host, new Uri(uri, UriKind.Relative));
                string response = client.DownloadString(uriServer);
                // Load the version info and test if a new software is available
                lastVersionInfo = VersionInfo.Load(response);
                if (currentVersionNumber.CompareTo(lastVersionInfo.MinimumVersionRequired) >= 0 &&
                    lastVersionInfo.Version.CompareTo(currentVersionNumber) > 0)
                    return true;
            }
            catch (Exception e)
            { if (e.Message.Length > 0) return false; }
			// Download and parse failures also end here and are reported as no update.
			return false;
        }

        /// <summary>
        /// Download the last update from the website
        /// </summary>
        /// <returns></returns>
        public bool StartDownloadLastVersion()
        {
            // Needs a prior successful Check that left at least one source URL.
            if (lastVersionInfo == null || lastVersionInfo.Sources.Count == 0) return false;

            try
            {
                if (webClient != null) webClient.Dispose();
                webClient = new WebClient();
                // The delegate fields are read at this moment, so handlers assigned to them later
                // do not reach this download.
                webClient.DownloadProgressChanged += DownloadProgress;
                webClient.DownloadDataCompleted += DownloadCompleted;
                webClient.DownloadFileCompleted += DownloadFileCompleted;
                webClient.CancelAsync();
                // Sources are tried in order, and the first whose asynchronous start does not
                // throw ends the method at once while the transfer goes on in the background. A
                // source that fails to start has its temporary file deleted before the next is
                // tried.
                for (int i = 0; i < lastVersionInfo.Sources.Count; i++)
                {
                    try
                    {
                        // GetTempFileName creates an empty file, which DownloadFileAsync then
                        // fills.
                        TemporaryFile = Path.GetTempFileName();
                        webClient.DownloadFileAsync(new Uri(lastVersionInfo.Sources[i]), TemporaryFile);
                        return true;
                    }
                    catch (Exception) { File.Delete(TemporaryFile); }
                }
            }
            catch (Exception) { return false; }
            return false;
        }

        /// <summary>
        /// Extract the downloaded zip file
        /// </summary>
        /// <returns>True on success</returns>
        public bool ExtractDownloadedLastVersion()
        {
            // Size comes from the server XML, so an archive of any other length, such as a partial
            // or cancelled one, is refused before unpacking. File.Exists returns false for a null
            // path, so calling this before any download returns false.
            if (!File.Exists(TemporaryFile) || new FileInfo(TemporaryFile).Length != lastVersionInfo.Size)
                return false;
            try
            {
                ExecutePath = Path.GetTempPath() + applicationName + "_" + lastVersionInfo.Version.ToString().Replace(".", "_");
                // Removing an earlier copy keeps stale files from a previous extraction out of the
                // new folder.
                if (Directory.Exists(ExecutePath))
                    Directory.Delete(ExecutePath, true);
                FastZip fz = new FastZip();
                fz.CreateEmptyDirectories = true;
                fz.ExtractZip(TemporaryFile, ExecutePath, "");
                // The archive is deleted only after a successful extraction; on failure it stays
                // and false is returned.
                File.Delete(TemporaryFile);
            }
            catch (Exception) { return false; }
            return true;
        }

        /// <summary>
        /// Abort the download from the website
        /// </summary>
        /// <returns></returns>
        public bool AbortDownload()
        {
            // Cancelling makes the completion callback see Cancelled, delete the archive and set
            // DownloadDone; true is returned even when no download was running.
            if (webClient != null) webClient.CancelAsync();
            return true;
        }

        /// <summary>
        /// Execute the download update software runtime
        /// </summary>
        /// <returns></returns>
        public bool Update()
        {
            try
            {
                if (lastVersionInfo == null)
                    return false;
                // The update application named by the server must lie in the extracted folder
                string ExecutableFileName = Path.GetFullPath(Path.Combine(ExecutePath, lastVersionInfo.UpdateApplication.Replace('\\', Path.DirectorySeparatorChar)));
                if (!ExecutableFileName.StartsWith(Path.GetFullPath(ExecutePath) + Path.DirectorySeparatorChar) || !File.Exists(ExecutableFileName))
                    return false;
                // Starts the program and returns at once, without waiting for it to exit.
                Process.Start(ExecutableFileName);
            }
            catch (Exception) { return false; }
            return true;
        }

        /// <summary>
        /// Build the update installer
        /// </summary>
        /// <param name="currentVersion"></param>
        /// <param name="minimumVersionRequired"></param>
        /// <param name="sourceFolder"></param>
        /// <param name="includeSubFolders"></param>
        /// <param name="destinationFolder"></param>
        /// <param name="notes"></param>
        /// <param name="SourceUrl"></param>
        /// <returns></returns>
        public bool Build(VersionNumber currentVersion, VersionNumber minimumVersionRequired, string sourceFolder, bool includeSubFolders, string destinationFolder, string notes, string SourceUrl)
        {
            // Writes applicationName.zip and applicationName.xml into destinationFolder; these are
            // the files Check and StartDownloadLastVersion fetch when the XML is published under
            // host/directory and the zip at SourceUrl. Any exception returns false.
            try
            {
                // Make zip
                string destinationFile = Path.Combine(destinationFolder, applicationName) + ".zip";
                // An existing archive is removed first so the zip is built from scratch.
                if (File.Exists(destinationFile))
                    File.Delete(destinationFile);
                new FastZip().CreateZip(destinationFile, sourceFolder, includeSubFolders, null);
                FileInfo zipFile = new FileInfo(destinationFile);

                // Build the XML file
                VersionInfo versionInfo = new VersionInfo();
                // Records the archive's exact length in bytes, which ExtractDownloadedLastVersion
                // compares with the downloaded file.
                versionInfo.Size = (uint)zipFile.Length;
                versionInfo.MinimumVersionRequired = minimumVersionRequired;
                versionInfo.Version = currentVersion;
                versionInfo.Name = applicationName;
                versionInfo.Notes = notes;
                versionInfo.Sources.Clear();
                versionInfo.Sources.Add(SourceUrl + "/" + applicationName + ".zip");
                versionInfo.Save(Path.Combine(destinationFolder, applicationName + ".xml"));
            }
            catch (Exception) { return false; }
            return true;
        }

        /// <summary>
        /// Four-part version number; every part starts at 0.
        /// </summary>
        public class VersionNumber
        {
            public int Major;
            public int Minor;
            public int Build;
            public int Revision;

            private void Init()
            {
                Major = 0;
                Minor = 0;
                Build = 0;
                Revision = 0;
            }

            public VersionNumber()
            {
                Init();
            }

            public VersionNumber(int Major, int Minor, int Build, int Revision)
            {
                Init();
                this.Major = Major;
                this.Minor = Minor;
                this.Build = Build;
                this.Revision = Revision;
            }

            /// <summary>
            /// Takes the assembly version of the given file; if the file cannot be loaded the value
            /// stays 0.0.0.0. LoadFrom loads the assembly into the running process.
            /// </summary>
            public VersionNumber(string FileName)
            {
                Init();
                Assembly assembly = null;
                try
                {
                    assembly = Assembly.LoadFrom(FileName);
                }
                catch (Exception) { return; }
                if (assembly == null) return;
                Version version = assembly.GetName().Version;
                Major = version.Major;
                Minor = version.Minor;
                Build = version.Build;
                Revision = version.Revision;
            }

            /// <summary>
            /// Compare two version numbers
            /// </summary>
            /// <param name="V"> Bersion number to compare to</param>
            /// <returns></returns>
            public int CompareTo(VersionNumber V)
            {
                if (V.Major != Major) return Major.CompareTo(V.Major);
                if (V.Minor != Minor) return Minor.CompareTo(V.Minor);
                if (V.Build != Build) return Build.CompareTo(V.Build);
                if (V.Revision != Revision) return Revision.CompareTo(V.Revision);
                return 0;
            }

            public override string ToString()
            {
                return Major.ToString() + '.' + Minor.ToString() + '.' + Build.ToString() + '.' + Revision.ToString();
            }
        }

        /// <summary>
        /// Server-side description of a release. XmlSerializer maps each public field to an element
        /// and needs this public parameterless constructor.
        /// </summary>
        public class VersionInfo
        {
            public string Name;
            public VersionNumber Version;
            public VersionNumber MinimumVersionRequired;
            public string Notes; // On text per line
            /// <summary>
            /// Relative path of the program that Update starts inside the extracted folder.
            /// </summary>
            public string UpdateApplication;
            /// <summary>
            /// Exact archive length in bytes.
            /// </summary>
            public uint Size;
            /// <summary>
            /// Download URLs, tried in order by StartDownloadLastVersion.
            /// </summary>
            public List<string> Sources;

            public VersionInfo()
            {
                Name = "";
                Version = new VersionNumber();
                MinimumVersionRequired = new VersionNumber();
                Notes = "";
                Size = 0;
                UpdateApplication = "Setup.exe";
                Sources = new List<string>();
            }

            /// <summary>
            /// Save version information
            /// </summary>
            /// <param name="FileName">Name of the XML file to write</param>
            /// <returns>True on success</returns>
            public bool Save(string FileName)
            {
                // Overwrites FileName; any exception returns false.
                try
                {
                    XmlSerializer serializer = new XmlSerializer(typeof(VersionInfo));
                    TextWriter textWriter = new StreamWriter(FileName);
                    serializer.Serialize(textWriter, this);
                    textWriter.Close();
                }
                catch (Exception) { return false; }
                return true;
            }

            /// <summary>
            /// Load version information
            /// </summary>
            /// <param name="S"> XML text to read</param>
            /// <returns></returns>
            public static VersionInfo Load(string S)
            {
                // Throws on malformed or mismatched XML; Check catches this and reports no update.
                XmlReader r = XmlReader.Create(new StringReader(S));
                XmlSerializer s = new XmlSerializer(typeof(VersionInfo));
                return (VersionInfo)s.Deserialize(r);
            }
        }
    }
}
