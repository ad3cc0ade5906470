// Stand-in for VkNet: VkNet.Model.User and the request parameters in VkNet.Model.RequestParams.
using System;
using VkNet.Enums.Filters;

namespace VkNet.Model
{
    public class User
    {
        public long Id { get; set; }

        public string FirstName { get; set; }

        public string LastName { get; set; }

        public Uri PhotoMaxOrig { get; set; }

        public string Status { get; set; }

        public bool? HasMobile { get; set; }

        public string MobilePhone { get; set; }

        public string HomePhone { get; set; }
    }
}

namespace VkNet.Model.RequestParams
{
    public class FriendsGetParams
    {
        public long? UserId { get; set; }

        public ProfileFields Fields { get; set; }
    }

    public class MessagesSendParams
    {
        public long? UserId { get; set; }

        public string Message { get; set; }
    }
}
