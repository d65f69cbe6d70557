using System;
using System.ComponentModel;
using System.Net;
using System.Windows.Forms;

namespace SterilDisk
{
    /// <summary>
    /// Shows the newer version that the start-up check found, then downloads and extracts it.
    /// OK means the extracted update is ready for Update(); Cancel stops a running download.
    /// </summary>
    public partial class OnlineUpdate : Form
    {
        TelnoNia.TelnoNiaUpdate Updater;

        public OnlineUpdate(TelnoNia.TelnoNiaUpdate Updater)
        {
            InitializeComponent();
            this.Updater = Updater;
            versionInfo.Set(Updater.LastVersionInfo);
            // Added to the updater's own handlers, which set DownloadDone.
            Updater.DownloadProgress += DownloadProgress;
            Updater.DownloadFileCompleted += DownloadFileCompleted;
        }

        private void bUpdate_Click(object sender, EventArgs e)
        {
            bUpdate.Enabled = false;
            if (!Updater.StartDownloadLastVersion())
                bUpdate.Enabled = true;
        }

        private void DownloadProgress(object sender, DownloadProgressChangedEventArgs e)
        {
            pbDownload.Value = e.ProgressPercentage;
        }

        /// <summary>
        /// A cancelled, failed or unextractable download only lets the user try again.
        /// </summary>
        private void DownloadFileCompleted(object sender, AsyncCompletedEventArgs e)
        {
            if (!e.Cancelled && e.Error == null && Updater.ExtractDownloadedLastVersion())
                DialogResult = DialogResult.OK;
            else
                bUpdate.Enabled = true;
        }

        private void bCancel_Click(object sender, EventArgs e)
        {
            Updater.AbortDownload();
            DialogResult = DialogResult.Cancel;
        }
    }
}
