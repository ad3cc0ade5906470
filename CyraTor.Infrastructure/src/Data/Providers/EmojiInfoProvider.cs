/*
 * Supplies emoji picker groups as a lazily built, hard-coded list with a first group of 7 entries
 * and a second of 24. Each entry's Code is produced by converting "U+" code point notation into a
 * UTF-16 string. Its Image is a relative asset path named after the same notation. Every entry in
 * both groups uses the same code point and image path.
 */
using CyraTor.Data.Entities;
using CyraTor.Infrastructure;
using CyraTor.Infrastructure.Models;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;

namespace CyraTor.Data.Providers
{
  public class EmojiInfoProvider : IEmojiInfoProvider
  {
    /// <summary>
    /// Emojies hands out this same list instance, so a caller that modifies it changes what later
    /// reads return.
    /// </summary>
    private List<EmojiGroupModel> _emojies = new List<EmojiGroupModel>();
    public IList<EmojiGroupModel> Emojies
    {
      get
      {
        // FillEmojies always adds both groups, so after the first read this check never triggers a
        // rebuild.
        if (_emojies.Count == 0)
        {
          FillEmojies();
        }
        return _emojies;
      }
    }

    private void FillEmojies()
    {
      // Never true when reached through the getter, which only calls this method on an empty list.
      if (_emojies.Count > 0) _emojies.Clear();

      // Group titles are literal display strings and are not looked up through a localization
      // service.
      var lastUsage = new EmojiGroupModel() { Title = "Недавно использованные" };
      lastUsage.Add(new Emoji() { Code = ToStringFromUnicodeCodePoints("U+1F600"), Image = "../Assets/Emoji/U+1F600.png" });
      lastUsage.Add(new Emoji() { Code = ToStringFromUnicodeCodePoints("U+1F600"), Image = "../Assets/Emoji/U+1F600.png" });
      lastUsage.Add(new Emoji() { Code = ToStringFromUnicodeCodePoints("U+1F600"), Image = "../Assets/Emoji/U+1F600.png" });
      lastUsage.Add(new Emoji() { Code = ToStringFromUnicodeCodePoints("U+1F600"), Image = "../Assets/Emoji/U+1F600.png" });
      lastUsage.Add(new Emoji() { Code = ToStringFromUnicodeCodePoints("U+1F600"), Image = "../Assets/Emoji/U+1F600.png" });
      lastUsage.Add(new Emoji() { Code = ToStringFromUnicodeCodePoints("U+1F600"), Image = "../Assets/Emoji/U+1F600.png" });
      lastUsage.Add(new Emoji() { Code = ToStringFromUnicodeCodePoints("U+1F600"), Image = "../Assets/Emoji/U+1F600.png" });
      // Groups are added in display order, with this one first.
      _emojies.Add(lastUsage);

      var emotions = new EmojiGroupModel() { Title = "Эмоции" };
      emotions.Add(new Emoji() { Code = ToStringFromUnicodeCodePoints("U+1F600"), Image = "../Assets/Emoji/U+1F600.png" });
      emotions.Add(new Emoji() { Code = ToStringFromUnicodeCodePoints("U+1F600"), Image = "../Assets/Emoji/U+1F600.png" });
      emotions.Add(new Emoji() { Code = ToStringFromUnicodeCodePoints("U+1F600"), Image = "../Assets/Emoji/U+1F600.png" });
      emotions.Add(new Emoji() { Code = ToStringFromUnicodeCodePoints("U+1F600"), Image = "../Assets/Emoji/U+1F600.png" });
      emotions.Add(new Emoji() { Code = ToStringFromUnicodeCodePoints("U+1F600"), Image = "../Assets/Emoji/U+1F600.png" });
      emotions.Add(new Emoji() { Code = ToStringFromUnicodeCodePoints("U+1F600"), Image = "../Assets/Emoji/U+1F600.png" });
      emotions.Add(new Emoji() { Code = ToStringFromUnicodeCodePoints("U+1F600"), Image = "../Assets/Emoji/U+1F600.png" });
      emotions.Add(new Emoji() { Code = ToStringFromUnicodeCodePoints("U+1F600"), Image = "../Assets/Emoji/U+1F600.png" });
      emotions.Add(new Emoji() { Code = ToStringFromUnicodeCodePoints("U+1F600"), Image = "../Assets/Emoji/U+1F600.png" });
      emotions.Add(new Emoji() { Code = ToStringFromUnicodeCodePoints("U+1F600"), Image = "../Assets/Emoji/U+1F600.png" });
      emotions.Add(new Emoji() { Code = ToStringFromUnicodeCodePoints("U+1F600"), Image = "../Assets/Emoji/U+1F600.png" });
      emotions.Add(new Emoji() { Code = ToStringFromUnicodeCodePoints("U+1F600"), Image = "../Assets/Emoji/U+1F600.png" });
      emotions.Add(new Emoji() { Code = ToStringFromUnicodeCodePoints("U+1F600"), Image = "../Assets/Emoji/U+1F600.png" });
      emotions.Add(new Emoji() { Code = ToStringFromUnicodeCodePoints("U+1F600"), Image = "../Assets/Emoji/U+1F600.png" });
      emotions.Add(new Emoji() { Code = ToStringFromUnicodeCodePoints("U+1F600"), Image = "../Assets/Emoji/U+1F600.png" });
      emotions.Add(new Emoji() { Code = ToStringFromUnicodeCodePoints("U+1F600"), Image = "../Assets/Emoji/U+1F600.png" });
      emotions.Add(new Emoji() { Code = ToStringFromUnicodeCodePoints("U+1F600"), Image = "../Assets/Emoji/U+1F600.png" });
      emotions.Add(new Emoji() { Code = ToStringFromUnicodeCodePoints("U+1F600"), Image = "../Assets/Emoji/U+1F600.png" });
      emotions.Add(new Emoji() { Code = ToStringFromUnicodeCodePoints("U+1F600"), Image = "../Assets/Emoji/U+1F600.png" });
      emotions.Add(new Emoji() { Code = ToStringFromUnicodeCodePoints("U+1F600"), Image = "../Assets/Emoji/U+1F600.png" });
      emotions.Add(new Emoji() { Code = ToStringFromUnicodeCodePoints("U+1F600"), Image = "../Assets/Emoji/U+1F600.png" });
      emotions.Add(new Emoji() { Code = ToStringFromUnicodeCodePoints("U+1F600"), Image = "../Assets/Emoji/U+1F600.png" });
      emotions.Add(new Emoji() { Code = ToStringFromUnicodeCodePoints("U+1F600"), Image = "../Assets/Emoji/U+1F600.png" });
      emotions.Add(new Emoji() { Code = ToStringFromUnicodeCodePoints("U+1F600"), Image = "../Assets/Emoji/U+1F600.png" });
      // The second group is appended after the first, giving exactly two groups.
      _emojies.Add(emotions);
    }

    /// <summary>
    /// Accepts one or more code points separated by single spaces. For example, "U+1F600" yields
    /// one token, while "U+0041 U+0042" yields two that are concatenated in order into "AB".
    /// </summary>
    private static string ToStringFromUnicodeCodePoints(string str)
    {
      // Split(' ') keeps empty tokens, so doubled, leading or trailing spaces produce an empty
      // token and make the Substring call below throw.
      return ToStringFromUnicodeCodePoints(str.Split(' '));
    }

    private static string ToStringFromUnicodeCodePoints(IEnumerable<string> unicodeCodePoints)
    {
      StringBuilder str = new StringBuilder();
      foreach (var unicodeCodePoint in unicodeCodePoints)
      {
        // Substring(2) drops the two-character "U+" prefix without checking it, then parses the
        // rest as hex, so "1F600" becomes 128512. Text that is not hex throws FormatException.
        int codePoint = int.Parse(unicodeCodePoint.Substring(2), NumberStyles.HexNumber);
        // ConvertFromUtf32 emits a surrogate pair for values above 0xFFFF, so 128512 appends two
        // chars. It throws for values in the surrogate range or above 0x10FFFF.
        str.Append(char.ConvertFromUtf32(codePoint));
      }
      return str.ToString();
    }
  }
}
