using System.Security.Cryptography.X509Certificates;

namespace QuasaDex.Security.Core.Certificates
{
    /// <summary>
    /// Interface for a service that pins a list of certificates and requires that certificate chain validation checks
    /// these certificates. This helps to mitigate against some MITM attacks on certificate chains, e.g. using a copy of
    /// an existing certificate's private/public key pairing to sign traffic.
    ///
    /// Without certificate pinning, a simple client-side chain validation that doesn't do pinning will accept the
    /// certificate chain based on the root CA being valid. If there are multiple CAs issuing certificates with the same
    /// common name (e.g. the same domain), a chain validation library cannot distinguish difference.
    ///
    /// Certificate pinning means that the certificate validation routine is manually coded to reject specific
    /// certificates. The most common approach is for the app to keep a list of all intermediate (non-root) CA
    /// certificate hashes which the app has to trust to connect with a server. This is in addition to normal client-side
    /// chain validation. Pinning the intermediate CA certificate rather than the server certificate means that (unlike
    /// the more common practice of "HTTP public key pinning") changing server key does not require updating applications.
    /// It does, however, closely couple applications to the Certificate Authority that signs certificates.
    /// </summary>
    public interface INMCertificatePinner
    {
        /// <summary>
        /// Adds a certificate to the service's internal list of pinned certificates. Certificate chains which are to pass validation at all
        /// must then contain certificate(s) passed to this method.
        ///
        /// It is very common to "pin" an intermediate (non-root) CA certificate to permit connection to arbitrary
        /// numbers of servers/users which use certificates signed by that CA.
        /// </summary>
        /// <param name="certificate">The certificate to add.</param>
        void AddPinnedCertificate(X509Certificate2 certificate);

        /// <summary>
        /// Returns whether or not the service allows the specified certificate chain to check a server. This does not
        /// invalidate other forms of certificate checking, e.g. the platform's default chain validation.
        /// </summary>
        /// <returns><c>true</c>, if the chain can be validated, <c>false</c> otherwise.</returns>
        /// <param name="chain">The certificate chain.</param>
        bool CanValidate(X509Chain chain);
    }
}
