/*
 * Dialog that lists mission files (*.DAT, wrapped in ArchiveItem) and radio files (*.DRT) from the
 * configured data folder, and opens or deletes the chosen ones. UpdateList rereads the folder into
 * ArchiveItems and both list boxes, while the sort radio buttons only reorder the loaded list.
 * btnAccept_Click opens one .DAT in fData, several in fAnalysis, or one .DRT in fRadio. The Enter
 * handlers clear the other list's selection so that only one list drives Accept and Delete. BRAW
 * is passed unchanged to every ArchiveItem and SterilDiskDevice.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Reflection;
using System.Resources;
using ZalnoTec;

namespace SterilDisk
{
    public partial class fArchive : Form
    {
        /// <summary>
        /// Path of the last file chosen for viewing; set by btnAccept_Click and kept between
        /// clicks.
        /// </summary>
        public string FileName;
        /// <summary>
        /// Loaded items in the current sort order; the archive list box is always refilled from
        /// this list, so re-sorting needs no disk access.
        /// </summary>
        private List<ArchiveItem> ArchiveItems;
        private ResourceManager locRM;
        private bool BRAW;

        public fArchive(Boolean BRAW)
        {
            InitializeComponent();
            this.BRAW = BRAW;
            
            locRM = new ResourceManager("SterilDisk.Strings", Assembly.GetExecutingAssembly());
            UpdateList();
            // UpdateList selects the first radio file; clearing it here stops a radio file from
            // overriding the selected mission file in btnAccept_Click.
            lbRadio.SelectedIndex = -1;
        }

        private void UpdateList()
        {
            lbArchive.Items.Clear();
            Properties.Settings settings = new Properties.Settings();

            ArchiveItems = new List<ArchiveItem>();
            string[] missionFiles = Directory.GetFiles(settings.DataPath, "*.DAT");
            foreach (string s in missionFiles)
                ArchiveItems.Add(new ArchiveItem(s, BRAW));

            ArchiveItem.ArchiveItemComparer comp = ArchiveItem.GetComparer();
                                    
            // The sort key follows the checked radio button, so a reload keeps the order the user
            // picked.
            if (rSS.Checked)
                comp.WhichComparison = ArchiveItem.ArchiveItemComparer.ComparisonType.Serial;
            else
                comp.WhichComparison = ArchiveItem.ArchiveItemComparer.ComparisonType.Start;

            ArchiveItems.Sort(comp);
            
            for (int i = 0; i < ArchiveItems.Count; i++)
                lbArchive.Items.Add(ArchiveItems[i]);
            if (lbArchive.Items.Count > 0)
                lbArchive.SelectedIndex = 0;
            
            // Radio files are shown by name only; the full path is rebuilt later from DataPath and
            // the .DRT extension.
            string[] radioFiles = Directory.GetFiles(settings.DataPath, "*.DRT");

            lbRadio.Items.Clear();
            for (int i = 0; i < radioFiles.Length; i++)
            {
                lbRadio.Items.Add(Path.GetFileNameWithoutExtension(radioFiles[i]));
            }
            if (lbRadio.Items.Count > 0)
                lbRadio.SelectedIndex = 0;
        }
        private void btnAccept_Click(object sender, EventArgs e)
        {
            SterilDiskDevice sdd = new SterilDiskDevice(true, BRAW);
            Properties.Settings settings = new Properties.Settings();

            if (lbArchive.SelectedItem != null)
            {

                // Several selected missions go to a combined analysis. The user first picks
                // temperature or time analysis, and for temperature the threshold text must parse
                // as a double, otherwise the error is shown and nothing opens. Files that fail to
                // load are skipped.
                if (lbArchive.SelectedItems.Count > 1)
                {
                    fAnalysisType fat = new fAnalysisType();

                    if (fat.ShowDialog() != DialogResult.OK)
                        return;
                    fAnalysis fs = new fAnalysis(settings.TempMode == 0 ? TEMPMODE.CELSIUS : TEMPMODE.FAHRENHEIT, settings.F0z, settings.F0n, settings.F0Min, settings.PH1, settings.PH2, settings.PH3);
                    if (fat.rTemp.Checked)
                    {
                        fs.SDA = new SterilDiskAnalysis(SterilDiskAnalysis.AnalysisType.TEMP);
                        try { fs.SDA.SetTemperatureTreshold(Convert.ToDouble(fat.tbTreshold.Text)); } catch (Exception ex) { MessageBox.Show(ex.Message, locRM.GetString("strFailure")); return; }
                    }
                    else
                    {
                        fs.SDA = new SterilDiskAnalysis(SterilDiskAnalysis.AnalysisType.TIME);
                    }
                    foreach (ArchiveItem ai in lbArchive.SelectedItems)
                    {
                        // A fresh device per file, since each one is added to the analysis.
                        sdd = new SterilDiskDevice(true, BRAW);
                        if (sdd.Load(ai.File))
                            fs.SDA.Add(sdd);
                    }
                    fs.ShowDialog();
                    return;
                }
                FileName = ((ArchiveItem)lbArchive.SelectedItem).File;
            }
            
            // A selected radio file takes precedence over the FileName set just above.
            if (lbRadio.SelectedIndex != -1)
            {
                FileName = settings.DataPath + "\\" + lbRadio.Items[lbRadio.SelectedIndex] + ".DRT";
            }
            
            // If neither list has a selection, FileName keeps its earlier value; on a first call
            // it is null, Path.GetExtension returns null and neither branch below runs.
            string extension = Path.GetExtension(FileName);
            if (string.Equals(extension, ".DAT", StringComparison.OrdinalIgnoreCase))
            {

                if (!sdd.Load(FileName)) return;

                // TempMode 0 means Celsius, any other value Fahrenheit.
                if (settings.TempMode == 0)
                    new fData(sdd, TEMPMODE.CELSIUS, settings.ExportPath, settings.PrintTable, settings.F0z, settings.F0n, settings.DataPath, settings.PH1, settings.PH2, settings.PH3, settings.F0Min, BRAW, false).ShowDialog();
                else
                    new fData(sdd, TEMPMODE.FAHRENHEIT, settings.ExportPath, settings.PrintTable, settings.F0z, settings.F0n, settings.DataPath, settings.PH1, settings.PH2, settings.PH3, settings.F0Min, BRAW, false).ShowDialog();
            }
            if (string.Equals(extension, ".DRT", StringComparison.OrdinalIgnoreCase))
            {
                if (settings.TempMode == 0)
                    new fRadio(TEMPMODE.CELSIUS, null, settings.ExportPath, FileName, settings.F0z, settings.F0n, null, settings.PH1, settings.PH2, settings.PH3, settings.PrintTable, settings.F0Min).ShowDialog();
                else
                    new fRadio(TEMPMODE.FAHRENHEIT, null, settings.ExportPath, FileName, settings.F0z, settings.F0n, null, settings.PH1, settings.PH2, settings.PH3, settings.PrintTable, settings.F0Min).ShowDialog();
            }
        }

        /// <summary>
        /// Reorders the already loaded items by serial without rereading the folder; the list box
        /// selection is lost.
        /// </summary>
        private void rSS_Click(object sender, EventArgs e)
        {
            lbArchive.Items.Clear();
            ArchiveItem.ArchiveItemComparer comp = ArchiveItem.GetComparer();
            comp.WhichComparison = ArchiveItem.ArchiveItemComparer.ComparisonType.Serial;
            ArchiveItems.Sort(comp);
            for (int i = 0; i < ArchiveItems.Count; i++)
                lbArchive.Items.Add(ArchiveItems[i]);
        }

        /// <summary>
        /// Same as rSS_Click but ordered by start.
        /// </summary>
        private void rSD_Click(object sender, EventArgs e)
        {
            lbArchive.Items.Clear();
            ArchiveItem.ArchiveItemComparer comp = ArchiveItem.GetComparer();
            comp.WhichComparison = ArchiveItem.ArchiveItemComparer.ComparisonType.Start;
            ArchiveItems.Sort(comp);
            for (int i = 0; i < ArchiveItems.Count; i++)
                lbArchive.Items.Add(ArchiveItems[i]);
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (lbArchive.SelectedItems.Count > 0)
            {
                if (MessageBox.Show(locRM.GetString("strDelete"), locRM.GetString("strAsk"), MessageBoxButtons.YesNo) != DialogResult.Yes)
                    return;
                // One confirmation covers every selected mission file; the folder is then reread
                // so both lists reflect the deletion.
                foreach (Object o in lbArchive.SelectedItems)
                    File.Delete(((ArchiveItem)o).File);
                UpdateList();
            }
            else
                if (lbRadio.SelectedIndex != -1)
                {
                    if (MessageBox.Show(locRM.GetString("strDelete"), locRM.GetString("strAsk"), MessageBoxButtons.YesNo) != DialogResult.Yes)
                        return;
                    Properties.Settings settings = new Properties.Settings();
                    // The path is built the same way as in btnAccept_Click.
                    File.Delete(settings.DataPath + "\\" + lbRadio.Items[lbRadio.SelectedIndex] + ".DRT");
                    UpdateList();
                }
        }
        /// <summary>
        /// Entering either list clears the other's selection, keeping Accept and Delete from acting
        /// on both.
        /// </summary>
        private void lbArchive_Enter(object sender, EventArgs e)
        {
            lbRadio.SelectedIndex = -1;
        }

        private void lbRadio_Enter(object sender, EventArgs e)
        {
            lbArchive.SelectedIndex = -1;
        }

    }
}
