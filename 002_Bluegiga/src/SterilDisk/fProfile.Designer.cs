namespace SterilDisk
{
    partial class fProfile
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
            this.pProfile = new System.Windows.Forms.Panel();
            this.ucProfile1 = new SterilDisk.ucProfile();
            this.bOk = new System.Windows.Forms.Button();
            this.bCancel = new System.Windows.Forms.Button();
            this.pProfile.SuspendLayout();
            this.SuspendLayout();
            // 
            // pProfile
            // 
            this.pProfile.BackColor = System.Drawing.Color.FromArgb(0, 121, 197);
            this.pProfile.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pProfile.Controls.Add(this.ucProfile1);
            this.pProfile.Controls.Add(this.bOk);
            this.pProfile.Controls.Add(this.bCancel);
            this.pProfile.Location = new System.Drawing.Point(1, 1);
            this.pProfile.Name = "pProfile";
            this.pProfile.Size = new System.Drawing.Size(298, 150);
            this.pProfile.TabIndex = 0;
            // 
            // ucProfile1
            // 
            this.ucProfile1.BackColor = System.Drawing.Color.Transparent;
            this.ucProfile1.Location = new System.Drawing.Point(6, 6);
            this.ucProfile1.Name = "ucProfile1";
            this.ucProfile1.Size = new System.Drawing.Size(284, 90);
            this.ucProfile1.TabIndex = 0;
            // 
            // bOk
            // 
            this.bOk.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(0, 121, 197);
            this.bOk.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bOk.ForeColor = System.Drawing.Color.White;
            this.bOk.Image = global::SterilDisk.Properties.Resources.Check;
            this.bOk.Location = new System.Drawing.Point(82, 104);
            this.bOk.Name = "bOk";
            this.bOk.Size = new System.Drawing.Size(100, 38);
            this.bOk.TabIndex = 1;
            this.bOk.Text = "OK";
            this.bOk.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.bOk.Click += new System.EventHandler(this.bOk_Click);
            // 
            // bCancel
            // 
            this.bCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bCancel.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(0, 121, 197);
            this.bCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bCancel.ForeColor = System.Drawing.Color.White;
            this.bCancel.Image = global::SterilDisk.Properties.Resources.Delete;
            this.bCancel.Location = new System.Drawing.Point(188, 104);
            this.bCancel.Name = "bCancel";
            this.bCancel.Size = new System.Drawing.Size(100, 38);
            this.bCancel.TabIndex = 2;
            this.bCancel.Text = "ANNULLA";
            this.bCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            // 
            // fProfile
            // 
            this.AcceptButton = this.bOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.CancelButton = this.bCancel;
            this.ClientSize = new System.Drawing.Size(300, 152);
            this.Controls.Add(this.pProfile);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "fProfile";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "fProfile";
            this.pProfile.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel pProfile;
        private ucProfile ucProfile1;
        private System.Windows.Forms.Button bOk;
        private System.Windows.Forms.Button bCancel;
    }
}
