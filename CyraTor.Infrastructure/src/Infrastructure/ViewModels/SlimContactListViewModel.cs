/*
 * Holds a filterable view of contact models. Setting ContactFilter stores the text and, when it
 * changes, installs a new filter on the view.
 */
using CyraTor.Infrastructure.Events;
using CyraTor.Infrastructure.Extensions;
using CyraTor.Infrastructure.Models;
using CyraTor.Protocol.Application;
using CommonServiceLocator;
using Prism.Commands;
using System;
using Prism.Regions;
using MyToolkit.Collections;
using CyraTor.Data.Providers;
using CyraTor.Data.Entities;

namespace CyraTor.Infrastructure.ViewModels
{
    public class SlimContactListViewModel : ViewModel
    {
        protected string _contactFilter;
        public string ContactFilter
        {
            get { return this._contactFilter; }
            // The setter goes through IsContactFilterUpdated so that derived classes can reuse the
            // same step and see whether the value changed.
            set { this.IsContactFilterUpdated(value); }
        }

        public ObservableCollectionView<ContactModel> Contacts { get; private set; }

        public SlimContactListViewModel()
        {
            this.Contacts = new ObservableCollectionView<ContactModel>();
        }

        protected bool IsContactFilterUpdated(string value)
        {
            if (this.SetProperty(ref _contactFilter, value))
            {
                // A null or empty filter shows every contact. Otherwise the full name must contain
                // the text, ignoring case, so "ann" matches "Joanna". The lambda reads the field
                // each time it is evaluated.
                this.Contacts.Filter = entry => string.IsNullOrEmpty(_contactFilter) || entry.ContactFullName.IndexOf(_contactFilter, StringComparison.OrdinalIgnoreCase) >= 0;
                return true;
            }

            return false;
        }
    }
}
