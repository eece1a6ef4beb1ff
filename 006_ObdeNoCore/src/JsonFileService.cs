/*
 * Persists lists as JSON text through the platform file store, running each read or write on a
 * thread-pool task. Failures are logged through Mvx.Error and never rethrown. Callers therefore
 * get a null list from a failed read and a normally completed task from a failed write.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using MvvmCross.Platform;
using MvvmCross.Plugins.File;
using Newtonsoft.Json;

namespace ObdeNo.Core
{
	public class JsonFileService : IFileService
    {
        private IMvxFileStore _fileStore;

        public JsonFileService(IMvxFileStore fileStore)
        {
            _fileStore = fileStore;
        }

        public Task<IList<T>> ReadList<T>(string fileName)
        {
            return Task.Run(() =>
            {
                IList<T> list = null;
                try
                {
                    // A missing or unreadable file leaves list null rather than empty, so callers
                    // must check for null.
                    if (_fileStore.TryReadTextFile(fileName, out var json))
                    {
                        // Text that fails to deserialize throws here and is caught below, so
                        // corrupt JSON also yields null.
                        list = JsonConvert.DeserializeObject<IList<T>>(json);
                    }
                }
                catch (Exception e)
                {
                    Mvx.Error("ERROR: Failed to read list data from {0} with exception: {1}", fileName, e);
                }
                return list;
            });
        }

        public Task SaveList<T>(IList<T> list, string fileName)
        {
            return Task.Run(() =>
            {
                try
                {
                    // A null list serializes to the JSON text null, which reads back as a null
                    // list.
                    var data = JsonConvert.SerializeObject(list);
                    _fileStore.WriteFile(fileName, data);
                }
                catch (Exception e)
                {
                    Mvx.Error("ERROR: Failed to write data to {0} with exception: {1}", fileName, e);
                }
            });
        }
    }
}
