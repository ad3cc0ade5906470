/*
 * Turns an image at a local path or remote URI into square JPEG bytes plus a 256-pixel JPEG
 * thumbnail, and encodes and decodes QR codes through ZXing. GetImageWithThumbDataAsync loads the
 * raw bytes, crops the centred square of the short side and scales it to at most 1500 pixels. It
 * then hands the result to ConvertImageWithThumbData, which saves both JPEGs and disposes the
 * image it was given. The key variants wrap text in ["..."] before encoding and strip those
 * markers after decoding.
 */
using CyraTor.Data.Entities;
using CyraTor.Extensions;
using CyraTor.Infrastructure;
using System;
using System.Threading.Tasks;
using System.Drawing;
using System.Windows.Media.Imaging;
using System.IO;
using System.Drawing.Imaging;
using System.Net;
using ZXing;

namespace CyraTor.Infrastructure.Services
{
    public class ImageProcessingService : IImageProcessingService
    {
        public async Task<ImageData> GetImageWithThumbDataAsync(string uri)
        {
            // The IsRemoteUri extension picks the branch: a remote URI is downloaded as raw bytes,
            // while anything else is opened as a file path.
            bool isRemote = uri.IsRemoteUri();
            byte[] data;
            if (isRemote)
            {
                WebClient webClient = new WebClient();
                data = await webClient.DownloadDataTaskAsync(uri);
            }
            else
            {
                // A local file is re-saved in its own RawFormat, so both branches end with encoded
                // image bytes that the stream below can read the same way.
                using (Bitmap image = new Bitmap(uri))
                using (MemoryStream ms = new MemoryStream())
                {
                    image.Save(ms, image.RawFormat);
                    data = ms.ToArray();
                }    
            }
            Image destImage;
            using (MemoryStream ms = new MemoryStream(data))
            {
                ms.Position = 0;
                Image image = Image.FromStream(ms);
                // The centred square of the short side is cropped and scaled down to at most 1500
                // pixels: a 4000x3000 image gives its middle 3000x3000 at 1500x1500.
                int side = Math.Min(image.Width, image.Height);
                int size = Math.Min(side, 1500);

                //start at the top-left corner of the source image
                int offsetX = 0;
                int offsetY = 0;

                // Only one offset is ever non-zero. A 4000x3000 image gets offsetX 500, and a
                // 3000x4000 image gets offsetY 500. A square image falls into the else branch with
                // an offset of 0.
                if (image.Width > image.Height)
                {
                    offsetX = (image.Width - image.Height) / 2;
                }
                else
                {
                    offsetY = (image.Height - image.Width) / 2;
                }

                Rectangle destRect = new Rectangle(0, 0, size, size);
                // DrawImage maps the side-by-side crop onto the size-by-size target, and this
                // mapping is where the downscale to 1500 happens.
                Rectangle cropRect = new Rectangle(offsetX, offsetY, side, side);
                destImage = new Bitmap(size, size);
                using (Graphics g = Graphics.FromImage(destImage))
                {
                    g.DrawImage(image, destRect, cropRect, GraphicsUnit.Pixel);
                }
                image.Dispose();
            }
            // The cropped bitmap is handed over without being disposed, because
            // ConvertImageWithThumbData disposes it.
            return ConvertImageWithThumbData(destImage);
        }

        /// <summary>
        /// Disposes the image it receives, so a caller must not use that image afterwards.
        /// </summary>
        private ImageData ConvertImageWithThumbData(System.Drawing.Image image)
        {
            ImageData result = new ImageData();

            using (MemoryStream ms = new MemoryStream())
            {
                image.Save(ms, ImageFormat.Jpeg);
                result.Data = ms.ToArray();
            }

            // The thumbnail size is fixed at 256x256. Because the input is already square, the
            // thumbnail keeps its proportions.
            Image smallImage = image.GetThumbnailImage(256, 256, null, IntPtr.Zero);

            using (MemoryStream ms = new MemoryStream())
            {
                smallImage.Save(ms, ImageFormat.Jpeg);
                result.ThumbData = ms.ToArray();
            }

            image.Dispose();
            smallImage.Dispose();

            return result;
        }

        /// <summary>
        /// Wraps the text as ["data"] before encoding. QRKeyDecode removes every occurrence of
        /// those markers, so the pair only round-trips text that contains no [" or "] of its own.
        /// </summary>
        public WriteableBitmap QRKeyEncode(string data, int width, int height)
        {
            return QREncode(string.Format("[\"{0}\"]", data), width, height);
        }

        public string QRKeyDecode(WriteableBitmap bitmap)
        {
            // When QRDecode finds nothing it returns string.Empty, and the Replace calls leave it
            // empty.
            return QRDecode(bitmap).Replace("[\"", string.Empty).Replace("\"]", string.Empty);
        }

        public string QRDecode(WriteableBitmap bitmap)
        {
            BarcodeReader reader = new BarcodeReader();
            // A failed read and a barcode that is not a QR code both give string.Empty rather than
            // null.
            Result result = reader.Decode(bitmap.AsBitmap());
            if (result == null || result.BarcodeFormat != BarcodeFormat.QR_CODE)
                return string.Empty;
            
            return result.Text;
        }

        public WriteableBitmap QREncode(string data, int width, int height)
        {
            // Width and height go to ZXing as encoding options, which set the size of the rendered
            // bitmap.
            var writer = new BarcodeWriter
            {
                Format = BarcodeFormat.QR_CODE,
                Options = new ZXing.Common.EncodingOptions
                {
                    Width = width,
                    Height = height
                }
            };

            return writer.Write(data).AsWriteableBitmap();
        }

    }
}
