using GalaSoft.MvvmLight;

using System.Drawing;
using System.Windows.Media.Imaging;

namespace PictureProcess.Helpers
{
    /// <summary>
    /// The confirmed picture and its preview, shared by the menu and the views.
    /// </summary>
    public class CommonData : ObservableObject
    {
        public static CommonData Instance { get; } = new CommonData();

        public Bitmap SourceBitmap { get; set; }

        private Bitmap _previewBitmap;

        /// <summary>
        /// Worker threads set it too: the picture the views show is made and frozen on the
        /// setting thread, and WPF hands the change to the UI thread.
        /// </summary>
        public Bitmap PreviewBitmap
        {
            get => this._previewBitmap;
            set
            {
                this._previewBitmap = value;
                this.PreviewSource = value == null ? null : ImageHelper.Bitmap2BitmapSource(value);
                this.RaisePropertyChanged(nameof(this.PreviewSource));
            }
        }

        /// <summary>
        /// The preview as MainWindow and PresetImageControl show it.
        /// </summary>
        public BitmapSource PreviewSource { get; private set; }
    }
}
