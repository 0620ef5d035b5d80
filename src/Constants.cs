/*
 * Provides the API endpoint, read once from the BYSQUARE_SERVER_URL environment variable, or a
 * built-in default when it is unset.
 */
namespace OfficeBySquare {
    public class Constants {
        // BySquare API url
        public static readonly string ServerUrl = System.Environment.GetEnvironmentVariable("BYSQUARE_SERVER_URL") ?? "https://app.bysquare.com/api/generateQR";
    }
}
