/*
 * Configures AutoMapper conversions that turn stored dialogs, user profiles and groups into
 * DialogModel, with DialogSearchModel reusing the dialog mapping minus its messages. A dialog
 * wraps either a group or a profile, and each helper branches on HasGroup to reach the group or
 * profile overload, so dialogs and bare profiles or groups get the same read-only flag and name.
 * Storage and the name resolver are fetched through the service locator at mapping time, so the
 * locator must be configured before the first Map call, not before this profile is built.
 * Group-based results get their Contacts rebuilt after field mapping.
 */
using CyraTor.Data.Mapping.Resolvers;
using CyraTor.Data.Providers;
using CyraTor.Extensions;
using CyraTor.Infrastructure.Models;
using CyraTor.Infrastructure.Resources;
using CyraTor.Protocol.Application;
using AutoMapper;
using CommonServiceLocator;
using System;
using System.Linq;
using System.Web;

namespace CyraTor.Data.Mapping.Profiles
{
    public class DialogProfile : Profile
    {
        private GroupNameResolver _nameResolver;
        /// <summary>
        /// Fetched on first access, then reused by every later mapping through this profile
        /// instance.
        /// </summary>
        private GroupNameResolver NameResolver => _nameResolver ?? (_nameResolver = ServiceLocator.Current.GetInstance<GroupNameResolver>());

        public DialogProfile()
        {
            // IncludeBase pulls in every member rule of the ATDialog-to-DialogModel map below, so
            // only search-specific differences belong here.
            CreateMap<ATDialog, DialogSearchModel>()
                .IncludeBase<ATDialog, DialogModel>()
                .ForMember(dest => dest.Messages, opt => opt.Ignore());

            CreateMap<ATDialog, DialogModel>()
                .ForMember(dest => dest.DialogId, opt => opt.MapFrom(src => src.Did))
                .ForMember(dest => dest.IsPrivate, opt => opt.MapFrom(src => src.HasProfile))
                .ForMember(dest => dest.IsReadOnly, opt => opt.MapFrom((src, dest) => ResolveIsReadOnly(src)))
                .ForMember(dest => dest.WasEncrypted, opt => opt.MapFrom(src => src.KeyCount > 0))
                .ForMember(dest => dest.IsEncrypted, opt => opt.MapFrom(src => src.IsEncrypted()))
                .ForMember(dest => dest.IsUnread, opt => opt.MapFrom(src => src.IsUnread))
                .ForMember(dest => dest.DialogName, opt => opt.MapFrom((src, dest) => ResolveDialogName(src)))
                .ForMember(dest => dest.AvatarSource, opt => opt.MapFrom((src, dest) => ResolveDialogAvatar(src)))
                .ForMember(dest => dest.Avatar, opt => opt.Ignore())
                .ForMember(dest => dest.DialogMessage, opt => opt.MapFrom((src, dest) => ResolveDialogMessage(src)))
                .ForMember(dest => dest.DialogMessageTime, opt => opt.MapFrom(src => src.Ctime.ToSpecialString()))
                .AfterMap((src, dest) => 
                    {
                        // Private dialogs have no member list, so contacts are rebuilt only for
                        // group dialogs.
                        if (src.HasGroup)
                        {
                            ResolveContacts(src.Group, dest);
                        }
                    });

            CreateMap<PBProfile, DialogModel>()
                .ForMember(dest => dest.DialogId, opt => opt.MapFrom(src => src.Uid))
                .ForMember(dest => dest.IsSystem, opt => opt.Ignore())
                .ForMember(dest => dest.IsPrivate, opt => opt.MapFrom(src => true))
                .ForMember(dest => dest.IsReadOnly, opt => opt.MapFrom((src, dest) => ResolveIsReadOnly(src)))
                .ForMember(dest => dest.IsEncrypted, opt => opt.MapFrom(src => !src.EncryptionStamp.IsEmptyOrZero()))
                .ForMember(dest => dest.DialogName, opt => opt.MapFrom<PersonNameResolver>())
                .ForMember(dest => dest.AvatarSource, opt => opt.MapFrom<PersonAvatarResolver>())
                .ForMember(dest => dest.Avatar, opt => opt.Ignore())
                .ForMember(dest => dest.Contacts, opt => opt.Ignore());

            CreateMap<PBGroup, DialogModel>()
                .ForMember(dest => dest.DialogId, opt => opt.MapFrom(src => src.Gid))
                .ForMember(dest => dest.IsSystem, opt => opt.Ignore())
                .ForMember(dest => dest.IsPrivate, opt => opt.MapFrom(src => false))
                .ForMember(dest => dest.IsReadOnly, opt => opt.MapFrom((src, dest) => ResolveIsReadOnly(src)))
                .ForMember(dest => dest.IsEncrypted, opt => opt.MapFrom(src => !src.EncryptionStamp.IsEmptyOrZero()))
                .ForMember(dest => dest.DialogName, opt => opt.MapFrom<GroupNameResolver>())
                .ForMember(dest => dest.AvatarSource, opt => opt.MapFrom<GroupAvatarResolver>())
                .ForMember(dest => dest.Avatar, opt => opt.Ignore())
                .AfterMap((src, dest) => ResolveContacts(src, dest));
        }

        /// <summary>
        /// Read-only follows the wrapped object: membership for a group, the deleted-user list for
        /// a profile.
        /// </summary>
        private bool ResolveIsReadOnly(ATDialog src)
        {
            if (src.HasGroup)
            {
                return ResolveIsReadOnly(src.Group);
            }
            else
            {
                return ResolveIsReadOnly(src.Profile);
            }
        }

        private bool ResolveIsReadOnly(PBProfile src)
        {
            var storageProvider = ServiceLocator.Current.GetInstance<IStorageProvider>();
            // A profile dialog is read-only when its user is on the Deleted list, which is reread
            // from storage on every call.
            return storageProvider.GetUserList(PBUserListId.Deleted).Contains(src.Uid);
        }

        private bool ResolveIsReadOnly(PBGroup src)
        {
            var storageProvider = ServiceLocator.Current.GetInstance<IStorageProvider>();
            // A group dialog is read-only once the signed-in user is no longer in its member list.
            return !src.Members.MemberList.Contains(storageProvider.UserId);
        }

        private string ResolveDialogName(ATDialog src)
        {
            if (src.HasGroup)
            {
                return NameResolver.Resolve(src.Group);
            }
            else
            {
                return NameResolver.Resolve(src.Profile);
            }
        }

        private string ResolveDialogAvatar(ATDialog src)
        {
            if (src.HasGroup)
            {
                return AvatarResolver.Resolve(src.Group);
            }
            else
            {
                return AvatarResolver.Resolve(src.Profile);
            }
        }

        private string ResolveDialogMessage(ATDialog src)
        {
            // Dialogs without a last message show a localized placeholder instead of empty text.
            if (!src.HasMessage)
            {
                return AppResources.MainDialogsNoMessage;
            }
            return src.Message;
        }

        private void ResolveContacts(PBGroup src, DialogModel dest)
        {
            // Clearing first stops a reused destination from keeping members of an earlier
            // mapping; Contacts must already be non-null.
            dest.Contacts.Clear();

            var storageProvider = ServiceLocator.Current.GetInstance<IStorageProvider>();
            // Members absent from the local contact list are left out; each name goes through the
            // same resolver as dialog titles.
            var contacts = storageProvider.DialogRepository.GetContactList()
                .Where(c => src.Members.MemberList.Contains(c.Uid))
                .Select(c => new { Id = c.Uid, Name = NameResolver.Resolve(c) });
            foreach (var c in contacts)
            {
                dest.Contacts.Add(c.Id, c.Name);
            }
        }
    }
}
