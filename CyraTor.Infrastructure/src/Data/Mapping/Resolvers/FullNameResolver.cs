/*
 * Builds a display name from a profile's first name, last name and company name, in that order.
 * Blank parts are skipped, and the remaining parts are separated by single spaces.
 */
using System;
using AutoMapper;
using CyraTor.Protocol.Application;
using System.Windows;
using System.Text;

namespace CyraTor.Data.Mapping.Resolvers
{
	public class FullNameResolver
	{
		public string Resolve(PBProfile contact) 
		{
			var result = new StringBuilder();
			this.ComposeFullName(result, FirstNameResolver.ResolveFirstName(contact));
			this.ComposeFullName(result, LastNameResolver.ResolveLastName(contact));
			this.ComposeFullName(result, CompanyNameResolver.ResolveCompanyName(contact));

			return result.ToString();
		}

		protected void ComposeFullName(StringBuilder fullName, string value)
		{
			// For "Ann", null and "Acme" the result is "Ann Acme", and all-blank parts give an
			// empty string.
			if(!String.IsNullOrWhiteSpace(value))
			{
				if(fullName.Length > 0)
				{
					fullName.Append(" ");
				}
				fullName.Append(value);
			}
		}
	}
}
