namespace SterilDisk
{
    partial class fStart
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(fStart));
            this.pSetup = new System.Windows.Forms.Panel();
            this.tbRNN = new System.Windows.Forms.TextBox();
            this.tbStartTemperatue = new System.Windows.Forms.TextBox();
            this.cTemperatureStart = new System.Windows.Forms.CheckBox();
            this.cManualStart = new System.Windows.Forms.CheckBox();
            this.gbStopAfter = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cStopAfter = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.tbSDays = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.tbSSec = new System.Windows.Forms.TextBox();
            this.tbSMinutes = new System.Windows.Forms.TextBox();
            this.tbSHours = new System.Windows.Forms.TextBox();
            this.lRNN = new System.Windows.Forms.Label();
            this.cRadioOnly = new System.Windows.Forms.CheckBox();
            this.cEnableRadio = new System.Windows.Forms.CheckBox();
            this.cAutoStart = new System.Windows.Forms.CheckBox();
            this.gbNote = new System.Windows.Forms.GroupBox();
            this.tbNote = new System.Windows.Forms.TextBox();
            this.lNote = new System.Windows.Forms.Label();
            this.lbError = new System.Windows.Forms.Label();
            this.gbStep = new System.Windows.Forms.GroupBox();
            this.lStep = new System.Windows.Forms.Label();
            this.lPSeconds = new System.Windows.Forms.Label();
            this.tbPSec = new System.Windows.Forms.TextBox();
            this.lPMinutes = new System.Windows.Forms.Label();
            this.tbPMinutes = new System.Windows.Forms.TextBox();
            this.lPHour = new System.Windows.Forms.Label();
            this.tbPHours = new System.Windows.Forms.TextBox();
            this.tbPDays = new System.Windows.Forms.TextBox();
            this.lPDay = new System.Windows.Forms.Label();
            this.gbStart = new System.Windows.Forms.GroupBox();
            this.lStart = new System.Windows.Forms.Label();
            this.dtStartTime = new System.Windows.Forms.DateTimePicker();
            this.dtStartDate = new System.Windows.Forms.DateTimePicker();
            this.btnAccept = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.ttHint = new System.Windows.Forms.ToolTip(this.components);
            this.tError = new System.Windows.Forms.Timer(this.components);
            this.pSetup.SuspendLayout();
            this.gbStopAfter.SuspendLayout();
            this.gbNote.SuspendLayout();
            this.gbStep.SuspendLayout();
            this.gbStart.SuspendLayout();
            this.SuspendLayout();
            // 
            // pSetup
            // 
            resources.ApplyResources(this.pSetup, "pSetup");
            this.pSetup.BackColor = System.Drawing.Color.FromArgb(0, 121, 197);
            this.pSetup.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pSetup.Controls.Add(this.tbRNN);
            this.pSetup.Controls.Add(this.tbStartTemperatue);
            this.pSetup.Controls.Add(this.cTemperatureStart);
            this.pSetup.Controls.Add(this.cManualStart);
            this.pSetup.Controls.Add(this.gbStopAfter);
            this.pSetup.Controls.Add(this.lRNN);
            this.pSetup.Controls.Add(this.cRadioOnly);
            this.pSetup.Controls.Add(this.cEnableRadio);
            this.pSetup.Controls.Add(this.cAutoStart);
            this.pSetup.Controls.Add(this.gbNote);
            this.pSetup.Controls.Add(this.lbError);
            this.pSetup.Controls.Add(this.gbStep);
            this.pSetup.Controls.Add(this.gbStart);
            this.pSetup.Controls.Add(this.btnAccept);
            this.pSetup.Controls.Add(this.btnClose);
            this.pSetup.Name = "pSetup";
            this.ttHint.SetToolTip(this.pSetup, resources.GetString("pSetup.ToolTip"));
            // 
            // tbRNN
            // 
            resources.ApplyResources(this.tbRNN, "tbRNN");
            this.tbRNN.Name = "tbRNN";
            this.ttHint.SetToolTip(this.tbRNN, resources.GetString("tbRNN.ToolTip"));
            // 
            // tbStartTemperatue
            // 
            resources.ApplyResources(this.tbStartTemperatue, "tbStartTemperatue");
            this.tbStartTemperatue.Name = "tbStartTemperatue";
            this.ttHint.SetToolTip(this.tbStartTemperatue, resources.GetString("tbStartTemperatue.ToolTip"));
            // 
            // cTemperatureStart
            // 
            resources.ApplyResources(this.cTemperatureStart, "cTemperatureStart");
            this.cTemperatureStart.Name = "cTemperatureStart";
            this.ttHint.SetToolTip(this.cTemperatureStart, resources.GetString("cTemperatureStart.ToolTip"));
            this.cTemperatureStart.UseVisualStyleBackColor = true;
            this.cTemperatureStart.CheckedChanged += new System.EventHandler(this.cManualStart_CheckedChanged);
            // 
            // cManualStart
            // 
            resources.ApplyResources(this.cManualStart, "cManualStart");
            this.cManualStart.Name = "cManualStart";
            this.ttHint.SetToolTip(this.cManualStart, resources.GetString("cManualStart.ToolTip"));
            this.cManualStart.UseVisualStyleBackColor = true;
            this.cManualStart.CheckedChanged += new System.EventHandler(this.cManualStart_CheckedChanged);
            // 
            // gbStopAfter
            // 
            resources.ApplyResources(this.gbStopAfter, "gbStopAfter");
            this.gbStopAfter.Controls.Add(this.label1);
            this.gbStopAfter.Controls.Add(this.cStopAfter);
            this.gbStopAfter.Controls.Add(this.label2);
            this.gbStopAfter.Controls.Add(this.label3);
            this.gbStopAfter.Controls.Add(this.tbSDays);
            this.gbStopAfter.Controls.Add(this.label4);
            this.gbStopAfter.Controls.Add(this.tbSSec);
            this.gbStopAfter.Controls.Add(this.tbSMinutes);
            this.gbStopAfter.Controls.Add(this.tbSHours);
            this.gbStopAfter.Name = "gbStopAfter";
            this.gbStopAfter.TabStop = false;
            this.ttHint.SetToolTip(this.gbStopAfter, resources.GetString("gbStopAfter.ToolTip"));
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            this.ttHint.SetToolTip(this.label1, resources.GetString("label1.ToolTip"));
            // 
            // cStopAfter
            // 
            resources.ApplyResources(this.cStopAfter, "cStopAfter");
            this.cStopAfter.Checked = true;
            this.cStopAfter.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cStopAfter.Name = "cStopAfter";
            this.ttHint.SetToolTip(this.cStopAfter, resources.GetString("cStopAfter.ToolTip"));
            this.cStopAfter.UseVisualStyleBackColor = true;
            this.cStopAfter.CheckedChanged += new System.EventHandler(this.cStopAfter_CheckedChanged);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            this.ttHint.SetToolTip(this.label2, resources.GetString("label2.ToolTip"));
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            this.ttHint.SetToolTip(this.label3, resources.GetString("label3.ToolTip"));
            // 
            // tbSDays
            // 
            resources.ApplyResources(this.tbSDays, "tbSDays");
            this.tbSDays.BackColor = System.Drawing.Color.FromArgb(0, 150, 226);
            this.tbSDays.Name = "tbSDays";
            this.ttHint.SetToolTip(this.tbSDays, resources.GetString("tbSDays.ToolTip"));
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            this.ttHint.SetToolTip(this.label4, resources.GetString("label4.ToolTip"));
            // 
            // tbSSec
            // 
            resources.ApplyResources(this.tbSSec, "tbSSec");
            this.tbSSec.BackColor = System.Drawing.Color.FromArgb(0, 150, 226);
            this.tbSSec.Name = "tbSSec";
            this.ttHint.SetToolTip(this.tbSSec, resources.GetString("tbSSec.ToolTip"));
            // 
            // tbSMinutes
            // 
            resources.ApplyResources(this.tbSMinutes, "tbSMinutes");
            this.tbSMinutes.BackColor = System.Drawing.Color.FromArgb(0, 150, 226);
            this.tbSMinutes.Name = "tbSMinutes";
            this.ttHint.SetToolTip(this.tbSMinutes, resources.GetString("tbSMinutes.ToolTip"));
            // 
            // tbSHours
            // 
            resources.ApplyResources(this.tbSHours, "tbSHours");
            this.tbSHours.BackColor = System.Drawing.Color.FromArgb(0, 150, 226);
            this.tbSHours.Name = "tbSHours";
            this.ttHint.SetToolTip(this.tbSHours, resources.GetString("tbSHours.ToolTip"));
            // 
            // lRNN
            // 
            resources.ApplyResources(this.lRNN, "lRNN");
            this.lRNN.Name = "lRNN";
            this.ttHint.SetToolTip(this.lRNN, resources.GetString("lRNN.ToolTip"));
            // 
            // cRadioOnly
            // 
            resources.ApplyResources(this.cRadioOnly, "cRadioOnly");
            this.cRadioOnly.Name = "cRadioOnly";
            this.ttHint.SetToolTip(this.cRadioOnly, resources.GetString("cRadioOnly.ToolTip"));
            this.cRadioOnly.UseVisualStyleBackColor = true;
            // 
            // cEnableRadio
            // 
            resources.ApplyResources(this.cEnableRadio, "cEnableRadio");
            this.cEnableRadio.Name = "cEnableRadio";
            this.ttHint.SetToolTip(this.cEnableRadio, resources.GetString("cEnableRadio.ToolTip"));
            this.cEnableRadio.UseVisualStyleBackColor = true;
            // 
            // cAutoStart
            // 
            resources.ApplyResources(this.cAutoStart, "cAutoStart");
            this.cAutoStart.Name = "cAutoStart";
            this.ttHint.SetToolTip(this.cAutoStart, resources.GetString("cAutoStart.ToolTip"));
            this.cAutoStart.UseVisualStyleBackColor = true;
            // 
            // gbNote
            // 
            resources.ApplyResources(this.gbNote, "gbNote");
            this.gbNote.Controls.Add(this.tbNote);
            this.gbNote.Controls.Add(this.lNote);
            this.gbNote.Name = "gbNote";
            this.gbNote.TabStop = false;
            this.ttHint.SetToolTip(this.gbNote, resources.GetString("gbNote.ToolTip"));
            // 
            // tbNote
            // 
            resources.ApplyResources(this.tbNote, "tbNote");
            this.tbNote.BackColor = System.Drawing.Color.FromArgb(0, 150, 226);
            this.tbNote.Name = "tbNote";
            this.ttHint.SetToolTip(this.tbNote, resources.GetString("tbNote.ToolTip"));
            // 
            // lNote
            // 
            resources.ApplyResources(this.lNote, "lNote");
            this.lNote.ForeColor = System.Drawing.Color.White;
            this.lNote.Name = "lNote";
            this.ttHint.SetToolTip(this.lNote, resources.GetString("lNote.ToolTip"));
            // 
            // lbError
            // 
            resources.ApplyResources(this.lbError, "lbError");
            this.lbError.BackColor = System.Drawing.Color.FromArgb(152, 51, 39);
            this.lbError.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbError.Name = "lbError";
            this.ttHint.SetToolTip(this.lbError, resources.GetString("lbError.ToolTip"));
            // 
            // gbStep
            // 
            resources.ApplyResources(this.gbStep, "gbStep");
            this.gbStep.Controls.Add(this.lStep);
            this.gbStep.Controls.Add(this.lPSeconds);
            this.gbStep.Controls.Add(this.tbPSec);
            this.gbStep.Controls.Add(this.lPMinutes);
            this.gbStep.Controls.Add(this.tbPMinutes);
            this.gbStep.Controls.Add(this.lPHour);
            this.gbStep.Controls.Add(this.tbPHours);
            this.gbStep.Controls.Add(this.tbPDays);
            this.gbStep.Controls.Add(this.lPDay);
            this.gbStep.Name = "gbStep";
            this.gbStep.TabStop = false;
            this.ttHint.SetToolTip(this.gbStep, resources.GetString("gbStep.ToolTip"));
            // 
            // lStep
            // 
            resources.ApplyResources(this.lStep, "lStep");
            this.lStep.ForeColor = System.Drawing.Color.White;
            this.lStep.Name = "lStep";
            this.ttHint.SetToolTip(this.lStep, resources.GetString("lStep.ToolTip"));
            // 
            // lPSeconds
            // 
            resources.ApplyResources(this.lPSeconds, "lPSeconds");
            this.lPSeconds.Name = "lPSeconds";
            this.ttHint.SetToolTip(this.lPSeconds, resources.GetString("lPSeconds.ToolTip"));
            // 
            // tbPSec
            // 
            resources.ApplyResources(this.tbPSec, "tbPSec");
            this.tbPSec.BackColor = System.Drawing.Color.FromArgb(0, 150, 226);
            this.tbPSec.Name = "tbPSec";
            this.ttHint.SetToolTip(this.tbPSec, resources.GetString("tbPSec.ToolTip"));
            // 
            // lPMinutes
            // 
            resources.ApplyResources(this.lPMinutes, "lPMinutes");
            this.lPMinutes.Name = "lPMinutes";
            this.ttHint.SetToolTip(this.lPMinutes, resources.GetString("lPMinutes.ToolTip"));
            // 
            // tbPMinutes
            // 
            resources.ApplyResources(this.tbPMinutes, "tbPMinutes");
            this.tbPMinutes.BackColor = System.Drawing.Color.FromArgb(0, 150, 226);
            this.tbPMinutes.Name = "tbPMinutes";
            this.ttHint.SetToolTip(this.tbPMinutes, resources.GetString("tbPMinutes.ToolTip"));
            // 
            // lPHour
            // 
            resources.ApplyResources(this.lPHour, "lPHour");
            this.lPHour.Name = "lPHour";
            this.ttHint.SetToolTip(this.lPHour, resources.GetString("lPHour.ToolTip"));
            // 
            // tbPHours
            // 
            resources.ApplyResources(this.tbPHours, "tbPHours");
            this.tbPHours.BackColor = System.Drawing.Color.FromArgb(0, 150, 226);
            this.tbPHours.Name = "tbPHours";
            this.ttHint.SetToolTip(this.tbPHours, resources.GetString("tbPHours.ToolTip"));
            // 
            // tbPDays
            // 
            resources.ApplyResources(this.tbPDays, "tbPDays");
            this.tbPDays.BackColor = System.Drawing.Color.FromArgb(0, 150, 226);
            this.tbPDays.Name = "tbPDays";
            this.ttHint.SetToolTip(this.tbPDays, resources.GetString("tbPDays.ToolTip"));
            // 
            // lPDay
            // 
            resources.ApplyResources(this.lPDay, "lPDay");
            this.lPDay.Name = "lPDay";
            this.ttHint.SetToolTip(this.lPDay, resources.GetString("lPDay.ToolTip"));
            // 
            // gbStart
            // 
            resources.ApplyResources(this.gbStart, "gbStart");
            this.gbStart.Controls.Add(this.lStart);
            this.gbStart.Controls.Add(this.dtStartTime);
            this.gbStart.Controls.Add(this.dtStartDate);
            this.gbStart.Name = "gbStart";
            this.gbStart.TabStop = false;
            this.ttHint.SetToolTip(this.gbStart, resources.GetString("gbStart.ToolTip"));
            // 
            // lStart
            // 
            resources.ApplyResources(this.lStart, "lStart");
            this.lStart.ForeColor = System.Drawing.Color.White;
            this.lStart.Name = "lStart";
            this.ttHint.SetToolTip(this.lStart, resources.GetString("lStart.ToolTip"));
            // 
            // dtStartTime
            // 
            resources.ApplyResources(this.dtStartTime, "dtStartTime");
            this.dtStartTime.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dtStartTime.Name = "dtStartTime";
            this.dtStartTime.ShowUpDown = true;
            this.ttHint.SetToolTip(this.dtStartTime, resources.GetString("dtStartTime.ToolTip"));
            // 
            // dtStartDate
            // 
            resources.ApplyResources(this.dtStartDate, "dtStartDate");
            this.dtStartDate.CalendarMonthBackground = System.Drawing.Color.FromArgb(0, 150, 226);
            this.dtStartDate.CalendarTitleForeColor = System.Drawing.Color.FromArgb(0, 150, 226);
            this.dtStartDate.Name = "dtStartDate";
            this.ttHint.SetToolTip(this.dtStartDate, resources.GetString("dtStartDate.ToolTip"));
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
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(0, 121, 197);
            this.btnClose.FlatAppearance.BorderSize = 0;
            this.btnClose.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnClose.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(0, 150, 226);
            this.btnClose.Image = global::SterilDisk.Properties.Resources.Delete;
            this.btnClose.Name = "btnClose";
            this.ttHint.SetToolTip(this.btnClose, resources.GetString("btnClose.ToolTip"));
            this.btnClose.UseVisualStyleBackColor = false;
            // 
            // ttHint
            // 
            this.ttHint.IsBalloon = true;
            // 
            // tError
            // 
            this.tError.Enabled = true;
            this.tError.Interval = 1000;
            this.tError.Tick += new System.EventHandler(this.tError_Tick);
            // 
            // fStart
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.Controls.Add(this.pSetup);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "fStart";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.ttHint.SetToolTip(this, resources.GetString("$this.ToolTip"));
            this.Load += new System.EventHandler(this.fStart_Load);
            this.pSetup.ResumeLayout(false);
            this.pSetup.PerformLayout();
            this.gbStopAfter.ResumeLayout(false);
            this.gbStopAfter.PerformLayout();
            this.gbNote.ResumeLayout(false);
            this.gbNote.PerformLayout();
            this.gbStep.ResumeLayout(false);
            this.gbStep.PerformLayout();
            this.gbStart.ResumeLayout(false);
            this.gbStart.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private Properties.Settings SDS = new Properties.Settings();
        private System.Windows.Forms.Panel pSetup;
        private System.Windows.Forms.Button btnAccept;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.ToolTip ttHint;
        private System.Windows.Forms.GroupBox gbStart;
        private System.Windows.Forms.DateTimePicker dtStartDate;
        private System.Windows.Forms.DateTimePicker dtStartTime;
        private System.Windows.Forms.GroupBox gbStep;
        private System.Windows.Forms.Label lPDay;
        private System.Windows.Forms.TextBox tbPHours;
        private System.Windows.Forms.TextBox tbPDays;
        private System.Windows.Forms.Label lPMinutes;
        private System.Windows.Forms.TextBox tbPMinutes;
        private System.Windows.Forms.Label lPHour;
        private System.Windows.Forms.Label lPSeconds;
        private System.Windows.Forms.TextBox tbPSec;
        private System.Windows.Forms.Label lbError;
        private System.Windows.Forms.Timer tError;
        private System.Windows.Forms.Label lStep;
        private System.Windows.Forms.Label lStart;
        private System.Windows.Forms.GroupBox gbNote;
        private System.Windows.Forms.Label lNote;
        public System.Windows.Forms.TextBox tbNote;
        public System.Windows.Forms.CheckBox cAutoStart;
        public System.Windows.Forms.CheckBox cEnableRadio;
        public System.Windows.Forms.CheckBox cRadioOnly;
        public System.Windows.Forms.TextBox tbRNN;
        private System.Windows.Forms.GroupBox gbStopAfter;
        private System.Windows.Forms.TextBox tbSSec;
        private System.Windows.Forms.TextBox tbSMinutes;
        private System.Windows.Forms.TextBox tbSHours;
        private System.Windows.Forms.CheckBox cStopAfter;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox tbSDays;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.CheckBox cManualStart;
        public System.Windows.Forms.TextBox tbStartTemperatue;
        public System.Windows.Forms.CheckBox cTemperatureStart;
        public System.Windows.Forms.Label lRNN;
    }
}
