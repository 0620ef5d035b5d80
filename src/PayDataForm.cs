/*
 * Collects payment details into the BySquare object handed to the constructor and writes them back
 * only when the dialog closes with OK. Load first reads stored defaults from the current user's
 * registry, which can open a credentials dialog before this form appears. It then seeds the IBAN,
 * applies any values passed earlier through SetInitValues, attaches tooltips and builds the
 * validator, in that order. On closing, the controls are normalised into ByData and validated, and
 * the form stays open on any failure. In the registry, username and IBAN are kept as Base64 of
 * UTF-8, and the password as Base64 of DPAPI-protected bytes.
 */
using System;
using System.Globalization;
using System.Security.Cryptography;
using System.Windows.Forms;
using Microsoft.Win32;

namespace OfficeBySquare
{
    /// <summary>
    /// Formular na zadavanie udajov o platbe
    /// </summary>
    public partial class PayDataForm : Form
    {
        #region .: Premenne :.
        /// <summary>
        /// Shared with the caller: FormClosing writes the entered values here, and both Load and
        /// buttonCredentials_Click replace its DefaultVal.
        /// </summary>
        BySquare ByData;                    // Ciarovy kod
        /// <summary>
        /// Created only in InitValidator during Load, and used by FormClosing on the OK path.
        /// </summary>
        ObjectPropertyValidator FormValidator;   // Validacia
        /// <summary>
        /// Positional: 0 amount, 1 variable symbol, 2 constant symbol, 3 specific symbol, 4
        /// message, 5 IBAN, 6 SWIFT, 7 due date, 8 receiver, 9 address 1, 10 address 2.
        /// </summary>
        String[] InitValues;                // Inicializacne parametre
        /// <summary>
        /// Assigned only by buttonCancel_Click; until then it keeps the enum default,
        /// DialogResult.None.
        /// </summary>
        DialogResult FormDialogResult;
        #endregion

        #region .: Konstruktor a Load :.

        /// <summary>
        /// Only stores the reference; nothing is read from byData until Load.
        /// </summary>
        public PayDataForm(BySquare byData)
        {
            this.ByData = byData;

            InitializeComponent();
            Icon = Properties.Resources.AppIcon;
        }

        private void PayDataForm_Load(object sender, EventArgs e)
        {
            // If no username is stored, this shows the credentials dialog before this form is
            // displayed.
            ByData.DefaultVal = LoadDefaultValues(false);

            // Selects the single item, EUR. The list style allows no free text, and FormClosing
            // indexes Items with SelectedIndex, so the index must not stay at -1.
            comboBoxCurrency.SelectedIndex = 0;

            if (ByData.DefaultVal != null)
            {
                if (!String.IsNullOrEmpty(ByData.DefaultVal.IBAN))
                {
                    // The stored IBAN is only a starting value: ReadInitValues runs later, so a
                    // non-empty InitValues[5] replaces it.
                    textBoxIBAN.Text = ByData.DefaultVal.IBAN;
                }
            }

            
            textBoxIBAN.Focus();

            // Runs after the defaults so that values passed in win over them, and before
            // InitValidator so validation starts from the filled fields.
            ReadInitValues();

            InitTooltips();
            InitValidator();    // Aktivacia validatora 
        }

        #endregion

        #region .: Inicializacia z Excelu :.
        /// <summary>
        /// Copies the array, so later changes to the caller's array do not reach the form. It must
        /// be called before the form loads for the values to appear.
        /// </summary>
        public void SetInitValues(String[] cellsValues)
        {
            InitValues = new String[cellsValues.Length];
            cellsValues.CopyTo(InitValues, 0);            
        }

        /// <summary>
        /// Each index is applied only when the array is long enough and the entry is non-empty, and
        /// empty entries leave the field as it is. All steps share one try, so a failure, such as
        /// an unparsable date at index 7, skips indexes 8 to 10 and keeps what was already set.
        /// </summary>
        public void ReadInitValues()
        {
            try
            {
                if (InitValues == null) return;
               
                // Turns a decimal comma into a dot so the amount matches the dot-based parsing at
                // closing, e.g. "12,50" becomes "12.50".
                if (InitValues.Length > 0)
                    if (!String.IsNullOrEmpty(InitValues[0]))
                        textBoxAmount.Text = InitValues[0].Replace(',', '.').Trim();

                if (InitValues.Length > 1)
                    if (!String.IsNullOrEmpty(InitValues[1]))
                        textBoxVar.Text = InitValues[1].Trim();

                if (InitValues.Length > 2)
                    if (!String.IsNullOrEmpty(InitValues[2]))
                        textBoxConst.Text = InitValues[2].Trim();

                if (InitValues.Length > 3)
                    if (!String.IsNullOrEmpty(InitValues[3]))
                        textBoxSpec.Text = InitValues[3].Trim();

                if (InitValues.Length > 4)
                    if (!String.IsNullOrEmpty(InitValues[4]))
                        textBoxMessage.Text = InitValues[4].Trim();

                if (InitValues.Length > 5)
                    if (!String.IsNullOrEmpty(InitValues[5]))
                        textBoxIBAN.Text = InitValues[5].Trim();

                if (InitValues.Length > 6)
                    if (!String.IsNullOrEmpty(InitValues[6]))
                        textBoxSWIFT.Text = InitValues[6].Trim();

                // The date text is parsed with Slovak culture rules, so the day comes before the
                // month.
                if (InitValues.Length > 7)
                    if (!String.IsNullOrEmpty(InitValues[7]))
                        dateTimePickerDate.Value = DateTime.Parse(InitValues[7].Trim(), new CultureInfo("sk-SK"));

                if (InitValues.Length > 8)
                    if (!String.IsNullOrEmpty(InitValues[8]))
                        textBoxReceiver.Text = InitValues[8].Trim();

                if (InitValues.Length > 9)
                    if (!String.IsNullOrEmpty(InitValues[9]))
                        textBoxAddress1.Text = InitValues[9].Trim();

                if (InitValues.Length > 10)
                    if (!String.IsNullOrEmpty(InitValues[10]))
                        textBoxAddress2.Text = InitValues[10].Trim();

               
            }
            catch (Exception) {; }
        }


        #endregion

        #region .: Tooltips :.
        /// <summary>
        /// Priradenie tootlipov k ovladacim prvkom
        /// </summary>
        void InitTooltips()
        {
            // Each Tag holds the tooltip text in a ControlDetails object. The text and picker
            // controls in the group box also get the validator's hover handler below.
            textBoxIBAN.Tag         = new ControlDetails { Tooltip = "Medzinárodné číslo bankového účtu vo formáte IBAN." };
            textBoxSWIFT.Tag        = new ControlDetails { Tooltip = "Medzinárodný bankový identifikačný kód (z ang. Bank Identification Code). Nepovinný údaj ak je účet vo formáte IBAN." };
            textBoxAmount.Tag       = new ControlDetails { Tooltip = "Čiastka platby. Povolené sú len kladné hodnoty. Desatinná časť je oddelená bodkou (čiarka sa automaticky zmení na bodku)." };
            comboBoxCurrency.Tag    = new ControlDetails { Tooltip = "Mena platby v ISO 4217 formáte (3 písmenná skratka)." };
            dateTimePickerDate.Tag  = new ControlDetails { Tooltip = "Dátum splatnosti vo formáte ISO 8601: RRRR-MM-DD. Nepovinný údaj. V prípade trvalého príkazu označuje dátum prvej platby." };
            textBoxVar.Tag          = new ControlDetails { Tooltip = "Variabilný symbol je maximálne 10 miestne číslo. Nepovinný údaj." };
            textBoxConst.Tag        = new ControlDetails { Tooltip = "Konštantný symbol je 4 miestne identifikačné číslo. Nepovinný údaj." };
            textBoxSpec.Tag         = new ControlDetails { Tooltip = "Špecifický symbol je maximálne 10 miestne číslo. Nepovinný údaj." };
            textBoxAddress1.Tag     = new ControlDetails { Tooltip = "Adresa prijímateľa 1" };
            textBoxAddress2.Tag     = new ControlDetails { Tooltip = "Adresa prijímateľa 2" };
            textBoxRef.Tag          = new ControlDetails { Tooltip = "Referenčná informácia prijímateľa podľa SEPA." };
            textBoxMessage.Tag      = new ControlDetails { Tooltip = "Správa pre prijímateľa. Údaje o platbe, na základe ktorých príjemca bude môcť platbu identifikovať. Odporúča sa maximálne 140 Unicode znakov." };
            textBoxReceiver.Tag     = new ControlDetails { Tooltip = "Meno prijímateľa" };

            // Only the direct children of groupBoxPay are walked. The currency combo box gets a
            // Tag but no hover handler, since it is neither a TextBox nor a DateTimePicker.
            foreach (Control c in groupBoxPay.Controls)
            {
                if (c is TextBox)
                    c.MouseHover += new EventHandler(ObjectPropertyValidator.AllControls_MouseHover);

                if (c is DateTimePicker)
                    c.MouseHover += new EventHandler(ObjectPropertyValidator.AllControls_MouseHover);
            }
        }
        #endregion

        #region .: Validacia vstupov cez ObjectPropertyValidator :.
        /// <summary>
        /// Aktivuje objekt kontroly vstupnych hodnot cez ObjectPropertyValidator
        /// </summary>
        void InitValidator()
        {
            // The validator is built around ByData, and each element pairs a name string with the
            // control that shows that value.
            FormValidator = new ObjectPropertyValidator(ByData);

            ValidatorElement valElementIBAN = new ValidatorElement("IBAN", textBoxIBAN);
            FormValidator.Add(valElementIBAN);

            ValidatorElement valElementSWIFT = new ValidatorElement("SWIFT", textBoxSWIFT);
            FormValidator.Add(valElementSWIFT);

            ValidatorElement valElementAmount = new ValidatorElement("Amount", textBoxAmount);
            FormValidator.Add(valElementAmount);

            ValidatorElement valElementCurrency = new ValidatorElement("Currency", comboBoxCurrency);
            FormValidator.Add(valElementCurrency);

            ValidatorElement valElementVarSymbol = new ValidatorElement("VarSymbol", textBoxVar);
            FormValidator.Add(valElementVarSymbol);

            ValidatorElement valElementConstSymbol = new ValidatorElement("ConstSymbol", textBoxConst);
            FormValidator.Add(valElementConstSymbol);

            ValidatorElement valElementSpecSymbol = new ValidatorElement("SpecSymbol", textBoxSpec);
            FormValidator.Add(valElementSpecSymbol);

            ValidatorElement valElementReceiver = new ValidatorElement("Receiver", textBoxReceiver);
            FormValidator.Add(valElementReceiver);

            ValidatorElement valElementAddress1 = new ValidatorElement("Address1", textBoxAddress1);
            FormValidator.Add(valElementAddress1);

            ValidatorElement valElementAddress2 = new ValidatorElement("Address2", textBoxAddress2);
            FormValidator.Add(valElementAddress2);

             ValidatorElement valElementMessage = new ValidatorElement("Message", textBoxMessage);
            FormValidator.Add(valElementMessage);
            

            // Reset tagov pred validaciou
            FormValidator.ResetValidationErrors();
        }
        #endregion
  
        #region .: Closing :.
        /// <summary>
        /// Copies the controls into ByData and then validates. Setting e.Cancel keeps the dialog
        /// open so the user can correct the input.
        /// </summary>
        private void PayDataForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only the OK button's close carries DialogResult.OK (its CloseReason is None on .NET
            // but UserClosing under Mono). The title-bar close and other closes skip copying and
            // validation, and so does Cancel: its close carries DialogResult.Cancel, while the
            // FormDialogResult that its Click sets arrives only after FormClosing under Mono.
            if (this.DialogResult != DialogResult.OK || FormDialogResult == DialogResult.Cancel)
                return;
          
            try
            {
                // Normalised IBAN: " sk12 3456 " becomes "SK123456".
                ByData.IBAN = textBoxIBAN.Text.Trim().Replace(" ", "").ToUpper();
                // SWIFT is only trimmed; inner spaces are kept.
                ByData.SWIFT = textBoxSWIFT.Text.Trim();
                
                // Prevod na double
                try {
                    // An empty amount field leaves ByData.Amount as it was.
                    if (textBoxAmount.Text.Length > 0)
                    {
                        NumberStyles styleDouble = NumberStyles.Float;
                        // Uses a fixed en-US culture so a dot is always the decimal point. After
                        // commas and spaces are handled, "1 234,5" becomes "1234.5", which parses
                        // to 1234.5.
                        CultureInfo culture = new CultureInfo("en-US");

                        ByData.Amount = Double.Parse(textBoxAmount.Text.Trim().Replace(",", ".").Replace(" ", ""), styleDouble, culture);
                    }
                }
                catch(Exception ex)
                {
                   // After a bad amount the remaining fields are still copied and validated, but
                   // the form stays open either way.
                   MessageBox.Show(ex.Message, "OfficeBySquare - Chyba (Čiastka platby)", MessageBoxButtons.OK, MessageBoxIcon.Error);
                   ByData.Amount = 0;
                   e.Cancel = true;
                }
                
                // Relies on the SelectedIndex that Load set; with -1 this throws and the outer
                // catch keeps the form open.
                ByData.Currency = comboBoxCurrency.Items[comboBoxCurrency.SelectedIndex].ToString().Trim();
                ByData.Date = dateTimePickerDate.Value;

                // Variable and specific symbols use long because ten digits exceed int
                // (9999999999 > 2147483647). -1 marks text that did not parse and 0 marks an empty
                // field, as with the constant symbol.
                if (textBoxVar.Text.Length > 0)
                {
                    try
                    {
                        // Spaces inside the number are removed first, so "123 456" parses to
                        // 123456.
                        ByData.VarSymbol = long.Parse(textBoxVar.Text.Trim().Replace(" ", ""));
                    }
                    catch (Exception)
                    {
                        ByData.VarSymbol = -1;
                    }
                        
                } else ByData.VarSymbol = 0;

                if (textBoxConst.Text.Length > 0)
                {
                    try
                    {
                        // int is enough here because the constant symbol has four digits.
                        ByData.ConstSymbol = int.Parse(textBoxConst.Text.Trim().Replace(" ", ""));
                    }
                    catch (Exception)
                    {
                        ByData.ConstSymbol = -1;
                    }
                       
                } else ByData.ConstSymbol = 0;

                if (textBoxSpec.Text.Length > 0)
                {
                    try
                    {
                        ByData.SpecSymbol = long.Parse(textBoxSpec.Text.Trim().Replace(" ", ""));
                    }
                    catch (Exception)
                    {
                        ByData.SpecSymbol = -1;
                    }
                        
                } else ByData.SpecSymbol = 0;


                // Free-text fields are trimmed only; an empty field is stored as an empty string.
                ByData.Address1 = textBoxAddress1.Text.Trim();
                ByData.Address2 = textBoxAddress2.Text.Trim();
                ByData.Message = textBoxMessage.Text.Trim();
                ByData.Receiver = textBoxReceiver.Text.Trim();

                // Reset tagov pred validaciou
                FormValidator.ResetValidationErrors();

                // Validacia
                if (FormValidator.IsValidData())
                {
                    // Save IBAN
                    if (checkBoxSaveIBAN.Checked)
                    {
                        // DefaultVal is never null here, because LoadDefaultValues always returns
                        // an object. Saving it also rewrites the stored username and password from
                        // that object.
                        ByData.DefaultVal.IBAN = ByData.IBAN;
                        SaveDefaultValues(ByData.DefaultVal);
                    }
                }
                else
                {
                    // Keeps the dialog open and lets the validator mark the controls that failed.
                    e.Cancel = true;
                    FormValidator.ProcessValidationErrors();    
               }
            }
            catch (Exception ex)
            {
                // Catches anything else thrown while copying, such as the currency lookup, and
                // keeps the form open.
                MessageBox.Show(ex.Message, "OfficeBySquare - Chyba", MessageBoxButtons.OK, MessageBoxIcon.Error);
                 e.Cancel = true;
            }
        }       
        #endregion

        #region .: Registry :.

        /// <summary>
        /// A missing key makes key null, and a missing value makes GetValue return null. Both then
        /// throw inside the try, which ends the reading early: a missing Username, for example,
        /// also skips the IBAN. Fields not yet read keep their defaults.
        /// </summary>
        DefaultValues LoadDefaultValues(bool forceDialog) 
        {
            DefaultValues defValues = new DefaultValues();

            // Citanie registrov
            try
            {
                using (RegistryKey key = Registry.CurrentUser.OpenSubKey(@"Software\unSigned\OfficeBySquare", true))
                {
                    defValues.Username = key.GetValue("Username").ToString();
                    if (!String.IsNullOrEmpty(defValues.Username))
                    {
                        // The username is only Base64-decoded, while the password goes through
                        // UnprotectString.
                        defValues.Username = DecodeString(defValues.Username);

                        defValues.Password = key.GetValue("Password").ToString();
                        defValues.Password = UnprotectString(defValues.Password);
                    }

                    defValues.IBAN = key.GetValue("IBAN").ToString();
                    if (!String.IsNullOrEmpty(defValues.IBAN))
                    {
                        defValues.IBAN = DecodeString(defValues.IBAN);
                    }
                }
              
            }
            catch (Exception) { }

            // Prihlasovacie údaje nenastavene alebo forceDialog 
            if (String.IsNullOrEmpty(defValues.Username) | forceDialog)
            {
                
                // The dialog receives the same defValues object, so whatever it leaves there after
                // OK is returned. Values are saved only if Remember is set, and after Cancel the
                // object is still returned.
                CredentialsForm credentialsDialog = new CredentialsForm(defValues);

                // Show credentialsDialog as a modal dialog and determine if DialogResult = OK.
                if (credentialsDialog.ShowDialog() == DialogResult.OK)
                {                
                    if (defValues.Remember)
                        SaveDefaultValues(defValues);
                }
            }

            return defValues;
        }

        /// <summary>
        /// Opens HKCU\Software for writing, and CreateSubKey also opens keys that already exist. An
        /// empty IBAN is not written, so a previously stored IBAN survives. Any exception is
        /// swallowed, so a failed write shows no message.
        /// </summary>
        void SaveDefaultValues(DefaultValues defValues)
        {
                // Write value
            try
            {
                using (RegistryKey software = Registry.CurrentUser.OpenSubKey("Software", true))
                using (RegistryKey unSigned = software.CreateSubKey("unSigned"))
                using (RegistryKey reg = unSigned.CreateSubKey("OfficeBySquare"))
                {
                    reg.SetValue("Password", ProtectString(defValues.Password));
                    reg.SetValue("Username", EncodeString(defValues.Username));
                    if (!String.IsNullOrEmpty(defValues.IBAN))
                        reg.SetValue("IBAN", EncodeString(defValues.IBAN));
                }
            }
            catch (Exception) { /* zapis nepovoleny */ }
        }

        /// <summary>
        /// UTF-8 bytes, then Base64: "AB" becomes "QUI=". This only encodes the text and does not
        /// protect it.
        /// </summary>
        public static string EncodeString(string plainText)
        {
            var plainTextBytes = System.Text.Encoding.UTF8.GetBytes(plainText);
            return Convert.ToBase64String(plainTextBytes);
        }

        /// <summary>
        /// Throws FormatException on text that is not Base64; in LoadDefaultValues this lands in
        /// its catch.
        /// </summary>
        public static string DecodeString(string base64EncodedData)
        {
            var base64EncodedBytes = Convert.FromBase64String(base64EncodedData);
            return System.Text.Encoding.UTF8.GetString(base64EncodedBytes);
        }

        /// <summary>
        /// DPAPI with CurrentUser scope and no extra entropy, so only the same Windows user can
        /// unprotect the value.
        /// </summary>
        private static string ProtectString(string plainText)
        {
            var plainTextBytes = System.Text.Encoding.UTF8.GetBytes(plainText);
            var protectedBytes = ProtectedData.Protect(plainTextBytes, null, DataProtectionScope.CurrentUser);
            return Convert.ToBase64String(protectedBytes);
        }

        private static string UnprotectString(string storedData)
        {
            var storedBytes = Convert.FromBase64String(storedData);
            // An empty stored value decodes to zero bytes and returns empty without calling
            // Unprotect.
            if (storedBytes.Length == 0)
                return String.Empty;
            try
            {
                var plainTextBytes = ProtectedData.Unprotect(storedBytes, null, DataProtectionScope.CurrentUser);
                return System.Text.Encoding.UTF8.GetString(plainTextBytes);
            }
            catch (CryptographicException)
            {
                // Hodnota ulozena v starsom formate (len Base64)
                return System.Text.Encoding.UTF8.GetString(storedBytes);
            }
        }

        #endregion

        #region .: Buttons :.
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            // Records the Cancel choice so FormClosing skips copying even when the Click handler
            // runs before FormClosing.
            FormDialogResult = buttonCancel.DialogResult;
        }

        private void buttonCredentials_Click(object sender, EventArgs e)
        {
            // Always shows the credentials dialog, then replaces DefaultVal with a fresh load,
            // including the IBAN read from the registry.
            ByData.DefaultVal = LoadDefaultValues(true);
        }
        
       #endregion

        #region .: textBoxChange :.
        /// <summary>
        /// Builds the read-only reference in the order VS, SS, KS from the raw, untrimmed text. For
        /// example, VS "123", empty SS and KS "0308" give "/VS123/SS/KS0308". The reference is
        /// cleared only when all three are empty.
        /// </summary>
        private void textBoxSymbols_TextChanged(object sender, EventArgs e)
        {
            string vs = textBoxVar.Text;
            string ss = textBoxSpec.Text;
            string ks = textBoxConst.Text;

            if (String.IsNullOrEmpty(vs) && String.IsNullOrEmpty(ks) && String.IsNullOrEmpty(ss))
            {
                textBoxRef.Text = String.Empty;
                return;
            }

            textBoxRef.Text = String.Format("/VS{0}/SS{1}/KS{2}", vs, ss, ks);
        }
        #endregion
    }
}
