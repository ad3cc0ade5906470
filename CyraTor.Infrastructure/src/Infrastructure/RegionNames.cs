/*
 * Names of UI regions, each value equal to its constant's name. INavigationService.Navigate takes
 * a region name, so using these constants keeps every caller on the same spelling.
 */
namespace CyraTor.Infrastructure
{
    public static class RegionNames
    {
        public const string MainRegion = "MainRegion";

        public const string NavigationRegion = "NavigationRegion";

        public const string ControllerHeaderRegion = "ControllerHeaderRegion";

        public const string ControllerContentRegion = "ControllerContentRegion";

        public const string ControllerFooterRegion = "ControllerFooterRegion";

        public const string DialogHeaderRegion = "DialogHeaderRegion";

        public const string DialogContentRegion = "DialogContentRegion";

        public const string DialogFooterRegion = "DialogFooterRegion";
    }
}
