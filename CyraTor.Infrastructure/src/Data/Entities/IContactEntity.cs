/*
 * Declares the settable string fields a contact entity carries: first, last, full and company
 * names, an avatar source and a status.
 */
namespace CyraTor.Data.Entities
{
    public interface IContactEntity
    {
        string ContactFirstName { get; set; }

        string ContactLastName { get; set; }

        string ContactFullName { get; set; }

        string ContactCompanyName { get; set; }

        string AvatarSource { get; set; }
        string ContactStatus { get; set; }

    }
}
