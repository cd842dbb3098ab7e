using System;
using System.Security.Cryptography.X509Certificates;

namespace Solterix.Appliance.Api
{
    /// <summary>
    /// Raised when the appliance's certificate is not trusted. The certificate is taken only when
    /// a handler sets AcceptCertificate.
    /// </summary>
    public class CertificateValidationErrorEventArgs : EventArgs
    {
        public CertificateValidationErrorEventArgs(X509Certificate2 certificate)
        {
            Certificate = certificate;
        }

        public X509Certificate2 Certificate { get; }

        public bool AcceptCertificate { get; set; }
    }

    /// <summary>
    /// Raised before signing in; a handler fills in the credentials. Left null, they mean the
    /// sign-in was cancelled.
    /// </summary>
    public class AuthenticationRequiredEventArgs : EventArgs
    {
        public string Username { get; set; }

        public string Password { get; set; }

        public string Realm { get; set; }
    }
}
