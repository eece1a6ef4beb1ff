/*
 * Builds the per-machine symbols file name by prefixing the machine id, so id "M1" gives
 * "M1_symbols.json". Product groups use the same pattern, so a machine and a product group with
 * equal ids would share a file.
 */
using QuasaDex.Resources.Core;

namespace ObdeNo.Core
{
    public static class MachineExtensionMethods
    {
		public const string DefaultSymbolsFilename = "symbols.json";
        
        public static string GetSymbolFilename(this Machine machine)
        {
            return GetSymbolFilename(machine.LiUID);
        }
                
        public static string GetSymbolFilename(string machineId)
        {
            return machineId + "_" + DefaultSymbolsFilename;
        }
    }
}
