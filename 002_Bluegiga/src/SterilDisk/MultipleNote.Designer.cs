namespace SterilDisk
{
    partial class MultipleNote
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
            this.pNote = new System.Windows.Forms.Panel();
            this.lNote = new System.Windows.Forms.Label();
            this.tbNote = new System.Windows.Forms.TextBox();
            this.cSameForRemaining = new System.Windows.Forms.CheckBox();
            this.bOk = new System.Windows.Forms.Button();
            this.pNote.SuspendLayout();
            this.SuspendLayout();
            // 
            // pNote
            // 
            this.pNote.BackColor = System.Drawing.Color.FromArgb(0, 121, 197);
            this.pNote.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pNote.Controls.Add(this.lNote);
            this.pNote.Controls.Add(this.tbNote);
            this.pNote.Controls.Add(this.cSameForRemaining);
            this.pNote.Controls.Add(this.bOk);
            this.pNote.Location = new System.Drawing.Point(1, 1);
            this.pNote.Name = "pNote";
            this.pNote.Size = new System.Drawing.Size(378, 108);
            this.pNote.TabIndex = 0;
            // 
            // lNote
            // 
            this.lNote.AutoSize = true;
            this.lNote.ForeColor = System.Drawing.Color.White;
            this.lNote.Location = new System.Drawing.Point(8, 15);
            this.lNote.Name = "lNote";
            this.lNote.TabIndex = 1;
            this.lNote.Text = "NOTE";
            // 
            // tbNote
            // 
            this.tbNote.BackColor = System.Drawing.Color.FromArgb(0, 150, 226);
            this.tbNote.Location = new System.Drawing.Point(60, 12);
            this.tbNote.Name = "tbNote";
            this.tbNote.Size = new System.Drawing.Size(308, 20);
            this.tbNote.TabIndex = 0;
            // 
            // cSameForRemaining
            // 
            this.cSameForRemaining.AutoSize = true;
            this.cSameForRemaining.ForeColor = System.Drawing.Color.White;
            this.cSameForRemaining.Location = new System.Drawing.Point(60, 40);
            this.cSameForRemaining.Name = "cSameForRemaining";
            this.cSameForRemaining.TabIndex = 2;
            this.cSameForRemaining.Text = "STESSA NOTA PER I RESTANTI";
            // 
            // bOk
            // 
            this.bOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.bOk.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(0, 121, 197);
            this.bOk.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bOk.ForeColor = System.Drawing.Color.White;
            this.bOk.Image = global::SterilDisk.Properties.Resources.Check;
            this.bOk.Location = new System.Drawing.Point(268, 62);
            this.bOk.Name = "bOk";
            this.bOk.Size = new System.Drawing.Size(100, 38);
            this.bOk.TabIndex = 3;
            this.bOk.Text = "OK";
            this.bOk.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            // 
            // MultipleNote
            // 
            this.AcceptButton = this.bOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size(380, 110);
            this.Controls.Add(this.pNote);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "MultipleNote";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "MultipleNote";
            this.pNote.ResumeLayout(false);
            this.pNote.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel pNote;
        private System.Windows.Forms.Label lNote;
        public System.Windows.Forms.TextBox tbNote;
        public System.Windows.Forms.CheckBox cSameForRemaining;
        private System.Windows.Forms.Button bOk;
    }
}
