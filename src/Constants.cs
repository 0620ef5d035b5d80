namespace OfficeBySquare {
    /// <summary>
    /// Holds the endpoint that GenerateQrCodeAsync posts each payment request to.
    /// </summary>
    public class Constants {
        // BySquare API url
        public const string ServerUrl = "https://app.bysquare.com/api/generateQR";
    }
}
