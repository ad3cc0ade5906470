/*
 * Carries an invitation reply with a target user id, a subject and text.
 */
namespace CyraTor.Data.Entities
{
	public class ATInviteResponse
	{
		public string UserId { get; set; }
		public string Subject { get; set; }
		public string Text { get; set; }
	}
}
