/*
 * Window variant of the avatar page view model that reuses AvatarPageViewModel and adds only a
 * constructor.
 */
namespace CyraTor.Infrastructure.ViewModels
{
    using CyraTor.Data.Providers;
    using CyraTor.Extensions;
    using CyraTor.Infrastructure.Events;
    using CyraTor.Infrastructure.Services;
    using CyraTor.Protocol.Application;

    using CommonServiceLocator;

    using Prism.Commands;
    using Prism.Regions;

    /// <summary>
    /// The avatar view model.
    /// </summary>
    public class AvatarWindowViewModel : AvatarPageViewModel
    {
        /// <summary>
        /// Passes the device info provider straight to the base class.
        /// </summary>
        public AvatarWindowViewModel(IDeviceInfoProvider deviceInfo)
            : base(deviceInfo)
        {
        }
    }
}
