/*
 * Supplies a profile's first name to AutoMapper, taking the friend-assigned full name when one is
 * present and the global full name otherwise. The static method is also used by FullNameResolver.
 */
using AutoMapper;
using CyraTor.Protocol.Application;
using System.Windows;

namespace CyraTor.Data.Mapping.Resolvers
{
	public class FirstNameResolver : IValueResolver<PBProfile, object, string>
	{
		public static string ResolveFirstName(PBProfile source)
		{
			return source.HasFriendFullName ? source.FriendFullName.FirstName : source.GlobalFullName.FirstName;
		}

		public string Resolve(PBProfile source, object destination, string destMember, ResolutionContext context)
		{
			return ResolveFirstName(source);
		}
	}
}
