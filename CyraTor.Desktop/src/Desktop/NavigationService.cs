/*
 * Routes navigation requests by token. A token found in the window table is resolved through the
 * Unity container into a new window, which is shown, recorded in the open-window list and then
 * given the navigation parameters directly or through its view model. Every other token becomes a
 * relative URI requested on a Prism region. All paths run through OnUIThread, so the container,
 * the windows and the region manager are touched only on the application's dispatcher thread.
 * Three methods share the open-window list: OpenWindow appends to it, each window's Closed handler
 * removes from it, and NavigateBack closes its last entry.
 */
using System;
using System.Collections.Generic;
using System.Windows;

using AutoMapper;
using Prism.Regions;
using Unity;

using CyraTor.Data.Extensions;
using CyraTor.Data.Providers;
using CyraTor.Infrastructure;
using CyraTor.Infrastructure.Models;
using CyraTor.Infrastructure.Services;
using CyraTor.Infrastructure.ViewModels;
using CyraTor.Protocol.Application;
using CyraTor.Views;

namespace CyraTor.Desktop
{
    /// <summary>
    /// Opens a window for each window token (e.g. "Profile" opens ProfileWindow, "Browser" the
    /// DocumentWindow) and hands the navigation parameters to the window and its view model; any
    /// other token is navigated in a region as its page ("Main" is MainPage in MainRegion).
    /// Windows are shown without blocking the caller, on the UI thread whatever thread calls.
    /// </summary>
    public class NavigationService : INavigationService
    {
        /// <summary>
        /// This table alone decides whether Navigate opens a window or navigates a region. Lookups
        /// use the default case-sensitive ordinal string comparison. Each mapped type must resolve
        /// to a Window, or the cast in OpenWindow throws.
        /// </summary>
        private static readonly Dictionary<string, Type> Windows = new Dictionary<string, Type>
        {
            { PageTokens.AboutPage, typeof(AboutWindow) },
            { PageTokens.SettingsPage, typeof(SettingsWindow) },
            { PageTokens.ProfilePage, typeof(ProfileWindow) },
            { PageTokens.GroupProfilePage, typeof(GroupProfileWindow) },
            { PageTokens.AddContactPage, typeof(AddContactWindow) },
            { PageTokens.AddPhonePage, typeof(AddPhoneWindow) },
            { PageTokens.AddEmailPage, typeof(AddEmailWindow) },
            { PageTokens.AvatarPage, typeof(AvatarWindow) },
            { PageTokens.EncryptionKeyListPage, typeof(EncryptionKeyListWindow) },
            { PageTokens.BrowserPage, typeof(DocumentWindow) },
        };

        /// <summary>
        /// The windows this service opened that are still open, the latest last.
        /// </summary>
        private readonly List<Window> _openWindows = new List<Window>();

        /// <summary>
        /// Builds every window, and is also used in Initialize to fetch the storage provider only
        /// when a group is opened by id.
        /// </summary>
        private readonly IUnityContainer _container;
        private readonly IRegionManager _regionManager;

        /// <summary>
        /// Both dependencies are stored without checks, so a null one fails only at the first
        /// navigation that uses it.
        /// </summary>
        public NavigationService(IUnityContainer container, IRegionManager regionManager)
        {
            _container = container;
            _regionManager = regionManager;
        }

        public void Navigate(string pageToken, NavigationParameters parameters = null)
        {
            // ContainsKey throws ArgumentNullException for a null token, so a null token never
            // reaches the region path.
            if (Windows.ContainsKey(pageToken))
            {
                // Null parameters become an empty set here because Initialize indexes the
                // parameters without a null check. The region overload below passes null on to
                // Prism unchanged.
                OnUIThread(() => OpenWindow(pageToken, parameters ?? new NavigationParameters()));
            }
            else
            {
                // Tokens outside the table always go to the main region.
                Navigate(RegionNames.MainRegion, pageToken, parameters);
            }
        }

        public void Navigate(string regionName, string pageToken, NavigationParameters parameters = null)
        {
            // WithPage turns the token into the name that is navigated. The URI is relative, so
            // Prism resolves it against the views registered for the region. The parameters may be
            // null here.
            OnUIThread(() => _regionManager.RequestNavigate(regionName, new Uri(pageToken.WithPage(), UriKind.Relative), parameters));
        }

        /// <summary>
        /// Closes the window opened last that is still open.
        /// </summary>
        public void NavigateBack()
        {
            // The list is read and the window closed on the UI thread, the same thread that adds
            // and removes entries, so the list is never touched from two threads.
            OnUIThread(() =>
            {
                if (_openWindows.Count > 0)
                {
                    // Close raises Closed, and the handler attached in OpenWindow removes this
                    // entry, so repeated calls walk back through the windows one at a time. With
                    // no open windows the call does nothing, and windows opened elsewhere are
                    // never closed here.
                    _openWindows[_openWindows.Count - 1].Close();
                }
            });
        }

        /// <summary>
        /// Runs the action inline when already on the dispatcher thread; otherwise it blocks the
        /// calling thread with a synchronous Invoke until the action finishes. Either way, an
        /// exception thrown inside the action surfaces in the caller. Application.Current must
        /// exist.
        /// </summary>
        private static void OnUIThread(Action action)
        {
            var dispatcher = Application.Current.Dispatcher;
            if (dispatcher.CheckAccess())
            {
                action();
            }
            else
            {
                dispatcher.Invoke(action);
            }
        }

        private void OpenWindow(string pageToken, NavigationParameters parameters)
        {
            // The cast throws InvalidCastException if the resolved object is not a Window.
            var window = (Window)_container.Resolve(Windows[pageToken]);
            // The window is recorded before Show, so it is already the last entry while it is
            // being shown.
            _openWindows.Add(window);
            // The handler captures this window and removes it however the window closes, so the
            // list holds only open windows.
            window.Closed += (sender, e) => _openWindows.Remove(window);

            // Show returns without waiting for the window to close, and Initialize runs only
            // afterwards, so the view model receives its parameters after the window is first
            // displayed.
            window.Show();
            Initialize(pageToken, window, parameters);
        }

        /// <summary>
        /// Gives the parameters to the window, or to its view model through the Initialize
        /// overload that fits the parameters passed.
        /// </summary>
        private void Initialize(string pageToken, Window window, NavigationParameters parameters)
        {
            // Each case below casts the DataContext to the view model type it expects, and the
            // cast throws if the window holds a different one.
            var viewModel = window.DataContext;
            switch (pageToken)
            {
                case PageTokens.SettingsPage:
                    // Applied only when ActivePage is given. Its string form must be a
                    // SettingPageTypes member name or number, matched case-sensitively, otherwise
                    // Enum.Parse throws.
                    if (parameters[ParameterKeys.ActivePage] != null)
                    {
                        ((SettingsWindow)window).ActiveTab = (SettingPageTypes)Enum.Parse(typeof(SettingPageTypes), parameters[ParameterKeys.ActivePage].ToString());
                    }
                    break;

                case PageTokens.ProfilePage:
                    var profilePage = (ProfilePageViewModel)viewModel;
                    // The branches are tried in order and the first match wins: an id beats a
                    // profile object, which beats a contact. With none of them, the view model is
                    // left uninitialized.
                    if (parameters[ParameterKeys.ProfileId] != null)
                    {
                        // Convert.ToUInt64 accepts a number or a numeric string, for example 42 or
                        // "42"; a negative or non-numeric value throws.
                        profilePage.Initialize(Convert.ToUInt64(parameters[ParameterKeys.ProfileId]));
                    }
                    else if (parameters[ParameterKeys.Profile] is PBProfile profile)
                    {
                        profilePage.Initialize(profile);
                    }
                    else if (parameters[ParameterKeys.Contact] is ExternalContactModel contact)
                    {
                        profilePage.Initialize(contact);
                    }
                    break;

                case PageTokens.GroupProfilePage:
                    var groupProfilePage = (GroupProfilePageViewModel)viewModel;
                    // In this case the Contact key carries a DialogModel, whereas the profile case
                    // expects an ExternalContactModel under the same key.
                    if (parameters[ParameterKeys.Contact] is DialogModel dialog)
                    {
                        groupProfilePage.Initialize(dialog);
                    }
                    else if (parameters[ParameterKeys.ProfileId] != null)
                    {
                        // Only the group's id is known: its dialog model is made from the stored dialog.
                        var storage = _container.Resolve<IStorageProvider>();
                        // The stored record is mapped through the static AutoMapper Mapper, which
                        // needs a map configured from the stored dialog type to DialogModel.
                        var storedDialog = storage.DialogRepository.GetDialog(Convert.ToUInt64(parameters[ParameterKeys.ProfileId]));
                        groupProfilePage.Initialize(Mapper.Map<DialogModel>(storedDialog));
                    }
                    break;

                case PageTokens.AddPhonePage:
                    // Both values are cast to string, so a non-string value throws. A missing
                    // CountryCode reaches AutoInitialize as null.
                    if (parameters[ParameterKeys.Contact] != null)
                    {
                        ((AddPhonePageViewModel)viewModel).AutoInitialize((string)parameters[ParameterKeys.Contact], (string)parameters[ParameterKeys.CountryCode]);
                    }
                    break;

                case PageTokens.AddEmailPage:
                    // Contact is cast to string here, and any other type throws.
                    if (parameters[ParameterKeys.Contact] != null)
                    {
                        ((AddEmailPageViewModel)viewModel).AutoInitialize((string)parameters[ParameterKeys.Contact]);
                    }
                    break;

                case PageTokens.AvatarPage:
                    var avatarPage = (AvatarPageViewModel)viewModel;
                    // Order matters: a PBProfile wins over an AvatarModel, which wins over a bare
                    // id. On the id path a missing Edit value becomes false, because
                    // Convert.ToBoolean of null returns false.
                    if (parameters[ParameterKeys.Profile] is PBProfile avatarProfile)
                    {
                        avatarPage.Initialize(avatarProfile);
                    }
                    else if (parameters[ParameterKeys.Avatar] is AvatarModel avatar)
                    {
                        avatarPage.Initialize(avatar);
                    }
                    else if (parameters[ParameterKeys.ProfileId] != null)
                    {
                        avatarPage.Initialize(Convert.ToUInt64(parameters[ParameterKeys.ProfileId]), Convert.ToBoolean(parameters[ParameterKeys.Edit]));
                    }
                    break;

                case PageTokens.EncryptionKeyListPage:
                    ((EncryptionKeyListPageViewModel)viewModel).Initialize(Convert.ToUInt64(parameters[ParameterKeys.DialogId]));
                    break;

                case PageTokens.BrowserPage:
                    // The browser parameters go to the window itself, not to its view model.
                    var documentWindow = (DocumentWindow)window;
                    if (parameters[ParameterKeys.Document] == null)
                    {
                        // Opened with nothing to show: the browser's cookies are cleared.
                        documentWindow.ClearCookies();
                    }
                    else
                    {
                        // The document comes as a DocumentTypes member or as its name.
                        documentWindow.LoadDocument(parameters[ParameterKeys.Document].ToString(), (string)parameters[ParameterKeys.Uri]);
                    }
                    break;
            }
        }
    }
}
