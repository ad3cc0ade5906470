namespace CyraTor.Infrastructure.Models
{
    using System.Collections.Generic;

    /// <summary>
    /// The user profile model.
    /// </summary>
    public class UserProfileModel : ContactModel
    {
        #region Fields

        private string _mainContact;

        private bool _isInContactList;

        #endregion

        #region Constructors and Destructors

        /// <summary>
        /// Initializes a new instance of the <see cref="UserProfileModel"/> class.
        /// </summary>
        public UserProfileModel()
        {
            // Contacts is created here and can only be set privately, so callers always get a
            // non-null list and change it in place.
            this.Contacts = new List<UserContactModel>();
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Gets or sets the main contact.
        /// </summary>
        public string MainContact
        {
            get
            {
                return this._mainContact;
            }

            set
            {
                // SetProperty raises change notification so that bindings refresh.
                this.SetProperty(ref this._mainContact, value);
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether is in contact list.
        /// </summary>
        public bool IsInContactList
        {
            get
            {
                return this._isInContactList;
            }

            set
            {
                this.SetProperty(ref this._isInContactList, value);
            }
        }

        /// <summary>
        /// Gets the contacts.
        /// </summary>
        public List<UserContactModel> Contacts { get; private set; }

        #endregion
    }
}
