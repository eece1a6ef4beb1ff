using System.Net.Security;

namespace QuasaDex.Security.Core
{
    /// <summary>
    /// Exposes the certificate validation callback of a self-signed certificate validation service.
    /// </summary>
    public interface INMSelfSignedCertificateValidationServiceEx
    {
        RemoteCertificateValidationCallback RemoteCertificateValidationCallback { get; }
    }
}
