using System.Text.RegularExpressions;

namespace QuasaDex.Security.Core.Certificates
{
    /// <summary>
    /// Basic information about a certificate, enough to detect which server was
    /// contacted with this certificate.
    /// </summary>
    public class CertificateInfo
    {
        public CertificateInfo(string subject)
        {
            Subject = subject;
        }

        /// <summary>
        /// The certificate's subject. (*Typically* along the lines of
        /// "CN=&lt;host name&gt;" but can be anything)
        /// </summary>
        public string Subject { get; private set; }

        /// <summary>
        /// The certificate's subject's common name, probably the "CN=" value from
        /// the subject string or null.
        /// </summary>
        public string CommonName
        {
            get
            {
                if (Subject != null)
                {
                    var match = CommonNameRegex.Match(Subject);
                    if (match.Success) return match.Groups[1].Value;
                }
                return null;
            }
        }

        private static readonly Regex CommonNameRegex = new Regex("CN=([^,]*)");
    }
}
