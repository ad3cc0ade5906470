/*
 * Groups the stored client, user and session settings into one object.
 */
using CyraTor.Data.Providers;

namespace CyraTor.Protocol.Application
{
	public class ATSettings
	{
		public ATClientSettings ClientSettings { get; set; }
		public ATUserSettings UserSettings { get; set; }
		public ATSessionSettings SessionSettings { get; set; }
	}
}
