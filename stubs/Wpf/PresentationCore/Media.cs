// Stand-in for WPF's PresentationCore under Mono, which has none, for the tests: the image, geometry,
// clipboard and routed-event types the program's assemblies use. Images keep their encoded bytes and
// are measured and re-encoded with System.Drawing; nothing is rendered.
using System.Collections.Generic;
using System.Drawing;
using System.IO;

namespace System.Windows
{
    public class RoutedEventArgs : EventArgs
    {
        public object OriginalSource { get; set; }
    }

    public static class Clipboard
    {
        private static string text;

        /// <summary>
        /// Keeps the text in a static field of this process, while WPF puts it on the system
        /// clipboard.
        /// </summary>
        public static void SetText(string value)
        {
            text = value;
        }

        public static string GetText()
        {
            return text;
        }
    }
}

namespace System.Windows.Media
{
    public abstract class ImageSource : Freezable
    {
        protected override Freezable CreateInstanceCore()
        {
            return (Freezable)MemberwiseClone();
        }
    }

    public abstract class Geometry : Freezable
    {
    }
}

namespace System.Windows.Media.Imaging
{
    public enum BitmapCacheOption
    {
        Default,
        OnDemand,
        OnLoad,
        None,
    }

    /// <summary>An image held as its encoded bytes.</summary>
    public abstract class BitmapSource : ImageSource
    {
        internal byte[] Encoded { get; set; }

        public int PixelWidth { get; protected set; }

        public int PixelHeight { get; protected set; }

        protected void Measure()
        {
            using (var image = Image.FromStream(new MemoryStream(Encoded)))
            {
                PixelWidth = image.Width;
                PixelHeight = image.Height;
            }
        }
    }

    public class BitmapImage : BitmapSource
    {
        public BitmapCacheOption CacheOption { get; set; }

        public Stream StreamSource { get; set; }

        public int DecodePixelWidth { get; set; }

        public int DecodePixelHeight { get; set; }

        public void BeginInit()
        {
        }

        /// <summary>
        /// Ignores DecodePixelWidth, DecodePixelHeight and CacheOption and measures the image at
        /// full size; WPF scales the decoded image to those sizes.
        /// </summary>
        public void EndInit()
        {
            var memory = new MemoryStream();
            StreamSource.CopyTo(memory);
            Encoded = memory.ToArray();
            Measure();
        }
    }

    public class WriteableBitmap : BitmapSource
    {
        public WriteableBitmap(BitmapSource source)
        {
            // Shares the source's encoded bytes, while WPF's WriteableBitmap copies the pixels
            // into its own back buffer.
            Encoded = source.Encoded;
            PixelWidth = source.PixelWidth;
            PixelHeight = source.PixelHeight;
        }
    }

    public sealed class BitmapFrame : BitmapSource
    {
        private BitmapFrame()
        {
        }

        public static BitmapFrame Create(BitmapSource source)
        {
            return new BitmapFrame { Encoded = source.Encoded, PixelWidth = source.PixelWidth, PixelHeight = source.PixelHeight };
        }
    }

    public abstract class BitmapEncoder
    {
        private readonly List<BitmapFrame> frames = new List<BitmapFrame>();

        public IList<BitmapFrame> Frames
        {
            get { return frames; }
        }

        public abstract void Save(Stream stream);
    }

    public sealed class PngBitmapEncoder : BitmapEncoder
    {
        public override void Save(Stream stream)
        {
            using (var image = Image.FromStream(new MemoryStream(Frames[0].Encoded)))
            {
                image.Save(stream, System.Drawing.Imaging.ImageFormat.Png);
            }
        }
    }
}
