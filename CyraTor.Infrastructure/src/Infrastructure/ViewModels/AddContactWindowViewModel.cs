namespace CyraTor.Infrastructure.ViewModels
{
    using CyraTor.Extensions;
    using CyraTor.Infrastructure.Events;
    using CyraTor.Infrastructure.Models;

    using MyToolkit.Collections;

    using Prism.Commands;
    using Prism.Events;
    using Prism.Regions;


    /// <summary>
    /// The add contact view model.
    /// </summary>
    public class AddContactWindowViewModel : AddContactPageViewModel
    {
    }
}
