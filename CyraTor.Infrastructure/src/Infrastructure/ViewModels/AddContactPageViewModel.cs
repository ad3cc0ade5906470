/*
 * Lets the user add a contact either by typing a masked public id or by picking a social network.
 * The id setter reformats the input with the mask, clears the error state and re-evaluates the
 * invite command, which is enabled only at the full masked length. A social pick shows the
 * contacts view, awaits authorization through the social provider, and then publishes which source
 * view to open. An id equal to the user's own is rejected. Otherwise the local contact list is
 * checked before a server search, and a match navigates to the Profile page while a miss sets
 * HasError and ErrorText.
 */
using CyraTor.Data.Providers.Social;
using CyraTor.Extensions;
using CyraTor.Infrastructure.Events;
using CyraTor.Infrastructure.Extensions;
using CyraTor.Infrastructure.Services;
using CyraTor.Protocol.Application;
using CommonServiceLocator;
using Prism.Commands;
using Prism.Regions;
using System;
using System.Linq;
using System.Windows.Input;

namespace CyraTor.Infrastructure.ViewModels
{
    public class AddContactPageViewModel : ViewModel
    {
        private string _cyraTorId;
        private string _errorText;
        /// <summary>
        /// Tri-state error flag: null means no verdict yet, true means ErrorText applies, and false
        /// means the last lookup succeeded.
        /// </summary>
        private bool? _hasError;
        private bool _isLimit;

        public string CyraTorId
        {
            get { return this._cyraTorId; }
            set
            {
                // The error state and command are refreshed only when the stored masked value
                // actually changes.
                if (this.SetProperty(ref _cyraTorId, value.FormatRegex("XXX-XXX-XXX")))
                {
                    this.HasError = null;
                    ((DelegateCommand)this.InviteAppContactCommand).RaiseCanExecuteChanged();
                }
            }
        }

        public string ErrorText
        {
            get { return this._errorText; }
            set { this.SetProperty(ref _errorText, value); }
        }

        public bool? HasError
        {
            get { return this._hasError; }
            set { this.SetProperty(ref _hasError, value); }
        }

        public bool IsLimit
        {
            get { return this._isLimit; }
            set { this.SetProperty(ref _isLimit, value); }
        }


        public string PublicId { get; private set; }

        public ICommand InviteAppContactCommand { get; private set; }

        public ICommand InviteSocialContactCommand { get; private set; }

        public AddContactPageViewModel()
        {
            // The length is compared on the masked string, so the separators count toward
            // Limits.MaxPublicIdLength.
            this.InviteAppContactCommand = new DelegateCommand(this.OnInviteAppContactExecute, () => this.CyraTorId != null && this.CyraTorId.Length == Limits.MaxPublicIdLength);
            // The command parameter is the name of a ContactTypes member, parsed back in
            // OnInviteContactExecute.
            this.InviteSocialContactCommand = new DelegateCommand<string>(this.OnInviteContactExecute);
            // Formatted with the same mask as CyraTorId so the two can be compared directly as
            // strings.
            this.PublicId = Storage.GetProfile(0).PublicId.FormatRegex("XXX-XXX-XXX");
        }

        private void OnInviteAppContactExecute()
        {
            // The app-id path reuses the shared handler by passing the name of ContactTypes.Id.
            this.OnInviteContactExecute(ContactTypes.Id.ToString());
        }

        private async void OnInviteContactExecute(string type)
        {
            // Enum.Parse is case-sensitive here and throws if the name matches no ContactTypes
            // member.
            var contactType = (ContactTypes)Enum.Parse(typeof(ContactTypes), type);
            // All serves as the marker for "not a social network". Id and any other unmapped type
            // leave it unchanged.
            var viewType = ContactSourceViewTypes.All;

            switch (contactType)
            {
                case ContactTypes.Facebook:
                    viewType = ContactSourceViewTypes.Facebook;
                    break;
                case ContactTypes.Twitter:
                    viewType = ContactSourceViewTypes.Twitter;
                    break;
                case ContactTypes.Google:
                    viewType = ContactSourceViewTypes.Google;
                    break;
                case ContactTypes.Vk:
                    viewType = ContactSourceViewTypes.Vk;
                    break;
            }

            if (viewType != ContactSourceViewTypes.All)
            {
                // The contacts view is shown before authorization is awaited, and the source view
                // is published only after authorization completes.
                this.EventAggregator.GetEvent<ShowViewEvent>().Publish(new ShowViewEventArgs {SenderId = ViewId, ViewType = ViewTypes.Contacts});

                var socialProvider = ServiceLocator.Current.GetInstance<ISocialInfoProvider>();
                await socialProvider.AuthorizeAsync(contactType);

                this.EventAggregator.GetEvent<ShowContactSourceViewEvent>().Publish(viewType);
            }
            else if (contactType == ContactTypes.Id)
            {
                // Both values carry the same mask, so entering one's own id, for example
                // "123-456-789" against the same own id, takes the ErrorBadUserId branch.
                var isProcess = this.CyraTorId != this.PublicId;
                if (isProcess)
                {
                    // Stored contacts are compared without separators, so "123-456-789" becomes
                    // "123456789".
                    var publicId = this.CyraTorId.Replace("-", string.Empty);
                    var profile = Storage.DialogRepository.GetContactList().Where(c => publicId == c.PublicId).FirstOrDefault();
                    // An id already in the contact list opens that profile without a server
                    // search.
                    isProcess = profile == null;
                    if (isProcess)
                    {
                        var actionCenter = ServiceLocator.Current.GetInstance<ActionCenter>();
                        var result = await actionCenter.SearchUserAsync(publicId);
                        if (result.HasResult)
                        {
                            this.HasError = false;
                            var navigationService = ServiceLocator.Current.GetInstance<INavigationService>();
                            navigationService.Navigate("Profile", new NavigationParameters { { "Profile", result.Result } });
                        }
                        else
                        {
                            this.HasError = true;
                            // Only UserNotFound gets its own message, and every other search error
                            // is reported as a disconnection.
                            if (result.Error == ErrorTypes.UserNotFound)
                            {
                                this.ErrorText = Resources.AppResources.ErrorUserNotFound;
                            }
                            else
                            {
                                this.ErrorText = Resources.AppResources.ErrorDisconnected;
                            }
                        }
                    }
                    else
                    {
                        this.HasError = false;
                        var navigationService = ServiceLocator.Current.GetInstance<INavigationService>();
                        navigationService.Navigate("Profile", new NavigationParameters { { "Profile", profile } });
                    }
                }
                else
                {
                    this.HasError = true;
                    this.ErrorText = Resources.AppResources.ErrorBadUserId;
                }
            }
        }
    }
}
