/*
 * A named source that asynchronously yields a picked file.
 */
using System.Threading.Tasks;

namespace ObdeNo.Core
{
    public interface IInputProvider
    {
        string Name { get; }
        Task<PickedFile> GetFile();
    }
}
