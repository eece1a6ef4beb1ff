/*
 * Obtains files by picking one or by recording an image or video, then accesses stored files by id
 * as streams or existence checks.
 */
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;

namespace ObdeNo.Core
{
    public interface IFilePickerService
    {
        Task<PickedFile> GetPickedFileAsync();
        Task<PickedFile> RecordImageAsync();
        Task<PickedFile> RecordVideoAsync();
        Stream GetStreamFromId(string fileId);
        bool ExistsFile(string fileId);
        /// <summary>
        /// Combines the image with this id with drawable elements, scale and view position,
        /// returning a new picked file.
        /// </summary>
        Task<PickedFile> SaveImage(string fileId, ICollection<DrawableElement> drawables, float scale, float[] viewPosition);
    }
}
