// Stand-in for VkNet: VkNet.Enums.Filters.Settings (access rights) and ProfileFields.
using System;
using System.Globalization;

namespace VkNet.Enums.Filters
{
    /// <summary>
    /// Access rights asked for at sign-in; combined with |, written as VK's bit mask.
    /// </summary>
    public sealed class Settings
    {
        public static readonly Settings Friends = new Settings(2);
        public static readonly Settings Messages = new Settings(4096);
        public static readonly Settings Offline = new Settings(65536);

        private readonly ulong mask;

        private Settings(ulong mask)
        {
            this.mask = mask;
        }

        public static Settings operator |(Settings left, Settings right)
        {
            return new Settings(left.mask | right.mask);
        }

        public override string ToString()
        {
            return mask.ToString(CultureInfo.InvariantCulture);
        }
    }

    /// <summary>
    /// Profile fields asked for with a user list.
    /// </summary>
    [Flags]
    public enum ProfileFields
    {
        PhotoMaxOrig = 1,
        HasMobile = 2,
        Contacts = 4
    }
}
