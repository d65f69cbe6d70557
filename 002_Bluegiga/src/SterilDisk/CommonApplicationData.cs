using System;
using System.IO;

namespace SterilDisk
{
	/// <summary>
	/// The folder company\product under the common (all users) or the user's application data
	/// folder, created when missing.
	/// </summary>
	public class CommonApplicationData
	{
		private string folder;

		public CommonApplicationData(string company, string product, bool allUsers)
		{
			folder = Path.Combine(Environment.GetFolderPath(allUsers ? Environment.SpecialFolder.CommonApplicationData : Environment.SpecialFolder.ApplicationData), company, product);
			Directory.CreateDirectory(folder);
		}

		public override string ToString()
		{
			return folder;
		}
	}
}
