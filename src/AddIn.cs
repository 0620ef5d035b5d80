using System;
using System.Drawing;
using System.IO;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace OfficeBySquare
{
    /// <summary>
    /// The add-in's entry. The spreadsheet application calls it from its button and inserts the
    /// picture that comes back.
    /// </summary>
    public static class AddIn
    {
        /// <summary>
        /// Cells in SetInitValues' order. Returns null when the command ends without a picture:
        /// past the evaluation, on anything but OK in the dialog, or after an error was shown.
        /// </summary>
        public static async Task<Image> GenerateQrCodeAsync(String[] cellsValues)
        {
            // Evaluation
            if (!Evaluation.CheckEvaluation())
                return null;

            BySquare byData = new BySquare();
            using (PayDataForm payDataForm = new PayDataForm(byData))
            {
                payDataForm.SetInitValues(cellsValues);
                if (payDataForm.ShowDialog() != DialogResult.OK)
                    return null;
            }

            QrImage qrImage;
            try
            {
                qrImage = await byData.GenerateQrCodeAsync();
            }
            catch (Exception ex)
            {
                // Transport failures from GenerateQrCodeAsync are shown like the service's errors.
                qrImage = new QrImage { LastError = ex.Message };
            }

            if (!String.IsNullOrEmpty(qrImage.LastError))
            {
                MessageBox.Show(qrImage.LastError, "OfficeBySquare - Chyba", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }

            // The stream stays open for the picture's lifetime, as Image.FromStream requires.
            return Image.FromStream(new MemoryStream(Convert.FromBase64String(qrImage.Base64Data)));
        }
    }
}
