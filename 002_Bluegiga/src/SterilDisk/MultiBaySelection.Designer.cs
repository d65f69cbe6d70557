namespace SterilDisk
{
    partial class MultiBaySelection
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MultiBaySelection));
            this.bay1 = new MultiBay.Bay();
            this.bRescan = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // bay1
            // 
            this.bay1.Enable = true;
            resources.ApplyResources(this.bay1, "bay1");
            this.bay1.Name = "bay1";
            // 
            // bRescan
            // 
            resources.ApplyResources(this.bRescan, "bRescan");
            this.bRescan.Name = "bRescan";
            this.bRescan.UseVisualStyleBackColor = true;
            this.bRescan.Click += new System.EventHandler(this.bRescan_Click);
            // 
            // MultiBaySelection
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.bRescan);
            this.Controls.Add(this.bay1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "MultiBaySelection";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MultiBaySelection_FormClosing);
            this.ResumeLayout(false);

        }

        private MultiBay.Bay bay1;
        private System.Windows.Forms.Button bRescan;
    }
}
