using System;
using System.Windows.Forms;
using MultiBay;

namespace BayExample
{
	/// <summary>
	/// Hosts one Bay in a form, as SterilDisk's MultiBaySelection does.
	/// </summary>
	static class Program
	{
		[STAThread]
		static void Main()
		{
			Form f = new Form();
			f.Text = "MultiBay";
			Bay bay = new Bay();
			f.ClientSize = bay.Size;
			f.Controls.Add(bay);
			Application.Run(f);
		}
	}
}
