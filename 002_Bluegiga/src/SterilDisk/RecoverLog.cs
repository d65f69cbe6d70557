/*
 * Keeps a per-serial record of a mission start time and rate in a binary file under an
 * application-data folder named from the assembly's company and product attributes. The
 * constructor resolves the folder and reads any existing file into the dictionary. Each put
 * rewrites the whole dictionary to disk, and get reads only from memory. Reading goes through
 * LogBinder, which rejects any serialized type outside a short list; read and write failures are
 * caught, and the in-memory dictionary stays in use.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Reflection;

namespace SterilDisk
{
    public class RecoverLog
    {
        [Serializable]
        public class MissionLog
        {
            public DateTime start;
            public uint rate;

            public MissionLog()
            {
                start = DateTime.Now;
                rate = 0;
            }

            public MissionLog(DateTime start, uint rate)
            {
                this.start = start;
                this.rate = rate;
            }
        }

        private sealed class LogBinder : SerializationBinder
        {
            private static readonly string[] genericTypes =
            {
                "System.Collections.Generic.Dictionary`2",
                "System.Collections.Generic.KeyValuePair`2",
                "System.Collections.Generic.GenericEqualityComparer`1",
                "System.Collections.Generic.EqualityComparer`1"
            };

            public override Type BindToType(string assemblyName, string typeName)
            {
                // Resolves the name as the stream recorded it; a name that does not resolve, or
                // one the allowed check rejects, throws, and load catches that.
                Type type = Type.GetType(typeName + ", " + assemblyName);
                if (type == null || !allowed(type))
                    throw new SerializationException("Unexpected type in recover log: " + typeName);
                return type;
            }

            private static bool allowed(Type type)
            {
                // Arrays and generic arguments are checked recursively, so
                // Dictionary<uint,MissionLog> passes via its definition, then uint and MissionLog;
                // the comparer definitions are listed because a serialized dictionary includes its
                // comparer.
                if (type.IsArray) return allowed(type.GetElementType());
                if (type.IsGenericType)
                {
                    if (Array.IndexOf(genericTypes, type.GetGenericTypeDefinition().FullName) < 0) return false;
                    foreach (Type arg in type.GetGenericArguments())
                        if (!allowed(arg)) return false;
                    return true;
                }
                return type == typeof(uint) || type == typeof(DateTime) || type == typeof(MissionLog);
            }
        }

        private const string fileName = "RecoverLog.mrl";

        private string folder;

        Dictionary<uint,MissionLog> log;

        public RecoverLog()
        {
            folder = (new CommonApplicationData(
                ((AssemblyCompanyAttribute)Attribute.GetCustomAttribute(
                Assembly.GetExecutingAssembly(),typeof(AssemblyCompanyAttribute), false)).Company,
                ((AssemblyProductAttribute)Attribute.GetCustomAttribute(
                Assembly.GetExecutingAssembly(),typeof(AssemblyProductAttribute), false)).Product, true)).ToString();
            // Starts empty, so get returns null for every serial when there is no file or it
            // cannot be read.
            log = new Dictionary<uint, MissionLog>();
            load();
        }

        private void load()
        {
            // Validate the file exists.
            if (!File.Exists(Path.Combine(folder, fileName))) return;

            try
            {
                using (Stream infile = File.OpenRead(Path.Combine(folder, fileName)))
                {
                    BinaryFormatter formatter = new BinaryFormatter();
                    formatter.Binder = new LogBinder();
                    log = (Dictionary<uint, MissionLog>)formatter.Deserialize(infile);
                }
            }
            catch (Exception e)
            {
                // On failure the message is only written to the console, and log keeps the empty
                // dictionary.
                Console.WriteLine(e.Message);
            }
        }

        private void save()
        {
            try
            {
                if(!Directory.Exists(folder)) Directory.CreateDirectory(folder);

                using (Stream outfile = File.OpenWrite(Path.Combine(folder, fileName)))
                {
                    // Write errors, including an unwritable folder, are swallowed, so the change
                    // lives only in memory until a later put saves again.
                    new BinaryFormatter().Serialize(outfile, log);
                }
            }
            catch (Exception) { }
        }

        public void put(uint serial, DateTime start, uint rate)
        {
            // A second put for the same serial replaces the earlier record rather than throwing.
            if (!log.ContainsKey(serial))
                log.Add(serial, new MissionLog(start, rate));
            else
                log[serial] = new MissionLog(start, rate);
            save();
        }

        public MissionLog get(uint serial)
        {
            return log.ContainsKey(serial) ? log[serial] : null;
        }

    }
}
