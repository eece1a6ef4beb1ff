/*
 * Reads and writes whole lists to named files, asynchronously.
 * Reads and saves lists of any element type under a file name, asynchronously.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ObdeNo.Core
{
    public interface IFileService
    {
        Task<IList<T>> ReadList<T>(string fileName);
        Task SaveList<T>(IList<T> list, string fileName);
    }
}
