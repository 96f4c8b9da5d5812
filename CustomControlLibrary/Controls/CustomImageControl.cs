using System.Drawing;
using System.Drawing.Imaging;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace CustomControlLibrary.Controls
{
    /// <summary>
    /// A sticker or frame laid over the preview in a Grid. A sticker is shown at its pixel size
    /// from the grid's top-left corner and is moved by dragging it with the left mouse button; a
    /// frame is stretched over the whole grid and stays put.
    /// </summary>
    public class CustomImageControl : System.Windows.Controls.Image
    {
        private bool _isFill;
        private System.Windows.Point _dragStart;
        private Thickness _marginAtDragStart;

        public Bitmap SourceBitmap { get; private set; }

        /// <summary>
        /// The top-left corner of the shown image in the grid's coordinates.
        /// </summary>
        public System.Windows.Point GetPosition => new System.Windows.Point(this.Margin.Left, this.Margin.Top);

        public double GetImageWidth => this.ActualWidth;

        public double GetImageHeight => this.ActualHeight;

        public void SetSource(Bitmap bitmap, bool isFill = false)
        {
            this.SourceBitmap = bitmap;
            this._isFill = isFill;
            this.Source = ToBitmapSource(bitmap);
            if (isFill)
            {
                this.Stretch = Stretch.Fill;
                this.HorizontalAlignment = HorizontalAlignment.Stretch;
                this.VerticalAlignment = VerticalAlignment.Stretch;
            }
            else
            {
                this.Stretch = Stretch.None;
                this.HorizontalAlignment = HorizontalAlignment.Left;
                this.VerticalAlignment = VerticalAlignment.Top;
                this.Width = bitmap.Width;
                this.Height = bitmap.Height;
            }
        }

        protected override void OnMouseLeftButtonDown(MouseButtonEventArgs e)
        {
            base.OnMouseLeftButtonDown(e);
            if (!this._isFill && this.CaptureMouse())
            {
                this._dragStart = e.GetPosition(this.Parent as IInputElement);
                this._marginAtDragStart = this.Margin;
                e.Handled = true;
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (this.IsMouseCaptured)
            {
                Vector offset = e.GetPosition(this.Parent as IInputElement) - this._dragStart;
                this.Margin = new Thickness(this._marginAtDragStart.Left + offset.X, this._marginAtDragStart.Top + offset.Y, 0, 0);
            }
        }

        protected override void OnMouseLeftButtonUp(MouseButtonEventArgs e)
        {
            base.OnMouseLeftButtonUp(e);
            this.ReleaseMouseCapture();
        }

        /// <summary>
        /// A frozen 96 dpi copy of the bitmap, so one unit of the grid is one pixel.
        /// </summary>
        public static BitmapSource ToBitmapSource(Bitmap bitmap)
        {
            BitmapData data = bitmap.LockBits(new Rectangle(0, 0, bitmap.Width, bitmap.Height), ImageLockMode.ReadOnly, System.Drawing.Imaging.PixelFormat.Format32bppPArgb);
            try
            {
                BitmapSource source = BitmapSource.Create(data.Width, data.Height, 96, 96, PixelFormats.Pbgra32, null, data.Scan0, data.Stride * data.Height, data.Stride);
                source.Freeze();
                return source;
            }
            finally
            {
                bitmap.UnlockBits(data);
            }
        }
    }
}
