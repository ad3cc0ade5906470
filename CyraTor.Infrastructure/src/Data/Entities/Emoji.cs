/*
 * Maps an emoji code string to its image string.
 */
namespace CyraTor.Data.Entities
{
	public class Emoji
	{
		public string Code { get; set; }
		public string Image { get; set; }
	}
}
