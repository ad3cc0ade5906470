/*
 * Device form factors, numbered from 0, so Phone is the default value.
 */
namespace CyraTor.Infrastructure
{
    public enum DeviceTypes
    {
        Phone,
        Tablet,
        Desktop
    }
}
