/*
 * Turns a user id into that user's avatar image, avatar thumbnail or full name, picked by a
 * converter parameter naming a ContactTypes member. The contact comes from the storage provider
 * resolved through the service locator on each call. For another user it comes from the dialog
 * repository; for the provider's own UserId, the stored profile is mapped to ContactModel by
 * AutoMapper. Every other case returns Binding.DoNothing, leaving the target's current value.
 */
using System;
using System.Windows.Data;
using CyraTor.Data.Extensions;
using CyraTor.Data.Providers;
using CyraTor.Extensions;
using CyraTor.Infrastructure;
using CyraTor.Infrastructure.Extensions;
using CyraTor.Infrastructure.Models;
using CommonServiceLocator;
using Prism.Logging;

namespace CyraTor.Views.Converters
{
    public class ContactToDataConverter : ValueConverterBase
    {
        #region [ Processing ]

        protected override object ConvertTo(object value, Type targetType, object parameter, string language)
        {
            if(parameter != null)
            {
                // Enum.Parse throws for a name that isn't a ContactTypes member. A null parameter
                // skips straight to Binding.DoNothing.
                ContactTypes contactDataType = (ContactTypes) Enum.Parse(typeof(ContactTypes), (string) parameter);

                // The bound value must be a boxed ulong, or the cast throws.
                var userId = (ulong) value;
                ContactModel contact = null;
                var provider = ServiceLocator.Current.GetInstance<IStorageProvider>();
                if(provider.UserId != userId)
                {
                    contact = provider.DialogRepository.GetContactEntityModel<ContactModel>(userId);
                }
                else
                {
                    var profile = provider.SettingsRepository.GetSettings<Protocol.Application.PBProfile, Protocol.Application.PBProfile.Builder>();
                    contact = AutoMapper.Mapper.Map<Protocol.Application.PBProfile, ContactModel>(profile);
                }

                if (contact != null)
                {
                    if (contactDataType == ContactTypes.Avatar || contactDataType == ContactTypes.AvatarThumb)
                    {
                        // Without HasAvatar the model's own Avatar value is returned as it stands,
                        // with no image lookup.
                        if(!contact.HasAvatar)
                            return contact.Avatar;

                        Protocol.Application.ATImage image = provider.ImageRepository.GetImage(contact.AvatarSource);

                        if (image != null)
                        {
                            if (contactDataType == ContactTypes.Avatar)
                            {
                                return image.Data.ToByteArray().AsImageSource();
                            }

                            return image.ThumbData.ToByteArray().AsImageSource();
                        }

                        // An avatar source with no stored image is logged and falls through to
                        // Binding.DoNothing.
                        var logger = ServiceLocator.Current.GetInstance<ILoggerFacade>();
                        logger.Error("Avatar without data for dialogId = {0}", contact.ContactId);
                    }
                    else if (contactDataType == ContactTypes.FullName)
                    {
                        return contact.ContactFullName;
                    }
                }
            }

            return Binding.DoNothing;
        }

        protected override object ConvertFrom(object value, Type targetType, object parameter, string language)
        {
            return Binding.DoNothing;
        }

        #endregion
    }
}
