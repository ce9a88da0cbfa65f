using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace BravoMex.Infrastructure.Common.Helper
{
    /// <summary>
    /// Loading, scaling and showing images.
    /// </summary>
    public static class ImageHelper
    {
        /// <summary>
        /// Shows the image in the picture box and disposes the image it showed before.
        /// </summary>
        public static void SetPictureBoxImage(this PictureBox pictureBox, Image image)
        {
            var oldImage = pictureBox.Image;
            pictureBox.Image = image;
            if (oldImage != null && !ReferenceEquals(oldImage, image))
            {
                oldImage.Dispose();
            }
        }

        /// <summary>
        /// Loads the image file and scales it down, keeping its proportions, so that it fits into
        /// maxWidth x maxHeight; a smaller image keeps its size. The file is not kept open.
        /// </summary>
        public static Image GetResizedImage(string path, int maxWidth, int maxHeight)
        {
            using (var original = Image.FromFile(path))
            {
                var scale = Math.Min(1.0, Math.Min((double)maxWidth / original.Width, (double)maxHeight / original.Height));
                var width = Math.Max(1, (int)Math.Round(original.Width * scale));
                var height = Math.Max(1, (int)Math.Round(original.Height * scale));
                var resized = new Bitmap(width, height);
                using (var graphics = Graphics.FromImage(resized))
                {
                    graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
                    graphics.DrawImage(original, 0, 0, width, height);
                }

                return resized;
            }
        }
    }
}
