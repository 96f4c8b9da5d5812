using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;

using Utilities.Attributes;
using Utilities.Enums;

namespace PictureProcessLibrary
{
    /// <summary>
    /// The picture operations. The app calls them by name through reflection and reads the result
    /// from the first argument, so each one is public, static and not overloaded, takes the picture
    /// first by ref, leaves the bitmap it is given untouched and writes a new one into that
    /// parameter.
    /// </summary>
    public static class PicProcess
    {
        [Menu(null, MenuTypes.Filter, true, true, nameof(Gray), InteractiveTypes.Single, Name = "Gray")]
        public static void Gray(ref Bitmap bmp)
        {
            bmp = MapPixels(bmp, color =>
            {
                int gray = (int)Math.Round(color.R * 0.299 + color.G * 0.587 + color.B * 0.114);
                return Color.FromArgb(color.A, gray, gray, gray);
            });
        }

        [Menu(null, MenuTypes.Filter, true, true, nameof(Brightness), InteractiveTypes.PictureAdjust, Name = "Brightness", DefaultValue = 0, ValueRange = new[] { -100, 100 })]
        public static void Brightness(ref Bitmap bmp, int value)
        {
            bmp = MapPixels(bmp, color => Color.FromArgb(color.A, Clamp(color.R + value), Clamp(color.G + value), Clamp(color.B + value)));
        }

        /// <summary>
        /// Draws map, scaled to width x height, with its top-left corner at point (pixels of bmp),
        /// blending its transparency.
        /// </summary>
        public static void ImageMap(ref Bitmap bmp, Bitmap map, Point point, int width, int height)
        {
            bmp = Draw(bmp, map, new Rectangle(point.X, point.Y, width, height));
        }

        /// <summary>
        /// Draws frame stretched over the whole picture, blending its transparency.
        /// </summary>
        public static void ImageFrame(ref Bitmap bmp, Bitmap frame)
        {
            bmp = Draw(bmp, frame, new Rectangle(0, 0, bmp.Width, bmp.Height));
        }

        private static int Clamp(int value) => Math.Max(0, Math.Min(255, value));

        private static Bitmap Draw(Bitmap bmp, Bitmap picture, Rectangle place)
        {
            Bitmap result = new Bitmap(bmp);
            using (Graphics graphics = Graphics.FromImage(result))
            using (ImageAttributes attributes = new ImageAttributes())
            {
                // Flipped tiling gives the edge pixels their own colour to blend with when scaling,
                // so the picture's border does not fade into transparency.
                attributes.SetWrapMode(WrapMode.TileFlipXY);
                graphics.DrawImage(picture, place, 0, 0, picture.Width, picture.Height, GraphicsUnit.Pixel, attributes);
            }
            return result;
        }

        /// <summary>
        /// A 32bpp ARGB copy of source with map applied to every pixel.
        /// </summary>
        private static Bitmap MapPixels(Bitmap source, Func<Color, Color> map)
        {
            Bitmap result = new Bitmap(source);
            BitmapData data = result.LockBits(new Rectangle(0, 0, result.Width, result.Height), ImageLockMode.ReadWrite, PixelFormat.Format32bppArgb);
            try
            {
                int[] pixels = new int[data.Stride / 4 * data.Height];
                Marshal.Copy(data.Scan0, pixels, 0, pixels.Length);
                for (int i = 0; i < pixels.Length; i++)
                {
                    pixels[i] = map(Color.FromArgb(pixels[i])).ToArgb();
                }
                Marshal.Copy(pixels, 0, data.Scan0, pixels.Length);
            }
            finally
            {
                result.UnlockBits(data);
            }
            return result;
        }
    }
}
