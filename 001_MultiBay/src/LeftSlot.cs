/*
 * A slot drawn with its status button at top right and its number at bottom right. It turns the
 * base Slot's change events into visuals: the ON/OFF button image, the number text, and the device
 * picture and serial. A serial change also drives Active. Clicks on its child controls are
 * re-raised as the slot's own Click, so the Bay sees the slot as the sender.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace MultiBay
{
	public class LeftSlot : Slot
	{
		private Button bStatus;
		private Label lSlotNumber;
		private PictureBox pbMicro;
		private Label lSerial;
		private IContainer components = null;
		
		public LeftSlot() {
			InitializeComponent();
		}
		
		#region UserControl interface
		
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The base Slot constructor runs first and creates ilStatus, so ilStatus can be reloaded
		/// here from this class's resources.
		/// </summary>
		private void InitializeComponent()
		{
			this.bStatus = new System.Windows.Forms.Button();
			this.lSlotNumber = new System.Windows.Forms.Label();
			this.pbMicro = new System.Windows.Forms.PictureBox();
			this.lSerial = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.pbMicro)).BeginInit();
			this.SuspendLayout();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LeftSlot));
			this.ilStatus.ImageStream = ((ImageListStreamer)(resources.GetObject("ilStatus.ImageStream")));
			this.ilStatus.Images.SetKeyName(0, "ON.png");
			this.ilStatus.Images.SetKeyName(1, "OFF.png");
			// 
			// bStatus
			// 
			this.bStatus.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Right))));
			this.bStatus.FlatAppearance.BorderSize = 0;
			this.bStatus.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.bStatus.ImageIndex = 1;
			this.bStatus.ImageList = this.ilStatus;
			this.bStatus.Location = new System.Drawing.Point(89, 0);
			this.bStatus.Name = "bStatus";
			this.bStatus.Size = new System.Drawing.Size(30, 22);
			this.bStatus.TabIndex = 1;
			this.bStatus.UseVisualStyleBackColor = true;
			this.bStatus.Click += new System.EventHandler(this.bStatus_Click);
			// 
			// lSlotNumber
			// 
			this.lSlotNumber.Anchor = ((AnchorStyles)(((AnchorStyles.Bottom | AnchorStyles.Right))));
			this.lSlotNumber.Font = new System.Drawing.Font("Courier New", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.lSlotNumber.Location = new System.Drawing.Point(89, 43);
			this.lSlotNumber.Name = "lSlotNumber";
			this.lSlotNumber.Size = new System.Drawing.Size(30, 22);
			this.lSlotNumber.TabIndex = 2;
			this.lSlotNumber.Text = "00";
			this.lSlotNumber.TextAlign = ContentAlignment.MiddleCenter;
			this.lSlotNumber.Click += new EventHandler(this.lSlotNumber_Click);
			// 
			// pbMicro
			// 
			this.pbMicro.ErrorImage = null;
			this.pbMicro.Image = ((Image)(resources.GetObject("pbMicro.Image")));
			this.pbMicro.Location = new System.Drawing.Point(0, 0);
			this.pbMicro.Name = "pbMicro";
			this.pbMicro.Size = new System.Drawing.Size(90, 39);
			this.pbMicro.TabIndex = 3;
			this.pbMicro.TabStop = false;
			this.pbMicro.Visible = false;
			this.pbMicro.Click += new EventHandler(this.pbMicro_Click);
			// 
			// lSerial
			// 
			this.lSerial.Font = new Font("Microsoft Sans Serif", 6F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.lSerial.Location = new System.Drawing.Point(0, 38);
			this.lSerial.Name = "lSerial";
			this.lSerial.Size = new System.Drawing.Size(90, 10);
			this.lSerial.TabIndex = 4;
			this.lSerial.Text = "0000000000";
			this.lSerial.TextAlign = ContentAlignment.BottomCenter;
			this.lSerial.Visible = false;
			this.lSerial.Click += new EventHandler(this.lSerial_Click);
			// 
			// LeftSlot
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.Control;
			this.Controls.Add(this.pbMicro);
			this.Controls.Add(this.lSlotNumber);
			this.Controls.Add(this.bStatus);
			this.Controls.Add(this.lSerial);
			this.Name = "LeftSlot";
			this.Size = new System.Drawing.Size(120, 68);
			this.SlotNumberChanged += new global::MultiBay.Slot.SlotNumberChangedHandler(this.LeftSlot_SlotNumberChanged);
			this.ActiveChanged += new global::MultiBay.Slot.ActiveChangedHandler(this.LeftSlot_ActiveChanged);
			this.DeviceSerialChanged += new global::MultiBay.Slot.DeviceSerialChangedHandler(this.LeftSlot_DeviceSerialChanged);
			((System.ComponentModel.ISupportInitialize)(this.pbMicro)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion
		private void LeftSlot_ActiveChanged(object sender, ActiveChangedArgs e) {
			// Image 0 is keyed "ON.png" and image 1 "OFF.png".
			int imageIndex = e.status ? 0 : 1;
			if (bStatus.ImageIndex != imageIndex) bStatus.ImageIndex = imageIndex;
		}
		
		private void LeftSlot_SlotNumberChanged(object sender, SlotNumberChangedArgs e) {
			lSlotNumber.Text = e.number.ToString();
		}
		
		private void LeftSlot_DeviceSerialChanged(object sender, DeviceSerialChangedArgs e) {
			// uint.MaxValue means no device. Active follows device presence: assigning a serial turns
			// the slot on, clearing it turns it off.
			pbMicro.Visible = (e.serial != uint.MaxValue);
			lSerial.Visible = pbMicro.Visible;
			lSerial.Text = e.serial.ToString();
			
			// The Active setter raises ActiveChanged only on a real change, and that event updates
			// bStatus.
			Active = pbMicro.Visible;
		}
		
		private void bStatus_Click(object sender, EventArgs e) {
			// This toggle leaves DeviceSerial unchanged, so the next serial change sets Active
			// again.
			Active = !Active;
		}
		
		private void lSlotNumber_Click(object sender, EventArgs e)
		{
			// Raises this slot's Click with the slot as sender, which the Bay treats as selecting
			// it.
			OnClick(null);
		}
		
		private void pbMicro_Click(object sender, EventArgs e)
		{
			OnClick(null);
		}
		
		private void lSerial_Click(object sender, EventArgs e)
		{
			OnClick(null);
		}
	}
}
