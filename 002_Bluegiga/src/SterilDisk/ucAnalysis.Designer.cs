namespace SterilDisk
{
    partial class ucAnalysis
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucAnalysis));
            this.tbName = new System.Windows.Forms.TextBox();
            this.lName = new System.Windows.Forms.Label();
            this.epError = new System.Windows.Forms.ErrorProvider(this.components);
            this.tbZ = new System.Windows.Forms.TextBox();
            this.lZ = new System.Windows.Forms.Label();
            this.tbN = new System.Windows.Forms.TextBox();
            this.lN = new System.Windows.Forms.Label();
            this.tbCutoff = new System.Windows.Forms.TextBox();
            this.lCutoff = new System.Windows.Forms.Label();
            this.lZUnit = new System.Windows.Forms.Label();
            this.lNUnit = new System.Windows.Forms.Label();
            this.lCutoffUnit = new System.Windows.Forms.Label();
            this.tbLabel = new System.Windows.Forms.TextBox();
            this.lLabel = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.epError)).BeginInit();
            this.SuspendLayout();
            // 
            // tbName
            // 
            resources.ApplyResources(this.tbName, "tbName");
            this.tbName.Name = "tbName";
            // 
            // lName
            // 
            resources.ApplyResources(this.lName, "lName");
            this.lName.Name = "lName";
            // 
            // epError
            // 
            this.epError.ContainerControl = this;
            // 
            // tbZ
            // 
            resources.ApplyResources(this.tbZ, "tbZ");
            this.tbZ.Name = "tbZ";
            // 
            // lZ
            // 
            resources.ApplyResources(this.lZ, "lZ");
            this.lZ.Name = "lZ";
            // 
            // tbN
            // 
            resources.ApplyResources(this.tbN, "tbN");
            this.tbN.Name = "tbN";
            // 
            // lN
            // 
            resources.ApplyResources(this.lN, "lN");
            this.lN.Name = "lN";
            // 
            // tbCutoff
            // 
            resources.ApplyResources(this.tbCutoff, "tbCutoff");
            this.tbCutoff.Name = "tbCutoff";
            // 
            // lCutoff
            // 
            resources.ApplyResources(this.lCutoff, "lCutoff");
            this.lCutoff.Name = "lCutoff";
            // 
            // lZUnit
            // 
            resources.ApplyResources(this.lZUnit, "lZUnit");
            this.lZUnit.Name = "lZUnit";
            // 
            // lNUnit
            // 
            resources.ApplyResources(this.lNUnit, "lNUnit");
            this.lNUnit.Name = "lNUnit";
            // 
            // lCutoffUnit
            // 
            resources.ApplyResources(this.lCutoffUnit, "lCutoffUnit");
            this.lCutoffUnit.Name = "lCutoffUnit";
            // 
            // tbLabel
            // 
            resources.ApplyResources(this.tbLabel, "tbLabel");
            this.tbLabel.Name = "tbLabel";
            // 
            // lLabel
            // 
            resources.ApplyResources(this.lLabel, "lLabel");
            this.lLabel.Name = "lLabel";
            // 
            // ucAnalysis
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.tbLabel);
            this.Controls.Add(this.lLabel);
            this.Controls.Add(this.lCutoffUnit);
            this.Controls.Add(this.lNUnit);
            this.Controls.Add(this.lZUnit);
            this.Controls.Add(this.tbCutoff);
            this.Controls.Add(this.lCutoff);
            this.Controls.Add(this.tbN);
            this.Controls.Add(this.lN);
            this.Controls.Add(this.tbZ);
            this.Controls.Add(this.lZ);
            this.Controls.Add(this.tbName);
            this.Controls.Add(this.lName);
            this.Name = "ucAnalysis";
            ((System.ComponentModel.ISupportInitialize)(this.epError)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox tbName;
        private System.Windows.Forms.Label lName;
        private System.Windows.Forms.ErrorProvider epError;
        private System.Windows.Forms.TextBox tbCutoff;
        private System.Windows.Forms.Label lCutoff;
        private System.Windows.Forms.TextBox tbN;
        private System.Windows.Forms.Label lN;
        private System.Windows.Forms.TextBox tbZ;
        private System.Windows.Forms.Label lZ;
        private System.Windows.Forms.Label lZUnit;
        private System.Windows.Forms.Label lCutoffUnit;
        private System.Windows.Forms.Label lNUnit;
        private System.Windows.Forms.TextBox tbLabel;
        private System.Windows.Forms.Label lLabel;


    }
}
