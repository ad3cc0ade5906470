/*
 * Returns a rebuilt copy of the device settings with the given property set; the input message is
 * not changed.
 */
using CyraTor.Protocol.Application;

namespace CyraTor.Extensions
{
	public static class ATDeviceSettingsExtensions
	{
		public static ATDeviceSettings SetDeviceProperty(this ATDeviceSettings settings, ATDeviceProperty property)
		{
			return settings.ToBuilder().SetDeviceProperty(property).Build();
		}
	}
}
