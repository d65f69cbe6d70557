namespace SterilDisk
{
    partial class ucProfile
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucProfile));
            this.lMaxT = new System.Windows.Forms.Label();
            this.tbMaxT = new System.Windows.Forms.TextBox();
            this.epError = new System.Windows.Forms.ErrorProvider(this.components);
            this.tbMaxP = new System.Windows.Forms.TextBox();
            this.lMaxP = new System.Windows.Forms.Label();
            this.tbName = new System.Windows.Forms.TextBox();
            this.lName = new System.Windows.Forms.Label();
            this.ttHint = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.epError)).BeginInit();
            this.SuspendLayout();
            // 
            // lMaxT
            // 
            resources.ApplyResources(this.lMaxT, "lMaxT");
            this.epError.SetError(this.lMaxT, resources.GetString("lMaxT.Error"));
            this.epError.SetIconAlignment(this.lMaxT, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lMaxT.IconAlignment"))));
            this.epError.SetIconPadding(this.lMaxT, ((int)(resources.GetObject("lMaxT.IconPadding"))));
            this.lMaxT.Name = "lMaxT";
            this.ttHint.SetToolTip(this.lMaxT, resources.GetString("lMaxT.ToolTip"));
            // 
            // tbMaxT
            // 
            resources.ApplyResources(this.tbMaxT, "tbMaxT");
            this.epError.SetError(this.tbMaxT, resources.GetString("tbMaxT.Error"));
            this.epError.SetIconAlignment(this.tbMaxT, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("tbMaxT.IconAlignment"))));
            this.epError.SetIconPadding(this.tbMaxT, ((int)(resources.GetObject("tbMaxT.IconPadding"))));
            this.tbMaxT.Name = "tbMaxT";
            this.ttHint.SetToolTip(this.tbMaxT, resources.GetString("tbMaxT.ToolTip"));
            // 
            // epError
            // 
            this.epError.ContainerControl = this;
            resources.ApplyResources(this.epError, "epError");
            // 
            // tbMaxP
            // 
            resources.ApplyResources(this.tbMaxP, "tbMaxP");
            this.epError.SetError(this.tbMaxP, resources.GetString("tbMaxP.Error"));
            this.epError.SetIconAlignment(this.tbMaxP, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("tbMaxP.IconAlignment"))));
            this.epError.SetIconPadding(this.tbMaxP, ((int)(resources.GetObject("tbMaxP.IconPadding"))));
            this.tbMaxP.Name = "tbMaxP";
            this.ttHint.SetToolTip(this.tbMaxP, resources.GetString("tbMaxP.ToolTip"));
            // 
            // lMaxP
            // 
            resources.ApplyResources(this.lMaxP, "lMaxP");
            this.epError.SetError(this.lMaxP, resources.GetString("lMaxP.Error"));
            this.epError.SetIconAlignment(this.lMaxP, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lMaxP.IconAlignment"))));
            this.epError.SetIconPadding(this.lMaxP, ((int)(resources.GetObject("lMaxP.IconPadding"))));
            this.lMaxP.Name = "lMaxP";
            this.ttHint.SetToolTip(this.lMaxP, resources.GetString("lMaxP.ToolTip"));
            // 
            // tbName
            // 
            resources.ApplyResources(this.tbName, "tbName");
            this.epError.SetError(this.tbName, resources.GetString("tbName.Error"));
            this.epError.SetIconAlignment(this.tbName, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("tbName.IconAlignment"))));
            this.epError.SetIconPadding(this.tbName, ((int)(resources.GetObject("tbName.IconPadding"))));
            this.tbName.Name = "tbName";
            this.ttHint.SetToolTip(this.tbName, resources.GetString("tbName.ToolTip"));
            // 
            // lName
            // 
            resources.ApplyResources(this.lName, "lName");
            this.epError.SetError(this.lName, resources.GetString("lName.Error"));
            this.epError.SetIconAlignment(this.lName, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lName.IconAlignment"))));
            this.epError.SetIconPadding(this.lName, ((int)(resources.GetObject("lName.IconPadding"))));
            this.lName.Name = "lName";
            this.ttHint.SetToolTip(this.lName, resources.GetString("lName.ToolTip"));
            // 
            // ucProfile
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tbName);
            this.Controls.Add(this.lName);
            this.Controls.Add(this.tbMaxP);
            this.Controls.Add(this.lMaxP);
            this.Controls.Add(this.tbMaxT);
            this.Controls.Add(this.lMaxT);
            this.epError.SetError(this, resources.GetString("$this.Error"));
            this.epError.SetIconAlignment(this, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("$this.IconAlignment"))));
            this.epError.SetIconPadding(this, ((int)(resources.GetObject("$this.IconPadding"))));
            this.Name = "ucProfile";
            this.ttHint.SetToolTip(this, resources.GetString("$this.ToolTip"));
            ((System.ComponentModel.ISupportInitialize)(this.epError)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label lMaxT;
        private System.Windows.Forms.TextBox tbMaxT;
        private System.Windows.Forms.ErrorProvider epError;
        private System.Windows.Forms.TextBox tbMaxP;
        private System.Windows.Forms.Label lMaxP;
        private System.Windows.Forms.TextBox tbName;
        private System.Windows.Forms.Label lName;
        private System.Windows.Forms.ToolTip ttHint;
    }
}
