/*
 * File categories numbered 0 to 3, with All as the default value 0.
 */
namespace CyraTor.Infrastructure
{
    public enum FileTypes
    {
        All = 0,
        Audio = 1,
        Image = 2,
        Video = 3,
    }
}
