// Stand-in for the messaging server: mux discovery over HTTP, the talk server and the upload socket,
// sharing one in-memory state. Listens on the given host only; nothing is persisted.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;

namespace CyraTor.Server
{
    public class StandInServer
    {
        private readonly string _host;
        private TcpListener _mux;
        private TcpListener _talk;
        private TcpListener _upload;

        public StandInServer(string host, int muxPort, int talkPort, int uploadPort, TextWriter console)
        {
            _host = host;
            MuxPort = muxPort;
            TalkPort = talkPort;
            UploadPort = uploadPort;
            State = new ServerState(console);
            Keys = new ServerKeys();
        }

        public int MuxPort { get; private set; }

        public int TalkPort { get; private set; }

        public int UploadPort { get; private set; }

        public ServerState State { get; private set; }

        /// <summary>
        /// The installer published at /update as UpdateVersion (its AppId is the file's name); with
        /// none, /update answers 404 (no update).
        /// </summary>
        public string UpdateFile { get; set; }

        public string UpdateVersion { get; set; }

        internal ServerKeys Keys { get; private set; }

        public void Start()
        {
            var address = IPAddress.Parse(_host);
            _mux = Listen(address, MuxPort);
            _talk = Listen(address, TalkPort);
            _upload = Listen(address, UploadPort);
            MuxPort = ((IPEndPoint)_mux.LocalEndpoint).Port;
            TalkPort = ((IPEndPoint)_talk.LocalEndpoint).Port;
            UploadPort = ((IPEndPoint)_upload.LocalEndpoint).Port;
            State.FileBaseUrl = string.Format("http://{0}:{1}/files/", _host, MuxPort);

            Accept(_mux, client => ServeHttpAsync(client));
            Accept(_talk, client => new TalkConnection(client, State, Keys).RunAsync());
            Accept(_upload, client => new UploadConnection(client, State).RunAsync());
        }

        /// <summary>
        /// A user on the other side, signed in on a device of the server's own, for tests and
        /// tries: RequestAs then sends requests from that device.
        /// </summary>
        public ulong CreateUser(string phone, string firstName, string lastName)
        {
            lock (State.Sync)
            {
                var user = State.UserByPhone(phone) ?? State.NewUser(phone);
                user.FullName = Protocol.Application.PBUserFullName.CreateBuilder().SetFirstName(firstName).SetLastName(lastName).SetCompanyName("").Build();
                var device = new Device { DeviceId = State.NextDeviceId(), Uid = user.Uid, ClientDeviceId = "peer", Name = "peer", Ctime = CTime.CTNow };
                State.Devices[device.DeviceId] = device;
                _peers[user.Uid] = new PeerSession { Device = device };
                return user.Uid;
            }
        }

        public Protocol.Application.PBBaseMessage RequestAs(ulong uid, Protocol.Application.PBMessageType type, Google.ProtocolBuffers.IMessageLite message)
        {
            var request = Protocol.Application.PBBaseMessage.CreateBuilder().SetId(1).SetType((uint)type).SetMessage(message.ToByteString()).Build();
            return new TalkHandlers(State, _peers[uid]).HandleAsync(request).Result;
        }

        private readonly System.Collections.Generic.Dictionary<ulong, PeerSession> _peers = new System.Collections.Generic.Dictionary<ulong, PeerSession>();

        private class PeerSession : ITalkSession
        {
            public byte[] RandomSalt { get { return null; } }

            public Device Device { get; set; }

            public bool IsOpen { get { return true; } }
        }

        public void Stop()
        {
            _mux.Stop();
            _talk.Stop();
            _upload.Stop();
        }

        private static TcpListener Listen(IPAddress address, int port)
        {
            var listener = new TcpListener(address, port);
            listener.Start();
            return listener;
        }

        private static async void Accept(TcpListener listener, Func<TcpClient, Task> serve)
        {
            while (true)
            {
                TcpClient client;
                try
                {
                    client = await listener.AcceptTcpClientAsync();
                }
                catch (Exception)
                {
                    return;
                }
                var task = Task.Run(() => serve(client));
            }
        }

        /// <summary>
        /// GET / answers the server list as MuxLoadBalancer parses it; GET /files/&lt;id&gt; an
        /// uploaded file; GET /update the published version, GET /update/&lt;AppId&gt; its installer.
        /// </summary>
        private async Task ServeHttpAsync(TcpClient client)
        {
            using (client)
            {
                var stream = client.GetStream();
                var reader = new StreamReader(stream, Encoding.ASCII);
                var requestLine = await reader.ReadLineAsync() ?? string.Empty;
                while (!string.IsNullOrEmpty(await reader.ReadLineAsync()))
                {
                }

                var parts = requestLine.Split(' ');
                var path = parts.Length > 1 ? parts[1] : string.Empty;
                string status = "200 OK", type = "application/json";
                byte[] body;
                if (path == "/")
                {
                    body = Encoding.UTF8.GetBytes(new JObject
                    {
                        ["talk"] = new JObject { ["host"] = _host, ["atls"] = new JArray(TalkPort) },
                        ["upload-socket"] = new JObject { ["host"] = _host, ["plain"] = new JArray(UploadPort) },
                    }.ToString());
                }
                else if (path.StartsWith("/files/") && (body = State.GetFile(path.Substring(7))) != null)
                {
                    type = "application/octet-stream";
                }
                else if (path == "/update" && UpdateFile != null)
                {
                    body = Encoding.UTF8.GetBytes(new JObject
                    {
                        ["Version"] = UpdateVersion,
                        ["AppId"] = Path.GetFileName(UpdateFile),
                        ["Appsize"] = new FileInfo(UpdateFile).Length,
                    }.ToString());
                }
                else if (UpdateFile != null && Uri.UnescapeDataString(path) == "/update/" + Path.GetFileName(UpdateFile))
                {
                    body = File.ReadAllBytes(UpdateFile);
                    type = "application/octet-stream";
                }
                else
                {
                    status = "404 Not Found";
                    body = new byte[0];
                }

                var header = Encoding.ASCII.GetBytes(string.Format(
                    "HTTP/1.1 {0}\r\nContent-Type: {1}\r\nContent-Length: {2}\r\nConnection: close\r\n\r\n", status, type, body.Length));
                await stream.WriteAsync(header, 0, header.Length);
                await stream.WriteAsync(body, 0, body.Length);
            }
        }
    }
}
