using System.Collections.Generic;
using System.Linq;
using MvvmCross.Platform;
using Size = Android.Util.Size;

namespace ObdeNo.UI.Droid
{
    /// <summary>
    /// Picks a camera output size from the sizes the device reports.
    /// </summary>
    public static class CameraPreviewSizeUtils
    {
        private const string LogTag = nameof(CameraPreviewSizeUtils);

        /// <summary>
        /// Source: https://github.com/android/camera-samples/blob/master/Camera2Basic/app/src/main/java/com/example/android/camera2basic/Camera2BasicFragment.java
        /// 
        /// Given <code>choices</code> of <code>Size</code>s supported by a camera, chooses the smallest one whose
        /// width and height are at least as large as the respective requested values, and whose aspect ratio matches with the specified value.
        /// </summary>
        /// <param name="choices"></param>
        /// <param name="textureViewWidth"></param>
        /// <param name="textureViewHeight"></param>
        /// <param name="aspectRatio"></param>
        /// <returns></returns>
        public static Size ChooseOptimalSize(Size[] choices, int textureViewWidth, int textureViewHeight, Size aspectRatio)
        {
            // Collect the supported resolutions that are at least as big as the preview Surface
            IList<Size> bigEnough = new List<Size>();
            // Collect the supported resolutions that are smaller than that preview Surface
            IList<Size> notBigEnough = new List<Size>();
            int w = aspectRatio.Width;
            int h = aspectRatio.Height;
            // The aspect match uses integer math and must be exact. With reference 4032x3024,
            // 1920x1440 matches because 1920*3024/4032 = 1440. 1920x1080 does not match.
            foreach (Size option in choices)
            {
                if (option.Height == option.Width * h / w)
                {
                    if (option.Width >= textureViewWidth && option.Height >= textureViewHeight)
                    {
                        bigEnough.Add(option);
                    }
                    else
                    {
                        notBigEnough.Add(option);
                    }
                }
            }

            // For a 1280x960 target with 4:3 choices 1920x1440, 1280x960 and 640x480, this picks
            // 1280x960. If none is large enough, the largest smaller match is used. If nothing
            // matches the ratio, the first choice is used, and an empty array throws there.
            if (bigEnough.Count > 0)
            {
                return bigEnough.OrderBy(x => (x.Width * x.Height)).First();
            }
            else if (notBigEnough.Count > 0)
            {
                return notBigEnough.OrderBy(x => (x.Width * x.Height)).Last();
            }
            else
            {
                Mvx.TaggedTrace(LogTag, "Couldn't find any suitable preview size, returning first option");
                return choices[0];
            }
        }       
    }
}
