using System.ComponentModel;
using System.Diagnostics;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml;
using ReturnForm24.My;

namespace ReturnForm24.FileUpload
{
    // The web reference "FileUpload": SOAP client of the e-return upload service, at the URL the
    // setting ReturnForm24_FileUpload_UploadXmlFile names. Only the five methods the form calls.
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    [WebServiceBinding(Name = "UploadXmlFileSoap", Namespace = "http://tempuri.org/")]
    public class UploadXmlFile : SoapHttpClientProtocol
    {
        /// <summary>
        /// The address comes only from the setting, and each new instance reads it again.
        /// </summary>
        public UploadXmlFile()
        {
            Url = MySettings.Default.ReturnForm24_FileUpload_UploadXmlFile;
        }

        /// <summary>
        /// Action and namespaces must match the service exactly. With the wrapped literal style the
        /// parameter names become the request's element names, so renaming a parameter changes the
        /// message.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/IsUpdatedTool", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public bool IsUpdatedTool(string ServiceName, string Version)
        {
            // Invoke serializes the array by position against this method's parameters, and
            // element 0 of the result is the return value. The cast throws if the reply carries
            // another type.
            return (bool)Invoke("IsUpdatedTool", new object[] { ServiceName, Version })[0];
        }

        [SoapDocumentMethod("http://tempuri.org/IsRegistered", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public bool IsRegistered(string TIN)
        {
            return (bool)Invoke("IsRegistered", new object[] { TIN })[0];
        }

        [SoapDocumentMethod("http://tempuri.org/IsExistingReturn", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public string IsExistingReturn(string TIN, string TaxPeriod, string AssessmentYear, string Month, string Quarter, string FormType)
        {
            return (string)Invoke("IsExistingReturn", new object[] { TIN, TaxPeriod, AssessmentYear, Month, Quarter, FormType })[0];
        }

        [SoapDocumentMethod("http://tempuri.org/UploadEReturnFile", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public string UploadEReturnFile(XmlNode XmlDoc, string UploadLogID, string Password, string ToolVersion, string PAN, string ServiceName, string FormType)
        {
            return (string)Invoke("UploadEReturnFile", new object[] { XmlDoc, UploadLogID, Password, ToolVersion, PAN, ServiceName, FormType })[0];
        }

        [SoapDocumentMethod("http://tempuri.org/UploadRemXmlFile", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public string UploadRemXmlFile(XmlNode XmlDoc, string ReceiptNo, string ServiceName, string FormType, string ToolVersion, string Password, string UploadLogID, bool IsNewReceipt)
        {
            // The array must list the arguments in the order of the signature above.
            return (string)Invoke("UploadRemXmlFile", new object[] { XmlDoc, ReceiptNo, ServiceName, FormType, ToolVersion, Password, UploadLogID, IsNewReceipt })[0];
        }
    }
}
