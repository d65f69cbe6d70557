namespace SterilDisk
{
    partial class fManualRecover
    {
        /// <summary>
        /// Variabile di progettazione necessaria.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Pulire le risorse in uso.
        /// </summary>
        /// <param name="disposing">ha valore true se le risorse gestite devono essere eliminate, false in caso contrario.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Codice generato da Progettazione Windows Form

        /// <summary>
        /// Metodo necessario per il supporto della finestra di progettazione. Non modificare
        /// il contenuto del metodo con l'editor di codice.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(fManualRecover));
            this.pSetup = new System.Windows.Forms.Panel();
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
            this.pSetup.SuspendLayout();
            this.gbStep.SuspendLayout();
            this.gbStart.SuspendLayout();
            this.SuspendLayout();
            // 
            // pSetup
            // 
            resources.ApplyResources(this.pSetup, "pSetup");
            this.pSetup.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(121)))), ((int)(((byte)(197)))));
            this.pSetup.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pSetup.Controls.Add(this.gbStep);
            this.pSetup.Controls.Add(this.gbStart);
            this.pSetup.Controls.Add(this.btnAccept);
            this.pSetup.Controls.Add(this.btnClose);
            this.pSetup.Name = "pSetup";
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
            // 
            // lStep
            // 
            resources.ApplyResources(this.lStep, "lStep");
            this.lStep.ForeColor = System.Drawing.Color.White;
            this.lStep.Name = "lStep";
            // 
            // lPSeconds
            // 
            resources.ApplyResources(this.lPSeconds, "lPSeconds");
            this.lPSeconds.Name = "lPSeconds";
            // 
            // tbPSec
            // 
            resources.ApplyResources(this.tbPSec, "tbPSec");
            this.tbPSec.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(150)))), ((int)(((byte)(226)))));
            this.tbPSec.Name = "tbPSec";
            // 
            // lPMinutes
            // 
            resources.ApplyResources(this.lPMinutes, "lPMinutes");
            this.lPMinutes.Name = "lPMinutes";
            // 
            // tbPMinutes
            // 
            resources.ApplyResources(this.tbPMinutes, "tbPMinutes");
            this.tbPMinutes.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(150)))), ((int)(((byte)(226)))));
            this.tbPMinutes.Name = "tbPMinutes";
            // 
            // lPHour
            // 
            resources.ApplyResources(this.lPHour, "lPHour");
            this.lPHour.Name = "lPHour";
            // 
            // tbPHours
            // 
            resources.ApplyResources(this.tbPHours, "tbPHours");
            this.tbPHours.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(150)))), ((int)(((byte)(226)))));
            this.tbPHours.Name = "tbPHours";
            // 
            // tbPDays
            // 
            resources.ApplyResources(this.tbPDays, "tbPDays");
            this.tbPDays.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(150)))), ((int)(((byte)(226)))));
            this.tbPDays.Name = "tbPDays";
            // 
            // lPDay
            // 
            resources.ApplyResources(this.lPDay, "lPDay");
            this.lPDay.Name = "lPDay";
            // 
            // gbStart
            // 
            resources.ApplyResources(this.gbStart, "gbStart");
            this.gbStart.Controls.Add(this.lStart);
            this.gbStart.Controls.Add(this.dtStartTime);
            this.gbStart.Controls.Add(this.dtStartDate);
            this.gbStart.Name = "gbStart";
            this.gbStart.TabStop = false;
            // 
            // lStart
            // 
            resources.ApplyResources(this.lStart, "lStart");
            this.lStart.ForeColor = System.Drawing.Color.White;
            this.lStart.Name = "lStart";
            // 
            // dtStartTime
            // 
            resources.ApplyResources(this.dtStartTime, "dtStartTime");
            this.dtStartTime.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dtStartTime.Name = "dtStartTime";
            this.dtStartTime.ShowUpDown = true;
            // 
            // dtStartDate
            // 
            resources.ApplyResources(this.dtStartDate, "dtStartDate");
            this.dtStartDate.CalendarMonthBackground = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(150)))), ((int)(((byte)(226)))));
            this.dtStartDate.CalendarTitleForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(150)))), ((int)(((byte)(226)))));
            this.dtStartDate.Name = "dtStartDate";
            // 
            // btnAccept
            // 
            resources.ApplyResources(this.btnAccept, "btnAccept");
            this.btnAccept.BackColor = System.Drawing.Color.Transparent;
            this.btnAccept.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(121)))), ((int)(((byte)(197)))));
            this.btnAccept.FlatAppearance.BorderSize = 0;
            this.btnAccept.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnAccept.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(150)))), ((int)(((byte)(226)))));
            this.btnAccept.Image = global::SterilDisk.Properties.Resources.Check;
            this.btnAccept.Name = "btnAccept";
            this.btnAccept.UseVisualStyleBackColor = false;
            this.btnAccept.Click += new System.EventHandler(this.btnAccept_Click);
            // 
            // btnClose
            // 
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.BackColor = System.Drawing.Color.Transparent;
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(121)))), ((int)(((byte)(197)))));
            this.btnClose.FlatAppearance.BorderSize = 0;
            this.btnClose.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnClose.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(150)))), ((int)(((byte)(226)))));
            this.btnClose.Image = global::SterilDisk.Properties.Resources.Delete;
            this.btnClose.Name = "btnClose";
            this.btnClose.UseVisualStyleBackColor = false;
            // 
            // fManualRecover
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.Controls.Add(this.pSetup);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "fManualRecover";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.pSetup.ResumeLayout(false);
            this.gbStep.ResumeLayout(false);
            this.gbStep.PerformLayout();
            this.gbStart.ResumeLayout(false);
            this.gbStart.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pSetup;
        private System.Windows.Forms.GroupBox gbStep;
        private System.Windows.Forms.Label lStep;
        private System.Windows.Forms.Label lPSeconds;
        private System.Windows.Forms.TextBox tbPSec;
        private System.Windows.Forms.Label lPMinutes;
        private System.Windows.Forms.TextBox tbPMinutes;
        private System.Windows.Forms.Label lPHour;
        private System.Windows.Forms.TextBox tbPHours;
        private System.Windows.Forms.TextBox tbPDays;
        private System.Windows.Forms.Label lPDay;
        private System.Windows.Forms.GroupBox gbStart;
        private System.Windows.Forms.Label lStart;
        private System.Windows.Forms.DateTimePicker dtStartTime;
        private System.Windows.Forms.DateTimePicker dtStartDate;
        private System.Windows.Forms.Button btnAccept;
        private System.Windows.Forms.Button btnClose;
    }
}
