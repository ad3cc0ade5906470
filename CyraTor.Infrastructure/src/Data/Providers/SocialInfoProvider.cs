/*
 * Routes social-network operations to one of four network-specific providers chosen by
 * ContactTypes and adds shared error handling on top. Contacts, profile and invite calls first
 * authorize with the chosen provider and only proceed on success. Failures go through
 * ProcessError, which raises a notification and, for a contact that already exists, deauthorizes
 * that network. Every call forwarded to a network provider passes ContactTypes.Id as its type
 * argument rather than the caller's type.
 */
using System.Threading.Tasks;
using CyraTor.Data.Entities;
using CyraTor.Data.Providers.Social;
using CyraTor.Infrastructure;
using CyraTor.Infrastructure.Services;
using System.Collections.Generic;

namespace CyraTor.Data.Providers
{
  public class SocialInfoProvider : ISocialInfoProvider
  {
    /// <summary>
    /// The four network providers are created once in the constructor and reused by every call.
    /// </summary>
    private FacebookInfoProvider Facebook { get; set; }
    private GoogleInfoProvider Google { get; set; }
    private TwitterInfoProvider Twitter { get; set; }
    private VkInfoProvider Vk { get; set; }

    public SocialInfoProvider()
    {
      Facebook = new FacebookInfoProvider();
      Google = new GoogleInfoProvider();
      Twitter = new TwitterInfoProvider();
      Vk = new VkInfoProvider();
    }

    /// <summary>
    /// Any ContactTypes value other than the four networks throws NotImplementedException, so every
    /// public method throws for such a type before doing any work.
    /// </summary>
    private ISocialInfoProvider GetProvider(ContactTypes type)
    {
      ISocialInfoProvider instance = null;
      switch (type)
      {
        case ContactTypes.Facebook:
          instance = Facebook;
          break;
        case ContactTypes.Twitter:
          instance = Twitter;
          break;
        case ContactTypes.Google:
          instance = Google;
          break;
        case ContactTypes.Vk:
          instance = Vk;
          break;
        default:
          throw new System.NotImplementedException();
      }
      return instance;
    }

    private async Task<ExecutionResult<string>> AuthorizeAsync(ISocialInfoProvider provider)
    {
      return await provider.AuthorizeAsync(ContactTypes.Id);
    }

    public bool? IsConnected(ContactTypes type)
    {
      var provider = GetProvider(type);
      // Returns whatever the network provider reports, including null.
      return provider.IsConnected(ContactTypes.Id);
    }

    public async Task<ExecutionResult<string>> AuthorizeAsync(ContactTypes type)
    {
      var provider = GetProvider(type);
      var result = await AuthorizeAsync(provider);
      // The error is handled only for its side effects; the failed result is still returned to the
      // caller.
      if (result.HasError)
      {
        await ProcessError(result.Error, type);
      }
      return result;
    }

    public async Task<ExecutionResult> DeauthorizeAsync(ContactTypes type)
    {
      var provider = GetProvider(type);
      return await provider.DeauthorizeAsync(ContactTypes.Id);
    }

    public async Task<ExecutionResult<IList<SocialContact>>> GetContactsAsync(ContactTypes type)
    {
      var provider = GetProvider(type);
      // Authorization runs before every contacts request, not only the first one.
      var authResult = await AuthorizeAsync(provider);
      if (authResult.Success)
      {
        var result = await provider.GetContactsAsync(ContactTypes.Id);
        if (result.HasError)
        {
          await ProcessError(result.Error, type);
        }
        return result;
      }
      else
      {
        await ProcessError(authResult.Error, type);
      }
      // On authorization failure the result is built from authResult, so the caller receives the
      // authorization outcome in place of a contacts list.
      return new ExecutionResult<IList<SocialContact>>(authResult);
    }

    public async Task<ExecutionResult<SocialContact>> GetProfileAsync(ContactTypes type)
    {
      var provider = GetProvider(type);
      var authResult = await AuthorizeAsync(provider);
      if (authResult.Success)
      {
        var result = await provider.GetProfileAsync(ContactTypes.Id);
        if (result.HasError)
        {
          await ProcessError(result.Error, type);
        }
        return result;
      }
      else
      {
        await ProcessError(authResult.Error, type);
      }
      // As in GetContactsAsync, an authorization failure is passed back wrapped in the profile
      // result type.
      return new ExecutionResult<SocialContact>(authResult);
    }

    public async Task<bool> InviteContactAsync(ATInviteRequest request, ContactTypes type)
    {
      var provider = GetProvider(type);
      var authResult = await AuthorizeAsync(provider);
      // Stays false when authorization fails; that path raises no notification and skips
      // ProcessError.
      bool result = false;
      if (authResult.Success)
      {
        result = await provider.InviteContactAsync(request, ContactTypes.Id);

        // Facebook invites raise neither the success nor the failure notification here.
        if(type != ContactTypes.Facebook)
        {
          if (result)
          {
            NotificationCenter.Notify(NotificationTypes.InviteSendSuccess);
          }
          else
          {
            NotificationCenter.Notify(NotificationTypes.InviteSendFailed);
          }
        }
      }
      return result;
    }

    private async Task ProcessError(ErrorTypes type, ContactTypes contactType)
    {
      // Error types other than these two cases are ignored.
      switch (type)
      {
        case ErrorTypes.ContactExists:
          NotificationCenter.Notify(NotificationTypes.ExternalContactExist);
          // Goes through the public DeauthorizeAsync, which resolves the provider again from
          // contactType.
          await DeauthorizeAsync(contactType);
          break;
        case ErrorTypes.InvalidExternalContact:
          NotificationCenter.Notify(NotificationTypes.ExternalContactInvalid);
          break;
      }
    }
  }
}
