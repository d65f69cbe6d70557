/*
 * Borderless dialog choosing time or temperature analysis with a threshold field; Accept returns
 * OK, Close returns Cancel, and sizes and text come from resources.
 */
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

namespace SterilDisk
{
    public class fAnalysisType : Form
    {
        private Panel pSetup;
        private Button btnAccept;
        private Button btnClose;
        private RadioButton rTime;
        /// <summary>
        /// Public so the caller reads these after OK; rTime starts checked.
        /// </summary>
        public TextBox tbTreshold;
        public RadioButton rTemp;
        private IContainer components = null;

        public fAnalysisType()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(fAnalysisType));
            this.pSetup = new Panel();
            this.tbTreshold = new TextBox();
            this.rTemp = new RadioButton();
            this.rTime = new RadioButton();
            this.btnAccept = new Button();
            this.btnClose = new Button();
            this.pSetup.SuspendLayout();
            this.SuspendLayout();
            // 
            // pSetup
            // 
            resources.ApplyResources(this.pSetup, "pSetup");
            this.pSetup.BackColor = Color.FromArgb(0, 121, 197);
            this.pSetup.BorderStyle = BorderStyle.FixedSingle;
            this.pSetup.Controls.Add(this.tbTreshold);
            this.pSetup.Controls.Add(this.rTemp);
            this.pSetup.Controls.Add(this.rTime);
            this.pSetup.Controls.Add(this.btnAccept);
            this.pSetup.Controls.Add(this.btnClose);
            this.pSetup.Name = "pSetup";
            // 
            // tbTreshold
            // 
            resources.ApplyResources(this.tbTreshold, "tbTreshold");
            this.tbTreshold.Name = "tbTreshold";
            // 
            // rTemp
            // 
            resources.ApplyResources(this.rTemp, "rTemp");
            this.rTemp.Name = "rTemp";
            this.rTemp.TabStop = true;
            this.rTemp.UseVisualStyleBackColor = true;
            // 
            // rTime
            // 
            resources.ApplyResources(this.rTime, "rTime");
            this.rTime.Checked = true;
            this.rTime.Name = "rTime";
            this.rTime.TabStop = true;
            this.rTime.UseVisualStyleBackColor = true;
            // 
            // btnAccept
            // 
            resources.ApplyResources(this.btnAccept, "btnAccept");
            this.btnAccept.BackColor = Color.Transparent;
            this.btnAccept.DialogResult = DialogResult.OK;
            this.btnAccept.FlatAppearance.BorderColor = Color.FromArgb(0, 121, 197);
            this.btnAccept.FlatAppearance.BorderSize = 0;
            this.btnAccept.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.btnAccept.FlatAppearance.MouseOverBackColor = Color.FromArgb(0, 150, 226);
            this.btnAccept.Image = global::SterilDisk.Properties.Resources.Check;
            this.btnAccept.Name = "btnAccept";
            this.btnAccept.UseVisualStyleBackColor = false;
            // 
            // btnClose
            // 
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.BackColor = Color.Transparent;
            this.btnClose.DialogResult = DialogResult.Cancel;
            this.btnClose.FlatAppearance.BorderColor = Color.FromArgb(0, 121, 197);
            this.btnClose.FlatAppearance.BorderSize = 0;
            this.btnClose.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.btnClose.FlatAppearance.MouseOverBackColor = Color.FromArgb(0, 150, 226);
            this.btnClose.Image = global::SterilDisk.Properties.Resources.Delete;
            this.btnClose.Name = "btnClose";
            this.btnClose.UseVisualStyleBackColor = false;
            // 
            // fAnalysisType
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.Black;
            this.Controls.Add(this.pSetup);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "fAnalysisType";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.pSetup.ResumeLayout(false);
            this.pSetup.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
