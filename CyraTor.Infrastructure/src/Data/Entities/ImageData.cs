/*
 * Holds an image's bytes alongside the bytes of its thumbnail.
 */
namespace CyraTor.Data.Entities
{
    public class ImageData
    {
        public byte[] Data { get; set; }

        public byte[] ThumbData { get; set; }
	}
}
