/*
 * Navigation entry points for usage scenarios, internal links, machine and product-group selection
 * and the symbol scanner.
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
        Task ShowMachineSelection();
        Task ShowProductGroupSelection();
        Task ShowSymbolScanner();
    }
}
