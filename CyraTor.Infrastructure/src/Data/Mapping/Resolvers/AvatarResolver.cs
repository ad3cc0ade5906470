/*
 * Turns group and profile protobuf records into local avatar paths: a placeholder image when no
 * custom avatar is known, otherwise a path built from the dialog id. When a group's avatar is
 * encrypted, the key is found by stamp in the stored dialog's key list, and the avatar bytes are
 * decrypted before they are parsed. The IsDefault checks run the same resolution and compare the
 * result with the placeholders.
 */
using System;
using AutoMapper;
using CyraTor.Protocol.Application;
using Splat;
using CyraTor.Extensions;
using CommonServiceLocator;
using CyraTor.Data.Providers;
using CyraTor.Infrastructure.Services;
using CyraTor.Protocol.Security;

namespace CyraTor.Data.Mapping.Resolvers
{
	public static class AvatarResolver
	{
		public static string GetAvatarUrl(ulong dialogId, bool isPrivate)
		{
			// For a private dialog 42 this yields ../Assets/Avatars/Person/42, and groups use the
			// Group folder instead.
			return String.Format("../Assets/Avatars/{0}/{1}", isPrivate ? "Person" : "Group", dialogId);
		}

		public static string GetAvatarThumbUrl(ulong dialogId, bool isPrivate)
		{
			return String.Format("../Assets/Avatars/Thumb/{0}/{1}", isPrivate ? "Person" : "Group", dialogId);
		}
		public static string Resolve(string source, ulong dialogId, bool isPrivate)
		{
			// Placeholder paths pass through unchanged. Any other value, null included, only
			// signals that a custom avatar exists and is replaced by the id-based path.
			if(source == "../Assets/Avatars/person.png" || source == "../Assets/Avatars/group.png")return source;

			return GetAvatarUrl(dialogId, isPrivate);
		}

		public static PBAvatar GetAvatar(PBGroup source)
		{
			PBAvatar avatar = null;
			if(source.HasAvatar)
			{
				if(!source.EncryptionStamp.IsEmptyOrZero())
				{
					var storage = ServiceLocator.Current.GetInstance<IStorageProvider>();
					var dialog = storage.DialogRepository.GetDialog(source.Gid.ToString());

					EncryptionKey encryptionKey = null;
					// The first key whose stamp bytes match the group's stamp decides the outcome.
					// A blank key or a null decryption result leaves the avatar null.
					foreach(var key in dialog.KeyList)
					{
						if(Org.BouncyCastle.Utilities.Arrays.AreEqual(key.Stamp.ToByteArray(), source.EncryptionStamp.ToByteArray()))
						{
							if(!String.IsNullOrWhiteSpace(key.Key))
							{
								encryptionKey = new EncryptionKey(key.Key);

								var security = ServiceLocator.Current.GetInstance<ISecurityService>();
								byte[] decrypted = security.Decrypt(source.Avatar.ToByteArray(), encryptionKey);

								if(decrypted != null)
								{
									avatar = PBAvatar.ParseFrom(decrypted);
								}
							}

							break;
						}
					}
				}
				else
				{
					avatar = PBAvatar.ParseFrom(source.Avatar);
				}
			}

			return avatar;
		}
		public static string Resolve(PBGroup source)
		{
			string path = "../Assets/Avatars/group.png";


			if(source.HasAvatar)
			{
				var avatar = GetAvatar(source);
				if(avatar != null)
				{
					path = avatar.AvatarUrl;
				}
			}

			// Whatever AvatarUrl a found avatar carries, anything but the placeholder ends up as
			// the Group/{Gid} path.
			return Resolve(path, source.Gid, false);
		}

		public static string Resolve(PBProfile source)
		{
			// An avatar set by the friend takes precedence over the global one.
			string path = source.HasFriendAvatar ? source.FriendAvatar.AvatarUrl :
							source.GlobalAvatar.HasAvatarUrl ? source.GlobalAvatar.AvatarUrl : "../Assets/Avatars/person.png";

			return Resolve(path, source.Uid, true);
		}

		public static bool IsDefault(PBProfile source)
		{
			var path = Resolve(source);

			return (path == "../Assets/Avatars/person.png");
		}

		public static bool IsDefault(PBGroup source)
		{
			var path = Resolve(source);

			return (path == "../Assets/Avatars/group.png");
		}
	}
}
