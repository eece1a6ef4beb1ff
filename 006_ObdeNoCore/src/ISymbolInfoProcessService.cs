/*
 * Returns typed SymbolInfo for a machine and a symbol identifier.
 */
using System.Threading.Tasks;

namespace ObdeNo.Core
{
    public interface ISymbolInfoProcessService
    {
        Task<SymbolInfo> GetSymbolInfo(string machineLiUID, string symbolIdentifier);
    }
}
