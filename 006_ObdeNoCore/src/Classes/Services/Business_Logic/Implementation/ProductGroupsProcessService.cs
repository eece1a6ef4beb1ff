/*
 * Keeps the product groups in memory, loaded from the backend on first use or on update, and the
 * selected product group id in the user preferences.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using ObdeNo.Core.Classes.Services.Backend;

namespace ObdeNo.Core.Classes.Services.Business_Logic.Implementation
{
    public class ProductGroupsProcessService : IProductGroupsProcessService
    {
        private readonly IProductGroupsBackendService _productGroupsBackendService;
        private readonly IUserPreferencesService _userPreferencesService;

        /// <summary>
        /// Null until the first successful load and then the cache that GetProductGroupById
        /// searches; this class never sets it back to null.
        /// </summary>
        private IList<ProductGroup> _productGroups;

        public ProductGroupsProcessService(IProductGroupsBackendService productGroupsBackendService, IUserPreferencesService userPreferencesService)
        {
            _productGroupsBackendService = productGroupsBackendService;
            _userPreferencesService = userPreferencesService;
        }

        public async Task UpdateProductGroups()
        {
            // A null answer is stored as an empty list, so once loaded the cache is never null and
            // GetAllProductGroups won't reload; if the backend throws, the field keeps its old
            // value.
            _productGroups = await _productGroupsBackendService.GetAllProductGroups().ConfigureAwait(false) ?? new List<ProductGroup>();
        }

        public async Task<IList<ProductGroup>> GetAllProductGroups()
        {
            // Loads only once, and later calls return the cached list until UpdateProductGroups
            // runs again. Two calls made before the first load finishes each start a backend
            // request.
            if (_productGroups == null)
            {
                await UpdateProductGroups().ConfigureAwait(false);
            }

            return _productGroups;
        }

        public ProductGroup GetProductGroupById(string id)
        {
            // Searches only the cache, so before any load it returns null instead of loading.
            // String.Equals compares ordinally and case-sensitively, and with duplicate ids the
            // first match wins.
            return _productGroups?.FirstOrDefault(productGroup => String.Equals(productGroup.Id, id));
        }

        public ProductGroup GetSelectedProductGroup()
        {
            // Null when no group is selected, when the groups aren't loaded yet, or when the
            // stored id matches no loaded group.
            return GetProductGroupById(GetSelectedProductGroupId());
        }

        public string GetSelectedProductGroupId()
        {
            return _userPreferencesService.SelectedProductGroupId;
        }

        public void ResetProductGroupSelection()
        {
            // Clears only the stored id; the cached groups stay as they are.
            _userPreferencesService.SelectedProductGroupId = null;
        }
    }
}
