using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Security;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using QuasaDex.Misc.Core.Certificates;

namespace QuasaDex.Security.Core.Certificates
{
    public class NMSelfSignedCertificateValidationService :
        INMSelfSignedCertificateValidationService,
        INMSelfSignedCertificateValidationServiceEx
    {
        #region INMSelfSignedCertificateValidationService and INMSelfSignedCertificateValidationServiceEx

        /// <summary>
        /// Whether or not the service should generally accept certificates trusted by the device's trust store. This
        /// means that no additional rules about root certificates need to be specified to allow those connections.
        /// Defaults to TRUE.
        /// 
        /// NOTE that the naming of this property may be incorrect. It doesn't even need to be trusted by a common root
        /// certificate authority, only by the operating system's certificate trust store.
        /// </summary>
        public bool AcceptDeviceTrustedCertificates { get; set; } = true;

        /// <summary>
        /// Whether or not the certificate validation routine should check for certificate revocations. If this is
        /// enabled, certificates may be rejected simply because they're revoked; this includes all certificates in the
        /// chain (root CAs as well).
        /// </summary>
        public bool UseCertificateRevocationListChecks { get; set; } = true;

        /// <summary>
        /// Whether or not hostname verification should be enabled.Defaults to TRUE.
        /// </summary>
        public bool UseHostnameVerification { get; set; } = true;

        public NMSelfSignedCertificateValidationService(
            INMCertificateLoaderService certificateLoaderService,
            INMHostNameVerifier hostNameVerifier)
        {
            _certificateLoaderService = certificateLoaderService;
            _hostNameVerifier = hostNameVerifier;
        }

        /// <summary>
        /// The validation callback for detecting host names, intended to be passed on to <see cref="System.Net.ServicePointManager"/>.
        /// This method takes general purpose into... purpose. It can config to plentiful of behaviors, and this serve
        /// the needs of different projects. Here is a more detailed description of server authentication flow by
        /// <see cref="ServerCertificateValidationCallback"/>:
        /// There are 5 cases. :
        /// 1. If certificate's common name matches the host
        ///      a. if the cert's certificate authority is trusted by <code>originalChain</code>, client connects
        ///         successfully.
        ///      b. otherwise, client fails.
        /// 2. If certificate's common name doesn't match the host
        ///      a. If the App specifies a trusted CA, and the cert is issued by the CA. Client connects successfully.
        ///      b. If the host specifies a trusted self-signed cert, and the cert is just that. *.CN=TrustedHost.
        ///         Client connects successfully.
        ///      c. Otherwise, Client fails.  
        /// </summary>
        public RemoteCertificateValidationCallback RemoteCertificateValidationCallback =>
            new RemoteCertificateValidationCallback(SelfSignedCertificateSupportingRemoteCertificateVerificationCallback);

        /// <summary>
        /// Disables ALL forms of certificate validation. Useful for development.
        /// </summary>
        public bool DisableCertificatePinning { get; set; }

        /// <summary>
        /// A list of host strings (e.g. a fully qualified host name or IP) for which device trust store certificates
        /// are accepted. This should be used by applications which connect to multiple hosts on which only one, or some,
        /// host name(s) should be trusted by the device.
        ///
        /// If <see cref="AcceptDeviceTrustedCertificates"/> is `true`, then this property has no effect.
        /// </summary>
        public IList<string> HostsWhichUseDeviceTrustedCertificates { get; set; }

        #endregion

        #region INMSelfSignedCertificateValidationService

        /// <summary>
        /// Set this object as #see <see cref="ServicePointManager.ServerCertificateValidationCallback"/>.
        /// <see cref="RemoteCertificateValidationCallback"/>
        /// </summary>
        public void InstallAsServerCertificateValidationCallback()
        {
            ServicePointManager.ServerCertificateValidationCallback = RemoteCertificateValidationCallback;
        }

        public void UninstallAsServerCertificateValidationCallback()
        {
            ServicePointManager.ServerCertificateValidationCallback = null;
        }

        public void RegisterTrustedRootCertificate(string fileName)
        {
            var certificate = _certificateLoaderService.LoadCertificateFromFile(fileName);
            _trustedRootCertificates.Add(new X509Certificate2(certificate));
        }

        public void RegisterTrustedRootCertificateFromPemContents(string pemContent)
        {
            var certBytes = Encoding.ASCII.GetBytes(pemContent);
            _trustedRootCertificates.Add(new X509Certificate2(certBytes));
        }

        public void RegisterPinnedCertificate(string fileName)
        {
            var certificate = _certificateLoaderService.LoadCertificateFromFile(fileName);
            _certificatePinner.AddPinnedCertificate(new X509Certificate2(certificate));
        }

        public void RegisterPinnedCertificateFromPemContents(string pemContent)
        {
            var certBytes = Encoding.ASCII.GetBytes(pemContent);
            _certificatePinner.AddPinnedCertificate(new X509Certificate2(certBytes));
        }

        public CertificateInfo GetLastSuccessfullyValidatedCertificateForHost(string host)
        {
            lock (_hostCertificatesLock)
            {
                if (_hostCertificates.TryGetValue(host, out CertificateInfo info))
                {
                    return info;
                }
                else
                {
                    return null;
                }
            }
        }

        #endregion

        #region Private methods

        private readonly INMHostNameVerifier _hostNameVerifier;
        private readonly INMCertificateLoaderService _certificateLoaderService;

        private string GetHostFromSender(object sender)
        {
            var host = sender as string;
            if (host == null)
            {
                if (sender is WebRequest senderWebRequest)
                {
                    host = senderWebRequest.RequestUri.Host;
                }
            }
            return host;
        }

        internal bool ShouldAcceptCertificateBasedOnDeviceTrustStoreForSender(object sender)
        {
            var senderHost = GetHostFromSender(sender);

            return AcceptDeviceTrustedCertificates
                || (HostsWhichUseDeviceTrustedCertificates != null && HostsWhichUseDeviceTrustedCertificates.Contains(senderHost));
        }

        internal bool ShouldAcceptCertificateForHostname(string hostname, X509Certificate cert)
        {
            if (UseHostnameVerification)
            {
                if (cert != null)
                {
                    var certInfo = new CertificateInfo(cert.Subject);
                    return hostname != null && certInfo != null && certInfo.CommonName != null &&
                           _hostNameVerifier.MatchHostnameToPattern(hostname, certInfo.CommonName);
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return true;
            }
        }

        internal bool CanValidateCertificate(X509Certificate cert, X509Chain originalChain)
        {
            if (cert == null)
            {
                return false;
            }

            if (originalChain == null)
            {
                originalChain = new X509Chain();
            }

            var trustedHashes = GetTrustedRootCertificatesHashStrings();

            var policy = new X509ChainPolicy();
            policy.RevocationFlag = X509RevocationFlag.EntireChain;

            var enumerator = originalChain.ChainPolicy.ExtraStore.GetEnumerator();
            while (enumerator.MoveNext())
            {
                var certificate = enumerator.Current;
                if (!trustedHashes.Contains(certificate.GetCertHashString()) && !IsRootCACertificate(certificate))
                {
                    policy.ExtraStore.Add(certificate);
                }
            }

            policy.ExtraStore.AddRange(_trustedRootCertificates.ToArray());

            if (!UseCertificateRevocationListChecks)
            {
                // Disable CRL checks; they are always online if enabled, and might also block
                // if the revocation servers are not available, reachable, etc.
                policy.RevocationMode = X509RevocationMode.NoCheck;
            }

            var chain = new X509Chain();
            chain.ChainPolicy = policy;
            if (chain.Build(new X509Certificate2(cert)) || IsChainStatusAcceptable(chain))
            { // Note that IsChainStatusAcceptable ignores self-signed CA error, if the cert is trusted.
                return _certificatePinner.CanValidate(chain);
            }
            else
            {
                return false;
            }
        }

        internal bool IsRootCACertificate(X509Certificate2 certificate)
        {
            return string.Equals(certificate.SubjectName.Name, certificate.IssuerName.Name, System.StringComparison.Ordinal);
        }

        internal bool IsChainStatusAcceptable(X509Chain chain)
        {
            var statusFlags = GetChainStatusSetFromChain(chain);

            if (UseCertificateRevocationListChecks)
            {
                // If we're using certificate revocation list checks, an "unknown" revocation status (e.g. because
                // the revocation servers could not be reached) is removed from the set and not treated as a failure.
                statusFlags.Remove(X509ChainStatusFlags.RevocationStatusUnknown);
            }

            // If we got UntrustedRoot as a return status, it may be because it's trusted via _trustedRootCertificates.
            // In that case, the root is not really untrusted, so we should remove it. We check this by
            // comparing the hash codes of _trustedRootCertificates and the root certificate.
            var rootCertificate = GetRootCertificateFromChain(chain);

            if (rootCertificate != null && GetTrustedRootCertificatesHashStrings().Contains(rootCertificate.GetCertHashString()))
            {
                statusFlags.Remove(X509ChainStatusFlags.UntrustedRoot);
            }

            return statusFlags.Count == 0;
        }

        private readonly IList<X509Certificate2> _trustedRootCertificates = new List<X509Certificate2>();

        private IList<string> GetTrustedRootCertificatesHashStrings()
        {
            return _trustedRootCertificates.Select(cert => cert.GetCertHashString()).ToList();
        }

        private static X509Certificate2 GetRootCertificateFromChain(X509Chain chain)
        {
            if (chain.ChainElements.Count > 0)
            {
                return chain.ChainElements[chain.ChainElements.Count - 1].Certificate;
            }
            else
            {
                return null;
            }
        }

        private static ISet<X509ChainStatusFlags> GetChainStatusSetFromChain(X509Chain chain)
        {
            var result = new HashSet<X509ChainStatusFlags>();

            foreach (X509ChainStatus chainStatus in chain.ChainStatus)
            {
                result.Add(chainStatus.Status);
            }

            return result;
        }

        private readonly object _hostCertificatesLock = new object();
        private readonly IDictionary<string, CertificateInfo> _hostCertificates = new Dictionary<string, CertificateInfo>();

        private bool SelfSignedCertificateSupportingRemoteCertificateVerificationCallback(
            object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors)
        {
            if (DisableCertificatePinning)
            {
                return true;
            }

            var trustedHostName = ShouldAcceptCertificateBasedOnDeviceTrustStoreForSender(sender);
            var trustedInPlace = (sslPolicyErrors == SslPolicyErrors.None);

            var isAccepted =
                (trustedHostName && trustedInPlace) ||
                (ShouldAcceptCertificateForHostname(GetHostFromSender(sender), certificate) &&
                    CanValidateCertificate(certificate, chain));

            if (isAccepted)
            {
                var host = GetHostFromSender(sender);
                if (host != null)
                {
                    lock (_hostCertificatesLock)
                    {
                        _hostCertificates[host] = new CertificateInfo(certificate.Subject);
                    }
                }
            }

            return isAccepted;
        }

        #endregion

        #region Private fields

        private readonly INMCertificatePinner _certificatePinner = new NMCertificatePinner();

        #endregion
    }
}
