/*
 * Prism-based navigation by page token, to a default or a named region, each with optional
 * parameters, plus a step back.
 */
namespace CyraTor.Infrastructure.Services
{
    using Prism.Regions;

    public interface INavigationService
    {
        void Navigate(string pageToken, NavigationParameters parameters = null);

        void Navigate(string regionName, string pageToken, NavigationParameters parameters = null);

        void NavigateBack();
    }
}
