/*
 * Represents one attached file in a carousel, with its id, name, MIME-style type and size fixed at
 * construction. Its commands hand the item back to the owning IHasCarousel parent, which does the
 * actual removal or image editing. The item itself never changes state.
 */
using System;
using IMvxCommand = MvvmCross.Core.ViewModels.IMvxCommand;
using MvvmCross.Platform.Converters;

using MvvmCross.Core.ViewModels;
using MvvmCross.Platform;

namespace ObdeNo.Core
{
    public class CarouselViewItem : MvxNotifyPropertyChanged, IViewItem
    {
        #region Variables

        private readonly string _fileId;
        private readonly string _fileName;
        private readonly string _fileType;
        private readonly long _fileLength;
        private readonly IHasCarousel _parent;
        #endregion

        #region Ctors
        public CarouselViewItem(string fileId, string fileName, string fileType, long fileLength, IHasCarousel parent)
        {
            _fileId = fileId;
            _fileName = fileName;
            _fileType = fileType;
            _fileLength = fileLength;
            _parent = parent;
        }
        #endregion

        #region Properties
        public string FileName
        {
            get { return _fileName; }
        }

        public string FileId
        {
            get { return _fileId; }
        }

        public string FileType
        {
            get { return _fileType; }
        }

        public long FileLength
        {
            get { return _fileLength; }
        }

        /// <summary>
        /// True when the type starts with image/ or video/; e.g. image/png and video/mp4 hide the
        /// title, while application/pdf does not.
        /// </summary>
        public bool IsHidingTitle
        {
            get
            {
                return _fileType.StartsWith("image/") || _fileType.StartsWith("video/");
            }
        }

        public bool IsImage
        {
            get
            {
                return _fileType.StartsWith("image/");
            }
        }

        /// <summary>
        /// Each get builds a new command; its parameter is ignored, and the item always passes
        /// itself to the parent for removal.
        /// </summary>
        public IMvxCommand RemoveFile
        {
            get
            {
                return new MvxCommand<CarouselViewItem>(
                    (CarouselViewItem item) =>
                    {
                        _parent.RemoveCarouselViewItem(this);
                    });
            }
        }

        public IMvxCommand EditImage
        {
            get
            {
                return new MvxCommand<CarouselViewItem>(
                    (CarouselViewItem item) =>
                    {
                        // The check runs when the command executes, so any file can bind it but
                        // only images reach the parent's EditImage.
                        if (IsImage)
                        {
                            _parent.EditImage(this);
                        }
                    });
            }
        }
        #endregion
    }
}
