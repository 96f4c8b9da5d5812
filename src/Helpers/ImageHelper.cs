using CustomControlLibrary.Controls;

using System.Drawing;
using System.Windows.Media.Imaging;

namespace PictureProcess.Helpers
{
    public static class ImageHelper
    {
        /// <summary>
        /// A frozen 96 dpi BitmapSource of the bitmap, made as the overlay control makes its own.
        /// </summary>
        public static BitmapSource Bitmap2BitmapSource(Bitmap bitmap)
        {
            return CustomImageControl.ToBitmapSource(bitmap);
        }
    }
}
