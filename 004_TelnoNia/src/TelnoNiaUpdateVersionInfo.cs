/*
 * Shows an update's version, archive size and release notes in a user control whose layout and
 * captions come from its resource file. Set fills the value controls from a
 * TelnoNiaUpdate.VersionInfo, whose Version and Notes must not be null.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace TelnoNia
{
    /// <summary>
    /// Shows the version, size and release notes of an update.
    /// </summary>
    public class TelnoNiaUpdateVersionInfo : System.Windows.Forms.UserControl
    {
        private System.Windows.Forms.PictureBox pbLogo;
        private System.Windows.Forms.GroupBox gbTelnoNiaUpdateVersionInfo;
        private System.Windows.Forms.TextBox tbTelnoNiaUpdateReleaseNoteTitle;
        private System.Windows.Forms.Label lTelnoNiaUpdateReleaseNoteTitle;
        private System.Windows.Forms.Label lTelnoNiaUpdateSizeValue;
        private System.Windows.Forms.Label lTelnoNiaUpdateSizeTitle;
        private System.Windows.Forms.Label lTelnoNiaUpdateVersionValue;
        private System.Windows.Forms.Label lTelnoNiaUpdateVersionTitle;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TelnoNiaUpdateVersionInfo));
            this.pbLogo = new System.Windows.Forms.PictureBox();
            this.gbTelnoNiaUpdateVersionInfo = new System.Windows.Forms.GroupBox();
            this.tbTelnoNiaUpdateReleaseNoteTitle = new System.Windows.Forms.TextBox();
            this.lTelnoNiaUpdateReleaseNoteTitle = new System.Windows.Forms.Label();
            this.lTelnoNiaUpdateSizeValue = new System.Windows.Forms.Label();
            this.lTelnoNiaUpdateVersionValue = new System.Windows.Forms.Label();
            this.lTelnoNiaUpdateSizeTitle = new System.Windows.Forms.Label();
            this.lTelnoNiaUpdateVersionTitle = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pbLogo)).BeginInit();
            this.gbTelnoNiaUpdateVersionInfo.SuspendLayout();
            this.SuspendLayout();
            // 
            // pbLogo
            // 
            resources.ApplyResources(this.pbLogo, "pbLogo");
            this.pbLogo.Name = "pbLogo";
            this.pbLogo.TabStop = false;
            // 
            // gbTelnoNiaUpdateVersionInfo
            // 
            resources.ApplyResources(this.gbTelnoNiaUpdateVersionInfo, "gbTelnoNiaUpdateVersionInfo");
            this.gbTelnoNiaUpdateVersionInfo.Controls.Add(this.tbTelnoNiaUpdateReleaseNoteTitle);
            this.gbTelnoNiaUpdateVersionInfo.Controls.Add(this.lTelnoNiaUpdateReleaseNoteTitle);
            this.gbTelnoNiaUpdateVersionInfo.Name = "gbTelnoNiaUpdateVersionInfo";
            this.gbTelnoNiaUpdateVersionInfo.TabStop = false;
            // 
            // tbTelnoNiaUpdateReleaseNoteTitle
            // 
            resources.ApplyResources(this.tbTelnoNiaUpdateReleaseNoteTitle, "tbTelnoNiaUpdateReleaseNoteTitle");
            this.tbTelnoNiaUpdateReleaseNoteTitle.Name = "tbTelnoNiaUpdateReleaseNoteTitle";
            this.tbTelnoNiaUpdateReleaseNoteTitle.ReadOnly = true;
            // 
            // lTelnoNiaUpdateReleaseNoteTitle
            // 
            resources.ApplyResources(this.lTelnoNiaUpdateReleaseNoteTitle, "lTelnoNiaUpdateReleaseNoteTitle");
            this.lTelnoNiaUpdateReleaseNoteTitle.Name = "lTelnoNiaUpdateReleaseNoteTitle";
            // 
            // lTelnoNiaUpdateSizeValue
            // 
            resources.ApplyResources(this.lTelnoNiaUpdateSizeValue, "lTelnoNiaUpdateSizeValue");
            this.lTelnoNiaUpdateSizeValue.Name = "lTelnoNiaUpdateSizeValue";
            // 
            // lTelnoNiaUpdateVersionValue
            // 
            resources.ApplyResources(this.lTelnoNiaUpdateVersionValue, "lTelnoNiaUpdateVersionValue");
            this.lTelnoNiaUpdateVersionValue.Name = "lTelnoNiaUpdateVersionValue";
            // 
            // lTelnoNiaUpdateSizeTitle
            // 
            resources.ApplyResources(this.lTelnoNiaUpdateSizeTitle, "lTelnoNiaUpdateSizeTitle");
            this.lTelnoNiaUpdateSizeTitle.Name = "lTelnoNiaUpdateSizeTitle";
            // 
            // lTelnoNiaUpdateVersionTitle
            // 
            resources.ApplyResources(this.lTelnoNiaUpdateVersionTitle, "lTelnoNiaUpdateVersionTitle");
            this.lTelnoNiaUpdateVersionTitle.Name = "lTelnoNiaUpdateVersionTitle";
            // 
            // TelnoNiaUpdateVersionInfo
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.lTelnoNiaUpdateSizeValue);
            this.Controls.Add(this.lTelnoNiaUpdateVersionTitle);
            this.Controls.Add(this.lTelnoNiaUpdateSizeTitle);
            this.Controls.Add(this.pbLogo);
            this.Controls.Add(this.lTelnoNiaUpdateVersionValue);
            this.Controls.Add(this.gbTelnoNiaUpdateVersionInfo);
            this.Name = "TelnoNiaUpdateVersionInfo";
            ((System.ComponentModel.ISupportInitialize)(this.pbLogo)).EndInit();
            this.gbTelnoNiaUpdateVersionInfo.ResumeLayout(false);
            this.gbTelnoNiaUpdateVersionInfo.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public TelnoNiaUpdateVersionInfo()
        {
            InitializeComponent();
        }

        public void Set(TelnoNiaUpdate.VersionInfo versionInfo)
        {
            lTelnoNiaUpdateVersionValue.Text = versionInfo.Version.ToString();
            // Shifting by 20 gives whole mebibytes, rounded down: 5,767,168 bytes shows 5 Mb, and
            // anything under 1,048,576 bytes shows 0 Mb.
            lTelnoNiaUpdateSizeValue.Text = (versionInfo.Size >> 20).ToString() + " Mb";
            // Notes holds one entry per line, split on \n into the text box lines.
            tbTelnoNiaUpdateReleaseNoteTitle.Lines = versionInfo.Notes.Split('\n');
        }
    }
}
