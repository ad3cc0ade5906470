/*
 * Describes a contact as flat strings tagged with a source type: id, name parts, company, avatar
 * source, status, phone and email, exposed through IContactEntity.
 */
namespace CyraTor.Data.Entities
{
    public class SocialContact : IContactEntity
	{
        public string SourceType { get; set; }
        public string ContactId { get; set; }
        public string ContactFirstName { get; set; }
        public string ContactLastName { get; set; }
        public string ContactFullName { get; set; }
        public string ContactCompanyName { get; set; }
        public string AvatarSource { get; set; }
        public string ContactStatus { get; set; }
        public string ContactPhone { get; set; }
        public string ContactEmail { get; set; }
	}
}
