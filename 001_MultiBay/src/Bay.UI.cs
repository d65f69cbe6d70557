/*
 * Lays out the Bay control. Slots 1 to 5 are stacked top to bottom at x=0, and slots 10 to 6 at
 * x=214. Each slot is 68 high, so slot3 sits at y=2×68=136. A dark panel holding a resource image
 * sits between the two columns.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;

namespace MultiBay
{
	partial class Bay
	{
		private IContainer components = null;
		private RightSlot slot10;
		private RightSlot slot9;
		private RightSlot slot8;
		private RightSlot slot7;
		private RightSlot slot6;
		private LeftSlot slot5;
		private LeftSlot slot3;
		private LeftSlot slot4;
		private LeftSlot slot2;
		private LeftSlot slot1;
		private Panel pMiddle;
		private PictureBox pbUSB;
		
		/// <summary>
		/// Filled by the Bay constructor in slot-number order, so index i holds slot i+1.
		/// </summary>
		private List<Slot> slots;
		
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		#region Component Designer generated code
		
		/// <summary>
		/// All ten slots share slot_Click. 4294967295 equals uint.MaxValue, so every slot starts
		/// empty.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Bay));
			this.slot10 = new RightSlot();
			this.slot9 = new RightSlot();
			this.slot8 = new RightSlot();
			this.slot7 = new RightSlot();
			this.slot6 = new RightSlot();
			this.slot5 = new LeftSlot();
			this.slot3 = new LeftSlot();
			this.slot4 = new LeftSlot();
			this.slot2 = new LeftSlot();
			this.slot1 = new LeftSlot();
			this.pMiddle = new Panel();
			this.pbUSB = new PictureBox();
			this.pMiddle.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pbUSB)).BeginInit();
			this.SuspendLayout();
			// 
			// slot10
			// 
			this.slot10.Active = false;
			this.slot10.BorderStyle = BorderStyle.FixedSingle;
			this.slot10.DeviceSerial = 4294967295;
			this.slot10.Location = new Point(214, 0);
			this.slot10.Name = "slot10";
			this.slot10.Size = new Size(120, 68);
			this.slot10.SlotNumber = 10;
			this.slot10.TabIndex = 9;
			this.slot10.Click += new System.EventHandler(this.slot_Click);
			// 
			// slot9
			// 
			this.slot9.Active = false;
			this.slot9.BorderStyle = BorderStyle.FixedSingle;
			this.slot9.DeviceSerial = 4294967295;
			this.slot9.Location = new Point(214, 68);
			this.slot9.Name = "slot9";
			this.slot9.Size = new Size(120, 68);
			this.slot9.SlotNumber = 9;
			this.slot9.TabIndex = 8;
			this.slot9.Click += new System.EventHandler(this.slot_Click);
			// 
			// slot8
			// 
			this.slot8.Active = false;
			this.slot8.BorderStyle = BorderStyle.FixedSingle;
			this.slot8.DeviceSerial = 4294967295;
			this.slot8.Location = new Point(214, 136);
			this.slot8.Name = "slot8";
			this.slot8.Size = new Size(120, 68);
			this.slot8.SlotNumber = 8;
			this.slot8.TabIndex = 7;
			this.slot8.Click += new System.EventHandler(this.slot_Click);
			// 
			// slot7
			// 
			this.slot7.Active = false;
			this.slot7.BorderStyle = BorderStyle.FixedSingle;
			this.slot7.DeviceSerial = 4294967295;
			this.slot7.Location = new Point(214, 204);
			this.slot7.Name = "slot7";
			this.slot7.Size = new Size(120, 68);
			this.slot7.SlotNumber = 7;
			this.slot7.TabIndex = 6;
			this.slot7.Click += new System.EventHandler(this.slot_Click);
			// 
			// slot6
			// 
			this.slot6.Active = false;
			this.slot6.BorderStyle = BorderStyle.FixedSingle;
			this.slot6.DeviceSerial = 4294967295;
			this.slot6.Location = new Point(214, 272);
			this.slot6.Name = "slot6";
			this.slot6.Size = new Size(120, 68);
			this.slot6.SlotNumber = 6;
			this.slot6.TabIndex = 5;
			this.slot6.Click += new System.EventHandler(this.slot_Click);
			// 
			// slot5
			// 
			this.slot5.Active = false;
			this.slot5.BackColor = SystemColors.Control;
			this.slot5.BorderStyle = BorderStyle.FixedSingle;
			this.slot5.DeviceSerial = 4294967295;
			this.slot5.Location = new Point(0, 272);
			this.slot5.Name = "slot5";
			this.slot5.Size = new Size(120, 68);
			this.slot5.SlotNumber = 5;
			this.slot5.TabIndex = 4;
			this.slot5.Click += new System.EventHandler(this.slot_Click);
			// 
			// slot3
			// 
			this.slot3.Active = false;
			this.slot3.BackColor = SystemColors.Control;
			this.slot3.BorderStyle = BorderStyle.FixedSingle;
			this.slot3.DeviceSerial = 4294967295;
			this.slot3.Location = new Point(0, 136);
			this.slot3.Name = "slot3";
			this.slot3.Size = new Size(120, 68);
			this.slot3.SlotNumber = 3;
			this.slot3.TabIndex = 3;
			this.slot3.Click += new System.EventHandler(this.slot_Click);
			// 
			// slot4
			// 
			this.slot4.Active = false;
			this.slot4.BackColor = SystemColors.Control;
			this.slot4.BorderStyle = BorderStyle.FixedSingle;
			this.slot4.DeviceSerial = 4294967295;
			this.slot4.Location = new Point(0, 204);
			this.slot4.Name = "slot4";
			this.slot4.Size = new Size(120, 68);
			this.slot4.SlotNumber = 4;
			this.slot4.TabIndex = 2;
			this.slot4.Click += new System.EventHandler(this.slot_Click);
			// 
			// slot2
			// 
			this.slot2.Active = false;
			this.slot2.BackColor = SystemColors.Control;
			this.slot2.BorderStyle = BorderStyle.FixedSingle;
			this.slot2.DeviceSerial = 4294967295;
			this.slot2.Location = new Point(0, 68);
			this.slot2.Name = "slot2";
			this.slot2.Size = new Size(120, 68);
			this.slot2.SlotNumber = 2;
			this.slot2.TabIndex = 1;
			this.slot2.Click += new System.EventHandler(this.slot_Click);
			// 
			// slot1
			// 
			this.slot1.Active = false;
			this.slot1.BackColor = SystemColors.Control;
			this.slot1.BorderStyle = BorderStyle.FixedSingle;
			this.slot1.DeviceSerial = 4294967295;
			this.slot1.Location = new Point(0, 0);
			this.slot1.Name = "slot1";
			this.slot1.Size = new Size(120, 68);
			this.slot1.SlotNumber = 1;
			this.slot1.TabIndex = 0;
			this.slot1.Click += new System.EventHandler(this.slot_Click);
			// 
			// pMiddle
			// 
			this.pMiddle.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) 
				| AnchorStyles.Left)));
			this.pMiddle.BackColor = Color.FromArgb(92, 65, 65);
			this.pMiddle.Controls.Add(this.pbUSB);
			this.pMiddle.Location = new Point(126, 3);
			this.pMiddle.Name = "pMiddle";
			this.pMiddle.Size = new Size(82, 334);
			this.pMiddle.TabIndex = 10;
			// 
			// pbUSB
			// 
			this.pbUSB.Image = ((Image)(resources.GetObject("pbUSB.Image")));
			this.pbUSB.Location = new Point(0, 3);
			this.pbUSB.Name = "pbUSB";
			this.pbUSB.Size = new Size(82, 82);
			this.pbUSB.SizeMode = PictureBoxSizeMode.AutoSize;
			this.pbUSB.TabIndex = 0;
			this.pbUSB.TabStop = false;
			// 
			// Bay
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.Controls.Add(this.slot7);
			this.Controls.Add(this.slot6);
			this.Controls.Add(this.slot4);
			this.Controls.Add(this.slot5);
			this.Controls.Add(this.pMiddle);
			this.Controls.Add(this.slot10);
			this.Controls.Add(this.slot9);
			this.Controls.Add(this.slot8);
			this.Controls.Add(this.slot3);
			this.Controls.Add(this.slot2);
			this.Controls.Add(this.slot1);
			this.Name = "Bay";
			this.Size = new Size(334, 340);
			this.pMiddle.ResumeLayout(false);
			this.pMiddle.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pbUSB)).EndInit();
			this.ResumeLayout(false);
		}
		
		#endregion
	}
}
