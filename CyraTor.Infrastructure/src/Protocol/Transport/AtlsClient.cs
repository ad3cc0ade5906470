/*
 * Runs the client side of a secured request/response protocol on top of ReliableNetworkClient.
 * After the transport connects, AuthenticateAsync checks the server's certificate chain, performs
 * a Curve25519 key exchange, refreshes revocation lists and saves the chain to settings. Each
 * frame sent is a varint length prefix followed by an SECRequest. Handshake steps after Hello, and
 * all application payloads, are encrypted by the encryptor field, and encrypted replies are
 * decrypted by the decryptor field. Only one request is pending at a time: _currentRequestType and
 * _currentTaskCompletionSource are set before sending, and OnDataReceivedHandler reads them to
 * complete the waiting task or raise OnMessageArrived.
 */
namespace CyraTor.Protocol.Transport
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;
    using CyraTor.Data.Providers;
    using CyraTor.Extensions;
    using CyraTor.Infrastructure.Services;
    using CyraTor.Protocol.Application;
    using CyraTor.Protocol.Security;
    using Google.ProtocolBuffers;
    using CommonServiceLocator;

    public class AtlsClient : ReliableNetworkClient
    {
        /// <summary>
        /// Curve25519 ephemeral key pair generated for each handshake; the public half is sent in
        /// Hello.
        /// </summary>
        private byte[] clientEphemeralPrivateKey;
        private byte[] clientEphemeralPublicKey;
        /// <summary>
        /// Ephemeral key taken from the server's Hello reply; the decryptor is rebuilt from it.
        /// </summary>
        private byte[] serverEphemeralPublicKey;

        /// <summary>
        /// Until FinishHandshake, encryptor is derived from the static key in the server
        /// certificate; afterwards both fields refer to the cipher built from the server's
        /// ephemeral key.
        /// </summary>
        private AtlsMessageCipher encryptor;
        private AtlsMessageCipher decryptor;

        private ISecurityService _securityService;
        /// <summary>
        /// Type of the last request sent; OnDataReceivedHandler uses it to decide whether an
        /// incoming frame completes a pending task or is an application message.
        /// </summary>
        private Type _currentRequestType;
        private TaskCompletionSource<ExecutionResult<AtlsResponse>> _currentTaskCompletionSource;
        /// <summary>
        /// Completed by the extra frame that follows the GetLists reply, which carries
        /// PBProtocolVersion.
        /// </summary>
        private TaskCompletionSource<ExecutionResult<AtlsResponse>> _pbProtocolVersionTaskCompletionSource;
        /// <summary>
        /// Raised for every frame received while the last request sent was an application payload.
        /// </summary>
        protected event Action<AtlsResponse> OnMessageArrived;

        protected PBProtocolVersion ProtocolVersion { get; private set; }

        public AtlsClient(Server server, ISecurityService securityService) : base(server)
        {
            _securityService = securityService;
        }

        public async override Task<ExecutionResult> ConnectAsync(bool ignoreValidation = false)
        {
            // The base connect always gets false; the caller's ignoreValidation is applied only to
            // the chain check in AuthenticateAsync.
            var result = await base.ConnectAsync(false);
            if (result.Success)
            {
                // Receiving must start before authentication, because every handshake reply is
                // delivered through OnDataReceivedHandler.
                OnDataReceived += OnDataReceivedHandler;
                StartRecieve();

                var success = await AuthenticateAsync(ignoreValidation);
                if (!success)
                {
                    result.Error = ErrorTypes.InvalidCertificate;
                }
            }
            return result;
        }

        public override async Task DisconnectAsync()
        {
            // Unsubscribing keeps a later ConnectAsync from attaching the handler twice.
            OnDataReceived -= OnDataReceivedHandler;
            await base.DisconnectAsync();
        }

        #region Authentication
        private async Task<bool> AuthenticateAsync(bool ignoreValidation)
        {
            bool result = false;
            var storage = ServiceLocator.Current.GetInstance<IStorageProvider>();
            var settings = storage.SettingsRepository.GetSettings<ATClientSettings, ATClientSettings.Builder>();
            var certificateChain = settings.Chain;
            var getChainResponse = await SendGetChainRequestAsync(certificateChain);
            // If the server sends no update, the stored chain is accepted as it is, without
            // IsValidChain; only a chain replaced by the server is validated.
            result = !getChainResponse.HasUpdate;

            if (!result)
            {
                certificateChain = getChainResponse.Update;
                result = IsValidChain(certificateChain);
            }
            result |= ignoreValidation;

            if (result)
            {
                // The certificate at index 0 is the server's own, and its static key seeds the
                // first cipher.
                var signedCertificate = certificateChain.GetCertificate(0);
                var serverCertificate = CERCertificate.ParseFrom(signedCertificate.Certificate);
                byte[] serverInitialPublicKey = serverCertificate.Key.ToByteArray();

                var clientRandomBytes = _securityService.GetNextRandomBytes(32);
                // The 32 random bytes are clamped into a valid Curve25519 scalar before the public
                // key is derived.
                clientEphemeralPrivateKey = Curve25519.ClampPrivateKey(clientRandomBytes);
                clientEphemeralPublicKey = Curve25519.GetPublicKey(clientEphemeralPrivateKey);

                var keys = CurveKeyPair.Create(clientEphemeralPrivateKey);
                encryptor = Aes128CbcMessageCipher.Client(keys, serverInitialPublicKey, () => _securityService.GenerateIV());
                // The Hello reply already arrives encrypted, so the decryptor must use the
                // static-key cipher until the server's ephemeral key is known.
                decryptor = encryptor;

                var helloResponse = await SendHelloRequestAsync();
                serverEphemeralPublicKey = helloResponse.PublicKey.ToByteArray();

                // From here on, replies are decrypted with a key based on the server's ephemeral
                // key, while requests still use the static-key cipher until FinishHandshake has
                // been sent.
                decryptor = Aes128CbcMessageCipher.Client(keys, serverEphemeralPublicKey, () => _securityService.GenerateIV());

                var getListsResponse = await SendGetListsRequestAsync(certificateChain);
                // Each update applies to the list and status slots at its own index; for example,
                // update 2 carrying only a status replaces just ListStatus[2].
                if (getListsResponse.UpdateCount > 0)
                {
                    var builder = certificateChain.ToBuilder();
                    for (int i = 0; i < getListsResponse.UpdateCount; i++)
                    {
                        var update = getListsResponse.GetUpdate(i);
                        if (update.HasList)
                        {
                            builder.SetList(i, update.List);
                        }
                        if (update.HasStatus)
                        {
                            builder.SetListStatus(i, update.Status);
                        }
                    }
                    certificateChain = builder.Build();
                }

                // FinishHandshake must still go out under the static-key cipher; swapping
                // encryptor before this call would send it under the new key.
                await SendFinishHandshakeRequestAsync();

                // All later traffic in both directions uses the ephemeral-key cipher. The chain,
                // including any list updates, is saved only after the handshake completes.
                encryptor = decryptor;
                storage.SettingsRepository.SaveSettings<ATClientSettings, ATClientSettings.Builder>(settings.ToBuilder()
                    .SetChain(certificateChain)
                    .Build());
            }
            else
            {
                // A rejected chain drops the connection without sending Hello.
                await DisconnectAsync();
            }

            // Clearing the pending task makes OnDataReceivedHandler ignore stray handshake frames
            // that arrive later.
            _currentTaskCompletionSource = null;

            return result;
        }

        /// <summary>
        /// Walks the chain from its last entry down to index 0, starting from the key of the
        /// built-in root. Each certificate must name the currently trusted key as its signer, lie
        /// inside its validity window and be absent from the revocation list at its own index, and
        /// that list's status must be current. The accepted certificate's key then becomes the
        /// trusted key for the next lower index. Any failure stops the walk and returns false,
        /// while an empty chain returns true.
        /// </summary>
        private bool IsValidChain(SECGetChainResponse.Types.ChainUpdate chain)
        {
            bool result = true;

            // Hex text of the built-in root signed certificate; spaces and line breaks are removed
            // before it is converted to bytes.
            byte[] rootCertificate = @"0a2e0802 12200b3d 51764259 8b2dd88f 49049c8b 2ab27d3c bc3151fd 8e0c7d15 50a293d7 26f41d7a
              ffb45525 0a058568 12200b3d 51764259 8b2dd88f 49049c8b 2ab27d3c bc3151fd 8e0c7d15 50a293d7
              26f41a40 bbc5f81a 53e5b5f2 5d4aeaae f5407b6b c7d27a44 a25574b9 68b8cec5 ade94fa3 41e6f55a
              bc6eec60 591dbce8 1eee0c6c 949809b3 d4b6d7fa 47610c7f dd550803"
                .Replace(" ", string.Empty).Replace("\r", string.Empty).Replace("\n", string.Empty).GetHexBytes();
            var signedCertificate = CERSignedCertificate.ParseFrom(rootCertificate);
            var certificate = CERCertificate.ParseFrom(signedCertificate.Certificate);

            for (int i = chain.CertificateCount - 1; i >= 0; i--)
            {
                var check = chain.GetCertificate(i);
                if (check.SignerKey.Equals(certificate.Key))
                {
                    var checkCertificate = CERCertificate.ParseFrom(check.Certificate);
                    // Both bounds are exclusive, so a certificate whose ValidFrom equals
                    // CTime.CTNow is rejected.
                    if (checkCertificate.ValidFrom < CTime.CTNow && checkCertificate.ValidUntil > CTime.CTNow)
                    {
                        var revList = CERRevocationList.ParseFrom(chain.GetList(i));
                        // Revocation is checked against the certificate's public key, not against
                        // the certificate bytes.
                        if (!revList.KeyList.Contains(checkCertificate.Key))
                        {
                            var revListStatus = chain.GetListStatus(i);
                            var checkRLS = CERRevocationListStatus.ParseFrom(revListStatus.ListStatus);
                            if (checkRLS.ValidFrom < CTime.CTNow && checkRLS.ValidUntil > CTime.CTNow)
                            {
                                certificate = checkCertificate;
                            }
                            else
                            {
                                result = false;
                            }
                        }
                        else
                        {
                            result = false;
                        }
                    }
                    else
                    {
                        result = false;
                    }
                }
                else
                {
                    result = false;
                }
                if (!result)
                {
                    break;
                }
            }

            return result;
        }

        private async Task<SECGetChainResponse> SendGetChainRequestAsync(SECGetChainResponse.Types.ChainUpdate chain)
        {
            Logger.Debug("Send SECGetChainRequest");
            var getChainRequestBuilder = SECGetChainRequest.CreateBuilder();
            // The short hash covers each certificate's bytes followed by its signer key, in chain
            // order; when the stored chain is empty, no hash is sent.
            if (chain.CertificateCount > 0)
            {
                List<byte> bytes = new List<byte>();
                for (int i = 0; i < chain.CertificateCount; i++)
                {
                    var signedCertificate = chain.GetCertificate(i);
                    bytes.AddRange(signedCertificate.Certificate.ToByteArray());
                    bytes.AddRange(signedCertificate.SignerKey.ToByteArray());
                }
                var chainHash = Hasher.Sha256T8(bytes.ToArray());
                getChainRequestBuilder.SetChainShortHash(ByteString.CopyFrom(chainHash));
            }

            // Sent unencrypted, because no cipher exists yet at this stage.
            var request = SECRequest.CreateBuilder().SetGetChain(getChainRequestBuilder).Build();
            var response = await SendRequestAsync<SECGetChainRequest>(request);
            Logger.Debug("Recieved SECGetChainResponse");

            if (response.HasResult && response.Result.HasResponse && response.Result.Response.HasGetChain)
            {
                return response.Result.Response.GetChain;
            }

            // Returns null when the reply lacks a plain GetChain response.
            return null;
        }

        private async Task<SECHelloResponse> SendHelloRequestAsync()
        {
            Logger.Debug("Send SECHelloRequest");
            var requestBuilder = SECRequest.CreateBuilder();
            // Announces the one cipher suite this client offers, together with its ephemeral
            // public key; the request itself is sent unencrypted.
            var helloRequest = SECHelloRequest.CreateBuilder()
                .SetCipherSuite(SECHelloRequest.Types.CipherSuite.CURVE25519_AES_128_CBC_SHA256)
                .SetClientPublicKey(ByteString.CopyFrom(clientEphemeralPublicKey))
                .Build();
            requestBuilder.SetHello(helloRequest);
            var request = requestBuilder.Build();

            var response = await SendRequestAsync<SECHelloRequest>(request);
            Logger.Debug("Recieved SECHelloResponse");

            if (response.HasResult && response.Result.HasSecureResponse && response.Result.SecureResponse.HasHello)
            {
                return response.Result.SecureResponse.Hello;
            }

            return null;
        }

        private async Task<SECGetListsResponse> SendGetListsRequestAsync(SECGetChainResponse.Types.ChainUpdate chainUpdate)
        {
            Logger.Debug("Send SECGetListsRequest");

            var getListsRequestBuilder = SECGetListsRequest.CreateBuilder();
            // One ListState is built per stored list status, in the same index order, so the
            // server can report which lists or statuses changed.
            for (int i = 0; i < chainUpdate.ListStatusCount; i++)
            {
                var signedRevocationListStatus = chainUpdate.GetListStatus(i);
                var revocationListStatus = CERRevocationListStatus.ParseFrom(signedRevocationListStatus.ListStatus);
                var statusHash = Hasher.Sha256T8(signedRevocationListStatus.Signature.ToByteArray());
                var listHash = Hasher.Truncate8(revocationListStatus.ListHash.ToByteArray());

                var listState = SECGetListsRequest.Types.ListState.CreateBuilder()
                    .SetStatusSignatureShortHash(ByteString.CopyFrom(statusHash))
                    .SetListShortHash(ByteString.CopyFrom(listHash))
                    .Build();
                getListsRequestBuilder.AddList(listState);
            }

            var getListsRequest = getListsRequestBuilder.Build();
            var getListsTask = SendSecureRequestAsync<SECGetListsRequest>(getListsRequest);

            // The server follows the GetLists reply with a second frame holding PBProtocolVersion.
            // OnDataReceivedHandler completes this source when that frame arrives, and the method
            // waits for both.
            _pbProtocolVersionTaskCompletionSource = new TaskCompletionSource<ExecutionResult<AtlsResponse>>();
            var allTask = await TaskExt.WhenAll(getListsTask, _pbProtocolVersionTaskCompletionSource.Task);
            var response = getListsTask.Result;

            Logger.Debug("Recieved SECGetListsResponse");
            if (response.HasResult && response.Result.HasSecureResponse && response.Result.SecureResponse.HasGetLists)
            {
                return response.Result.SecureResponse.GetLists;
            }

            return null;
        }

        private async Task SendFinishHandshakeRequestAsync()
        {
            Logger.Debug("Send SECFinishHandshakeRequest");
            var request = SECFinishHandshakeRequest.CreateBuilder().Build();

            // SendRequestAsync<T> completes this request's task itself right after sending,
            // because no reply is awaited for FinishHandshake.
            await SendSecureRequestAsync<SECFinishHandshakeRequest>(request);
        }

        private void ProcessPBProtocolVersion(AtlsResponse response)
        {
            if (response.HasSecureResponse && response.SecureResponse.HasApplicationPayload)
            {
                var input = CodedInputStream.CreateInstance(response.SecureResponse.ApplicationPayload.ToByteArray());
                // The application payload holds a varint length followed by that many bytes of
                // PBProtocolVersion.
                var length = input.ReadRawVarint32();
                ProtocolVersion = PBProtocolVersion.ParseFrom(input.ReadRawBytes((int)length));

                Logger.Info("Recieved PBProtocolVersion:");
                Logger.Info("- ConfigVersion = {0}", ProtocolVersion.ConfigVersion);
                Logger.Info("- MajorVersion = {0}", ProtocolVersion.MajorVersion);
                Logger.Info("- MinorVersion = {0}", ProtocolVersion.MinorVersion);
                Logger.Debug(string.Format("- RandomSalt = {0}", ProtocolVersion.RandomSalt.ToBase64()));
            }
        }
        #endregion

        /// <summary>
        /// Application payloads are encrypted and sent with type byte[]. The result only reports
        /// whether the send succeeded; replies come through OnMessageArrived.
        /// </summary>
        protected async Task<bool> SendRequestAsync(byte[] request)
        {
            var requestToSend = ProcessSecureRequest(request);
            return await SendRequestAsync(requestToSend, typeof(byte[]));
        }

        private async Task<bool> SendRequestAsync(SECRequest request, Type type)
        {
            // Set before sending, so that a reply arriving during SendAsync is classified by the
            // right request type.
            _currentRequestType = type;
            uint length = (uint)request.SerializedSize;
            // The buffer holds the varint prefix plus the message; for example, a 300-byte request
            // needs a 2-byte varint, giving 302 bytes.
            var bytesToSend = new byte[CodedOutputStream.ComputeRawVarint32Size(length) + length];
            var codedOutputStream = CodedOutputStream.CreateInstance(bytesToSend);
            codedOutputStream.WriteRawVarint32(length);
            request.WriteTo(codedOutputStream);

            return await SendAsync(bytesToSend);
        }

        private async Task<ExecutionResult<AtlsResponse>> SendRequestAsync<T>(SECRequest request)
        {
            // A new completion source is created per request, and overwriting the field means only
            // one request can be awaited at a time.
            _currentTaskCompletionSource = new TaskCompletionSource<ExecutionResult<AtlsResponse>>();

            var success = await SendRequestAsync(request, typeof(T));
            if (success)
            {
                if (_currentRequestType == typeof(SECFinishHandshakeRequest))
                {
                    _currentTaskCompletionSource.SetResult(new ExecutionResult<AtlsResponse>() { Result = new AtlsResponse() });
                }
            }
            else
            {
                // If the send fails, the connection is re-established and the request is sent once
                // more.
                var result = await ReconnectAsync();
                if (result.Success)
                {
                    success = await SendRequestAsync(request, typeof(T));
                }
                else
                {
                    // If reconnecting fails, the waiting caller receives the reconnect error
                    // instead of a response.
                    _currentTaskCompletionSource.SetResult(new ExecutionResult<AtlsResponse>()
                    {
                        Error = result.Error
                    });
                }
            }

            return await _currentTaskCompletionSource.Task;
        }

        private async Task<ExecutionResult<AtlsResponse>> SendSecureRequestAsync<T>(T request)
        {
            var requestToSend = ProcessSecureRequest(request);
            return await SendRequestAsync<T>(requestToSend);
        }

        private void OnDataReceivedHandler(byte[] data)
        {
            var response = RecieveResponse(data);

            // While application traffic is current, every frame goes to the event, regardless of
            // any pending task.
            if (_currentRequestType == typeof(byte[]))
            {
                OnMessageArrived(response);
            }
            else if (_currentTaskCompletionSource != null)
            {
                // Once the GetLists task has completed, the next frame is treated as the
                // PBProtocolVersion message rather than a second reply.
                if (_currentRequestType == typeof(SECGetListsRequest) && _currentTaskCompletionSource.Task.IsCompleted)
                {
                    ProcessPBProtocolVersion(response);
                    _pbProtocolVersionTaskCompletionSource.SetResult(new ExecutionResult<AtlsResponse>() { Result = response });
                    _pbProtocolVersionTaskCompletionSource = null;
                }
                else
                {
                    _currentTaskCompletionSource.SetResult(new ExecutionResult<AtlsResponse>() { Result = response });
                }

            }
        }

        private AtlsResponse RecieveResponse(byte[] response)
        {
            // An empty buffer yields an empty unencrypted response instead of a parse attempt.
            if (response.Length > 0)
            {
                var codedInputStream = CodedInputStream.CreateInstance(response);
                return RecieveResponse(codedInputStream);
            }
            return new AtlsResponse()
            {
                Response = SECResponse.CreateBuilder().Build()
            };
        }

        private AtlsResponse RecieveResponse(CodedInputStream codedInputStream)
        {
            var result = new AtlsResponse();

            // Reads exactly one length-prefixed frame; any bytes after it in the buffer are not
            // read.
            uint length = codedInputStream.ReadRawVarint32();
            var response = SECResponse.ParseFrom(codedInputStream.ReadRawBytes((int)length));
            // Encrypted frames are decrypted into SecureResponse and plain ones are kept in
            // Response, so only one of the two is set.
            if (response.HasEncrypted)
            {
                var secureResponse = ProcessSecureResponse(response.Encrypted);
                result.SecureResponse = secureResponse;
            }
            else
            {
                result.Response = response;
            }

            return result;
        }

        private SECRequest ProcessSecureRequest<T>(T request)
        {
            var secureRequestBuilder = SECSecureRequest.CreateBuilder();
            // Any other type produces an empty secure request, which is still encrypted and
            // returned.
            if (typeof(T) == typeof(SECGetListsRequest))
            {
                secureRequestBuilder.SetGetLists(request as SECGetListsRequest);
            }
            else if (typeof(T) == typeof(SECFinishHandshakeRequest))
            {
                secureRequestBuilder.SetFinishHandshake(request as SECFinishHandshakeRequest);
            }
            else if (typeof(T) == typeof(byte[]))
            {
                secureRequestBuilder.SetApplicationPayload(ByteString.CopyFrom(request as byte[]));
            }

            var secureRequest = secureRequestBuilder.Build();

            // Uses whichever encryptor is current, so the key protecting a request depends on how
            // far the handshake has progressed.
            var encryptedMessage = encryptor.Encode(secureRequest.ToByteArray());
            return SECRequest.CreateBuilder().SetEncrypted(encryptedMessage).Build();
        }

        private SECSecureResponse ProcessSecureResponse(SECEncryptedMessage encryptedMessage)
        {
            // Uses whichever decryptor is current: the Hello reply is decoded with the static-key
            // cipher and everything after it with the ephemeral one.
            var decoded = decryptor.Decode(encryptedMessage);
            return SECSecureResponse.ParseFrom(decoded);
        }
    }
}
