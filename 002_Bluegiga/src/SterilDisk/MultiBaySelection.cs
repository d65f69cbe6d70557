/*
 * Wraps a Bay control in a form for selecting a slot and assigning a device serial to it. The form
 * hides instead of closing when the user closes it, and raises Rescan when its button is clicked.
 */
using System;
using System.Windows.Forms;
using MultiBay;

namespace SterilDisk
{
    public partial class MultiBaySelection : Form
    {
        private int limit;
        public delegate void RescanHandler(object sender, EventArgs e);
        public event RescanHandler Rescan;
        /// <summary>
        /// A stored limit of 0 means no limit and reports 10; other limits are capped at 10, so 25
        /// gives 10 and 4 gives 4.
        /// </summary>
        public int Limit { get { if (limit == 0) return 10; else return Math.Min(10, limit); } }
        public MultiBaySelection(int limit)
        {
            this.limit = limit;
            InitializeComponent();

            // bay1 exists only after InitializeComponent. With a limit of 0 the bay's slots are
            // left unrestricted.
            if (limit != 0) bay1.LimitSlot(limit);
        }

        public bool SetSelectedSlotNumber(int n)
        {
            return bay1.SetSelectedSlotIndex(n);
        }

        public int GetSelectedSlotNumber()
        {
            Slot s = bay1.SelectedSlot;
            // -1 signals that no slot is selected.
            if (s == null) return -1;
            return s.SlotNumber;
        }

        public void SetSelectedSlotDeviceSerial(uint serial)
        {
            bay1.AssignDevice(serial);
        }

        public bool Enable { set { bay1.Enable = value; } get { return bay1.Enable; } }

        public Slot GetSlot(int i)
        {
            return bay1.GetSlot(i);
        }

        /// <summary>
        /// Cancelling a user close keeps the form and its state for a later Show; closes for other
        /// reasons, such as application exit, go ahead.
        /// </summary>
        private void MultiBaySelection_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason != CloseReason.UserClosing) return;
            this.Hide();
            e.Cancel = true;
        }

        protected virtual void OnRescan(EventArgs e)
        {
            if (Rescan != null) Rescan(this, e);
        }

        private void bRescan_Click(object sender, EventArgs e)
        {
            OnRescan(new EventArgs());
        }
    }
}
