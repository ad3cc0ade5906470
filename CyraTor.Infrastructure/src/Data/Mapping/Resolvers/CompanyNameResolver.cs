/*
 * Supplies a profile's company name to AutoMapper, taking the friend-assigned full name when one
 * is present and the global full name otherwise. The static method is also used by
 * FullNameResolver.
 */
using AutoMapper;
using CyraTor.Protocol.Application;
using System.Windows;

namespace CyraTor.Data.Mapping.Resolvers
{
	public class CompanyNameResolver : IValueResolver<PBProfile, object, string>
	{
		public static string ResolveCompanyName(PBProfile source)
		{
			return source.HasFriendFullName ? source.FriendFullName.CompanyName : source.GlobalFullName.CompanyName;
		}

		public string Resolve(PBProfile source, object destination, string destMember, ResolutionContext context)
		{
			return ResolveCompanyName(source);
		}
	}
}
