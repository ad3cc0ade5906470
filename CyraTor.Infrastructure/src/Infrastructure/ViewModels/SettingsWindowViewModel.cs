namespace CyraTor.Infrastructure.ViewModels
{
    using System.Drawing.Imaging;

    using CyraTor.Extensions;
    using CyraTor.Infrastructure.Events;
    using CyraTor.Infrastructure.Models;
    using CyraTor.Infrastructure.Resources;
    using CyraTor.Infrastructure.Services;
    using CyraTor.Protocol.Application;


    using CommonServiceLocator;

    using NAudio.Wave;

    using Prism.Commands;
    using Prism.Regions;

    using MediaColor = System.Windows.Media.Color;
    using MediaFrameworkElement = System.Windows.FrameworkElement;
    using XmlFormat = System.Xml.Formatting;

    /// <summary>
    /// The settings window view model.
    /// </summary>
    public class SettingsWindowViewModel : SettingsPageViewModel
    {
    }
}
