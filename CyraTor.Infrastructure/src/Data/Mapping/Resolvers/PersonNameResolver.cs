/*
 * Exposes the inherited first-last-company name composition as an AutoMapper resolver for
 * profiles.
 */
using AutoMapper;
using CyraTor.Protocol.Application;
using System.Windows;

namespace CyraTor.Data.Mapping.Resolvers
{
	public class PersonNameResolver : FullNameResolver, IValueResolver<PBProfile, object, string>
	{
		public string Resolve(PBProfile source, object destination, string destMember, ResolutionContext context)
		{
			return Resolve(source);
		}
	}
}
