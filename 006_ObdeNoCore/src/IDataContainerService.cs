/*
 * Hands objects between parts of the app in memory, by string key.
 * Stores objects under string keys and reads them back typed, optionally removing them.
 */
namespace ObdeNo.Core
{
    public interface IDataContainerService
    {
        void SaveData(string key, object data);
        /// <summary>
        /// Passing removeData as true makes the read take the entry out.
        /// </summary>
        bool TryGetData<TValue>(string key, bool removeData, out TValue data);
    }
}
