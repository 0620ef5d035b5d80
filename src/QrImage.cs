namespace OfficeBySquare
{
    /// <summary>
    /// Result of GenerateQrCodeAsync: the QR picture in Base64, or the error that came back.
    /// </summary>
    public class QrImage
    {
        public string Base64Data { get; set; }

        public string LastError { get; set; }
    }
}
