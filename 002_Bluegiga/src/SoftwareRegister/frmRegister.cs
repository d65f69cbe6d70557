/*
 * Shows a registration dialog that collects a user's contact details, consents and preferences,
 * then posts them as JSON to a registration web service. When the form is first shown,
 * FrmRegister_Shown loads the salutation, language, country and region lists and then preloads any
 * values held in registerInfo. Pressing Register runs getInfo to validate the fields and disables
 * editing. It then fetches a token with GetToken, adds the token and its hash, and sends
 * everything with SendInfo. Only an "OK" result passes the data to registerInfo and sets
 * DialogResult to OK. The license and privacy buttons share showWhat and cbxLicense to pick which
 * of four resource-filled text boxes is rendered in the embedded browser.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using System.Windows.Forms;
using Newtonsoft.Json;

namespace SoftwareRegister
{
    public class frmRegister : Form
    {
        /// <summary>
        /// Index into txtResources.Lines; getResource reads that line as the message shown beside
        /// any field that fails getInfo's checks.
        /// </summary>
        private const int TXT_REQUIRED_FIELD = 0; // line in txtResources
        private readonly string[] languages = { "English", "Italian" }; // items in cbxLanguage
        /// <summary>
        /// Each entry is a two-letter code, a bar and a name, and the empty first entry lines up
        /// with the blank first combo item. FrmRegister_Shown shows only the part after the bar,
        /// and getInfo maps the selected index straight back into this array, so the combo and the
        /// array must keep the same order and length. Example: picking the fourth item, Albania,
        /// sends "AL|Albania".
        /// </summary>
        private readonly string[] countries = { // items in cbxCountry
            "",
            "AF|Afghanistan","AX|Åland islands","AL|Albania","DZ|Algeria","AS|American Samoa",
            "AD|Andorra","AO|Angola","AI|Anguilla","AQ|Antarctica","AG|Antigua and Barbuda",
            "AR|Argentina","AM|Armenia","AW|Aruba","AU|Australia","AT|Austria",
            "AZ|Azerbaijan","BS|Bahamas","BH|Bahrain","BD|Bangladesh","BB|Barbados",
            "BY|Belarus","BE|Belgium","BZ|Belize","BJ|Benin","BM|Bermuda",
            "BQ|BES islands","BT|Bhutan",
            "BO|Bolivia","BA|Bosnia and Herzegovina","BW|Botswana","BV|Bouvet Island",
            "BR|Brazil","IO|British Indian Ocean Territory","VG|British Virgin Islands",
            "BN|Brunei","BG|Bulgaria","BF|Burkina Faso","BI|Burundi",
            "KH|Cambodia","CM|Cameroon","CA|Canada","CV|Cape Verde","KY|Cayman Islands",
            "CF|Central African Rep.","TD|Chad","CL|Chile","CN|China","CC|Cocos",
            "CO|Colombia","KM|Comoros","CG|Congo Rep.","CK|Cook Islands","CR|Costa Rica",
            "HR|Croatia","CU|Cuba","CW|Curacao","CY|Cyprus","CZ|Czech Rep. Czech Rep",
            "DK|Denmark","DJ|Djibouti","DM|Dominica","DO|Dominican Rep.",
            "CD|DR Congo","TL|East Timor","EC|Ecuador","EG|Egypt","SV|El Salvador",
            "GQ|Equatorial Guinea","ER|Eritrea","EE|Estonia","ET|Ethiopia",
            "FO|Fær Øer","FK|Falkland Islands","FJ|Fiji","FI|Finland","FR|France","GF|French Guiana",
            "PF|French Polynesia","TF|French Southern and Antarctic Lands",
            "GA|Gabon","GM|Gambia","GE|Georgia","DE|Germany","GH|Ghana","GI|Gibraltar",
            "GR|Greece","GL|Greenland","GD|Grenada","GP|Guadeloupe Guadeloupe",
            "GU|Guam","GT|Guatemala","GG|Guernsey","GN|Guinea","GW|Guinea-Bissau",
            "GY|Guyana","HT|Haiti","HM|Heard and McDonald Islands","HN|Honduras",
            "HK|Hong Kong","HU|Hungary","IS|Iceland","IN|India","ID|Indonesia",
            "IR|Iran","IQ|Iraq","IE|Ireland","IM|Isle of Man","IL|Israel",
            "IT|Italy","CI|Ivory Coast","JM|Jamaica","JP|Japan","JE|Jersey",
            "JO|Jordan","KZ|Kazakhstan","KE|Kenya","KI|Kiribati","KW|Kuwait",
            "KG|Kyrgyzstan","LA|Laos","LV|Latvia",
            "LB|Lebanon Lebanon","LS|Lesotho","LR|Liberia","LY|Libya Libya","LI|Liechtenstein",
            "LT|Lithuania","LU|Luxembourg Luxembourg","MO|Macao","MG|Madagascar",
            "MW|Malawi","MY|Malaysia","MV|Maldives","ML|Mali","MT|Malta",
            "MH|Marshall Islands","MQ|Martinique","MR|Mauritania","MU|Mauritius",
            "YT|Mayotte","RE|Meeting","MX|Mexico",
            "FM|Micronesia Micronesia","MD|Moldova","MC|Monaco","MN|Mongolia Mongolia","ME|Montenegro",
            "MS|Montserrat","MA|Morocco",
            "MZ|Mozambique Mozambique","MM|Myanmar","NA|Namibia","CX|Natale Island","NR|Nauru",
            "NP|Nepal","NL|Netherlands","NC|New Caledonia","NZ|New Zealand","NI|Nicaragua",
            "NE|Niger","NG|Nigeria","NU|Niue","NF|Norfolk Island","KP|North Korea",
            "MK|North Macedonia","MP|Northern Mariana Islands","NO|Norway",
            "OM|Oman","PK|Pakistan Pakistan","PW|Palau","PS|Palestine","PA|Panama",
            "PG|Papua New Guinea","PY|Paraguay Paraguay","PE|Peru","PH|Philippines","PN|Pitcairn Islands",
            "PL|Poland","PT|Portugal","PR|Puerto Rico","QA|Qatar","RO|Romania",
            "RU|Russia","RW|Rwanda Rwanda","SH|Saint Helena","KN|Saint Kitts and Nevis","LC|Saint Lucia",
            "VC|Saint Vincent and the Grenadines","BL|Saint-Barthélemy","MF|Saint-Martin",
            "PM|Saint-Pierre and Miquelon",
            "WS|Samoa","SM|San Marino","ST|São Tomé and Príncipe","SA|Saudi Arabia",
            "SN|Senegal","RS|Serbia",
            "SC|Seychelles","SL|Sierra Leone","SG|Singapore",
            "SX|Sint Maarten","SK|Slovakia","SI|Slovenia",
            "SB|Solomon Islands","SO|Somalia","ZA|South Africa","GS|South Georgia","KR|South Korea",
            "SS|South Sudan","ES|Spain","LK|Sri Lanka","SD|Sudan","SR|Suriname",
            "SJ|Svalbard and Jan Mayen","SZ|Swaziland Swaziland","SE|Sweden Sweden","CH|Switzerland",
            "SY|Syria",
            "TW|Taiwan","TJ|Tajikistan","TZ|Tanzania","TH|Thailand","TG|Togo",
            "TK|Tokelau","TO|Tonga","TT|Trinidad and Tobago","TN|Tunisia","TR|Turkey",
            "TM|Turkmenistan","TC|Turks and Caicos","TV|Tuvalu",
            "UG|Uganda","UA|Ukraine","AE|United Arab Emirates","GB|United Kingdom","US|United States",
            "UM|United States Minor Outlying Islands",
            "UY|Uruguay","VI|US Virgin Islands",
            "UZ|Uzbekistan","VU|Vanuatu","VA|Vatican City","VE|Venezuela","VN|Vietnam",
            "WF|Wallis and Futuna","EH|Western Sahara",
            "YE|Yemen Yemen","ZM|Zambia","ZW|Zimbabwe"
        };
        /// <summary>
        /// Shown in cbxRegion, which is visible and required only while Italy is the selected
        /// country; the empty first entry makes the initial choice count as missing.
        /// </summary>
        private readonly string[] regions = { // items in cbxRegion
           "", "Abruzzo", "Basilicata", "Calabria", "Campania", "Emilia Romagna", "Friuli Venezia Giulia",
           "Lazio", "Liguria", "Lombardia", "Marche", "Molise", "Piemonte", "Provincia Autonoma di Bolzano",
           "Provincia Autonoma di Trento", "Puglia", "Sardegna", "Sicilia", "Toscana", "Umbria",
           "Valle d'Aosta", "Veneto"
       };
        /// <summary>
        /// Set by btnLicense_Click and BtnPrivacy_Click before they call
        /// CbxLicense_SelectedIndexChanged, which combines it with the cbxLicense language to pick
        /// one of four texts.
        /// </summary>
        private uint showWhat = 0; // 0 = license, 1 = privacy
        /// <summary>
        /// Source of the values preloaded in FrmRegister_Shown and target of the validated data
        /// once the server answers OK.
        /// </summary>
        public RegisterInfo registerInfo;

        public frmRegister()
        {
            registerInfo = new RegisterInfo(); // default    
            registerInfo.software = "Demo";
            InitializeComponent();
        }

        public frmRegister(string software)
        {
            registerInfo = new RegisterInfo(); // default    
            registerInfo.software = software;
            InitializeComponent();
        }

        /// <summary>
        /// Keeps the caller's instance rather than making a new one, so the registerInfo.Copy call
        /// in BtnRegister_Click acts on the caller's object.
        /// </summary>
        public frmRegister(RegisterInfo registerInfo)
        {
            this.registerInfo = registerInfo;
            InitializeComponent();
        }
        /// <summary>Select ComboBox with the value</summary>
        /// <param name="combo">combobox</param>
        /// <param name="value">to select</param>
        private void selectItem(ComboBox combo, string value)
        {
            // Selection is by equal value, so the stored text must match a list item exactly,
            // including case.
            combo.SelectedItem = value;
        }

        /// <summary>
        /// Reads the flag strings stored in RegisterInfo: after trimming and upper-casing, "true",
        /// " yes" and "1" give true; null, "0" and any other text give false.
        /// </summary>
        private bool checkTrue(string s)
        {
            if(s == null)
                return false;
            s = s.ToUpper().Trim();
            return "TRUE".Equals(s) || "YES".Equals(s) || "1".Equals(s);
        }
        /// <summary>
        /// Fills the registration form with the lists and the known registration info
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmRegister_Shown(object sender, EventArgs e)
        {
            // Fills the "*" placeholder in the localized title with the software name; a title
            // without "*" is left unchanged.
            Text = Text.Replace("*", registerInfo.software);
            // Salutations can be edited at design time
            cbxSalutation.Items.Clear();
            cbxSalutation.Items.Add("");
            // Each non-blank line of txtSalutation becomes one choice after the leading blank
            // entry, which getInfo treats as missing.
            foreach (string line in txtSalutation.Lines)
            {
                string s = line.Trim();
                if (s.Length > 0)
                    cbxSalutation.Items.Add(s);
            }
            // Software.
            txtSoftware.Text = registerInfo.software;
            // Device ID
            txtDeviceId.Text = Utility.GetHardwareId();
            // Language            
            cbxLanguage.Items.Clear();
            // Replaces the two resource-supplied items added in InitializeComponent; getInfo
            // relies on this order, mapping index 1 to Italian and anything else to English.
            cbxLanguage.Items.AddRange(languages);
            cbxLanguage.SelectedIndex = 0;
            // Country            
            cbxCountry.Items.Clear();
            // Adds only the name after the bar, so list indices match the countries array one for
            // one; the leading empty string has no bar and is added as it is.
            foreach (string c in countries)
            {
                if (c.IndexOf('|') >= 0)
                    cbxCountry.Items.Add(c.Substring(c.IndexOf('|') + 1));
                else
                    cbxCountry.Items.Add(c);
            }
            // Starting on the blank entry means a country must be picked; the selection change
            // also runs cbxCountry_SelectedIndexChanged, which hides the region list.
            cbxCountry.SelectedIndex = 0;
            // Region
            cbxRegion.Items.Clear();
            cbxRegion.Items.AddRange(regions);
            cbxRegion.SelectedIndex = 0;

            cbxLicense.SelectedIndex = 0;

            // The lists are filled first because selectItem can only select values that are
            // already items.
            if (registerInfo != null)
            {
                selectItem(cbxSalutation, registerInfo.salutationtype);
                txtFirstName.Text = registerInfo.firstname;
                txtLastName.Text = registerInfo.lastname;
                txtAccountId.Text = registerInfo.account_id;
                txtEmail.Text = registerInfo.email;
                txtWeb.Text = registerInfo.web;
                selectItem(cbxLanguage, registerInfo.cf_contacts_newsletterlanguage);
                string country = registerInfo.cf_contacts_country;
                // Stored countries keep the code prefix, so the text after the bar is what matches
                // the list; for "IT|Italy" that is "Italy". Without a bar, IndexOf gives -1 and
                // Substring(0) keeps the whole string.
                selectItem(cbxCountry, country == null ? null : country.Substring(country.IndexOf('|') + 1));
                selectItem(cbxRegion, registerInfo.cf_contacts_region);
                txtMobile.Text = registerInfo.mobile;
                txtPhone.Text = registerInfo.phone;
                txtNotes.Text = registerInfo.notes;
                // Each stored flag passes through checkTrue, so boxes start checked only for
                // values such as "1" or "yes"; this also overrides the designer's checked defaults
                // for statistics and newsletter.
                chkLicense.Checked = checkTrue(registerInfo.license);
                chkPrivacy.Checked = checkTrue(registerInfo.emailoptin);
                chkStatistics.Checked = checkTrue(registerInfo.statistics);
                chkSubscribe.Checked = checkTrue(registerInfo.newsletter);
            }
        }

        /// <summary>
        /// Requests a token relative to the client's base address. A non-success status, a network
        /// error and a JSON failure all end in null. A successful reply without a token field still
        /// yields an object whose token is null, which BtnRegister_Click checks separately.
        /// </summary>
        private async Task<RegisterToken> GetToken(HttpClient httpClient)
        {
            HttpResponseMessage response;

            try
            {
                response = await httpClient.GetAsync("softwareRegister?language=json");
                if (response.IsSuccessStatusCode)
                {
                    string resp = await response.Content.ReadAsStringAsync();
                    RegisterToken token = JsonConvert.DeserializeObject<RegisterToken>(resp);
                    return token;
                }
            }
            catch (Exception)
            {
            }
            return null;
        }

        private string getResource(int id)
        {
            // Throws if txtResources has fewer than id + 1 lines, so the localized text must keep
            // each message on its expected line.
            return txtResources.Lines[id];
        }
        /// <summary>
        /// Marks the control with the required-field message; callers then return null, so only the
        /// first failing field is flagged per attempt.
        /// </summary>
        private void getInfoError(Control control)
        {
            errorProvider.SetError(control, getResource(TXT_REQUIRED_FIELD));
        }

        /// <summary>
        /// Read all form data and populate the RegisterInfo structure
        /// </summary>
        /// <returns>RegisterInfo structure or NULL if error</returns>
        private RegisterInfo getInfo()
        {
            // Builds a new record rather than editing registerInfo, so a rejected or failed
            // registration leaves the caller's data as it was.
            RegisterInfo info = new RegisterInfo();
            // Removes marks left by the previous attempt before the checks run in form order.
            errorProvider.Clear();

            info.software = txtSoftware.Text;
            info.deviceId = txtDeviceId.Text;
            info.salutationtype = cbxSalutation.Text.Trim();
            if (info.salutationtype.Length == 0)
            {
                getInfoError(cbxSalutation);
                return null;
            }
            info.firstname = txtFirstName.Text.Trim();
            if (info.firstname.Length == 0)
            {
                getInfoError(txtFirstName);
                return null;
            }
            info.lastname = txtLastName.Text.Trim();
            if (info.lastname.Length == 0)
            {
                getInfoError(txtLastName);
                return null;
            }
            info.account_id = txtAccountId.Text.Trim();
            info.email = txtEmail.Text.Trim();
            // The trimmed value is both what Utility.IsValidEmail checks and what gets sent.
            if (!Utility.IsValidEmail(info.email))
            {
                getInfoError(txtEmail);
                return null;
            }
            info.web = txtWeb.Text;
            // Maps by position, not by text, so this must follow the order of the languages array.
            switch (cbxLanguage.SelectedIndex)
            {
                case 1: info.cf_contacts_newsletterlanguage = "Italian"; break;
                default: info.cf_contacts_newsletterlanguage = "English"; break;
            }
            // Indexes into countries to get the full "code|name" string; index 0 gives "", and so
            // does no selection, and both fail the next check.
            info.cf_contacts_country = cbxCountry.SelectedIndex >= 0 ? countries[cbxCountry.SelectedIndex] : "";
            if (info.cf_contacts_country.Length == 0)
            {
                getInfoError(cbxCountry);
                return null;
            }
            // Region is read and required only while visible, which
            // cbxCountry_SelectedIndexChanged allows just for Italy; for other countries it is
            // sent as empty.
            if (cbxRegion.Visible)
            {
                info.cf_contacts_region = cbxRegion.Text;
                if (info.cf_contacts_region.Length == 0)
                {
                    getInfoError(cbxRegion);
                    return null;
                }
            }
            else
            {
                info.cf_contacts_region = "";
            }
            info.mobile = txtMobile.Text;
            info.phone = txtPhone.Text;
            info.notes = txtNotes.Text;
            // Checkbox states travel as "1" or "0", forms that checkTrue accepts when the data is
            // loaded again.
            info.newsletter = chkSubscribe.Checked ? "1" : "0";
            info.license = chkLicense.Checked ? "1" : "0";
            // The license box must be checked to register, as must the privacy box below;
            // newsletter and statistics stay optional.
            if (!"1".Equals(info.license))
            {
                getInfoError(chkLicense);
                return null;
            }
            info.statistics = chkStatistics.Checked ? "1" : "0";
            info.emailoptin = chkPrivacy.Checked ? "1" : "0";
            if (!"1".Equals(info.emailoptin))
            {
                getInfoError(chkPrivacy);
                return null;
            }
            return info;
        }

        /// <summary>
        /// Send the user information
        /// </summary>
        /// <param name="info">RegisterInfo structure</param>
        /// <returns>Result structure of the transmission, with the registration result</returns>
        private async Task<RegisterResult> SendInfo(HttpClient httpClient, RegisterInfo info)
        {
            HttpResponseMessage response;

            try
            {
                // The whole record, token and hash included, is serialized to JSON and posted to
                // the same service path GetToken uses. As in GetToken, any failure returns null.
                string jsonRequest = JsonConvert.SerializeObject(info);
                response = await httpClient.PostAsync(
                    "softwareRegister", new StringContent(jsonRequest));
                if (response.IsSuccessStatusCode)
                {
                    string resp = await response.Content.ReadAsStringAsync();
                    RegisterResult result = JsonConvert.DeserializeObject<RegisterResult>(resp);
                    return result;
                }
            }
            catch (Exception)
            {
            }
            return null;
        }

        /// <summary>Display a message</summary>
        /// <param name="error"></param>
        private void ShowMessage(string error)
        {
            MessageBox.Show(error, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>Everything ON/OFF</summary>
        /// <param name="how">true/false</param>
        private void EnableEditing(bool how)
        {
            // Cancel, Skip, cbxLicense and the license and privacy buttons are not switched here,
            // so they stay usable while a request is pending.
            cbxSalutation.Enabled = how;
            txtFirstName.Enabled = how;
            txtLastName.Enabled = how;
            txtAccountId.Enabled = how;
            txtEmail.Enabled = how;
            txtWeb.Enabled = how;
            cbxCountry.Enabled = how;
            cbxRegion.Enabled = how;
            btnRegister.Enabled = how;
            txtMobile.Enabled = how;
            txtPhone.Enabled = how;
            txtNotes.Enabled = how;
            cbxLanguage.Enabled = how;
            chkLicense.Enabled = how;
            chkPrivacy.Enabled = how;
            chkStatistics.Enabled = how;
            chkSubscribe.Enabled = how;
        }

        /// <summary>
        /// Runs as an async event handler on the UI thread. Validation comes first, then inputs are
        /// disabled so the record cannot be changed or resent while the two requests are pending.
        /// Every failure path turns editing back on; success leaves it off and sets DialogResult.
        /// </summary>
        private async void BtnRegister_Click(object sender, EventArgs e)
        {
            RegisterInfo info = getInfo();
            if (info == null)
                return;
            EnableEditing(false);
            // One client carries the base address and headers for both requests, so GetToken and
            // SendInfo pass relative paths.
            HttpClient httpClient = new HttpClient();            
            httpClient.BaseAddress = new Uri("https://softwareregister.example/");
            httpClient.DefaultRequestHeaders.Accept.Clear();
            httpClient.DefaultRequestHeaders.Accept.Add(
                new MediaTypeWithQualityHeaderValue("application/json"));
            httpClient.DefaultRequestHeaders.Add("Api-Key", "YOUR_API_KEY");
            httpClient.DefaultRequestHeaders.UserAgent.Clear();
            httpClient.DefaultRequestHeaders.UserAgent.ParseAdd("Mozilla/5.0 (Windows NT 6.2; WOW64) AppleWebKit/537.36 (KHTML, like Gecko) Chrome/27.0.1453.94 Safari/537.36");
            RegisterToken token = await GetToken(httpClient);
            // A failed request and a reply without a token both count as an unreachable server.
            if ((token == null) || (token.token == null))
            {
                ShowMessage("Cannot contact server");
                EnableEditing(true);
                return;
            }
            info.token = token.token;
            // The hash comes from Utility.CalculateTokenHash and is sent alongside the token.
            info.hashToken = Utility.CalculateTokenHash(info.token);
            RegisterResult result = await SendInfo(httpClient, info);
            // Only a result equal to OK after trimming and upper-casing counts, so " ok " passes;
            // a null reply or any other text shows an error instead.
            if ((result != null) && (result.result != null) && result.result.Trim().ToUpper().Equals("OK"))
            {
                registerInfo.Copy(info);
                DialogResult = DialogResult.OK;
            }
            else
            {
                ShowMessage("Error: " + (result == null ? "UNKNOWN" : result.result));
                EnableEditing(true);
            }
        }

        /// <summary>Privacy request, shows web</summary>
        private void BtnPrivacy_Click(object sender, EventArgs e)
        {
            // Widens the form to 800 pixels and redraws the browser with the privacy text in the
            // language chosen in cbxLicense.
            showWhat = 1;
            Width = 800;
            CbxLicense_SelectedIndexChanged(null, null);
        }
        private void btnLicense_Click(object sender, EventArgs e)
        {
            // Same steps as BtnPrivacy_Click, but selects the license text.
            showWhat = 0;
            Width = 800;
            CbxLicense_SelectedIndexChanged(null, null);
        }
        /// <summary>
        /// Index 1 gives the Italian version and any other index the English one, while showWhat
        /// chooses license or privacy. Example: showWhat 1 with index 1 shows txtPrivacy_IT. The
        /// button handlers also call this directly with null arguments, which it never reads.
        /// </summary>
        private void CbxLicense_SelectedIndexChanged(object sender, EventArgs e)
        {
            String s;
            switch (cbxLicense.SelectedIndex)
            {
                case 1:
                    s = showWhat == 0 ? txtLicense_IT.Text : txtPrivacy_IT.Text;
                    break;
                default:
                    s = showWhat == 0 ? txtLicense_EN.Text : txtPrivacy_EN.Text;
                    break;
            }
            // Every {{{SOFTWARE}}} marker is replaced by the software name before the HTML is
            // loaded.
            webLicense.DocumentText = s.Replace("{{{SOFTWARE}}}", registerInfo.software);
        }

        /// <summary>
        /// Null when no country is selected, which simply counts as not Italy below.
        /// </summary>
        private string countrySelected => cbxCountry.SelectedItem?.ToString();
        private void cbxCountry_SelectedIndexChanged(object sender, EventArgs e)
        {
            String itName = countrySelected;
            bool isItaly = "Italy".Equals(itName);
            // The label and list are shown or hidden together, and getInfo uses cbxRegion.Visible
            // to decide whether a region is required.
            lblRegion.Visible = cbxRegion.Visible = isItaly;
        }

        /// <summary>E-mail entered by the user</summary>
        public String GetEmail()
        {
            // Returns the raw, untrimmed text, unlike the trimmed address getInfo sends.
            return txtEmail.Text;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
        /// <summary>
        /// Sets the same result as Cancel, so the caller cannot tell Skip from Cancel by
        /// DialogResult alone.
        /// </summary>
        private void btnSkip_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
        /// <summary>
        /// txtEmailInfo is a read-only note; when it gains focus, focus moves on to txtWeb.
        /// </summary>
        private void txtEmailInfo_Enter(object sender, EventArgs e)
        {
            txtWeb.Focus();
        }

        /// <summary>
        /// Likewise moves focus from the read-only warning to the email box it refers to.
        /// </summary>
        private void txtEmailWarn_Enter(object sender, EventArgs e)
        {
            txtEmail.Focus();
        }

        private void lblDeviceId_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Chooses the Italian page when the localized link text starts with "Invia", otherwise the
        /// English page, and hands the address to Process.Start.
        /// </summary>
        private void chkStatisticsLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            string url; 
            if(chkStatisticsLabel.Text.StartsWith("Invia"))
                url="https://www.vendor.example/faqs/finestra_di_registrazione_software/";
            else
                url="https://www.vendor.example/en/faqs/software_registration_window/";
            System.Diagnostics.Process.Start(url);
        }

        /// <summary>
        /// Owns errorProvider, which is created with it, and is disposed in Dispose.
        /// </summary>
        private IContainer components = null;
        private Label lblSoftware;
        private Label lblDeviceId;
        private Label lblFirstName;
        private Label lblLastName;
        private Label lblEmail;
        private Label lblAccountId;
        private Label lblLanguage;
        private Label lblCountry;
        private Label lblRegion;
        private Label lblMobile;
        private Label label11;
        private Label lblNotes;
        private CheckBox chkPrivacy;
        private CheckBox chkSubscribe;
        private TextBox txtSoftware;
        private TextBox txtDeviceId;
        private TextBox txtFirstName;
        private TextBox txtLastName;
        private TextBox txtEmail;
        private TextBox txtAccountId;
        private TextBox txtMobile;
        private ComboBox cbxLanguage;
        private ComboBox cbxCountry;
        private ComboBox cbxRegion;
        private TextBox txtPhone;
        private TextBox txtNotes;
        private Button btnPrivacy;
        private Button btnRegister;
        private ComboBox cbxLicense;
        private WebBrowser webLicense;
        private TextBox txtWeb;
        private Label lblWeb;
        private ErrorProvider errorProvider;
        /// <summary>
        /// The license and privacy texts in both languages come from the resources into these
        /// boxes; CbxLicense_SelectedIndexChanged reads them.
        /// </summary>
        private TextBox txtPrivacy_EN;
        private TextBox txtPrivacy_IT;
        private Label label1;
        private CheckBox chkStatistics;
        private Button btnLicense;
        private CheckBox chkLicense;
        private Button btnCancel;
        private TextBox txtLicense_IT;
        private TextBox txtLicense_EN;
        private Button btnSkip;
        private ComboBox cbxSalutation;
        private Label lblSalutation;
        private TextBox txtEmailInfo;
        private TextBox txtEmailWarn;
        /// <summary>
        /// Its lines supply the salutation choices, so the resources decide the list.
        /// </summary>
        private TextBox txtSalutation;
        /// <summary>
        /// Holds localized messages, one per line, read by index through getResource.
        /// </summary>
        private TextBox txtResources;
        private LinkLabel chkStatisticsLabel;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>Applies the localized layout, the error icon alignment and the name of a control</summary>
        private void applyLayout(ComponentResourceManager resources, Control control, string name)
        {
            // Each control passed here needs a "name.IconAlignment" resource entry; a missing
            // entry yields null, and unboxing it to ErrorIconAlignment throws. txtEmailInfo,
            // txtEmailWarn, txtSalutation, txtResources and chkStatisticsLabel use ApplyResources
            // directly instead.
            resources.ApplyResources(control, name);
            errorProvider.SetIconAlignment(control, (ErrorIconAlignment)resources.GetObject(name + ".IconAlignment"));
            control.Name = name;
        }

        /// <summary>
        /// Creates all controls, applies localized text and layout, and wires every event handler,
        /// including Shown, between BeginInit/SuspendLayout and the matching EndInit/ResumeLayout.
        /// chkSubscribe and chkStatistics start checked here, but FrmRegister_Shown replaces those
        /// states from registerInfo.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmRegister));
            lblSoftware = new Label();
            lblDeviceId = new Label();
            lblFirstName = new Label();
            lblLastName = new Label();
            lblEmail = new Label();
            lblAccountId = new Label();
            lblLanguage = new Label();
            lblCountry = new Label();
            lblRegion = new Label();
            lblMobile = new Label();
            label11 = new Label();
            lblNotes = new Label();
            chkPrivacy = new CheckBox();
            chkSubscribe = new CheckBox();
            txtSoftware = new TextBox();
            txtDeviceId = new TextBox();
            txtFirstName = new TextBox();
            txtLastName = new TextBox();
            txtEmail = new TextBox();
            txtAccountId = new TextBox();
            txtMobile = new TextBox();
            cbxLanguage = new ComboBox();
            cbxCountry = new ComboBox();
            cbxRegion = new ComboBox();
            txtPhone = new TextBox();
            txtNotes = new TextBox();
            btnPrivacy = new Button();
            btnRegister = new Button();
            cbxLicense = new ComboBox();
            webLicense = new WebBrowser();
            txtWeb = new TextBox();
            lblWeb = new Label();
            errorProvider = new ErrorProvider(components);
            txtPrivacy_EN = new TextBox();
            txtPrivacy_IT = new TextBox();
            label1 = new Label();
            chkLicense = new CheckBox();
            btnLicense = new Button();
            chkStatistics = new CheckBox();
            btnCancel = new Button();
            txtLicense_EN = new TextBox();
            txtLicense_IT = new TextBox();
            btnSkip = new Button();
            lblSalutation = new Label();
            cbxSalutation = new ComboBox();
            txtEmailInfo = new TextBox();
            txtEmailWarn = new TextBox();
            txtSalutation = new TextBox();
            txtResources = new TextBox();
            chkStatisticsLabel = new LinkLabel();
            ((ISupportInitialize)errorProvider).BeginInit();
            SuspendLayout();

            // Labels
            applyLayout(resources, lblSoftware, "lblSoftware");
            applyLayout(resources, lblDeviceId, "lblDeviceId");
            lblDeviceId.Click += lblDeviceId_Click;
            applyLayout(resources, lblFirstName, "lblFirstName");
            applyLayout(resources, lblLastName, "lblLastName");
            applyLayout(resources, lblEmail, "lblEmail");
            applyLayout(resources, lblAccountId, "lblAccountId");
            applyLayout(resources, lblLanguage, "lblLanguage");
            applyLayout(resources, lblCountry, "lblCountry");
            applyLayout(resources, lblRegion, "lblRegion");
            applyLayout(resources, lblMobile, "lblMobile");
            applyLayout(resources, label11, "label11");
            applyLayout(resources, lblNotes, "lblNotes");

            // chkPrivacy
            applyLayout(resources, chkPrivacy, "chkPrivacy");
            chkPrivacy.UseVisualStyleBackColor = true;

            // chkSubscribe
            applyLayout(resources, chkSubscribe, "chkSubscribe");
            chkSubscribe.Checked = true;
            chkSubscribe.CheckState = CheckState.Checked;
            chkSubscribe.UseVisualStyleBackColor = true;

            // Text boxes
            applyLayout(resources, txtSoftware, "txtSoftware");
            txtSoftware.ReadOnly = true;
            applyLayout(resources, txtDeviceId, "txtDeviceId");
            txtDeviceId.ReadOnly = true;
            applyLayout(resources, txtFirstName, "txtFirstName");
            applyLayout(resources, txtLastName, "txtLastName");
            applyLayout(resources, txtEmail, "txtEmail");
            applyLayout(resources, txtAccountId, "txtAccountId");
            applyLayout(resources, txtMobile, "txtMobile");

            // cbxLanguage
            cbxLanguage.DropDownStyle = ComboBoxStyle.DropDownList;
            cbxLanguage.FormattingEnabled = true;
            cbxLanguage.Items.AddRange(new object[] {
                resources.GetString("cbxLanguage.Items"),
                resources.GetString("cbxLanguage.Items1") });
            applyLayout(resources, cbxLanguage, "cbxLanguage");

            // cbxCountry
            cbxCountry.DropDownStyle = ComboBoxStyle.DropDownList;
            cbxCountry.FormattingEnabled = true;
            applyLayout(resources, cbxCountry, "cbxCountry");
            cbxCountry.SelectedIndexChanged += cbxCountry_SelectedIndexChanged;

            // cbxRegion
            cbxRegion.DropDownStyle = ComboBoxStyle.DropDownList;
            cbxRegion.FormattingEnabled = true;
            applyLayout(resources, cbxRegion, "cbxRegion");

            applyLayout(resources, txtPhone, "txtPhone");
            applyLayout(resources, txtNotes, "txtNotes");

            // btnPrivacy
            applyLayout(resources, btnPrivacy, "btnPrivacy");
            btnPrivacy.UseVisualStyleBackColor = true;
            btnPrivacy.Click += BtnPrivacy_Click;

            // btnRegister
            applyLayout(resources, btnRegister, "btnRegister");
            btnRegister.UseVisualStyleBackColor = true;
            btnRegister.Click += BtnRegister_Click;

            // cbxLicense
            cbxLicense.DropDownStyle = ComboBoxStyle.DropDownList;
            cbxLicense.FormattingEnabled = true;
            cbxLicense.Items.AddRange(new object[] {
                resources.GetString("cbxLicense.Items"),
                resources.GetString("cbxLicense.Items1") });
            applyLayout(resources, cbxLicense, "cbxLicense");
            cbxLicense.SelectedIndexChanged += CbxLicense_SelectedIndexChanged;

            applyLayout(resources, webLicense, "webLicense");
            applyLayout(resources, txtWeb, "txtWeb");
            applyLayout(resources, lblWeb, "lblWeb");

            // errorProvider
            errorProvider.ContainerControl = this;

            applyLayout(resources, txtPrivacy_EN, "txtPrivacy_EN");
            applyLayout(resources, txtPrivacy_IT, "txtPrivacy_IT");

            // label1
            label1.ForeColor = Color.Red;
            applyLayout(resources, label1, "label1");

            // chkLicense
            applyLayout(resources, chkLicense, "chkLicense");
            chkLicense.UseVisualStyleBackColor = true;

            // btnLicense
            applyLayout(resources, btnLicense, "btnLicense");
            btnLicense.UseVisualStyleBackColor = true;
            btnLicense.Click += btnLicense_Click;

            // chkStatistics
            applyLayout(resources, chkStatistics, "chkStatistics");
            chkStatistics.Checked = true;
            chkStatistics.CheckState = CheckState.Checked;
            chkStatistics.UseVisualStyleBackColor = true;

            // btnCancel
            applyLayout(resources, btnCancel, "btnCancel");
            btnCancel.UseVisualStyleBackColor = true;
            btnCancel.Click += btnCancel_Click;

            applyLayout(resources, txtLicense_EN, "txtLicense_EN");
            applyLayout(resources, txtLicense_IT, "txtLicense_IT");

            // btnSkip
            btnSkip.BackColor = Color.FromArgb(151, 250, 255);
            applyLayout(resources, btnSkip, "btnSkip");
            btnSkip.UseVisualStyleBackColor = false;
            btnSkip.Click += btnSkip_Click;

            applyLayout(resources, lblSalutation, "lblSalutation");

            // cbxSalutation
            cbxSalutation.DropDownStyle = ComboBoxStyle.DropDownList;
            cbxSalutation.FormattingEnabled = true;
            cbxSalutation.Items.AddRange(new object[] { resources.GetString("cbxSalutation.Items") });
            applyLayout(resources, cbxSalutation, "cbxSalutation");

            // txtEmailInfo
            txtEmailInfo.BackColor = SystemColors.Info;
            txtEmailInfo.BorderStyle = BorderStyle.None;
            resources.ApplyResources(txtEmailInfo, "txtEmailInfo");
            txtEmailInfo.Name = "txtEmailInfo";
            txtEmailInfo.ReadOnly = true;
            txtEmailInfo.TabStop = false;
            txtEmailInfo.Enter += txtEmailInfo_Enter;

            // txtEmailWarn
            txtEmailWarn.BackColor = SystemColors.Info;
            txtEmailWarn.BorderStyle = BorderStyle.None;
            txtEmailWarn.ForeColor = Color.Red;
            resources.ApplyResources(txtEmailWarn, "txtEmailWarn");
            txtEmailWarn.Name = "txtEmailWarn";
            txtEmailWarn.ReadOnly = true;
            txtEmailWarn.TabStop = false;
            txtEmailWarn.Enter += txtEmailWarn_Enter;

            // txtSalutation
            resources.ApplyResources(txtSalutation, "txtSalutation");
            txtSalutation.Name = "txtSalutation";

            // txtResources
            resources.ApplyResources(txtResources, "txtResources");
            txtResources.Name = "txtResources";

            // chkStatisticsLabel
            resources.ApplyResources(chkStatisticsLabel, "chkStatisticsLabel");
            chkStatisticsLabel.Name = "chkStatisticsLabel";
            chkStatisticsLabel.TabStop = true;
            chkStatisticsLabel.LinkClicked += chkStatisticsLabel_LinkClicked;

            // frmRegister
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            ControlBox = false;
            Controls.AddRange(new Control[] {
                chkStatisticsLabel, txtResources, txtSalutation, txtEmailWarn, txtEmailInfo,
                cbxSalutation, lblSalutation, btnSkip, txtLicense_IT, txtLicense_EN,
                btnCancel, chkStatistics, btnLicense, chkLicense, label1,
                txtPrivacy_IT, txtPrivacy_EN, txtWeb, lblWeb, webLicense,
                cbxLicense, btnRegister, btnPrivacy, txtNotes, txtPhone,
                cbxRegion, cbxCountry, cbxLanguage, txtMobile, txtAccountId,
                txtEmail, txtLastName, txtFirstName, txtDeviceId, txtSoftware,
                chkSubscribe, chkPrivacy, lblNotes, label11, lblMobile,
                lblRegion, lblCountry, lblLanguage, lblAccountId, lblEmail,
                lblLastName, lblFirstName, lblDeviceId, lblSoftware });
            ForeColor = Color.Black;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmRegister";
            Shown += FrmRegister_Shown;
            ((ISupportInitialize)errorProvider).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    };
}
