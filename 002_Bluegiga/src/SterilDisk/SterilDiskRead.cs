using System.Windows.Forms;

using ZalnoTec;

namespace SterilDisk
{
    public class SterilDiskRead
    {
        /// <summary>
        /// Raw 16-bit reading as delivered by the device.
        /// </summary>
        public ushort value;              // Valore letto dal dispositivo
        public ushort error;            // ID Errore

        public SterilDiskRead()
        {
        }
    }
}
