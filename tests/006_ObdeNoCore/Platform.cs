using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using IdentityModel.OidcClient.Browser;
using MvvmCross.Platform;
using MvvmCross.Plugins.File;
using Newtonsoft.Json;
using ObdeNo.Core;
using QuasaDex.Data.Core.UserPreferences;
using QuasaDex.Misc.Core.Alerts;
using QuasaDex.Network.Core.Http;
using QuasaDex.Resources.Core.I18n;
using QuasaDex.Security.Core.SecureStorage;

namespace Tests.ObdeNoCore
{
    /// <summary>
    /// The platform part that the Android start registers, in plain memory, and the backend
    /// replacement hosted once for all tests; the app itself is created and initialized as on a device.
    /// </summary>
    public static class Platform
    {
        public const string BackendUrl = "http://127.0.0.1:5299";
        private static readonly Lazy<bool> Backend = new Lazy<bool>(() => { BackendHost.Create(new string[0], BackendUrl).StartAsync().Wait(); return true; });

        public static List<string> Alerts;

        public static App Start()
        {
            UseBackend();
            Container.Reset();
            Alerts = new List<string>();
            Mvx.RegisterSingleton<INMLocaleService>(new Locale());
            Mvx.RegisterSingleton<INMStringsService>(new Strings());
            Mvx.RegisterSingleton<INMUserPreferencesService>(new Preferences());
            Mvx.RegisterSingleton<INMSecureUserPreferencesService>(new SecurePreferences());
            Mvx.RegisterSingleton<IConfigurationService>(new Configuration());
            Mvx.RegisterSingleton<IOidcBrowserService>(new OidcBrowser());
            Mvx.RegisterSingleton<INMAlertService>(new RecordingAlerts());
            Mvx.RegisterSingleton<IMvxFileStore>(new MvxFileStore(Path.Combine(Path.GetTempPath(), "obdeno-tests", Guid.NewGuid().ToString("N"))));
            Mvx.RegisterSingleton<IFilePickerService>(new NoFilePicker());
            Mvx.RegisterSingleton<INMDefaultHttpClientFactory>(new HttpClientFactory());
            Mvx.LazyConstructAndRegisterSingleton<INMHttpClientPool, NMHttpClientPool>();
            var app = new App();
            app.Initialize();
            return app;
        }

        /// <summary>Hosts the backend replacement once and points the app's addresses at it.</summary>
        public static void UseBackend()
        {
            _ = Backend.Value;
            StringConstants.BackendBaseURL = BackendUrl + "/";
            StringConstants.WelvaliaAuthority = BackendUrl + "/auth";
            StringConstants.AppInfoUrl = BackendUrl + "/appInfo";
            StringConstants.AppNewsBaseUrl = BackendUrl + "/appNews";
        }

        public static async Task Login()
        {
            await Mvx.Resolve<IAuthorizationProcessService>().AttemptLogin();
        }

        private class Locale : INMLocaleService
        {
            public string LanguageCode => "en";
            public string CountryCode => "GB";
        }

        private class Strings : INMStringsService
        {
            public string PreferredLanguage { get; set; } = "en";
            public string GetString(string key) => key;
        }

        private class Preferences : INMUserPreferencesService
        {
            private readonly Dictionary<string, string> _values = new Dictionary<string, string>();
            public string GetString(string key) => _values.TryGetValue(key, out var value) ? value : null;
            public void PutString(string key, string value) => _values[key] = value;
            public bool GetBool(string key, bool defaultValue) => _values.TryGetValue(key, out var value) ? bool.Parse(value) : defaultValue;
            public void PutBool(string key, bool value) => _values[key] = value.ToString();
            public IList<T> GetList<T>(string key, IList<T> defaultValue) => _values.TryGetValue(key, out var value) ? JsonConvert.DeserializeObject<List<T>>(value) : defaultValue;
            public void PutList<T>(string key, IList<T> value) => _values[key] = JsonConvert.SerializeObject(value);
        }

        private class SecurePreferences : INMSecureUserPreferencesService
        {
            private readonly Dictionary<string, object> _values = new Dictionary<string, object>();
            public void PutString(string key, string value) => _values[key] = value;
            public string GetString(string key) => _values.TryGetValue(key, out var value) ? (string)value : null;
            public void PutBool(string key, bool value) => _values[key] = value;
            public bool GetBool(string key, bool defaultValue) => _values.TryGetValue(key, out var value) ? (bool)value : defaultValue;
            public void PutInt(string key, int value) => _values[key] = value;
            public int GetInt(string key, int defaultValue) => _values.TryGetValue(key, out var value) ? (int)value : defaultValue;
            public void Remove(string key) => _values.Remove(key);
        }

        private class Configuration : AbstractConfigurationService
        {
            public override AppBuildConfig BuildConfig => AppBuildConfig.Develop;
        }

        /// <summary>Follows the sign-in stand-in's redirect, as a browser would, and hands back where it leads.</summary>
        private class OidcBrowser : IOidcBrowserService, IBrowser
        {
            private readonly HttpClient _client = new HttpClient(new HttpClientHandler { AllowAutoRedirect = false });
            public IBrowser GetBrowser() => this;
            public void CancelCurrentLoginAttempt() { }
            public async Task<BrowserResult> InvokeAsync(BrowserOptions options, CancellationToken cancellationToken = default)
            {
                using var response = await _client.GetAsync(options.StartUrl, cancellationToken);
                return new BrowserResult { ResultType = BrowserResultType.Success, Response = response.Headers.Location?.ToString() };
            }
        }

        private class RecordingAlerts : NMMainThreadDispatchingAlertService
        {
            protected override void ShowInfoAlertOnMainThread(string title, string message, string buttonText, Action onConfirm, Action onDismissedWithConfirm)
            {
                Alerts.Add(message);
                onConfirm?.Invoke();
            }
            protected override void ShowConfirmationAlertOnMainThread(string title, string message, string buttonTextConfirm, string buttonTextDecline, Action onConfirm, Action onDecline, Action onDismissedWithConfirm, Action onDismissedWithDecline)
                => Alerts.Add(message);
            protected override void ShowConfirmationAlertWithHtmlMessageOnMainThread(string title, string message, string buttonTextConfirm, string buttonTextDecline, Action onConfirm, Action onDecline, Action onDismissedWithConfirm, Action onDismissedWithDecline)
                => Alerts.Add(message);
            protected override void ShowMultiOptionAlertOnMainThread(string title, string[] buttonTexts, string buttonTextDecline, Action<int> onConfirm, Action onDecline, Action<int> onDismissedWithConfirm = null, Action onDismissedWithDecline = null)
                => Alerts.Add(title);
            protected override void ShowMultiOptionAlertOnMainThread(string title, string message, string[] buttonTexts, string buttonTextDecline, Action<int> onConfirm, Action onDecline, Action<int> onDismissedWithConfirm = null, Action onDismissedWithDecline = null, string continueButtonText = "OK", string choiceDialogTitle = null)
                => Alerts.Add(message);
        }

        /// <summary>Damage reports in these tests carry no files.</summary>
        private class NoFilePicker : IFilePickerService
        {
            public Task<PickedFile> GetPickedFileAsync() => Task.FromResult<PickedFile>(null);
            public Task<PickedFile> RecordImageAsync() => Task.FromResult<PickedFile>(null);
            public Task<PickedFile> RecordVideoAsync() => Task.FromResult<PickedFile>(null);
            public Stream GetStreamFromId(string fileId) => null;
            public bool ExistsFile(string fileId) => false;
            public Task<PickedFile> SaveImage(string fileId, ICollection<DrawableElement> drawables, float scale, float[] viewPosition) => Task.FromResult<PickedFile>(null);
        }

        private class HttpClientFactory : INMDefaultHttpClientFactory
        {
            public HttpClient CreateHttpClient(NMWebProxy webProxy = null) => new HttpClient();
        }
    }
}
