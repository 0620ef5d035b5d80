/*
 * Describes a payment with DataAnnotations rules, turns it into an XML request, posts it to the
 * configured endpoint and wraps the reply in a QrImage that carries either base64 image data or an
 * error text. Separate helpers check any object against its validation attributes by reflection
 * and show failures on WinForms controls. The expected order is: register one ValidatorElement per
 * property and control pair, call ResetValidationErrors, then IsValidData, then
 * ProcessValidationErrors to paint the failures. Error text travels through a ControlDetails
 * object stored in each control's Tag, which the shared hover handler reads to build the tooltip.
 */
using System;
using System.Collections.Generic;


using System.ComponentModel.DataAnnotations;
using System.Reflection;
using System.Security;
using System.Windows.Forms;
using System.Xml;
using System.Net.Http;
using System.Threading.Tasks;
using System.Net.Http.Headers;

namespace OfficeBySquare
{
    /// <summary>
    /// Credentials that the credentials form fills in and PrepareXml reads; only Username and
    /// Password carry validation rules.
    /// </summary>
    public class DefaultValues
    {        
        /// <summary>
        /// Required on a string fails for null, empty or whitespace-only text, because
        /// AllowEmptyStrings defaults to false.
        /// </summary>
        [Required(ErrorMessage = "Pole Užívateľské meno je povinné!")]
        public string Username { get; set; }

        [Required(ErrorMessage = "Pole Heslo je povinné!")]
        public string Password { get; set; }

        public string IBAN { get; set; }

        public bool Remember { get; set; }
    }


    #region BySquare
    /// <summary>
    /// Payment data checked attribute by attribute in ObjectPropertyValidator.IsValidData and sent
    /// to the server by GenerateQrCodeAsync.
    /// </summary>
    public class BySquare
    {
        /// <summary>
        /// The pattern needs two letters, two digits, four alphanumerics and seven digits, then
        /// allows up to 16 more alphanumerics, so lengths 15 to 31 pass.
        /// </summary>
        [Required(AllowEmptyStrings = false, ErrorMessage = "Pole IBAN je povinné!")]
        [RegularExpression(@"^[a-zA-Z]{2}[0-9]{2}[a-zA-Z0-9]{4}[0-9]{7}([a-zA-Z0-9]?){0,16}$", ErrorMessage = "Nesprávne zadaná hodnota (formát): IBAN!")]
        public string IBAN { get; set; }

        public string SWIFT { get; set; }

        /// <summary>
        /// The pattern is matched against the number's string form in the current culture and
        /// allows one '.' or ',' separator; Range then limits the value to 0.01..10000.00, so 0 or
        /// 10000.01 fail.
        /// </summary>
        [Required(ErrorMessage = "Pole Čiastka je povinné!")]
        [RegularExpression(@"^([0-9]+[.,])?[0-9]+$", ErrorMessage = "Nesprávne zadaná hodnota (formát): Čiastka!")]
        [Range(0.01, 10000.00, ErrorMessage = "Nesprávne zadaná hodnota (formát): Čiastka!")]
        public double Amount { get; set; }

        /// <summary>
        /// CurrencyAttribute accepts only the exact string EUR; the request template always sends
        /// EUR whatever this holds.
        /// </summary>
        [Required(ErrorMessage = "Pole Mena je povinné!")]
        [Currency("EUR", ErrorMessage = "Nesprávne zadaná hodnota (formát): Mena (Podporovaná hodnota (formát): EUR)!")]
        public string Currency { get; set; }

        /// <summary>
        /// Sent in the request as yyyy-MM-dd.
        /// </summary>
        [Required(ErrorMessage = "Pole Dátum splatnosti je povinné!")]
        public DateTime Date { get; set; }

        /// <summary>
        /// Allows at most ten digits and no sign, so a negative value fails on its '-'.
        /// </summary>
        [RegularExpression(@"^([0-9]?){0,10}$", ErrorMessage = "Nesprávne zadaná hodnota (formát): Variabilný symbol!")]
        public long VarSymbol { get; set; }

        /// <summary>
        /// At most four digits; PrepareXml pads with leading zeros, so 308 becomes 0308.
        /// </summary>
        [RegularExpression(@"^([0-9]?){0,4}$", ErrorMessage = "Nesprávne zadaná hodnota (formát): Konštantný symbol!")]
        public int ConstSymbol { get; set; }

        [RegularExpression(@"^([0-9]?){0,10}$", ErrorMessage = "Nesprávne zadaná hodnota (formát): Špecifický symbol!")]
        public long SpecSymbol { get; set; }

        /// <summary>
        /// MaxLength counts characters before escaping; null passes and ends up as an empty element
        /// in the request.
        /// </summary>
        [MaxLength(20, ErrorMessage = "Maximálna dĺžka: 20 znakov")]
        public string Address1 { get; set; }

        [MaxLength(20, ErrorMessage = "Maximálna dĺžka: 20 znakov")]
        public string Address2 { get; set; }

        [MaxLength(140, ErrorMessage = "Maximálna dĺžka: 140 znakov")]
        public string Message { get; set; }

        [MaxLength(20, ErrorMessage = "Maximálna dĺžka: 20 znakov")]
        public string Receiver { get; set; }

        /// <summary>
        /// Must be set before GenerateQrCodeAsync, because PrepareXml reads Username and Password
        /// from it. IsValidData does not look into it, so its own attributes are not checked when a
        /// BySquare is validated.
        /// </summary>
        public DefaultValues DefaultVal { get; set; }

        /// <summary>
        /// Fills a fixed request template by placeholder replacement. Free-text values go through
        /// SecurityElement.Escape, which turns &amp;, &lt;, &gt;, quotes and apostrophes into
        /// entities.
        /// </summary>
        private string PrepareXml()
        {
            string xmlRequest = @"<BySquareXmlDocuments xmlns:xsd=""http://www.w3.org/2001/XMLSchema"" xmlns:xsi=""http://www.w3.org/2001/XMLSchema-instance"">
            <Username>$USERNAME$</Username>
            <Password>$PASSWORD$</Password>
            <Documents>
            <Pay xmlns:xsi=""http://www.w3.org/2001/XMLSchema-instance"" xmlns=""http://www.bysquare.com/bysquare"" xsi:type=""Pay"">
              <InvoiceID>1</InvoiceID>
              <Payments>
                <Payment>
                  <PaymentOptions>paymentorder</PaymentOptions>
                  <Amount>$AMOUNT$</Amount>
                  <CurrencyCode>EUR</CurrencyCode>
                  <PaymentDueDate>$DATE$</PaymentDueDate>
                  <VariableSymbol>$VAR$</VariableSymbol>
                  <ConstantSymbol>$CONST$</ConstantSymbol>
                  <SpecificSymbol>$SPEC$</SpecificSymbol>
                  <PaymentNote>$MESSAGE$</PaymentNote>
                  <BankAccounts>
                    <BankAccount>
                      <IBAN>$IBAN$</IBAN>
                    </BankAccount>
                  </BankAccounts>
                  <BeneficiaryName>$RECEIVER$</BeneficiaryName>
                  <BeneficiaryAddressLine1>$ADDRESS1$</BeneficiaryAddressLine1>
                  <BeneficiaryAddressLine2>$ADDRESS2$</BeneficiaryAddressLine2>
                </Payment>
              </Payments>
            </Pay>
            </Documents>
			</BySquareXmlDocuments>";

            // A null from Escape makes Replace remove the placeholder and leaves an empty element.
            // Amount is formatted with the culture's decimal mark and ',' is then swapped for '.',
            // so 12.5 under a comma culture gives 12,50 and then 12.50.
            xmlRequest=xmlRequest.Replace("$IBAN$", this.IBAN).
                                    Replace("$USERNAME$", SecurityElement.Escape(this.DefaultVal.Username)).
                                    Replace("$PASSWORD$", SecurityElement.Escape(this.DefaultVal.Password)).
                                    Replace("$AMOUNT$", String.Format("{0:0.00}", this.Amount).Replace(',', '.')).
                                    Replace("$DATE$",   this.Date.ToString("yyyy-MM-dd")).                                    
                                    Replace("$VAR$",    this.VarSymbol.ToString()).
                                    Replace("$CONST$",  String.Format("{0:0000}", this.ConstSymbol)).
                                    Replace("$SPEC$",   this.SpecSymbol.ToString()).
                                    Replace("$MESSAGE$", SecurityElement.Escape(this.Message)).
                                    Replace("$RECEIVER$", SecurityElement.Escape(this.Receiver)).
                                    Replace("$ADDRESS1$", SecurityElement.Escape(this.Address1)).
                                    Replace("$ADDRESS2$", SecurityElement.Escape(this.Address2));
            return xmlRequest;
        }

        /// <summary>
        /// Posts the XML and returns a QrImage. Failures in SendAsync or in reading the body are
        /// not caught here; they surface from the awaited task.
        /// </summary>
        public async Task<QrImage> GenerateQrCodeAsync()
        {
            string xmlRequest = PrepareXml();

            // A new client is created for each call and disposed when the block ends.
            using (var httpClient = new HttpClient())
            {
                var request = new HttpRequestMessage(HttpMethod.Post, Constants.ServerUrl);                

                request.Content = new StringContent(xmlRequest, System.Text.Encoding.UTF8, "text/xml");

                var response = await httpClient.SendAsync(request);
                // The body is read before the status check so that error replies can be parsed
                // too; the request variable is reused to hold the reply text.
                xmlRequest = await response.Content.ReadAsStringAsync();

                // Any status other than 200 goes to HandleErrorResponse, so a 201 is also handled
                // as an error.
                if (response.StatusCode != System.Net.HttpStatusCode.OK)
                {
                    return HandleErrorResponse(xmlRequest);
                }
            }

            return CreateQrImage(xmlRequest);
        }

        /// <summary>
        /// Turns a 200 reply into a QrImage by looking only at the document's first child node.
        /// ErrorResponse fills LastError, ImageSetOfQRCodes fills Base64Data with all of its
        /// descendant text, and any other name leaves both unset.
        /// </summary>
        private QrImage CreateQrImage(string xmlQRdata)
        {
            QrImage resultImage = new QrImage();

            try
            {                
                XmlDocument resultXml = new XmlDocument();
                // A null resolver keeps LoadXml from fetching external DTDs or entities.
                resultXml.XmlResolver = null;
                resultXml.LoadXml(xmlQRdata);

                if (resultXml.FirstChild != null)
                {
                    if (resultXml.FirstChild.Name == "ErrorResponse")
                    {
                        // Reads the first three child nodes in order. If there are fewer than
                        // three, the indexer returns null, InnerText throws, and the catch stores
                        // that exception's message instead.
                        resultImage.LastError = String.Format("Error {0}: {1}. Detail: {2}.",
                            resultXml.FirstChild.ChildNodes[0].InnerText,
                            resultXml.FirstChild.ChildNodes[1].InnerText,
                            resultXml.FirstChild.ChildNodes[2].InnerText);
                    }
                    else if (resultXml.FirstChild.Name == "ImageSetOfQRCodes")
                    {
                        resultImage.Base64Data = resultXml.FirstChild.InnerText;
                    }
                }
            }
            catch (Exception ex)
            {
                // Parse failures and the cases above end here, so this method returns a QrImage
                // instead of throwing.
                resultImage.LastError = ex.Message;
            }

            return resultImage;
        }

        /// <summary>
        /// Parses a reply whose status was not 200. Besides ErrorResponse it accepts a root named
        /// string, whose text becomes the error. A body that is not XML makes LoadXml throw, so
        /// LastError then holds the parser's message.
        /// </summary>
        private QrImage HandleErrorResponse(string xmlQRdata)
        {
            QrImage resultImage = new QrImage();

            try
            {
                // need to handle case server responded with 500 -> the response is a simple string
                XmlDocument resultXml = new XmlDocument();
                resultXml.XmlResolver = null;
                resultXml.LoadXml(xmlQRdata);

                if (resultXml.FirstChild != null)
                {
                    if (resultXml.FirstChild.Name == "ErrorResponse")
                    {
                        resultImage.LastError = String.Format("Error {0}: {1}. Detail: {2}.",
                            resultXml.FirstChild.ChildNodes[0].InnerText,
                            resultXml.FirstChild.ChildNodes[1].InnerText,
                            resultXml.FirstChild.ChildNodes[2].InnerText);
                    }
                    else if (resultXml.FirstChild.Name == "string")
                    {
                        resultImage.LastError = resultXml.FirstChild.InnerText;                        
                    }
                }
            }
            catch (Exception ex)
            {
                resultImage.LastError = ex.Message;
            }

            return resultImage;
        }
    }
    #endregion

    #region Další pomocné třídy a metody
    /// <summary>
    /// Kept in a control's Tag: Tooltip is the hover help text and Error is the latest validation
    /// message, which is appended below it.
    /// </summary>
    public class ControlDetails
    {
        public string Tooltip;
        public string Error;
    }

    /// <summary>
    /// Accepts a value only when it compares equal to the string given to the constructor.
    /// </summary>
    public class CurrencyAttribute : ValidationAttribute
    {
        private readonly string _other;

        public CurrencyAttribute(string other)
        {
            _other = other;
        }

        protected override ValidationResult IsValid(object value, ValidationContext validationContext)
        {
            // String.CompareTo is case-sensitive, so eur fails against EUR. Null compares as
            // smaller and fails, and a value that is not a string makes CompareTo throw
            // ArgumentException.
            if (_other.CompareTo(value) != 0)
            {
                return new ValidationResult(ErrorMessage);
            }

            // Null is ValidationResult.Success, which the public IsValid(object) overload reports
            // as true.
            return null;
        }
    }

    /// <summary>
    /// ValidatorElement represents single control on the form
    /// </summary>
    public class ValidatorElement
    {
        /// <summary>
        /// Must equal the property name exactly, because IsValidData matches elements on it.
        /// </summary>
        public string FieldName;
        public Control Control;
        public bool IsValid;
        public string Error;

        public ValidatorElement(string fieldName, Control control)
        {
            this.FieldName = fieldName;
            this.Control = control;            
            // Starts valid; only IsValidData clears the flag and only ResetValidationErrors sets
            // it back.
            this.IsValid = true;
        }
    }

    /// <summary>
    /// ObjectPropertyValidator - brings functionality to validate object according its [Attributes]
    /// and linking validation results to the list of ValidatorElements
    /// </summary>
    public class ObjectPropertyValidator
    {
        // object wich should be validated
        private object ObjectToValidate;

        // list of the controls on the form and validation results mapping table
        private List<ValidatorElement> Elements;

        // tooltip of the last hover, disposed by the next one so that only one stays alive
        private static ToolTip ttMyControl;

        public ObjectPropertyValidator(object objectToValidate)
        {
            this.ObjectToValidate = objectToValidate;
            this.Elements = new List<ValidatorElement>();
        }

        public void Add(ValidatorElement element)
        {
            this.Elements.Add(element);
        }

        /// <summary>
        /// Checks every public property of the object against each ValidationAttribute on it,
        /// inherited ones included. A failure makes the result false even when no element is
        /// registered for that property. Flags are only ever set to false here, so
        /// ResetValidationErrors must run first or errors from an earlier check remain.
        /// </summary>
        public bool IsValidData()
        {
            bool result = true;
            

            PropertyInfo[] props = ObjectToValidate.GetType().GetProperties();
            Type attributeType = typeof(ValidationAttribute);

            foreach (PropertyInfo pInfo in props)
            {
                foreach (ValidationAttribute attribute in pInfo.GetCustomAttributes(attributeType, true))
                {
                    if (!attribute.IsValid(pInfo.GetValue(ObjectToValidate, BindingFlags.GetProperty, null, null, null)))
                    {
                        result = false;
                        // save the error message into appropriate control
                        ValidatorElement v = Elements.Find(x => x.FieldName == pInfo.Name);
                        if (v != null)
                        {
                            v.IsValid = false;
                            // When several attributes on one property fail, the last one's message
                            // is kept.
                            v.Error = attribute.ErrorMessage;
                        }
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Shared hover handler for every form. Each hover disposes the previous ToolTip and stores
        /// a new one in the static field. For TextBox and DateTimePicker the Tag must be null or a
        /// ControlDetails with a non-null Tooltip, otherwise a NullReferenceException is thrown;
        /// other control types get an empty ToolTip.
        /// </summary>
        public static void AllControls_MouseHover(object sender, EventArgs e)
        {
            if (ttMyControl != null)
                ttMyControl.Dispose();
            ttMyControl = new ToolTip();
            ttMyControl.IsBalloon = false;
            ttMyControl.InitialDelay = 0;
            ttMyControl.ShowAlways = true;

            if (sender is TextBox)
            {
                // Used when the control has no Tag.
                string toolTip = "EMPTY!!!";
                if ((sender as TextBox).Tag != null)
                {
                    toolTip = ((sender as TextBox).Tag as ControlDetails).Tooltip.ToString();
                    if (!String.IsNullOrEmpty(((sender as TextBox).Tag as ControlDetails).Error))
                    {
                        toolTip += Environment.NewLine + "Chyba: " + ((sender as TextBox).Tag as ControlDetails).Error;
                    }
                }

                ttMyControl.SetToolTip(sender as Control, toolTip);
            }

            if (sender is DateTimePicker)
            {
                string toolTip = "EMPTY!!!";
                if ((sender as DateTimePicker).Tag != null)
                {
                    toolTip = ((sender as DateTimePicker).Tag as ControlDetails).Tooltip.ToString();
                    if (!String.IsNullOrEmpty(((sender as DateTimePicker).Tag as ControlDetails).Error))
                    {
                        toolTip += Environment.NewLine + "Chyba: " + ((sender as DateTimePicker).Tag as ControlDetails).Error;
                    }
                }

                ttMyControl.SetToolTip(sender as Control, toolTip);
            }
        }

        /// <summary>
        /// Marks every element valid and, for TextBoxes, restores the white background and clears
        /// the error kept in the Tag.
        /// </summary>
        public void ResetValidationErrors()
        {
            foreach (ValidatorElement v in this.Elements)
            {
                v.IsValid = true;
                v.Error = null;

                // reset control display
                if (v.Control is TextBox)
                {
                    (v.Control as TextBox).BackColor = System.Drawing.Color.White;
                    // Each TextBox must already carry a ControlDetails Tag; otherwise cD is null
                    // and the next line throws.
                    ControlDetails cD = (v.Control as TextBox).Tag as ControlDetails;
                    cD.Error = null;
                    (v.Control as TextBox).Tag = cD;
                }
            }
        }

        /// <summary>
        /// Iterates thru the list of ValidatorElements and highlights all controls which validity is false
        /// </summary>
        public void ProcessValidationErrors()
        {
            // Only TextBoxes are painted, so an invalid element bound to another control type
            // keeps its flag but shows nothing. The copied Error is what the hover handler appends
            // to the tooltip.
            foreach (ValidatorElement v in this.Elements)
            {
                if (!v.IsValid)
                {
                    // Handle display of errors on different controls                    
                    if (v.Control is TextBox)
                    {
                        (v.Control as TextBox).BackColor = System.Drawing.Color.Red;
                        ControlDetails cD = (v.Control as TextBox).Tag as ControlDetails;
                        cD.Error = v.Error;
                        (v.Control as TextBox).Tag = cD;
                    }
                }
            }
        }

    }
    #endregion
}
