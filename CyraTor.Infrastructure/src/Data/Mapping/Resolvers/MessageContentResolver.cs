/*
 * Turns a message into a content model holding its text and a decrypted flag. Plain and system
 * messages are parsed directly. For other messages the dialog is located, its key is chosen by the
 * message's encryption stamp, and the content is decrypted through the action center's security
 * service before it is parsed.
 */
using System;
using AutoMapper;
using CyraTor.Infrastructure;
using CyraTor.Protocol.Application;
using CyraTor.Infrastructure.Models;
using CyraTor.Infrastructure.Extensions;
using CyraTor.Extensions;
using CyraTor.Infrastructure.Services;
using CyraTor.Protocol.Security;
using Org.BouncyCastle.Utilities;
using Splat;
using CommonServiceLocator;

namespace CyraTor.Data.Mapping.Resolvers
{
	public class MessageContentResolver : IValueResolver<ATMessage, object, MessageContentModel>
	{
		public static MessageContentModel Resolve(ATMessage source)
		{
			MessageContentModel model = new MessageContentModel();

			PBMessageContent content = null;
			if(source.Message.HasContent)
			{
				if(source.Message.EncryptionStamp.IsEmptyOrZero() || source.IsSystem())
				{
					content = PBMessageContent.ParseFrom(source.Message.Content);
				}
				else
				{
					var actionCenter = ServiceLocator.Current.GetInstance<ActionCenter>();
					ulong destId = 0;
					// In a private chat the dialog is the other party. With user 10, a message
					// from 7 to 10 uses dialog 7, and a message from 10 to 7 also uses 7.
					if(source.Message.IsPrivate)
					{
						destId = actionCenter.ShellContext.UserId == source.Message.DestId ? source.Message.AuthorId : source.Message.DestId;
					}
					else
					{
						destId = source.Message.DestId;
					}

					var dialog = actionCenter.Storage.DialogRepository.GetDialog(destId.ToString());
				
					EncryptionKey encryptionKey = null;
					foreach(var key in dialog.KeyList)
					{
						if(Arrays.AreEqual(key.Stamp.ToByteArray(), source.Message.EncryptionStamp.ToByteArray()))
						{
							if(!String.IsNullOrWhiteSpace(key.Key))
							{
								encryptionKey = new EncryptionKey(key.Key);
							}

							break;
						}
					}
					
					if(encryptionKey != null)
					{
						byte[] decrypted = actionCenter.SecurityService.Decrypt(source.Message.Content.ToByteArray(), encryptionKey);
						if(decrypted != null)
						{
							content = PBMessageContent.ParseFrom(decrypted);
						}
					}
				}
			}

			// Several cases all end here with IsDecrypted false and the fixed notice text: missing
			// content, no matching non-blank key, or a null decryption result.
			if(content != null)
			{
				model.IsDecrypted = true;
				model.MessageText = content.Text;
			}
			else
			{
				model.IsDecrypted = false;
				model.MessageText = "You've got an encripted message. Tap it to learn the details.";
			}

			return model;
		}
		public MessageContentModel Resolve(ATMessage source, object destination, MessageContentModel destMember, ResolutionContext context)
		{
			return Resolve(source);
		}
	}
}
