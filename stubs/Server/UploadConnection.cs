// Stand-in for the messaging server: one upload-socket connection (UPL* messages, no ATLS). Files are
// kept in memory and served by URL from the mux HTTP port.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Sockets;
using System.Threading.Tasks;
using CyraTor.Extensions;
using CyraTor.Protocol.Application;
using CyraTor.Protocol.Security;
using Google.ProtocolBuffers;
using Org.BouncyCastle.Utilities;
using ErrorCode = CyraTor.Protocol.Application.UPLResponse.Types.Error.Types.Code;

namespace CyraTor.Server
{
    internal class UploadConnection
    {
        private class UploadFile
        {
            public uint Type;
            public ulong TotalLength;
            public readonly List<byte> Data = new List<byte>();
        }

        private static readonly Dictionary<ByteString, UploadFile> Files = new Dictionary<ByteString, UploadFile>();

        private readonly TcpClient _client;
        private readonly ServerState _state;
        private byte[] _secret;
        private ByteString _fileId;

        public UploadConnection(TcpClient client, ServerState state)
        {
            _client = client;
            _state = state;
        }

        public async Task RunAsync()
        {
            using (_client)
            {
                var stream = _client.GetStream();
                var reader = new FrameReader(stream);
                byte[] frame;
                while ((frame = await reader.ReadAsync()) != null)
                {
                    var response = Handle(UPLRequest.ParseFrom(frame));
                    var bytes = FrameReader.Frame(response);
                    await stream.WriteAsync(bytes, 0, bytes.Length);
                }
            }
        }

        private UPLResponse Handle(UPLRequest request)
        {
            lock (Files)
            {
                if (request.HasAuth)
                {
                    lock (_state.Sync)
                    {
                        if (!_state.UploadTokens.TryGetValue(request.Auth.TokenId, out _secret))
                        {
                            return Error(ErrorCode.MAC_MISMATCH);
                        }
                    }
                    return UPLResponse.CreateBuilder().SetAuth(UPLResponse.Types.Auth.CreateBuilder()).Build();
                }
                if (_secret == null)
                {
                    return Error(ErrorCode.BAD_STATE);
                }
                if (request.HasStartFile)
                {
                    var start = request.StartFile;
                    var mac = HmacSha256.Encode128(_secret, Arrays.ConcatenateAll(BigEndian((uint)start.Type), start.FileId.ToByteArray(),
                        BigEndian(start.TotalLength), BigEndian(start.Offset)));
                    if (!Arrays.AreEqual(mac, start.Mac.ToByteArray()))
                    {
                        return Error(ErrorCode.MAC_MISMATCH);
                    }
                    UploadFile file;
                    if (!Files.TryGetValue(start.FileId, out file))
                    {
                        Files[start.FileId] = file = new UploadFile { Type = (uint)start.Type, TotalLength = start.TotalLength };
                    }
                    if (start.Offset > (ulong)file.Data.Count)
                    {
                        return Error(ErrorCode.BAD_STATE);
                    }
                    file.Data.RemoveRange((int)start.Offset, file.Data.Count - (int)start.Offset);
                    _fileId = start.FileId;
                    return Partial(file);
                }
                if (request.HasAddChunk)
                {
                    UploadFile file;
                    if (_fileId == null || !Files.TryGetValue(_fileId, out file))
                    {
                        return Error(ErrorCode.BAD_STATE);
                    }
                    var content = request.AddChunk.Content.ToByteArray();
                    var mac = HmacSha256.Encode128(_secret, Arrays.ConcatenateAll(_fileId.ToByteArray(), BigEndian((ulong)file.Data.Count), content));
                    if (!Arrays.AreEqual(mac, request.AddChunk.Mac.ToByteArray()))
                    {
                        return Error(ErrorCode.MAC_MISMATCH);
                    }
                    if ((ulong)(file.Data.Count + content.Length) > file.TotalLength)
                    {
                        return Error(ErrorCode.INVALID_REQUEST);
                    }
                    file.Data.AddRange(content);
                    return Partial(file);
                }
                if (request.HasGetURL)
                {
                    UploadFile file;
                    var fileId = request.GetURL.FileId;
                    if (!Files.TryGetValue(fileId, out file) || (ulong)file.Data.Count != file.TotalLength)
                    {
                        return Error(ErrorCode.BAD_STATE, request.GetURL.RequestId);
                    }
                    var name = BitConverter.ToString(fileId.ToByteArray()).Replace("-", string.Empty).ToLowerInvariant();
                    _state.AddFile(name, file.Data.ToArray());
                    var url = _state.FileBaseUrl + name;
                    return UPLResponse.CreateBuilder().SetComplete(UPLResponse.Types.Complete.CreateBuilder()
                        .SetResponseId(request.GetURL.RequestId).SetUrl(url)
                        .SetMac(ByteString.CopyFrom(HmacSha256.Encode128(_secret, Arrays.ConcatenateAll(fileId.ToByteArray(), url.GetBytes()))))).Build();
                }
                return Error(ErrorCode.INVALID_REQUEST);
            }
        }

        private static UPLResponse Partial(UploadFile file)
        {
            return UPLResponse.CreateBuilder().SetPartial(UPLResponse.Types.Partial.CreateBuilder().SetAcceptedBytes((ulong)file.Data.Count)).Build();
        }

        private static UPLResponse Error(ErrorCode code, ulong responseId = 0)
        {
            return UPLResponse.CreateBuilder().SetError(UPLResponse.Types.Error.CreateBuilder().SetCode(code).SetResponseId(responseId)).Build();
        }

        private static byte[] BigEndian(uint value)
        {
            return Enumerable.Reverse(BitConverter.GetBytes(value)).ToArray();
        }

        private static byte[] BigEndian(ulong value)
        {
            return Enumerable.Reverse(BitConverter.GetBytes(value)).ToArray();
        }
    }
}
