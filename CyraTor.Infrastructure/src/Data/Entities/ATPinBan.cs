/*
 * Pairs the protocol's pin ban details with an unsigned time value.
 */
using CyraTor.Protocol.Application;

namespace CyraTor.Data.Entities
{
	public class ATPinBan
	{
		public PBPinBanInfo BanInfo { get; set; }
		public ulong Time { get; set; }
	}
}
