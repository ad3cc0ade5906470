/*
 * Multi-value converter that looks up a message author in a contacts dictionary and returns their
 * avatar or full name. values[0] must be an IDictionary<ulong, ContactModel>, values[1] the author
 * id, and the parameter names a ContactTypes member. Missing values, a zero id, an id not in the
 * dictionary or any other member return Binding.DoNothing. Converting back throws
 * NotSupportedException.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Data;
using System.Windows.Media.Imaging;
using CyraTor.Data.Providers;
using CyraTor.Infrastructure;
using CyraTor.Infrastructure.Models;
using CommonServiceLocator;

namespace CyraTor.Views.Converters
{
    public class MessageAuthorToDataConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            if (values == null || values.Length < 2)
            {
                return Binding.DoNothing;
            }

            var contacts = values[0] as IDictionary<ulong, ContactModel>;
            if (contacts == null)
            {
                return Binding.DoNothing;
            }

            var contactId = (ulong) values[1];
            if (contactId == 0)
            {
                return Binding.DoNothing;
            }

            if (!contacts.ContainsKey(contactId))
            {
                return Binding.DoNothing;
            }

            ContactModel contact = contacts[contactId];
            // Parsed only after the lookups succeed, so an unknown name throws only for an author
            // found in the dictionary.
            ContactTypes contactDataType = (ContactTypes) Enum.Parse(typeof(ContactTypes), (string) parameter);

            switch (contactDataType)
            {
                case ContactTypes.Avatar:
                {
                    if (contact.Avatar is string)
                    {
                        // Every "../" is removed before building a relative URI, e.g.
                        // "../Images/a.png" becomes "Images/a.png". A non-string avatar is
                        // returned as is.
                        return new BitmapImage(new Uri(contact.Avatar.ToString().Replace("../", string.Empty), UriKind.Relative));
                    }

                    return contact.Avatar;
                }
                case ContactTypes.FullName:
                {
                    return contact.ContactFullName;
                }
                default:
                {
                    return Binding.DoNothing;
                }
            }
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
