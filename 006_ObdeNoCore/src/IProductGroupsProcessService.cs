/*
 * Follows the same pattern as the machine service for product groups: refreshes them, returns all
 * asynchronously or one by id synchronously, and reads or resets the current selection.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ObdeNo.Core
{
    public interface IProductGroupsProcessService
    {
        Task UpdateProductGroups();
        Task<IList<ProductGroup>> GetAllProductGroups();
        ProductGroup GetProductGroupById(string id);
        ProductGroup GetSelectedProductGroup();
        string GetSelectedProductGroupId();
        void ResetProductGroupSelection();
    }
}
