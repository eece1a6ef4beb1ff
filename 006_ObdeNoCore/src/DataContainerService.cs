/*
 * Holds arbitrary objects in memory under string keys so one part of the app can hand data to
 * another. SaveData stores or replaces a value, and TryGetData reads it back with an optional
 * take-once removal. Nothing is persisted, so the data lasts only as long as this instance.
 */
using System;
using System.Collections.Generic;
using MvvmCross;

namespace ObdeNo.Core
{
    public class DataContainerService : IDataContainerService
    {
        private IDictionary<string, object> _dataContainer;

        public DataContainerService()
        {
            _dataContainer = new Dictionary<string, object>();
        }

        public void SaveData(string key, object data)
        {
            // Removing first makes Add act as an overwrite, so saving twice under one key keeps
            // only the latest value.
            _dataContainer.Remove(key);
            _dataContainer.Add(key, data);
        }

        public bool TryGetData<TValue>(string key, bool removeData, out TValue data)
        {
            bool found;
            // A stored value counts as found only if it has type TValue and is not that type's
            // default, so a stored int 0 or false is reported as missing.
            if (_dataContainer.TryGetValue(key, out var storedObject) && storedObject is TValue value && !storedObject.Equals(default(TValue)))
            {
                data = value;
                found = true;
            }
            else
            {
                data = default(TValue);
                found = false;
            }

            // Removal happens whether or not the lookup succeeded, so a take with the wrong TValue
            // still discards the entry.
            if (removeData)
            {
                _dataContainer.Remove(key);
            }
            return found;
        }
    }
}
