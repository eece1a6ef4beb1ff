/*
 * Opens internal links and shows a user scenario, product group selection or the symbol scanner,
 * each asynchronously.
 */
using System.Threading.Tasks;
using ObdeNo.Core;

namespace ObdeNo.Core
{
    public interface IUserScenarioHelperService
    {
        Task OpenInternalLink(string linkToOpen);
        Task ShowUserScenario(UserScenario userScenario);
        Task ShowProductGroupSelection();
        Task ShowSymbolScanner();
    }
}
