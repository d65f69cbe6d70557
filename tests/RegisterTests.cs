/*
 * Checks the registration helpers and the registration dialogs. The key tests show that no
 * invented key, neither an empty one nor the machine's own hardware id, is accepted, either alone
 * or inside a filled-in RegisterInfo. The dialog test starts a WinForms Timer before calling
 * GetRegistrationCode, which blocks while its forms are shown, so each tick finds the open forms
 * by name and works them. It submits the register form empty and then with a bad address to
 * collect both errors, cancels, gives a wrong code to the key form, and cancels there too. The
 * captured values are asserted after the call returns.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using SoftwareRegister;
using Xunit;

namespace Tests
{
    public class RegisterTests
    {
        [Fact]
        public void EmailNeedsOneAtAndADottedDomainWithoutSpaces()
        {
            // An address passes only with a single @, a part before it, a dotted domain with no
            // empty label, and no spaces.
            Assert.True(Utility.IsValidEmail("anna.rossi@mail.example.com"));
            Assert.False(Utility.IsValidEmail("anna.rossi@example"));
            Assert.False(Utility.IsValidEmail("anna rossi@example.com"));
            Assert.False(Utility.IsValidEmail("@example.com"));
            Assert.False(Utility.IsValidEmail("anna@rossi@example.com"));
            Assert.False(Utility.IsValidEmail("anna@example..com"));
        }

        [Fact]
        public void NoMadeUpKeyPasses()
        {
            Assert.False(Utility.IsValidKey("SterilDisk", null));
            Assert.False(Utility.IsValidKey("SterilDisk", ""));
            Assert.False(Utility.IsValidKey("SterilDisk", "not a key"));
            Assert.False(Utility.IsValidKey("SterilDisk", Convert.ToBase64String(new byte[256])));
            // The hardware id itself is not a key for the program name.
            Assert.False(Utility.IsValidKey("SterilDisk", Utility.GetHardwareId()));
            RegisterInfo info = new RegisterInfo();
            info.salutationtype = info.firstname = info.lastname = info.email = "x";
            info.cf_contacts_newsletterlanguage = info.cf_contacts_country = info.cf_contacts_region = "x";
            info.emailoptin = info.license = "1";
            info.code = "AAAA";
            // Every field is filled but the code is not a key, so isValid is false.
            Assert.False(info.isValid());
        }

        static T Find<T>(Form form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true)[0];
        }

        [Fact]
        public void KeyDialogFlagsMissingFieldsRefusesAWrongKeyAndCancelGivesNull()
        {
            string deviceId = null, missing = null, email = null;
            bool openAfterWrongKey = false;
            int ticks = 0;
            // This is the WinForms Timer, so Tick runs on the UI thread inside the modal loop of
            // the dialogs.
            Timer t = new Timer();
            t.Interval = 300;
            t.Tick += delegate
            {
                Form register = Application.OpenForms["frmRegister"], key = Application.OpenForms["frmRegisterKey"];
                // After 60 ticks of 300 ms, about 18 s, any dialog still open is closed.
                if (++ticks > 60)
                {
                    // Give up after 20 s rather than hang
                    if (register != null) register.Close();
                    if (key != null) key.Close();
                }
                else if (register != null && register.Visible && deviceId == null)
                {
                    deviceId = Find<TextBox>(register, "txtDeviceId").Text;
                    ErrorProvider errors = (ErrorProvider)typeof(frmRegister).GetField("errorProvider", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(register);
                    Button send = Find<Button>(register, "btnRegister");
                    send.PerformClick();
                    // Submitting with nothing filled in must put an error on the salutation box.
                    missing = errors.GetError(Find<ComboBox>(register, "cbxSalutation"));
                    ComboBox salutation = Find<ComboBox>(register, "cbxSalutation");
                    // Items.Add returns the new index, which selects the added salutation.
                    salutation.SelectedIndex = salutation.Items.Add("Dott.");
                    Find<TextBox>(register, "txtFirstName").Text = "Anna";
                    Find<TextBox>(register, "txtLastName").Text = "Rossi";
                    Find<TextBox>(register, "txtEmail").Text = "anna.rossi@example";
                    send.PerformClick();
                    // "anna.rossi@example" has no dotted domain, so the email box gets an error.
                    email = errors.GetError(Find<TextBox>(register, "txtEmail"));
                    Find<Button>(register, "btnCancel").PerformClick();
                }
                else if (register == null && key != null && deviceId != null)
                {
                    Find<TextBox>(key, "txtCode").Text = "AAAA";
                    Find<Button>(key, "btnOK").PerformClick();
                    // A wrong code must leave the key form visible with no result.
                    openAfterWrongKey = key.Visible && key.DialogResult == DialogResult.None;
                    Find<Button>(key, "btnCancel").PerformClick();
                }
            };
            t.Start();
            // Returns only after the dialogs close, and the cancel in the key form makes it null.
            RegisterInfo result = frmRegisterKey.GetRegistrationCode("SterilDisk");
            t.Stop();

            Assert.Null(result);
            Assert.Equal(Utility.GetHardwareId(), deviceId);
            Assert.NotEmpty(missing);
            Assert.NotEmpty(email);
            Assert.True(openAfterWrongKey);
        }
    }
}
