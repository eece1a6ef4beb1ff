/*
 * Fetches raw symbol information as a string for a machine and a symbol identifier.
 */
using ObdeNo.Core;
using System.Threading.Tasks;

namespace ObdeNo.Core
{
    public interface ISymbolInfoBackendService
    {
        Task<string> GetSymbolInfo(string machineLiUID, string symbolIdentifier);
    }
}
