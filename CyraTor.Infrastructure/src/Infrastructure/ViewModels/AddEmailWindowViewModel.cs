namespace CyraTor.Infrastructure.ViewModels
{
    using CyraTor.Data.Providers;
    using CyraTor.Extensions;
    using CyraTor.Infrastructure.Services;
    using CyraTor.Protocol.Application;

    using CommonServiceLocator;

    using Prism.Commands;
    using Prism.Regions;

    using KeyValue = System.Collections.Generic.KeyValuePair<ulong, string>;

    /// <summary>
    /// The add email view model.
    /// </summary>
    public class AddEmailWindowViewModel : AddEmailPageViewModel
    {
    }
}
