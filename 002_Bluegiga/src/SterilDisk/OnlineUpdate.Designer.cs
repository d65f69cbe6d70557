namespace SterilDisk
{
    partial class OnlineUpdate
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
            this.pUpdate = new System.Windows.Forms.Panel();
            this.versionInfo = new TelnoNia.TelnoNiaUpdateVersionInfo();
            this.pbDownload = new System.Windows.Forms.ProgressBar();
            this.bUpdate = new System.Windows.Forms.Button();
            this.bCancel = new System.Windows.Forms.Button();
            this.pUpdate.SuspendLayout();
            this.SuspendLayout();
            // 
            // pUpdate
            // 
            this.pUpdate.BackColor = System.Drawing.Color.FromArgb(0, 121, 197);
            this.pUpdate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pUpdate.Controls.Add(this.versionInfo);
            this.pUpdate.Controls.Add(this.pbDownload);
            this.pUpdate.Controls.Add(this.bUpdate);
            this.pUpdate.Controls.Add(this.bCancel);
            this.pUpdate.Location = new System.Drawing.Point(1, 1);
            this.pUpdate.Name = "pUpdate";
            this.pUpdate.Size = new System.Drawing.Size(372, 316);
            this.pUpdate.TabIndex = 0;
            // 
            // versionInfo
            // 
            this.versionInfo.ForeColor = System.Drawing.Color.White;
            this.versionInfo.Location = new System.Drawing.Point(5, 5);
            this.versionInfo.Name = "versionInfo";
            this.versionInfo.Size = new System.Drawing.Size(360, 240);
            this.versionInfo.TabIndex = 3;
            // 
            // pbDownload
            // 
            this.pbDownload.Location = new System.Drawing.Point(7, 250);
            this.pbDownload.Name = "pbDownload";
            this.pbDownload.Size = new System.Drawing.Size(356, 14);
            this.pbDownload.TabIndex = 2;
            // 
            // bUpdate
            // 
            this.bUpdate.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(0, 121, 197);
            this.bUpdate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bUpdate.ForeColor = System.Drawing.Color.White;
            this.bUpdate.Image = global::SterilDisk.Properties.Resources.Check;
            this.bUpdate.Location = new System.Drawing.Point(157, 270);
            this.bUpdate.Name = "bUpdate";
            this.bUpdate.Size = new System.Drawing.Size(100, 38);
            this.bUpdate.TabIndex = 0;
            this.bUpdate.Text = "AGGIORNA";
            this.bUpdate.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.bUpdate.Click += new System.EventHandler(this.bUpdate_Click);
            // 
            // bCancel
            // 
            this.bCancel.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(0, 121, 197);
            this.bCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bCancel.ForeColor = System.Drawing.Color.White;
            this.bCancel.Image = global::SterilDisk.Properties.Resources.Delete;
            this.bCancel.Location = new System.Drawing.Point(263, 270);
            this.bCancel.Name = "bCancel";
            this.bCancel.Size = new System.Drawing.Size(100, 38);
            this.bCancel.TabIndex = 1;
            this.bCancel.Text = "ANNULLA";
            this.bCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.bCancel.Click += new System.EventHandler(this.bCancel_Click);
            // 
            // OnlineUpdate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size(374, 318);
            this.Controls.Add(this.pUpdate);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "OnlineUpdate";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "OnlineUpdate";
            this.pUpdate.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel pUpdate;
        private TelnoNia.TelnoNiaUpdateVersionInfo versionInfo;
        private System.Windows.Forms.ProgressBar pbDownload;
        private System.Windows.Forms.Button bUpdate;
        private System.Windows.Forms.Button bCancel;
    }
}
