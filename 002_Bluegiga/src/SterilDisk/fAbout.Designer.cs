namespace SterilDisk
{
    partial class fAbout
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
            this.pAbout = new System.Windows.Forms.Panel();
            this.lProduct = new System.Windows.Forms.Label();
            this.lVersion = new System.Windows.Forms.Label();
            this.lCompany = new System.Windows.Forms.Label();
            this.bOk = new System.Windows.Forms.Button();
            this.pAbout.SuspendLayout();
            this.SuspendLayout();
            // 
            // pAbout
            // 
            this.pAbout.BackColor = System.Drawing.Color.FromArgb(0, 121, 197);
            this.pAbout.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pAbout.Controls.Add(this.lProduct);
            this.pAbout.Controls.Add(this.lVersion);
            this.pAbout.Controls.Add(this.lCompany);
            this.pAbout.Controls.Add(this.bOk);
            this.pAbout.Location = new System.Drawing.Point(1, 1);
            this.pAbout.Name = "pAbout";
            this.pAbout.Size = new System.Drawing.Size(298, 148);
            this.pAbout.TabIndex = 0;
            // 
            // lProduct
            // 
            this.lProduct.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold);
            this.lProduct.ForeColor = System.Drawing.Color.White;
            this.lProduct.Location = new System.Drawing.Point(10, 10);
            this.lProduct.Name = "lProduct";
            this.lProduct.Size = new System.Drawing.Size(276, 26);
            this.lProduct.TabIndex = 1;
            // 
            // lVersion
            // 
            this.lVersion.ForeColor = System.Drawing.Color.White;
            this.lVersion.Location = new System.Drawing.Point(10, 44);
            this.lVersion.Name = "lVersion";
            this.lVersion.Size = new System.Drawing.Size(276, 18);
            this.lVersion.TabIndex = 2;
            // 
            // lCompany
            // 
            this.lCompany.ForeColor = System.Drawing.Color.White;
            this.lCompany.Location = new System.Drawing.Point(10, 66);
            this.lCompany.Name = "lCompany";
            this.lCompany.Size = new System.Drawing.Size(276, 18);
            this.lCompany.TabIndex = 3;
            // 
            // bOk
            // 
            this.bOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.bOk.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(0, 121, 197);
            this.bOk.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bOk.ForeColor = System.Drawing.Color.White;
            this.bOk.Image = global::SterilDisk.Properties.Resources.Check;
            this.bOk.Location = new System.Drawing.Point(186, 100);
            this.bOk.Name = "bOk";
            this.bOk.Size = new System.Drawing.Size(100, 38);
            this.bOk.TabIndex = 0;
            this.bOk.Text = "OK";
            this.bOk.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            // 
            // fAbout
            // 
            this.AcceptButton = this.bOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.CancelButton = this.bOk;
            this.ClientSize = new System.Drawing.Size(300, 150);
            this.Controls.Add(this.pAbout);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "fAbout";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "fAbout";
            this.pAbout.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel pAbout;
        private System.Windows.Forms.Label lProduct;
        private System.Windows.Forms.Label lVersion;
        private System.Windows.Forms.Label lCompany;
        private System.Windows.Forms.Button bOk;
    }
}
