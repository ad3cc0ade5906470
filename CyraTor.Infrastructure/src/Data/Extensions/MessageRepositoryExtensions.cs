/*
 * Adds ulong-keyed overloads for fetching a message or a typed message model. The id is converted
 * to decimal text and passed to the string-keyed repository method.
 */
using CyraTor.Protocol.Application;
using CyraTor.Data.Repositories;

namespace CyraTor.Data.Extensions
{
	public static class MessageRepositoryExtensions
	{
		#region Public Methods and Operators
		public static ATMessage GetMessage(this IMessageRepository repository, ulong messageId)
		{
			return repository.GetMessage(messageId.ToString());
		}

		public static T GetEntityModel<T>(this IMessageRepository repository, ulong messageId) where T : class
		{
			return repository.GetEntityModel<T>(messageId.ToString());
		}
		#endregion
	}
}
