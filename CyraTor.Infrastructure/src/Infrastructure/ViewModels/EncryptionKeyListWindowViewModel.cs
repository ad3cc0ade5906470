namespace CyraTor.Infrastructure.ViewModels
{
    using CyraTor.Extensions;
    using CyraTor.Infrastructure.Services;
    using CyraTor.Protocol.Application;

    using Prism.Commands;
    using Prism.Regions;


    /// <summary>
    /// The encryption key list window view model.
    /// </summary>
    public class EncryptionKeyListWindowViewModel : EncryptionKeyListPageViewModel
    {
    }
}
