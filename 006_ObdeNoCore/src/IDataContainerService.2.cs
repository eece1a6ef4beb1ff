/*
 * Stores objects under string keys and reads them back typed, optionally removing them.
 */
namespace ObdeNo.Core
{
    public interface IDataContainerService
    {
        void SaveData(string key, object data);
        bool TryGetData<TValue>(string key, bool removeData, out TValue data);
    }
}
