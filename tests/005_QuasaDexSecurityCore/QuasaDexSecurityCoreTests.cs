using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Security;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using QuasaDex.Misc.Core.Certificates;
using QuasaDex.Security.Core.Certificates;
using QuasaDex.Security.Core.Hashes;
using Xunit;

namespace Tests.QuasaDexSecurityCore
{
    public class QuasaDexSecurityCoreTests
    {
        [Fact]
        public void Sha1HashIsLowerCaseHex()
        {
            Assert.Equal("a9993e364706816aba3e25717850c26c9cd0d89d", new NMCryptoHashService().GenerateSHA1Hash("abc"));
        }

        private static X509Certificate2 SelfSigned(string commonName)
        {
            using var key = RSA.Create(2048);
            var request = new CertificateRequest($"CN={commonName}", key, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
            request.CertificateExtensions.Add(new X509BasicConstraintsExtension(true, false, 0, true));
            return request.CreateSelfSigned(DateTimeOffset.UtcNow.AddDays(-1), DateTimeOffset.UtcNow.AddDays(1));
        }

        private class ExactHostNameVerifier : INMHostNameVerifier
        {
            public bool MatchHostnameToCertificate(string hostname, object certificate) => false;
            public bool MatchHostnameToPattern(string hostname, IList<string> patterns) => patterns.Any(p => MatchHostnameToPattern(hostname, p));
            public bool MatchHostnameToPattern(string hostname, string pattern) => string.Equals(hostname, pattern, StringComparison.OrdinalIgnoreCase);
        }

        [Fact]
        public void SelfSignedCertificatesPassOnlyWhenTrustedForTheirHost()
        {
            var trusted = SelfSigned("backend.local");
            var stranger = SelfSigned("backend.local");
            var service = new NMSelfSignedCertificateValidationService(null, new ExactHostNameVerifier())
            {
                AcceptDeviceTrustedCertificates = false,
                UseCertificateRevocationListChecks = false
            };
            service.RegisterTrustedRootCertificateFromPemContents(trusted.ExportCertificatePem());
            var callback = service.RemoteCertificateValidationCallback;
            const SslPolicyErrors errors = SslPolicyErrors.RemoteCertificateChainErrors;

            Assert.True(callback("backend.local", trusted, null, errors));
            Assert.Equal("backend.local", service.GetLastSuccessfullyValidatedCertificateForHost("backend.local").CommonName);
            Assert.False(callback("other.local", trusted, null, errors));
            Assert.False(callback("backend.local", stranger, null, errors));

            service.HostsWhichUseDeviceTrustedCertificates = new List<string> { "backend.local" };
            Assert.True(callback("backend.local", stranger, null, SslPolicyErrors.None));
            service.DisableCertificatePinning = true;
            Assert.True(callback("other.local", stranger, null, errors));
        }

        [Fact]
        public void PinnedCertificatesMustBeInTheChain()
        {
            var root = SelfSigned("root.local");
            var chain = new X509Chain();
            chain.ChainPolicy.RevocationMode = X509RevocationMode.NoCheck;
            chain.ChainPolicy.ExtraStore.Add(root);
            chain.Build(root);
            var pinner = new NMCertificatePinner();
            Assert.True(pinner.CanValidate(chain));

            pinner.AddPinnedCertificate(SelfSigned("other.local"));
            Assert.False(pinner.CanValidate(chain));
            pinner.AddPinnedCertificate(root);
            Assert.True(pinner.CanValidate(chain));
        }
    }
}
