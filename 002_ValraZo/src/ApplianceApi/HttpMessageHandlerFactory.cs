using System;
using System.Net.Http;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;

namespace Solterix.Appliance.Api
{
    /// <summary>
    /// Makes the HTTP handler the appliance client uses. A certificate that fails validation raises
    /// CertificateValidationError (on the request's thread) and is taken only when a handler
    /// accepts it.
    /// </summary>
    public static class HttpMessageHandlerFactory
    {
        public static event EventHandler<CertificateValidationErrorEventArgs> CertificateValidationError;

        public static HttpMessageHandler Create()
        {
            return new HttpClientHandler { ServerCertificateCustomValidationCallback = ValidateCertificate };
        }

        private static bool ValidateCertificate(HttpRequestMessage request, X509Certificate2 certificate, X509Chain chain, SslPolicyErrors errors)
        {
            if (errors == SslPolicyErrors.None)
            {
                return true;
            }
            CertificateValidationErrorEventArgs ea = new CertificateValidationErrorEventArgs(new X509Certificate2(certificate));
            CertificateValidationError?.Invoke(null, ea);
            return ea.AcceptCertificate;
        }
    }
}
