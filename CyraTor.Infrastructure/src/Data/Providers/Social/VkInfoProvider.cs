/*
 * Connects to VK through VkNet to sign the user in, read their profile and friends as
 * SocialContact records, and send invites as VK messages. Authorization reads the token from the
 * OAuth redirect fragment and stores it with its expiry, user id and scope level. AuthorizeAsync
 * later loads these values into the client. If sending an invite is denied under the default
 * scope, the provider drops its login, switches to the extended scope that adds messages, signs in
 * again and retries.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Threading.Tasks;
using CyraTor.Infrastructure;
using CyraTor.Infrastructure.Events;
using CyraTor.Data.Entities;
using System.Windows;
using Splat;
using CommonServiceLocator;

using VkNet;
using VkNet.Abstractions;
using VkNet.Model;
using VkNet.Model.RequestParams;
using VkNet.Exception;
using VkNet.Utils;
using VkNet.Enums;
using VkNet.Enums.Filters;

using Newtonsoft.Json;
using AutoMapper;

namespace CyraTor.Data.Providers.Social
{
	class VkInfoProvider : SocialInfoProviderBase, ISocialInfoProvider
	{
		private const string AUTH_URI = "https://oauth.vk.com/authorize?client_id={0}&display=mobile&redirect_uri={1}&scope={2}&response_type=token&v=5.60";

		/// <summary>
		/// Default requests offline and friends access, and Extended also requests messages. The
		/// level is saved with the authorization data and restored on sign-in.
		/// </summary>
		private enum AuthScope
		{
			Default = 0,
			Extended = 1
		}


		private AuthScope _authScope
		{
			get;
			set;
		}

		private VkApi Client 
		{
			get;
			set;
		}

		protected override bool IsAuthorized
		{
			get
			{
				// Clearing UserId is enough to make the provider treat itself as signed out.
				return Client.IsAuthorized && !string.IsNullOrWhiteSpace(UserId);
			}
		}


		public VkInfoProvider()
			: base()
		{
			_authScope = AuthScope.Default;
			Type = ContactTypes.Vk;

			var config = new MapperConfiguration(ConfigureMapper);
			ContactMapper = config.CreateMapper();

			Client = new VkApi();
		}

		private string ResolvePhone(User user)
		{
			// A mobile number is used only when VK flags it as present and it is non-blank.
			// Otherwise the home phone is used, or null if that is blank too.
			if(user.HasMobile.HasValue && user.HasMobile.Value && !string.IsNullOrWhiteSpace(user.MobilePhone))
			{
				return user.MobilePhone;
			}

			if(!string.IsNullOrWhiteSpace(user.HomePhone))
			{
				return user.HomePhone;
			}

			return null;
		}

		// Для получения других званий необходимо получить scope:
		// Если вам требуется получить доступ к более, чем одному из этих значений, то вам нужно будет сложить соответствующие им биты и
		// указать данную сумму в качестве значения площадков.Например, чтобы при авторизации запросить доступ к уведомлениям,
		// друзьям и стене вам необходимо будет указать площадки = 1 + 2 + 8 = 11.
		// Описание других параметров:
		//
		//		Бит
		//		Значение    Описание
		//		0x1         notify,
		//		0x2         friends,
		//		0x4         photos,
		//		0x8         audio,
		//		0x10        video,
		//		0x100000    docs,
		//		0x400000000 status,
		protected override string GetAuthorizeUrl()
		{
			Settings scope = Settings.Offline | Settings.Friends;

			if(_authScope == AuthScope.Extended)
			{
				scope |= Settings.Messages;
			}


			// The redirect URI is escaped because it is placed inside the query string.
			string url = string.Format(AUTH_URI, 
										"YOUR_VK_CLIENT_ID", 
										Uri.EscapeDataString("https://oauth.vk.com/blank.html"),
										scope);//app id, только авторизация через сайт
			return url;
		}

		protected override ExecutionResult<Dictionary<string, string>> GetAuthorizationData(BrowserUriPostbackEventArgs args)
		{
			var uri = new Uri(args.Uri);
			ExecutionResult<Dictionary<string, string>> result = new ExecutionResult<Dictionary<string, string>>();

			// выходим, если передан токен доступа
			if(uri.Fragment.Contains(ACCESS_TOKEN))
			{
				
				// The token arrives in the fragment in query-string form, so the leading '#' is
				// removed before parsing. The key lookup trims it the same way.
				var coll = HttpUtility.ParseQueryString(uri.Fragment.TrimStart('#'));

				var token = coll[ACCESS_TOKEN.TrimStart('#')];
				var id = coll["user_id"];
				Double expiresIn = Convert.ToDouble(coll["expires_in"]);

				DateTime exp;
				// A missing or zero expires_in converts to 0 and gives a five-minute expiry, while
				// 86400 gives one day from now.
				if(expiresIn > 0)
				{
					exp = DateTime.Now.AddSeconds(expiresIn);
				}
				else
				{
					exp = DateTime.Now.AddMinutes(5);
				}

				// The expiry is kept as DateTime.ToBinary text and the scope as the enum name,
				// which AuthorizeAsync parses back.
				var data = new Dictionary<string, string> { { "token", token }, { "expire", exp.ToBinary().ToString() }, { "id", id }, { "scope", _authScope.ToString() } };

				result.Result = data;
			}
			else
			{
				result.Error = ErrorTypes.Failed;
			}

			return result;
		}

		public override async Task<ExecutionResult<string>> AuthorizeAsync(ContactTypes type)
		{
			ExecutionResult<string> result = new ExecutionResult<string>();
			
			if(!IsAuthorized)
			{
				result = await GetAuthorizationDataAsync();

				// The JSON read here must contain the token, id and scope keys, or the indexer
				// throws. Its scope value restores the Extended level for later sends.
				if(result.HasResult)
				{

					var authData = JsonConvert.DeserializeObject<Dictionary<string, string>>(result.Result);

					var token = authData["token"];
					UserId = authData["id"];

					Client.Authorize(token, Convert.ToInt64(UserId));
					_authScope = (AuthScope)Enum.Parse(typeof(AuthScope), authData["scope"]);
				}
			}

			// When the provider is already authorized, sign-in is skipped and the result simply
			// carries the current UserId.
			if(!result.HasError && IsAuthorized)
			{
				
				result.Result = UserId;
			}

			return result;
		}

		public override async Task<ExecutionResult> DeauthorizeAsync(ContactTypes type)
		{
			// Scope falls back to Default, so the next sign-in asks only for offline and friends
			// access.
			_authScope = AuthScope.Default;
			return await base.DeauthorizeAsync(ContactTypes.Id);
		}

		public override async Task<ExecutionResult<IList<SocialContact>>> GetContactsAsync(ContactTypes type)
		{
			ExecutionResult<IList<SocialContact>> result = new ExecutionResult<IList<SocialContact>>();

			User user = Client.Users.Get(Client.UserId.Value);

			// The photo, mobile flag and contacts fields are requested because the mapper reads
			// PhotoMaxOrig, HasMobile and the phone numbers.
			VkCollection<User> friends = Client.Friends.Get(new FriendsGetParams 
			{ 
				UserId = Client.UserId,
				Fields = ProfileFields.PhotoMaxOrig | ProfileFields.HasMobile | ProfileFields.Contacts
			});

			result.Result = new List<SocialContact>(ContactMapper.Map<IEnumerable<User>, IEnumerable<SocialContact>>(friends));

			// The mapped friends are passed to the base class's address-book upload before
			// returning.
			await SendAddressBookAsync(result.Result);

			return result;
		}

		private void ConfigureMapper(IMapperConfigurationExpression cfg)
		{
			// Full names are trimmed, so a missing last name leaves no trailing space ("Ann "
			// becomes "Ann"). Phones come from ResolvePhone, and company names are left unset.
			cfg.CreateMap<User, SocialContact>()
				.ForMember(dest => dest.SourceType, opt => opt.MapFrom(src => Type))
				.ForMember(dest => dest.ContactId, opt => opt.MapFrom(src => src.Id))
				.ForMember(dest => dest.ContactFirstName, opt => opt.MapFrom(src => src.FirstName))
				.ForMember(dest => dest.ContactLastName, opt => opt.MapFrom(src => src.LastName))
				.ForMember(dest => dest.ContactFullName, opt => opt.MapFrom(src => String.Format("{0} {1}", src.FirstName, src.LastName).Trim()))
				.ForMember(dest => dest.AvatarSource, opt => opt.MapFrom(src => src.PhotoMaxOrig))
				.ForMember(dest => dest.ContactStatus, opt => opt.MapFrom(src => src.Status))
				.ForMember(dest => dest.ContactPhone, opt => opt.MapFrom((src, dest) => ResolvePhone(src)))
				.ForMember(dest => dest.ContactCompanyName, opt => opt.Ignore())
			;
		}
		public override async Task<ExecutionResult<SocialContact>> GetProfileAsync(ContactTypes type)
		{
			ExecutionResult<SocialContact> result = new ExecutionResult<SocialContact>();


			// запрос на контакт с идентификатором = us_user_id
			User user = Client.Users.Get(Client.UserId.Value);
			result.Result = ContactMapper.Map<User, SocialContact>(user);


			return await TaskExt.FromResult(result);
		}

		protected override async Task<bool> SendInviteAsync(ATInviteResponse response)
		{
			try
			{
				long msgId = Client.Messages.Send(new MessagesSendParams 
													{ 
														UserId = Convert.ToInt64(response.UserId), 
														Message = response.Text
													});
			}
			catch(AccessDeniedException)
			{
				// Only a denial under Default triggers re-authorization with the messages scope.
				// The retry then runs under Extended, so a second denial returns false instead of
				// looping.
				if(_authScope == AuthScope.Default)
				{
					// Emptying UserId makes IsAuthorized false and deleting the saved data for
					// this type removes the old login, so AuthorizeAsync requests authorization
					// anew.
					UserId = String.Empty;
					_authScope = AuthScope.Extended;

					var storage = ServiceLocator.Current.GetInstance<IStorageProvider>();
					storage.DeleteSocialAuthorizationData(Type);

					var result = await AuthorizeAsync(Type);
					if(result.HasResult)
					{
						return await SendInviteAsync(response);
					}
					
					return false;
				}

				return false;
			}
			catch
			{
				// Any other failure of the send is reported as false.
				return false;
			}

			return true;
		}
	}
}
