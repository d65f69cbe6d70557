using System;
using System.Windows.Forms;
using SoftwareRegister;

namespace RegisterExample
{
    /// <summary>
    /// Asks for SterilDisk's registration code as a program using SterilDisk.exe would: the key
    /// dialog opens, and with it the request form.
    /// </summary>
    class Program
    {
        [STAThread]
        static void Main()
        {
            RegisterInfo info = frmRegisterKey.GetRegistrationCode("SterilDisk");
            Console.WriteLine(info == null ? "Not registered" : "Registered: " + info.code);
        }
    }
}
