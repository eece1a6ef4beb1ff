/*
 * Computes the SHA-1 digest of a string's UTF-8 bytes and returns it as lowercase hexadecimal, two
 * digits per byte, so the result is 40 characters long.
 */
using System.Text;
using System.Security.Cryptography;

namespace QuasaDex.Security.Core.Hashes
{
    /// <summary>
    /// Cross-platform implementation of <see cref="INMCryptoHashService"/>
    /// </summary>
    public class NMCryptoHashService
        : INMCryptoHashService
    {
        public NMCryptoHashService()
            : base() { }

        public string GenerateSHA1Hash(string data)
        {
            using HashAlgorithm sha1 = SHA1.Create();

            var messageBytes = Encoding.UTF8.GetBytes(data);

            var hashValue = sha1.ComputeHash(messageBytes);

            var sb = new StringBuilder();
            foreach (var b in hashValue)
            {
                // X2 pads each byte to two digits, so 0x0A gives "0A" and then "0a" rather than
                // "a".
                sb.Append(b.ToString("X2").ToLower());
            }

            return sb.ToString();
        }
    }
}
