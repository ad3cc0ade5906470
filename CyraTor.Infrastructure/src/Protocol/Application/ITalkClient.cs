/*
 * Protocol client contract: connection and authorization flags, PIN-based authorization requests,
 * and a generic send that pairs a request message with a typed response. ATContactSortOrder,
 * declared beside it, uses the same values 1 and 2 as SortOrderType.
 */
using System.Threading.Tasks;
using CyraTor.Data.Entities;
using Google.ProtocolBuffers;

namespace CyraTor.Protocol.Application
{
    public enum ATContactSortOrder
    {
        firstName = 1,
        lastName = 2,
    }

    /// <summary>
    /// Represents the protocol client
    /// </summary>
    public interface ITalkClient
    {
        bool IsAuthorized { get; }

        bool IsConnected { get; }

        Task<ExecutionResult<ATPinBan>> GetPinToAuthorizeAsync(GetPinToAuthorizeRequest request);

        Task<ExecutionResult<ATPinBan>> AuthorizeAsync(AuthorizeRequest request);

        /// <summary>
        /// The new() constraint on TResponseBuilder lets an implementation create a builder for the
        /// expected GeneratedMessage response type.
        /// </summary>
        Task<TalkResponse<TResponse>> SendMessageAsync<TRequest, TResponse, TResponseBuilder>(
            TalkRequest<TRequest> request)
            where TRequest : IMessageLite
            where TResponse : GeneratedMessage<TResponse, TResponseBuilder>
            where TResponseBuilder : GeneratedBuilder<TResponse, TResponseBuilder>, new();
    }
}
