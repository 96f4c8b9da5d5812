/*
 * Each test builds small bitmaps, runs one operation the way the app does, then checks chosen
 * pixels of the result. It also checks that the source bitmap is unchanged. The expected colours
 * are worked out from the arithmetic of each operation.
 */
using System.Drawing;
using System.Reflection;

using Xunit;

namespace PictureProcess.Tests
{
    /// <summary>
    /// Calls the operations as MenuControlViewModel.InvokeMethod does: by name through reflection,
    /// with the result read from slot 0 of the argument array.
    /// </summary>
    public class PicProcessTests
    {
        /// <summary>
        /// Invoke writes ref arguments back into the array, so slot 0 holds the new bitmap
        /// afterwards. The arguments must follow the method's parameter order.
        /// </summary>
        private static Bitmap Invoke(string methodName, params object[] parameters)
        {
            Assembly.Load("PictureProcessLibrary")
                .GetType("PictureProcessLibrary.PicProcess")
                .GetMethod(methodName)
                .Invoke(null, parameters);
            return (Bitmap)parameters[0];
        }

        private static Bitmap Filled(int width, int height, Color color)
        {
            // A new Bitmap of this size is 32bpp ARGB with every pixel transparent until Clear
            // fills it.
            Bitmap bitmap = new Bitmap(width, height);
            using (Graphics graphics = Graphics.FromImage(bitmap))
            {
                graphics.Clear(color);
            }
            return bitmap;
        }

        [Fact]
        public void GrayTurnsEachPixelGreyAndLeavesTheSourceAlone()
        {
            Bitmap source = Filled(2, 2, Color.FromArgb(255, 255, 0, 0));
            source.SetPixel(1, 1, Color.FromArgb(128, 0, 0, 255));

            Bitmap result = Invoke("Gray", source);

            // Red gives 255 × 0.299 = 76.245, which rounds to 76. Half-transparent blue gives 255
            // × 0.114 = 29.07, which rounds to 29, and its alpha of 128 is kept.
            Assert.Equal(Color.FromArgb(255, 76, 76, 76).ToArgb(), result.GetPixel(0, 0).ToArgb());
            Assert.Equal(Color.FromArgb(128, 29, 29, 29).ToArgb(), result.GetPixel(1, 1).ToArgb());
            Assert.Equal(Color.FromArgb(255, 255, 0, 0).ToArgb(), source.GetPixel(0, 0).ToArgb());
        }

        [Fact]
        public void BrightnessAddsToEachChannelClampedAndKeepsAlpha()
        {
            Bitmap source = Filled(2, 2, Color.FromArgb(255, 10, 100, 250));

            Bitmap brighter = Invoke("Brightness", source, 20);
            // Both calls take the untouched source, because each call gets its own argument array.
            Bitmap darker = Invoke("Brightness", source, -50);

            // 10+20 = 30, 100+20 = 120, and 250+20 = 270, which is clamped to 255. Going down,
            // 10−50 = −40 is clamped to 0, 100−50 = 50 and 250−50 = 200.
            Assert.Equal(Color.FromArgb(255, 30, 120, 255).ToArgb(), brighter.GetPixel(0, 0).ToArgb());
            Assert.Equal(Color.FromArgb(255, 0, 50, 200).ToArgb(), darker.GetPixel(1, 1).ToArgb());
            Assert.Equal(Color.FromArgb(255, 10, 100, 250).ToArgb(), source.GetPixel(0, 0).ToArgb());
        }

        [Fact]
        public void ImageMapDrawsTheStickerScaledAtItsPlace()
        {
            Bitmap source = Filled(30, 30, Color.White);
            Bitmap sticker = Filled(8, 8, Color.Red);
            using (Graphics graphics = Graphics.FromImage(sticker))
            {
                // SourceCopy writes the transparent colour instead of blending it onto red, which
                // would leave red. This clears the sticker's top-left 4 × 4 quarter.
                graphics.CompositingMode = System.Drawing.Drawing2D.CompositingMode.SourceCopy;
                graphics.FillRectangle(Brushes.Transparent, 0, 0, 4, 4);
            }

            // The 8 × 8 sticker is scaled to 16 × 16, so each sticker pixel covers 2 × 2 pixels of
            // the picture.
            Bitmap result = Invoke("ImageMap", source, sticker, new Point(4, 2), 16, 16);

            // The sticker covers x 4..19 and y 2..17; its transparent quarter lets the picture show.
            Assert.Equal(Color.Red.ToArgb(), result.GetPixel(16, 14).ToArgb());
            // The point (6,4) lies in the scaled transparent quarter, which covers x 4..11 and y
            // 2..9.
            Assert.Equal(Color.White.ToArgb(), result.GetPixel(6, 4).ToArgb());
            // This point and the next two lie just outside the sticker's left, right and bottom
            // edges: 3 < 4, 20 > 19 and 18 > 17.
            Assert.Equal(Color.White.ToArgb(), result.GetPixel(3, 10).ToArgb());
            Assert.Equal(Color.White.ToArgb(), result.GetPixel(20, 10).ToArgb());
            Assert.Equal(Color.White.ToArgb(), result.GetPixel(12, 18).ToArgb());
            Assert.Equal(Color.White.ToArgb(), source.GetPixel(16, 14).ToArgb());
        }

        [Fact]
        public void ImageFrameStretchesTheFrameOverThePicture()
        {
            Bitmap source = Filled(20, 20, Color.White);
            Bitmap frame = new Bitmap(4, 4);
            // Only the top row and the left column are painted blue; the other frame pixels stay
            // transparent.
            for (int i = 0; i < 4; i++)
            {
                frame.SetPixel(i, 0, Color.Blue);
                frame.SetPixel(0, i, Color.Blue);
            }

            Bitmap result = Invoke("ImageFrame", source, frame);

            // Each frame pixel covers 5 x 5 pixels of the picture.
            Assert.Equal(Color.Blue.ToArgb(), result.GetPixel(12, 2).ToArgb());
            // The point (2,12) maps to frame pixel (0,2), in the blue left column.
            Assert.Equal(Color.Blue.ToArgb(), result.GetPixel(2, 12).ToArgb());
            // The point (14,14) maps to frame pixel (2,2), which is transparent, so white shows
            // through.
            Assert.Equal(Color.White.ToArgb(), result.GetPixel(14, 14).ToArgb());
            Assert.Equal(Color.White.ToArgb(), source.GetPixel(1, 1).ToArgb());
        }
    }
}
