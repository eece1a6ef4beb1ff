/*
 * Supplies app info and app news from the backend without letting a slow or failing backend block
 * the caller for more than three seconds. GetAppInfo races the backend call against a 3000 ms
 * delay and keeps the outcome in _cachedAppInfo. On timeout or error it falls back to the JSON
 * resource embedded in the assembly. GetAppNews uses the same race without caching and returns an
 * empty AppNews instead of a fallback.
 */
using System;
using System.Threading.Tasks;
using Newtonsoft.Json;
using System.Reflection;
using System.IO;
using System.Net.Http;
using MvvmCross.Platform;

namespace ObdeNo.Core
{
    /// <summary>
    /// Defines the implementation of an <see cref="IAppInfoProcessService"/> based on data received over network.
    /// </summary>
    public class AppInfoProcessService : IAppInfoProcessService
    {
        private const string DEFAULT_APP_INFO_RESOURCE = "ObdeNo.Core.default_appinfo.json";

        private readonly IEnsureAuthorizationService _ensureAuthorizationService;
        private readonly IAppInfoBackendService _appInfoBackendService;

        /// <summary>
        /// Once non-null, this value is reused for the life of the instance, so a fallback stored
        /// after a timeout is not replaced by later backend data. A null backend result leaves it
        /// null, and the next call fetches again.
        /// </summary>
        private AppInfo _cachedAppInfo;

        public AppInfoProcessService(IEnsureAuthorizationService ensureAuthorizationService, IAppInfoBackendService appInfoBackendService)
        {
            _ensureAuthorizationService = ensureAuthorizationService;
            _appInfoBackendService = appInfoBackendService;
        }

        /// <summary>
        /// Gets a default <see cref="AppInfo"/> that is loaded from the embedded appinfo resource.
        /// </summary>
        /// <returns>The <see cref="AppInfo"/>.</returns>
        public AppInfo GetDefaultAppInfo()
        {
            return GetFallbackAppInfo();
        }

        public async Task<AppInfo> GetAppInfo()
        {
            if (_cachedAppInfo == null)
            {
                try
                {
                    var processTask = _appInfoBackendService.GetAppInfo();
                    var timeoutTask = Task.Delay(3000);

                    var finishedTask = await Task.WhenAny(processTask, timeoutTask);

                    if (finishedTask == processTask)
                    {
                        // The task has completed, so Result does not block. If the task faulted,
                        // Result throws an AggregateException that the catch below turns into the
                        // fallback.
                        _cachedAppInfo = processTask.Result;
                    }
                    else
                    {
                        // On timeout the backend call keeps running, but its result is discarded.
                        _cachedAppInfo = GetFallbackAppInfo();
                    }
                }
                catch
                {
                    _cachedAppInfo = GetFallbackAppInfo();
                }
            }

            return _cachedAppInfo;
        }

        private AppInfo GetFallbackAppInfo()
        {
            Stream stream = typeof(AppInfoProcessService).GetTypeInfo().Assembly.GetManifestResourceStream(DEFAULT_APP_INFO_RESOURCE);
            // When the resource named by DEFAULT_APP_INFO_RESOURCE is absent from the assembly, an
            // empty AppInfo is returned instead.
            if (stream != null)
            {
                string defaultAppInfoText = "";
                using (var reader = new System.IO.StreamReader(stream))
                {
                    defaultAppInfoText = reader.ReadToEnd();
                }

                return JsonConvert.DeserializeObject<AppInfo>(defaultAppInfoText);
            }

            return new AppInfo();
        }

        public async Task<AppNews> GetAppNews(string language, int offset, int limit)
        {
            try
            {
                var processTask = _appInfoBackendService.GetAppNews(language, offset, limit);
                var timeoutTask = Task.Delay(3000);

                var finishedTask = await Task.WhenAny(processTask, timeoutTask);

                if (finishedTask == processTask)
                {
                    return processTask.Result;
                }
                else
                {
                    return new AppNews();
                }
            }
            catch
            {
                return new AppNews();
            }
        }
    }
}
