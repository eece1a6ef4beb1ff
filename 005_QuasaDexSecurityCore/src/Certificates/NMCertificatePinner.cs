/*
 * Keeps the hash strings of pinned certificates and accepts a chain only if one of its elements
 * has a matching hash. If nothing is pinned, every chain is accepted.
 */
using System.Collections.Generic;

using System.Security.Cryptography.X509Certificates;

namespace QuasaDex.Security.Core.Certificates
{
    public class NMCertificatePinner : INMCertificatePinner
    {
        #region INMCertificatePinner

        public void AddPinnedCertificate(X509Certificate2 certificate)
        {
            _pinnedCertificateHashes.Add(certificate.GetCertHashString());
        }

        public bool CanValidate(X509Chain chain)
        {
            // An empty pin list turns pinning off, so any chain passes.
            if (_pinnedCertificateHashes.Count > 0)
            {
                // We have pinned certificates so we cannot just accept the chain
                foreach (var pinnedCertificateHash in _pinnedCertificateHashes)
                {
                    if (ContainsCertificateWithHash(chain, pinnedCertificateHash)) return true;
                }
                return false;
            }
            else
            {
                return true;
            }
        }

        #endregion

        /// <summary>
        /// Duplicates are kept, so adding the same certificate twice just repeats one comparison.
        /// </summary>
        IList<string> _pinnedCertificateHashes = new List<string>();

        bool ContainsCertificateWithHash(X509Chain chain, string certificateHash)
        {
            var chainEnumerator = chain.ChainElements.GetEnumerator();
            while (chainEnumerator.MoveNext())
            {
                // An exact comparison is enough because both sides come from GetCertHashString and
                // so have the same hexadecimal format.
                if (string.Equals(chainEnumerator.Current.Certificate.GetCertHashString(), certificateHash,
                        System.StringComparison.InvariantCulture))
                {
                    return true;
                }
            }
            return false;
        }
    }
}
