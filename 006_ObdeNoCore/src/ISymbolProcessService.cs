/*
 * Updates the symbol set, reports whether an update is running, lets callers wait for one, and
 * returns symbols asynchronously or synchronously.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ObdeNo.Core
{
    public interface ISymbolProcessService
    {
        bool IsUpdatingSymbols { get; }

        Task UpdateSymbols();
        Task<bool> WaitForUpdateIfNecessary();
        Task<IList<Symbol>> GetAllSymbolsAsync();
        IList<Symbol> GetAllSymbols();
    }
}
