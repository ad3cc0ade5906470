/*
 * Hardware kinds numbered 0 to 2 in declaration order: camera, playback and microphone.
 */
namespace CyraTor.Infrastructure
{
    public enum HardwareTypes
    {
        Camera,
        Playback,
        Microphone,
    }
}
