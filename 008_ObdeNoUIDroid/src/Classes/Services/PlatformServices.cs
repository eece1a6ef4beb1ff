/*
 * The Android side of the QuasaDex and core services that Setup registers: device, network, locale,
 * strings, preferences, alerts, sign-in browser, gallery and camera files, drawings and HTTP.
 * Preferences are kept as JSON files in the app's own folder; alerts are written to the log, as
 * there is no screen to show them on.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.NetworkInformation;
using System.Threading;
using System.Threading.Tasks;
using System.Xml.Linq;
using Android.Graphics;
using Android.Provider;
using Android.Views;
using IdentityModel.OidcClient.Browser;
using MvvmCross.Platform;
using MvvmCross.Platform.UI;
using MvvmCross.Plugins.File;
using Newtonsoft.Json;
using ObdeNo.Core;
using QuasaDex.Core.Core;
using QuasaDex.Data.Core.UserPreferences;
using QuasaDex.Misc.Core;
using QuasaDex.Misc.Core.Alerts;
using QuasaDex.Misc.Core.App;
using QuasaDex.Misc.Core.Device;
using QuasaDex.Network.Core;
using QuasaDex.Network.Core.Http;
using QuasaDex.Network.Core.Reachability;
using QuasaDex.Resources.Core.Color;
using QuasaDex.Resources.Core.I18n;
using QuasaDex.Security.Core.SecureStorage;
using Path = System.IO.Path;

namespace ObdeNo.UI.Droid.Classes.Services
{
    /// <summary>
    /// Reports a fixed Android phone. Model and ModelManufacturerName both come from
    /// Environment.MachineName, so they always hold the same text. OS is the literal "Android",
    /// while OSName is the name of the runtime's PlatformID value.
    /// </summary>
    public class DroidDeviceInfoService : INMDeviceInfoService
    {
        public NMPlatform Platform => NMPlatform.Android;
        public NMFormFactor FormFactor => NMFormFactor.Phone;
        public string Model => Environment.MachineName;
        public string ModelManufacturerName => Environment.MachineName;
        public string OS => "Android";
        public string OSName => Environment.OSVersion.Platform.ToString();
        public string OSVersion => Environment.OSVersion.VersionString;
    }

    /// <summary>Seeds the state from the network interfaces and follows their availability changes.</summary>
    public class DroidReachabilityService : AbstractNMReachabilityService
    {
        /// <summary>
        /// Marks the service started at once and reads the current state, so callers see a value
        /// before any change event arrives. Any available network is reported as Wifi because the
        /// network type is never inspected, and the handler on the static NetworkChange event is
        /// never removed.
        /// </summary>
        public DroidReachabilityService()
        {
            IsConnected = NetworkInterface.GetIsNetworkAvailable();
            ConnectedNetworkType = IsConnected ? NMConnectedNetworkType.Wifi : NMConnectedNetworkType.None;
            IsStarted = true;
            NetworkChange.NetworkAvailabilityChanged += (sender, e) =>
            {
                IsConnected = e.IsAvailable;
                ConnectedNetworkType = e.IsAvailable ? NMConnectedNetworkType.Wifi : NMConnectedNetworkType.None;
            };
        }

        /// <summary>
        /// Neither method probes the network: both return the cached state as an already completed
        /// task.
        /// </summary>
        public override Task<bool> IsInternetConnectionAvailableAsync() => Task.FromResult(IsConnected);

        public override Task<NMConnectedNetworkType> GetConnectedNetworkTypeAsync() => Task.FromResult(ConnectedNetworkType);
    }

    public class DroidLocaleService : INMLocaleService
    {
        /// <summary>
        /// The invariant culture has an empty Name, and only then is "en" used; "de-AT" gives "de".
        /// </summary>
        public string LanguageCode => CultureInfo.CurrentCulture.Name.Length > 0 ? CultureInfo.CurrentCulture.TwoLetterISOLanguageName : "en";
        /// <summary>
        /// The region comes from the full culture name, with "en-US" used when that name is empty:
        /// "fr-CA" gives "CA", and an empty name gives "US".
        /// </summary>
        public string CountryCode => new RegionInfo(CultureInfo.CurrentCulture.Name.Length > 0 ? CultureInfo.CurrentCulture.Name : "en-US").TwoLetterISORegionName;
    }

    /// <summary>The texts of the app's string resources (Resources/values/strings.xml), by name.</summary>
    public class DroidStringsService : INMStringsService
    {
        readonly Dictionary<string, string> _strings = new Dictionary<string, string>();

        /// <summary>
        /// Reads the embedded manifest resource "strings.xml" and keys each string element under
        /// the root by its name attribute; a name that appears twice keeps its last text.
        /// </summary>
        public DroidStringsService()
        {
            using var stream = typeof(DroidStringsService).Assembly.GetManifestResourceStream("strings.xml");
            foreach (var text in XDocument.Load(stream).Root.Elements("string"))
                _strings[(string)text.Attribute("name")] = text.Value;
        }

        /// <summary>
        /// Taken once from the locale when the service is built; GetString does not read it, as
        /// there is one set of texts.
        /// </summary>
        public string PreferredLanguage { get; set; } = new DroidLocaleService().LanguageCode;
        /// <summary>
        /// An unknown key throws KeyNotFoundException rather than returning null.
        /// </summary>
        public string GetString(string key) => _strings[key];
    }

    /// <summary>A preferences file: string values by key, written through on every change.</summary>
    public class PreferencesFile
    {
        private readonly string _path;
        /// <summary>
        /// Also serves as the lock object, so reads and writes through one instance never overlap.
        /// </summary>
        private readonly Dictionary<string, string> _values;

        /// <summary>
        /// Needs IMvxFileStore registered before it runs. The name "user_preferences" maps to
        /// shared_prefs/user_preferences.json, and an existing file is read only here; afterwards
        /// this instance works from its own copy and never rereads the file.
        /// </summary>
        public PreferencesFile(string name)
        {
            var fileStore = Mvx.Resolve<IMvxFileStore>();
            fileStore.EnsureFolderExists("shared_prefs");
            _path = fileStore.NativePath(Path.Combine("shared_prefs", name + ".json"));
            _values = File.Exists(_path) ? JsonConvert.DeserializeObject<Dictionary<string, string>>(File.ReadAllText(_path)) : new Dictionary<string, string>();
        }

        /// <summary>
        /// A missing key reads as null.
        /// </summary>
        public string Get(string key) { lock (_values) return _values.TryGetValue(key, out var value) ? value : null; }

        /// <summary>
        /// A null value removes the key, so storing null and never storing look the same to Get.
        /// The whole dictionary is rewritten as JSON inside the lock on each call, which keeps the
        /// file equal to the dictionary after every Put.
        /// </summary>
        public void Put(string key, string value)
        {
            lock (_values)
            {
                if (value == null) _values.Remove(key); else _values[key] = value;
                File.WriteAllText(_path, JsonConvert.SerializeObject(_values));
            }
        }
    }

    /// <summary>
    /// Typed values are stored as strings: bools through bool.ToString, and lists as a JSON array.
    /// </summary>
    public class DroidUserPreferencesService : INMUserPreferencesService
    {
        private readonly PreferencesFile _file = new PreferencesFile("user_preferences");
        public string GetString(string key) => _file.Get(key);
        public void PutString(string key, string value) => _file.Put(key, value);
        /// <summary>
        /// The default is used only when the key is absent. "True" parses to true because
        /// bool.Parse ignores case, while a stored value that is not a bool makes bool.Parse throw
        /// FormatException.
        /// </summary>
        public bool GetBool(string key, bool defaultValue) => _file.Get(key) is string value ? bool.Parse(value) : defaultValue;
        public void PutBool(string key, bool value) => _file.Put(key, value.ToString());
        /// <summary>
        /// Returns a new List&lt;T&gt; read from the stored JSON, so "[1,2]" gives two ints; the
        /// default is returned only for an absent key.
        /// </summary>
        public IList<T> GetList<T>(string key, IList<T> defaultValue) => _file.Get(key) is string value ? JsonConvert.DeserializeObject<List<T>>(value) : defaultValue;
        public void PutList<T>(string key, IList<T> value) => _file.Put(key, JsonConvert.SerializeObject(value));
    }

    /// <summary>
    /// Kept the same way as user preferences, in a separate file named secure_preferences; Remove
    /// stores null, which deletes the key and rewrites that file.
    /// </summary>
    public class DroidSecureUserPreferencesService : AbstractNMSecureUserPreferencesService
    {
        private readonly PreferencesFile _file = new PreferencesFile("secure_preferences");
        public override string GetString(string key) => _file.Get(key);
        public override void PutString(string key, string value) => _file.Put(key, value);
        public override void Remove(string key) => _file.Put(key, null);
    }

    public class DroidConfigurationService : AbstractConfigurationService
    {
        /// <summary>
        /// Fixed, whatever configuration the app was built with.
        /// </summary>
        public override AppBuildConfig BuildConfig => AppBuildConfig.Develop;
    }

    public class DroidAppInfoService : AbstractNMAppInfoService
    {
        public override string AppId => typeof(DroidAppInfoService).Assembly.GetName().Name;
        public override string CurrentVersionName => typeof(DroidAppInfoService).Assembly.GetName().Version.ToString(3);
        public override string CurrentVersionCode => typeof(DroidAppInfoService).Assembly.GetName().Version.Revision.ToString();
    }

    public class DroidHttpClientFactory : INMDefaultHttpClientFactory
    {
        /// <summary>
        /// Each call returns a new client. With a proxy, its host and port are used with UseProxy
        /// switched on; without one, the default handler applies.
        /// </summary>
        public HttpClient CreateHttpClient(NMWebProxy webProxy = null)
            => webProxy == null ? new HttpClient() : new HttpClient(new HttpClientHandler { Proxy = new WebProxy(webProxy.Host, webProxy.Port), UseProxy = true });
    }

    /// <summary>
    /// The sign-in browser. With no browser on the host it follows the authority's redirect itself,
    /// as the browser would once the user has signed in, and hands back the callback address.
    /// </summary>
    public class DroidOidcBrowserService : IOidcBrowserService, IBrowser
    {
        /// <summary>
        /// Redirects are not followed, so the authority's redirect response stays readable and its
        /// Location header can be handed back.
        /// </summary>
        private readonly HttpClient _client = new HttpClient(new HttpClientHandler { AllowAutoRedirect = false });
        /// <summary>
        /// Holds only the latest attempt, so cancelling reaches the most recent InvokeAsync call;
        /// before the first call it is null and cancelling does nothing.
        /// </summary>
        private CancellationTokenSource _attempt;

        public IBrowser GetBrowser() => this;

        public void CancelCurrentLoginAttempt() => _attempt?.Cancel();

        public async Task<BrowserResult> InvokeAsync(BrowserOptions options, CancellationToken cancellationToken = default)
        {
            // Linked to the caller's token, so either the caller or CancelCurrentLoginAttempt can
            // end the request.
            _attempt = CancellationTokenSource.CreateLinkedTokenSource(cancellationToken);
            try
            {
                using var response = await _client.GetAsync(options.StartUrl, _attempt.Token);
                // Any response status counts as success; with no Location header, Response is
                // null. Errors other than cancellation propagate to the caller.
                return new BrowserResult { ResultType = BrowserResultType.Success, Response = response.Headers.Location?.ToString() };
            }
            catch (OperationCanceledException)
            {
                // HttpClient's own timeout also raises an OperationCanceledException, so a timeout
                // is reported here as a user cancel too.
                return new BrowserResult { ResultType = BrowserResultType.UserCancel };
            }
        }
    }

    /// <summary>Writes each alert to the log and confirms it, as the user would on the only button.</summary>
    public class DroidAlertService : NMMainThreadDispatchingAlertService
    {
        const string MvxTraceTag = "Alert";

        /// <summary>
        /// onDismissedWithConfirm is not invoked; only onConfirm runs, right after the log entry.
        /// </summary>
        protected override void ShowInfoAlertOnMainThread(string title, string message, string buttonText, Action onConfirm, Action onDismissedWithConfirm)
        {
            Mvx.TaggedTrace(MvxTraceTag, "{0}: {1}", title, message);
            onConfirm?.Invoke();
        }

        /// <summary>
        /// Confirmation alerts are only logged: no confirm, decline or dismissal callback is
        /// invoked, so a caller waiting on one gets no answer.
        /// </summary>
        protected override void ShowConfirmationAlertOnMainThread(string title, string message, string buttonTextConfirm, string buttonTextDecline, Action onConfirm, Action onDecline, Action onDismissedWithConfirm, Action onDismissedWithDecline)
            => Mvx.TaggedTrace(MvxTraceTag, "{0}: {1}", title, message);

        protected override void ShowConfirmationAlertWithHtmlMessageOnMainThread(string title, string message, string buttonTextConfirm, string buttonTextDecline, Action onConfirm, Action onDecline, Action onDismissedWithConfirm, Action onDismissedWithDecline)
            => Mvx.TaggedTrace(MvxTraceTag, "{0}: {1}", title, message);

        /// <summary>
        /// Without a message, the button texts form the logged text: ["Yes", "No"] logs "Title:
        /// Yes, No".
        /// </summary>
        protected override void ShowMultiOptionAlertOnMainThread(string title, string[] buttonTexts, string buttonTextDecline, Action<int> onConfirm, Action onDecline, Action<int> onDismissedWithConfirm = null, Action onDismissedWithDecline = null)
            => Mvx.TaggedTrace(MvxTraceTag, "{0}: {1}", title, string.Join(", ", buttonTexts));

        /// <summary>
        /// Logs the message only, not the button texts, and invokes no callback.
        /// </summary>
        protected override void ShowMultiOptionAlertOnMainThread(string title, string message, string[] buttonTexts, string buttonTextDecline, Action<int> onConfirm, Action onDecline, Action<int> onDismissedWithConfirm = null, Action onDismissedWithDecline = null, string continueButtonText = "OK", string choiceDialogTitle = null)
            => Mvx.TaggedTrace(MvxTraceTag, "{0}: {1}", title, message);
    }

    /// <summary>
    /// Picks images in the device's gallery and takes photos and videos with its camera app (see
    /// MediaStore); each file is stored in the app's files folder, and its path there is its id.
    /// Saving a drawing draws the strokes onto a copy of the image and stores it as a new PNG file.
    /// </summary>
    public class DroidFilePickerService : IFilePickerService
    {
        const string DocumentsFolder = "documents";

        /// <summary>
        /// Runs off the calling thread. When nothing is picked the task yields null; otherwise the
        /// picked file is copied into the store under its original name and MIME type.
        /// </summary>
        public Task<PickedFile> GetPickedFileAsync() => Task.Run(() =>
        {
            var picked = MediaStore.PickImage();
            if (picked == null) return null;
            return Store(Path.GetFileName(picked.Value.Path), picked.Value.MimeType, output => { using var input = File.OpenRead(picked.Value.Path); input.CopyTo(output); });
        });

        /// <summary>
        /// The IMG_ or VID_ names, built from local time as yyyyMMdd_HHmmss, are only display
        /// names; Store gives the file its own unique name and lets the MediaStore call write the
        /// capture into it.
        /// </summary>
        public Task<PickedFile> RecordImageAsync() => Task.Run(() => Store($"IMG_{DateTime.Now:yyyyMMdd_HHmmss}.jpg", "image/jpeg", MediaStore.TakePhoto));
        public Task<PickedFile> RecordVideoAsync() => Task.Run(() => Store($"VID_{DateTime.Now:yyyyMMdd_HHmmss}.mjpeg", "video/x-motion-jpeg", MediaStore.RecordVideo));
        /// <summary>
        /// The id is a native path, and a missing file yields null; the caller must dispose the
        /// returned stream.
        /// </summary>
        public Stream GetStreamFromId(string fileId) => ExistsFile(fileId) ? File.OpenRead(fileId) : null;
        /// <summary>
        /// Any existing path counts, whether or not Store wrote it.
        /// </summary>
        public bool ExistsFile(string fileId) => File.Exists(fileId);

        /// <summary>The view shows the image scaled by scale with its top left corner at viewPosition, so a point of the view lies at (point - viewPosition) / scale in the image.</summary>
        public Task<PickedFile> SaveImage(string fileId, ICollection<DrawableElement> drawables, float scale, float[] viewPosition) => Task.Run(() =>
        {
            // A Canvas can only draw on a mutable bitmap, so the decoded image is copied as
            // mutable ARGB_8888 before drawing.
            byte[] data = File.ReadAllBytes(fileId);
            Bitmap image = BitmapFactory.DecodeByteArray(data, 0, data.Length).Copy(Bitmap.Config.Argb8888, true);
            var canvas = new Canvas(image);
            foreach (var drawable in drawables)
            {
                // Stroke width is divided by scale so a stroke keeps its on-screen thickness: a
                // width of 8 at scale 2 draws 4 image pixels wide.
                var paint = new Paint { Color = new Color(drawable.Color.ARGB), StrokeWidth = drawable.LineWidth / scale, StrokeCap = Paint.Cap.Round, StrokeJoin = Paint.Join.Round };
                paint.SetStyle(Paint.Style.Stroke);
                var path = new Android.Graphics.Path();
                for (int i = 0; i < drawable.Points.Count; i++)
                {
                    // With viewPosition (50, 10) and scale 2, the view point (150, 90) lands at
                    // ((150 - 50) / 2, (90 - 10) / 2) = (50, 40) in the image.
                    float x = (drawable.Points[i][0] - viewPosition[0]) / scale, y = (drawable.Points[i][1] - viewPosition[1]) / scale;
                    // The first point starts the path and each later one extends it, so a stroke
                    // with one point has no segment and draws nothing.
                    if (i == 0) path.MoveTo(x, y); else path.LineTo(x, y);
                }
                canvas.DrawPath(path, paint);
            }
            // The source file stays as it is; an id ending in "abc.jpg" gives a new PNG with the
            // display name "abc_drawn.png".
            return Store(Path.GetFileNameWithoutExtension(fileId) + "_drawn.png", "image/png", output => image.Compress(Bitmap.CompressFormat.Png, 100, output));
        });

        /// <summary>Writes a new file under a name of its own, so that no file is overwritten.</summary>
        static PickedFile Store(string fileName, string mimeType, Action<Stream> write)
        {
            var fileStore = Mvx.Resolve<IMvxFileStore>();
            // The stored name is a new GUID in "N" form plus the original extension, so files with
            // the same display name never collide.
            string storedPath = Path.Combine(DocumentsFolder, Guid.NewGuid().ToString("N") + Path.GetExtension(fileName));
            // The using block closes the stream before the length is read, so FileLength counts
            // every byte written.
            using (var output = fileStore.OpenWrite(storedPath)) write(output);
            string fileId = fileStore.NativePath(storedPath);
            return new PickedFile { FileId = fileId, FileName = fileName, FileType = mimeType, FileLength = new FileInfo(fileId).Length };
        }
    }

    /// <summary>The host has no permission prompt or settings screen: every permission counts as granted.</summary>
    public class DroidPermissionService : AbstractNMPermissionService
    {
        public override Task<NMPermissionStatus> GetPermissionStatus(NMPermission permission) => Task.FromResult(NMPermissionStatus.Granted);
        public override Task<NMPermissionStatus> RequestPermission(NMPermission permission) => Task.FromResult(NMPermissionStatus.Granted);
        public override bool CanOpenSystemSettings() => false;
        public override void OpenSystemSettings() { }
    }

    public class DroidNativeImageService : INativeImageService
    {
        public INativeImage LoadImageFromBase64EncodedData(string base64EncodedData)
        {
            // Text that is not valid Base64 makes Convert.FromBase64String throw FormatException.
            byte[] data = Convert.FromBase64String(base64EncodedData);
            return new DroidNativeImage(BitmapFactory.DecodeByteArray(data, 0, data.Length));
        }

        /// <summary>
        /// Wraps the decoded bitmap and exposes only its size.
        /// </summary>
        class DroidNativeImage : INativeImage
        {
            readonly Bitmap _bitmap;
            public DroidNativeImage(Bitmap bitmap) { _bitmap = bitmap; }
            public int Width => _bitmap.Width;
            public int Height => _bitmap.Height;
        }
    }

    /// <summary>The colours of the app's colour resources (Resources/values/colors.xml), by name.</summary>
    public class DroidColorService : INMColorService
    {
        readonly Dictionary<string, MvxColor> _colors = new Dictionary<string, MvxColor>();

        /// <summary>
        /// Reads the embedded colors.xml. Six hex digits get an opaque FF alpha prepended, eight
        /// keep their own alpha, and other lengths are parsed as they stand. "#336699" becomes
        /// "FF336699", which Convert.ToInt32 reads as -13408615, i.e. 0xFF336699 in two's
        /// complement.
        /// </summary>
        public DroidColorService()
        {
            using var stream = typeof(DroidColorService).Assembly.GetManifestResourceStream("colors.xml");
            foreach (var color in XDocument.Load(stream).Root.Elements("color"))
            {
                string hex = color.Value.Trim().TrimStart('#');
                int argb = Convert.ToInt32(hex.Length == 6 ? "FF" + hex : hex, 16);
                _colors[(string)color.Attribute("name")] = new MvxColor(argb);
            }
        }

        /// <summary>
        /// An unknown name throws KeyNotFoundException.
        /// </summary>
        public MvxColor GetColor(string key) => _colors[key];
    }

    /// <summary>Keeps the screen of the activity in front on while auto-lock is disabled.</summary>
    public class DroidDeviceScreenAutoLockService : INMDeviceScreenAutoLockService
    {
        /// <summary>
        /// Acts only on the activity that MainApplication tracks as resumed, and does nothing when
        /// none is. The flag belongs to that activity's window, so an activity started later does
        /// not carry it.
        /// </summary>
        public void DisableAutoLock() => MainApplication.CurrentActivity?.Window.AddFlags(WindowManagerFlags.KeepScreenOn);
        public void EnableAutoLock() => MainApplication.CurrentActivity?.Window.ClearFlags(WindowManagerFlags.KeepScreenOn);
    }
}
