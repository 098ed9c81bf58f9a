using System;
using System.Drawing;
using System.IO;

namespace Teltetia.BulkImageResizer.Helpers
{
    /// <summary>
    /// Writes resized copies of images. The one instance is shared by the Parallel.ForEach
    /// workers, so it keeps no per-call state in fields.
    /// </summary>
    public class FileHelper
    {
        private static readonly FileHelper m_instance = new FileHelper();

        public static FileHelper Instance
        {
            get
            {
                return m_instance;
            }
        }

        public string SaveResizedImage(string folderPath, string fileName, string outputFolderPath, string outputFileName, int percent)
        {
            return SaveImage(folderPath, fileName, outputFolderPath, outputFileName, percent, 0, 0);
        }

        public string SaveResizedImage(string folderPath, string fileName, string outputFolderPath, string outputFileName, int height, int width)
        {
            return SaveImage(folderPath, fileName, outputFolderPath, outputFileName, 0, height, width);
        }

        /// <summary>
        /// A percent above 0 scales both sides. Otherwise a height or width of 0 follows from the
        /// other side, so the image keeps its aspect ratio. Returns "ok", or the error text.
        /// </summary>
        private string SaveImage(string folderPath, string fileName, string outputFolderPath, string outputFileName, int percent, int height, int width)
        {
            try
            {
                using (Image image = Image.FromFile(Path.Combine(folderPath, fileName)))
                {
                    if (percent > 0)
                    {
                        width = image.Width * percent / 100;
                        height = image.Height * percent / 100;
                    }
                    else if (height == 0)
                    {
                        height = image.Height * width / image.Width;
                    }
                    else if (width == 0)
                    {
                        width = image.Width * height / image.Height;
                    }

                    // The copy is saved in the source's own format.
                    using (Bitmap resized = new Bitmap(image, width, height))
                    {
                        resized.Save(Path.Combine(outputFolderPath, outputFileName), image.RawFormat);
                    }
                }
                return "ok";
            }
            catch (Exception ex)
            {
                return string.Format(Properties.Resources.MSG_EXCEPTION_OCCURED_WHILE, "resizing " + fileName, ex.Message);
            }
        }
    }
}
