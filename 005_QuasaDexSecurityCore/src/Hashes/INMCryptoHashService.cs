namespace QuasaDex.Security.Core.Hashes
{
    /// <summary>
    /// Crypto hash service.
    /// </summary>
    public interface INMCryptoHashService
    {
        /// <summary>
        /// Generates the SHA1 value.
        /// </summary>
        /// <returns>The SHA1 hash.</returns>
        /// <param name="data">The data to apply the hash to.</param>
        string GenerateSHA1Hash(string data);
    }
}
