//------------------------------------------------------------------------------
// SOAP client proxy of the notification web service, in the form wsdl.exe generates.
// Its address is the WebServiceUrl setting of App.config.
//------------------------------------------------------------------------------
using System.ComponentModel;
using System.Diagnostics;
using System.Web.Services;
using System.Web.Services.Protocols;

namespace CLNotifier.WSProxy
{
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [WebServiceBinding(Name = "CLNotifierWSSoap", Namespace = "http://tempuri.org/")]
    public partial class CLNotifierWS : SoapHttpClientProtocol
    {
        public CLNotifierWS()
        {
            this.Url = Constants.WEB_SERVICE_URL;
        }

        [SoapDocumentMethod("http://tempuri.org/SendEmailNotification", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public string SendEmailNotification(string appId, string emailAddress, string message)
        {
            object[] results = this.Invoke("SendEmailNotification", new object[] { appId, emailAddress, message });
            return ((string)(results[0]));
        }

        [SoapDocumentMethod("http://tempuri.org/SendEmailNotificationBatch", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public string[] SendEmailNotificationBatch(string appId, string smsAddress, string[] messages)
        {
            object[] results = this.Invoke("SendEmailNotificationBatch", new object[] { appId, smsAddress, messages });
            return ((string[])(results[0]));
        }

        [SoapDocumentMethod("http://tempuri.org/ActivateLicense", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public bool ActivateLicense(string appId, string licenseKey)
        {
            object[] results = this.Invoke("ActivateLicense", new object[] { appId, licenseKey });
            return ((bool)(results[0]));
        }
    }
}
