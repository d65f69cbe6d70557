/*
 * Drives a bay of slots on a shown form: clicking a slot label selects it, AssignDevice puts a
 * serial into the selected slot, the slot's button toggles it, and LimitSlot hides and disables
 * the slots past a count. All checks run on one Bay in order, so each step builds on the state
 * left by the one before.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using MultiBay;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    public class MultiBayTests
    {
        /// <summary>
        /// Label has no PerformClick, so the protected OnClick is invoked through reflection to
        /// raise Click.
        /// </summary>
        static void Click(Control c)
        {
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(c, new object[] { EventArgs.Empty });
        }

        [Fact]
        public void BaySelectsAssignsLimitsAndToggles()
        {
            using (Form f = new Form())
            {
                Bay bay = new Bay();
                f.Controls.Add(bay);
                f.Show();
                // DoEvents processes the messages queued by Show before the slots are used.
                Application.DoEvents();

                Slot third = bay.GetSlot(2);
                Click(third.Controls.OfType<Label>().First());
                Assert.Same(third, bay.SelectedSlot);

                bay.AssignDevice(1234);
                Assert.Equal(1234u, third.DeviceSerial);
                Assert.True(third.Active);
                Assert.Contains(third.Controls.OfType<Label>(), l => l.Visible && l.Text == "1234");
                // A serial of uint.MaxValue makes the selected slot inactive.
                bay.AssignDevice(uint.MaxValue);
                Assert.False(third.Active);

                third.Controls.OfType<Button>().First().PerformClick();
                Assert.True(third.Active);

                // With a limit of 4, slots 0 to 3 stay visible, slot 4 is hidden, slot 9 is
                // disabled, and index 10 is past the last slot.
                bay.LimitSlot(4);
                Assert.True(bay.GetSlot(3).Visible);
                Assert.False(bay.GetSlot(4).Visible);
                Assert.False(bay.GetSlot(9).Enabled);
                Assert.Null(bay.GetSlot(10));
            }
        }
    }
}
