/*
 * Contact entity for binding, built on AvatarModel. Every name, company and status setter trims
 * its input before storing it. The first-name and last-name setters also derive separator strings
 * that a view can place between name parts. Rebind refreshes the avatar and then forces a fresh
 * ContactId change notification, so bindings that depend on the id are evaluated again.
 */
using CyraTor.Data.Entities;
using CyraTor.Infrastructure.Extensions;
using Prism.Mvvm;

namespace CyraTor.Infrastructure.Models
{
    public class ContactModel : AvatarModel, IContactEntity
    {
        private ulong _contactId;
        private string _contactFirstName;
        private string _contactLastName;
        private string _contactFullName;
        private string _contactCompanyName;
        private string _contactStatus;
        private string _firstSeparator;
        private string _secondSeparator;

        private bool _isNew;
        private bool _isBlocked;
        private bool _isSelected;

        public ulong ContactId
        {
            get { return _contactId; }
            set { SetProperty(ref _contactId, value); }
        }

        public string ContactFirstName
        {
            get { return _contactFirstName; }
            set
            {
                // Trimming happens before the comparison, so " Ann " replacing "Ann" counts as no
                // change and raises no notification; null stays null.
                value = value?.Trim();
                if (SetProperty(ref _contactFirstName, value))
                {
                    // A whitespace-only name trims to empty, so it yields an empty separator, the
                    // same as null.
                    if (string.IsNullOrEmpty(_contactFirstName))
                    {
                        FirstSeparator = string.Empty;
                    }
                    else
                    {
                        // For example, "Ann" yields FirstSeparator " ". Both separators stay null
                        // until their name is first set, because they are only assigned when the
                        // name changes.
                        FirstSeparator = " ";
                    }
                }
            }
        }

        public string ContactLastName
        {
            get { return _contactLastName; }
            set
            {
                value = value?.Trim();
                if (SetProperty(ref _contactLastName, value))
                {
                    if (string.IsNullOrEmpty(_contactLastName))
                    {
                        SecondSeparator = string.Empty;
                    }
                    else
                    {
                        SecondSeparator = " ";
                    }
                }
            }
        }

        public string ContactFullName
        {
            get { return _contactFullName; }
            set
            {
                value = value?.Trim();
                SetProperty(ref _contactFullName, value);
            }
        }

        public string ContactCompanyName
        {
            get { return _contactCompanyName; }
            set
            {
                value = value?.Trim();
                SetProperty(ref _contactCompanyName, value);
            }
        }

        public string ContactStatus
        {
            get { return _contactStatus; }
            set
            {
                value = value?.Trim();
                SetProperty(ref _contactStatus, value);
            }
        }

        /// <summary>
        /// Read-only outside the class and driven only by ContactFirstName, so it always matches
        /// the last first name that was set.
        /// </summary>
        public string FirstSeparator
        {
            get { return _firstSeparator; }
            private set { SetProperty(ref _firstSeparator, value); }
        }

        public string SecondSeparator
        {
            get { return _secondSeparator; }
            private set { SetProperty(ref _secondSeparator, value); }
        }

        public bool IsNew
        {
            get { return _isNew; }
            set { SetProperty(ref _isNew, value); }
        }

        public bool IsBlocked
        {
            get { return _isBlocked; }
            set { SetProperty(ref _isBlocked, value); }
        }

        public bool IsSelected
        {
            get { return _isSelected; }
            set { SetProperty(ref _isSelected, value); }
        }

        /// <summary>
        /// Writing the field directly skips notification; the property assignment that follows then
        /// differs from 0 and raises PropertyChanged. For example, id 42 goes 42 → 0 silently, then
        /// 0 → 42 with an event. An id of 0 raises nothing.
        /// </summary>
        public override void Rebind()
        {
            base.Rebind();
            var id = _contactId;
            _contactId = 0;
            ContactId = id;
        }
    }
}
