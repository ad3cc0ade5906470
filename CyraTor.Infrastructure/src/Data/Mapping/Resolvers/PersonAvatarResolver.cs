/*
 * Adapts AvatarResolver's profile resolution for AutoMapper, yielding the person placeholder or a
 * Person/{Uid} path.
 */
using AutoMapper;
using CyraTor.Protocol.Application;
using Splat;

namespace CyraTor.Data.Mapping.Resolvers
{
	public class PersonAvatarResolver : IValueResolver<PBProfile, object, string>
	{
		public string Resolve(PBProfile source, object destination, string destMember, ResolutionContext context)
		{
			return AvatarResolver.Resolve(source);
		}
	}
}
