/*
 * Icon geometry and title shown in a settings section header.
 */
namespace CyraTor.Infrastructure.ViewModels
{
    using System.Windows.Media;

    public sealed class SettingsHeaderViewModel
    {
        public Geometry Icon { get; set; }

        public string Title { get; set; }
    }
}
