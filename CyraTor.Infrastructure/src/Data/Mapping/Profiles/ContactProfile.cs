/*
 * Defines the AutoMapper maps that turn protocol profiles, groups, authorized contacts and social
 * contacts into the contact, avatar and user profile models. The avatar maps are base maps. The
 * person and group contact maps include them through IncludeBase, and the group contact and user
 * profile maps in turn include the person contact map. Services are looked up through
 * ServiceLocator while a mapping runs, not when the profile is built. So the locator, storage
 * provider and localization service must be registered before the first Map call, and each mapping
 * reads the current user id and user lists at that moment.
 */
using CyraTor.Data.Entities;
using CyraTor.Data.Mapping.Resolvers;
using CyraTor.Data.Providers;
using CyraTor.Extensions;
using CyraTor.Infrastructure;
using CyraTor.Infrastructure.Extensions;
using CyraTor.Infrastructure.Models;
using CyraTor.Infrastructure.Services;
using CyraTor.Protocol.Application;
using AutoMapper;
using CommonServiceLocator;
using System;


namespace CyraTor.Data.Mapping.Profiles
{
    public class ContactProfile : Profile
    {
        private GroupNameResolver _nameResolver;
        private GroupNameResolver NameResolver
        {
            get
            {
                if (this._nameResolver == null)
                {
                    this._nameResolver = ServiceLocator.Current.GetInstance<GroupNameResolver>();
                }
                return this._nameResolver;
            }
        }

        /// <summary>
        /// Only registers the maps. Resolvers and AfterMap bodies run later, each time an object of
        /// the matching type pair is mapped.
        /// </summary>
        public ContactProfile()
        {
            // Avatar is ignored and only AvatarSource is filled here. Every map that includes this
            // one inherits both rules.
            this.CreateMap<PBProfile, AvatarModel>()
                .ForMember(dest => dest.AvatarSource, opt => opt.MapFrom<PersonAvatarResolver>())
                .ForMember(dest => dest.Avatar, opt => opt.Ignore());

            // Person contact model
            this.CreateMap<PBProfile, ContactModel>()
                .IncludeBase<PBProfile, AvatarModel>()
                .ForMember(dest => dest.ContactId, opt => opt.MapFrom(src => src.Uid))
                .ForMember(dest => dest.ContactStatus, opt => opt.MapFrom(src => src.Status))
                .ForMember(dest => dest.ContactFirstName, opt => opt.MapFrom<FirstNameResolver>())
                .ForMember(dest => dest.ContactLastName, opt => opt.MapFrom<LastNameResolver>())
                .ForMember(dest => dest.ContactFullName, opt => opt.MapFrom<PersonNameResolver>())
                .ForMember(dest => dest.ContactCompanyName, opt => opt.MapFrom<CompanyNameResolver>())
                .ForMember(dest => dest.IsBlocked, opt => opt.MapFrom((src, dest) => ResolveIsBlocked(src)));

            // Group contact model
            this.CreateMap<PBProfile, GroupContactModel>()
                .IncludeBase<PBProfile, ContactModel>()
                .ForMember(dest => dest.CanDelete, opt => opt.MapFrom(src => true));

            // Groups use a separate avatar resolver. The group ContactModel map below takes
            // ContactId from Gid and the full name from GroupNameResolver. It ignores the
            // person-only fields, so they keep their defaults.
            this.CreateMap<PBGroup, AvatarModel>()
                .ForMember(dest => dest.AvatarSource, opt => opt.MapFrom<GroupAvatarResolver>())
                .ForMember(dest => dest.Avatar, opt => opt.Ignore());

            // Group contact model
            this.CreateMap<PBGroup, ContactModel>()
                .IncludeBase<PBGroup, AvatarModel>()
                .ForMember(dest => dest.ContactId, opt => opt.MapFrom(src => src.Gid))
                .ForMember(dest => dest.ContactStatus, opt => opt.Ignore())
                .ForMember(dest => dest.ContactFirstName, opt => opt.Ignore())
                .ForMember(dest => dest.ContactLastName, opt => opt.Ignore())
                .ForMember(dest => dest.ContactFullName, opt => opt.MapFrom<GroupNameResolver>())
                .ForMember(dest => dest.ContactCompanyName, opt => opt.Ignore())
                .ForMember(dest => dest.IsBlocked, opt => opt.Ignore());

            // The numeric protocol Type is cast straight to ContactTypes. Name is left unset
            // because the user profile AfterMap localizes it after sorting. IsConfirmed and
            // CanDelete default to true, and entries taken from local settings are later reset to
            // unconfirmed.
            this.CreateMap<PBAuthorizedContact, UserContactModel>()
                .ForMember(dest => dest.Type, opt => opt.MapFrom(src => (ContactTypes)src.Type))
                .ForMember(dest => dest.Value, opt => opt.MapFrom(src => src.Contact))
                .ForMember(dest => dest.CanDelete, opt => opt.MapFrom(src => true))
                .ForMember(dest => dest.IsConfirmed, opt => opt.MapFrom(src => true))
                .ForMember(dest => dest.Name, opt => opt.Ignore());

            // User contact model
            this.CreateMap<PBProfile, UserProfileModel>()
                .IncludeBase<PBProfile, ContactModel>()
                .ForMember(dest => dest.Contacts, opt => opt.MapFrom(src => src.Contacts.ContactList))
                .ForMember(dest => dest.IsSelected, opt => opt.Ignore())
                .AfterMap((src, dest) =>
                {
                    // The public id is added as the first entry, formatted with the XXX-XXX-XXX
                    // pattern. It can be copied but not deleted. The later sort by type decides
                    // its final position.
                    dest.Contacts.Insert(0, new UserContactModel()
                    {
                        Type = ContactTypes.Id,
                        Value = src.PublicId.FormatRegex("XXX-XXX-XXX"),
                        IsConfirmed = true,
                        CanDelete = false,
                        CanCopy = true
                    });

                    var storageProvider = ServiceLocator.Current.GetInstance<IStorageProvider>();
                    var localizationService = ServiceLocator.Current.GetInstance<ILocalizationService>();
                    // Holds the last email seen in the loop, used as the fallback for MainContact
                    // when no phone value is set.
                    string mailAddress = string.Empty;

                    // Contacts kept in local settings are added only when the mapped profile
                    // belongs to the signed-in user.
                    if (src.Uid == storageProvider.UserId)
                    {
                        var userSettings = storageProvider.SettingsRepository.GetSettings<ATUserSettings, ATUserSettings.Builder>();
                        if (userSettings.HasContacts && (userSettings.Contacts.ContactCount > 0))
                        {
                            foreach (var contact in userSettings.Contacts.ContactList)
                            {
                                // Uses the static Mapper with the PBAuthorizedContact map above,
                                // so the static mapper must already be configured with this
                                // profile.
                                var contactModel = Mapper.Map<PBAuthorizedContact, UserContactModel>(contact);
                                // Overrides the true set by the map, so these locally stored
                                // entries show as unconfirmed.
                                contactModel.IsConfirmed = false;

                                dest.Contacts.Add(contactModel);
                            }
                        }
                    }

                    // Orders entries by the ContactTypes value. List.Sort is not stable, so two
                    // entries of the same type may swap places.
                    dest.Contacts.Sort((c1, c2) => c1.Type.CompareTo(c2.Type));

                    foreach (var contact in dest.Contacts)
                    {
                        // Every entry, including the inserted id entry, gets its display name from
                        // the localization service.
                        contact.Name = localizationService.GetContactTypeName(contact.Type);

                        // Profiles of other users are read-only, so every entry loses delete
                        // rights, even those the map marked deletable.
                        if (src.Uid != storageProvider.UserId)
                        {
                            contact.CanDelete = false;
                        }

                        // After sorting, the last phone entry wins. For example, phones 111 then
                        // 222 give MainContact 222.
                        if (contact.Type == ContactTypes.Phone)
                        {
                            dest.MainContact = contact.Value;
                        }
                        else if (contact.Type == ContactTypes.Email)
                        {
                            // For example, if there is no phone and the emails are a@x then b@x,
                            // mailAddress ends as b@x and becomes MainContact below.
                            mailAddress = contact.Value;
                        }
                    }

                    // This also applies when a phone entry exists but its value is blank.
                    if (string.IsNullOrWhiteSpace(dest.MainContact))
                    {
                        dest.MainContact = mailAddress;
                    }

                    // Membership is checked against the stored Contacts user list using the
                    // profile Uid.
                    dest.IsInContactList = storageProvider.GetUserList(PBUserListId.Contacts).Contains(src.Uid);
                });

            // External contact
            this.CreateMap<ExternalContactModel, UserProfileModel>()
                .ForMember(dest => dest.ContactFirstName, opt => opt.MapFrom(src => src.ContactFirstName))
                .ForMember(dest => dest.ContactLastName, opt => opt.MapFrom(src => src.ContactLastName))
                .ForMember(dest => dest.ContactFullName, opt => opt.MapFrom(src => src.ContactFullName))
                .ForMember(dest => dest.ContactCompanyName, opt => opt.MapFrom(src => src.ContactCompanyName))
                .ForMember(dest => dest.ContactStatus, opt => opt.MapFrom(src => src.ContactStatus))
                .ForMember(dest => dest.Avatar, opt => opt.MapFrom(src => src.AvatarSource))
                .ForMember(dest => dest.AvatarSource, opt => opt.Ignore())
                .ForMember(dest => dest.IsNew, opt => opt.Ignore())
                .ForMember(dest => dest.IsBlocked, opt => opt.Ignore())
                .ForMember(dest => dest.IsSelected, opt => opt.Ignore())
                .ForMember(dest => dest.IsInContactList, opt => opt.Ignore())
                .AfterMap((src, dest) =>
                {
                    // External contacts get phone and email entries only for non-blank values.
                    // None of the entries can be deleted or copied.
                    if (!string.IsNullOrWhiteSpace(src.ContactPhone))
                    {
                        dest.Contacts.Add(new UserContactModel()
                        {
                            Type = ContactTypes.Phone,
                            Value = src.ContactPhone,
                            IsConfirmed = true,
                            CanDelete = false,
                            CanCopy = false,
                        });
                    }
                    if (!string.IsNullOrWhiteSpace(src.ContactEmail))
                    {
                        dest.Contacts.Add(new UserContactModel()
                        {
                            Type = ContactTypes.Email,
                            Value = src.ContactEmail,
                            IsConfirmed = true,
                            CanDelete = false,
                            CanCopy = false,
                        });
                    }
                    // The source entry is always appended last, after any phone and email entries.
                    // This list is not sorted, unlike the user profile map.
                    dest.Contacts.Add(new UserContactModel()
                    {
                        Type = src.SourceType,
                        Value = src.ExternalContactId,
                        IsConfirmed = true,
                        CanDelete = false,
                        CanCopy = false,
                    });

                    // The localization service is resolved on each mapping, the same as in the
                    // user profile map.
                    var localizationService = ServiceLocator.Current.GetInstance<ILocalizationService>();
                    foreach (var contact in dest.Contacts)
                    {
                        contact.Name = localizationService.GetContactTypeName(contact.Type);
                    }
                });

            // External contact
            this.CreateMap<SocialContact, ContactModel>()
                .ForMember(dest => dest.ContactId, opt => opt.Ignore())
                .ForMember(dest => dest.AvatarSource, opt => opt.MapFrom(src => src.AvatarSource))
                .ForMember(dest => dest.Avatar, opt => opt.Ignore());

            // External contact
            this.CreateMap<SocialContact, ExternalContactModel>()
                .IncludeBase<SocialContact, ContactModel>()
                .ForMember(dest => dest.ContactId, opt => opt.Ignore())
                .ForMember(dest => dest.Avatar, opt => opt.Ignore())
                .ForMember(dest => dest.SourceType, opt => opt.MapFrom(src => src.SourceType))
                .ForMember(dest => dest.ExternalContactId, opt => opt.MapFrom(src => src.ContactId))
                .AfterMap((src, dest) =>
                {
                    // Runs after the included ContactModel map has copied AvatarSource. A null or
                    // whitespace source is replaced with the bundled default person image path.
                    if (string.IsNullOrWhiteSpace(dest.AvatarSource))
                    {
                        dest.AvatarSource = "../Assets/Avatars/person.png";
                    }
                });
        }

        /// <summary>
        /// Called for IsBlocked on every PBProfile mapping, including group and user profile maps
        /// through IncludeBase. It reads the Blocked user list each time.
        /// </summary>
        private bool ResolveIsBlocked(PBProfile src)
        {
            var storageProvider = ServiceLocator.Current.GetInstance<IStorageProvider>();

            // The result is true only when the profile Uid appears in the stored Blocked list.
            return storageProvider.GetUserList(PBUserListId.Blocked).Contains(src.Uid);
        }
    }
}
