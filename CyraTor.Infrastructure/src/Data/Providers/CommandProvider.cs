/*
 * Exposes the shell's menu commands for binding. Each one, when run, either navigates through
 * INavigationService or publishes an event on IEventAggregator. Both services are fetched from
 * ServiceLocator.Current when a command executes, so the locator must be configured before any
 * command runs. IsMainMenuActive gates every command except ShowDocumentCommand, and changing it
 * re-evaluates them all. Because it starts false, those gated commands stay disabled until
 * something sets it to true.
 */
using System;
using System.Windows.Input;
using CyraTor.Extensions;
using CyraTor.Infrastructure;
using CyraTor.Infrastructure.Events;
using CyraTor.Infrastructure.Services;
using CommonServiceLocator;
using Prism.Commands;
using Prism.Events;
using Prism.Mvvm;
using Prism.Regions;

namespace CyraTor.Data.Providers
{
  public class CommandProvider : BindableBase
  {
    /// <summary>
    /// Backing field for IsMainMenuActive; the can-execute lambdas built in the constructor read it
    /// through the property.
    /// </summary>
    private bool _isMainMenuActive;
    private bool _isContactsViewActive;


    public bool IsMainMenuActive
    {
      get { return _isMainMenuActive; }
      set
      {
        // SetProperty returns true only when the value actually changes, so assigning the same
        // value again does not re-raise CanExecuteChanged.
        if (SetProperty(ref _isMainMenuActive, value))
        {
          UpdateCommands();
        }
      }
    }

    public bool IsContactsViewActive
    {
      get { return _isContactsViewActive; }
      // Raises PropertyChanged through SetProperty, but no command's can-execute depends on this
      // flag, so command state is not refreshed here.
      set { SetProperty(ref _isContactsViewActive, value); }
    }

    public ICommand ShowViewCommand { get; private set; }
    public ICommand ShowDocumentCommand { get; private set; }
    public ICommand AddContactCommand { get; private set; }
    public ICommand ShowSupportDialogCommand { get; private set; }
    public ICommand ShowUserProfileCommand { get; private set; }
    public ICommand ShowGroupProfileCommand { get; private set; }
    public ICommand CreateDialogCommand { get; private set; }

    public CommandProvider()
    {
      // The can-execute lambdas ignore their parameter and read IsMainMenuActive on every query,
      // which is why UpdateCommands must raise CanExecuteChanged after it changes.
      ShowViewCommand = new DelegateCommand<string>(OnShowViewExecute, s => IsMainMenuActive);
      // Created without a can-execute delegate, so it stays executable regardless of
      // IsMainMenuActive.
      ShowDocumentCommand = new DelegateCommand<string>(OnShowDocumentExecute);
      AddContactCommand = new DelegateCommand(OnAddContactExecute, () => IsMainMenuActive);
      ShowSupportDialogCommand = new DelegateCommand(OnShowSupportDialogExecute, () => IsMainMenuActive);
      ShowUserProfileCommand = new DelegateCommand<object>(OnShowUserProfileExecute, p => IsMainMenuActive);
      // Both commands on this line are gated by IsMainMenuActive like the others.
      ShowGroupProfileCommand = new DelegateCommand<object>(OnShowGroupProfileExecute, p => IsMainMenuActive);      CreateDialogCommand = new DelegateCommand(OnCreateDialogExecute, () => IsMainMenuActive);
      // Set after all commands exist; the initial state treats the contacts view as the active
      // one.
      IsContactsViewActive = true;
    }

    /// <summary>
    /// Casts back to the concrete Prism types because ICommand itself cannot raise
    /// CanExecuteChanged. The casts match because the constructor is the only place these
    /// private-set properties are assigned.
    /// </summary>
    private void UpdateCommands()
    {
      (ShowViewCommand as DelegateCommand<string>).RaiseCanExecuteChanged();
      (ShowDocumentCommand as DelegateCommand<string>).RaiseCanExecuteChanged();
      (AddContactCommand as DelegateCommand).RaiseCanExecuteChanged();
      (ShowSupportDialogCommand as DelegateCommand).RaiseCanExecuteChanged();
      (ShowUserProfileCommand as DelegateCommand<object>).RaiseCanExecuteChanged();
      (ShowGroupProfileCommand as DelegateCommand<object>).RaiseCanExecuteChanged();
      (CreateDialogCommand as DelegateCommand).RaiseCanExecuteChanged();
    }

    private void OnShowUserProfileExecute(object profileId)
    {
      // The command parameter is forwarded untouched as the "ProfileId" navigation parameter,
      // whatever its runtime type.
      INavigationService navigationService = ServiceLocator.Current.GetInstance<INavigationService>();
      navigationService.Navigate("Profile", new NavigationParameters() { { "ProfileId", profileId } });
    }      private void OnShowGroupProfileExecute(object profileId)
    {
      // Same flow as the user profile handler, but it targets the "GroupProfile" view.
      INavigationService navigationService = ServiceLocator.Current.GetInstance<INavigationService>();
      navigationService.Navigate("GroupProfile", new NavigationParameters() { { "ProfileId", profileId } });
    }

    private void OnShowSupportDialogExecute()
    {
      IEventAggregator eventAggregator = ServiceLocator.Current.GetInstance<IEventAggregator>();
      // Reuses the contact-selection event with a fixed contact id and IsShowDialog set to true.
      eventAggregator.GetEvent<ContactSelectedEvent>().Publish(new ContactSelectedEventArgs() { Id = 911, IsShowDialog = true });
    }

    private void OnShowViewExecute(string type)
    {
      // Enum.Parse is case-sensitive here and throws for null or for a name not in ViewTypes. For
      // example, "Contacts" maps to ViewTypes.Contacts, while "contacts" throws.
      ViewTypes viewType = (ViewTypes)Enum.Parse(typeof(ViewTypes), type);
      // Updated before the event is published, so handlers that read IsContactsViewActive already
      // see the new state.
      IsContactsViewActive = (viewType == ViewTypes.Contacts);

      IEventAggregator eventAggregator = ServiceLocator.Current.GetInstance<IEventAggregator>();
      eventAggregator.GetEvent<ShowViewEvent>().Publish(new ShowViewEventArgs() { ViewType = viewType });
    }

    private void OnShowDocumentExecute(string document)
    {
      INavigationService navigationService = ServiceLocator.Current.GetInstance<INavigationService>();
      // The string is forwarded as the "Document" parameter of the "Browser" view without any
      // check.
      navigationService.Navigate("Browser", new NavigationParameters() { { "Document", document } });
    }
    private void OnAddContactExecute()
    {
      INavigationService navigationService = ServiceLocator.Current.GetInstance<INavigationService>();
      // The cast only selects the Navigate overload that takes NavigationParameters; no parameters
      // are sent.
      navigationService.Navigate("AddContact", (NavigationParameters)null);
    }

    private void OnCreateDialogExecute()
    {
      IEventAggregator eventAggregator = ServiceLocator.Current.GetInstance<IEventAggregator>();
      // Publishes the switch to the dialogs view first and then selects the group dialog, so the
      // selection event follows the view change.
      eventAggregator.GetEvent<ShowViewEvent>().Publish(new ShowViewEventArgs() { ViewType = ViewTypes.Dialogs });
      eventAggregator.GetEvent<DialogSelectedEvent>().Publish(new DialogSelectedEventArgs() { DialogId = ATDialogExtensions.GroupDialog });
    }
  }
}
