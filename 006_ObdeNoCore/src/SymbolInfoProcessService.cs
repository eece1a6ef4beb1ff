/*
 * Fetches the information for one symbol of a machine from the backend as JSON and deserializes it
 * with Newtonsoft.Json into a SymbolInfo. Any failure, whether from the request or from parsing,
 * reaches the caller as SymbolInfoProcessException naming the machine and the symbol.
 */
using Newtonsoft.Json;
using System;
using System.Threading.Tasks;

namespace ObdeNo.Core
{
    /// <summary>
    /// Implementing class of <see cref="ISymbolInfoProcessService"/>.
    /// </summary>
    public class SymbolInfoProcessService : ISymbolInfoProcessService
    {
        private readonly IEnsureAuthorizationService _ensureAuthorizationService;
        private readonly ISymbolInfoBackendService _symbolInfoBackendService;

        public SymbolInfoProcessService(IEnsureAuthorizationService ensureAuthorizationService, ISymbolInfoBackendService symbolInfoBackendService)
        {
            _ensureAuthorizationService = ensureAuthorizationService;
            _symbolInfoBackendService = symbolInfoBackendService;
        }

        /// <inheritdoc/>
        public async Task<SymbolInfo> GetSymbolInfo(string machineLiUID, string symbolIdentifier)
        {
            try
            {
                // Call backend:
                var symbolInfoJson = await _symbolInfoBackendService.GetSymbolInfo(machineLiUID, symbolIdentifier)
                    .ConfigureAwait(false);

                // JsonConvert returns null for a JSON null, so the result can be null without an
                // exception.
                return JsonConvert.DeserializeObject<SymbolInfo>(symbolInfoJson);
            }
            catch (Exception e)
            {
                var logMessage = $"Failed to get symbol info for machine LiUID '{machineLiUID}'" +
                    $" and symbol identifier '{symbolIdentifier}': {e.Message}";

                throw new SymbolInfoProcessException(logMessage, e);
            }
        }
    }
}
