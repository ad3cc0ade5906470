/*
 * Maps a stored ATMessage into the MessageModel used in a chat. Most fields are copied or
 * formatted directly, content comes from MessageContentResolver, and status comes from
 * ResolveMessageStatus. AfterMap then sets the message type. A system message's text names a
 * MessageType value, which is parsed and then replaced with a localized line; for
 * turn-on-encryption messages it also decides HasKey and attaches the key model. Ordinary messages
 * become User messages. Dialog and storage services are resolved through the service locator while
 * mapping runs, so they must be registered before any message is mapped.
 */
using System;
using System.Linq;
using CyraTor.Data.Mapping.Resolvers;
using CyraTor.Data.Providers;
using CyraTor.Infrastructure;
using CyraTor.Infrastructure.Models;
using CyraTor.Infrastructure.Extensions;
using CyraTor.Infrastructure.Resources;
using CyraTor.Protocol.Application;
using AutoMapper;
using CommonServiceLocator;
using ATMessage = CyraTor.Protocol.Application.ATMessage;

namespace CyraTor.Data.Mapping.Profiles
{
	public class MessageProfile : Profile
	{
		public MessageProfile()
		{
			CreateMap<ATMessage, MessageModel>()
				.ForMember(dest => dest.MessageId, opt => opt.MapFrom(src => src.Mid))
				.ForMember(dest => dest.AuthorId, opt => opt.MapFrom(src => src.Message.AuthorId))
				.ForMember(dest => dest.MessageTime, opt => opt.MapFrom(src => CTime.ToShortTimeString(src.Message.Ctime)))
				.ForMember(dest => dest.MessageType, opt => opt.Ignore())
				.ForMember(dest => dest.MessageStatus, opt => opt.MapFrom((src, dest) => ResolveMessageStatus(src)))
				.ForMember(dest => dest.Content, opt => opt.MapFrom<MessageContentResolver>())
				.ForMember(dest => dest.IsPrivate, opt => opt.MapFrom(src => src.Message.IsPrivate))
				.ForMember(dest => dest.IsSystem, opt => opt.Ignore())
				.ForMember(dest => dest.HasKey, opt => opt.Ignore())
				.ForMember(dest => dest.IsIncoming, opt => opt.MapFrom(src => src.Message.IsIncoming()))
				.AfterMap((src, dest) =>
				{
					if (src.IsSystem())
					{
						// Enum.Parse is case-sensitive and throws when the text is not a
						// MessageType name; for example, text "TurnOffEncryption" yields
						// MessageType.TurnOffEncryption.
						dest.MessageType = (MessageType)Enum.Parse(
							typeof(MessageType),
							dest.Content.MessageText);
						switch (dest.MessageType)
						{
							case MessageType.TurnOnEncryption:
								{
									var actions = ServiceLocator.Current.GetInstance<CyraTor.Infrastructure.ActionCenter>();
									var dialog = actions.GetDialog(src.Message.DestId);
									// SingleOrDefault throws on two keys with the same stamp and
									// yields null when none match, in which case HasKey stays
									// undecided.
									var encryptionKey = dialog.KeyList.Where(k => k.Stamp.Equals(src.Message.EncryptionStamp)).SingleOrDefault();
									if (dest.IsIncoming)
									{
										// Incoming notices put the dialog profile's first name
										// into the localized template.
										dest.Content.MessageText = string.Format(AppResources.MainChatIncomingMessageTurnOnEncryption, FirstNameResolver.ResolveFirstName(dialog.Profile));
										// HasKey false means the current user has not entered the
										// key; true means they have but some other party has not;
										// null leaves it undecided.
										if (encryptionKey != null && !encryptionKey.EncryptionKeyEnteredMemberList.Contains(actions.ShellContext.UserId))
										{
											dest.HasKey = false;
										}
										else if (encryptionKey != null)
										{
											if (dialog.HasGroup)
											{
												// Except yields the group members missing from the
												// entered list; for example, members {1,2,3} and
												// entered {1,2} give {3}, so HasKey becomes true.
												if (dialog.Group.Members.MemberList.Except(encryptionKey.EncryptionKeyEnteredMemberList).Any())
												{
													dest.HasKey = true;
												}
											}
										}
									}
									else
									{
										if (encryptionKey != null && !encryptionKey.EncryptionKeyEnteredMemberList.Contains(actions.ShellContext.UserId))
										{
											dest.HasKey = false;
										}
										else if (encryptionKey != null)
										{
											if (src.Message.IsPrivate)
											{
												// In a private message the party checked is DestId,
												// so HasKey becomes true when DestId has not entered
												// the key.
												if (!encryptionKey.EncryptionKeyEnteredMemberList.Contains(src.Message.DestId))
												{
													dest.HasKey = true;
												}
											}
											else
											{
												if (dialog.HasGroup)
												{
													if (dialog.Group.Members.MemberList.Except(encryptionKey.EncryptionKeyEnteredMemberList).Any())
													{
														dest.HasKey = true;
													}
												}
											}
										}
										// Outgoing notices use a fixed localized line with no name
										// inserted, and it is set only after the key checks.
										dest.Content.MessageText = AppResources.MainChatOutgoingMessageTurnOnEncryption;
									}
									// Key data is attached only when a branch above decided
									// HasKey, and each of those branches first checks that
									// encryptionKey is not null.
									if (dest.HasKey != null)
									{
										dest.Stamp = src.Message.EncryptionStamp.ToByteArray();
										dest.EncryptionKey = new EncryptionKeyModel(src.Message.DestId, encryptionKey);
										// The key model's validity action is this message model's
										// ResetEncryptionKey, so the key model can call back into
										// the message.
										dest.EncryptionKey.IsValidAction = dest.ResetEncryptionKey;
									}
									break;
								}
							case MessageType.TurnOffEncryption:
								{
									if (dest.IsIncoming)
									{
										var storageProvider = ServiceLocator.Current.GetInstance<IStorageProvider>();
										// Turn-off notices look up the profile through the storage
										// provider's dialog repository, keyed by DestId as decimal
										// text, instead of through ActionCenter.
										var profile = storageProvider.DialogRepository.GetDialog(src.Message.DestId.ToString()).Profile;
										dest.Content.MessageText = String.Format(AppResources.MainChatIncomingMessageTurnOffEncryption, FirstNameResolver.ResolveFirstName(profile));
									}
									else
									{
										dest.Content.MessageText = AppResources.MainChatOutgoingMessageTurnOffEncryption;
									}

									break;
								}
							case MessageType.User:
								{
									//Nothing to do
									break;
								}
						}
					}
					else
					{
						dest.MessageType = MessageType.User;
						// The stamp is copied only when the content could not be decrypted;
						// decrypted user messages leave Stamp unset.
						if(!dest.Content.IsDecrypted)
						{
							dest.Stamp = src.Message.EncryptionStamp.ToByteArray();
						}
					}

				});
		}

		/// <summary>
		/// Translates the protocol status to the model status by matching name; any other value
		/// maps to Unknown.
		/// </summary>
		private MessageStatus ResolveMessageStatus(ATMessage src)
		{
			switch (src.Status)
			{
				case ATMessage.Types.ATMessageStatus.Sent:
					return MessageStatus.Sent;
				case ATMessage.Types.ATMessageStatus.Received:
					return MessageStatus.Received;
				case ATMessage.Types.ATMessageStatus.Read:
					return MessageStatus.Read;
				case ATMessage.Types.ATMessageStatus.Deleted:
					return MessageStatus.Deleted;
				case ATMessage.Types.ATMessageStatus.Queued:
					return MessageStatus.Queued;
				case ATMessage.Types.ATMessageStatus.System:
					return MessageStatus.System;
				default:
					return MessageStatus.Unknown;
			}
		}
	}
}
