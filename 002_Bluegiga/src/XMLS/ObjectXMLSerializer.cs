using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Xml.Serialization;

namespace XMLS
{
	/// <summary>
	/// Saves an object to a file and loads it back, as an XML document unless binary is asked for.
	/// Load takes an object of the wanted type and returns the one read from the file.
	/// </summary>
	public class ObjectXMLSerializer
	{
		public void Save(object obj, string path)
		{
			Save(obj, path, SerializedFormatType.Document);
		}

		public void Save(object obj, string path, SerializedFormatType format)
		{
			using (FileStream fs = new FileStream(path, FileMode.Create, FileAccess.Write))
			{
				if (format == SerializedFormatType.Binary)
					new BinaryFormatter().Serialize(fs, obj);
				else
					new XmlSerializer(obj.GetType()).Serialize(fs, obj);
			}
		}

		public object Load(object obj, string path)
		{
			return Load(obj, path, SerializedFormatType.Document);
		}

		public object Load(object obj, string path, SerializedFormatType format)
		{
			using (FileStream fs = new FileStream(path, FileMode.Open, FileAccess.Read))
			{
				if (format == SerializedFormatType.Binary)
					return new BinaryFormatter().Deserialize(fs);
				return new XmlSerializer(obj.GetType()).Deserialize(fs);
			}
		}
	}
}
