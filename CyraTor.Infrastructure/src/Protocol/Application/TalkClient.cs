/*
 * Runs a request/reply protobuf protocol on top of the secure transport inherited from AtlsClient.
 * Each outgoing message gets a rising id, is framed with a varint length prefix and is parked in a
 * table of pending tasks until MessageArrivedHandler sees a reply with the same id. ConnectAsync
 * checks the protocol version, refreshes the stored server config when needed, applies its limits
 * and, when stored credentials allow, runs the connect/acknowledge handshake that replaces the
 * stored secure value. Reconnects are shared: concurrent callers await one attempt. A MAC_MISMATCH
 * moves pending requests into a reconcile table, reconnects and asks the server to resend their
 * replies. A timer sends pings after 10 seconds without a send.
 */
using CyraTor.Data.Entities;
using CyraTor.Data.Providers;
using CyraTor.Data.Repositories;
using CyraTor.Extensions;
using CyraTor.Infrastructure.Events;
using CyraTor.Infrastructure.Services;
using CyraTor.Protocol.Security;
using CyraTor.Protocol.Transport;
using Google.ProtocolBuffers;
using CommonServiceLocator;
using Prism.Events;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Timers;

namespace CyraTor.Protocol.Application
{
    /// <summary>
    /// Adds message ids, reply matching, authorization and pinging on top of AtlsClient, whose
    /// ConnectAsync, ReconnectAsync, DisconnectAsync, SendRequestAsync and OnMessageArrived carry
    /// the bytes.
    /// </summary>
    public class TalkClient : AtlsClient, ITalkClient
    {
        /// <summary>
        /// Last id handed out. SendMessageAsync pre-increments it under _requestIdLock, so the
        /// first message after construction or Unauthorize gets id 1. Replies are matched to their
        /// callers by this id.
        /// </summary>
        private ulong _requestId = 0;

        /// <summary>
        /// Pending requests keyed by id. Each entry holds the completion source its caller awaits
        /// and the response and builder types needed to parse the reply by reflection. Entries
        /// leave only through TryRemove, so whichever path wins the removal completes the task: a
        /// reply, a disconnect or a failed send.
        /// </summary>
        private ConcurrentDictionary<ulong, ResponseTask> _requestDictionary = new ConcurrentDictionary<ulong, ResponseTask>();
        /// <summary>
        /// Holds requests that were set aside after a MAC_MISMATCH while the client reconnects.
        /// Their ids form the reconcile request, and any entry still here afterwards is failed with
        /// Disconnected.
        /// </summary>
        private ConcurrentDictionary<ulong, ResponseTask> _reconcileRequestDictionary = new ConcurrentDictionary<ulong, ResponseTask>();
        private ISettingsRepository _settings;
        
        /// <summary>
        /// Task of the current reconnect attempt. It starts already completed, and both
        /// ReconnectAsync and the ping handler read a completed task as "no reconnect running".
        /// </summary>
        private TaskCompletionSource<ExecutionResult> _reconnectTcs;
        private readonly object _reconnectLock = new object();
        private readonly object _requestIdLock = new object();
        private CancellationToken _externalCancellationToken;
        /// <summary>
        /// Raised when a reconnect begins and in DisconnectAsync. OnReconnected is raised only
        /// after a reconnect succeeds while IsAuthorized is true.
        /// </summary>
        public Action OnDisconnected;
        public Action OnReconnected;

        /// <summary>
        /// True when the connect handshake may be attempted. ConnectAsync derives it from stored
        /// settings, while AuthorizeAsync sets it directly. AuthorizeAsClientAsync does nothing
        /// while it is false.
        /// </summary>
        private bool IsAuthenticated { get; set; }
        /// <summary>
        /// Set true only at the end of a successful connect handshake. It is cleared by a handshake
        /// error, a failed AuthorizeAsync and Unauthorize.
        /// </summary>
        public bool IsAuthorized { get; private set; }
        public bool IsConnected { get; private set; }

        #region Ping
        /// <summary>
        /// Restarted by every send through ResetPingTimer, so it fires only after a full interval
        /// with no outgoing message.
        /// </summary>
        private System.Timers.Timer _pingTimer = new System.Timers.Timer();
        #endregion

        #region Construction
        /// <summary>
        /// The ping timer is configured here but not started; ConnectAsync or a later send starts
        /// it.
        /// </summary>
        public TalkClient(Server server, CancellationToken cancellationToken, ISettingsRepository settings, ISecurityService securityService) : base(server, securityService)
        {
            IsAuthorized = false;
            _requestId = 0;

            // The interval is 10 seconds, which is 10000 milliseconds.
            _pingTimer.Interval = TimeSpan.FromSeconds(10).TotalMilliseconds;
            _pingTimer.Elapsed += pingTimerElapsed;

            // The source is created already completed so that the first ReconnectAsync call sees
            // RanToCompletion and becomes the caller that does the work.
            _reconnectTcs = new TaskCompletionSource<ExecutionResult>();
            _reconnectTcs.SetResult(new ExecutionResult());

            _settings = settings;
            _externalCancellationToken = cancellationToken;
            // Every transport message from the base class reaches MessageArrivedHandler, which
            // routes replies to waiting requests.
            OnMessageArrived += MessageArrivedHandler;
        }
        #endregion

        #region Connection
        /// <summary>
        /// Success is decided by the base connect and the version check. A failed config fetch or
        /// handshake leaves Success unchanged: a failed handshake only stops the ping timer.
        /// Callers must therefore read IsAuthorized separately from the returned result.
        /// </summary>
        public override async Task<ExecutionResult> ConnectAsync(bool ignoreValidation = false)
        {
            var result = await base.ConnectAsync(ignoreValidation);
            if (result.Success)
            {
                var clientSettings = _settings.GetSettings<ATClientSettings, ATClientSettings.Builder>();
                // Minor is compared only when major is equal. For example, stored 2.0 against
                // protocol 1.5 passes, while stored 1.4 against protocol 1.5 fails.
                if (clientSettings.MajorVersion < ProtocolVersion.MajorVersion ||
                    (clientSettings.MajorVersion == ProtocolVersion.MajorVersion &&
                     clientSettings.MinorVersion < ProtocolVersion.MinorVersion))
                {
                    Logger.Error("Protocol version mismatch! Please update client.");
                    // The Success check that follows is read again after this assignment, and
                    // config fetching and authorization run only when it still holds.
                    result.Error = ErrorTypes.UpdateReqired;
                }

                if (result.Success)
                {
                    var sessionSettings = _settings.GetSettings<ATSessionSettings, ATSessionSettings.Builder>();
                    // Config is fetched when none is stored or the stored ConfigVersion is older.
                    // For example, stored 3 against protocol 4 triggers a fetch, while stored 4
                    // against protocol 4 reuses the stored config.
                    if (sessionSettings == null ||
                        sessionSettings.ConfigVersion < ProtocolVersion.ConfigVersion)
                    {
                        // Have we updated our configuration
                        var request = new TalkRequest<PBGetConfigRequest>()
                        {
                            Type = PBMessageType.GetConfigRequest,
                            Message = PBGetConfigRequest.CreateBuilder().Build()
                        };
                        // This is sent before any handshake, on the fresh connection. The reply's
                        // Config is read directly from response.Message.
                        var response = await SendMessageAsync<PBGetConfigRequest, PBGetConfigResponse, PBGetConfigResponse.Builder>(request);

                        if (sessionSettings == null)
                        {
                            sessionSettings = new ATSessionSettings.Builder
                            {
                                ConfigVersion = ProtocolVersion.ConfigVersion,
                                Config = response.Message.Config
                            }.Build();
                        }
                        else
                        {
                            // ToBuilder keeps the other stored session fields, such as Locale and
                            // Secure, and replaces only the config and its version.
                            sessionSettings =
                            sessionSettings.ToBuilder()
                                .SetConfig(response.Message.Config)
                                .SetConfigVersion(ProtocolVersion.ConfigVersion)
                                .Build();
                        }

                        _settings.SaveSettings<ATSessionSettings, ATSessionSettings.Builder>(sessionSettings);
                    }

                    // Limits are reapplied from the config on every successful connect, whether
                    // the config was fetched or came from storage.
                    InitializeLimits(sessionSettings.Config);

                    var userSettings = _settings.GetSettings<ATUserSettings, ATUserSettings.Builder>();
                    // Authorize is a stored flag on the user settings. HasSecure means a secure
                    // value saved by an earlier AuthorizeAsync or handshake is present. Without
                    // all three conditions, the connection stays unauthorized and only pings run.
                    IsAuthenticated = userSettings != null && userSettings.Authorize && sessionSettings.HasSecure;
                    if (IsAuthenticated)
                    {
                        var atSettings = new ATSettings
                        {
                            ClientSettings = clientSettings,
                            SessionSettings = sessionSettings,
                            UserSettings = userSettings
                        };
                        await AuthorizeAsClientAsync(atSettings);

                        if (!IsAuthorized)
                        {
                            // The timer is stopped so that no pings go out on a connection whose
                            // handshake failed.
                            _pingTimer.Stop();
                        }
                        else
                        {
                            ResetPingTimer();
                        }
                    }
                    else
                    {
                        ResetPingTimer();
                    }
                }
            }
            IsConnected = result.Success;
            return result;
        }

        /// <summary>
        /// Only the caller that finds the previous task completed creates a new source and does the
        /// work. Any caller arriving while that work runs receives the same task and gets the same
        /// result, so concurrent send failures cause a single reconnect.
        /// </summary>
        public override async Task<ExecutionResult> ReconnectAsync()
        {
            TaskCompletionSource<ExecutionResult> reconnectTcs = null;
            Task<ExecutionResult> reconnectTask;
            lock (_reconnectLock)
            {
                if (_reconnectTcs.Task.Status == TaskStatus.RanToCompletion)
                {
                    reconnectTcs = new TaskCompletionSource<ExecutionResult>();
                    _reconnectTcs = reconnectTcs;
                }
                reconnectTask = _reconnectTcs.Task;
            }

            if (reconnectTcs != null)
            {
                // Pings stay off while reconnecting; they restart only if the reconnect succeeds
                // with the client authorized.
                _pingTimer.Stop();

                if (OnDisconnected != null)
                    OnDisconnected();

                // Fails at most one pending pull-notifications request with Disconnected, because
                // the loop breaks after the first removal. Other pending requests stay in the
                // table and can still be answered after the reconnect.
                foreach (var request in _requestDictionary)
                {
                    if(request.Value.ResponseType == typeof(PBPullNotificationsResponse))
                    {
                        var removed = _requestDictionary.TryRemove(request.Key, out ResponseTask responseTask);
                        if (removed)
                        {
                            CompleteResponseWithError(request.Key, responseTask);
                            break;
                        }
                    }
                }

                // IsAuthorized is read as it stands after the base reconnect. A transport
                // reconnect that succeeds while IsAuthorized is false is reported as
                // AuthorizationFailed, and the ping timer stays stopped.
                var result = await base.ReconnectAsync();
                if (result.Success && IsAuthorized)
                {
                    if (OnReconnected != null)
                        OnReconnected();

                    _pingTimer.Start();
                }
                if (result.Success && !IsAuthorized)
                {
                    result.Error = ErrorTypes.AuthorizationFailed;
                }

                // Completing the source wakes this caller and every caller that picked up the same
                // task while the attempt ran.
                reconnectTcs.SetResult(result);
            }

            return await reconnectTask;
        }

        /// <summary>
        /// Declared with new rather than override, so it runs only when called on a TalkClient
        /// reference, not through an AtlsClient reference.
        /// </summary>
        public new async Task DisconnectAsync()
        {
            _pingTimer.Stop();
            if (OnDisconnected != null)
                OnDisconnected();

            // Unauthorize runs before the base disconnect, so every pending caller is completed
            // with Disconnected instead of waiting for a reply that cannot arrive.
            Unauthorize();
            await base.DisconnectAsync();
            _pingTimer.Stop();

            IsConnected = false;
            IsAuthenticated = false;
        }
       

        #endregion

        #region Authorization
        /// <summary>
        /// Requests a PIN for the given phone contact. The requested locale is stored in the
        /// session settings whatever the reply, and the session settings are expected to exist from
        /// ConnectAsync. On a PIN_BAN error that carries Info, the ban details are parsed and
        /// returned together with the error.
        /// </summary>
        public async Task<ExecutionResult<ATPinBan>> GetPinToAuthorizeAsync(GetPinToAuthorizeRequest request)
        {
            var result = new ExecutionResult<ATPinBan>();
            if (IsConnected)
            {
                // The caller's request object is reused as the TalkRequest, and its Message is
                // overwritten with the built protobuf.
                request.Message = new PBGetPinToAuthorizeRequest.Builder
                {
                    PhoneContact = request.PhoneNumber,
                    Locale = request.Locale,
                    Voice = request.IsVoice,
                }.Build();
                var response = await SendMessageAsync<PBGetPinToAuthorizeRequest, PBGetPinToAuthorizeResponse, PBGetPinToAuthorizeResponse.Builder>(request);

                var sessionSettings = _settings.GetSettings<ATSessionSettings, ATSessionSettings.Builder>();
                sessionSettings =
                    sessionSettings.ToBuilder()
                        .SetLocale(request.Locale)
                        .Build();
                _settings.SaveSettings<ATSessionSettings, ATSessionSettings.Builder>(sessionSettings);

                // GetMessageResponse leaves Message null for error replies, so HasMessage
                // distinguishes success from an error.
                if (response.HasMessage)
                {
                    result.Result = new ATPinBan
                    {
                        BanInfo = response.Message.BanInfo,
                        Time = response.Time,
                    };
                }
                else
                {
                    if (response.Error == PBErrorResponse.Types.Error.PIN_BAN && response.HasInfo)
                    {
                        PBPinBanInfo banInfo = PBPinBanInfo.ParseFrom(response.Info);

                        result.Result = new ATPinBan
                        {
                            BanInfo = banInfo,
                            Time = response.Time,
                        };
                    }

                    // This is a numeric cast, so ErrorTypes must share its values with
                    // PBErrorResponse errors.
                    result.Error = (ErrorTypes)response.Error;
                }
            }
            else
            {
                result.Error = ErrorTypes.Disconnected;
            }

            return result;
        }

        /// <summary>
        /// Sends the phone number, PIN and device details. On success it reconciles the stored user
        /// with the server's ids, stores the new secure value, runs first-run setup for new
        /// accounts and then performs the connect handshake. On failure it returns the error, plus
        /// ban details for PIN_BAN or INCORRECT_PIN replies that carry Info.
        /// </summary>
        public async Task<ExecutionResult<ATPinBan>> AuthorizeAsync(AuthorizeRequest request)
        {
            var result = new ExecutionResult<ATPinBan>();

            if (IsConnected)
            {
                request.Message = new PBAuthorizeRequest.Builder
                {
                    PhoneNumber = request.PhoneNumber,
                    Pin = request.Pin,
                    ClientDeviceId = new PBClientDeviceId.Builder
                    {
                        Id1 = request.Device.DeviceId,
                    }.Build(),
                    DeviceName = request.Device.DeviceName,
                    DeviceType = request.Device.DeviceType,
                    DeviceFamilyType = (int)request.Device.DeviceFamily,
                    DeviceOSType = (int)request.Device.DeviceOs,
                }.Build();
                var response = await SendMessageAsync<PBAuthorizeRequest, PBAuthorizeResponse, PBAuthorizeResponse.Builder>(request);
                if(response.HasMessage)
                {
                    // Check device change
                    var userSettings = _settings.GetSettings<ATUserSettings, ATUserSettings.Builder>();
                    if (userSettings != null)
                    {
                        // A different Uid or DeviceId from the server than the stored one means
                        // local data belongs to another account or device.
                        if (userSettings.Uid != response.Message.Uid ||
                            userSettings.DeviceId != response.Message.DeviceId)
                        {
                            // Device or user id is changed. Clear data
                            var storage = ServiceLocator.Current.GetInstance<IStorageProvider>();
                            // Local data is cleared before the new ids are stored, so nothing from
                            // the previous account remains under the new user.
                            storage.ClearData(false);

                            userSettings = null;
                        }
                    }

                    if (userSettings == null)
                    {
                        // Create new user and device settings
                        userSettings = new ATUserSettings.Builder
                        {
                            Uid = response.Message.Uid,
                            DeviceId = response.Message.DeviceId,
                            Authorize = false
                        }.Build();

                        // Device settings are created only when absent, so existing ones survive a
                        // change of user. The language code comes from the current culture, for
                        // example "en-US".
                        var deviceSettings = _settings.GetSettings<ATDeviceSettings, ATDeviceSettings.Builder>();
                        if (deviceSettings == null)
                        {
                            // Set default device settings
                            deviceSettings = new ATDeviceSettings.Builder
                            {
                                SystemId = 0,
                                AutoStart = true,
                                AutoDownload = true,
                                DeviceProperty = new ATDeviceProperty.Builder().ToDefault(),
                                LanguageCode = System.Globalization.CultureInfo.CurrentCulture.Name,
                            }.Build();
                            _settings.SaveSettings<ATDeviceSettings, ATDeviceSettings.Builder>(deviceSettings);
                        }
                    }
                    // The user settings are saved on both paths: unchanged when the ids matched,
                    // or the freshly built ones otherwise.
                    _settings.SaveSettings<ATUserSettings, ATUserSettings.Builder>(userSettings);

                    // Save Secure salt to settings
                    var sessionSettings = _settings.GetSettings<ATSessionSettings, ATSessionSettings.Builder>();
                    // The session settings are assumed to exist from ConnectAsync. Saving the new
                    // Secure value makes HasSecure true for later connects.
                    sessionSettings =
                        sessionSettings.ToBuilder()
                            .SetSecure(response.Message.Secure)
                            .Build();
                    _settings.SaveSettings<ATSessionSettings, ATSessionSettings.Builder>(sessionSettings);

                    //Log Information
                    Logger.Debug("IsNewAccount = {0}", response.Message.IsNewAccount);
                    Logger.Debug("Uid = {0}", response.Message.Uid);
                    Logger.Debug("DeviceId = {0}", response.Message.DeviceId);

                    if (response.Message.IsNewAccount)
                    {
                        // Initialize first run data
                        IApplicationInfoProvider appInfo = ServiceLocator.Current.GetInstance<IApplicationInfoProvider>();
                        appInfo.PerformFirstRunInitialization();
                    }
                    
                    var clientSettings = _settings.GetSettings<ATClientSettings, ATClientSettings.Builder>();
                    // IsAuthenticated is set directly because the stored Authorize flag may be
                    // false, and AuthorizeAsClientAsync would otherwise skip the handshake.
                    IsAuthenticated = true;
                    var atSettings = new ATSettings
                    {
                        ClientSettings = clientSettings,
                        SessionSettings = sessionSettings,
                        UserSettings = userSettings
                    };
                    // The handshake outcome is not copied into result. A successful AuthorizeAsync
                    // can leave IsAuthorized false, so callers check that flag.
                    await AuthorizeAsClientAsync(atSettings);
                }
                else
                {
                    // Any authorization from an earlier session is dropped when the server rejects
                    // this attempt.
                    IsAuthorized = false;

                    if (response.HasInfo)
                    {
                        if (response.Error == PBErrorResponse.Types.Error.PIN_BAN || 
                            response.Error == PBErrorResponse.Types.Error.INCORRECT_PIN)
                        {
                            PBPinBanInfo banInfo = PBPinBanInfo.ParseFrom(response.Info);

                            result.Result = new ATPinBan
                            {
                                BanInfo = banInfo,
                                Time = response.Time,
                            };
                        }
                    }

                    result.Error = (ErrorTypes)response.Error;
                }
            }
            else
            {
                result.Error = ErrorTypes.Disconnected;
            }

            return result;
        }

        /// <summary>
        /// Runs a two-step handshake. The ConnectRequest proves possession of the stored secure
        /// value through a hash. On success, the secure value is replaced using the server's
        /// NextSecureSalt, the ConnectAcknowledgementRequest is sent and an upload token is fetched
        /// if none is stored. IsAuthorized becomes true only after all of these steps.
        /// </summary>
        private async Task AuthorizeAsClientAsync(ATSettings clientSettings)
        {
            if (IsAuthenticated)
            {
                var connectRequest = new TalkRequest<PBConnectRequest>()
                {
                    Type = PBMessageType.ConnectRequest,
                    Message = new PBConnectRequest.Builder
                    {
                        Uid = clientSettings.UserSettings.Uid,
                        DeviceId = clientSettings.UserSettings.DeviceId,
                        Version = clientSettings.ClientSettings.ClientVersion,
                        Locale = clientSettings.SessionSettings.Locale,
                        SecureHash = Google.ProtocolBuffers.ByteString.CopyFrom(HmacSha256.Encode128(clientSettings.SessionSettings.Secure.ToByteArray(), ProtocolVersion.RandomSalt.ToByteArray())),
                    }.Build()
                };
                var connectResponse = await SendMessageAsync<PBConnectRequest, PBConnectResponse, PBConnectResponse.Builder>(connectRequest);

                // Any error leaves the client unauthorized. DEVICE_NOT_FOUND and USER_NOT_FOUND
                // also publish DisconnectEvent with true through the Prism event aggregator. Other
                // errors only return.
                if (connectResponse.HasError)
                {
                    IsAuthorized = false;
                    if(connectResponse.Error == PBErrorResponse.Types.Error.DEVICE_NOT_FOUND || 
                       connectResponse.Error == PBErrorResponse.Types.Error.USER_NOT_FOUND)
                    {
                        ServiceLocator.Current.GetInstance<IEventAggregator>().GetEvent<DisconnectEvent>()
                            .Publish(true);
                    }

                    return;
                }

                // The new stored secure value is HmacSha256.Encode of the old one and
                // NextSecureSalt. Each successful handshake therefore replaces it, and the next
                // ConnectRequest hashes the new value.
                var sessionSettings = clientSettings.SessionSettings.ToBuilder()
                    .SetSecure(Google.ProtocolBuffers.ByteString.CopyFrom(HmacSha256.Encode(clientSettings.SessionSettings.Secure.ToByteArray(), connectResponse.Message.NextSecureSalt.ToByteArray()))).Build();
                _settings.SaveSettings<ATSessionSettings, ATSessionSettings.Builder>(sessionSettings);

                var connectAcknowledgementRequest = new TalkRequest<PBConnectAcknowledgementRequest>()
                {
                    Type = PBMessageType.ConnectAcknowledgementRequest,
                    Message = new PBConnectAcknowledgementRequest.Builder
                    {
                    }.Build(),
                };
                var connectAcknowledgementResponse = await SendMessageAsync<PBConnectAcknowledgementRequest, PBSuccessResponse, PBSuccessResponse.Builder>(connectAcknowledgementRequest);

                var settings = _settings.GetSettings<ATClientSettings, ATClientSettings.Builder>();
                // An upload token is requested only when the stored one is null, empty or
                // whitespace.
                if(string.IsNullOrWhiteSpace(settings.UploadToken))
                {
                    await RefreshUploadTokenAsync();
                }

                IsAuthorized = true;
            }
        }

        /// <summary>
        /// Stores the token id and secret from the reply in the client settings. On an error reply
        /// the stored values are left as they were.
        /// </summary>
        public async Task RefreshUploadTokenAsync()
        {
            var request = new TalkRequest<PBGetUploadTokenRequest>()
            {
                Type = PBMessageType.GetUploadTokenRequest,
                Message = new PBGetUploadTokenRequest.Builder
                {
                }.Build(),
            };
            var response = await SendMessageAsync<PBGetUploadTokenRequest, PBGetUploadTokenResponse, PBGetUploadTokenResponse.Builder>(request);
            if (response.HasMessage)
            {
                var settings = _settings.GetSettings<ATClientSettings, ATClientSettings.Builder>();
                settings = settings.ToBuilder()
                    .SetUploadToken(response.Message.TokenId)
                    .SetUploadSecret(response.Message.TokenSecret)
                    .Build();
                _settings.SaveSettings<ATClientSettings, ATClientSettings.Builder>(settings);
            }
        }

        /// <summary>
        /// Resets the id counter, so the next request gets id 1 again, and fails every pending
        /// request with Disconnected. ConcurrentDictionary allows removal while it is being
        /// enumerated.
        /// </summary>
        private void Unauthorize()
        {
            _requestId = 0;
            IsAuthorized = false;

            foreach (var request in _requestDictionary)
            {
                var removed = _requestDictionary.TryRemove(request.Key, out ResponseTask responseTask);
                if (removed)
                {
                    CompleteResponseWithError(request.Key, responseTask);
                }
            }
        }

        /// <summary>
        /// Builds an ErrorResponse base message with the request's id and the current time. The
        /// caller's await then returns through the same parsing path as a real server error, with
        /// Error set to the Disconnected value.
        /// </summary>
        private void CompleteResponseWithError(ulong requestId, ResponseTask responseTask)
        {
            var baseMessage = new PBBaseMessage.Builder
            {
                Id = requestId,
                Type = (uint)PBMessageType.ErrorResponse,
                Message = ByteString.CopyFrom(
                    new PBErrorResponse.Builder
                    {
                        Error = (uint)ErrorTypes.Disconnected,
                        ErrorMessage = "Disconected from server"
                    }.Build().ToByteArray()),
                Ctime = CTime.CTNow,
            }.Build();
            CompleteResponseWithMessage(responseTask, baseMessage);
        }

        /// <summary>
        /// The table holds entries for many response types, so the stored Type objects are used to
        /// build the matching GetMessageResponse call by reflection. The method is found by its
        /// name string, so renaming it breaks this path at run time.
        /// </summary>
        private void CompleteResponseWithMessage(ResponseTask responseTask, PBBaseMessage message)
        {
            MethodInfo method = GetType().GetMethod("GetMessageResponse", BindingFlags.NonPublic | BindingFlags.Instance);
            MethodInfo generic = method.MakeGenericMethod(responseTask.ResponseType, responseTask.ResponseBuilderType);
            object result = generic.Invoke(this, new[] { message });

            if(responseTask.RequestType != PBMessageType.PingRequest)
                Logger.Debug("Recieved response: {0}", (PBMessageType)message.Type);
            // TaskCompletionSource.SetResult throws if the task is already completed. Callers
            // remove the entry with TryRemove first, so each task reaches this line only once.
            responseTask.TaskCompletionSource.SetResult(result);
        }

        /// <summary>
        /// Assigns an id, registers the pending entry unless IgnoreResponse is set, sends the
        /// framed message and awaits the completion source. If the send fails, it reconnects and
        /// retries once with the same id. Requests with IgnoreResponse are completed locally with
        /// an empty TalkResponse as soon as a send succeeds.
        /// </summary>
        public async Task<TalkResponse<TResponse>> SendMessageAsync<TRequest, TResponse, TResponseBuilder>(TalkRequest<TRequest> request)
            where TRequest : Google.ProtocolBuffers.IMessageLite
            where TResponse : Google.ProtocolBuffers.GeneratedMessage<TResponse, TResponseBuilder>
            where TResponseBuilder : Google.ProtocolBuffers.GeneratedBuilder<TResponse, TResponseBuilder>, new()
        {
            // Every send, pings included, restarts the ping countdown.
            ResetPingTimer();

            if(request.Type != PBMessageType.PingRequest)
                Logger.Debug("Send request: {0}", request.Type);

            lock (_requestIdLock)
            {
                // The increment runs under a lock because ++ on a ulong is not atomic. For
                // example, a counter at 7 gives this request 8.
                request.RequestId = ++_requestId;
            }
            var messageBuilder = PBBaseMessage.CreateBuilder();
            messageBuilder
                .SetId(request.RequestId)
                .SetType((uint)request.Type)
                .SetMessage(request.Message.ToByteString());
            var message = messageBuilder.Build();

            var tcs = new TaskCompletionSource<object>();
            if (!request.IgnoreResponse)
            {
               // The entry is registered before sending so that a reply arriving quickly finds it
               // in the table.
               _requestDictionary.TryAdd(request.RequestId, new ResponseTask
               {
                   TaskCompletionSource = tcs,
                   RequestType = request.Type,
                   ResponseType = typeof(TResponse),
                   ResponseBuilderType = typeof(TResponseBuilder)
               });
            }

            var success = await SendMessageAsync(message);
            if (success)
            {
                if(request.IgnoreResponse)
                    tcs.SetResult(new TalkResponse<TResponse>());
            }
            else
            {
                // The shared reconnect is awaited, and the same message with the same id is
                // resent. The pending entry stays registered under that id.
                var reconnectResult = await ReconnectAsync();
                if (reconnectResult.Success)
                {
                    success = await SendMessageAsync(message);
                }
                if (success)
                {
                    if (request.IgnoreResponse)
                        tcs.SetResult(new TalkResponse<TResponse>());
                }
                else
                {
                    Logger.Error("Unable to send message!");
                    // If the send fails and neither the reconnect nor the retry succeeds, the
                    // request is completed with a Disconnected error so that the await below
                    // returns instead of hanging.
                    var removed = _requestDictionary.TryRemove(request.RequestId, out ResponseTask responseTask);
                    if (removed)
                    {
                        CompleteResponseWithError(request.RequestId, responseTask);
                    }
                    else if (request.IgnoreResponse)
                    {
                        // IgnoreResponse requests were never registered, so a temporary entry is
                        // built just to fail their local completion source.
                        CompleteResponseWithError(request.RequestId, new ResponseTask
                        {
                            TaskCompletionSource = tcs,
                            RequestType = request.Type,
                            ResponseType = typeof(TResponse),
                            ResponseBuilderType = typeof(TResponseBuilder)
                        });
                    }
                }
            }

            // Every completion path stores a TalkResponse built by GetMessageResponse with this
            // request's TResponse, so the as-cast matches.
            var responseMessage = await tcs.Task;
            return responseMessage as TalkResponse<TResponse>;
        }

        /// <summary>
        /// Frames the message as a varint length followed by the message bytes. For example, a
        /// 300-byte message needs a 2-byte varint because 300 is at least 128, giving a 302-byte
        /// buffer.
        /// </summary>
        private async Task<bool> SendMessageAsync(PBBaseMessage inputMessage)
        {
            uint serializedSize = (uint)inputMessage.SerializedSize;
            var appPayload = new byte[CodedOutputStream.ComputeRawVarint32Size(serializedSize) + serializedSize];

            CodedOutputStream cos = CodedOutputStream.CreateInstance(appPayload);
            cos.WriteRawVarint32(serializedSize);
            inputMessage.WriteTo(cos);
        
            return await SendRequestAsync(appPayload);
        }

        /// <summary>
        /// This handler is async void, so its exceptions are not returned to any caller. A secure
        /// payload is unframed by its varint length, parsed and handed to the pending entry with
        /// the same id. Replies whose id is not pending are dropped.
        /// </summary>
        private async void MessageArrivedHandler(AtlsResponse response)
        {
            if (response.HasSecureResponse)
            {
                var secureResponse = response.SecureResponse;
                if (secureResponse.HasApplicationPayload)
                {
                    var cis = CodedInputStream.CreateInstance(secureResponse.ApplicationPayload.ToByteArray());
                    uint size = cis.ReadRawVarint32();
                    var message = PBBaseMessage.ParseFrom(cis.ReadRawBytes((int)size));

                    // ContainsKey is only a pre-check. TryRemove decides which path completes the
                    // entry.
                    if (_requestDictionary.ContainsKey(message.Id))
                    {
                        var success = _requestDictionary.TryRemove(message.Id, out ResponseTask responseTask);
                        if (success)
                        {
                            CompleteResponseWithMessage(responseTask, message);
                        }
                    }
                }
            }
            else if (response.HasResponse)
            {
                // Only MAC_MISMATCH triggers a reconnect. Other transport error codes are logged,
                // and pending requests keep waiting.
                if (response.Response.HasError)
                {
                    var reconnect = false;

                    var errorResponse = response.Response.Error;
                    SECErrorResponse.Types.Code errorCode = (SECErrorResponse.Types.Code)errorResponse.Code;
                    switch (errorCode)
                    {
                        case SECErrorResponse.Types.Code.BAD_REQUEST:
                            Logger.Error("SECErrorResponse BAD_REQUEST");
                            break;

                        case SECErrorResponse.Types.Code.ILLEGAL_STATE:
                            Logger.Error("SECErrorResponse ILLEGAL_STATE");
                            break;

                        case SECErrorResponse.Types.Code.INTERNAL_ERROR:
                            Logger.Error("SECErrorResponse INTERNAL_ERROR");
                            break;

                        case SECErrorResponse.Types.Code.MAC_MISMATCH:
                            Logger.Error("SECErrorResponse MAC_MISMATCH");
                            reconnect = true;
                            break;

                        case SECErrorResponse.Types.Code.UPDATE_REQUIRED:
                            Logger.Error("SECErrorResponse UPDATE_REQUIRED");
                            break;

                        default:
                            Logger.Error("SECErrorResponse UNKNOWN_ERROR");
                            break;
                    }

                    if (reconnect)
                    {
                        // Every pending request except pull notifications moves to the reconcile
                        // table. Pull-notification requests stay in the main table, where
                        // ReconnectAsync fails one of them.
                        foreach (var request in _requestDictionary)
                        {
                            if (request.Value.ResponseType != typeof(PBPullNotificationsResponse))
                            {
                                var removed = _requestDictionary.TryRemove(request.Key, out ResponseTask responseTask);
                                if (removed)
                                {
                                    _reconcileRequestDictionary.TryAdd(request.Key, responseTask);
                                }
                            }
                        }

                        // This joins or starts the shared reconnect. The reconcile request is sent
                        // only if the reconnect succeeds.
                        var result = await ReconnectAsync();
                        if (result.Success)
                        {
                            await SendReconcileAsync();
                        }

                        // Requests left in the reconcile table are completed with a Disconnected
                        // error so that their callers do not keep waiting.
                        foreach (var request in _reconcileRequestDictionary)
                        {
                            var removed = _reconcileRequestDictionary.TryRemove(request.Key, out ResponseTask responseTask);
                            if (removed)
                            {
                                CompleteResponseWithError(request.Key, responseTask);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Turns a base message into a TalkResponse. ErrorResponse messages give a null Message
        /// with Error and, when present, Info. Any other type is parsed with TResponseBuilder.
        /// RequestId and Time are copied from the base message in both cases. This method is called
        /// only through reflection in CompleteResponseWithMessage.
        /// </summary>
        private TalkResponse<TResponse> GetMessageResponse<TResponse, TResponseBuilder>(PBBaseMessage response)
            where TResponse : Google.ProtocolBuffers.GeneratedMessage<TResponse, TResponseBuilder>
            where TResponseBuilder : Google.ProtocolBuffers.GeneratedBuilder<TResponse, TResponseBuilder>, new()
        {
            IMessageLite result;
            var talkResponse = new TalkResponse<TResponse>();
            var messageType = (PBMessageType)response.Type;
            switch (messageType)
            {
                case PBMessageType.ErrorResponse:
                    {
                        result = null;
                        var errorResponse = PBErrorResponse.ParseFrom(response.Message);
                        var errorCode = (PBErrorResponse.Types.Error)errorResponse.Error;
                        switch(errorCode)
                        {
                            case PBErrorResponse.Types.Error.INVALID_REQUEST:
                                Logger.Error("PBErrorResponse: INVALID_REQUEST");
                                break;
                            case PBErrorResponse.Types.Error.EXCEPTION:
                                Logger.Error("PBErrorResponse: EXCEPTION");
                                break;
                            case PBErrorResponse.Types.Error.WRONG_NODE:
                                Logger.Error("PBErrorResponse: WRONG_NODE");
                                break;
                            case PBErrorResponse.Types.Error.WRONG_AUTHORIZATION_STATE:
                                Logger.Error("PBErrorResponse: WRONG_AUTHORIZATION_STATE");
                                break;
                            case PBErrorResponse.Types.Error.BAD_COMMAND:
                                Logger.Error("PBErrorResponse: BAD_COMMAND");
                                break;
                            case PBErrorResponse.Types.Error.UPDATE_REQUIRED:
                                Logger.Error("PBErrorResponse: UPDATE_REQUIRED");
                                break;
                            case PBErrorResponse.Types.Error.AUTHORIZATION_FAILED:
                                Logger.Error("PBErrorResponse: AUTHORIZATION_FAILED");
                                break;
                            case PBErrorResponse.Types.Error.PIN_BAN:
                                Logger.Error("PBErrorResponse: PIN_BAN");
                                break;
                            case PBErrorResponse.Types.Error.INCORRECT_PIN:
                                Logger.Error("PBErrorResponse: INCORRECT_PIN");
                                break;
                            case PBErrorResponse.Types.Error.DEVICE_NOT_FOUND:
                                Logger.Error("PBErrorResponse: DEVICE_NOT_FOUND");
                                break;
                            case PBErrorResponse.Types.Error.USER_BAN:
                                Logger.Error("PBErrorResponse: USER_BAN");
                                break;
                            case PBErrorResponse.Types.Error.USER_UPLOAD_BAN:
                                Logger.Error("PBErrorResponse: USER_UPLOAD_BAN");
                                break;
                            case PBErrorResponse.Types.Error.CONTACT_EXISTS:
                                Logger.Error("PBErrorResponse: CONTACT_EXISTS");
                                break;
                            case PBErrorResponse.Types.Error.CONTACT_NOT_FOUND:
                                Logger.Error("PBErrorResponse: CONTACT_NOT_FOUND");
                                break;
                            case PBErrorResponse.Types.Error.INVALID_EXTERNAL_CONTACT:
                                Logger.Error("PBErrorResponse: INVALID_EXTERNAL_CONTACT");
                                break;
                            case PBErrorResponse.Types.Error.CANT_REMOVE_LAST_CONTACT:
                                Logger.Error("PBErrorResponse: CANT_REMOVE_LAST_CONTACT");
                                break;
                            case PBErrorResponse.Types.Error.USER_NOT_FOUND:
                                Logger.Error("PBErrorResponse: USER_NOT_FOUND");
                                break;
                            case PBErrorResponse.Types.Error.USER_NOT_IN_CONTACTS:
                                Logger.Error("PBErrorResponse: USER_NOT_IN_CONTACTS");
                                break;
                            case PBErrorResponse.Types.Error.GROUP_NOT_FOUND:
                                Logger.Error("PBErrorResponse: GROUP_NOT_FOUND");
                                break;
                            case PBErrorResponse.Types.Error.GROUP_IS_FULL:
                                Logger.Error("PBErrorResponse: GROUP_IS_FULL");
                                break;
                            case PBErrorResponse.Types.Error.GROUP_OUT_OF_DATE:
                                Logger.Error("PBErrorResponse: GROUP_OUT_OF_DATE");
                                break;
                        }
                        // Error codes not listed in the switch are still copied here. They are
                        // just not logged by name.
                        talkResponse.Error = errorCode;
                        if (errorResponse.HasInfo)
                        {
                            talkResponse.Info = errorResponse.Info.ToByteArray();
                        }
                        if (errorResponse.HasErrorMessage)
                        {
                            Logger.Error(errorResponse.ErrorMessage);
                        }

                        break;
                    }

                default:
                    // The parse trusts that the reply type matches the TResponse stored for this
                    // id; the message type field is not checked.
                    result = new TResponseBuilder()
                                        .MergeFrom(response.Message)
                                        .BuildParsed();
                    break;
            }
            talkResponse.Message = (TResponse)result;
            talkResponse.RequestId = response.Id;
            talkResponse.Time = response.Ctime;

            return talkResponse;
        }
        #endregion

        #region Reconcile
        /// <summary>
        /// Sends every id in the reconcile table and expects the server to return the original base
        /// messages. Each returned message completes its entry as if it had arrived normally. The
        /// request gets a new id through the main table. Ids the server does not return stay in the
        /// reconcile table for the caller to fail.
        /// </summary>
        private async Task<bool> SendReconcileAsync()
        {
            var request = new TalkRequest<PBReconcileRequest>()
            {
                Type = PBMessageType.ReconcileRequest,
                Message = new PBReconcileRequest.Builder
                {
                }.AddRangeMessageId(_reconcileRequestDictionary.Keys)
                 .Build(),
            };

            Logger.Info("Send Reconcile request");
            var response = await SendMessageAsync<PBReconcileRequest, PBReconcileResponse, PBReconcileResponse.Builder>(request);
            if (response.HasMessage)
            {
                foreach (var message in response.Message.MessagesList)
                {
                    if (_reconcileRequestDictionary.ContainsKey(message.Id))
                    {
                        var removed = _reconcileRequestDictionary.TryRemove(message.Id, out ResponseTask responseTask);
                        if (removed)
                        {
                            CompleteResponseWithMessage(responseTask, message);
                        }
                    }
                    else
                    {
                        // A returned id that is not in the reconcile table is only logged.
                        Logger.Error("Can't find reconcile response {0}", message.Id);
                    }
                }
            }
            return response.HasMessage;
        }
        #endregion

        #region Ping
        /// <summary>
        /// Sends a ping through the normal request path, so a failed send inside it triggers
        /// ReconnectAsync and a retry.
        /// </summary>
        private async Task<bool> SendPingAsync()
        {
            var request = new TalkRequest<PBPingRequest>()
            {
                Type = PBMessageType.PingRequest,
                Message = new PBPingRequest.Builder
                {
                }.Build(),
            };
            var response = await SendMessageAsync<PBPingRequest, PBSuccessResponse, PBSuccessResponse.Builder>(request);
            // The countdown restarts after the reply as well, so the next ping is due 10 seconds
            // after this one completes.
            ResetPingTimer();
            return response.HasMessage;
        }

        private void ResetPingTimer()
        {
            // Stopping and then starting the System.Timers.Timer restarts its interval from zero
            // instead of keeping the time already elapsed.
            _pingTimer.Stop();
            _pingTimer.Start();
        }

        /// <summary>
        /// Runs on a timer thread as async void. Pings are skipped while a reconnect is in
        /// progress, and the ping result is not acted on.
        /// </summary>
        private async void pingTimerElapsed(object sender, EventArgs e)
        {
            if (_reconnectTcs.Task.Status == TaskStatus.RanToCompletion)
            {
                var pingResult = await SendPingAsync();
            }
        }
        #endregion

        #region Initialization
        /// <summary>
        /// Copies the server config into the static Limits on each connect. MaxMessageLength is
        /// narrowed to int. MaxPublicIdLength is stored as the config value plus 2, so a config
        /// value of 32 becomes 34.
        /// </summary>
        private void InitializeLimits(PBConfig config)
        {
            Limits.MaxFrameLength = config.MaxFrameLength;

            Limits.MaxDeviceIdLength = config.MaxDeviceIdLength;
            Limits.MaxReconcileIds = config.MaxReconcileIds;

            Limits.MaxAddressBooks = config.MaxAddressBooks;
            Limits.MaxContactsPerAddressBook = config.MaxContactsPerAddressBook;

            Limits.MaxStatusLength = config.MaxStatusLength;
            Limits.MaxFirstNameLength = config.MaxFirstNameLength;
            Limits.MaxLastNameLength = config.MaxLastNameLength;
            Limits.MaxCompanyNameLength = config.MaxCompanyNameLength;
            Limits.MaxUrlLength = config.MaxUrlLength;
            Limits.MaxEncryptionKeySize = config.MaxEncryptionKeySize;
            Limits.MaxEmailLength = config.MaxEmailLength;

            Limits.MaxMessageAttachmentsCount = config.MaxMessageAttachmentsCount;
            Limits.MaxMessageLength = (int)config.MaxMessageLength;

            Limits.MaxGroupSize = config.MaxGroupSize;
            Limits.MaxGroupTitleLength = config.MaxGroupTitleLength;
            Limits.MaxInviteeFirstNameLength = config.MaxInviteeFirstNameLength;
            Limits.MaxInviteeLastNameLength = config.MaxInviteeLastNameLength;
            Limits.MaxInviteeContactLength = config.MaxInviteeContactLength;

            Limits.MaxGroupProfiles = config.MaxGroupProfiles;
            Limits.MaxUserProfiles = config.MaxUserProfiles;

            Limits.SupportedExternalContactsCount = config.SupportedExternalContactsCount;

            Limits.PhonePinLength = config.PhonePinLength;
            Limits.EmailPinLength = config.EmailPinLength;
            Limits.MaxDeviceNameLength = config.MaxDeviceNameLength;

            Limits.MaxUploadFileSize = config.MaxUploadFileSize;
            Limits.MaxPublicIdLength = config.MaxPublicIdLength + 2;
            Limits.MaxConfirmedContactsOfUser = config.MaxConfirmedContactsOfUser;
        }
        #endregion
    }
}
