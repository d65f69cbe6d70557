namespace SterilDisk
{
    partial class StopWarning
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
            this.pWarning = new System.Windows.Forms.Panel();
            this.lWarning = new System.Windows.Forms.Label();
            this.cNeverShowAgain = new System.Windows.Forms.CheckBox();
            this.bOk = new System.Windows.Forms.Button();
            this.bCancel = new System.Windows.Forms.Button();
            this.pWarning.SuspendLayout();
            this.SuspendLayout();
            // 
            // pWarning
            // 
            this.pWarning.BackColor = System.Drawing.Color.FromArgb(0, 121, 197);
            this.pWarning.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pWarning.Controls.Add(this.lWarning);
            this.pWarning.Controls.Add(this.cNeverShowAgain);
            this.pWarning.Controls.Add(this.bOk);
            this.pWarning.Controls.Add(this.bCancel);
            this.pWarning.Location = new System.Drawing.Point(1, 1);
            this.pWarning.Name = "pWarning";
            this.pWarning.Size = new System.Drawing.Size(338, 128);
            this.pWarning.TabIndex = 0;
            // 
            // lWarning
            // 
            this.lWarning.ForeColor = System.Drawing.Color.White;
            this.lWarning.Location = new System.Drawing.Point(8, 10);
            this.lWarning.Name = "lWarning";
            this.lWarning.Size = new System.Drawing.Size(320, 32);
            this.lWarning.TabIndex = 3;
            this.lWarning.Text = "VERRANNO FERMATE LE MISSIONI DI TUTTI GLI SLOT ATTIVI.";
            // 
            // cNeverShowAgain
            // 
            this.cNeverShowAgain.AutoSize = true;
            this.cNeverShowAgain.ForeColor = System.Drawing.Color.White;
            this.cNeverShowAgain.Location = new System.Drawing.Point(10, 50);
            this.cNeverShowAgain.Name = "cNeverShowAgain";
            this.cNeverShowAgain.TabIndex = 2;
            this.cNeverShowAgain.Text = "NON MOSTRARE PIÙ";
            // 
            // bOk
            // 
            this.bOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.bOk.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(0, 121, 197);
            this.bOk.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bOk.ForeColor = System.Drawing.Color.White;
            this.bOk.Image = global::SterilDisk.Properties.Resources.Check;
            this.bOk.Location = new System.Drawing.Point(122, 80);
            this.bOk.Name = "bOk";
            this.bOk.Size = new System.Drawing.Size(100, 38);
            this.bOk.TabIndex = 0;
            this.bOk.Text = "OK";
            this.bOk.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            // 
            // bCancel
            // 
            this.bCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bCancel.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(0, 121, 197);
            this.bCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bCancel.ForeColor = System.Drawing.Color.White;
            this.bCancel.Image = global::SterilDisk.Properties.Resources.Delete;
            this.bCancel.Location = new System.Drawing.Point(228, 80);
            this.bCancel.Name = "bCancel";
            this.bCancel.Size = new System.Drawing.Size(100, 38);
            this.bCancel.TabIndex = 1;
            this.bCancel.Text = "ANNULLA";
            this.bCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            // 
            // StopWarning
            // 
            this.AcceptButton = this.bOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.CancelButton = this.bCancel;
            this.ClientSize = new System.Drawing.Size(340, 130);
            this.Controls.Add(this.pWarning);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "StopWarning";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "StopWarning";
            this.pWarning.ResumeLayout(false);
            this.pWarning.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel pWarning;
        private System.Windows.Forms.Label lWarning;
        public System.Windows.Forms.CheckBox cNeverShowAgain;
        private System.Windows.Forms.Button bOk;
        private System.Windows.Forms.Button bCancel;
    }
}
