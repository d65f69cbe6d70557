namespace SterilDisk
{
    partial class ucAnalysisSmall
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucAnalysisSmall));
            this.gbAnalysis = new System.Windows.Forms.GroupBox();
            this.lCutoffUnit = new System.Windows.Forms.Label();
            this.lNUnit = new System.Windows.Forms.Label();
            this.lZUnit = new System.Windows.Forms.Label();
            this.tbCutoff = new System.Windows.Forms.TextBox();
            this.lCutoff = new System.Windows.Forms.Label();
            this.tbN = new System.Windows.Forms.TextBox();
            this.lN = new System.Windows.Forms.Label();
            this.tbZ = new System.Windows.Forms.TextBox();
            this.lZ = new System.Windows.Forms.Label();
            this.gbAnalysis.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbAnalysis
            // 
            resources.ApplyResources(this.gbAnalysis, "gbAnalysis");
            this.gbAnalysis.Controls.Add(this.lCutoffUnit);
            this.gbAnalysis.Controls.Add(this.lNUnit);
            this.gbAnalysis.Controls.Add(this.lZUnit);
            this.gbAnalysis.Controls.Add(this.tbCutoff);
            this.gbAnalysis.Controls.Add(this.lCutoff);
            this.gbAnalysis.Controls.Add(this.tbN);
            this.gbAnalysis.Controls.Add(this.lN);
            this.gbAnalysis.Controls.Add(this.tbZ);
            this.gbAnalysis.Controls.Add(this.lZ);
            this.gbAnalysis.Name = "gbAnalysis";
            this.gbAnalysis.TabStop = false;
            // 
            // lCutoffUnit
            // 
            resources.ApplyResources(this.lCutoffUnit, "lCutoffUnit");
            this.lCutoffUnit.Name = "lCutoffUnit";
            // 
            // lNUnit
            // 
            resources.ApplyResources(this.lNUnit, "lNUnit");
            this.lNUnit.Name = "lNUnit";
            // 
            // lZUnit
            // 
            resources.ApplyResources(this.lZUnit, "lZUnit");
            this.lZUnit.Name = "lZUnit";
            // 
            // tbCutoff
            // 
            resources.ApplyResources(this.tbCutoff, "tbCutoff");
            this.tbCutoff.Name = "tbCutoff";
            this.tbCutoff.ReadOnly = true;
            // 
            // lCutoff
            // 
            resources.ApplyResources(this.lCutoff, "lCutoff");
            this.lCutoff.Name = "lCutoff";
            // 
            // tbN
            // 
            resources.ApplyResources(this.tbN, "tbN");
            this.tbN.Name = "tbN";
            this.tbN.ReadOnly = true;
            // 
            // lN
            // 
            resources.ApplyResources(this.lN, "lN");
            this.lN.Name = "lN";
            // 
            // tbZ
            // 
            resources.ApplyResources(this.tbZ, "tbZ");
            this.tbZ.Name = "tbZ";
            this.tbZ.ReadOnly = true;
            // 
            // lZ
            // 
            resources.ApplyResources(this.lZ, "lZ");
            this.lZ.Name = "lZ";
            // 
            // ucAnalysisSmall
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.gbAnalysis);
            this.Name = "ucAnalysisSmall";
            this.gbAnalysis.ResumeLayout(false);
            this.gbAnalysis.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox gbAnalysis;
        private System.Windows.Forms.Label lCutoffUnit;
        private System.Windows.Forms.Label lNUnit;
        private System.Windows.Forms.Label lZUnit;
        private System.Windows.Forms.TextBox tbCutoff;
        private System.Windows.Forms.Label lCutoff;
        private System.Windows.Forms.TextBox tbN;
        private System.Windows.Forms.Label lN;
        private System.Windows.Forms.TextBox tbZ;
        private System.Windows.Forms.Label lZ;
    }
}
