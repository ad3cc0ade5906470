/*
 * Tests that changes a peer makes on the server reach the signed-in client through
 * NotificationCenter. Each test signs in, subscribes collecting lists to Prism events and starts
 * the notification listener. It then makes the server run a request as the peer through RequestAs
 * and pumps until the expected event arrives. Finally it checks what the client stored. The
 * listener is stopped in a finally block, so its pull loop ends even when an assertion fails.
 */
using System.Collections.Generic;
using System.Linq;
using CyraTor.Data.Extensions;
using CyraTor.Data.Providers;
using CyraTor.Infrastructure;
using CyraTor.Infrastructure.Events;
using CyraTor.Protocol.Application;
using CyraTor.Server;
using Google.ProtocolBuffers;
using Prism.Events;
using Xunit;

namespace CyraTor.Tests
{
    /// <summary>
    /// Changes made on the server by a peer reach the client through the NotificationCenter pull
    /// loop, which stores them and publishes their events.
    /// </summary>
    [Collection("Client")]
    public class NotificationTests
    {
        /// <summary>
        /// This is the collection fixture's server, shared with every other test in the "Client"
        /// collection.
        /// </summary>
        private readonly StandInServer _server;

        public NotificationTests(ServerFixture fixture)
        {
            _server = fixture.Server;
        }

        /// <summary>
        /// Subscribes with ThreadOption.PublisherThread and keepSubscriberReferenceAlive set to
        /// true. The list is filled on whichever thread publishes, and the subscription is held
        /// strongly, so it survives while the test waits.
        /// </summary>
        private static List<T> Collect<T>(ClientHarness harness, PubSubEvent<T> pubSubEvent)
        {
            var seen = new List<T>();
            pubSubEvent.Subscribe(seen.Add, ThreadOption.PublisherThread, true);
            return seen;
        }

        [Fact]
        public void APeersMessageIsPulledStoredAsReceivedAndPublished()
        {
            var peer = _server.CreateUser("+16502557101", "Hal", "Peer");
            using (var harness = new ClientHarness())
            {
                // Signing in with the peer's id makes the peer one of the user's contacts.
                harness.SignIn(_server, "+16502557100", peer);
                var storage = harness.Resolve<IStorageProvider>();
                var events = harness.Resolve<IEventAggregator>();
                var messages = Collect(harness, events.GetEvent<NewMessageEvent>());
                var notifications = harness.Resolve<NotificationCenter>();
                // Listening starts only after all collectors are subscribed, so none of them can
                // miss the first published event.
                notifications.StartListenForNotifications();
                try
                {
                    // The peer sends a private message to the signed-in user. The content is a
                    // serialized PBMessageContent, and the encryption stamp is empty.
                    _server.RequestAs(peer, PBMessageType.SendMessageRequest, PBSendMessageRequest.CreateBuilder().SetDest(harness.UserId).SetIsPrivate(true)
                        .SetContent(PBMessageContent.CreateBuilder().SetText("are you there?").Build().ToByteString()).SetEncryptionStamp(ByteString.Empty).Build());
                    ClientHarness.PumpUntil(() => messages.Count == 1);

                    // Exactly one message is stored under the peer's dialog, with status Received.
                    // The test parses it back and matches its Mid against the published event.
                    var stored = Assert.Single(storage.GetMessageList(peer));
                    Assert.Equal(ATMessage.Types.ATMessageStatus.Received, stored.Status);
                    Assert.Equal("are you there?", PBMessageContent.ParseFrom(stored.Message.Content).Text);
                    Assert.Equal(stored.Mid, Assert.Single(messages).Mid);
                    // The dialog's latest-message text is updated as well.
                    Assert.Equal("are you there?", storage.DialogRepository.GetDialog(peer).Message);
                }
                finally
                {
                    notifications.StopListenForNotifications();
                }
            }
        }

        [Fact]
        public void APeersGroupAndRenameAndProfileChangeAreStoredAndPublished()
        {
            var peer = _server.CreateUser("+16502557111", "Ida", "Peer");
            using (var harness = new ClientHarness())
            {
                harness.SignIn(_server, "+16502557110", peer);
                // The peer adds the signed-in user to its own contact list on the server, before
                // the listener starts.
                _server.RequestAs(peer, PBMessageType.AddUserToListRequest, PBAddUserToListRequest.CreateBuilder().SetLid((int)PBUserListId.Contacts).SetUid(harness.UserId).Build());
                var storage = harness.Resolve<IStorageProvider>();
                var events = harness.Resolve<IEventAggregator>();
                var dialogs = Collect(harness, events.GetEvent<NewDialogEvent>());
                var groups = Collect(harness, events.GetEvent<GroupProfileUpdatedEvent>());
                var profiles = Collect(harness, events.GetEvent<ProfileUpdatedEvent>());
                var notifications = harness.Resolve<NotificationCenter>();
                notifications.StartListenForNotifications();
                try
                {
                    // The raw reply's Message bytes are parsed as PBCreateGroupResponse. The
                    // group's Gid is also the dialog id the client stores and publishes.
                    var created = PBCreateGroupResponse.ParseFrom(_server.RequestAs(peer, PBMessageType.CreateGroupRequest,
                        PBCreateGroupRequest.CreateBuilder().AddMember(harness.UserId).SetEncryptionStamp(ByteString.Empty).Build()).Message).Group;
                    ClientHarness.PumpUntil(() => dialogs.Any(d => d.Did == created.Gid));
                    Assert.True(storage.DialogRepository.GetDialog(created.Gid).Group.Members.MemberList.Contains(harness.UserId));

                    _server.RequestAs(peer, PBMessageType.SetGroupTitleRequest, PBSetGroupTitleRequest.CreateBuilder().SetGid(created.Gid).SetTitle(ByteString.CopyFromUtf8("Trip")).Build());
                    ClientHarness.PumpUntil(() => groups.Any());
                    Assert.Equal("Trip", storage.DialogRepository.GetDialog(created.Gid).Group.Title.ToStringUtf8());
                    // Exactly one GroupProfileUpdatedEvent arrives, and its author is the peer who
                    // set the title.
                    Assert.Equal(peer, groups.Single().Author);

                    _server.RequestAs(peer, PBMessageType.SetUserNameRequest, PBSetUserNameRequest.CreateBuilder()
                        .SetFullName(PBUserFullName.CreateBuilder().SetFirstName("Ida").SetLastName("Renamed").SetCompanyName("")).Build());
                    // The pump filters on the peer's uid, so profile events for other users do not
                    // end the wait.
                    ClientHarness.PumpUntil(() => profiles.Any(p => p.Profile.Uid == peer));
                    Assert.Equal("Renamed", storage.DialogRepository.GetContact(peer).GlobalFullName.LastName);
                }
                finally
                {
                    notifications.StopListenForNotifications();
                }
            }
        }

        [Fact]
        public void ASecondDeviceGetsTheDeletionOfAChatItNeverStoredAndStillTheNextMessage()
        {
            const string phone = "+16502557120";
            // The user's device on the server side is the first one; the harness signs in as the second.
            var own = _server.CreateUser(phone, "Own", "User");
            var peer = _server.CreateUser("+16502557121", "Jay", "Peer");
            // Signing in with the same phone number registers the harness as the user's second
            // device.
            using (var harness = ClientHarness.SignedIn(_server, phone))
            {
                var events = harness.Resolve<IEventAggregator>();
                var failures = Collect(harness, events.GetEvent<UnhandledExceptionEvent>());
                var messages = Collect(harness, events.GetEvent<NewMessageEvent>());
                var notifications = harness.Resolve<NotificationCenter>();
                notifications.StartListenForNotifications();
                try
                {
                    // Deleting the chat on all devices reaches this device, which never stored
                    // that chat. Handling the deletion publishes an UnhandledExceptionEvent, and
                    // the test waits for it.
                    _server.RequestAs(own, PBMessageType.DeleteChatRequest, PBDeleteChatRequest.CreateBuilder().SetDest(peer).SetIsPrivate(true)
                        .SetOnAllDevices(true).SetTimestamp(CTime.CTNow).Build());
                    ClientHarness.PumpUntil(() => failures.Any());
                    // A message sent after that failure must still be pulled and published, so the
                    // loop keeps running after the error.
                    _server.RequestAs(peer, PBMessageType.SendMessageRequest, PBSendMessageRequest.CreateBuilder().SetDest(own).SetIsPrivate(true)
                        .SetContent(PBMessageContent.CreateBuilder().SetText("still there?").Build().ToByteString()).SetEncryptionStamp(ByteString.Empty).Build());
                    ClientHarness.PumpUntil(() => messages.Any());

                    Assert.Equal("still there?", PBMessageContent.ParseFrom(Assert.Single(messages).Message.Content).Text);
                    // The later message adds no failure of its own.
                    Assert.Single(failures);
                }
                finally
                {
                    notifications.StopListenForNotifications();
                }
            }
        }
    }
}
