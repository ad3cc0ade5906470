/*
 * Drives the signed-in client against the shared test server: avatar upload, media and device
 * settings, the blocked list, the about window's update check and download, and the document
 * window with social sign-in. Each fact builds a ClientHarness, signs in with its own phone
 * number, resolves view models from the harness container and executes their commands. It then
 * calls PumpUntil until the client's asynchronous work shows in a view model, in local storage or
 * in the server's state, which is read under State.Sync. The avatar fact runs under a
 * synchronization context that gathers failures of async void continuations and asserts there were
 * none.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using CyraTor.Data.Mapping.Resolvers;
using CyraTor.Data.Providers;
using CyraTor.Data.Providers.Social;
using CyraTor.Extensions;
using CyraTor.Infrastructure;
using CyraTor.Infrastructure.Events;
using CyraTor.Infrastructure.Models;
using CyraTor.Infrastructure.Resources;
using CyraTor.Infrastructure.Services;
using CyraTor.Infrastructure.ViewModels;
using CyraTor.Protocol.Application;
using CyraTor.Protocol.Security;
using CyraTor.Server;
using Google.ProtocolBuffers;
using Prism.Events;
using Unity;
using Xunit;

namespace CyraTor.Tests
{
    /// <summary>Jobs 14 to 17: avatar, settings, about and update, documents and the social sign-in postback.</summary>
    [Collection("Client")]
    public class AvatarAndSettingsTests
    {
        /// <summary>
        /// One server for every class in the "Client" collection. SignIn reuses the server user of
        /// a known phone, so facts that must not share a user use different numbers.
        /// </summary>
        private readonly StandInServer _server;

        /// <summary>
        /// xUnit passes the collection's single ServerFixture to each class in "Client", so the
        /// server starts only once for all of them.
        /// </summary>
        public AvatarAndSettingsTests(ServerFixture fixture)
        {
            _server = fixture.Server;
        }

        /// <summary>
        /// Gives the test a list that collects every payload of the selected event.
        /// ThreadOption.PublisherThread appends on whatever thread publishes, so the test reads the
        /// list only after pumping. The true argument keeps the subscription strongly referenced.
        /// </summary>
        private static List<T> Collect<T>(ClientHarness harness, Func<IEventAggregator, PubSubEvent<T>> select)
        {
            var seen = new List<T>();
            select(harness.Resolve<IEventAggregator>()).Subscribe(seen.Add, ThreadOption.PublisherThread, true);
            return seen;
        }

        /// <summary>
        /// Reads the server's record for uid while holding State.Sync, the same lock SignIn takes
        /// around server state.
        /// </summary>
        private User ServerUser(ulong uid)
        {
            lock (_server.State.Sync)
            {
                return _server.State.Users[uid];
            }
        }

        /// <summary>A white landscape photo with a blue patch in the lower right corner of its centred square.</summary>
        private static string WritePhoto(int width, int height)
        {
            // A new GUID name under the temp CyraTorTests folder, so no two facts write the same
            // file.
            var path = Path.Combine(Path.GetTempPath(), "CyraTorTests", Guid.NewGuid().ToString("N") + ".png");
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            using (var bitmap = new Bitmap(width, height))
            using (var g = Graphics.FromImage(bitmap))
            {
                g.Clear(Color.White);
                // For 3200 by 2000: side 2000 and left 600. The patch starts at x 600 + 2000 - 400
                // = 2200 and y 2000 - 400 = 1600 and is 400 square. It fills the lower-right fifth
                // of the centred 2000 square, which is the part a centre crop keeps.
                var side = Math.Min(width, height);
                var left = (width - side) / 2;
                g.FillRectangle(Brushes.Blue, left + side - side / 5, height - side / 5, side / 5, side / 5);
                // PNG is lossless, so the white and blue reach the client unchanged.
                bitmap.Save(path, ImageFormat.Png);
            }
            return path;
        }

        /// <summary>
        /// Mono's WindowsBase leaves Freezable.Freeze unimplemented, so showing a stored picture
        /// (DesktopExtensions.AsImageSource, run by the models' async void loaders) throws there, as it
        /// does not under WPF. Runs the body under a context that lets that one failure pass and
        /// reports any other failure of an async void method.
        /// </summary>
        private static void RunWithoutPictureDisplay(Action body)
        {
            var context = new PictureDisplayGapContext();
            // Kept so the finally block can put back whatever context the test thread had.
            var previous = SynchronizationContext.Current;
            SynchronizationContext.SetSynchronizationContext(context);
            try
            {
                body();
            }
            finally
            {
                // Restored even when the body throws, so later facts on this thread do not post to
                // a context nobody asserts on.
                SynchronizationContext.SetSynchronizationContext(previous);
            }
            // Checked only after the body returns. By then the pumps inside it have let the
            // loaders' continuations run and record their failures.
            Assert.Empty(context.Failures);
        }

        /// <summary>
        /// An exception leaving an async void method is raised through the context that method
        /// started on. Send runs every callback under this context and catches there, so such
        /// exceptions land in Failures and do not crash the process.
        /// </summary>
        private sealed class PictureDisplayGapContext : SynchronizationContext
        {
            /// <summary>
            /// Locked on write because Post runs callbacks on pool threads, several of which may
            /// fail at once.
            /// </summary>
            public readonly List<Exception> Failures = new List<Exception>();

            public override void Post(SendOrPostCallback callback, object state)
            {
                // Post must not run the callback inline, so it is queued to the pool and run there
                // through Send.
                ThreadPool.QueueUserWorkItem(_ => Send(callback, state));
            }

            public override void Send(SendOrPostCallback callback, object state)
            {
                var previous = Current;
                // Set as current so awaits inside the callback capture this context, and their
                // continuations and failures come back through Post and Send.
                SetSynchronizationContext(this);
                try
                {
                    callback(state);
                }
                catch (NotImplementedException e) when (e.StackTrace.Contains("AsImageSource"))
                {
                }
                catch (Exception e)
                {
                    lock (Failures)
                    {
                        Failures.Add(e);
                    }
                }
                finally
                {
                    // Puts back the pool thread's previous context so the thread is left as it was
                    // found.
                    SetSynchronizationContext(previous);
                }
            }
        }

        /// <summary>
        /// Picks a 3200 by 2000 photo and expects a 1500 square crop with the blue corner kept.
        /// After the profile is saved, the server holds both files, and they decrypt to the stored
        /// bytes.
        /// </summary>
        [Fact]
        public void AvatarPickedFromAFileIsCroppedUploadedAndSetOnTheOwnProfile()
        {
            RunWithoutPictureDisplay(() =>
            {
                var photo = WritePhoto(3200, 2000);
                using (var harness = new ClientHarness())
                {
                    harness.SignIn(_server, "+16502531401");
                    var uid = harness.UserId;
                    var storage = harness.Resolve<IStorageProvider>();
                    // Subscribed before any command runs, so the AvatarChangedEvent for this uid
                    // cannot be missed.
                    var changed = Collect(harness, e => e.GetEvent<AvatarChangedEvent>());
                    var profile = harness.Resolve<ProfilePageViewModel>();
                    profile.Initialize(uid);
                    profile.EditCommand.Execute(null);

                    var avatar = harness.Resolve<AvatarPageViewModel>();
                    avatar.Initialize(uid, true);
                    // TestDevice.PickSingleFileAsync returns this path, so the device command
                    // reads the photo with no dialog.
                    harness.Device.PickedFile = photo;
                    avatar.LoadFromDeviceCommand.Execute(null);
                    // Waits for both the event and the profile model. PumpUntil stops after ten
                    // seconds without failing, so the assertion below reports a timeout.
                    ClientHarness.PumpUntil(() => changed.Contains(uid) && profile.Model.HasAvatar);
                    Assert.Contains(uid, changed);

                    // The centred square of the photo, scaled down to at most 1500 pixels.
                    var key = AvatarResolver.GetAvatarUrl(uid, true);
                    var picked = storage.ImageRepository.GetImage(key);
                    // Until the upload, the stored image's remote address is the same as its local
                    // one.
                    Assert.Equal(picked.LocalUri, picked.RemoteUrl);
                    using (var image = new Bitmap(new MemoryStream(picked.Data.ToByteArray())))
                    {
                        // A 2000 square scaled by 0.75 gives 1500. The 400 pixel patch becomes x
                        // and y 1200 to 1500, so pixel 1490,1490 lies inside it.
                        Assert.Equal(new Size(1500, 1500), image.Size);
                        var corner = image.GetPixel(1490, 1490);
                        // Loose bounds allow for colour blending from the scaling.
                        Assert.True(corner.B > 200 && corner.R < 80, "corner " + corner);
                    }

                    profile.SaveCommand.Execute(true);
                    // Saving uploads first and then sets the avatar, so the wait is for the server
                    // user's Avatar field.
                    ClientHarness.PumpUntil(() => ServerUser(uid).Avatar != null);
                    var set = ServerUser(uid).Avatar;
                    Assert.NotNull(set);

                    // Both files went through the upload socket, encrypted under the key the avatar carries.
                    var uploaded = storage.ImageRepository.GetImage(key);
                    Assert.Equal(set.AvatarUrl, uploaded.RemoteUrl);
                    Assert.Equal(set.ThumbAvatarUrl, uploaded.ThumbRemoteUrl);
                    var security = harness.Resolve<ISecurityService>();
                    // The server keeps files under the part of the URL after its FileBaseUrl
                    // prefix.
                    var file = _server.State.GetFile(set.AvatarUrl.Substring(_server.State.FileBaseUrl.Length));
                    // The server's copy, decrypted with the key in the avatar record, must equal
                    // the bytes stored before the upload.
                    Assert.Equal(picked.Data.ToByteArray(), security.Decrypt(file, new EncryptionKey(set.EncryptionKey.ToByteArray())));
                    var thumb = _server.State.GetFile(set.ThumbAvatarUrl.Substring(_server.State.FileBaseUrl.Length));
                    Assert.Equal(picked.ThumbData.ToByteArray(), security.Decrypt(thumb, new EncryptionKey(set.EncryptionKey.ToByteArray())));

                    // An avatar record without file addresses has no files.
                    Assert.False(PBAvatar.CreateBuilder().SetAvatarUrl("").SetThumbAvatarUrl("").SetEncryptionKey(ByteString.Empty).Build().IsExistsAsync().Result);
                }
                // Deleted only after the harness is disposed.
                File.Delete(photo);
            });
        }

        /// <summary>The device double with media hardware; everything else answers as the harness's device.</summary>
        private class MediaDevice : IDeviceInfoProvider
        {
            /// <summary>
            /// Every member except GetHardware answers from this device. That includes PickedFile,
            /// read at call time, so a file set on the harness device later still works.
            /// </summary>
            private readonly TestDevice _device;

            public MediaDevice(TestDevice device)
            {
                _device = device;
            }

            public string SystemFamily { get { return _device.SystemFamily; } }
            public string SystemVersion { get { return _device.SystemVersion; } }
            public string SystemArchitecture { get { return _device.SystemArchitecture; } }
            public string DeviceManufacturer { get { return _device.DeviceManufacturer; } }
            public string DeviceModel { get { return _device.DeviceModel; } }
            public string DeviceName { get { return _device.DeviceName; } }
            public string DeviceId { get { return _device.DeviceId; } }
            public double DeviceWidth { get { return _device.DeviceWidth; } }
            public double DeviceHeight { get { return _device.DeviceHeight; } }
            public string PickSingleFolderAsync(string path) { return path; }
            public string PickSingleFileAsync(FileTypes fileType) { return _device.PickedFile; }

            /// <summary>
            /// Only microphones are offered: two, with Mic A current, so the media page starts on
            /// Mic A. Any other hardware type gets an empty list.
            /// </summary>
            public IList<HardwareModel> GetHardware(HardwareTypes type)
            {
                if (type != HardwareTypes.Microphone)
                {
                    return new List<HardwareModel>();
                }
                return new List<HardwareModel>
                {
                    new HardwareModel { Name = "Mic A", Type = type, IsCurrent = true },
                    new HardwareModel { Name = "Mic B", Type = type },
                };
            }
        }

        [Fact]
        public void MediaChoicesAreSavedPerDeviceAndShownAgainWhenSettingsReopen()
        {
            using (var harness = new ClientHarness())
            {
                harness.SignIn(_server, "+16502531501");
                // Registered after sign-in, so it replaces the harness's device for view models
                // resolved from now on, including the settings window below.
                harness.Container.RegisterInstance<IDeviceInfoProvider>(new MediaDevice(harness.Device));

                var settings = harness.Resolve<SettingsWindowViewModel>();
                // The fact waits for the devices page to fill before it uses the media page.
                ClientHarness.PumpUntil(() => settings.DevicesPage.Devices.Count > 0);
                var media = settings.MediaPage;
                Assert.Equal("Mic A", media.SelectedMicrophone.Name);
                // Volumes are kept per microphone: 20 is set while Mic A is selected, and 80 after
                // the switch to Mic B.
                media.MicrophoneVolume = 20;
                media.SelectedMicrophone = media.Microphones.Single(m => m.Name == "Mic B");
                media.MicrophoneVolume = 80;
                // Storage is read right after Dispose, so the choices must be written by the time
                // it returns.
                settings.Dispose();

                var stored = harness.Resolve<IStorageProvider>().SettingsRepository.GetSettings<ATDeviceSettings, ATDeviceSettings.Builder>();
                Assert.Equal("Mic B", stored.Microphone);
                Assert.Equal(20u, stored.Microphones.MicrophoneList.Single(m => m.MicrophoneId == "Mic A").MicrophoneVolume);
                Assert.Equal(80u, stored.Microphones.MicrophoneList.Single(m => m.MicrophoneId == "Mic B").MicrophoneVolume);

                // A second window model reads the stored settings again, so it must select Mic B
                // with Mic B's 80.
                var reopened = harness.Resolve<SettingsWindowViewModel>();
                ClientHarness.PumpUntil(() => reopened.DevicesPage.Devices.Count > 0);
                Assert.Equal("Mic B", reopened.MediaPage.SelectedMicrophone.Name);
                Assert.Equal(80u, reopened.MediaPage.MicrophoneVolume);
            }
        }

        [Fact]
        public void DevicesPageListsTheAccountsDevicesAndDeletesAnotherOne()
        {
            const string phone = "+16502531502";
            // A first install signs in with the same phone and is disposed. This leaves the
            // account with a second device on the server that is not the current one.
            var first = new ClientHarness();
            using (first)
            {
                first.SignIn(_server, phone);
            }
            using (var harness = new ClientHarness())
            {
                harness.SignIn(_server, phone);
                var uid = harness.UserId;
                var page = harness.Resolve<SettingsWindowViewModel>().DevicesPage;
                ClientHarness.PumpUntil(() => page.Devices.Count == 2);
                Assert.Equal(2, page.Devices.Count);
                var current = page.Devices.Single(d => d.IsCurrent);
                var other = page.Devices.Single(d => !d.IsCurrent);
                // The other device's country is shown from its stored record.
                Assert.Equal("United States", other.Country);
                var stored = harness.Resolve<IStorageProvider>().DeviceRepository.GetDevice(other.DeviceId.ToString());
                // A stored device whose country is empty maps to an empty Country, not to a
                // looked-up name.
                Assert.Equal("", AutoMapper.Mapper.Map<DeviceModel>(stored.ToBuilder().SetCountry("").Build()).Country);

                page.DeleteDeviceCommand.Execute(other);
                ClientHarness.PumpUntil(() => page.Devices.Count == 1);

                // The same current device object remains, alone.
                Assert.Equal(new[] { current }, page.Devices);
                lock (_server.State.Sync)
                {
                    // On the server only the current device is left for this account.
                    Assert.Equal(new[] { current.DeviceId }, _server.State.Devices.Values.Where(d => d.Uid == uid).Select(d => d.DeviceId));
                }
                // The deleted device is also removed from local storage.
                Assert.Null(harness.Resolve<IStorageProvider>().DeviceRepository.GetDevice(other.DeviceId.ToString()));
            }
        }

        [Fact]
        public void BlockedPageUnblocksOneUserAndDeletesAnother()
        {
            const string phone = "+16502531503";
            var uid = _server.CreateUser(phone, "Own", "User");
            var unblocked = _server.CreateUser("+16502531504", "Una", "Blocked");
            var deleted = _server.CreateUser("+16502531505", "Del", "Blocked");
            // Each peer is put into the contact list and then the blocked list on the server, so
            // both show on the page as blocked contacts.
            foreach (var peer in new[] { unblocked, deleted })
            {
                _server.RequestAs(uid, PBMessageType.AddUserToListRequest, PBAddUserToListRequest.CreateBuilder().SetLid((int)PBUserListId.Contacts).SetUid(peer).Build());
                _server.RequestAs(uid, PBMessageType.AddUserToListRequest, PBAddUserToListRequest.CreateBuilder().SetLid((int)PBUserListId.Blocked).SetUid(peer).Build());
            }
            using (var harness = new ClientHarness())
            {
                harness.SignIn(_server, phone);
                var settings = harness.Resolve<SettingsWindowViewModel>();
                ClientHarness.PumpUntil(() => settings.DevicesPage.Devices.Count > 0);
                var page = settings.BlockedPage;
                // Sorted first, because the page's order is not what is checked.
                Assert.Equal(new[] { unblocked, deleted }, page.BlockedContacts.Select(c => c.ContactId).OrderBy(id => id));

                page.UnblockUserCommand.Execute(page.BlockedContacts.Single(c => c.ContactId == unblocked));
                ClientHarness.PumpUntil(() => !ServerUser(uid).List(PBUserListId.Blocked).Contains(unblocked));
                var row = page.BlockedContacts.Single(c => c.ContactId == deleted);
                page.DeleteUserCommand.Execute(row);
                // The wait covers both the server's Deleted list and the row's IsInContactList
                // flag, which are updated separately.
                ClientHarness.PumpUntil(() => ServerUser(uid).List(PBUserListId.Deleted).Contains(deleted) && !row.IsInContactList);

                lock (_server.State.Sync)
                {
                    Assert.Equal(new[] { deleted }, ServerUser(uid).List(PBUserListId.Blocked));
                    // Contacts keep the support user, which the server adds, and the unblocked
                    // peer. The deleted peer has left the list.
                    Assert.Equal(new[] { ServerState.SupportUid, unblocked }, ServerUser(uid).List(PBUserListId.Contacts));
                    Assert.Equal(new[] { deleted }, ServerUser(uid).List(PBUserListId.Deleted));
                }
                // The deleted user is still blocked, so its row stays, no longer a contact.
                Assert.Equal(new[] { row }, page.BlockedContacts);
                Assert.False(row.IsInContactList);
                // The unblocked peer is also removed from the locally stored blocked list.
                Assert.DoesNotContain(unblocked, harness.Resolve<IStorageProvider>().GetUserList(PBUserListId.Blocked));
            }
        }

        [Fact]
        public void AboutShowsTheVersionFindsOnlyANewerUpdateAndDownloadsIt()
        {
            // An installer of 50000 bytes counting 0 to 255 over and over, under a fresh name.
            var installer = Path.Combine(Path.GetTempPath(), "CyraTorTests", "setup-" + Guid.NewGuid().ToString("N") + ".exe");
            Directory.CreateDirectory(Path.GetDirectoryName(installer));
            File.WriteAllBytes(installer, Enumerable.Range(0, 50000).Select(i => (byte)i).ToArray());
            var version = "1.1.0." + new Random().Next(1, 60000);
            // The desktop settings' UpdateUri points at /update on the mux address of this machine.
            var settings = (System.Configuration.ApplicationSettingsBase)typeof(Desktop.UpdateService).Assembly
                .GetType("CyraTor.Desktop.Properties.Settings").GetProperty("Default").GetValue(null);
            // Set on the in-memory default settings only, so the update service resolved below
            // asks this machine's server.
            settings["UpdateUri"] = "http://" + ServerFixture.Host + "/update";
            _server.UpdateFile = installer;
            // The server first publishes the running version.
            _server.UpdateVersion = "1.0.0.0";
            try
            {
                using (var harness = new ClientHarness())
                {
                    var updates = harness.Resolve<Desktop.UpdateService>();
                    // Registered as the instance, so every about model gets this same service, and
                    // the fact can read its IsDownloaded.
                    harness.Container.RegisterInstance<IUpdateService>(updates);

                    // The running version published is no update, and the button downloads nothing.
                    var current = harness.Resolve<AboutWindowViewModel>();
                    // HasUpdate stays null until the check answers, so a value means the check
                    // finished.
                    ClientHarness.PumpUntil(() => current.HasUpdate.HasValue);
                    Assert.False(current.HasUpdate);
                    Assert.Null(current.NewVersion);
                    current.UpdateCommand.Execute(null);
                    // With no update, the command leaves IsDownloaded null.
                    Assert.Null(updates.IsDownloaded);

                    // A new about model checks again and now finds the random newer version.
                    _server.UpdateVersion = version;
                    var about = harness.Resolve<AboutWindowViewModel>();
                    ClientHarness.PumpUntil(() => about.NewVersion != null);
                    Assert.Equal("1.0.0.0", about.Version);
                    Assert.Equal(version, about.NewVersion);
                    Assert.True(about.HasUpdate);
                    Assert.Null(about.IsDownloaded);

                    about.UpdateCommand.Execute(null);
                    ClientHarness.PumpUntil(() => about.IsDownloaded == true);
                    Assert.True(about.IsDownloaded);
                    Assert.True(updates.IsDownloaded);
                    // After the download, the button offers setup, in upper case.
                    Assert.Equal(AppResources.SettingsUpdateButtonSetup.ToUpper(), about.ButtonText);
                }
            }
            finally
            {
                // Restored in finally so later facts see no update file on the shared server.
                _server.UpdateFile = null;
                File.Delete(installer);
            }
        }

        [Fact]
        public void DocumentsOpenByTypeAndTheSignInPostbackReachesTheSocialProviderWhichTheServerRefuses()
        {
            using (var harness = new ClientHarness())
            {
                harness.SignIn(_server, "+16502531701");
                harness.Resolve<IShellContext>();
                var document = harness.Resolve<DocumentWindowViewModel>();
                // A plain document takes its title from its type.
                document.Initialize("Terms");
                Assert.Equal("Terms", document.Title);

                var social = harness.Resolve<ISocialInfoProvider>();
                // Not awaited. The task stays pending until a browser postback arrives.
                var signIn = social.AuthorizeAsync(ContactTypes.Facebook);
                // The sign-in asks for a "Browser" navigation whose parameters give the document
                // type and the address to open.
                ClientHarness.PumpUntil(() => harness.Navigation.Requests.Any(r => r.Key == "Browser"));
                var browser = harness.Navigation.Requests.Single(r => r.Key == "Browser").Value;
                Assert.Equal(DocumentTypes.Facebook, browser["Document"]);
                var page = harness.Resolve<DocumentWindowViewModel>();
                page.Initialize(browser["Document"].ToString(), (string)browser["Uri"]);
                Assert.Equal("Facebook", page.Title);

                // A page without a token keeps the sign-in waiting; the token page goes to the server.
                var postbacks = harness.Resolve<IEventAggregator>().GetEvent<BrowserUriPostbackEvent>();
                postbacks.Publish(new BrowserUriPostbackEventArgs { Uri = "https://www.facebook.com/login.php", Content = string.Empty });
                // A page without a token must leave the sign-in pending for at least half a
                // second.
                Assert.False(signIn.Wait(500));
                postbacks.Publish(new BrowserUriPostbackEventArgs { Uri = "https://www.facebook.com/connect/login_success.html#access_token=abc&expires_in=3600", Content = string.Empty });

                Assert.True(signIn.Wait(10000));
                // The server refuses the token. The sign-in reports InvalidExternalContact, shows
                // one notification and keeps no stored authorization data.
                Assert.Equal(ErrorTypes.InvalidExternalContact, signIn.Result.Error);
                Assert.Single(harness.Notifications.Shown);
                Assert.Equal(string.Empty, harness.Resolve<IStorageProvider>().GetSocialAuthorizationData(ContactTypes.Facebook));
            }
        }

        [Fact]
        public void ClosingTheSignInBrowserCancelsTheSocialSignIn()
        {
            using (var harness = new ClientHarness())
            {
                harness.SignIn(_server, "+16502531702");
                harness.Resolve<IShellContext>();
                var signIn = harness.Resolve<ISocialInfoProvider>().AuthorizeAsync(ContactTypes.Vk);
                ClientHarness.PumpUntil(() => harness.Navigation.Requests.Any(r => r.Key == "Browser"));
                // What the document window publishes when it closes while a sign-in waits.
                harness.Resolve<IEventAggregator>().GetEvent<BrowserUriPostbackEvent>()
                    .Publish(new BrowserUriPostbackEventArgs { Uri = @"http:\\social.com\empty", Content = string.Empty });

                // This postback ends the sign-in as Canceled, with no notification, unlike the
                // refused token in the fact above.
                Assert.True(signIn.Wait(10000));
                Assert.Equal(ErrorTypes.Canceled, signIn.Result.Error);
                Assert.Empty(harness.Notifications.Shown);
            }
        }
    }
}
