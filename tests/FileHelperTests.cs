/*
 * Tests the shared FileHelper instance against real files: each test draws a 40x20 image into a
 * temporary folder, resizes it, then reopens the output to check its size and format, or checks
 * the error text for input that is no image. xUnit builds a new class instance per test, so the
 * constructor and Dispose give each test its own folder and remove it afterwards.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using Teltetia.BulkImageResizer.Helpers;
using Xunit;

namespace Teltetia.BulkImageResizer.Tests
{
    public class FileHelperTests : IDisposable
    {
        private readonly string m_folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

        public FileHelperTests()
        {
            Directory.CreateDirectory(m_folder);
        }

        public void Dispose()
        {
            // The recursive delete also removes the images written by the test.
            Directory.Delete(m_folder, true);
        }

        private void DrawImage(string fileName, ImageFormat format)
        {
            using (Bitmap bitmap = new Bitmap(40, 20))
            {
                using (Graphics graphics = Graphics.FromImage(bitmap))
                {
                    graphics.Clear(Color.SteelBlue);
                    graphics.FillEllipse(Brushes.Orange, 5, 5, 20, 10);
                }
                bitmap.Save(Path.Combine(m_folder, fileName), format);
            }
        }

        [Fact]
        public void ByPercentageHalvesAJpeg()
        {
            DrawImage("photo.jpg", ImageFormat.Jpeg);

            string result = FileHelper.Instance.SaveResizedImage(m_folder, "photo.jpg", m_folder, "photo_out.jpg", 50);

            Assert.Equal("ok", result);
            using (Image resized = Image.FromFile(Path.Combine(m_folder, "photo_out.jpg")))
            {
                Assert.Equal(ImageFormat.Jpeg, resized.RawFormat);
                // At 50 percent, the width is 40*50/100 = 20 and the height is 20*50/100 = 10.
                Assert.Equal(new Size(20, 10), resized.Size);
            }
        }

        /// <summary>
        /// A zero side follows the 40x20 ratio: width 20 gives height 20*20/40 = 10, and height 30
        /// gives width 40*30/20 = 60. When both sides are given, they are used as they stand.
        /// </summary>
        [Theory]
        [InlineData(0, 20, 10, 20)]
        [InlineData(30, 0, 30, 60)]
        [InlineData(7, 30, 7, 30)]
        public void BySizeFillsAZeroSideFromTheAspectRatio(int height, int width, int expectedHeight, int expectedWidth)
        {
            DrawImage("photo.png", ImageFormat.Png);

            string result = FileHelper.Instance.SaveResizedImage(m_folder, "photo.png", m_folder, "photo_out.png", height, width);

            Assert.Equal("ok", result);
            using (Image resized = Image.FromFile(Path.Combine(m_folder, "photo_out.png")))
            {
                Assert.Equal(ImageFormat.Png, resized.RawFormat);
                Assert.Equal(new Size(expectedWidth, expectedHeight), resized.Size);
            }
        }

        [Fact]
        public void AFileThatIsNoImageGivesTheErrorTextAndNoOutput()
        {
            File.WriteAllText(Path.Combine(m_folder, "notes.txt"), "not an image");

            string result = FileHelper.Instance.SaveResizedImage(m_folder, "notes.txt", m_folder, "notes_out.txt", 50);

            // The expected prefix depends on the wording of the MSG_EXCEPTION_OCCURED_WHILE
            // resource.
            Assert.StartsWith("Exception occured while resizing notes.txt. Exception:", result);
            // Image.FromFile throws before anything is saved, so no output file exists.
            Assert.False(File.Exists(Path.Combine(m_folder, "notes_out.txt")));
        }
    }
}
