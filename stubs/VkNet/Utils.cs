// Stand-in for VkNet: VkNet.Utils.VkCollection<T> and VkNet.Exception.AccessDeniedException.
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace VkNet.Utils
{
    /// <summary>
    /// A list returned by the API.
    /// </summary>
    public class VkCollection<T> : ReadOnlyCollection<T>
    {
        public VkCollection(IList<T> list)
            : base(list)
        {
        }
    }
}

namespace VkNet.Exception
{
    /// <summary>
    /// The signed-in user lacks the right a call needs.
    /// </summary>
    public class AccessDeniedException : System.Exception
    {
        public AccessDeniedException(string message)
            : base(message)
        {
        }
    }
}
