using System.Drawing;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace CyraTor.Infrastructure
{
    /// <summary>
    /// Helpers of the desktop program: MD5 file and device names, and conversions between image
    /// bytes, GDI+ bitmaps and WPF bitmaps.
    /// </summary>
    public static class DesktopExtensions
    {
        /// <summary>
        /// The MD5 hash of the UTF-8 text as 32 lower-case hex digits.
        /// </summary>
        public static string CalculateMD5Hash(this string input)
        {
            using (var md5 = MD5.Create())
            {
                var hash = md5.ComputeHash(Encoding.UTF8.GetBytes(input));
                var result = new StringBuilder(hash.Length * 2);
                foreach (var b in hash)
                {
                    result.Append(b.ToString("x2"));
                }
                return result.ToString();
            }
        }

        /// <summary>
        /// The decoded image, frozen so that any thread may show it.
        /// </summary>
        public static ImageSource AsImageSource(this byte[] data)
        {
            var image = Decode(data);
            image.Freeze();
            return image;
        }

        private static BitmapImage Decode(byte[] data)
        {
            var image = new BitmapImage();
            using (var stream = new MemoryStream(data))
            {
                image.BeginInit();
                image.CacheOption = BitmapCacheOption.OnLoad;
                image.StreamSource = stream;
                image.EndInit();
            }
            return image;
        }

        public static Bitmap AsBitmap(this WriteableBitmap bitmap)
        {
            using (var stream = new MemoryStream())
            {
                var encoder = new PngBitmapEncoder();
                encoder.Frames.Add(BitmapFrame.Create(bitmap));
                encoder.Save(stream);
                return new Bitmap(new MemoryStream(stream.ToArray()));
            }
        }

        public static WriteableBitmap AsWriteableBitmap(this Bitmap bitmap)
        {
            using (var stream = new MemoryStream())
            {
                bitmap.Save(stream, System.Drawing.Imaging.ImageFormat.Png);
                return new WriteableBitmap(Decode(stream.ToArray()));
            }
        }
    }
}
