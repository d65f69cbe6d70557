namespace SterilDisk
{
    partial class fArchive
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(fArchive));
            this.ttHint = new System.Windows.Forms.ToolTip(this.components);
            this.rSD = new System.Windows.Forms.RadioButton();
            this.rSS = new System.Windows.Forms.RadioButton();
            this.btnAccept = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.pSetup = new System.Windows.Forms.Panel();
            this.gbRadio = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.lbRadio = new System.Windows.Forms.ListBox();
            this.gbMission = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.lbArchive = new System.Windows.Forms.ListBox();
            this.gbTempMode = new System.Windows.Forms.GroupBox();
            this.lSorting = new System.Windows.Forms.Label();
            this.pSetup.SuspendLayout();
            this.gbRadio.SuspendLayout();
            this.gbMission.SuspendLayout();
            this.gbTempMode.SuspendLayout();
            this.SuspendLayout();
            // 
            // ttHint
            // 
            this.ttHint.IsBalloon = true;
            // 
            // rSD
            // 
            resources.ApplyResources(this.rSD, "rSD");
            this.rSD.Name = "rSD";
            this.ttHint.SetToolTip(this.rSD, resources.GetString("rSD.ToolTip"));
            this.rSD.Click += new System.EventHandler(this.rSD_Click);
            // 
            // rSS
            // 
            resources.ApplyResources(this.rSS, "rSS");
            this.rSS.Checked = true;
            this.rSS.Name = "rSS";
            this.rSS.TabStop = true;
            this.ttHint.SetToolTip(this.rSS, resources.GetString("rSS.ToolTip"));
            this.rSS.Click += new System.EventHandler(this.rSS_Click);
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
            // btnDelete
            // 
            resources.ApplyResources(this.btnDelete, "btnDelete");
            this.btnDelete.BackColor = System.Drawing.Color.Transparent;
            this.btnDelete.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(0, 121, 197);
            this.btnDelete.FlatAppearance.BorderSize = 0;
            this.btnDelete.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnDelete.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(0, 150, 226);
            this.btnDelete.Image = global::SterilDisk.Properties.Resources.Stop;
            this.btnDelete.Name = "btnDelete";
            this.ttHint.SetToolTip(this.btnDelete, resources.GetString("btnDelete.ToolTip"));
            this.btnDelete.UseVisualStyleBackColor = false;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // pSetup
            // 
            resources.ApplyResources(this.pSetup, "pSetup");
            this.pSetup.BackColor = System.Drawing.Color.FromArgb(0, 121, 197);
            this.pSetup.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pSetup.Controls.Add(this.gbRadio);
            this.pSetup.Controls.Add(this.gbMission);
            this.pSetup.Controls.Add(this.btnDelete);
            this.pSetup.Controls.Add(this.btnAccept);
            this.pSetup.Controls.Add(this.btnClose);
            this.pSetup.Name = "pSetup";
            this.ttHint.SetToolTip(this.pSetup, resources.GetString("pSetup.ToolTip"));
            // 
            // gbRadio
            // 
            resources.ApplyResources(this.gbRadio, "gbRadio");
            this.gbRadio.Controls.Add(this.label2);
            this.gbRadio.Controls.Add(this.lbRadio);
            this.gbRadio.Name = "gbRadio";
            this.gbRadio.TabStop = false;
            this.ttHint.SetToolTip(this.gbRadio, resources.GetString("gbRadio.ToolTip"));
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.ForeColor = System.Drawing.Color.White;
            this.label2.Name = "label2";
            this.ttHint.SetToolTip(this.label2, resources.GetString("label2.ToolTip"));
            // 
            // lbRadio
            // 
            resources.ApplyResources(this.lbRadio, "lbRadio");
            this.lbRadio.FormattingEnabled = true;
            this.lbRadio.Name = "lbRadio";
            this.ttHint.SetToolTip(this.lbRadio, resources.GetString("lbRadio.ToolTip"));
            this.lbRadio.Enter += new System.EventHandler(this.lbRadio_Enter);
            // 
            // gbMission
            // 
            resources.ApplyResources(this.gbMission, "gbMission");
            this.gbMission.Controls.Add(this.label1);
            this.gbMission.Controls.Add(this.lbArchive);
            this.gbMission.Controls.Add(this.gbTempMode);
            this.gbMission.Name = "gbMission";
            this.gbMission.TabStop = false;
            this.ttHint.SetToolTip(this.gbMission, resources.GetString("gbMission.ToolTip"));
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Name = "label1";
            this.ttHint.SetToolTip(this.label1, resources.GetString("label1.ToolTip"));
            // 
            // lbArchive
            // 
            resources.ApplyResources(this.lbArchive, "lbArchive");
            this.lbArchive.FormattingEnabled = true;
            this.lbArchive.Name = "lbArchive";
            this.lbArchive.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.ttHint.SetToolTip(this.lbArchive, resources.GetString("lbArchive.ToolTip"));
            this.lbArchive.DoubleClick += new System.EventHandler(this.btnAccept_Click);
            this.lbArchive.Enter += new System.EventHandler(this.lbArchive_Enter);
            // 
            // gbTempMode
            // 
            resources.ApplyResources(this.gbTempMode, "gbTempMode");
            this.gbTempMode.BackColor = System.Drawing.Color.FromArgb(0, 121, 197);
            this.gbTempMode.Controls.Add(this.lSorting);
            this.gbTempMode.Controls.Add(this.rSD);
            this.gbTempMode.Controls.Add(this.rSS);
            this.gbTempMode.Name = "gbTempMode";
            this.gbTempMode.TabStop = false;
            this.ttHint.SetToolTip(this.gbTempMode, resources.GetString("gbTempMode.ToolTip"));
            // 
            // lSorting
            // 
            resources.ApplyResources(this.lSorting, "lSorting");
            this.lSorting.ForeColor = System.Drawing.Color.White;
            this.lSorting.Name = "lSorting";
            this.ttHint.SetToolTip(this.lSorting, resources.GetString("lSorting.ToolTip"));
            // 
            // fArchive
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.Controls.Add(this.pSetup);
            this.Name = "fArchive";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.ttHint.SetToolTip(this, resources.GetString("$this.ToolTip"));
            this.pSetup.ResumeLayout(false);
            this.gbRadio.ResumeLayout(false);
            this.gbRadio.PerformLayout();
            this.gbMission.ResumeLayout(false);
            this.gbMission.PerformLayout();
            this.gbTempMode.ResumeLayout(false);
            this.gbTempMode.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.ToolTip ttHint;
        private System.Windows.Forms.Panel pSetup;
        private System.Windows.Forms.Button btnAccept;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.ListBox lbArchive;
        private System.Windows.Forms.GroupBox gbTempMode;
        private System.Windows.Forms.Label lSorting;
        public System.Windows.Forms.RadioButton rSD;
        public System.Windows.Forms.RadioButton rSS;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.GroupBox gbMission;
        private System.Windows.Forms.GroupBox gbRadio;
        private System.Windows.Forms.ListBox lbRadio;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
    }
}
