/*
 * Modal dialog that edits the username, password and remember flag of a DefaultValues object
 * passed in by the caller, writing into that same object. On load it attaches tooltips and then
 * builds the validator, which needs the ControlDetails tags to be in place already. Closing with
 * OK copies the fields and validates them, and the dialog stays open with red boxes while any rule
 * fails.
 */
using System;
using System.Windows.Forms;

namespace OfficeBySquare
{
    public partial class CredentialsForm : Form
    {
        // BySquare data
        private DefaultValues DefValues;

        // DAta Validator to highlight wrong mapped data
        private ObjectPropertyValidator FormValidator;

        // common dialogs results
        private DialogResult FormDialogResult;

        /// <summary>
        /// defValues is kept by reference; the OK path writes into it and needs it to be non-null.
        /// </summary>
        public CredentialsForm(DefaultValues defValues)
        {
            InitializeComponent();

            DefValues = defValues;
        }

        private void CredentialsForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only the OK button's close carries DialogResult.OK, so only it is validated and
            // copied; the Cancel button and the title-bar close skip both.
            if (this.DialogResult != DialogResult.OK || FormDialogResult == DialogResult.Cancel)
            {
                return;
            }

            try
            {
                // The values are copied before validation, so the caller's object changes even
                // when the dialog stays open.
                fillDefValuesObject();

                // Reset error display for the case when fixing mistakes and not closing the form
                FormValidator.ResetValidationErrors();

                // Validate Object
                if (!FormValidator.IsValidData())
                {
                    // Cancelling the close keeps the dialog up so the user can correct the fields.
                    e.Cancel = true;
                    FormValidator.ProcessValidationErrors();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "OfficeBySquare - Chyba", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // An exception also keeps the dialog open once the message has been shown.
                e.Cancel = true;
            }
        }

        private void fillDefValuesObject()
        {
            this.DefValues.Username = textBoxUsername.Text.Trim();
            // Trim also strips leading and trailing spaces from the password.
            this.DefValues.Password = textBoxPassword.Text.Trim();
            this.DefValues.Remember = checkBoxRemember.Checked;
        }

        private void CredentialsForm_Load(object sender, EventArgs e)
        {
            if (this.DefValues != null && !String.IsNullOrEmpty(DefValues.Username))
            {
                textBoxUsername.Text = this.DefValues.Username;
                textBoxPassword.Text = this.DefValues.Password;
                // A stored username is taken as the sign that the credentials were remembered.
                checkBoxRemember.Checked = true;
            }

            InitTooltips();
            // Must follow InitTooltips, because InitValidator calls ResetValidationErrors, which
            // reads each TextBox's ControlDetails tag.
            InitValidator();
            
        }

        private void InitTooltips()
        {
            textBoxUsername.Tag = new ControlDetails() { Tooltip = "Užívateľské meno zo systému PayBySquare." };
            textBoxPassword.Tag = new ControlDetails() { Tooltip = "Heslo zo systému PayBySquare." };

            foreach (Control c in this.groupBoxCredentials.Controls)
            {
                if (c is TextBox)
                {
                    // Only TextBoxes placed directly in the group box get the hover handler.
                    c.MouseHover += ObjectPropertyValidator.AllControls_MouseHover;
                }
            }
        }

        private void InitValidator()
        {
            // Init Validator
            this.FormValidator = new ObjectPropertyValidator(this.DefValues);
            ValidatorElement elementUsername = new ValidatorElement("Username", textBoxUsername);
            this.FormValidator.Add(elementUsername);
            ValidatorElement elementPassword = new ValidatorElement("Password", textBoxPassword);
            this.FormValidator.Add(elementPassword);

            this.FormValidator.ResetValidationErrors();
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            // Records the Cancel click so that FormClosing skips validation.
            FormDialogResult = buttonCancel.DialogResult;
        }
    }
}
