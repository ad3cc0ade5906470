/*
 * Holds an invitation request: the contact's type, id and name parts, plus the sender's id.
 */
using CyraTor.Infrastructure;

namespace CyraTor.Data.Entities
{
    public class ATInviteRequest
    {
        public ContactTypes Type { get; set; }
        public string ContactId { get; set; }
        public string ContactFirstName { get; set; }
        public string ContactLastName { get; set; }
        public string ContactFullName { get; set; }
        public string SenderId { get; set; }
    }
}
