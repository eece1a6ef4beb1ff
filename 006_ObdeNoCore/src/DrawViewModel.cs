/*
 * Holds the state of a screen for drawing on an image attached to a damage report: strokes, color,
 * line width, view scale and position. The color and line-width pickers are mutually exclusive,
 * and every action first closes them. Saving renders the strokes through the file picker service,
 * rewrites the matching document entries in the damage report JSON passed in through `Init`, hands
 * the report to `DamageReportDetailsViewModel.Instance`, and closes the screen.
 */
using System.Collections.Generic;
using System.Linq;
using MvvmCross.Core.ViewModels;
using MvvmCross.Platform.UI;
using Newtonsoft.Json;
using QuasaDex.Misc.Core.Alerts;
using QuasaDex.Resources.Core;

namespace ObdeNo.Core
{
    public class DrawViewModel : CyleDorViewModel
    {
        private readonly MvxColor _defaultColor = NMResources.GetColor("yellow");
        private readonly int _defaultLineWidth = 20;
        private readonly INMAlertService _dialogAlertService;
        private readonly IFilePickerService _filePickerService;

        private string _damageReportJson;
        private IList<DrawableElement> _drawableElements = new List<DrawableElement>();
        private string _fileId;
        private bool _isRedrawNecessary;
        private float _scale;

        private float[] _viewPosition;
        private MvxColor _currentColor;
        private bool _isSelectingColor;
        private int _lineWidth;
        private bool _isSelectingLineWidth;
        private bool _isSaving = false;

        public DrawViewModel(INMAlertService dialogAlertService, IFilePickerService filePickerService)
        {
            _dialogAlertService = dialogAlertService;
            _filePickerService = filePickerService;
        }

        /// <summary>
        /// Navigation entry point. It must run before saving, because it supplies `FileId` and the
        /// report JSON. It also restores the default color and line width.
        /// </summary>
        public void Init(Input input)
        {
            FileId = input.FileId;
            _damageReportJson = input.DamageReportJson;
            CurrentColor = _defaultColor;
            LineWidth = _defaultLineWidth;
        }

        public override void OnViewModelWillAppear()
        {
            base.OnViewModelWillAppear();
        }

        public string Title => NMResources.GetString("DrawViewTitle");

        public float Scale
        {
            get { return _scale; }
            set
            {
                _scale = value;
                RaisePropertyChanged("Scale");
            }
        }

        public float[] ViewPosition
        {
            get { return _viewPosition; }
            set
            {
                _viewPosition = value;
                RaisePropertyChanged("ViewPosition");
            }
        }

        public IList<DrawableElement> DrawableElements
        {
            get { return _drawableElements; }
            set
            {
                _drawableElements = value;
                RaisePropertyChanged("DrawableElements");
            }
        }

        public bool IsRedrawNecessary
        {
            get { return _isRedrawNecessary; }
            set
            {
                _isRedrawNecessary = value;
                RaisePropertyChanged("IsRedrawNecessary");
            }
        }

        public int LineWidth
        {
            get => _lineWidth;
            private set
            {
                _lineWidth = value;
                RaisePropertyChanged("LineWidth");
            }
        }

        public bool IsSaving
        {
            get => _isSaving;
            set
            {
                _isSaving = value;
                RaisePropertyChanged("IsSaving");
                RaisePropertyChanged(() => IsSaving);
            }
        }

        public bool IsSelectingLineWidth
        {
            get => _isSelectingLineWidth;
            private set
            {
                _isSelectingLineWidth = value;
                RaisePropertyChanged("IsSelectingLineWidth");
                // `IsSelecting` is derived from both picker flags, so it is raised here as well.
                RaisePropertyChanged(() => IsSelecting);
            }
        }

        public MvxColor CurrentColor
        {
            get => _currentColor;
            private set
            {
                _currentColor = value;
                RaisePropertyChanged("CurrentColor");
                RaisePropertyChanged(() => IsCurrentColorDark);
            }
        }

        public bool IsSelectingColor
        {
            get => _isSelectingColor;
            private set
            {
                _isSelectingColor = value;
                RaisePropertyChanged("IsSelectingColor");
                RaisePropertyChanged(() => IsSelecting);
            }
        }

        public bool IsCurrentColorDark => IsColorDark(CurrentColor);

        public bool IsSelecting => IsSelectingColor || IsSelectingLineWidth;

        public string FileId
        {
            get => _fileId;
            private set
            {
                _fileId = value;
                RaisePropertyChanged("FileId");
            }
        }

        /// <summary>
        /// Undo: drops the most recent stroke, with no effect on an empty list. The same list is
        /// reassigned so that bindings get a change notification, and `IsRedrawNecessary` is set so
        /// the view repaints.
        /// </summary>
        public IMvxCommand RemoveLastDrawableElementCommand => new MvxCommand<DrawViewModel>(item =>
        {
            StopSelecting();
            var list = DrawableElements;

            if (list.Count > 0)
            {
                IsRedrawNecessary = true;
                list.RemoveAt(list.Count - 1);
                DrawableElements = list;
            }
        });

        public IMvxCommand ToggleChangeCurrentColorCommand => new MvxCommand<DrawViewModel>(item =>
        {
            // Toggles the color picker and always closes the line-width picker, keeping at most
            // one open.
            IsSelectingColor = !_isSelectingColor;
            IsSelectingLineWidth = false;
        });

        public IMvxCommand ChangeCurrentColorCommand => new MvxCommand<MvxColor>(item =>
        {
            CurrentColor = item;
        });

        public IMvxCommand ToggleChangeLineWidthCommand => new MvxCommand<DrawViewModel>(item =>
        {
            IsSelectingLineWidth = !_isSelectingLineWidth;
            IsSelectingColor = false;
        });

        public IMvxCommand ChangeLineWidthCommand => new MvxCommand<int>(width =>
        {
            LineWidth = width;
        });

        /// <summary>
        /// If there are strokes, asks the user first: confirming saves (and the save closes the
        /// screen), declining closes without saving.
        /// </summary>
        public IMvxCommand CloseCommand => new MvxCommand<DrawViewModel>(item =>
        {
            StopSelecting();
            
            if(HasUnsavedChanges())
            {
                _dialogAlertService.ShowConfirmationAlert(NMResources.GetString("DrawViewConfirmUnsavedChangedTitle"), NMResources.GetString("DrawViewConfirmUnsavedChangedMessage"), NMResources.GetString("CommonSave"), NMResources.GetString("DrawViewCloseWithoutSaving"), () =>
                {
                    SaveCommand.Execute();
                }, () => 
                {
                    Close(this);
                });
            }
            else
            {
                Close(this);
            }
        });

        public IMvxCommand CancelCommand => new MvxCommand<DrawViewModel>(item =>
        {
            StopSelecting();
            Close(this);
        });

        /// <summary>
        /// Renders and stores the image, then copies the new file's id, name, type and length onto
        /// every report document whose id equals the original `FileId`. The updated report is
        /// handed over through the static `Instance`.
        /// </summary>
        public IMvxCommand SaveCommand => new MvxAsyncCommand<DrawViewModel>(async item =>
        {
            StopSelecting();
            IsSaving = true;
            var pickedFile = await _filePickerService.SaveImage(FileId, _drawableElements, _scale, _viewPosition);

            var damageReport = JsonConvert.DeserializeObject<DamageReport>(_damageReportJson);

            foreach (var document in damageReport.Documents.Where(a => FileId.Equals(a.Id)))
            {
                document.Id = pickedFile.FileId;
                document.Name = pickedFile.FileName;
                document.Type = pickedFile.FileType;
                document.Length = pickedFile.FileLength;
            }

            IsSaving = false;

            DamageReportDetailsViewModel.Instance.DamageReport = damageReport;
            Close(this);
        });

        public IMvxCommand StopSelectingCommand => new MvxCommand<DrawViewModel>(item =>
        {
            StopSelecting();
        });

        private void StopSelecting()
        {
            IsSelectingColor = IsSelectingLineWidth = false;
        }

        private bool IsColorDark(MvxColor color)
        {

            // Uses the luma weights 0.299, 0.587 and 0.114. Pure yellow (255, 255, 0) gives 225.93
            // / 255 ≈ 0.886, and 1 − 0.886 = 0.114, so it is not dark; black gives 1.0, so it is
            // dark.
            return (1.0 - ((0.299 * color.R) + (0.587 * color.G) + (0.114 * color.B)) / 255.0) > 0.5;
        }

        private bool HasUnsavedChanges()
        {
            // Changes are counted only as strokes present, so undoing every stroke also closes
            // without asking.
            return DrawableElements.Count > 0;
        }

        /// <summary>
        /// Navigation parameter carrying the damage report JSON and the id of the document being
        /// drawn on.
        /// </summary>
        public class Input
        {
            public DamageReportDetailsViewModel ParentModel { get; private set; }
            public string DamageReportJson { get; private set; }
            public string FileId { get; private set; }

            public Input()
            { }

            public Input(string damageReportJson, string fileId)
            {
                DamageReportJson = damageReportJson;
                FileId = fileId;
            }
        }

    }
}
