/*
 * Manages the ten slots as one selectable group. A click, or SetSelectedSlotIndex, records the
 * selected slot and highlights it in light blue. AssignDevice writes a serial into whichever slot
 * is selected. LimitSlot hides the slots past a given count.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;

namespace MultiBay
{
	public partial class Bay : UserControl
	{
		public Bay() {
			//
			// The InitializeComponent() call is required for Windows Forms designer support.
			//
			InitializeComponent();
			
			// This must be set before the final slot_Click call, or that call would return early
			// and leave no slot selected.
			enable = true;
			
			slots = new List<Slot>();
			slots.Add(slot1);
			slots.Add(slot2);
			slots.Add(slot3);
			slots.Add(slot4);
			slots.Add(slot5);
			slots.Add(slot6);
			slots.Add(slot7);
			slots.Add(slot8);
			slots.Add(slot9);
			slots.Add(slot10);
			
			foreach (Slot slot in slots) slot.Active = false;
			
			// Selects slot1, so SelectedSlot is not null after construction.
			slot_Click(slot1, null);
		}
		
		private void slot_Click(object sender, EventArgs e) {
			if (!enable) return;
			
			Slot ss = null;
			
			// A sender that is neither a Slot nor a child of one leaves ss null, which clears the
			// selection.
			if (sender is Slot) ss = (Slot)sender;
			else if (sender is Control) {
				if (((Control)sender).Parent is Slot) ss = (Slot)((Control)sender).Parent;
			}
			
			selectedSlot = ss;
			
			foreach (Slot slot in slots) {
				slot.BackColor = (slot == sender ? Color.LightBlue : SystemColors.Control);
			}
		}
		
		public bool SetSelectedSlotIndex(int i) {
			// An out-of-range index leaves the current selection unchanged.
			if (i < 0 || i >= slots.Count) return false;
			slot_Click(slots[i], null);
			return true;
		}
		
		public Slot SelectedSlot {get {return selectedSlot;}}
		
		private Slot selectedSlot;
		
		public Slot GetSlot(int i) {
			if (i < 0 || i >= slots.Count) return null;
			
			return slots[i];
		}
		public void AssignDevice(uint serial) {
			// With no selection this does nothing. A serial other than uint.MaxValue makes the
			// slot's own handler turn Active on.
			if (selectedSlot == null) return;
			selectedSlot.DeviceSerial = serial;
		}
		
		private bool enable;
		public bool Enable {get {return enable;} set {enable = value;}}
		
		/// <summary>
		/// LimitSlot(3) keeps slots 1 to 3 visible and hides 4 to 10. A count of 10 or more shows
		/// all slots, and a count of 0 or less hides them all. The selection is not changed.
		/// </summary>
		public void LimitSlot(int numSlots) {
			for (int i = 0; i < slots.Count; ++i) {
				slots[i].Active = (i < numSlots);
				slots[i].Enabled = (i < numSlots);
				slots[i].Visible = (i < numSlots);
			}
		}
	}
}
