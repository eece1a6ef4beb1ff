/*
 * The ways to add a file to a damage report: take a photo, record a video, or pick an image. Each
 * hands on to the file picker service.
 */
using System.Threading.Tasks;
using QuasaDex.Resources.Core;

namespace ObdeNo.Core
{
    /// <summary>
    /// Name is looked up in the resources each time it is read; GetFile returns the picker's task
    /// unchanged, so any failure or result comes straight from the picker.
    /// </summary>
    public class RecordImageInputProvider : IInputProvider
    {
        private readonly IFilePickerService _filePickerService;

        public RecordImageInputProvider(IFilePickerService filePickerService)
        {
            _filePickerService = filePickerService;
        }

        public string Name => NMResources.GetString("DamageReportDetailsRecordImageInputProviderName");

        public Task<PickedFile> GetFile() => _filePickerService.RecordImageAsync();
    }

    /// <summary>
    /// Same shape as RecordImageInputProvider, except that GetFile calls RecordVideoAsync.
    /// </summary>
    public class RecordVideoInputProvider : IInputProvider
    {
        private readonly IFilePickerService _filePickerService;

        public RecordVideoInputProvider(IFilePickerService filePickerService)
        {
            _filePickerService = filePickerService;
        }

        public string Name => NMResources.GetString("DamageReportDetailsRecordVideoInputProviderName");

        public Task<PickedFile> GetFile() => _filePickerService.RecordVideoAsync();
    }

    /// <summary>
    /// Same shape again, except that GetFile calls GetPickedFileAsync instead of recording.
    /// </summary>
    public class ImageInputProvider : IInputProvider
    {
        private readonly IFilePickerService _filePickerService;

        public ImageInputProvider(IFilePickerService filePickerService)
        {
            _filePickerService = filePickerService;
        }

        public string Name => NMResources.GetString("DamageReportDetailsImageInputProviderName");

        public Task<PickedFile> GetFile() => _filePickerService.GetPickedFileAsync();
    }
}
