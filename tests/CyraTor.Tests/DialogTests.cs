/*
 * Drives the client's chat features end to end against the StandInServer held by the shared
 * "Client" collection fixture. Each test creates its own peer users on that server and signs in a
 * new ClientHarness with those peers as contacts. It then resolves view models and services from
 * the harness, sets properties and executes commands, and waits with PumpUntil for the
 * asynchronous effect. Results are checked on both sides: in the client's IStorageProvider, and in
 * the server's State, whose per-user notification queues are read through Queue under the state's
 * lock. Collect records published Prism events, and tests that need pushed updates start
 * NotificationCenter listening and stop it in a finally block.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AutoMapper;
using CyraTor.Data.Extensions;
using CyraTor.Data.Providers;
using CyraTor.Extensions;
using CyraTor.Infrastructure;
using CyraTor.Infrastructure.Events;
using CyraTor.Infrastructure.Models;
using CyraTor.Infrastructure.Services;
using CyraTor.Infrastructure.ViewModels;
using CyraTor.Protocol.Application;
using CyraTor.Server;
using Google.ProtocolBuffers;
using Prism.Events;
using Prism.Regions;
using Xunit;

namespace CyraTor.Tests
{
    /// <summary>
    /// The chat jobs: the dialogs list, creating a chat, sending and reading messages, chat
    /// encryption and the group profile, each against a peer user on the server stand-in.
    /// </summary>
    [Collection("Client")]
    public class DialogTests
    {
        /// <summary>
        /// One server instance is shared by every test in the collection, so each test registers
        /// users with its own distinct phone numbers and looks groups up by creator or id rather
        /// than assuming an empty server.
        /// </summary>
        private readonly StandInServer _server;

        public DialogTests(ServerFixture fixture)
        {
            _server = fixture.Server;
        }

        /// <summary>Signs in and adds the peers to the contacts, as a profile page does.</summary>
        internal static void Open(DialogDependentViewModel<DialogModel> page, ulong dialogId)
        {
            // Feeds the page the same navigation it gets at runtime: a NavigationContext whose
            // only parameter is "DialogId", from which OnNavigatedTo loads the chat. The
            // navigation service and URI are null because the pages read only the parameters.
            page.OnNavigatedTo(new NavigationContext(null, new NavigationParameters { { "DialogId", dialogId } }));
        }

        /// <summary>
        /// Returns the notifications the server has queued for user uid that have the given type,
        /// compared as the uint the server stores. The copy is taken with ToList while holding
        /// State.Sync, so callers can enumerate it after the lock is released while server threads
        /// keep appending. An unknown uid throws from the dictionary indexer.
        /// </summary>
        internal static List<PBBaseMessage> Queue(StandInServer server, ulong uid, PBMessageType type)
        {
            lock (server.State.Sync)
            {
                return server.State.Users[uid].Notifications.Where(n => n.Type == (uint)type).ToList();
            }
        }

        private static List<T> Collect<T>(ClientHarness harness, Func<IEventAggregator, PubSubEvent<T>> select)
        {
            // The returned list fills as events are published, so a test creates it before the
            // action it watches and asserts on it afterwards.
            var seen = new List<T>();
            // PublisherThread runs seen.Add synchronously on the publishing thread, so the event
            // is in the list once the publish call returns. The final true keeps a strong
            // reference, so the subscription is not dropped by garbage collection during the test.
            select(harness.Resolve<IEventAggregator>()).Subscribe(seen.Add, ThreadOption.PublisherThread, true);
            return seen;
        }

        [Fact]
        public void DialogsListShowsSearchesOpensMarksClearsAndDeletesChats()
        {
            var peer = _server.CreateUser("+16502557001", "Dana", "Peer");
            using (var harness = new ClientHarness())
            {
                harness.SignIn(_server, "+16502557000", peer);
                var actionCenter = harness.Resolve<ActionCenter>();
                var storage = harness.Resolve<IStorageProvider>();
                // Blocks on the send so the chat exists in storage, with one message, before the
                // dialogs page is built.
                Assert.NotNull(actionCenter.SendMessage(peer, "see you at noon").Result);
                var selected = Collect(harness, e => e.GetEvent<DialogSelectedEvent>());

                var page = harness.Resolve<DialogsPageViewModel>();
                ClientHarness.PumpUntil(() => page.Dialogs.Count == 1);
                var dialog = Assert.Single(page.Dialogs);
                Assert.Equal(peer, dialog.DialogId);

                // A non-empty filter switches the list to search results: matching messages come
                // back as DialogSearchModel items with the matched word wrapped in bold tags. A
                // filter with no match empties the list, and an empty filter restores the plain
                // dialog list.
                page.DialogFilter = "noon";
                ClientHarness.PumpUntil(() => page.Dialogs.OfType<DialogSearchModel>().Any());
                var hit = Assert.IsType<DialogSearchModel>(Assert.Single(page.Dialogs));
                Assert.Contains("<b>noon</b>", Assert.Single(hit.Messages).Text);
                page.DialogFilter = "nothing like it";
                ClientHarness.PumpUntil(() => page.Dialogs.Count == 0);
                Assert.Empty(page.Dialogs);
                page.DialogFilter = "";
                ClientHarness.PumpUntil(() => page.Dialogs.Count == 1);

                dialog = page.Dialogs.Single();
                page.SelectedDialog = dialog;
                Assert.Equal(peer, Assert.Single(selected).DialogId);

                // Despite its name, this command leaves the dialog flagged unread locally and
                // sends an unread flag of true to the server, which the server echoes as a
                // ChatUnreadNotify to the user's own queue.
                page.SetDialogAsReadCommand.Execute(dialog);
                ClientHarness.PumpUntil(() => Queue(_server, harness.UserId, PBMessageType.ChatUnreadNotify).Any());
                Assert.True(storage.DialogRepository.GetDialog(peer).IsUnread);
                Assert.True(PBChatUnreadNotify.ParseFrom(Queue(_server, harness.UserId, PBMessageType.ChatUnreadNotify).Single().Message).Unread);

                // Clearing removes the messages but keeps the dialog; deleting afterwards also
                // drops its creation time, and the server reports the deleted chat's id as Dest.
                page.ClearDialogCommand.Execute(dialog);
                ClientHarness.PumpUntil(() => Queue(_server, harness.UserId, PBMessageType.ChatHistoryCleanedNotify).Any());
                Assert.Empty(storage.GetMessageList(peer));
                Assert.False(storage.DialogRepository.GetDialog(peer).HasMessage);

                page.DeleteDialogForeverCommand.Execute(dialog);
                ClientHarness.PumpUntil(() => Queue(_server, harness.UserId, PBMessageType.ChatDeletedNotify).Any());
                Assert.Empty(page.Dialogs);
                Assert.False(storage.DialogRepository.GetDialog(peer).HasCtime);
                Assert.Equal(peer, PBChatDeletedNotify.ParseFrom(Queue(_server, harness.UserId, PBMessageType.ChatDeletedNotify).Single().Message).Dest);
            }
        }

        [Fact]
        public void CreateDialogWithTwoContactsCreatesTheGroupOnTheServerAndOpensIt()
        {
            var first = _server.CreateUser("+16502557011", "Eve", "First");
            var second = _server.CreateUser("+16502557012", "Finn", "Second");
            using (var harness = new ClientHarness())
            {
                harness.SignIn(_server, "+16502557010", first, second);
                var selected = Collect(harness, e => e.GetEvent<DialogSelectedEvent>());
                var create = harness.Resolve<CreateDialogPageViewModel>();
                var input = harness.Resolve<InputMessagePageViewModel>();

                // Opening the create page makes the input page target the draft dialog id 901.
                // Ticking both contacts, with IsSelected set before each SelectContactCommand, is
                // what enables SendCommand; sending then creates the group on the server.
                harness.Resolve<DialogsPageViewModel>().CreateDialogCommand.Execute(null);
                Open(input, 901ul);
                ClientHarness.PumpUntil(() => create.Contacts.Count == 2);
                foreach (var contact in create.Contacts.ToList())
                {
                    contact.IsSelected = true;
                    create.SelectContactCommand.Execute(contact);
                }
                ClientHarness.PumpUntil(() => input.SendCommand.CanExecute(null));
                input.SendCommand.Execute(null);

                // DialogSelectedEvent may fire first for the system-created draft id, so the wait
                // is for a selection whose id is not system-created, which is the new group.
                ClientHarness.PumpUntil(() => selected.Any(s => !s.DialogId.IsSystemCreated()));
                Group group;
                lock (_server.State.Sync)
                {
                    group = _server.State.Groups.Values.Single(g => g.Creator == harness.UserId);
                }
                // Members are sorted on both sides because the server's member order is not part
                // of what is checked; the creator counts as a member alongside the two chosen
                // contacts.
                Assert.Equal(new[] { harness.UserId, first, second }.OrderBy(u => u), group.Members.OrderBy(u => u));
                Assert.Equal(group.Gid, selected.Last().DialogId);
                Assert.True(harness.Resolve<IStorageProvider>().DialogRepository.GetDialog(group.Gid).HasGroup);
                // The draft id is never stored as a dialog; only the server-assigned group id is.
                Assert.Null(harness.Resolve<IStorageProvider>().DialogRepository.GetDialog(901ul));
            }
        }

        [Fact]
        public void SentMessageGoesOutAndItsTicksFollowDeliveryAndReadingAndOpeningAChatSendsAReadReceipt()
        {
            var peer = _server.CreateUser("+16502557021", "Gil", "Peer");
            using (var harness = new ClientHarness())
            {
                harness.SignIn(_server, "+16502557020", peer);
                var me = harness.UserId;
                var storage = harness.Resolve<IStorageProvider>();
                var notifications = harness.Resolve<NotificationCenter>();
                notifications.StartListenForNotifications();
                try
                {
                    var input = harness.Resolve<InputMessagePageViewModel>();
                    Open(input, peer);
                    // Leading, trailing and repeated spaces are removed before sending, so the
                    // peer's queued message text is "hello there".
                    input.MessageText = "  hello   there ";
                    input.SendCommand.Execute(null);
                    ClientHarness.PumpUntil(() => Queue(_server, peer, PBMessageType.NewMessageNotify).Any());
                    var sent = PBNewMessageNotify.ParseFrom(Queue(_server, peer, PBMessageType.NewMessageNotify).Single().Message).Msg;
                    Assert.Equal("hello there", PBMessageContent.ParseFrom(sent.Content).Text);
                    // The message is stored locally only after the server accepts it, so this
                    // waits before reading its status, which starts as Sent.
                    ClientHarness.PumpUntil(() => storage.GetMessage(peer, sent.Mid) != null);
                    Assert.Equal(ATMessage.Types.ATMessageStatus.Sent, storage.GetMessage(peer, sent.Mid).Status);

                    // The peer's device takes the message: the author sees it received, then read.
                    _server.RequestAs(peer, PBMessageType.PullNotificationsRequest, PBPullNotificationsRequest.CreateBuilder().SetLastNid(0).SetReturnImmediately(true).Build());
                    // The peer pulling its notifications counts as delivery, which moves the
                    // author's copy from Sent to Received. The peer's read request naming this
                    // user as author then moves it to Read.
                    ClientHarness.PumpUntil(() => storage.GetMessage(peer, sent.Mid).Status == ATMessage.Types.ATMessageStatus.Received);
                    Assert.Equal(ATMessage.Types.ATMessageStatus.Received, storage.GetMessage(peer, sent.Mid).Status);
                    _server.RequestAs(peer, PBMessageType.ReadMessageRequest, PBReadMessageRequest.CreateBuilder().AddAuthors(me).SetDestId(me)
                        .SetIsPrivate(true).SetTimestamp(CTime.CTNow).Build());
                    ClientHarness.PumpUntil(() => storage.GetMessage(peer, sent.Mid).Status == ATMessage.Types.ATMessageStatus.Read);
                    Assert.Equal(ATMessage.Types.ATMessageStatus.Read, storage.GetMessage(peer, sent.Mid).Status);

                    // The peer answers; opening the chat marks the answer read and tells the peer.
                    _server.RequestAs(peer, PBMessageType.SendMessageRequest, PBSendMessageRequest.CreateBuilder().SetDest(me).SetIsPrivate(true)
                        .SetContent(PBMessageContent.CreateBuilder().SetText("hi back").Build().ToByteString()).SetEncryptionStamp(ByteString.Empty).Build());
                    // The peer's answer arrives through NotificationCenter, so the chat holds two
                    // messages before the page opens.
                    ClientHarness.PumpUntil(() => storage.GetMessageList(peer).Count() == 2);
                    var page = harness.Resolve<DialogPageViewModel>();
                    // Opening the chat marks every stored message read and sends a read receipt,
                    // which reaches the peer as a MessageReadNotify whose Dest is this user.
                    Open(page, peer);
                    Assert.Equal(2, page.Messages.Count);
                    Assert.All(storage.GetMessageList(peer), m => Assert.Equal(ATMessage.Types.ATMessageStatus.Read, m.Status));
                    ClientHarness.PumpUntil(() => Queue(_server, peer, PBMessageType.MessageReadNotify).Any());
                    Assert.Equal(me, PBMessageReadNotify.ParseFrom(Queue(_server, peer, PBMessageType.MessageReadNotify).Single().Message).Dest);

                    // A contact added on the user's other device leaves the text being typed.
                    var other = _server.CreateUser("+16502557022", "Ida", "Other");
                    // The current model is kept so the wait below can detect that the page
                    // replaced it after the contact list changed.
                    var model = input.Model;
                    input.MessageText = "draft";
                    _server.CreateUser("+16502557020", "Own", "User");
                    // The contact is added as this user through the server, as another device
                    // would do it, so the change reaches this client only as a pushed
                    // notification.
                    _server.RequestAs(me, PBMessageType.AddUserToListRequest, PBAddUserToListRequest.CreateBuilder().SetLid((int)PBUserListId.Contacts).SetUid(other).Build());
                    // Rebuilding the page's model on the contact change must carry over the text
                    // already typed.
                    ClientHarness.PumpUntil(() => input.Model != model);
                    Assert.Equal("draft", input.MessageText);
                }
                finally
                {
                    notifications.StopListenForNotifications();
                }
            }
        }

        [Fact]
        public void TurningEncryptionOnStoresAKeyAndSendsItsStamp()
        {
            var peer = _server.CreateUser("+16502557031", "Jo", "Peer");
            using (var harness = new ClientHarness())
            {
                harness.SignIn(_server, "+16502557030", peer);
                var storage = harness.Resolve<IStorageProvider>();
                // PairKey gives the server's dictionary key for the two users' private chat;
                // serverStamp reads it under State.Sync and yields null until a stamp has been
                // stored.
                var pair = ServerState.PairKey(harness.UserId, peer);
                Func<ByteString> serverStamp = () => { lock (_server.State.Sync) { ByteString s; return _server.State.PairStamps.TryGetValue(pair, out s) ? s : null; } };

                var header = harness.Resolve<DialogHeaderPageViewModel>();
                Open(header, peer);
                Assert.True(header.CanEncrypt);
                // IsEncrypted is set to the wanted state before the command runs, and the command
                // applies that state. Turning it on stores exactly one key locally whose stamp
                // equals the one the server received, with non-empty key text.
                header.IsEncrypted = true;
                header.TurnEncryptionCommand.Execute(null);
                ClientHarness.PumpUntil(() => serverStamp() != null);
                var key = Assert.Single(storage.DialogRepository.GetDialog(peer).KeyList);
                Assert.Equal(serverStamp(), key.Stamp);
                Assert.False(string.IsNullOrEmpty(key.Key));
            }
        }

        [Fact]
        public void APeerTurningEncryptionOnAndOffIsReadAsOnThenOffAndEveryMessageAndNoticeIsKept()
        {
            var peer = _server.CreateUser("+16502557051", "Ben", "Peer");
            using (var harness = ClientHarness.SignedIn(_server, "+16502557050", peer))
            {
                var storage = harness.Resolve<IStorageProvider>();
                // say and turn send requests as the peer, so this client sees them only through
                // pushed notifications; each wait below follows the previous step so the notices
                // arrive in order.
                Action<string> say = text => _server.RequestAs(peer, PBMessageType.SendMessageRequest, PBSendMessageRequest.CreateBuilder().SetDest(harness.UserId)
                    .SetIsPrivate(true).SetContent(PBMessageContent.CreateBuilder().SetText(text).Build().ToByteString()).SetEncryptionStamp(ByteString.Empty).Build());
                Action<ByteString> turn = stamp => _server.RequestAs(peer, PBMessageType.UpdateChatEncryptionRequest, PBUpdateChatEncryptionRequest.CreateBuilder()
                    .SetDestId(harness.UserId).SetIsPrivate(true).SetEncryptionStamp(stamp).Build());
                var notifications = harness.Resolve<NotificationCenter>();
                notifications.StartListenForNotifications();
                try
                {
                    say("Hello Ben");
                    ClientHarness.PumpUntil(() => storage.GetMessageList(peer).Count() == 1);
                    turn(ByteString.CopyFrom(new byte[] { 1, 2, 3, 4, 5, 6, 7, 8 }));
                    ClientHarness.PumpUntil(() => storage.DialogRepository.GetDialog(peer).IsEncrypted());
                    // The second request carries ByteStringExtensions.Zero as its stamp, and the
                    // next wait requires the dialog to read as no longer encrypted afterwards.
                    turn(ByteStringExtensions.Zero);
                    ClientHarness.PumpUntil(() => !storage.DialogRepository.GetDialog(peer).IsEncrypted());
                    say("See you at noon");
                    // Two texts plus one stored notice for each encryption change make four
                    // messages. The texts are sorted alphabetically before comparing, so arrival
                    // order does not matter.
                    ClientHarness.PumpUntil(() => storage.GetMessageList(peer).Count() == 4);

                    var texts = storage.GetMessageList(peer).Select(m => PBMessageContent.ParseFrom(m.Message.Content).Text).OrderBy(t => t);
                    Assert.Equal(new[] { "Hello Ben", "See you at noon", "TurnOffEncryption", "TurnOnEncryption" }, texts);
                }
                finally
                {
                    notifications.StopListenForNotifications();
                }
            }
        }

        [Fact]
        public void AMemberOfAnEncryptedGroupHoldsItsPlaceholderKeyAndEveryMemberWhoEnteredIt()
        {
            var creator = _server.CreateUser("+16502557061", "Cy", "Creator");
            var other = _server.CreateUser("+16502557062", "Di", "Other");
            using (var harness = ClientHarness.SignedIn(_server, "+16502557060", creator))
            {
                var storage = harness.Resolve<IStorageProvider>();
                var notifications = harness.Resolve<NotificationCenter>();
                notifications.StartListenForNotifications();
                try
                {
                    var stamp = ByteString.CopyFrom(new byte[] { 8, 7, 6, 5, 4, 3, 2, 1 });
                    // The group is created by the other user with a stamp, so this client first
                    // learns of it, and of its key, from notifications.
                    var gid = PBCreateGroupResponse.ParseFrom(_server.RequestAs(creator, PBMessageType.CreateGroupRequest, PBCreateGroupRequest.CreateBuilder()
                        .AddMember(harness.UserId).AddMember(other).SetEncryptionStamp(stamp).Build()).Message).Group.Gid;
                    // The null-conditional makes the comparison false while the dialog is not
                    // stored yet, so the wait covers both the dialog arriving and its key being
                    // added.
                    ClientHarness.PumpUntil(() => storage.DialogRepository.GetDialog(gid)?.KeyCount > 0);

                    var key = Assert.Single(storage.DialogRepository.GetDialog(gid).KeyList);
                    Assert.Equal(stamp, key.Stamp);
                    // Right after creation only the creator is listed as having entered the key.
                    // When the third member enters it, that member is appended after the creator.
                    Assert.Equal(new[] { creator }, key.EncryptionKeyEnteredMemberList);

                    _server.RequestAs(other, PBMessageType.EnterChatEncryptionRequest, new PBEnterEncryptionKeyRequest.Builder { DestId = gid, EncryptionStamp = stamp, IsPrivate = false }.Build());
                    ClientHarness.PumpUntil(() => storage.DialogRepository.GetDialog(gid).KeyList.Single().EncryptionKeyEnteredMemberCount > 1);
                    Assert.Equal(new[] { creator, other }, storage.DialogRepository.GetDialog(gid).KeyList.Single().EncryptionKeyEnteredMemberList);
                }
                finally
                {
                    notifications.StopListenForNotifications();
                }
            }
        }

        [Fact]
        public void GroupProfileRenamesMutesRemovesAMemberAndLeaves()
        {
            var first = _server.CreateUser("+16502557041", "Kim", "First");
            var second = _server.CreateUser("+16502557042", "Lou", "Second");
            using (var harness = new ClientHarness())
            {
                harness.SignIn(_server, "+16502557040", first, second);
                var storage = harness.Resolve<IStorageProvider>();
                var actionCenter = harness.Resolve<ActionCenter>();
                var draft = actionCenter.GetDialog(901ul);
                // Builders are immutable snapshots, so the draft, its group and its member list
                // are each rebuilt with both contacts added.
                draft = draft.ToBuilder().SetGroup(draft.Group.ToBuilder().SetMembers(draft.Group.Members.ToBuilder().AddMember(first).AddMember(second))).Build();
                // The outer Result blocks on the task; Did is the server-assigned group id used
                // for the rest of the test.
                var gid = actionCenter.CreateDialogAsync(draft).Result.Result.Did;
                Group group;
                lock (_server.State.Sync)
                {
                    // group is the server's own Group instance, so its Title and Members change as
                    // the server handles later requests, and the waits below poll it directly.
                    group = _server.State.Groups[gid];
                }

                var profile = harness.Resolve<GroupProfilePageViewModel>();
                profile.Initialize(Mapper.Map<ATDialog, DialogModel>(storage.DialogRepository.GetDialog(gid)));
                // The profile lists the signed-in user along with the two added members, hence
                // three contacts.
                Assert.Equal(3, profile.Contacts.Count);
                profile.EditCommand.Execute(null);
                profile.Model.DialogName = "Hikers";
                // Saving sends the new title to the server first; the local dialog title is
                // updated afterwards, so the two are awaited separately.
                profile.SaveCommand.Execute(true);
                ClientHarness.PumpUntil(() => group.Title != null);
                Assert.Equal("Hikers", group.Title.ToStringUtf8());
                ClientHarness.PumpUntil(() => storage.DialogRepository.GetDialog(gid).Group.HasTitle);
                Assert.Equal("Hikers", storage.DialogRepository.GetDialog(gid).Group.Title.ToStringUtf8());

                // Turning notifications off is saved both as a local group property and as the
                // user's server-side group property, and the server confirms it with a
                // PropertyListUpdatedNotify.
                profile.ShowNotifications = false;
                ClientHarness.PumpUntil(() => Queue(_server, harness.UserId, PBMessageType.PropertyListUpdatedNotify).Any());
                Assert.False(storage.DialogRepository.GetDialog(gid).GroupProperty.EnableNotification);
                lock (_server.State.Sync)
                {
                    Assert.False(_server.State.Users[harness.UserId].GroupProperties[gid].EnableNotification);
                }

                profile.DeleteDialogMemberCommand.Execute(profile.Contacts.Single(c => c.ContactId == second));
                ClientHarness.PumpUntil(() => !group.Members.Contains(second));
                Assert.DoesNotContain(second, group.Members);
                ClientHarness.PumpUntil(() => profile.Contacts.Count == 2);

                profile.LeaveDialogCommand.Execute(null);
                ClientHarness.PumpUntil(() => !group.Members.Contains(harness.UserId));
                // After one member is removed and this user leaves, only the first contact remains
                // in the server's group, and the local copy drops this user from its member list.
                Assert.Equal(new[] { first }, group.Members);
                ClientHarness.PumpUntil(() => !storage.DialogRepository.GetDialog(gid).Group.Members.MemberList.Contains(harness.UserId));
            }
        }
    }
}
