/*
 * Adapts AvatarResolver's group resolution for AutoMapper, so a mapped group gets either the group
 * placeholder or its Group/{Gid} avatar path.
 */
using AutoMapper;
using CyraTor.Protocol.Application;
using Splat;
using CommonServiceLocator;
using CyraTor.Data.Providers;
using CyraTor.Infrastructure.Services;
using CyraTor.Protocol.Security;

namespace CyraTor.Data.Mapping.Resolvers
{
	public class GroupAvatarResolver : IValueResolver<PBGroup, object, string>
	{
		public string Resolve(PBGroup source, object destination, string destMember, ResolutionContext context)
		{
			return AvatarResolver.Resolve(source);
		}
	}
}
