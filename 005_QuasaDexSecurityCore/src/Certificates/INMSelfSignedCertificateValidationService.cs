using System.Collections.Generic;
using System.Net;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;

namespace QuasaDex.Security.Core.Certificates
{
    public interface INMSelfSignedCertificateValidationService
    {
        /// <summary>
        /// Disables ALL forms of certificate validation. Useful for development.
        /// </summary>
        bool DisableCertificatePinning { get; set; }

        /// <summary>
        /// Whether or not the service should generally accept certificates trusted by the device's trust store. This
        /// means that no additional rules about root certificates need to be specified to allow those connections.
        /// Defaults to TRUE.
        /// </summary>
        bool AcceptDeviceTrustedCertificates { get; set; }

        /// <summary>
        /// Whether or not the certificate validation routine should check for certificate revocations. If this is
        /// enabled, certificates may be rejected simply because they're revoked; this includes all certificates in the
        /// chain (root CAs as well).
        /// </summary>
        bool UseCertificateRevocationListChecks { get; set; }

        /// <summary>
        /// A list of host strings (e.g. a fully qualified host name or IP) for which device trust store certificates
        /// are accepted. This should be used by applications which connect to multiple hosts on which only one, or some,
        /// host name(s) should be trusted by the device.
        ///
        /// If <see cref="AcceptDeviceTrustedCertificates"/> is `true`, then this property has no effect.
        /// </summary>
        IList<string> HostsWhichUseDeviceTrustedCertificates { get; set; }

        /// <summary>
        /// Whether or not hostname verification should be enabled.Defaults to TRUE.
        /// </summary>
        bool UseHostnameVerification { get; set; }

        /// <summary>
        /// Set this object as #see <see cref="ServicePointManager.ServerCertificateValidationCallback"/>.
        /// <see cref="INMSelfSignedCertificateValidationServiceEx.RemoteCertificateValidationCallback"/>
        /// </summary>
        void InstallAsServerCertificateValidationCallback();
        void UninstallAsServerCertificateValidationCallback();

        /// <summary>
        /// Adds a root CA to the set of certs that signed certificates can use as their root certificates. I.e. it
        /// installs the new root CA in the host's chain validator.
        /// </summary>
        /// <param name="fileName">The root CA's certificate (probably root.pem or ca.pem).</param>
        void RegisterTrustedRootCertificate(string fileName);

        /// <summary>
        /// Loads a trusted certificate by its file contents. In the future we should generalize this, especially
        /// if we're only working with PEMs.
        /// </summary>
        /// <param name="pemContent"></param>
        void RegisterTrustedRootCertificateFromPemContents(string pemContent);

        /// <summary>
        /// Adds a "pinned" certificate to the service. When the service is asked to ensure certificate chains are valid, the service's
        /// specific checks will then only allow certificate chains which contain pinned certificates. Other
        /// checks, including the platform's default checks, are not invalidated.
        /// </summary>
        /// <param name="fileName">The certificate file to add.</param>
        void RegisterPinnedCertificate(string fileName);

        void RegisterPinnedCertificateFromPemContents(string pemContent);

        /// <summary>
        /// Gets the last certificate to be successfully validated for a host. In practice this is rarely useful
        /// with multiple hosts using HTTPS at the same time and should only be used when that is not an issue.
        /// </summary>
        /// <returns>The last successfully validated certificate for a host, or null.</returns>
        /// <param name="host">The host name.</param>
        CertificateInfo GetLastSuccessfullyValidatedCertificateForHost(string host);
    }
}
