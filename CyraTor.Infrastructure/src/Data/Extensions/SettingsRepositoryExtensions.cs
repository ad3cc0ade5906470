/*
 * Clears the stored user data by deleting the profile, the user settings and the device settings
 * entries in turn.
 */
using CyraTor.Protocol.Application;
using CyraTor.Data.Repositories;

namespace CyraTor.Data.Extensions
{
	public static class SettingsRepositoryExtensions
	{
		public static void ClearUserData(this ISettingsRepository repository)
		{
			repository.DeleteSettings<PBProfile, PBProfile.Builder>();
			repository.DeleteSettings<ATUserSettings, ATUserSettings.Builder>();
			repository.DeleteSettings<ATDeviceSettings, ATDeviceSettings.Builder>();
		}
	}
}
