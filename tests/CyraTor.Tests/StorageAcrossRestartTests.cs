/*
 * Checks that file-system storage written by one run of an install is read back by the next run
 * and wiped when another account signs in on it. The server is seeded with the user and a contact,
 * and a PNG avatar is created in a temporary file. The first harness signs in, sends a message and
 * stores the avatar. A second harness over the same Device and Folder reads every repository,
 * reconnects and logs out, and a third signs in as another number and finds the first account's
 * data gone.
 */
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using CyraTor.Data.Extensions;
using CyraTor.Data.Mapping.Resolvers;
using CyraTor.Data.Providers;
using CyraTor.Infrastructure;
using CyraTor.Infrastructure.Extensions;
using CyraTor.Infrastructure.ViewModels;
using CyraTor.Protocol.Application;
using CyraTor.Server;
using Prism.Regions;
using Prism.Unity;
using Xunit;

namespace CyraTor.Tests
{
    /// <summary>Job 18: the file-system storage read back by the same install after a restart, and cleared for another account.</summary>
    [Collection("Client")]
    public class StorageAcrossRestartTests
    {
        private readonly StandInServer _server;

        public StorageAcrossRestartTests(ServerFixture fixture)
        {
            _server = fixture.Server;
        }

        /// <summary>
        /// Reads the stored ATUserSettings record. It is used after the restart, after logout and
        /// for the next account.
        /// </summary>
        private static ATUserSettings UserSettings(IStorageProvider storage)
        {
            return storage.SettingsRepository.GetSettings<ATUserSettings, ATUserSettings.Builder>();
        }

        /// <summary>The files of the chat's message store, in the install's data folder.</summary>
        private static string[] MessageFiles(ClientHarness harness, ulong dialogId)
        {
            // Message files live under Folder, then Data, then the device name, then the dialog
            // id. A missing folder gives an empty array, so the emptiness check passes once the
            // folder is deleted.
            var folder = Path.Combine(harness.Folder, "Data", harness.Device.DeviceName, dialogId.ToString());
            return Directory.Exists(folder) ? Directory.GetFiles(folder, "*", SearchOption.AllDirectories) : new string[0];
        }

        [Fact]
        public void StoredSettingsDialogsMessagesDevicesAndImagesAreReadBackAfterARestartAndClearedForTheNextAccount()
        {
            const string phone = "+16502531800";
            var uid = _server.CreateUser(phone, "Own", "User");
            var peer = _server.CreateUser("+16502531801", "Rita", "Restart");
            // Acting as uid, puts peer into that user's Contacts list on the server.
            _server.RequestAs(uid, PBMessageType.AddUserToListRequest, PBAddUserToListRequest.CreateBuilder()
                .SetLid((int)PBUserListId.Contacts).SetUid(peer).Build());
            // A GUID file name under the temp folder keeps repeated runs apart. A blank 300 by 300
            // bitmap is saved as the avatar source.
            var photo = Path.Combine(Path.GetTempPath(), "CyraTorTests", System.Guid.NewGuid().ToString("N") + ".png");
            Directory.CreateDirectory(Path.GetDirectoryName(photo));
            using (var bitmap = new Bitmap(300, 300))
            {
                bitmap.Save(photo, ImageFormat.Png);
            }
            // imageKey is the key under which peer's avatar is looked up in the image repository.
            var imageKey = AvatarResolver.GetAvatarUrl(peer, true);

            var first = new ClientHarness { KeepData = true };
            ATMessage sent;
            ATImage image;
            using (first)
            {
                first.SignIn(_server, phone);
                var actionCenter = first.Resolve<ActionCenter>();
                sent = actionCenter.SendMessage(peer, "still here after a restart").Result;
                // Waiting here makes sure the avatar is stored before GetImage reads it.
                actionCenter.UpdateAvatar(photo, peer, true).Wait();
                image = first.Resolve<IStorageProvider>().ImageRepository.GetImage(imageKey);
                Assert.NotNull(image);
            }
            // With the source photo deleted, the image read after the restart can only come from
            // storage.
            File.Delete(photo);

            // KeepData is set again so the third harness still finds this install's data to clear.
            var again = new ClientHarness(first.Device, first.Folder) { KeepData = true };
            using (again)
            {
                // A new storage provider reads what the first run wrote.
                var storage = again.Resolve<IStorageProvider>();
                var settings = UserSettings(storage);
                Assert.Equal(uid, settings.Uid);
                Assert.True(settings.Authorize);
                // The own profile and the device settings sit in the same settings repository,
                // each keyed by its message type.
                Assert.Equal(uid, storage.SettingsRepository.GetSettings<PBProfile, PBProfile.Builder>().Uid);
                Assert.NotNull(storage.SettingsRepository.GetSettings<ATDeviceSettings, ATDeviceSettings.Builder>());
                Assert.Equal(peer, storage.DialogRepository.GetDialog(peer).Did);
                // Single fails if the sent message is missing from the stored list or appears
                // twice.
                var read = storage.GetMessageList(peer).Single(m => m.Mid == sent.Mid);
                Assert.Equal(sent.Message.Content, read.Message.Content);
                Assert.NotEmpty(MessageFiles(first, peer));
                Assert.NotNull(storage.DeviceRepository.GetDevice(settings.DeviceId.ToString()));
                // The image bytes equal those the first run stored.
                Assert.Equal(image.Data, storage.ImageRepository.GetImage(imageKey).Data);

                // The stored session signs in again; a plain logout keeps the stored chats.
                Assert.True(again.ConnectAsync().Result.Success);
                Assert.True(again.Resolve<CyraTorClient>().IsAuthorized);
                again.Container.RegisterTypeForNavigation<Views.RegistrationPage>();
                var regions = again.Resolve<IRegionManager>();
                new System.Windows.Application();
                // Logout goes through the navigation view model's command. The method then pumps
                // until some view is active in MainRegion.
                again.Resolve<NavigationPageViewModel>().LogoutCommand.Execute(null);
                ClientHarness.PumpUntil(() => regions.Regions["MainRegion"].ActiveViews.Any());
                // Logout clears the Authorize flag but keeps the stored dialog.
                Assert.False(UserSettings(storage).Authorize);
                Assert.NotNull(storage.DialogRepository.GetDialog(peer));
            }

            // Another account signing in on the same install clears the first one's data.
            using (var next = new ClientHarness(first.Device, first.Folder))
            {
                // This harness shares the device and folder but signs in with a different number.
                next.SignIn(_server, "+16502531802");
                var storage = next.Resolve<IStorageProvider>();
                Assert.NotEqual(uid, UserSettings(storage).Uid);
                Assert.Null(storage.DialogRepository.GetDialog(peer));
                Assert.Empty(storage.GetMessageList(peer));
                Assert.Null(storage.ImageRepository.GetImage(imageKey));
                // first's folder and device are the ones next uses, so this shows the message
                // store on disk is gone.
                Assert.Empty(MessageFiles(first, peer));
            }
        }
    }
}
