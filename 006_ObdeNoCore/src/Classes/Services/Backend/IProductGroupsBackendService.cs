/*
 * Fetches all product groups from the backend asynchronously; declared in the Backend
 * sub-namespace.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using ObdeNo.Core;

namespace ObdeNo.Core.Classes.Services.Backend
{
    public interface IProductGroupsBackendService
    {
        Task<IList<ProductGroup>> GetAllProductGroups();
    }
}
