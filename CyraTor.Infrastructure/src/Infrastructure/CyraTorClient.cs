/*
 * Wraps a talk connection and an upload connection behind one client. Initialization runs data
 * migration, gets the mux server addresses either by network discovery or from saved client
 * settings, then builds both connections against those servers with one shared cancellation token.
 * Connect and authorize calls go to the talk client and copy its authorization flag, and the
 * setter for that flag publishes the stored user id to the shell when it is true. InitializeAsync
 * must succeed before connecting, sending or uploading, because the talk and upload clients are
 * only created there.
 */
namespace CyraTor.Infrastructure
{
    using System;
    using Google.ProtocolBuffers;
    using Prism.Events;
    using CyraTor.Data.Providers;
    using System.Threading;
    using CyraTor.Protocol.Application;
    using System.Threading.Tasks;
    using CyraTor.Protocol.Security;
    using System.Globalization;
    using System.Net;
    using Prism.Logging;
    using CyraTor.Extensions;
    using CommonServiceLocator;
    using CyraTor.Infrastructure.Services;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using CyraTor.Infrastructure.Resources;
    using CyraTor.Infrastructure.Events;
    using CyraTor.Data.Entities;
    using CyraTor.Protocol;

    public class CyraTorClient : ITalkClient, IAsyncNetworkClient
    {
        /// <summary>
        /// Filled by DiscoveryAsync or Discovery in InitializeAsync, then read through ServerList
        /// by server type.
        /// </summary>
        private MuxLoadBalancer _loadBalancer;
        /// <summary>
        /// Public delegates raised from the talk client's own events; the null-conditional invoke
        /// makes having no subscriber harmless.
        /// </summary>
        public Action OnDisconnected;
        public Action OnReconnected;
        public IEventAggregator EventAggregator { get; private set; }
        public IStorageProvider Storage { get; private set; }
        /// <summary>
        /// Created once in the constructor, and its token is handed to both the talk and the upload
        /// client.
        /// </summary>
        private CancellationTokenSource CancellationTokenSource { get; set; }
        public CancellationTokenSource NotificationCenterCancellationTokenSource { get; set; }
        private TalkClient TalkClient { get; set; }
        private UploadClient UploadClient { get; set; }
        /// <summary>
        /// Logger and IsConnected read TalkClient, so they only work after InitializeAsync has
        /// created it.
        /// </summary>
        private ILoggerFacade Logger => TalkClient.Logger;
        public bool IsInitialized { get; private set; }
        public bool IsConnected => TalkClient.IsConnected;
        public bool IsAuthorized
        {
            get { return _isAuthorized; }
            // Setting true publishes ShellUpdateContextEvent with the stored user id, if user
            // settings exist. Setting false only stores the flag. Each authorized ConnectAsync or
            // AuthorizeAsync publishes again.
            private set
            {
                _isAuthorized = value;
                if (_isAuthorized)
                {
                    var settings = Storage.SettingsRepository.GetSettings<ATUserSettings, ATUserSettings.Builder>();
                    if (settings != null)
                    {
                        EventAggregator.GetEvent<ShellUpdateContextEvent>().Publish(new ShellUpdateContextEventArgs
                        {
                            UserId = settings.Uid
                        });
                    }
                }
            }
        }
        private bool _isAuthorized = false;

        public CyraTorClient(IStorageProvider storage, IEventAggregator eventAggregator)
        {
            _loadBalancer = new MuxLoadBalancer();
            CancellationTokenSource = new CancellationTokenSource();
            EventAggregator = eventAggregator;
            Storage = storage;
            // Runs at construction, so the storage passed in must already be able to read
            // settings.
            SetCurrentCulture();
        }

        public void SetCurrentCulture()
        {
            var deviceSettings = Storage.SettingsRepository.GetSettings<ATDeviceSettings, ATDeviceSettings.Builder>();
            // Acts only when a language code is stored and differs from the current culture, so an
            // unchanged language does not trigger a localization refresh.
            if (deviceSettings != null && deviceSettings.HasLanguageCode)
            {
                var culture = CultureInfo.GetCultureInfo(deviceSettings.LanguageCode);
                if (!CultureInfo.CurrentCulture.Equals(culture))
                {
                    // The resource culture and the default culture are both set before the
                    // localization service is told to refresh.
                    AppResources.Culture = culture;
                    culture.SetDefaultCulture();
                    var localization = ServiceLocator.Current.GetInstance<ILocalizationService>();
                    localization.RefreshLanguage();
                }
            }
        }

        public async Task<ExecutionResult> InitializeAsync(MuxEndPoint endPoint)
        {
            var result = new ExecutionResult();
            var actionCenter = ServiceLocator.Current.GetInstance<ActionCenter>();
            // If migration fails, the result carries MigrationFailed, no clients are built and
            // IsInitialized stays false.
            var success = await actionCenter.StartDataMigration();
            if (success)
            {
                var appInfo = ServiceLocator.Current.GetInstance<IApplicationInfoProvider>();
                // For example, version 1.2 in environment Prod gives "<AppName> Windows Client
                // v.1.2 [Prod]".
                var version = string.Format("{0} Windows Client v.{1} [{2}]", AppResources.AppName, appInfo.Version, appInfo.Environment);
                var clientSettings = Storage.SettingsRepository.GetSettings<ATClientSettings, ATClientSettings.Builder>();
                // No saved settings means first run: the mux data comes from the network once, and
                // is then saved and reused on later runs.
                if (clientSettings == null)
                {
                    string muxData;
                    try
                    {
                        muxData = await _loadBalancer.DiscoveryAsync(endPoint);
                    }
                    catch (WebException)
                    {
                        // No mux answers: nothing is initialized, and the caller may reconnect.
                        result.Error = ErrorTypes.Disconnected;
                        return result;
                    }
                    // The protocol major and minor versions come from a fresh builder's defaults.
                    // The upload token, upload secret and chain start empty.
                    var protocol = PBProtocolVersion.CreateBuilder();
                    clientSettings = new ATClientSettings.Builder
                    {
                        Mux = muxData,
                        MajorVersion = protocol.MajorVersion,
                        MinorVersion = protocol.MinorVersion,
                        ClientVersion = version,
                        UploadToken = string.Empty,
                        UploadSecret = ByteStringExtensions.Zero,
                        Chain = SECGetChainResponse.Types.ChainUpdate.DefaultInstance
                    }.Build();
                    Storage.SettingsRepository.SaveSettings<ATClientSettings, ATClientSettings.Builder>(clientSettings);
                }
                else
                {
                    // On later runs the stored mux string is parsed without any network call. The
                    // settings are rewritten only when the saved client version differs from the
                    // current build's string.
                    _loadBalancer.Discovery(clientSettings.Mux);
                    if (!clientSettings.ClientVersion.Equals(version))
                    {
                        clientSettings = clientSettings.ToBuilder()
                            .SetClientVersion(version).Build();
                        Storage.SettingsRepository.SaveSettings<ATClientSettings, ATClientSettings.Builder>(clientSettings);
                    }
                }
                var securityService = ServiceLocator.Current.GetInstance<ISecurityService>();
                // Both clients take their server from the load balancer's list, by talk and
                // upload-socket type.
                TalkClient = new TalkClient(_loadBalancer.ServerList[ServerTypes.Talk], CancellationTokenSource.Token, Storage.SettingsRepository, securityService);
                // The handlers are attached before any connect, so every later drop or restore
                // reaches OnDisconnected and OnReconnected.
                TalkClient.OnDisconnected += OnTalkClientDisconnected;
                TalkClient.OnReconnected += OnTalkClientReconnected;
                // The upload client is given RefreshUploadTokenAsync as a callback, so renewing
                // its token goes through the talk connection.
                UploadClient = new UploadClient(_loadBalancer.ServerList[ServerTypes.UploadSocket], RefreshUploadTokenAsync, CancellationTokenSource.Token);
                Logger.Info("------- Client version: {0} -------", clientSettings.ClientVersion);
                // Reached only after migration, settings and both clients have succeeded.
                IsInitialized = true;
            }
            else
            {
                result.Error = ErrorTypes.MigrationFailed;
            }
            return result;
        }

        /// <summary>
        /// Callback for UploadClient, which lets the upload side ask the talk client for a new
        /// upload token.
        /// </summary>
        private async Task RefreshUploadTokenAsync()
        {
            await TalkClient.RefreshUploadTokenAsync();
        }

        public async Task<ExecutionResult> ConnectAsync(bool ignoreValidation = false)
        {
            var result = await TalkClient.ConnectAsync(ignoreValidation);
            // The flag is copied after the call so the IsAuthorized setter can publish the user
            // context.
            IsAuthorized = TalkClient.IsAuthorized;
            return result;
        }

        public async Task<ExecutionResult> ReconnectAsync()
        {
            // Same as ConnectAsync with validation not ignored, so it also refreshes IsAuthorized.
            return await ConnectAsync();
        }

        public async Task DisconnectAsync()
        {
            await TalkClient.DisconnectAsync();
        }

        private void OnTalkClientDisconnected()
        {
            // Re-raises the talk client's disconnect to outside subscribers.
            OnDisconnected?.Invoke();
        }

        private void OnTalkClientReconnected()
        {
            OnReconnected?.Invoke();
        }

        public async Task<ExecutionResult<ATPinBan>> GetPinToAuthorizeAsync(GetPinToAuthorizeRequest request)
        {
            // Passed straight to the talk client; authorization state is not touched until
            // AuthorizeAsync.
            return await TalkClient.GetPinToAuthorizeAsync(request);
        }

        public async Task<ExecutionResult<ATPinBan>> AuthorizeAsync(AuthorizeRequest request)
        {
            // Like ConnectAsync, the authorization flag is refreshed from the talk client after
            // the call.
            var result = await TalkClient.AuthorizeAsync(request);
            IsAuthorized = TalkClient.IsAuthorized;
            return result;
        }

        public async Task<ExecutionResult<ATImage>> UploadAvatarAsync(ATImage image, EncryptionKey encryptionKey)
        {
            // Uploads go over the separate upload-socket connection, not the talk connection.
            return await UploadClient.UploadAvatarAsync(image, encryptionKey);
        }

        public async Task<ExecutionResult<string>> UploadFileAsync(UploadFileType type, string path, EncryptionKey encryptionKey)
        {
            return await UploadClient.UploadFileAsync(type, path, encryptionKey);
        }

        public async Task<TalkResponse<TResponse>> SendMessageAsync<TRequest, TResponse, TResponseBuilder>(TalkRequest<TRequest> request)
            where TRequest : IMessageLite
            where TResponse : GeneratedMessage<TResponse, TResponseBuilder>
            where TResponseBuilder : GeneratedBuilder<TResponse, TResponseBuilder>, new()
        {
            // Generic request and response passthrough; the constraints tie TResponse to its
            // generated protobuf builder, so the talk client can build the reply type.
            return await TalkClient.SendMessageAsync<TRequest, TResponse, TResponseBuilder>(request);
        }
    }
}
