/*
 * Fetches symbol data as raw strings for either a machine or a product group.
 */
using System;
using System.Threading.Tasks;

namespace ObdeNo.Core
{
    public interface ISymbolsBackendService
    {
        /// <summary>
        /// When omitted, modifiedSince is default(DateTime), which is DateTime.MinValue.
        /// </summary>
        Task<string> GetSymbolsDataForMachine(string selectedMachineId, DateTime modifiedSince = default(DateTime));
        Task<string> GetSymbolsDataForProductGroup(string selectedProductGroupId, DateTime modifiedSince = default(DateTime));
    }
}
