/*
 * Exposes the current user id and dialog id as read-only unsigned 64-bit values.
 */
using System;

namespace CyraTor.Infrastructure.Models
{
    public interface IShellContext
    {
        UInt64 UserId { get; }

        UInt64 DialogId { get; }
    }
}
