/*
 * Backs one external contact source entry in the UI and tracks whether that source is connected.
 * Setting Provider parses its name into ContactTypes and, outside design mode, runs Initialize.
 * For a single source Initialize reads the connection state and authorizes again if connected; for
 * All it decides whether the Add button is offered. Afterwards, connect and disconnect events for
 * the matching type keep IsConnected and IsConnectionError current.
 */
using CyraTor.Data.Extensions;
using CyraTor.Data.Providers;
using CyraTor.Data.Providers.Social;
using CyraTor.Infrastructure.Events;
using CyraTor.Protocol.Application;
using CommonServiceLocator;
using Prism.Commands;
using Prism.Events;
using Prism.Mvvm;
using System;
using System.Linq;
using System.Windows;
using System.Windows.Media;

namespace CyraTor.Infrastructure.ViewModels
{
    // A view model for any social contact sources such as google, twitter, facebook etc
    public class ExternalContactSourceViewModel : BindableBase
    {
        private string _provider;
        private bool _isConnectionError;
        private bool _isConnected;
        private bool _canAdd;

        /// <summary>
        /// Design mode is assumed when there is no WPF Application; then the constructor and
        /// Provider skip every service locator call.
        /// </summary>
        public bool IsInDesignMode => Application.Current == null;

        public ContactTypes Type { get; private set; }

        // Social source name
        public string Title { get; set; }

        // Icon geometry
        public Geometry Icon { get; set; }

        // Max icon width
        public double MaxIconWidth { get; set; }


        public string Provider
        {
            get { return _provider; }
            set
            {
                if (SetProperty(ref _provider, value))
                {
                    // Enum.Parse is case-sensitive and throws when the name is not a ContactTypes
                    // member; for example "Google" gives ContactTypes.Google. Initialize runs only
                    // when Provider changes value.
                    Type = (ContactTypes)Enum.Parse(typeof(ContactTypes), _provider);

                    if (!IsInDesignMode)
                    {
                        Initialize();
                    }
                }
            }
        }

        public bool IsConnectionError
        {
            get { return _isConnectionError; }
            set { SetProperty(ref _isConnectionError, value); }
        }

        // Synchronization status, set it to true when import adj sources are got successful,
        // set to false if google import error occurred
        public bool IsConnected
        {
            get { return _isConnected; }
            set { SetProperty(ref _isConnected, value); }
        }

        /// <summary>
        /// Invitations are offered only for Facebook.
        /// </summary>
        public bool CanInvite
        {
            get { return Type == ContactTypes.Facebook; }
        }

        public bool CanAdd
        {
            get { return _canAdd; }
            set { SetProperty(ref _canAdd, value); }
        }

        public ExternalContactSourceViewModel()
        {
            MaxIconWidth = 25;

            if (!IsInDesignMode)
            {
                // Both handlers compare against Type, so events arriving before Provider is set
                // are matched against Type's default value.
                var aggregator = ServiceLocator.Current.GetInstance<IEventAggregator>();
                aggregator.GetEvent<SocialSourceConnectedEvent>().Subscribe(ProcessSocialSourceConnectedEvent, ThreadOption.UIThread);
                aggregator.GetEvent<SocialSourceDisconnectedEvent>().Subscribe(ProcessSocialSourceDisconnectedEvent, ThreadOption.UIThread);
            }
        }

        void ProcessSocialSourceConnectedEvent(ContactTypes type)
        {
            // A connect clears any earlier error; a disconnect clears it too, so a disconnect is
            // not shown as an error.
            if (type == Type)
            {
                IsConnected = true;
                IsConnectionError = false;
            }
        }

        void ProcessSocialSourceDisconnectedEvent(ContactTypes type)
        {
            if (type == Type)
            {
                IsConnected = false;
                IsConnectionError = false;
            }
        }

        /// <summary>
        /// Declared async void, so the Provider setter does not wait: it returns while
        /// AuthorizeAsync may still be running.
        /// </summary>
        private async void Initialize()
        {
            if (Type != ContactTypes.All)
            {
                var socialProvider = ServiceLocator.Current.GetInstance<ISocialInfoProvider>();

                var result = socialProvider.IsConnected(Type);
                // A null result leaves both flags as they were; true means connected with no
                // error, false means not connected and flagged as an error.
                if (result != null)
                {
                    IsConnected = result.Value;
                    IsConnectionError = !result.Value;
                }

                // If connected try to initialize
                if (IsConnected)
                {
                    await socialProvider.AuthorizeAsync(Type);
                }
            }
            else
            {                
                // Display "Add" button if following conditions are performed:
                // number of contacts in user profile is 0
                // (no contacts imported at the current time - no gmail, goog. ply;
                //    success import from google will cause an update ;
                // and number of contacts in storage is 1 == {myself(911)}

                var storage = ServiceLocator.Current.GetInstance<IStorageProvider>();
                // Counts profile contacts whose type is one of the four social sources.
                var count = storage.GetProfile().Contacts.ContactList
                                     .Where(c => c.Type == (uint)ContactTypes.Facebook
                                                  || c.Type == (uint)ContactTypes.Google
                                                  || c.Type == (uint)ContactTypes.Twitter
                                                  || c.Type == (uint)ContactTypes.Vk)
                                     .Count();
                // Example: no social contacts and a repository holding exactly one contact gives
                // CanAdd true only if contact 911 exists. In every other case CanAdd keeps its
                // earlier value, false by default.
                if (count == 0)
                {
                    count = storage.DialogRepository.GetContactList().Count();
                    if (count == 1)
                    {
                        CanAdd = storage.DialogRepository.GetContact(911) != null;
                    }
                }
            }
        }
    }
}
