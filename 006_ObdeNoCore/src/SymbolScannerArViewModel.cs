/*
 * Runs the symbol scanner screen. At Start it loads every symbol, decodes its image and keeps only
 * symbols whose image fits within 73 by 73, holding symbols and images in two index-aligned lists.
 * When ImageDetectedCommand receives indices, it builds a result for the detected symbol and an
 * optional similar one, publishes a detection message and, when online, loads help info for the
 * selected machine. Titles for up to five links of each symbol are exposed for binding, and
 * ShowSymbolInfoLinkCommand opens one of them in ArScannerIconInfoViewModel, choosing the primary
 * or secondary info by the swap flag. Appearing and disappearing toggle screen auto-lock and the
 * flashlight.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Linq;
using MvvmCross.Core.ViewModels;
using QuasaDex.Resources.Core;
using QuasaDex.Misc.Core.Alerts;
using MvvmCross.Platform;
using QuasaDex.Misc.Core;
using QuasaDex.Misc.Core.Device;
using QuasaDex.Network.Core.Reachability;
using MvvmCross.Plugins.Messenger;

namespace ObdeNo.Core
{
    public class SymbolScannerArViewModel : CyleDorViewModel
    {
        public const int CapturedImageWidth = 80;
        public const int CapturedImageHeight = 80;

        /// <summary>
        /// Decoded images wider or taller than 73 are dropped, together with their symbol, in
        /// ProcessSymbols. A 73 by 73 image is kept, while 74 by 40 is removed.
        /// </summary>
        private const int MaxSupportedImageWidth = 73;
        private const int MaxSupportedImageHeight = 73;

        private readonly INativeImageService _nativeImageService;
        private readonly ISymbolProcessService _symbolProcessService;
        private readonly ISymbolInfoProcessService _symbolInfoProcessService;
        private readonly IMachinesProcessService _machinesProcessService;
        private readonly IAuthorizationProcessService _authorizationProcessService;
        private readonly IExceptionReportingService _exceptionReportingService;
        private readonly INMAlertService _alertService;
        private readonly INMReachabilityService _nmReachabilityService;
        private readonly INMDeviceScreenAutoLockService _deviceScreenAutoLockService;
        private readonly IMvxMessenger _messenger;

        /// <summary>
        /// These lists are parallel: _images[i] is the decoded image of _symbols[i]. ProcessSymbols
        /// removes entries at matching indices, and ImageDetectedCommand indexes both lists with
        /// the same number. The two must therefore never be reordered or changed separately.
        /// </summary>
        private IList<Symbol> _symbols;
        private IList<INativeImage> _images;

        /// <summary>
        /// Non-null while a result is shown. ImageDetectedCommand ignores further detections until
        /// ResultViewTappedCommand clears it.
        /// </summary>
        private SymbolDetectionResult _detectionResult;
        private SymbolInfo _symbolInfo;
        /// <summary>
        /// Help info of the secondary symbol. It has no property setter, so assigning it raises no
        /// change notification.
        /// </summary>
        private SymbolInfo _secondarySymbolInfo;
        private Boolean _isFlashLightOn = false;
        /// <summary>
        /// Chooses which info ShowSymbolInfoLinkCommand opens: false for the primary symbol, true
        /// for the secondary.
        /// </summary>
        private bool _isSymbolSwapped = false;

        public SymbolScannerArViewModel(INativeImageService nativeImageService,
                                        ISymbolProcessService symbolProcessService,
                                        ISymbolInfoProcessService symbolInfoProcessService,
                                        IMachinesProcessService machinesProcessService,
                                        IAuthorizationProcessService authorizationProcessService,
                                        IExceptionReportingService exceptionReportingService,
                                        INMAlertService alertService,
                                        INMReachabilityService nmReachabilityService,
                                        INMDeviceScreenAutoLockService deviceScreenAutoLockService,
                                        IMvxMessenger messenger)
        {
            _nativeImageService = nativeImageService;
            _symbolProcessService = symbolProcessService;
            _symbolInfoProcessService = symbolInfoProcessService;
            _machinesProcessService = machinesProcessService;
            _authorizationProcessService = authorizationProcessService;
            _exceptionReportingService = exceptionReportingService;
            _alertService = alertService;
            _nmReachabilityService = nmReachabilityService;
            _deviceScreenAutoLockService = deviceScreenAutoLockService;
            _messenger = messenger;
        }

        /// <summary>
        /// base.Start resets ContentState before the symbols are loaded.
        /// </summary>
        public override void Start()
        {
            base.Start();

            Initialize();
        }

        public override void OnViewModelWillAppear()
        {
            base.OnViewModelWillAppear();

            // Keeps the screen awake while scanning; OnViewModelWillDisappear re-enables
            // auto-lock.
            _deviceScreenAutoLockService.DisableAutoLock();
            // Announces each appearance together with the name of the currently logged-in user.
            _messenger.Publish(new SymbolScanRequestedMessage(this, _authorizationProcessService.CurrentLoggedInName));
        }

        public override void OnViewModelWillDisappear()
        {
            base.OnViewModelWillDisappear();

            // Goes through the property so bound views see the flashlight switched off.
            IsFlashlightOn = false;

            _deviceScreenAutoLockService.EnableAutoLock();
        }

        /// <summary>
        /// Returns the live list, not a copy; Images does the same.
        /// </summary>
        public IList<Symbol> Symbols
        {
            get
            {
                return _symbols;
            }
        }

        public IList<INativeImage> Images
        {
            get
            {
                return _images;
            }
        }

        public SymbolDetectionResult DetectionResult
        {
            get
            {
                return _detectionResult;
            }
            private set
            {
                _detectionResult = value;

                RaisePropertyChanged(() => DetectionResult);
            }
        }

        public String Title
        {
            get
            {
                return NMResources.GetString("DashboardSymbolsCardTitle");
            }
        }

        public String ShowMoreButtonTitle
        {
            get
            {
                return NMResources.GetString("ArScannerShowMoreButtonTitle");
            }
        }

        public String ResultOkButtonTitle
        {
            get
            {
                return NMResources.GetString("CommonOk");
            }
        }

        public String ScannerHintTitle
        {
            get
            {
                return NMResources.GetString("SymbolScannerArViewHint");
            }
        }

        /// <summary>
        /// The five primary link titles derive from this value, so each one gets its own change
        /// notification here.
        /// </summary>
        public SymbolInfo SymbolInfo
        {
            get
            {
                return _symbolInfo;
            }
            set
            {
                _symbolInfo = value;

                RaisePropertyChanged(() => SymbolInfo);
                RaisePropertyChanged(() => ResultShowLink1Title);
                RaisePropertyChanged(() => ResultShowLink2Title);
                RaisePropertyChanged(() => ResultShowLink3Title);
                RaisePropertyChanged(() => ResultShowLink4Title);
                RaisePropertyChanged(() => ResultShowLink5Title);
            }
        }

        /// <summary>
        /// Returns an empty string when there is no info, no link list or fewer than one link. The
        /// other four titles follow the same pattern: title N needs at least N links and reads
        /// index N-1. With 3 links, titles 1 to 3 are filled and 4 and 5 are empty.
        /// </summary>
        public String ResultShowLink1Title
        {
            get
            {
                if (_symbolInfo == null || _symbolInfo.Links == null || _symbolInfo.Links.Count < 1)
                {
                    return string.Empty;
                }

                return _symbolInfo.Links[0].Title;
            }
        }

        public String ResultShowLink2Title
        {
            get
            {
                if (_symbolInfo == null || _symbolInfo.Links == null || _symbolInfo.Links.Count < 2)
                {
                    return string.Empty;
                }

                return _symbolInfo.Links[1].Title;
            }
        }

        public String ResultShowLink3Title
        {
            get
            {
                if (_symbolInfo == null || _symbolInfo.Links == null || _symbolInfo.Links.Count < 3)
                {
                    return string.Empty;
                }

                return _symbolInfo.Links[2].Title;
            }
        }
        public String ResultShowLink4Title
        {
            get
            {
                if (_symbolInfo == null || _symbolInfo.Links == null || _symbolInfo.Links.Count < 4)
                {
                    return string.Empty;
                }

                return _symbolInfo.Links[3].Title;
            }
        }

        public String ResultShowLink5Title
        {
            get
            {
                if (_symbolInfo == null || _symbolInfo.Links == null || _symbolInfo.Links.Count < 5)
                {
                    return string.Empty;
                }

                return _symbolInfo.Links[4].Title;
            }
        }

        /// <summary>
        /// Same rule as the primary titles, applied to the secondary symbol's info.
        /// </summary>
        public String Result2ShowLink1Title
        {
            get
            {
                if (_secondarySymbolInfo == null || _secondarySymbolInfo.Links == null || _secondarySymbolInfo.Links.Count < 1)
                {
                    return string.Empty;
                }

                return _secondarySymbolInfo.Links[0].Title;
            }
        }

        public String Result2ShowLink2Title
        {
            get
            {
                if (_secondarySymbolInfo == null || _secondarySymbolInfo.Links == null || _secondarySymbolInfo.Links.Count < 2)
                {
                    return string.Empty;
                }

                return _secondarySymbolInfo.Links[1].Title;
            }
        }

        public String Result2ShowLink3Title
        {
            get
            {
                if (_secondarySymbolInfo == null || _secondarySymbolInfo.Links == null || _secondarySymbolInfo.Links.Count < 3)
                {
                    return string.Empty;
                }

                return _secondarySymbolInfo.Links[2].Title;
            }
        }
        public String Result2ShowLink4Title
        {
            get
            {
                if (_secondarySymbolInfo == null || _secondarySymbolInfo.Links == null || _secondarySymbolInfo.Links.Count < 4)
                {
                    return string.Empty;
                }

                return _secondarySymbolInfo.Links[3].Title;
            }
        }

        public String Result2ShowLink5Title
        {
            get
            {
                if (_secondarySymbolInfo == null || _secondarySymbolInfo.Links == null || _secondarySymbolInfo.Links.Count < 5)
                {
                    return string.Empty;
                }

                return _secondarySymbolInfo.Links[4].Title;
            }
        }

        public bool IsFlashlightOn
        {
            get
            {
                return _isFlashLightOn;
            }
            set
            {
                _isFlashLightOn = value;

                RaisePropertyChanged(() => IsFlashlightOn);
            }
        }

        /// <summary>
        /// Unlike the other settable properties here, this setter raises no change notification.
        /// </summary>
        public bool IsSymboleSwapped
        {
            get
            {
                return _isSymbolSwapped;
            }
            set
            {
                _isSymbolSwapped = value;
            }
        }

        /// <summary>
        /// Resolves the device info service on each execution. On iOS it navigates to RootViewModel
        /// instead of closing this view model.
        /// </summary>
        public IMvxCommand CloseCommand
        {
            get
            {
                return new MvxCommand(() =>
                    {
                        if (Mvx.Resolve<INMDeviceInfoService>().Platform == NMPlatform.iOS)
                        {
                            ShowViewModel<RootViewModel>();
                        }
                        else
                        {
                            Close(this);
                        }
                    }
                );
            }
        }

        public IMvxCommand ImageDetectedCommand
        {
            get
            {
                // Detected and Similar are indices into the parallel lists, with Similar set to -1
                // when no similar symbol was found.
                return new MvxAsyncCommand<SymbolDetectionIndex>(async (SymbolDetectionIndex index) =>
                    {
                        // Accepts a detection only while no result is shown and Detected lies
                        // below the symbol count. With 10 symbols, Detected 10 is ignored and
                        // Detected 9 is accepted.
                        if (_symbols.Count > index.Detected && DetectionResult == null)
                        {
                            if (index.Similar != -1)
                            {
                                // For example, Detected 3 and Similar 7 pair symbol 3 and image 3
                                // as primary with symbol 7 and image 7 as secondary.
                                DetectionResult = new SymbolDetectionResult(_symbols[index.Detected], _images[index.Detected], _symbols[index.Similar], _images[index.Similar]);
                            }
                            else
                            {
                                DetectionResult = new SymbolDetectionResult(_symbols[index.Detected], _images[index.Detected], null, null);
                            }

                            // Trigger a general MvvmCross message
                            _messenger.Publish<SymbolDetectedMessage>(new SymbolDetectedMessage(this, DetectionResult.Symbol.Id));

                            // When offline, the result stays visible without help info, and no
                            // fetch is retried later.
                            if (await _nmReachabilityService.IsInternetConnectionAvailableAsync())
                            {
                                await FetchAndDisplaySymbolInfo();
                            }
                        }
                    }
                );
            }
        }

        public IMvxCommand ResultViewTappedCommand
        {
            get
            {
                return new MvxCommand(() =>
                    {
                        // Clearing the result re-enables detection and drops both infos.
                        DetectionResult = null;
                        SymbolInfo = null;
                        _secondarySymbolInfo = null;
                    }
                );
            }
        }

        public IMvxCommand ShowSymbolInfoLinkCommand
        {
            get
            {
                // The index is zero-based. A missing info, a missing link list, or an index at or
                // above the link count does nothing.
                return new MvxCommand<int>((int index) =>
                    {
                        if (IsSymboleSwapped == false)
                        {
                            if (SymbolInfo != null)
                            {
                                if (SymbolInfo.Links != null)
                                {
                                    if (SymbolInfo.Links.Count > index)
                                    {
                                        var infoLink = SymbolInfo.Links[index];
                                        // The header value is derived from the link URL through
                                        // GetAuthorizationHeader and the authorization service,
                                        // and it travels with the URL to the info page.
                                        var authorizationHeader = infoLink.Url.GetAuthorizationHeader(_authorizationProcessService);
                                        ShowViewModel<ArScannerIconInfoViewModel>(new ArScannerIconInfoViewModel.Input(infoLink.Url, authorizationHeader, infoLink.Title));
                                    }
                                }
                            }
                        }
                        else
                        {
                            if (_secondarySymbolInfo != null)
                            {
                                if (_secondarySymbolInfo.Links != null)
                                {
                                    if (_secondarySymbolInfo.Links.Count > index)
                                    {
                                        var infoLink = _secondarySymbolInfo.Links[index];
                                        var authorizationHeader = infoLink.Url.GetAuthorizationHeader(_authorizationProcessService);
                                        ShowViewModel<ArScannerIconInfoViewModel>(new ArScannerIconInfoViewModel.Input(infoLink.Url, authorizationHeader, infoLink.Title));
                                    }
                                }
                            }
                        }
                    }
                );
            }
        }

        public IMvxCommand ToggleFlashlightCommand
        {
            get
            {
                return new MvxCommand(() =>
                    {
                        // Flips the flag through the property so the change is announced.
                        IsFlashlightOn = !IsFlashlightOn;
                    }
                );
            }
        }

        public IMvxCommand ToggleSymbolSwapCommand
        {
            get
            {
                return new MvxCommand(() =>
                    {
                        // Flips the swap flag; no notification is raised.
                        IsSymboleSwapped = !IsSymboleSwapped;
                    }
                );
            }
        }

        private void Initialize()
        {
            // Both lists start empty. If GetAllSymbols throws, they stay empty rather than null,
            // and detection finds nothing to match.
            _symbols = new List<Symbol>();
            _images = new List<INativeImage>();
            try
            {
                _symbols = _symbolProcessService.GetAllSymbols();
                ProcessSymbols();
            }
            catch (Exception exc)
            {
                // Loading failures are reported with the second argument true and are swallowed,
                // not rethrown.
                _exceptionReportingService.ReportException(exc, true);
            }
        }

        private void ProcessSymbols()
        {
            // Decodes each symbol's base64 image content; the resulting images line up with
            // _symbols by index.
            _images = _symbols.Select(s =>
                {
                    return _nativeImageService.LoadImageFromBase64EncodedData(s.EncodedImage.EncodedContent);
                }).ToList();

            // Walks backwards so that RemoveAt never shifts an index not yet visited. With five
            // entries, removing entry 3 shifts only entry 4, which was already checked.
            for (int i = _images.Count - 1; i >= 0; i--)
            {
                // Filter out images not acceptable by Vuforia
                if (_images[i].Width > MaxSupportedImageWidth || _images[i].Height > MaxSupportedImageHeight)
                {
                    _symbols.RemoveAt(i);
                    _images.RemoveAt(i);
                }
            }
        }

        private async Task FetchAndDisplaySymbolInfo()
        {
            try
            {
                // only get symbol info if there is a selected machine
                var machine = _machinesProcessService.GetSelectedMachine();
                // Without a selected machine nothing is fetched, and SymbolInfo keeps its current
                // value.
                if (machine == null)
                {
                    return;
                }

                // The result can be cleared by ResultViewTappedCommand during the awaits that lead
                // here.
                var detectionResult = DetectionResult;
                if (detectionResult == null)
                {
                    return;
                }

                // The secondary info is fetched first, so it is in place before SymbolInfo's
                // setter notifies the view.
                if (DetectionResult.SecondarySymbol != null)
                {
                    _secondarySymbolInfo = await _symbolInfoProcessService.GetSymbolInfo(machine.LiUID, DetectionResult.SecondarySymbol.Id);
                }
                else
                {
                    _secondarySymbolInfo = null;
                }

                // The info is fetched for the result it was started for, and is shown only if that
                // result was neither cleared nor replaced while the fetches were awaited.
                var symbolInfo = await _symbolInfoProcessService.GetSymbolInfo(machine.LiUID, detectionResult.Symbol.Id);
                if (DetectionResult == detectionResult)
                    SymbolInfo = symbolInfo;
            }
            catch (SymbolInfoProcessException exception)
            {
                // Expected service failures are reported with false, any other exception with
                // true. Both paths set SymbolInfo to null, so all primary link titles become
                // empty.
                SymbolInfo = null;

                _exceptionReportingService.ReportException(exception, false);
            }
            catch (Exception exception)
            {
                SymbolInfo = null;

                _exceptionReportingService.ReportException(exception, true);
            }
        }

        /// <summary>
        /// Returns the text after the last '#', so "a#b#c" gives "c". If the only '#' is at
        /// position 0, or there is none, the id is returned unchanged. Null gives an empty string.
        /// </summary>
        private string TruncateSymbolId(string symbolId)
        {
            if (symbolId != null)
            {
                var index = symbolId.LastIndexOf('#');

                if (index > 0)
                {
                    return symbolId.Substring(index + 1);
                }
                else
                {
                    return symbolId;
                }
            }

            return String.Empty;
        }

        public void ShowFlashNotAvailableAlert()
        {
            // The button title is the literal "OK", not a resource string. Nothing happens when no
            // alert service was injected.
            _alertService?.ShowInfoAlert(
                NMResources.GetString("ArScannerViewFlashNotAvailableAlertTitle"),
                NMResources.GetString("ArScannerViewFlashNotAvailableAlertMessage"),
                "OK",
                null,
                null
            );
        }
    }
}
