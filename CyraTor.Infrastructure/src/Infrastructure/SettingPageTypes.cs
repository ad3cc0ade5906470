namespace CyraTor.Infrastructure
{
    /// <summary>
    /// Represents the types of the setting panels
    /// </summary>
    public enum SettingPageTypes
    {
        General,
        Notifications,
        Media,
        Devices,
        Blocked
    }
}
