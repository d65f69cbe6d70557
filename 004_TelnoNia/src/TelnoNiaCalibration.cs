using System;
using System.IO;


namespace TelnoNia
{
    /// <summary>
    /// Summary description for TelnoNiaCalibration.
    /// </summary>
    public class TelnoNiaCalibration : TelnoNiaHTTP
    {
        /// <summary>
        /// This body runs after Init has loaded the configuration, so "calibrations" is only a
        /// fallback when the file left directory empty.
        /// </summary>
        public TelnoNiaCalibration() 
        {
            if (directory.Equals(string.Empty)) directory = "calibrations";
        }

        public TelnoNiaCalibration(string applicationName)
            : base(applicationName)
        {
            if (directory.Equals(string.Empty)) directory = "calibrations";
        }

        /// <summary>
        /// Returns the path of a temporary file holding "&lt;serial&gt;.zip", and the caller then
        /// owns that file. On any failure it returns an empty string after deleting the file that
        /// GetTempFileName created.
        /// </summary>
        public string get(string serial)
        {
            // Create a temporary file
            string fileName = Path.GetTempFileName();
            try
            {
                // Download the zip file at the server with the serial as the name of the file, to a temporary local file name
                if (!Download(serial + ".zip", fileName))
                {
                    File.Delete(fileName);
                    return string.Empty;
                }
    
                // Check that the serial is included in the calibration file
                byte[] dataFile = File.ReadAllBytes(fileName);
                // The first four bytes, read in machine byte order, must print as serial in
                // decimal. Bytes 2A 00 00 00 give "42" on little-endian, and "042" would not
                // match. Files shorter than four bytes throw and land in the catch.
                uint id = BitConverter.ToUInt32(dataFile, 0);
                if (id.ToString() != serial) { File.Delete(fileName); return string.Empty; }
            }
            catch (Exception) { File.Delete(fileName); fileName = string.Empty; }
            return fileName;
        }

    }
}
