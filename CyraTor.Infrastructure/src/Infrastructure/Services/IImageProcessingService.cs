/*
 * Image helpers: they load image-with-thumbnail data from a uri asynchronously. They also encode
 * strings into QR bitmaps of a given width and height and decode them back, with a separate pair
 * for keys.
 */
using System.Threading.Tasks;
using CyraTor.Data.Entities;

namespace CyraTor.Infrastructure.Services
{
    using System.Windows.Media.Imaging;

    public interface IImageProcessingService
    {
        Task<ImageData> GetImageWithThumbDataAsync(string uri);

        WriteableBitmap QREncode(string data, int width, int height);

        string QRDecode(WriteableBitmap bitmap);

        WriteableBitmap QRKeyEncode(string data, int width, int height);

        string QRKeyDecode(WriteableBitmap bitmap);
    }
}
