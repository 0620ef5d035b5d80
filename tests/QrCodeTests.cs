/*
 * Calls BySquare.GenerateQrCodeAsync directly, without dialogs, and checks the QrImage it returns.
 * A success gives a PNG in Base64; a refusal or a server failure gives a null Base64Data and the
 * message in LastError. The payment builder takes the user name from the environment and the
 * password as passed, so a test can hand in a wrong one.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using OfficeBySquare;
using Xunit;

namespace OfficeBySquare.Tests
{
    /// <summary>
    /// GenerateQrCodeAsync against the service's stand-in that tests/run.sh starts, with its test
    /// account in BYSQUARE_USERNAME and BYSQUARE_PASSWORD.
    /// </summary>
    public class QrCodeTests
    {
        static BySquare Payment(string iban, string password)
        {
            // The message puts &, < and > into the request's text.
            return new BySquare
            {
                IBAN = iban, Amount = 12.5, Currency = "EUR", Date = new DateTime(2026, 12, 20),
                VarSymbol = 123, ConstSymbol = 308, Message = "Faktura 1 & 2 <zlava>",
                Receiver = "Firma s.r.o.", Address1 = "Hlavna 1", Address2 = "Bratislava",
                DefaultVal = new DefaultValues { Username = Environment.GetEnvironmentVariable("BYSQUARE_USERNAME"), Password = password }
            };
        }

        // Off the test's thread, where no dialog's synchronization context waits for a message loop.
        static QrImage Generate(BySquare payment)
        {
            // Result blocks until the request ends, and a thrown exception surfaces wrapped in an
            // AggregateException.
            return Task.Run(() => payment.GenerateQrCodeAsync()).Result;
        }

        [Fact]
        public void PaymentGetsAPng()
        {
            QrImage image = Generate(Payment("SK3112000000198742637541", Environment.GetEnvironmentVariable("BYSQUARE_PASSWORD")));

            Assert.Null(image.LastError);
            using (var picture = Image.FromStream(new MemoryStream(Convert.FromBase64String(image.Base64Data))))
            {
                // Comparing RawFormat's GUID checks that the decoded bytes are a PNG, not just
                // valid Base64.
                Assert.Equal(ImageFormat.Png.Guid, picture.RawFormat.Guid);
            }
        }

        [Theory]
        [InlineData("SK3112000000198742637541", "wrong", "Error 401: Unauthorized. Detail: Wrong user name or password.")]
        [InlineData("SK3212000000198742637541", null, "Error 400: Invalid payment. Detail: Invalid IBAN. Make sure ISO 13616 format is used..")]
        public void RefusalComesBackAsLastError(string iban, string password, string error)
        {
            QrImage image = Generate(Payment(iban, password ?? Environment.GetEnvironmentVariable("BYSQUARE_PASSWORD")));

            Assert.Null(image.Base64Data);
            Assert.Equal(error, image.LastError);
        }

        [Fact]
        public void PlainServerErrorBecomesLastError()
        {
            // Binding to port 0 lets the system pick a free port, and stopping at once frees it
            // for HttpListener to take.
            var port = new TcpListener(IPAddress.Loopback, 0);
            port.Start();
            string url = "http://127.0.0.1:" + ((IPEndPoint)port.LocalEndpoint).Port + "/";
            port.Stop();

            var field = typeof(Constants).GetField("ServerUrl");
            string serverUrl = Constants.ServerUrl;
            using (var listener = new HttpListener())
            {
                listener.Prefixes.Add(url);
                listener.Start();
                Task.Run(() =>
                {
                    HttpListenerContext context = listener.GetContext();
                    // The body wraps the text in a string element; LastError must hold only the
                    // text inside it.
                    byte[] body = Encoding.UTF8.GetBytes("<string>Object reference not set to an instance of an object.</string>");
                    context.Response.StatusCode = 500;
                    context.Response.OutputStream.Write(body, 0, body.Length);
                    context.Response.Close();
                });
                try
                {
                    field.SetValue(null, url);
                    QrImage image = Generate(Payment("SK3112000000198742637541", "secret"));

                    Assert.Null(image.Base64Data);
                    Assert.Equal("Object reference not set to an instance of an object.", image.LastError);
                }
                finally
                {
                    field.SetValue(null, serverUrl);
                }
            }
        }
    }
}
