// Stand-in for the messaging server: one talk connection — the ATLS handshake as the client's AtlsClient
// runs it, then application requests in PBBaseMessage envelopes, each answered on the encrypted channel.
using System;
using System.Net.Sockets;
using System.Threading.Tasks;
using CyraTor.Protocol.Application;
using CyraTor.Protocol.Transport;
using Google.ProtocolBuffers;

namespace CyraTor.Server
{
    /// <summary>What a request handler needs of the connection it came on.</summary>
    internal interface ITalkSession
    {
        byte[] RandomSalt { get; }

        Device Device { get; set; }

        bool IsOpen { get; }
    }

    internal class TalkConnection : ITalkSession
    {
        private readonly TcpClient _client;
        private readonly NetworkStream _stream;
        private readonly ServerState _state;
        private readonly ServerKeys _keys;
        private readonly object _sendLock = new object();

        private byte[] _clientPublicKey;
        private Aes128CbcMessageCipher _staticCipher;
        private Aes128CbcMessageCipher _ephemeralCipher;
        private Aes128CbcMessageCipher _decoder;

        public TalkConnection(TcpClient client, ServerState state, ServerKeys keys)
        {
            _client = client;
            _stream = client.GetStream();
            _state = state;
            _keys = keys;
        }

        /// <summary>The random salt sent with the protocol version; ConnectRequest's hash uses it.</summary>
        public byte[] RandomSalt { get; private set; }

        /// <summary>The device signed in on this connection, once ConnectRequest succeeded.</summary>
        public Device Device { get; set; }

        public bool IsOpen { get; private set; }

        public async Task RunAsync()
        {
            IsOpen = true;
            var reader = new FrameReader(_stream);
            try
            {
                byte[] frame;
                while ((frame = await reader.ReadAsync()) != null)
                {
                    if (!Handle(SECRequest.ParseFrom(frame)))
                    {
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                _state.Log("talk connection closed: " + ex.Message);
            }
            IsOpen = false;
            _client.Close();
        }

        private bool Handle(SECRequest request)
        {
            if (request.HasGetChain)
            {
                var response = SECGetChainResponse.CreateBuilder();
                if (!request.GetChain.HasChainShortHash || !request.GetChain.ChainShortHash.Equals(_keys.ChainShortHash))
                {
                    response.SetUpdate(_keys.Chain);
                }
                Send(SECResponse.CreateBuilder().SetGetChain(response).Build());
            }
            else if (request.HasHello)
            {
                _clientPublicKey = request.Hello.ClientPublicKey.ToByteArray();
                _staticCipher = Aes128CbcMessageCipher.Server(_keys.StaticKeys, _clientPublicKey, () => _keys.RandomBytes(16));
                _decoder = _staticCipher;
                var ephemeral = _keys.NewKeyPair();
                var hello = SECSecureResponse.CreateBuilder()
                    .SetHello(SECHelloResponse.CreateBuilder().SetPublicKey(ByteString.CopyFrom(ephemeral.PublicKey))).Build();
                Send(SECResponse.CreateBuilder().SetEncrypted(_staticCipher.Encode(hello.ToByteArray())).Build());
                _ephemeralCipher = Aes128CbcMessageCipher.Server(ephemeral, _clientPublicKey, () => _keys.RandomBytes(16));
            }
            else if (request.HasEncrypted && _decoder != null)
            {
                var decoded = _decoder.Decode(request.Encrypted);
                if (decoded == null)
                {
                    Send(SECResponse.CreateBuilder().SetError(SECErrorResponse.CreateBuilder().SetCode((uint)SECErrorResponse.Types.Code.MAC_MISMATCH)).Build());
                    return false;
                }
                HandleSecure(SECSecureRequest.ParseFrom(decoded));
            }
            else
            {
                Send(SECResponse.CreateBuilder().SetError(SECErrorResponse.CreateBuilder().SetCode((uint)SECErrorResponse.Types.Code.BAD_REQUEST)).Build());
            }
            return true;
        }

        private void HandleSecure(SECSecureRequest request)
        {
            if (request.HasGetLists)
            {
                SendSecure(SECSecureResponse.CreateBuilder().SetGetLists(SECGetListsResponse.CreateBuilder()).Build());
                RandomSalt = _keys.RandomBytes(16);
                // The server speaks the protocol version the descriptors carry as defaults.
                var version = PBProtocolVersion.CreateBuilder();
                version.SetMajorVersion(version.MajorVersion).SetMinorVersion(version.MinorVersion)
                    .SetConfigVersion(ServerState.ConfigVersion).SetRandomSalt(ByteString.CopyFrom(RandomSalt));
                // The client takes the version from the second frame after its GetLists request
                // has completed; a short pause keeps the two apart.
                Task.Delay(50).ContinueWith(t => SendSecure(SECSecureResponse.CreateBuilder()
                    .SetApplicationPayload(ByteString.CopyFrom(FrameReader.Frame(version.Build()))).Build()));
            }
            else if (request.HasFinishHandshake)
            {
                _decoder = _ephemeralCipher;
            }
            else if (request.HasApplicationPayload)
            {
                var input = CodedInputStream.CreateInstance(request.ApplicationPayload.ToByteArray());
                var message = PBBaseMessage.ParseFrom(input.ReadRawBytes((int)input.ReadRawVarint32()));
                Task.Run(async () =>
                {
                    var response = await new TalkHandlers(_state, this).HandleAsync(message);
                    SendApplication(response);
                });
            }
        }

        public void SendApplication(PBBaseMessage message)
        {
            SendSecure(SECSecureResponse.CreateBuilder().SetApplicationPayload(ByteString.CopyFrom(FrameReader.Frame(message))).Build());
        }

        private void SendSecure(SECSecureResponse response)
        {
            // Encoding advances the cipher's counter, so encoding and writing happen together.
            lock (_sendLock)
            {
                Write(SECResponse.CreateBuilder().SetEncrypted(_ephemeralCipher.Encode(response.ToByteArray())).Build());
            }
        }

        private void Send(SECResponse response)
        {
            lock (_sendLock)
            {
                Write(response);
            }
        }

        private void Write(SECResponse response)
        {
            var bytes = FrameReader.Frame(response);
            try
            {
                _stream.Write(bytes, 0, bytes.Length);
            }
            catch (Exception ex)
            {
                _state.Log("talk write failed: " + ex.Message);
            }
        }
    }
}
