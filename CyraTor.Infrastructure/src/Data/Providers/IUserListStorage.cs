/*
 * Reads and edits lists of user ids keyed by PBUserListId. Each edit returns
 * UserListUpdatedEventArgs, whose FilteredEventArgs base lets a subscriber skip events whose
 * SenderId matches its own. The senderId argument defaults to Guid.Empty.
 */
using CyraTor.Data.Entities;
using CyraTor.Infrastructure.Events;
using CyraTor.Infrastructure.Models;
using CyraTor.Protocol.Application;
using Google.ProtocolBuffers.Collections;
using System;
using System.Collections.Generic;

namespace CyraTor.Data.Providers
{
    public interface IUserListStorage
    {
        List<ulong> GetUserList(PBUserListId listId);
        UserListUpdatedEventArgs AddUserToList(PBUserListId listId, ulong userId, Guid senderId = default(Guid));
        UserListUpdatedEventArgs UpdateUserList(PBUserListId listId, IList<ulong> list, Guid senderId = default(Guid));
        UserListUpdatedEventArgs DeleteUserFromList(PBUserListId listId, ulong userId, Guid senderId = default(Guid));
    }
}
