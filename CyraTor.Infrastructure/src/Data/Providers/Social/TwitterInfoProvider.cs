/*
 * Connects the contact framework to Twitter through Tweetinvi: it runs a PIN-based OAuth round,
 * applies the resulting user tokens to Tweetinvi's static Auth, and maps Twitter users onto
 * SocialContact records. An authentication context supplies the authorization URL, and
 * GetAuthorizationData later reads the returned page, exchanges the PIN for an access token and
 * secret, and hands them back as a dictionary. AuthorizeAsync reads the token and secret, applies
 * them, stores the user id, and starts a new context on any error. Contact, profile and invite
 * calls then use whatever credentials Auth currently holds.
 */
using CyraTor.Data.Entities;
using CyraTor.Infrastructure;
using CyraTor.Infrastructure.Events;
using AutoMapper;
using HtmlAgilityPack;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Tweetinvi;
using Tweetinvi.Models;
using TwitterUser = Tweetinvi.Models.IUser;

namespace CyraTor.Data.Providers.Social
{
  class TwitterInfoProvider : SocialInfoProviderBase, ISocialInfoProvider
  {
    private const string OAUTH_PIN = "oauth_pin";
    /// <summary>
    /// Holds the request token for one OAuth round, so it must stay the same between
    /// GetAuthorizeUrl and the PIN exchange or the PIN will not match.
    /// </summary>
    IAuthenticationContext _authenticationContext;

    protected override bool IsAuthorized
    {
      get
      {
        // Tokens alone are not enough here: a blank UserId also counts as not authorized.
        return Auth.ApplicationCredentials != null && Auth.ApplicationCredentials.AreSetupForUserAuthentication() && !String.IsNullOrWhiteSpace(UserId);
      }
    }

    public TwitterInfoProvider()
    {
      Type = ContactTypes.Twitter;
      // Display names are split into first and last names, the screen name becomes the contact id,
      // and the company name is left unset.
      var config = new MapperConfiguration(cfg =>
      {
        cfg.CreateMap<TwitterUser, SocialContact>()
        .ForMember(dest => dest.SourceType, opt => opt.MapFrom(src => Type))
        .ForMember(dest => dest.ContactId, opt => opt.MapFrom(src => src.ScreenName))
        .ForMember(dest => dest.ContactFirstName, opt => opt.MapFrom((user, dest) => ResolveFirstName(user)))
        .ForMember(dest => dest.ContactLastName, opt => opt.MapFrom((user, dest) => ResolveLastName(user)))
        .ForMember(dest => dest.ContactFullName, opt => opt.MapFrom(src => src.Name))
        .ForMember(dest => dest.AvatarSource, opt => opt.MapFrom(src => src.ProfileImageUrl))
        .ForMember(dest => dest.ContactStatus, opt => opt.MapFrom(src => src.Description))
        .ForMember(dest => dest.ContactEmail, opt => opt.MapFrom(src => src.UserDTO.Email))
        .ForMember(dest => dest.ContactCompanyName, opt => opt.Ignore());
      });
      ContactMapper = config.CreateMapper();
      ResetAuthenticationContext();
    }

    /// <summary>
    /// Takes the first space-separated word for any word count, so "Ann Lee Smith" gives "Ann"; a
    /// name that begins with a space gives an empty string.
    /// </summary>
    private string ResolveFirstName(TwitterUser user)
    {
      var parts = user.Name.Split(' ');
      if (parts.Length <= 2)
        return parts[0];
      return parts[0];
    }

    private string ResolveLastName(TwitterUser user)
    {
      var parts = user.Name.Split(' ');
      // With two or more words the final word is the last name, so "Ann Lee Smith" gives "Smith". A
      // one-word name gives an empty string.
      if (parts.Length == 2)
        return parts[1];
      else if (parts.Length > 2)
        return parts[parts.Length - 1];
      return String.Empty;
    }

    private void ResetAuthenticationContext()
    {
      // Each call starts a new OAuth round with its own authorization URL.
      var appCredentials = new TwitterCredentials("YOUR_TWITTER_CONSUMER_KEY", "YOUR_TWITTER_CONSUMER_SECRET");
      _authenticationContext = AuthFlow.InitAuthentication(appCredentials);
    }

    protected override string GetAuthorizeUrl()
    {
      return _authenticationContext.AuthorizationURL;
    }

    protected override ExecutionResult<Dictionary<string, string>> GetAuthorizationData(BrowserUriPostbackEventArgs args)
    {
      var result = new ExecutionResult<Dictionary<string, string>>();
      var document = new HtmlDocument();
      document.LoadHtml(args.Content);
      var succeeded = false;
      if (document.DocumentNode != null)
      {
        // Looks for the element with id oauth_pin and takes the text of its first matching
        // descendant as the PIN.
        var divPin = document.GetElementbyId(OAUTH_PIN);
        if (divPin != null)
        {
          var codeElement = divPin.Descendants(CODE).FirstOrDefault();
          if (codeElement != null && !string.IsNullOrWhiteSpace(codeElement.InnerText))
          {
            // Exchanging the PIN needs the same context that produced the URL; the tokens are also
            // set as Tweetinvi's current credentials.
            var credentials = AuthFlow.CreateCredentialsFromVerifierCode(codeElement.InnerText, _authenticationContext);
            Auth.SetCredentials(credentials);
            var data = new Dictionary<string, string>();
            data.Add("token", credentials.AccessToken);
            data.Add("secret", credentials.AccessTokenSecret);
            result.Result = data;
            succeeded = true;
          }
        }
      }
      // A missing element or a blank PIN leaves Result empty and sets Failed.
      if (!succeeded)
      {
        result.Error = ErrorTypes.Failed;
      }
      return result;
    }

    public async override Task<ExecutionResult<string>> AuthorizeAsync(ContactTypes type)
    {
      var result = new ExecutionResult<string>();
      if (!IsAuthorized)
      {
        // On success Result holds JSON with "token" and "secret" keys; the same object is returned
        // later with Result replaced by UserId.
        result = await GetAuthorizationDataAsync();
        if (result.HasResult)
        {
          var authData = JsonConvert.DeserializeObject<Dictionary<string, string>>(result.Result);
          var token = authData["token"];
          var secret = authData["secret"];
          Auth.SetUserCredentials("YOUR_TWITTER_CONSUMER_KEY", "YOUR_TWITTER_CONSUMER_SECRET", token, secret);
          // A failed id lookup copies its error onto result, so the context reset below runs.
          var idResult = await GetAuthorizedIdAsync(authData);
          if (idResult.HasResult)
            UserId = idResult.Result;
          else
            result.Error = idResult.Error;
        }
      }
      // If authorization already held on entry, the flow is skipped and the stored UserId is
      // returned.
      if (!result.HasError && IsAuthorized)
      {
        result.Result = UserId;
      }
      if (result.HasError)
      {
        ResetAuthenticationContext();
      }
      return result;
    }

    public override async Task<ExecutionResult> DeauthorizeAsync(ContactTypes type)
    {
      // A reset here makes the next authorization start with a new URL.
      ResetAuthenticationContext();
      return await base.DeauthorizeAsync(ContactTypes.Id);
    }

    public async override Task<ExecutionResult<IList<SocialContact>>> GetContactsAsync(ContactTypes type)
    {
      var result = new ExecutionResult<IList<SocialContact>>();
      IAuthenticatedUser authenticatedUser = Tweetinvi.User.GetAuthenticatedUser();
      // Fetches at most 250 followed accounts, maps them, and sends them to the address book
      // before returning.
      IEnumerable<Tweetinvi.Models.IUser> friends = await authenticatedUser.GetFriendsAsync(250);
      result.Result = new List<SocialContact>(ContactMapper.Map<IEnumerable<TwitterUser>, IEnumerable<SocialContact>>(friends));
      await SendAddressBookAsync(result.Result);
      return result;
    }

    public override Task<ExecutionResult<SocialContact>> GetProfileAsync(ContactTypes type)
    {
      var result = new ExecutionResult<SocialContact>();
      IAuthenticatedUser authenticatedUser = Tweetinvi.User.GetAuthenticatedUser();
      // The authenticated user is itself an IUser, so it maps directly; the work is synchronous
      // and is wrapped in a completed task.
      var contact = ContactMapper.Map<TwitterUser, SocialContact>(authenticatedUser);
      result.Result = contact;
      return Task.FromResult(result);
    }

    protected async override Task<bool> SendInviteAsync(ATInviteResponse response)
    {
      // Sends a direct message to response.UserId and returns whether Twitter reported it as
      // published.
      var message = Tweetinvi.Message.PublishMessage(response.Text, response.UserId);
      return await Task.FromResult(message.IsMessagePublished);
    }

  }
}
