/*
 * Builds the per-product-group symbols file name as the id plus "_symbols.json", for example
 * "PG7_symbols.json". Calling the extension on a null group throws when Id is read.
 */
using QuasaDex.Resources.Core;

namespace ObdeNo.Core
{
    public static class ProductGroupExtensionMethods
    {
		public const string DefaultSymbolsFilename = "symbols.json";
        
        public static string GetSymbolFilename(this ProductGroup productGroup)
        {
            return GetSymbolFilename(productGroup.Id);
        }
                
        public static string GetSymbolFilename(string productGroupId)
        {
            return productGroupId + "_" + DefaultSymbolsFilename;
        }
    }
}
