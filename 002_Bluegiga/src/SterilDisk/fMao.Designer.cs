namespace SterilDisk
{
    partial class fMao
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
            this.pMao = new System.Windows.Forms.Panel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.pMao.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // pMao
            // 
            this.pMao.BackColor = System.Drawing.Color.FromArgb(0, 121, 197);
            this.pMao.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pMao.Controls.Add(this.pictureBox1);
            this.pMao.Location = new System.Drawing.Point(5, 5);
            this.pMao.Name = "pMao";
            this.pMao.Size = new System.Drawing.Size(280, 280);
            this.pMao.TabIndex = 0;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::SterilDisk.Properties.Resources.m0;
            this.pictureBox1.Location = new System.Drawing.Point(6, 6);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(269, 266);
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Click += new System.EventHandler(this.pictureBox1_Click);
            // 
            // fMao
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size(290, 290);
            this.ControlBox = false;
            this.Controls.Add(this.pMao);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "fMao";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "fMao";
            this.pMao.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel pMao;
        private System.Windows.Forms.PictureBox pictureBox1;
    }
}
