/*
 * Runs the add-in's entry with credentials stored and expects it to stop at the evaluation check.
 * A window titled OfficeBySquare must appear and is closed, the payment dialog must never open,
 * and no picture comes back.
 */
using System;
using System.Drawing;
using OfficeBySquare;
using Xunit;
using static OfficeBySquare.Tests.Dialogs;

namespace OfficeBySquare.Tests
{
    public class AddInTests : IDisposable
    {
        // Were the check passed, the payment dialog would open without the credentials dialog.
        public AddInTests()
        {
            StoreCredentials();
        }

        public void Dispose()
        {
            RemoveKey();
        }

        [Fact]
        public void ExpiredAddInShowsTheErrorAndStops()
        {
            bool errorShown = false, payDataFormOpened = false;
            When("OfficeBySquare", box =>
            {
                errorShown = true;
                box.Close();
            });

            Image picture;
            using (When(PayTitle, form =>
            {
                payDataFormOpened = true;
                Click(form, "buttonCancel");
            }))
            {
                // Result can block here because each path this test allows ends before the entry's
                // first await.
                picture = AddIn.GenerateQrCodeAsync(new[] { "12,50", "123", "308", "", "Faktura 1", "SK3112000000198742637541" }).Result;
            }

            Assert.Null(picture);
            Assert.True(errorShown);
            Assert.False(payDataFormOpened);
        }
    }
}
