/*
 * Checks that BitmapFile.Open loads images saved in other formats as BMP data with the expected
 * sizes, and that Close and Dispose clear what was loaded. Each test writes a fresh image to a
 * temporary file through SaveImage, opens it and asserts on the computed values. The PNG overload
 * of SaveImage is also used by the UdpSearch tests to build a file to send.
 */
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using GarviRen.Image;
using Xunit;

namespace GarviRen.Tests
{
    public class BitmapFileTests
    {
        internal static string SaveImage(Bitmap image)
        {
            return SaveImage(image, ImageFormat.Png);
        }

        /// <summary>
        /// Disposes the image it is given, so callers hand over ownership. The file gets a random
        /// name in the temp folder with the format as its extension, such as "png", and is left
        /// there.
        /// </summary>
        static string SaveImage(Bitmap image, ImageFormat format)
        {
            var path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + "." + format.ToString().ToLowerInvariant());
            using (image) {
                image.Save(path, format);
            }
            return path;
        }

        [Fact]
        public void OpenReadsA24BppImageAsABitmap()
        {
            var path = SaveImage(new Bitmap(10, 20, PixelFormat.Format24bppRgb));
            using (var bmp = new BitmapFile()) {
                Assert.True(bmp.Open(path));
                Assert.Equal(10, bmp.Width);
                Assert.Equal(20, bmp.Height);
                Assert.Equal(24, bmp.Bpp);
                Assert.False(bmp.UsePalette);
                // Rows are padded to a multiple of 4 bytes. 10 pixels × 3 bytes is 30, which
                // rounds up to 32. 32 × 20 rows gives 640, and the 54 bytes of BMP file and info
                // headers bring the file to 694.
                Assert.Equal(32, bmp.WidthBytes);
                Assert.Equal(640, bmp.BitmapSize);
                Assert.Equal(694, bmp.FileSize);
                // A PNG went in, yet the data is expected to start with the BMP signature.
                Assert.Equal((byte)'B', bmp.FileData[0]);
                Assert.Equal((byte)'M', bmp.FileData[1]);
            }
        }

        [Fact]
        public void OpenReadsAnIndexedImageWithAShortPaletteAndPaddedRows()
        {
            var image = new Bitmap(6, 3);
            using (var g = Graphics.FromImage(image)) {
                g.Clear(Color.White);
            }
            image.SetPixel(2, 1, Color.Red);
            var path = SaveImage(image, ImageFormat.Gif);
            using (var bmp = new BitmapFile()) {
                Assert.True(bmp.Open(path));
                Assert.Equal(8, bmp.Bpp);
                Assert.True(bmp.UsePalette);
                // The 6 one-byte pixels of a row pad up to 8, so 3 rows take 24 bytes.
                Assert.Equal(8, bmp.WidthBytes);
                Assert.Equal(24, bmp.BitmapSize);
            }
        }

        [Fact]
        public void OpenFailsForAMissingPathOrANonImageAndCloseEmpties()
        {
            var bmp = new BitmapFile();
            // The same instance is reused after each failed Open, so a failure must leave it able
            // to open a file again.
            Assert.False(bmp.Open(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())));

            var text = Path.GetTempFileName();
            File.WriteAllText(text, "not an image");
            Assert.False(bmp.Open(text));

            Assert.True(bmp.Open(SaveImage(new Bitmap(4, 4))));
            Assert.NotEqual(0, bmp.FileSize);
            bmp.Close();
            Assert.Equal(0, bmp.FileSize);
            Assert.Equal(0, bmp.Width);

            Assert.True(bmp.Open(SaveImage(new Bitmap(4, 4))));
            bmp.Dispose();
            Assert.Equal(0, bmp.FileSize);
        }
    }
}
