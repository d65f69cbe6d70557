/*
 * Defines the registration data holder and a modal dialog that makes sure a software registration
 * code has been entered. GetRegistrationCode returns the caller's RegisterInfo unchanged if it
 * already passes the check. Otherwise it opens this dialog on a copy. When the dialog is shown, it
 * puts the software name into the title and at once opens frmRegister on the same copy. OK accepts
 * the typed code only if Utility.IsValidKey approves it for that software, and the copy is
 * returned; Cancel returns null.
 */
using System;
using System.ComponentModel;
using System.Net.Http;
using System.Windows.Forms;
using System.Text;
using System.Drawing;

namespace SoftwareRegister
{
    public class RegisterToken
    {
        public string token;
        public string hashToken;
    }

    public class RegisterInfo
    {
        public string token = "";
        public string hashToken = "";

        public string software = "";
        public string deviceId = "";

        public string salutationtype = "";
        public string firstname = "";
        public string lastname = "";
        public string email = "";
        public string web = "";

        public string account_id = "";
        public string cf_contacts_newsletterlanguage = "";
        public string cf_contacts_country = "";
        public string cf_contacts_region = "";

        public string mobile = "";
        public string phone = "";
        public string notes = "";
        public string emailoptin = "";
        public string license = "";
        public string statistics = "";
        public string newsletter = "";

        public string code = "";

        /// <summary>
        /// Null, empty and whitespace-only strings all count as missing; for example "  " trims to
        /// length 0 and returns false.
        /// </summary>
        private static bool isValid(string s)
        {
            return s != null && s.Trim().Length > 0;
        }

        public RegisterInfo()
        {
        }

        /// <summary>
        /// Assigns every field from the source, so the two instances can then change independently;
        /// a null source throws NullReferenceException on the first read.
        /// </summary>
        public void Copy(RegisterInfo registerInfo)
        {
            token = registerInfo.token;
            hashToken = registerInfo.hashToken;

            software = registerInfo.software;
            deviceId = registerInfo.deviceId;

            salutationtype = registerInfo.salutationtype;
            firstname = registerInfo.firstname;
            lastname = registerInfo.lastname;
            email = registerInfo.email;
            web = registerInfo.web;

            account_id = registerInfo.account_id;
            cf_contacts_newsletterlanguage = registerInfo.cf_contacts_newsletterlanguage;
            cf_contacts_country = registerInfo.cf_contacts_country;
            cf_contacts_region = registerInfo.cf_contacts_region;

            mobile = registerInfo.mobile;
            phone = registerInfo.phone;
            notes = registerInfo.notes;
            emailoptin = registerInfo.emailoptin;
            license = registerInfo.license;
            statistics = registerInfo.statistics;
            newsletter = registerInfo.newsletter;

            code = registerInfo.code;
        }

        /// <summary>
        /// Used by GetRegistrationCode so the dialog works on its own instance and a cancelled
        /// dialog leaves the caller's object unchanged.
        /// </summary>
        public RegisterInfo(RegisterInfo registerInfo)
        {
            Copy(registerInfo);
        }

        /// <summary>
        /// Nine text fields are required, and the code must match the software. Web, phone, mobile,
        /// notes, statistics, newsletter, account_id, deviceId and the token fields may stay empty.
        /// Because &amp;&amp; short-circuits, IsValidKey runs only after every text field passes.
        /// </summary>
        public bool isValid()
        {
            return isValid(salutationtype) &&
                isValid(firstname) &&
                isValid(lastname) &&
                isValid(email) &&
                isValid(cf_contacts_newsletterlanguage) &&
                isValid(cf_contacts_country) &&
                isValid(cf_contacts_region) &&
                isValid(emailoptin) &&
                isValid(license) &&
                Utility.IsValidKey(software, code);
        }

        /// <summary>
        /// Writes one "name: value" line per field, ending in CRLF; a null field shows as nothing
        /// after its label.
        /// </summary>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();

            sb.Append("token: " + token + "\r\n");
            sb.Append("hashToken: " + hashToken + "\r\n");
            sb.Append("software: " + software + "\r\n");
            sb.Append("deviceId: " + deviceId + "\r\n");
            sb.Append("salutationtype: " + salutationtype + "\r\n");
            sb.Append("firstname: " + firstname + "\r\n");
            sb.Append("lastname: " + lastname + "\r\n");
            sb.Append("email: " + email + "\r\n");
            sb.Append("web: " + web + "\r\n");
            sb.Append("account_id: " + account_id + "\r\n");
            sb.Append("cf_contacts_newsletterlanguage: " + cf_contacts_newsletterlanguage + "\r\n");
            sb.Append("cf_contacts_country: " + cf_contacts_country + "\r\n");
            sb.Append("cf_contacts_region: " + cf_contacts_region + "\r\n");
            sb.Append("mobile: " + mobile + "\r\n");
            sb.Append("phone: " + phone + "\r\n");
            sb.Append("notes: " + notes + "\r\n");
            sb.Append("emailoptin: " + emailoptin + "\r\n");
            sb.Append("license: " + license + "\r\n");
            sb.Append("statistics: " + statistics + "\r\n");
            sb.Append("newsletter: " + newsletter + "\r\n");
            sb.Append("code: " + code + "\r\n");

            return sb.ToString();
        }
    }

    public class RegisterResult
    {
        public string vtresult;
        public string result;
    }

    public class frmRegisterKey : Form
    {

        /// <summary>
        /// The instance this dialog edits and returns; btnRequest_Click hands the same object to
        /// frmRegister, and only btnOK_Click sets its code.
        /// </summary>
        RegisterInfo registerInfo;
        private TextBox txtCode;
        private Button btnRequest;
        private Button btnOK;
        private Label lblInfo;
        private TextBox txtEmailInfo;
        private Button btnCancel;
        private PictureBox picLogo;
        private TextBox txtEmailWarn;
        private IContainer components = null;

        public frmRegisterKey()
        {
            registerInfo = new RegisterInfo();
            registerInfo.software = "Future Software";
            InitializeComponent();
        }

        /// <summary>
        /// Keeps the given reference without copying it, so a null argument fails later in
        /// frmRegisterKey_Shown when it reads software.
        /// </summary>
        public frmRegisterKey(RegisterInfo registerInfo)
        {
            this.registerInfo = registerInfo;
            InitializeComponent();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // A rejected code leaves the dialog open with no message and code untouched.
            if (Utility.IsValidKey(registerInfo.software, txtCode.Text))
            {
                registerInfo.code = txtCode.Text;
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        private void btnRequest_Click(object sender, EventArgs e)
        {
            frmRegister frmRegister = new frmRegister(registerInfo);
            
            if (frmRegister.ShowDialog() == DialogResult.OK)
            {
                string sInfo = lblInfo.Text;

                // Keeps the label text up to and including its first colon, then adds the email;
                // "Code sent to: x" becomes "Code sent to: " plus the email. With no colon,
                // IndexOf gives -1 and Substring(0, 0) gives "", leaving just a space and the
                // email.
                sInfo = sInfo.Substring(0, sInfo.IndexOf(":") + 1);
                sInfo += " ";
                sInfo += frmRegister.GetEmail();
                lblInfo.Text = sInfo;

                lblInfo.Visible = true;
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// A new RegisterInfo has an empty salutationtype, so isValid fails and this overload
        /// always shows the dialog.
        /// </summary>
        public static RegisterInfo GetRegistrationCode(string software)
        {
            RegisterInfo registerInfo = new RegisterInfo();

            registerInfo.software = software;

            return GetRegistrationCode(registerInfo);
        }

        public static RegisterInfo GetRegistrationCode(RegisterInfo
            registerInfo,
            bool onlyCheckCode = false)
        {
            // With onlyCheckCode, only the code has to match the software; otherwise every
            // required field must pass isValid as well.
            if (onlyCheckCode == true)
            {
                if (registerInfo != null && Utility.IsValidKey(registerInfo.software, registerInfo.code))
                    return registerInfo;
            }
            else
            {
                if (registerInfo != null && registerInfo.isValid())
                    return registerInfo;
            }

            // A null input starts from an empty RegisterInfo, whose software is "", and that empty
            // name is what IsValidKey and the title then use.
            frmRegisterKey frmRegisterKey = new frmRegisterKey(registerInfo != null ? new RegisterInfo(registerInfo) : new RegisterInfo());
            
            if (frmRegisterKey.ShowDialog() == DialogResult.OK)
            {
                // Returns the copy edited by the dialog, not the caller's original.
                return frmRegisterKey.registerInfo;
            }
            else
                return null;
        }

        private void frmRegisterKey_Shown(object sender, EventArgs e)
        {
            // Replaces every "*" in the resource title with the software name, then opens the
            // request form at once as if the button had been clicked; that handler does not use
            // its null arguments.
            this.Text = this.Text.Replace("*", registerInfo.software);
            btnRequest_Click(null, null);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Text and layout come from the resources; btnRequest_Click expects lblInfo's text to
        /// contain a colon. AcceptButton lets Enter run the code check, and ControlBox false
        /// removes the title-bar close box.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmRegisterKey));
            txtCode = new TextBox();
            btnRequest = new Button();
            btnOK = new Button();
            lblInfo = new Label();
            txtEmailInfo = new TextBox();
            btnCancel = new Button();
            picLogo = new PictureBox();
            txtEmailWarn = new TextBox();
            ((ISupportInitialize)picLogo).BeginInit();
            this.SuspendLayout();
            // 
            // txtCode
            // 
            resources.ApplyResources(txtCode, "txtCode");
            txtCode.Name = "txtCode";
            // 
            // btnRequest
            // 
            resources.ApplyResources(btnRequest, "btnRequest");
            btnRequest.Name = "btnRequest";
            btnRequest.UseVisualStyleBackColor = true;
            btnRequest.Click += new EventHandler(btnRequest_Click);
            // 
            // btnOK
            // 
            resources.ApplyResources(btnOK, "btnOK");
            btnOK.Name = "btnOK";
            btnOK.UseVisualStyleBackColor = true;
            btnOK.Click += new EventHandler(btnOK_Click);
            // 
            // lblInfo
            // 
            resources.ApplyResources(lblInfo, "lblInfo");
            lblInfo.Name = "lblInfo";
            // 
            // txtEmailInfo
            // 
            txtEmailInfo.BackColor = SystemColors.Info;
            txtEmailInfo.BorderStyle = BorderStyle.None;
            resources.ApplyResources(txtEmailInfo, "txtEmailInfo");
            txtEmailInfo.Name = "txtEmailInfo";
            txtEmailInfo.ReadOnly = true;
            // 
            // btnCancel
            // 
            resources.ApplyResources(btnCancel, "btnCancel");
            btnCancel.Name = "btnCancel";
            btnCancel.UseVisualStyleBackColor = true;
            btnCancel.Click += new EventHandler(btnCancel_Click);
            // 
            // picLogo
            // 
            resources.ApplyResources(picLogo, "picLogo");
            picLogo.Name = "picLogo";
            picLogo.TabStop = false;
            // 
            // txtEmailWarn
            // 
            txtEmailWarn.BackColor = SystemColors.Info;
            txtEmailWarn.BorderStyle = BorderStyle.None;
            txtEmailWarn.ForeColor = Color.Red;
            resources.ApplyResources(txtEmailWarn, "txtEmailWarn");
            txtEmailWarn.Name = "txtEmailWarn";
            txtEmailWarn.ReadOnly = true;
            // 
            // frmRegisterKey
            // 
            AcceptButton = btnOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            ControlBox = false;
            this.Controls.Add(txtEmailWarn);
            this.Controls.Add(picLogo);
            this.Controls.Add(btnCancel);
            this.Controls.Add(txtEmailInfo);
            this.Controls.Add(lblInfo);
            this.Controls.Add(btnOK);
            this.Controls.Add(btnRequest);
            this.Controls.Add(txtCode);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            this.Name = "frmRegisterKey";
            Shown += new EventHandler(frmRegisterKey_Shown);
            ((ISupportInitialize)picLogo).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
