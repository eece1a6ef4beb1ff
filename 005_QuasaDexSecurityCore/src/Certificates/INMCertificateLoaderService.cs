/*
 * Declares one contract for loading an X509 certificate from a file path.
 */
using System.Security.Cryptography.X509Certificates;

namespace QuasaDex.Security.Core.Certificates
{
    public interface INMCertificateLoaderService
    {
        X509Certificate LoadCertificateFromFile(string file);
    }
}
