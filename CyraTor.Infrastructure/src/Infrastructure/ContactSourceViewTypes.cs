/*
 * Contact sources a view can show, with All as the default value 0.
 */
namespace CyraTor.Infrastructure
{
    public enum ContactSourceViewTypes
    {
        All,
        Facebook,
        Vk,
        Twitter,
        Google,
    }
}
