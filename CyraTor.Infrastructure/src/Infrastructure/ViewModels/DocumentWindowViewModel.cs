namespace CyraTor.Infrastructure.ViewModels
{
    using CyraTor.Extensions;
    using CyraTor.Infrastructure.Events;
    using CyraTor.Infrastructure.Services;

    using Prism.Commands;
    using Prism.Regions;


    /// <summary>
    /// The document view model.
    /// </summary>
    public class DocumentWindowViewModel : DocumentPageViewModel
    {
    }
}
