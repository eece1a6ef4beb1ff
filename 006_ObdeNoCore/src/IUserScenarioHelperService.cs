/*
 * Navigation entry points for usage scenarios, internal links, machine and product-group selection
 * and the symbol scanner.
 */
using System.Threading.Tasks;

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
