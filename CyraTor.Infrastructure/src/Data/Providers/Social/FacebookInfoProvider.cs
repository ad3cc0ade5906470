/*
 * Connects the app to Facebook through the Facebook SDK client: it builds a login URL, pulls the
 * access token out of the redirect, and then loads the user's profile and friends as SocialContact
 * objects through AutoMapper. Client.AccessToken and the inherited UserId together decide
 * IsAuthorized, so AuthorizeAsync has to succeed before profile or friend calls are made.
 * DeauthorizeAsync revokes permissions and clears the token. Invites are sent by opening a
 * Facebook dialog in the app's browser through a Prism event rather than by a Graph call.
 */
using CyraTor.Data.Entities;
using CyraTor.Infrastructure;
using CyraTor.Infrastructure.Events;
using AutoMapper;
using Facebook;
using Newtonsoft.Json;
using Prism.Events;
using System;
using System.Collections.Generic;
using System.Dynamic;
using System.Threading.Tasks;
using CommonServiceLocator;
using System.Web;

namespace CyraTor.Data.Providers.Social
{
    internal class FacebookInfoProvider : SocialInfoProviderBase
    {
        #region property

        /// <summary>
        /// One client is shared by every call; AuthorizeAsync sets its AccessToken and
        /// DeauthorizeAsync clears it.
        /// </summary>
        FacebookClient Client { get; set; }

        /// <summary>
        /// Both the token and UserId must be non-blank, so a token whose id lookup failed still
        /// counts as unauthorized.
        /// </summary>
        protected override bool IsAuthorized
        {
            get { return !string.IsNullOrWhiteSpace(Client.AccessToken) && !string.IsNullOrWhiteSpace(UserId); }
        }

        #endregion

        #region constructor

        public FacebookInfoProvider()
        {
            Type = ContactTypes.Facebook;

            var config = new MapperConfiguration(cfg =>
            {
                // Keys match the fields requested in GetProfileAsync and GetContactsAsync; the
                // avatar is read from the nested picture.data.url object, and status and company
                // have no source here.
                cfg.CreateMap<JsonObject, SocialContact>()
                   .ForMember(dest => dest.SourceType, opt => opt.MapFrom(src => Type))
                   .ForMember(dest => dest.ContactId, opt => opt.MapFrom(src => src["id"]))
                   .ForMember(dest => dest.ContactFirstName, opt => opt.MapFrom(src => src["first_name"]))
                   .ForMember(dest => dest.ContactLastName, opt => opt.MapFrom(src => src["last_name"]))
                   .ForMember(dest => dest.ContactFullName, opt => opt.MapFrom(src => src["name"]))
                   .ForMember(dest => dest.AvatarSource, opt => opt.MapFrom(src => ((src["picture"] as JsonObject)["data"] as JsonObject)["url"]))
                   .ForMember(dest => dest.ContactStatus, opt => opt.Ignore())
                   .ForMember(dest => dest.ContactCompanyName, opt => opt.Ignore());
            });
            ContactMapper = config.CreateMapper();

            Client = new FacebookClient();
        }

        #endregion

        #region override

        /// <summary>
        /// With response_type "token", Facebook puts the token in the URI fragment of the redirect,
        /// which GetAuthorizationData reads.
        /// </summary>
        protected override string GetAuthorizeUrl()
        {
            dynamic parameters = new ExpandoObject();
            parameters.client_id = "YOUR_FACEBOOK_APP_ID";
            parameters.redirect_uri = "https://www.facebook.com/connect/login_success.html";
            parameters.response_type = "token";
            parameters.display = "popup";
            parameters.scope = "public_profile,user_friends,user_status,read_stream";
            return Client.GetLoginUrl(parameters).AbsoluteUri;
        }

        protected override ExecutionResult<Dictionary<string, string>> GetAuthorizationData(BrowserUriPostbackEventArgs args)
        {
            var uri = new Uri(args.Uri);
            var result = new ExecutionResult<Dictionary<string, string>>();
            // Any postback without the token in its fragment is reported as Failed.
            if (uri.Fragment.Contains(ACCESS_TOKEN))
            {
                var values = HttpUtility.ParseQueryString(uri.Fragment);
                var token = values[ACCESS_TOKEN];
                // expires_in is in seconds, so 3600 gives an expiry one hour from now; a missing
                // value converts to 0 and the expiry becomes the current time.
                var expire_time = Convert.ToDouble(values["expires_in"]);
                var data = new Dictionary<string, string>
                {
                    { "token", token },
                    { "expire", DateTime.Now.AddSeconds(expire_time).ToBinary().ToString() }
                };
                result.Result = data;
            }
            else
            {
                result.Error = ErrorTypes.Failed;
            }
            return result;
        }

        public async override Task<ExecutionResult<string>> AuthorizeAsync(ContactTypes type = ContactTypes.Facebook)
        {
            var result = new ExecutionResult<string>();
            // When already authorized, the lookup is skipped and the code goes straight to
            // returning the stored UserId.
            if (!IsAuthorized)
            {
                result = await GetAuthorizationDataAsync();
                if (result.HasResult)
                {
                    // On success the base class returns the authorization dictionary as JSON text,
                    // which holds the "token" key written by GetAuthorizationData.
                    var data = JsonConvert.DeserializeObject<Dictionary<string, string>>(result.Result);
                    var token = data["token"];
                    // The token is set on the client before the id lookup runs.
                    Client.AccessToken = token;
                    var idResult = await GetAuthorizedIdAsync(data);
                    if (idResult.HasResult)
                    {
                        UserId = idResult.Result;
                    }
                    else
                    {
                        result.Error = idResult.Error;
                    }
                }
            }
            // Result is set only when there was no error and both the token and the id are now
            // present.
            if (!result.HasError && IsAuthorized)
            {
                result.Result = UserId;
            }
            return result;
        }

        public override async Task<ExecutionResult> DeauthorizeAsync(ContactTypes type)
        {
            if (IsAuthorized)
            {
                // Permissions are revoked while the token is still set, and only after that is it
                // cleared.
                await Client.DeleteTaskAsync("me/permissions");
                Client.AccessToken = string.Empty;
            }
            return await base.DeauthorizeAsync(ContactTypes.Id);
        }

        public async override Task<ExecutionResult<SocialContact>> GetProfileAsync(ContactTypes type)
        {
            var result = new ExecutionResult<SocialContact>();
            dynamic parameters = new ExpandoObject();
            parameters.fields = "name,first_name,last_name,picture.type(large){url}";
            // The fields parameter asks for a large picture with just its url, which gives the
            // nested object the mapper reads.
            JsonObject response = await Client.GetTaskAsync<JsonObject>("/me", parameters);
            result.Result = ContactMapper.Map<JsonObject, SocialContact>(response);
            return result;
        }

        public async override Task<ExecutionResult<IList<SocialContact>>> GetContactsAsync(ContactTypes type)
        {
            var result = new ExecutionResult<IList<SocialContact>>();
            dynamic parameters = new ExpandoObject();
            parameters.fields = "name,first_name,last_name,picture.type(large){url}";
            JsonObject response = await Client.GetTaskAsync<JsonObject>("/me/friends", parameters);
            var friends = new List<SocialContact>();
            // Friends arrive as a JSON array under "data"; each entry is mapped the same way as
            // the profile.
            foreach (var friend in (IEnumerable<object>)response["data"])
            {
                friends.Add(ContactMapper.Map<JsonObject, SocialContact>((JsonObject)friend));
            }
            result.Result = friends;
            // The mapped list is passed to the base class's SendAddressBookAsync before it is
            // returned.
            await SendAddressBookAsync(result.Result);
            return result;
        }

        protected async override Task<bool> SendInviteAsync(ATInviteResponse response)
        {
            dynamic parameters = new ExpandoObject();
            parameters.app_id = "YOUR_FACEBOOK_APP_ID";
            parameters.link = response.Text;
            parameters.redirect_uri = "http://app.example";
            // Builds a "send" dialog URL that carries the invite text as its link.
            var uri = Client.GetDialogUrl("send", parameters).AbsoluteUri;
            var eventAggregator = ServiceLocator.Current.GetInstance<IEventAggregator>();
            // Publishing this event asks whatever subscribes to it to open the dialog in a
            // browser.
            eventAggregator.GetEvent<OpenBrowserUriEvent>().Publish(new OpenBrowserUriEventArgs()
            {
                DocumentType = (DocumentTypes)Enum.Parse(typeof(ContactTypes), Type.ToString()),
                Uri = uri
            });
            // Always true, because the method only asks for the dialog to be opened.
            return await TaskExt.FromResult(true);
        }

        #endregion
    }
}
