/*
 * Runs a driver install through a hidden cmd.exe and logs the result. It reads /path= and /driver=
 * from the command line, picks the 32- or 64-bit dpinst installer, and points it at an OS-specific
 * folder under path\Drivers\driver. It writes that one command to cmd's redirected input and reads
 * the output. It then saves a log in the working directory and in the executable's folder,
 * ignoring write failures.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;

namespace ALRARO
{
    class Program
    {
        static void Main(string[] args)
        {
            Process p = new Process();
            p.StartInfo.FileName = "cmd.exe";
            p.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;            p.StartInfo.RedirectStandardInput = true;
            p.StartInfo.RedirectStandardOutput = true;
            p.StartInfo.CreateNoWindow = true;
            p.StartInfo.UseShellExecute = false;
            p.Start();


            
            string pathSwitch = "/path=";
            string path = string.Empty;

            string driverSwitch = "/driver=";
            string driver = string.Empty;
            
            

            foreach (string s in Environment.GetCommandLineArgs())
            {
                // Switches match in any letter case, but the value keeps its case. A repeated
                // switch keeps its last value, and a missing one leaves an empty string.
                if(s.ToLower().StartsWith(pathSwitch))
                    path = s.Substring(pathSwitch.Length);

                if (s.ToLower().StartsWith(driverSwitch))
                    driver = s.Substring(driverSwitch.Length);
            }
            path = path.Replace("\"", string.Empty);
            driver = driver.Replace("\"", string.Empty);
            // Example: /path="C:\Setup" gives C:\Setup\Drivers once the quotes are stripped.
            path = Path.Combine(path, "Drivers");


            string inst = "dpinst.exe";
            // Uses the 64-bit installer only when the OSBits text, from its fourth character on,
            // reads "64".
            if (JCS.OSVersionInfo.OSBits.ToString().Substring(3) == "64")
                inst = "dpinst64.exe";

            string cmd = "\""+ Path.Combine(path, inst) + "\" /PATH ";
            // dr opens a quoted folder path that each case completes. Example: driver NIC on 6.1
            // gives "C:\Setup\Drivers\dpinst.exe" /PATH "C:\Setup\Drivers\NIC\Windows Vista-7".
            string dr = "\"" + path + @"\" + driver + @"\";
            // An unlisted version leaves cmd ending in /PATH with no folder.
            switch (JCS.OSVersionInfo.MajorVersion.ToString() + "." + JCS.OSVersionInfo.MinorVersion.ToString())
            {

                case "5.1": //XP
                case "5.2": //XP x64 / Server 2003
                    {
                        // XP-era versions also get /LM, inserted before /PATH.
                        cmd = cmd.Replace(" /PATH ", " /LM /PATH ") + dr + "Windows XP\"";
                        break;
                    }
                case "6.0": //Vista
                case "6.1": //7 == Win7
                    {
                        cmd += dr + "Windows Vista-7\"";
                        break;
                    }
                case "6.2": //8 == Win8
                case "6.3": //8.1 == Win8.1
                case "10.0": //10 == Win10
                    {
                        cmd += dr + "Windows 8-10\"";
                        break;
                     } 
            }

            p.StandardInput.WriteLine(cmd);           
            p.StandardInput.Flush();
            // Closing input lets cmd exit after the command, so ReadToEnd below can return.
            p.StandardInput.Close();

            string log = "Driver install " + driver + ".log";
            string output = p.StandardOutput.ReadToEnd();

            try
            {
                // Log holds the output, the command, the executable path and the OS version.
                File.WriteAllText(@".\" + log, output + " \r\n" + cmd + " \r\n" + Environment.GetCommandLineArgs()[0] + " \r\n" + JCS.OSVersionInfo.MajorVersion.ToString() + "." + JCS.OSVersionInfo.MinorVersion.ToString());
            }
            catch
            {

            }

            try
            {
                string d = "";
                // Builds the folder of the running executable by dropping the last 10 characters of
                // its path ("ALRARO.exe"), then re-joining every piece with a trailing backslash. Example:
                // "C:\Tools\ALRARO.exe" minus 10 gives "C:\Tools\", which splits to "C:", "Tools", ""
                // and rejoins as "C:\Tools\\".
                for (int i = 0; i < Environment.GetCommandLineArgs()[0].Remove(Environment.GetCommandLineArgs()[0].Length - 10).Split('\\').Length; i++)
                {
                    d += Environment.GetCommandLineArgs()[0].Remove(Environment.GetCommandLineArgs()[0].Length - 10).Split('\\')[i] + @"\";
                }
                File.WriteAllText(d + log, output + " \r\n" + cmd + " \r\n" + Environment.GetCommandLineArgs()[0] + " \r\n" + JCS.OSVersionInfo.MajorVersion.ToString() + "." + JCS.OSVersionInfo.MinorVersion.ToString());
            }
            catch
            {

            }
            // Waits for cmd after its output has been read and logged.
            p.WaitForExit();
        }
    }
}
