/*
 * String helpers for display text. FormatBold wraps each case-insensitive occurrence of a search
 * term in <b> tags while keeping the source's own casing. FormatRegex fills the X placeholders of
 * a template with characters from the source after stripping dashes and spaces, then trims
 * separators left over when the source runs out.
 */
namespace CyraTor.Infrastructure.Extensions
{
    using System;
    using System.Globalization;
    using System.Text.RegularExpressions;

    /// <summary>
    /// The string extensions.
    /// </summary>
    public static class StringExtensions
    {
        #region Public Methods and Operators

        /// <summary>
        /// The format bold.
        /// </summary>
        /// <param name="source">
        /// The source.
        /// </param>
        /// <param name="format">
        /// The format.
        /// </param>
        /// <returns>
        /// The <see cref="string"/>.
        /// </returns>
        public static string FormatBold(this string source, string format)
        {
            var sb = new System.Text.StringBuilder();
            var startIndex = 0;
            var findIndex = source.IndexOf(format, startIndex, StringComparison.OrdinalIgnoreCase);
            // The length check stops an empty term from matching at the same index forever.
            while (findIndex >= 0 && format.Length > 0)
            {
                if (findIndex > 0)
                {
                    sb.Append(source.Substring(startIndex, findIndex - startIndex));
                }

                // The text is taken from source, not format, to keep the original casing; "Hello"
                // with "hel" gives "<b>Hel</b>lo".
                sb.AppendFormat("<b>{0}</b>", source.Substring(findIndex, format.Length));
                // Advancing past the match keeps matches from overlapping.
                startIndex = findIndex + format.Length;

                findIndex = source.IndexOf(format, startIndex, StringComparison.OrdinalIgnoreCase);
            }

            if (source.Length - startIndex > 0)
            {
                sb.Append(source.Substring(startIndex));
            }

            return sb.ToString();
        }

        /// <summary>
        /// The format regex.
        /// </summary>
        /// <param name="source">
        /// The source.
        /// </param>
        /// <param name="format">
        /// The format.
        /// </param>
        /// <returns>
        /// The <see cref="string"/>.
        /// </returns>
        public static string FormatRegex(this string source, string format)
        {
            if (string.IsNullOrWhiteSpace(source) || string.IsNullOrWhiteSpace(format))
            {
                return string.Empty;
            }

            var data = source.Replace("-", string.Empty).Replace(" ", string.Empty);
            var charIndex = 0;
            var isApplyReplace = false;

            // The evaluator runs once per "X", left to right, each consuming the next data
            // character; after data runs out, the remaining placeholders become empty and
            // isApplyReplace is set.
            var result = Regex.Replace(format, "X", m =>
            {
                if (charIndex >= data.Length)
                {
                    isApplyReplace = true;
                    return string.Empty;
                }

                return data[charIndex++].ToString(CultureInfo.InvariantCulture);
            });

            // Remove trailing symbols
            if (isApplyReplace && !string.IsNullOrWhiteSpace(result))
            {
                // A "--" marks where the placeholders between two separators were all empty, so
                // everything from there is cut; "XXX-XXX-XXXX" with "12" gives "12--" and then
                // "12".
                charIndex = result.IndexOf("--");
                if (charIndex != -1)
                {
                    result = result.Remove(
                        charIndex,
                        result.Length - charIndex);
                }
                else
                {
                    // Otherwise only one trailing dash is dropped; "XXX-XXX-XXXX" with "1234"
                    // gives "123-4-" and then "123-4".
                    charIndex = result.LastIndexOf("-");
                    if (charIndex == (result.Length - 1))
                    {
                        result = result.Remove(result.Length - 1, 1);
                    }
                }
            }

            return result;
        }

        #endregion
    }
}
