namespace CyraTor.Infrastructure
{
    /// <summary>
    /// Represents contacts used in the application
    /// </summary>
    public enum ContactTypes
    {
        Id = 0,
        Phone = 1,
        Email = 2,
        Facebook = 3,
        Twitter = 4,
        Google = 5,
        Vk = 7,
        FullName = 101,
        Avatar = 102,
        AvatarThumb = 103,
        AddressBook = 104,
        All = 105,
    }
}
