/*
 * Produces a group's display title. This is the stored title, decrypted with the dialog key whose
 * stamp matches when the group is encrypted, or else a comma-separated list of member names built
 * by the inherited full-name logic. Storage and security services arrive through the constructor.
 */
using System;
using System.Collections.Generic;
using AutoMapper;
using CyraTor.Protocol.Application;
using CyraTor.Protocol.Security;
using CyraTor.Data.Providers;
using CyraTor.Data.Extensions;
using CyraTor.Extensions;
using CyraTor.Infrastructure.Services;
using CyraTor.Data.Entities;
using CyraTor.Infrastructure.Models;
using CyraTor.Infrastructure;
using System.Windows;
using System.Linq;
using Splat;
using CommonServiceLocator;
using System.Text;

namespace CyraTor.Data.Mapping.Resolvers
{
	public class GroupNameResolver : FullNameResolver, IValueResolver<PBGroup, object, string>
	{
		private readonly IStorageProvider _storage;
		private readonly ISecurityService _securityService;
		public GroupNameResolver(IStorageProvider storage, ISecurityService securityService)
		{
			_storage = storage;
			_securityService = securityService;

		}
		public string Resolve(PBGroup group) 
		{
			string title = String.Empty;

			if(group.HasTitle)
			{
				if(!group.EncryptionStamp.IsEmptyOrZero())
				{
					var dialog = _storage.DialogRepository.GetDialog(group.Gid);
					EncryptionKey encryptionKey = null;
					foreach(var key in dialog.KeyList)
					{
						// Only the first key with a matching stamp is tried. A blank key or a null
						// decryption result leaves the title empty, which falls through to the
						// member list.
						if(key.Stamp.Equals(group.EncryptionStamp))
						{
							if(!String.IsNullOrWhiteSpace(key.Key))
							{
								encryptionKey = new EncryptionKey(key.Key);
								byte[] decrypted = _securityService.Decrypt(group.Title.ToByteArray(), encryptionKey);
								if(decrypted != null)
								{
									title = Google.ProtocolBuffers.ByteString.CopyFrom(decrypted).ToStringUtf8();
								}
							}

							break;
						}
					}
				}
				else
				{
					title = group.Title.ToStringUtf8();
				}
			}
			
			if(String.IsNullOrWhiteSpace(title))
			{
				// Contacts keep the order of the contact list, not the member list, and members
				// without a stored contact are left out.
				var contacts = _storage.DialogRepository.GetContactList().Where(c => group.Members.MemberList.Contains(c.Uid)).ToList();

				if(group.Members.MemberList.Contains(_storage.UserId) && !group.Gid.IsSystemCreated())
				{
					// The user's own profile goes at its member index when that index lies within
					// the contacts found, and is appended otherwise. For example, contacts Ann and
					// Bob with index 1 give "Ann, <own name>, Bob".
					var index = group.Members.MemberList.IndexOf(_storage.UserId);
					if(index < contacts.Count)
					{
						contacts.Insert(index, _storage.GetProfile(0));
					}
					else
					{
						contacts.Add(_storage.GetProfile(0));
					}

				}

				if(contacts.Count > 0)
				{
					var sb = new StringBuilder();
					foreach(var c in contacts)
					{
						sb.AppendFormat("{0}, ", Resolve(c));
					}
					// Drops the trailing ", " left by the last entry. With no contacts the title
					// stays empty.
					sb.Remove(sb.Length - 2, 2);
					title = sb.ToString();
				}
			}
			

			return title;
		}

		public string Resolve(PBGroup source, object destination, string destMember, ResolutionContext context)
		{
			return Resolve(source);
		}
	}
}
