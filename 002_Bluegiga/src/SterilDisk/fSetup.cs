/*
 * A settings dialog: on Load it copies values from a Properties.Settings instance into the
 * controls, and on Accept it reads them back and saves them. The constructor fills the port list
 * before the form is shown. Profiles are loaded from the data folder during Load and edited in
 * memory by the add and remove buttons. They are written, together with the settings, only when
 * Accept is pressed, and are saved to the data path as it then stands. Close simply closes without
 * saving.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Windows.Forms;

namespace SterilDisk
{
    public class fSetup : Form
    {
        /// <summary>
        /// Created in the constructor so that AnySerial can be read while the port list is being
        /// built. Load reads it, Accept writes it, and Save persists it.
        /// </summary>
        Properties.Settings sds;
        /// <summary>
        /// Null until fSetup_Load runs, which is why btnAccept_Click checks it before saving.
        /// </summary>
        PROFILES.PROFILES Profiles;
        public fSetup()
        {
            sds = new Properties.Settings();
            InitializeComponent();
            List<SolnoRel.COMPortInfo> lcomPorts = SolnoRel.COMPortInfo.GetCOMPortsInfo();
            if (lcomPorts != null)
            {
                foreach (SolnoRel.COMPortInfo comPort in lcomPorts)
                {
                    // && binds tighter than ||, so a port is listed if AnySerial is set, or its
                    // upper-cased description contains the marker, or it has VID 1240 with PID 9
                    // or 10. For example, a VID 1240/PID 10 port is listed even when its
                    // description does not match.
                    if (sds.AnySerial || comPort.Description.ToUpper().Contains("DISKINTERFACEHS") || comPort.VID == 1240 && (comPort.PID == 10 || comPort.PID == 9))
                    {
                        cbComs.Items.Add(comPort.Name);
                    }
                }
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void bExport_Click(object sender, EventArgs e)
        {
            // Opens the browser on the current text. Cancel leaves the text box unchanged.
            dlgfolderSelect.SelectedPath = tbExport.Text;
            if (dlgfolderSelect.ShowDialog() == DialogResult.OK)
                tbExport.Text = dlgfolderSelect.SelectedPath;
        }

        private void bData_Click(object sender, EventArgs e)
        {
            dlgfolderSelect.SelectedPath = tbData.Text;
            if (dlgfolderSelect.ShowDialog() == DialogResult.OK)
                tbData.Text = dlgfolderSelect.SelectedPath;
        }

        /// <summary>
        /// TempMode and ComunicationMode store 0 for Celsius and COM and 1 for the other choice,
        /// matching how Load reads them.
        /// </summary>
        private void btnAccept_Click(object sender, EventArgs e)
        {
            sds.ExportPath = tbExport.Text;
            sds.DataPath = tbData.Text;
            if (rbtUnitCelsius.Checked)
                sds.TempMode = 0;
            else
                sds.TempMode = 1;
            if (rbCOM.Checked)
                sds.ComunicationMode = 0;
            else
                sds.ComunicationMode = 1;
            sds.ComunicationDevice = cbComs.Text;
            // With no language chosen (index -1), the stored Language is left as it was.
            if (cbLanguage.SelectedIndex != -1)
                sds.Language = cbLanguage.SelectedIndex;
            sds.PrintTable = cPTable.Checked;
            // Z and N are parsed with no fallback, so an empty or non-numeric entry throws here
            // before Save, and nothing is stored. Only F0Min falls back to 0.
            sds.F0z = Convert.ToDouble(tbZ.Text);
            sds.F0n = Convert.ToDouble(tbN.Text);
            try { sds.F0Min = Convert.ToDouble(tbF0Min.Text); }
            catch (Exception) { sds.F0Min = 0; }
            sds.StopAfterDownload = cbAcqStop.Checked;
            sds.PH1 = tbPH1.Text;
            sds.PH2 = tbPH2.Text;
            sds.PH3 = tbPH3.Text;
            // The control limits this value to the designer range of 2 to 10.
            sds.MultiBayLimit = (int)nudMultiBay.Value;
            sds.Save();
            // Profiles go to the DataPath just assigned, which may differ from the folder they
            // were loaded from.
            if (Profiles != null)
                Profiles.Save(sds.DataPath);
            Close();
        }

        /// <summary>
        /// Any exception in the try block, for example a stored Language outside the six items of
        /// cbLanguage, switches to hard-coded defaults. The catch does not reset F0Min, Language,
        /// PH1-3 or MultiBayLimit. It sets LastPeriod values that this form never shows. The
        /// defaults are saved only if Accept is pressed.
        /// </summary>
        private void fSetup_Load(object sender, EventArgs e)
        {
            try
            {
                tbExport.Text = sds.ExportPath;
                tbData.Text = sds.DataPath;
                if (sds.TempMode == 0)
                    rbtUnitCelsius.Checked = true;
                else
                    rbtUnitFahrenheit.Checked = true;
                if (sds.ComunicationMode == 1)
                    rbUSB.Checked = true;
                else
                    rbCOM.Checked = true;
                cbComs.Text = sds.ComunicationDevice;
                cPTable.Checked = sds.PrintTable;
                tbZ.Text = sds.F0z.ToString();
                tbN.Text = sds.F0n.ToString();
                tbF0Min.Text = sds.F0Min.ToString();
                cbAcqStop.Checked = sds.StopAfterDownload;
                cbLanguage.SelectedIndex = sds.Language;
                tbPH1.Text = sds.PH1;
                tbPH2.Text = sds.PH2;
                tbPH3.Text = sds.PH3;
                // The range check keeps NumericUpDown from throwing. An out-of-range value leaves
                // the designer default of 10.
                if (sds.MultiBayLimit >= nudMultiBay.Minimum && sds.MultiBayLimit <= nudMultiBay.Maximum)
                    nudMultiBay.Value = sds.MultiBayLimit;
            }
            catch (Exception)
            {
                sds.ExportPath = Directory.GetCurrentDirectory();
                sds.DataPath = Directory.GetCurrentDirectory();
                sds.TempMode = 0;
                sds.ComunicationMode = 1;
                sds.ComunicationDevice = "COM1";
                sds.PrintTable = false;
                sds.F0z = 10;
                sds.F0n = 121.11;
                sds.StopAfterDownload = true;
                sds.LastPeriodGG = "0";
                sds.LastPeriodHH = "0";
                sds.LastPeriodMM = "1";
                sds.LastPeriodSS = "0";
                tbExport.Text = sds.ExportPath;
                tbData.Text = sds.DataPath;
                if (sds.TempMode == 0)
                    rbtUnitCelsius.Checked = true;
                else
                    rbtUnitFahrenheit.Checked = true;
                if (sds.ComunicationMode == 1)
                    rbUSB.Checked = true;
                else
                    rbCOM.Checked = true;
                cbComs.Text = sds.ComunicationDevice;
                cPTable.Checked = sds.PrintTable;
                tbZ.Text = sds.F0z.ToString();
                tbN.Text = sds.F0n.ToString();
                tbF0Min.Text = sds.F0Min.ToString();
                cbAcqStop.Checked = sds.StopAfterDownload;
            }
            //perfiles
            Profiles = new PROFILES.PROFILES();
            // Runs after the try/catch, so after a fallback the profiles are read from the current
            // directory.
            Profiles.Load(sds.DataPath);
            FillProfiles();
        }

        public System.Windows.Forms.RadioButton rbtUnitFahrenheit;
        public System.Windows.Forms.RadioButton rbtUnitCelsius;

        /// <summary>
        /// Rebuilds the list from Profiles.Items. After Clear the index is -1, so selecting item 0
        /// raises SelectedIndexChanged and refreshes the tooltip. An empty list leaves nothing
        /// selected.
        /// </summary>
        private void FillProfiles()
        {
            cbProfiles.Items.Clear();
            foreach (PROFILES.PROFILE profile in Profiles.Items)
                cbProfiles.Items.Add(profile);
            if (cbProfiles.Items.Count > 0)
                cbProfiles.SelectedIndex = 0;
        }

        /// <summary>
        /// Writes the same Z and N pair that Load uses as its fallback defaults.
        /// </summary>
        private void bF0_Click(object sender, EventArgs e)
        {
            double F0n = 121.11;
            tbZ.Text = "10";
            tbN.Text = F0n.ToString();
        }

        private void bPU_Click(object sender, EventArgs e)
        {
            tbZ.Text = "7";
            tbN.Text = "60";
        }

        /// <summary>
        /// Adds the new profile only when the dialog returns OK. It stays in memory until Accept.
        /// </summary>
        private void bPAdd_Click(object sender, EventArgs e)
        {
            fProfile fp = new fProfile();
            if(fp.ShowDialog() == DialogResult.OK)
            {
                Profiles.Add(fp.Profile);
                FillProfiles();
            }
        }

        private void bPRemove_Click(object sender, EventArgs e)
        {
            if(cbProfiles.SelectedIndex>=0)
            {
                // Removes the selected PROFILE object from the collection. The change is kept only
                // if Accept saves it.
                Profiles.Items.Remove((PROFILES.PROFILE)cbProfiles.SelectedItem);
                FillProfiles();
            }
        }

        private void cbProfiles_SelectedIndexChanged(object sender, EventArgs e)
        {
            PROFILES.PROFILE profile = (PROFILES.PROFILE)cbProfiles.SelectedItem;
            if (profile != null)
                ttHint.SetToolTip(cbProfiles, "T =" + profile.MaxT.ToString("#0.0") + " F0/PU=" + profile.MaxP.ToString("#0.0"));
        }

        /// <summary>
        /// Checks COM ports first and returns on the first whose description contains the marker.
        /// Unlike the constructor, this check ignores AnySerial and VID/PID. If no port matches, it
        /// checks USB devices for names starting with SDI or RCI. If neither search finds anything,
        /// the controls are left unchanged.
        /// </summary>
        private void bConnectionDetect_Click(object sender, EventArgs e)
        {
            // COM
            List<SolnoRel.COMPortInfo> comPorts = SolnoRel.COMPortInfo.GetCOMPortsInfo();
            if (comPorts != null)
            {
                foreach (SolnoRel.COMPortInfo comPort in comPorts)
                {
                    if (comPort.Description.ToUpper().Contains("DISKINTERFACEHS"))
                    {
                        cbComs.Text = comPort.Name;
                        rbCOM.Checked = true;
                        return;
                    }
                }
            }
            //USB
            SolnoRel.device dev = new SolnoRel.deviceUSB();
            String[] devices = dev.listDevices();
            for (int i = 0; i < devices.Length; i++)
            {
                if (devices[i].StartsWith("SDI") || devices[i].StartsWith("RCI"))
                {
                    // Only the radio button changes here. No device name is stored.
                    rbUSB.Checked = true;
                    return;
                }
            }
        }

        /// <summary>
        /// Owns the tooltip component so that Dispose can release it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout from resources. It sets nudMultiBay to a range of 2 to 10 with a
        /// default of 10, checks COM and Celsius by default, fills cbLanguage with six resource
        /// strings whose index becomes Language, and hooks up the click and Load handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(fSetup));
            this.pSetup = new System.Windows.Forms.Panel();
            this.gbPrintingOptions = new System.Windows.Forms.GroupBox();
            this.cPTable = new System.Windows.Forms.CheckBox();
            this.tbPH3 = new System.Windows.Forms.TextBox();
            this.lPH3 = new System.Windows.Forms.Label();
            this.tbPH2 = new System.Windows.Forms.TextBox();
            this.lPH2 = new System.Windows.Forms.Label();
            this.tbPH1 = new System.Windows.Forms.TextBox();
            this.lPH1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.gbProfiles = new System.Windows.Forms.GroupBox();
            this.bPRemove = new System.Windows.Forms.Button();
            this.bPAdd = new System.Windows.Forms.Button();
            this.cbProfiles = new System.Windows.Forms.ComboBox();
            this.lbProfiles = new System.Windows.Forms.Label();
            this.gbOptions = new System.Windows.Forms.GroupBox();
            this.cbAcqStop = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.gbF0 = new System.Windows.Forms.GroupBox();
            this.lF0M = new System.Windows.Forms.Label();
            this.tbF0Min = new System.Windows.Forms.TextBox();
            this.bPU = new System.Windows.Forms.Button();
            this.bF0 = new System.Windows.Forms.Button();
            this.lF0n = new System.Windows.Forms.Label();
            this.lF0Z = new System.Windows.Forms.Label();
            this.tbN = new System.Windows.Forms.TextBox();
            this.tbZ = new System.Windows.Forms.TextBox();
            this.lF0 = new System.Windows.Forms.Label();
            this.gbLanguage = new System.Windows.Forms.GroupBox();
            this.lLanguage = new System.Windows.Forms.Label();
            this.cbLanguage = new System.Windows.Forms.ComboBox();
            this.gbConnection = new System.Windows.Forms.GroupBox();
            this.nudMultiBay = new System.Windows.Forms.NumericUpDown();
            this.bConnectionDetect = new System.Windows.Forms.Button();
            this.rbUSB = new System.Windows.Forms.RadioButton();
            this.rbCOM = new System.Windows.Forms.RadioButton();
            this.lConnection = new System.Windows.Forms.Label();
            this.cbComs = new System.Windows.Forms.ComboBox();
            this.gbData = new System.Windows.Forms.GroupBox();
            this.lDataPath = new System.Windows.Forms.Label();
            this.bData = new System.Windows.Forms.Button();
            this.tbData = new System.Windows.Forms.TextBox();
            this.gbExport = new System.Windows.Forms.GroupBox();
            this.bExport = new System.Windows.Forms.Button();
            this.lExport = new System.Windows.Forms.Label();
            this.tbExport = new System.Windows.Forms.TextBox();
            this.btnAccept = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.gbTempMode = new System.Windows.Forms.GroupBox();
            this.lTempMode = new System.Windows.Forms.Label();
            this.rbtUnitFahrenheit = new System.Windows.Forms.RadioButton();
            this.rbtUnitCelsius = new System.Windows.Forms.RadioButton();
            this.ttHint = new System.Windows.Forms.ToolTip(this.components);
            this.dlgfolderSelect = new System.Windows.Forms.FolderBrowserDialog();
            this.pSetup.SuspendLayout();
            this.gbPrintingOptions.SuspendLayout();
            this.gbProfiles.SuspendLayout();
            this.gbOptions.SuspendLayout();
            this.gbF0.SuspendLayout();
            this.gbLanguage.SuspendLayout();
            this.gbConnection.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudMultiBay)).BeginInit();
            this.gbData.SuspendLayout();
            this.gbExport.SuspendLayout();
            this.gbTempMode.SuspendLayout();
            this.SuspendLayout();
            // 
            // pSetup
            // 
            resources.ApplyResources(this.pSetup, "pSetup");
            this.pSetup.BackColor = System.Drawing.Color.FromArgb(0, 121, 197);
            this.pSetup.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pSetup.Controls.Add(this.gbPrintingOptions);
            this.pSetup.Controls.Add(this.gbProfiles);
            this.pSetup.Controls.Add(this.gbOptions);
            this.pSetup.Controls.Add(this.gbF0);
            this.pSetup.Controls.Add(this.gbLanguage);
            this.pSetup.Controls.Add(this.gbConnection);
            this.pSetup.Controls.Add(this.gbData);
            this.pSetup.Controls.Add(this.gbExport);
            this.pSetup.Controls.Add(this.btnAccept);
            this.pSetup.Controls.Add(this.btnClose);
            this.pSetup.Controls.Add(this.gbTempMode);
            this.pSetup.Name = "pSetup";
            this.ttHint.SetToolTip(this.pSetup, resources.GetString("pSetup.ToolTip"));
            // 
            // gbPrintingOptions
            // 
            resources.ApplyResources(this.gbPrintingOptions, "gbPrintingOptions");
            this.gbPrintingOptions.BackColor = System.Drawing.Color.FromArgb(0, 121, 197);
            this.gbPrintingOptions.Controls.Add(this.cPTable);
            this.gbPrintingOptions.Controls.Add(this.tbPH3);
            this.gbPrintingOptions.Controls.Add(this.lPH3);
            this.gbPrintingOptions.Controls.Add(this.tbPH2);
            this.gbPrintingOptions.Controls.Add(this.lPH2);
            this.gbPrintingOptions.Controls.Add(this.tbPH1);
            this.gbPrintingOptions.Controls.Add(this.lPH1);
            this.gbPrintingOptions.Controls.Add(this.label2);
            this.gbPrintingOptions.Name = "gbPrintingOptions";
            this.gbPrintingOptions.TabStop = false;
            this.ttHint.SetToolTip(this.gbPrintingOptions, resources.GetString("gbPrintingOptions.ToolTip"));
            // 
            // cPTable
            // 
            resources.ApplyResources(this.cPTable, "cPTable");
            this.cPTable.Name = "cPTable";
            this.ttHint.SetToolTip(this.cPTable, resources.GetString("cPTable.ToolTip"));
            this.cPTable.UseVisualStyleBackColor = true;
            // 
            // tbPH3
            // 
            resources.ApplyResources(this.tbPH3, "tbPH3");
            this.tbPH3.Name = "tbPH3";
            this.ttHint.SetToolTip(this.tbPH3, resources.GetString("tbPH3.ToolTip"));
            // 
            // lPH3
            // 
            resources.ApplyResources(this.lPH3, "lPH3");
            this.lPH3.Name = "lPH3";
            this.ttHint.SetToolTip(this.lPH3, resources.GetString("lPH3.ToolTip"));
            // 
            // tbPH2
            // 
            resources.ApplyResources(this.tbPH2, "tbPH2");
            this.tbPH2.Name = "tbPH2";
            this.ttHint.SetToolTip(this.tbPH2, resources.GetString("tbPH2.ToolTip"));
            // 
            // lPH2
            // 
            resources.ApplyResources(this.lPH2, "lPH2");
            this.lPH2.Name = "lPH2";
            this.ttHint.SetToolTip(this.lPH2, resources.GetString("lPH2.ToolTip"));
            // 
            // tbPH1
            // 
            resources.ApplyResources(this.tbPH1, "tbPH1");
            this.tbPH1.Name = "tbPH1";
            this.ttHint.SetToolTip(this.tbPH1, resources.GetString("tbPH1.ToolTip"));
            // 
            // lPH1
            // 
            resources.ApplyResources(this.lPH1, "lPH1");
            this.lPH1.Name = "lPH1";
            this.ttHint.SetToolTip(this.lPH1, resources.GetString("lPH1.ToolTip"));
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.ForeColor = System.Drawing.Color.White;
            this.label2.Name = "label2";
            this.ttHint.SetToolTip(this.label2, resources.GetString("label2.ToolTip"));
            // 
            // gbProfiles
            // 
            resources.ApplyResources(this.gbProfiles, "gbProfiles");
            this.gbProfiles.BackColor = System.Drawing.Color.FromArgb(0, 121, 197);
            this.gbProfiles.Controls.Add(this.bPRemove);
            this.gbProfiles.Controls.Add(this.bPAdd);
            this.gbProfiles.Controls.Add(this.cbProfiles);
            this.gbProfiles.Controls.Add(this.lbProfiles);
            this.gbProfiles.Name = "gbProfiles";
            this.gbProfiles.TabStop = false;
            this.ttHint.SetToolTip(this.gbProfiles, resources.GetString("gbProfiles.ToolTip"));
            // 
            // bPRemove
            // 
            resources.ApplyResources(this.bPRemove, "bPRemove");
            this.bPRemove.BackColor = System.Drawing.Color.Transparent;
            this.bPRemove.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(0, 121, 197);
            this.bPRemove.FlatAppearance.BorderSize = 0;
            this.bPRemove.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.bPRemove.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(0, 150, 226);
            this.bPRemove.Image = global::SterilDisk.Properties.Resources.eraser;
            this.bPRemove.Name = "bPRemove";
            this.ttHint.SetToolTip(this.bPRemove, resources.GetString("bPRemove.ToolTip"));
            this.bPRemove.UseVisualStyleBackColor = false;
            this.bPRemove.Click += new System.EventHandler(this.bPRemove_Click);
            // 
            // bPAdd
            // 
            resources.ApplyResources(this.bPAdd, "bPAdd");
            this.bPAdd.BackColor = System.Drawing.Color.Transparent;
            this.bPAdd.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(0, 121, 197);
            this.bPAdd.FlatAppearance.BorderSize = 0;
            this.bPAdd.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.bPAdd.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(0, 150, 226);
            this.bPAdd.Image = global::SterilDisk.Properties.Resources.add;
            this.bPAdd.Name = "bPAdd";
            this.ttHint.SetToolTip(this.bPAdd, resources.GetString("bPAdd.ToolTip"));
            this.bPAdd.UseVisualStyleBackColor = false;
            this.bPAdd.Click += new System.EventHandler(this.bPAdd_Click);
            // 
            // cbProfiles
            // 
            resources.ApplyResources(this.cbProfiles, "cbProfiles");
            this.cbProfiles.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbProfiles.FormattingEnabled = true;
            this.cbProfiles.Name = "cbProfiles";
            this.ttHint.SetToolTip(this.cbProfiles, resources.GetString("cbProfiles.ToolTip"));
            this.cbProfiles.SelectedIndexChanged += new System.EventHandler(this.cbProfiles_SelectedIndexChanged);
            // 
            // lbProfiles
            // 
            resources.ApplyResources(this.lbProfiles, "lbProfiles");
            this.lbProfiles.ForeColor = System.Drawing.Color.White;
            this.lbProfiles.Name = "lbProfiles";
            this.ttHint.SetToolTip(this.lbProfiles, resources.GetString("lbProfiles.ToolTip"));
            // 
            // gbOptions
            // 
            resources.ApplyResources(this.gbOptions, "gbOptions");
            this.gbOptions.BackColor = System.Drawing.Color.FromArgb(0, 121, 197);
            this.gbOptions.Controls.Add(this.cbAcqStop);
            this.gbOptions.Controls.Add(this.label1);
            this.gbOptions.Name = "gbOptions";
            this.gbOptions.TabStop = false;
            this.ttHint.SetToolTip(this.gbOptions, resources.GetString("gbOptions.ToolTip"));
            // 
            // cbAcqStop
            // 
            resources.ApplyResources(this.cbAcqStop, "cbAcqStop");
            this.cbAcqStop.Name = "cbAcqStop";
            this.ttHint.SetToolTip(this.cbAcqStop, resources.GetString("cbAcqStop.ToolTip"));
            this.cbAcqStop.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Name = "label1";
            this.ttHint.SetToolTip(this.label1, resources.GetString("label1.ToolTip"));
            // 
            // gbF0
            // 
            resources.ApplyResources(this.gbF0, "gbF0");
            this.gbF0.BackColor = System.Drawing.Color.FromArgb(0, 121, 197);
            this.gbF0.Controls.Add(this.lF0M);
            this.gbF0.Controls.Add(this.tbF0Min);
            this.gbF0.Controls.Add(this.bPU);
            this.gbF0.Controls.Add(this.bF0);
            this.gbF0.Controls.Add(this.lF0n);
            this.gbF0.Controls.Add(this.lF0Z);
            this.gbF0.Controls.Add(this.tbN);
            this.gbF0.Controls.Add(this.tbZ);
            this.gbF0.Controls.Add(this.lF0);
            this.gbF0.Name = "gbF0";
            this.gbF0.TabStop = false;
            this.ttHint.SetToolTip(this.gbF0, resources.GetString("gbF0.ToolTip"));
            // 
            // lF0M
            // 
            resources.ApplyResources(this.lF0M, "lF0M");
            this.lF0M.Name = "lF0M";
            this.ttHint.SetToolTip(this.lF0M, resources.GetString("lF0M.ToolTip"));
            // 
            // tbF0Min
            // 
            resources.ApplyResources(this.tbF0Min, "tbF0Min");
            this.tbF0Min.Name = "tbF0Min";
            this.ttHint.SetToolTip(this.tbF0Min, resources.GetString("tbF0Min.ToolTip"));
            // 
            // bPU
            // 
            resources.ApplyResources(this.bPU, "bPU");
            this.bPU.Name = "bPU";
            this.ttHint.SetToolTip(this.bPU, resources.GetString("bPU.ToolTip"));
            this.bPU.UseVisualStyleBackColor = true;
            this.bPU.Click += new System.EventHandler(this.bPU_Click);
            // 
            // bF0
            // 
            resources.ApplyResources(this.bF0, "bF0");
            this.bF0.Name = "bF0";
            this.ttHint.SetToolTip(this.bF0, resources.GetString("bF0.ToolTip"));
            this.bF0.UseVisualStyleBackColor = true;
            this.bF0.Click += new System.EventHandler(this.bF0_Click);
            // 
            // lF0n
            // 
            resources.ApplyResources(this.lF0n, "lF0n");
            this.lF0n.Name = "lF0n";
            this.ttHint.SetToolTip(this.lF0n, resources.GetString("lF0n.ToolTip"));
            // 
            // lF0Z
            // 
            resources.ApplyResources(this.lF0Z, "lF0Z");
            this.lF0Z.Name = "lF0Z";
            this.ttHint.SetToolTip(this.lF0Z, resources.GetString("lF0Z.ToolTip"));
            // 
            // tbN
            // 
            resources.ApplyResources(this.tbN, "tbN");
            this.tbN.Name = "tbN";
            this.ttHint.SetToolTip(this.tbN, resources.GetString("tbN.ToolTip"));
            // 
            // tbZ
            // 
            resources.ApplyResources(this.tbZ, "tbZ");
            this.tbZ.Name = "tbZ";
            this.ttHint.SetToolTip(this.tbZ, resources.GetString("tbZ.ToolTip"));
            // 
            // lF0
            // 
            resources.ApplyResources(this.lF0, "lF0");
            this.lF0.ForeColor = System.Drawing.Color.White;
            this.lF0.Name = "lF0";
            this.ttHint.SetToolTip(this.lF0, resources.GetString("lF0.ToolTip"));
            // 
            // gbLanguage
            // 
            resources.ApplyResources(this.gbLanguage, "gbLanguage");
            this.gbLanguage.BackColor = System.Drawing.Color.FromArgb(0, 121, 197);
            this.gbLanguage.Controls.Add(this.lLanguage);
            this.gbLanguage.Controls.Add(this.cbLanguage);
            this.gbLanguage.Name = "gbLanguage";
            this.gbLanguage.TabStop = false;
            this.ttHint.SetToolTip(this.gbLanguage, resources.GetString("gbLanguage.ToolTip"));
            // 
            // lLanguage
            // 
            resources.ApplyResources(this.lLanguage, "lLanguage");
            this.lLanguage.ForeColor = System.Drawing.Color.White;
            this.lLanguage.Name = "lLanguage";
            this.ttHint.SetToolTip(this.lLanguage, resources.GetString("lLanguage.ToolTip"));
            // 
            // cbLanguage
            // 
            resources.ApplyResources(this.cbLanguage, "cbLanguage");
            this.cbLanguage.BackColor = System.Drawing.Color.FromArgb(0, 150, 226);
            this.cbLanguage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbLanguage.FormattingEnabled = true;
            this.cbLanguage.Items.AddRange(new object[] {
            resources.GetString("cbLanguage.Items"),
            resources.GetString("cbLanguage.Items1"),
            resources.GetString("cbLanguage.Items2"),
            resources.GetString("cbLanguage.Items3"),
            resources.GetString("cbLanguage.Items4"),
            resources.GetString("cbLanguage.Items5")});
            this.cbLanguage.Name = "cbLanguage";
            this.ttHint.SetToolTip(this.cbLanguage, resources.GetString("cbLanguage.ToolTip"));
            // 
            // gbConnection
            // 
            resources.ApplyResources(this.gbConnection, "gbConnection");
            this.gbConnection.BackColor = System.Drawing.Color.FromArgb(0, 121, 197);
            this.gbConnection.Controls.Add(this.nudMultiBay);
            this.gbConnection.Controls.Add(this.bConnectionDetect);
            this.gbConnection.Controls.Add(this.rbUSB);
            this.gbConnection.Controls.Add(this.rbCOM);
            this.gbConnection.Controls.Add(this.lConnection);
            this.gbConnection.Controls.Add(this.cbComs);
            this.gbConnection.Name = "gbConnection";
            this.gbConnection.TabStop = false;
            this.ttHint.SetToolTip(this.gbConnection, resources.GetString("gbConnection.ToolTip"));
            // 
            // nudMultiBay
            // 
            resources.ApplyResources(this.nudMultiBay, "nudMultiBay");
            this.nudMultiBay.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.nudMultiBay.Minimum = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.nudMultiBay.Name = "nudMultiBay";
            this.ttHint.SetToolTip(this.nudMultiBay, resources.GetString("nudMultiBay.ToolTip"));
            this.nudMultiBay.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // bConnectionDetect
            // 
            resources.ApplyResources(this.bConnectionDetect, "bConnectionDetect");
            this.bConnectionDetect.BackColor = System.Drawing.Color.Transparent;
            this.bConnectionDetect.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(0, 121, 197);
            this.bConnectionDetect.FlatAppearance.BorderSize = 0;
            this.bConnectionDetect.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.bConnectionDetect.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(0, 150, 226);
            this.bConnectionDetect.Image = global::SterilDisk.Properties.Resources.magnify;
            this.bConnectionDetect.Name = "bConnectionDetect";
            this.ttHint.SetToolTip(this.bConnectionDetect, resources.GetString("bConnectionDetect.ToolTip"));
            this.bConnectionDetect.UseVisualStyleBackColor = false;
            this.bConnectionDetect.Click += new System.EventHandler(this.bConnectionDetect_Click);
            // 
            // rbUSB
            // 
            resources.ApplyResources(this.rbUSB, "rbUSB");
            this.rbUSB.Name = "rbUSB";
            this.ttHint.SetToolTip(this.rbUSB, resources.GetString("rbUSB.ToolTip"));
            this.rbUSB.UseVisualStyleBackColor = true;
            // 
            // rbCOM
            // 
            resources.ApplyResources(this.rbCOM, "rbCOM");
            this.rbCOM.Checked = true;
            this.rbCOM.Name = "rbCOM";
            this.rbCOM.TabStop = true;
            this.ttHint.SetToolTip(this.rbCOM, resources.GetString("rbCOM.ToolTip"));
            this.rbCOM.UseVisualStyleBackColor = true;
            // 
            // lConnection
            // 
            resources.ApplyResources(this.lConnection, "lConnection");
            this.lConnection.ForeColor = System.Drawing.Color.White;
            this.lConnection.Name = "lConnection";
            this.ttHint.SetToolTip(this.lConnection, resources.GetString("lConnection.ToolTip"));
            // 
            // cbComs
            // 
            resources.ApplyResources(this.cbComs, "cbComs");
            this.cbComs.BackColor = System.Drawing.Color.FromArgb(0, 150, 226);
            this.cbComs.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbComs.FormattingEnabled = true;
            this.cbComs.Name = "cbComs";
            this.ttHint.SetToolTip(this.cbComs, resources.GetString("cbComs.ToolTip"));
            // 
            // gbData
            // 
            resources.ApplyResources(this.gbData, "gbData");
            this.gbData.Controls.Add(this.lDataPath);
            this.gbData.Controls.Add(this.bData);
            this.gbData.Controls.Add(this.tbData);
            this.gbData.Name = "gbData";
            this.gbData.TabStop = false;
            this.ttHint.SetToolTip(this.gbData, resources.GetString("gbData.ToolTip"));
            // 
            // lDataPath
            // 
            resources.ApplyResources(this.lDataPath, "lDataPath");
            this.lDataPath.ForeColor = System.Drawing.Color.White;
            this.lDataPath.Name = "lDataPath";
            this.ttHint.SetToolTip(this.lDataPath, resources.GetString("lDataPath.ToolTip"));
            // 
            // bData
            // 
            resources.ApplyResources(this.bData, "bData");
            this.bData.BackColor = System.Drawing.Color.Transparent;
            this.bData.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(0, 121, 197);
            this.bData.FlatAppearance.BorderSize = 0;
            this.bData.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.bData.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(0, 150, 226);
            this.bData.Image = global::SterilDisk.Properties.Resources.folder;
            this.bData.Name = "bData";
            this.ttHint.SetToolTip(this.bData, resources.GetString("bData.ToolTip"));
            this.bData.UseVisualStyleBackColor = false;
            this.bData.Click += new System.EventHandler(this.bData_Click);
            // 
            // tbData
            // 
            resources.ApplyResources(this.tbData, "tbData");
            this.tbData.BackColor = System.Drawing.Color.FromArgb(0, 150, 226);
            this.tbData.Name = "tbData";
            this.ttHint.SetToolTip(this.tbData, resources.GetString("tbData.ToolTip"));
            // 
            // gbExport
            // 
            resources.ApplyResources(this.gbExport, "gbExport");
            this.gbExport.Controls.Add(this.bExport);
            this.gbExport.Controls.Add(this.lExport);
            this.gbExport.Controls.Add(this.tbExport);
            this.gbExport.Name = "gbExport";
            this.gbExport.TabStop = false;
            this.ttHint.SetToolTip(this.gbExport, resources.GetString("gbExport.ToolTip"));
            // 
            // bExport
            // 
            resources.ApplyResources(this.bExport, "bExport");
            this.bExport.BackColor = System.Drawing.Color.Transparent;
            this.bExport.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(0, 121, 197);
            this.bExport.FlatAppearance.BorderSize = 0;
            this.bExport.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.bExport.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(0, 150, 226);
            this.bExport.Image = global::SterilDisk.Properties.Resources.folder;
            this.bExport.Name = "bExport";
            this.ttHint.SetToolTip(this.bExport, resources.GetString("bExport.ToolTip"));
            this.bExport.UseVisualStyleBackColor = false;
            this.bExport.Click += new System.EventHandler(this.bExport_Click);
            // 
            // lExport
            // 
            resources.ApplyResources(this.lExport, "lExport");
            this.lExport.ForeColor = System.Drawing.Color.White;
            this.lExport.Name = "lExport";
            this.ttHint.SetToolTip(this.lExport, resources.GetString("lExport.ToolTip"));
            // 
            // tbExport
            // 
            resources.ApplyResources(this.tbExport, "tbExport");
            this.tbExport.BackColor = System.Drawing.Color.FromArgb(0, 150, 226);
            this.tbExport.Name = "tbExport";
            this.ttHint.SetToolTip(this.tbExport, resources.GetString("tbExport.ToolTip"));
            // 
            // btnAccept
            // 
            resources.ApplyResources(this.btnAccept, "btnAccept");
            this.btnAccept.BackColor = System.Drawing.Color.Transparent;
            this.btnAccept.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(0, 121, 197);
            this.btnAccept.FlatAppearance.BorderSize = 0;
            this.btnAccept.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnAccept.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(0, 150, 226);
            this.btnAccept.Image = global::SterilDisk.Properties.Resources.Check;
            this.btnAccept.Name = "btnAccept";
            this.ttHint.SetToolTip(this.btnAccept, resources.GetString("btnAccept.ToolTip"));
            this.btnAccept.UseVisualStyleBackColor = false;
            this.btnAccept.Click += new System.EventHandler(this.btnAccept_Click);
            // 
            // btnClose
            // 
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.BackColor = System.Drawing.Color.Transparent;
            this.btnClose.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(0, 121, 197);
            this.btnClose.FlatAppearance.BorderSize = 0;
            this.btnClose.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnClose.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(0, 150, 226);
            this.btnClose.Image = global::SterilDisk.Properties.Resources.Delete;
            this.btnClose.Name = "btnClose";
            this.ttHint.SetToolTip(this.btnClose, resources.GetString("btnClose.ToolTip"));
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // gbTempMode
            // 
            resources.ApplyResources(this.gbTempMode, "gbTempMode");
            this.gbTempMode.BackColor = System.Drawing.Color.FromArgb(0, 121, 197);
            this.gbTempMode.Controls.Add(this.lTempMode);
            this.gbTempMode.Controls.Add(this.rbtUnitFahrenheit);
            this.gbTempMode.Controls.Add(this.rbtUnitCelsius);
            this.gbTempMode.Name = "gbTempMode";
            this.gbTempMode.TabStop = false;
            this.ttHint.SetToolTip(this.gbTempMode, resources.GetString("gbTempMode.ToolTip"));
            // 
            // lTempMode
            // 
            resources.ApplyResources(this.lTempMode, "lTempMode");
            this.lTempMode.ForeColor = System.Drawing.Color.White;
            this.lTempMode.Name = "lTempMode";
            this.ttHint.SetToolTip(this.lTempMode, resources.GetString("lTempMode.ToolTip"));
            // 
            // rbtUnitFahrenheit
            // 
            resources.ApplyResources(this.rbtUnitFahrenheit, "rbtUnitFahrenheit");
            this.rbtUnitFahrenheit.Name = "rbtUnitFahrenheit";
            this.ttHint.SetToolTip(this.rbtUnitFahrenheit, resources.GetString("rbtUnitFahrenheit.ToolTip"));
            // 
            // rbtUnitCelsius
            // 
            resources.ApplyResources(this.rbtUnitCelsius, "rbtUnitCelsius");
            this.rbtUnitCelsius.Checked = true;
            this.rbtUnitCelsius.Name = "rbtUnitCelsius";
            this.rbtUnitCelsius.TabStop = true;
            this.ttHint.SetToolTip(this.rbtUnitCelsius, resources.GetString("rbtUnitCelsius.ToolTip"));
            // 
            // ttHint
            // 
            this.ttHint.IsBalloon = true;
            // 
            // dlgfolderSelect
            // 
            resources.ApplyResources(this.dlgfolderSelect, "dlgfolderSelect");
            // 
            // fSetup
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.Controls.Add(this.pSetup);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "fSetup";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.ttHint.SetToolTip(this, resources.GetString("$this.ToolTip"));
            this.Load += new System.EventHandler(this.fSetup_Load);
            this.pSetup.ResumeLayout(false);
            this.gbPrintingOptions.ResumeLayout(false);
            this.gbPrintingOptions.PerformLayout();
            this.gbProfiles.ResumeLayout(false);
            this.gbProfiles.PerformLayout();
            this.gbOptions.ResumeLayout(false);
            this.gbOptions.PerformLayout();
            this.gbF0.ResumeLayout(false);
            this.gbF0.PerformLayout();
            this.gbLanguage.ResumeLayout(false);
            this.gbLanguage.PerformLayout();
            this.gbConnection.ResumeLayout(false);
            this.gbConnection.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudMultiBay)).EndInit();
            this.gbData.ResumeLayout(false);
            this.gbData.PerformLayout();
            this.gbExport.ResumeLayout(false);
            this.gbExport.PerformLayout();
            this.gbTempMode.ResumeLayout(false);
            this.gbTempMode.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel pSetup;
        private System.Windows.Forms.GroupBox gbTempMode;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnAccept;
        private System.Windows.Forms.ToolTip ttHint;
        private System.Windows.Forms.GroupBox gbExport;
        private System.Windows.Forms.TextBox tbExport;
        private System.Windows.Forms.Button bExport;
        private System.Windows.Forms.GroupBox gbData;
        private System.Windows.Forms.Button bData;
        private System.Windows.Forms.TextBox tbData;
        private System.Windows.Forms.FolderBrowserDialog dlgfolderSelect;
        private System.Windows.Forms.GroupBox gbConnection;
        /// <summary>
        /// DropDownList filled only in the constructor. Accept stores its Text as
        /// ComunicationDevice.
        /// </summary>
        private System.Windows.Forms.ComboBox cbComs;
        private System.Windows.Forms.Label lConnection;
        private System.Windows.Forms.Label lDataPath;
        private System.Windows.Forms.Label lExport;
        private System.Windows.Forms.Label lTempMode;
        private System.Windows.Forms.GroupBox gbLanguage;
        private System.Windows.Forms.Label lLanguage;
        /// <summary>
        /// The selected index, not the text, is what Accept stores as Language.
        /// </summary>
        private System.Windows.Forms.ComboBox cbLanguage;
        private System.Windows.Forms.CheckBox cPTable;
        private System.Windows.Forms.GroupBox gbF0;
        private System.Windows.Forms.Label lF0;
        private System.Windows.Forms.TextBox tbN;
        private System.Windows.Forms.TextBox tbZ;
        private System.Windows.Forms.Label lF0n;
        private System.Windows.Forms.Label lF0Z;
        private System.Windows.Forms.GroupBox gbOptions;
        private System.Windows.Forms.CheckBox cbAcqStop;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.RadioButton rbUSB;
        private System.Windows.Forms.RadioButton rbCOM;
        private System.Windows.Forms.Button bF0;
        private System.Windows.Forms.Button bPU;
        private System.Windows.Forms.GroupBox gbProfiles;
        private System.Windows.Forms.Button bPRemove;
        private System.Windows.Forms.Button bPAdd;
        private System.Windows.Forms.ComboBox cbProfiles;
        private System.Windows.Forms.Label lbProfiles;
        private System.Windows.Forms.GroupBox gbPrintingOptions;
        private System.Windows.Forms.TextBox tbPH3;
        private System.Windows.Forms.Label lPH3;
        private System.Windows.Forms.TextBox tbPH2;
        private System.Windows.Forms.Label lPH2;
        private System.Windows.Forms.TextBox tbPH1;
        private System.Windows.Forms.Label lPH1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lF0M;
        private System.Windows.Forms.TextBox tbF0Min;
        private System.Windows.Forms.Button bConnectionDetect;
        /// <summary>
        /// Its 2 to 10 range bounds MultiBayLimit both when loading and when saving.
        /// </summary>
        private System.Windows.Forms.NumericUpDown nudMultiBay;
    }
}
