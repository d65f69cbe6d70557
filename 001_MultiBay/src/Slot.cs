/*
 * Base control holding a slot number, an active flag and a device serial. Each setter raises its
 * matching event only when the value actually changes. Subclasses subscribe to these events inside
 * their own constructors, which run after this one. The defaults set here therefore reach no
 * subclass handler. Slot_Load replays all three values on load, so the first display matches the
 * current state.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace MultiBay
{
	public class Slot : UserControl
	{
		/// <summary>
		/// Protected so that subclasses can reload its image stream from their own resources.
		/// </summary>
		protected ImageList ilStatus;
		private IContainer components = null;
		private int slotNumber;
		private bool active;
		private uint deviceSerial;
		
		public Slot() {
			InitializeComponent();
			SlotNumber = 0;
			Active = false;
			// This differs from the field's default of 0, so the event fires, but no handler is
			// attached yet.
			DeviceSerial = uint.MaxValue;
		}
		
		#region UserControl interface
		
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new Container();
			ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Slot));
			this.ilStatus = new ImageList(this.components);
			this.SuspendLayout();
			this.ilStatus.ImageStream = ((ImageListStreamer)(resources.GetObject("ilStatus.ImageStream")));
			this.ilStatus.TransparentColor = Color.Transparent;
			this.ilStatus.Images.SetKeyName(0, "ON.png");
			this.ilStatus.Images.SetKeyName(1, "OFF.png");
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.BorderStyle = BorderStyle.FixedSingle;
			this.Name = "Slot";
			this.Size = new Size(120, 68);
			this.Load += new System.EventHandler(this.Slot_Load);
			this.ResumeLayout(false);
		}
		
		#endregion
		
		public class SlotNumberChangedArgs : EventArgs {
			public int number;
			public SlotNumberChangedArgs(int number) {
				this.number = number;
			}
		}
		public delegate void SlotNumberChangedHandler(object sender, SlotNumberChangedArgs e);
		public event SlotNumberChangedHandler SlotNumberChanged;
		protected virtual void OnSlotNumberChanged(SlotNumberChangedArgs e) {
			// Raised only when there are subscribers, so a slot with no handlers ignores changes.
			if (SlotNumberChanged != null) SlotNumberChanged(this, e);
		}
		
		public int SlotNumber {
			get { return slotNumber; }
			set {
				int n = slotNumber;
				slotNumber = value;
				// Setting 5 when the number is already 5 raises nothing.
				if (n != slotNumber) OnSlotNumberChanged(new SlotNumberChangedArgs(slotNumber));
			}
		}
		
		public class ActiveChangedArgs : EventArgs {
			public bool status;
			public ActiveChangedArgs(bool status) {
				this.status = status;
			}
		}
		public delegate void ActiveChangedHandler(object sender, ActiveChangedArgs e);
		public event ActiveChangedHandler ActiveChanged;
		protected virtual void OnActiveChanged(ActiveChangedArgs e) {
			if (ActiveChanged != null) ActiveChanged(this, e);
		}
		
		public bool Active {
			get { return active; }
			set {
				bool o = active;
				active = value;
				if (o != active) OnActiveChanged(new ActiveChangedArgs(active));
			}
		}
		
		private void Slot_Load(object sender, EventArgs e)
		{
			// Active is replayed first and the serial last. In the subclasses the serial handler
			// then sets Active from device presence, so after load a slot with a device shows ON.
			OnActiveChanged(new ActiveChangedArgs(active));
			OnSlotNumberChanged(new SlotNumberChangedArgs(slotNumber));
			OnDeviceSerialChanged(new DeviceSerialChangedArgs(deviceSerial));
		}
		
		public uint DeviceSerial {
			get { return deviceSerial; }
			set {
				uint old = deviceSerial;
				deviceSerial = value;
				// uint.MaxValue is the "no device" value that subclass handlers check.
				if (old != deviceSerial) OnDeviceSerialChanged(new DeviceSerialChangedArgs(deviceSerial));
			}
		}
		public class DeviceSerialChangedArgs : EventArgs {
			public uint serial;
			public DeviceSerialChangedArgs(uint serial) {
				this.serial = serial;
			}
		}
		public delegate void DeviceSerialChangedHandler(object sender, DeviceSerialChangedArgs e);
		public event DeviceSerialChangedHandler DeviceSerialChanged;
		/// <summary>
		/// Subclass handlers receive the new serial, not the old one.
		/// </summary>
		protected virtual void OnDeviceSerialChanged(DeviceSerialChangedArgs e) {
			if (DeviceSerialChanged != null) DeviceSerialChanged(this, e);
		}
	}
}
