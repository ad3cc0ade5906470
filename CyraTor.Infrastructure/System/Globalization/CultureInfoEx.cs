/*
 * Reads the current culture and sets one culture as the default for threads.
 */
namespace System.Globalization
{
    public static class CultureInfoEx
    {
        public static CultureInfo CurrentCulture => CultureInfo.CurrentCulture;

        public static void SetDefaultCulture(this CultureInfo culture)
        {
            // Setting both defaults keeps formatting and resource lookup on the same culture.
            CultureInfo.DefaultThreadCurrentCulture = culture;
            CultureInfo.DefaultThreadCurrentUICulture = culture;
        }
    }
}
