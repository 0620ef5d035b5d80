/*
 * Drives the payment and credentials dialogs through Dialogs.When callbacks while ShowDialog's
 * modal loop runs on the test thread, then checks what reached the payment and the registry key.
 * Each test starts and ends with the key removed, so stored credentials or a remembered IBAN come
 * only from the test itself. Each watcher fires once, so callbacks register new ones to follow a
 * dialog through several steps. A watcher that cancels a still-open dialog makes a rejected OK end
 * ShowDialog instead of hanging.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using OfficeBySquare;
using Xunit;
using static OfficeBySquare.Tests.Dialogs;

namespace OfficeBySquare.Tests
{
    public class FormTests : IDisposable
    {
        /// <summary>
        /// Cells in SetInitValues' order: "1 234,50" becomes 1234.5, the lower-case spaced IBAN
        /// loses its spaces and is upper-cased, and the empty fourth cell gives SpecSymbol 0.
        /// </summary>
        static readonly string[] Cells = { "1 234,50", "123", "308", "", "Faktura 1", "sk31 1200 0000 1987 4263 7541", "", "20.12.2026", "Firma s.r.o.", "Hlavna 1", "Bratislava" };

        /// <summary>
        /// xUnit builds a new instance for each test, so every test starts from a fresh payment.
        /// </summary>
        readonly BySquare payment = new BySquare();

        public FormTests()
        {
            RemoveKey();
        }

        public void Dispose()
        {
            RemoveKey();
        }

        /// <summary>
        /// ShowDialog runs a modal loop on this thread, which lets the timers set up by When tick
        /// and act on the form; with no cells given, SetInitValues gets an empty array.
        /// </summary>
        DialogResult ShowPayDataForm(params string[] cells)
        {
            using (var form = new PayDataForm(payment))
            {
                form.SetInitValues(cells);
                return form.ShowDialog();
            }
        }

        [Fact]
        public void OkCopiesTheCellsIntoThePayment()
        {
            StoreCredentials();
            string reference = null;
            When(PayTitle, form =>
            {
                reference = Find<TextBox>(form, "textBoxRef").Text;
                Click(form, "buttonOK");
            });

            Assert.Equal(DialogResult.OK, ShowPayDataForm(Cells));

            // The reference joins the symbols in VS, SS, KS order, with SS left empty because the
            // fourth cell is empty.
            Assert.Equal("/VS123/SS/KS308", reference);
            Assert.Equal("SK3112000000198742637541", payment.IBAN);
            Assert.Equal(1234.5, payment.Amount);
            Assert.Equal("EUR", payment.Currency);
            Assert.Equal(123, payment.VarSymbol);
            Assert.Equal(308, payment.ConstSymbol);
            Assert.Equal(0, payment.SpecSymbol);
            Assert.Equal(new DateTime(2026, 12, 20), payment.Date.Date);
            Assert.Equal("Faktura 1", payment.Message);
            Assert.Equal("Firma s.r.o.", payment.Receiver);
            Assert.Equal("Hlavna 1", payment.Address1);
            Assert.Equal("Bratislava", payment.Address2);
            // The credentials come from the registry values StoreCredentials wrote, since no cell
            // holds them.
            Assert.Equal("user", payment.DefaultVal.Username);
            Assert.Equal("secret", payment.DefaultVal.Password);
        }

        [Fact]
        public void TenDigitSpecificSymbolIsKept()
        {
            StoreCredentials();
            Timer stillOpen = null;
            When(PayTitle, form =>
            {
                Click(form, "buttonOK");
                // Registered only after OK: if the ten digits were rejected the dialog would stay
                // open, this watcher would cancel it and the OK assert would fail instead of the
                // test hanging.
                stillOpen = When(PayTitle, again => Click(again, "buttonCancel"));
            });

            DialogResult result = ShowPayDataForm("12,50", "", "", "9999999999", "", "SK3112000000198742637541");
            // Disposed so that, once OK has closed the dialog, this watcher cannot act on a dialog
            // of a later test.
            stillOpen.Dispose();

            Assert.Equal(DialogResult.OK, result);
            // 9999999999 lies past Int32's range, so SpecSymbol must hold it without truncation.
            Assert.Equal(9999999999, payment.SpecSymbol);
        }

        [Fact]
        public void HoveringAgainKeepsOneTooltip()
        {
            StoreCredentials();
            int before = 0, after = 0;
            When(PayTitle, form =>
            {
                TextBox iban = Find<TextBox>(form, "textBoxIBAN");
                // OnMouseHover is protected on Control, so reflection raises the hover without a
                // mouse pointer.
                MethodInfo hover = typeof(Control).GetMethod("OnMouseHover", BindingFlags.NonPublic | BindingFlags.Instance);
                hover.Invoke(iban, new object[] { EventArgs.Empty });
                before = TopLevelWindows();
                for (int i = 0; i < 5; i++)
                    hover.Invoke(iban, new object[] { EventArgs.Empty });
                after = TopLevelWindows();
                Click(form, "buttonCancel");
            });

            ShowPayDataForm(Cells);

            // A zero count would mean xwininfo listed nothing, and the equality below would then
            // prove nothing.
            Assert.NotEqual(0, before);
            // Five more hovers must reuse the tooltip window, not add one each.
            Assert.Equal(before, after);
        }

        [Fact]
        public void InvalidFieldsKeepTheDialogOpen()
        {
            StoreCredentials();
            Color ibanColor = Color.Empty;
            string ibanError = null;
            bool amountBoxShown = false, openAfterAmount = false;
            When(PayTitle, form =>
            {
                Find<TextBox>(form, "textBoxIBAN").Text = "SK3X12000000198742637541";
                Click(form, "buttonOK");
                // The first watcher disposed itself before this callback ran, so a new one is
                // needed to catch the dialog after the rejected OK.
                When(PayTitle, stillOpen =>
                {
                    TextBox iban = Find<TextBox>(stillOpen, "textBoxIBAN");
                    ibanColor = iban.BackColor;
                    // The form keeps each field's error in a ControlDetails object in the text
                    // box's Tag.
                    ibanError = ((ControlDetails)iban.Tag).Error;
                    iban.Text = "SK3112000000198742637541";
                    Find<TextBox>(stillOpen, "textBoxAmount").Text = "12a";
                    // Set up before the click, so its timer is already running when the amount's
                    // error box opens.
                    When("OfficeBySquare - Chyba (Čiastka platby)", box =>
                    {
                        amountBoxShown = true;
                        box.Close();
                        // Closing the error box must leave the payment dialog open; this last
                        // watcher shows it is and ends it with Cancel.
                        When(PayTitle, last =>
                        {
                            openAfterAmount = true;
                            Click(last, "buttonCancel");
                        });
                    });
                    Click(stillOpen, "buttonOK");
                });
            });

            Assert.Equal(DialogResult.Cancel, ShowPayDataForm(Cells));

            Assert.Equal(Color.Red, ibanColor);
            Assert.Equal("Nesprávne zadaná hodnota (formát): IBAN!", ibanError);
            Assert.True(amountBoxShown);
            Assert.True(openAfterAmount);
        }

        [Fact]
        public void CancelLeavesThePaymentUntouched()
        {
            StoreCredentials();
            When(PayTitle, form => Click(form, "buttonCancel"));

            Assert.Equal(DialogResult.Cancel, ShowPayDataForm(Cells));

            Assert.Null(payment.IBAN);
            Assert.Equal(0, payment.Amount);
            Assert.Equal(default(DateTime), payment.Date);
        }

        [Fact]
        public void CredentialsAreAskedForStoredAndOffered()
        {
            Color emptyColor = Color.Empty;
            // No StoreCredentials here: the constructor removed the key, so the credentials dialog
            // opens first.
            When(CredentialsTitle, form =>
            {
                // OK with both fields empty must keep the dialog open and turn the user name box
                // red.
                Click(form, "buttonOK");
                When(CredentialsTitle, stillOpen =>
                {
                    emptyColor = Find<TextBox>(stillOpen, "textBoxUsername").BackColor;
                    Find<TextBox>(stillOpen, "textBoxUsername").Text = "user";
                    Find<TextBox>(stillOpen, "textBoxPassword").Text = "secret";
                    Find<CheckBox>(stillOpen, "checkBoxRemember").Checked = true;
                    Click(stillOpen, "buttonOK");
                    // The payment dialog opens only after the credentials are accepted; cancelling
                    // it ends the first ShowPayDataForm.
                    When(PayTitle, pay => Click(pay, "buttonCancel"));
                });
            });

            ShowPayDataForm();

            Assert.Equal(Color.Red, emptyColor);
            using (var key = OpenKey())
            {
                Assert.Equal("dXNlcg==", key.GetValue("Username"));
                string stored = (string)key.GetValue("Password");
                // The password must be stored neither as plain text nor in the form that
                // DecodeString reverses.
                Assert.DoesNotContain("secret", stored);
                Assert.NotEqual("secret", PayDataForm.DecodeString(stored));
            }

            // Second run with the key in place: the payment dialog must come first, and its
            // credentials button must open the credentials dialog filled from the key.
            string shownFirst = null, offeredUser = null, offeredPassword = null;
            When(CredentialsTitle, form =>
            {
                shownFirst = shownFirst ?? CredentialsTitle;
                offeredUser = Find<TextBox>(form, "textBoxUsername").Text;
                offeredPassword = Find<TextBox>(form, "textBoxPassword").Text;
                Click(form, "buttonCancel");
                // The payment watcher has already fired and is gone, yet the payment dialog is
                // still open behind the cancelled credentials dialog, so a new watcher cancels it.
                if (shownFirst == PayTitle)
                    When(PayTitle, again => Click(again, "buttonCancel"));
            });
            When(PayTitle, pay =>
            {
                shownFirst = shownFirst ?? PayTitle;
                Click(pay, shownFirst == PayTitle ? "buttonCredentials" : "buttonCancel");
            });

            ShowPayDataForm();

            Assert.Equal(PayTitle, shownFirst);
            Assert.Equal("user", payment.DefaultVal.Username);
            Assert.Equal("secret", payment.DefaultVal.Password);
            Assert.Equal("user", offeredUser);
            Assert.Equal("secret", offeredPassword);
        }

        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void CancelledOrClosedCredentialsAreNotTaken(bool cancel)
        {
            // With no stored key the credentials dialog opens first, and whether it is cancelled
            // or closed, the typed values must not reach the payment.
            When(CredentialsTitle, form =>
            {
                Find<TextBox>(form, "textBoxUsername").Text = "user";
                Find<TextBox>(form, "textBoxPassword").Text = "secret";
                if (cancel)
                    Click(form, "buttonCancel");
                else
                    form.Close();
            });
            When(PayTitle, pay => Click(pay, "buttonCancel"));

            ShowPayDataForm();

            Assert.Null(payment.DefaultVal.Username);
        }

        [Fact]
        public void RememberedIbanIsShownNextTime()
        {
            StoreCredentials();
            When(PayTitle, form =>
            {
                Find<CheckBox>(form, "checkBoxSaveIBAN").Checked = true;
                Click(form, "buttonOK");
            });
            Assert.Equal(DialogResult.OK, ShowPayDataForm(Cells));

            string shownIban = null;
            When(PayTitle, form =>
            {
                shownIban = Find<TextBox>(form, "textBoxIBAN").Text;
                Click(form, "buttonCancel");
            });
            // No cells this time, so the IBAN shown can only be the remembered one, already
            // normalised.
            ShowPayDataForm();

            Assert.Equal("SK3112000000198742637541", shownIban);
        }
    }
}
