/*
 * Fetches a JSON server directory from a mux endpoint, or takes one already as text, and turns it
 * into one Server per server type. Each Server keeps its host and a flat, ordered list of ports
 * built from its atls, secure and plain arrays. It also keeps a shared cursor that GetNextPort
 * advances and wraps back to the first port. Connecting code reads GetCurrentPort, and on failure
 * steps through the others with GetNextPort.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.IO;
using System.Threading.Tasks;

using Newtonsoft.Json.Linq;

namespace CyraTor.Protocol
{
    public class MuxLoadBalancer
    {
        const string URI_SCHEME_HTTP = "http";
        const string URI_SCHEME_HTTPS = "https";

        /// <summary>
        /// Cleared and rebuilt on every discovery, so a server type missing from the latest JSON
        /// disappears.
        /// </summary>
        internal Dictionary<ServerTypes, Server> ServerList { get; private set; }

        public MuxLoadBalancer()
        {
            ServerList = new Dictionary<ServerTypes, Server>();
        }

        public async Task<string> DiscoveryAsync(MuxEndPoint muxEndPoint)
        {
            // Only port 80 uses plain http; any other port, e.g. 8080, is requested over https.
            string scheme = muxEndPoint.Port == 80 ? URI_SCHEME_HTTP : URI_SCHEME_HTTPS;

            var builder = new UriBuilder(scheme, muxEndPoint.Host, muxEndPoint.Port);

            WebRequest request = WebRequest.Create(builder.Uri);
            // Country code and user id are sent as headers only when they are not blank.
            if (!string.IsNullOrWhiteSpace(muxEndPoint.CountryCode))
                request.Headers["X-GeoIP-Country-Code"] = muxEndPoint.CountryCode;
            if (!string.IsNullOrWhiteSpace(muxEndPoint.UserId))
                request.Headers["uid"] = muxEndPoint.UserId;

            // A failed request or an error status throws here, before ParseServerList runs, so the
            // previous list is left intact.
            var response = await request.GetResponseAsync();
            string result = string.Empty;
            using (Stream stream = response.GetResponseStream())
            {
                using (StreamReader reader = new StreamReader(stream))
                {
                    result = reader.ReadToEnd();
                }
            }

            // The raw JSON is returned as well as parsed. Discovery(string) accepts the same text.
            ParseServerList(result);
            return result;
        }

        public void Discovery(string data)
        {
            // Parses a directory that is already in hand, with the same replace-all behaviour.
            ParseServerList(data);
        }

        void ParseServerList(string data)
        {
            // The list is emptied first, so if parsing throws partway through, the old entries are
            // already gone.
            ServerList.Clear();

            // Expects a top-level object keyed by server name. Each value is an object with a host
            // string and optional atls, secure and plain integer arrays.
            JObject o = JObject.Parse(data);
            foreach(var jObject in o)
            {
                string name =  jObject.Key;
                // host is required: without it the indexer returns null and ToString throws.
                string host = jObject.Value["host"].ToString();
                Server server = new Server(name, host);

                // Port groups are appended in the fixed order atls, secure, plain, which is also
                // the order they are tried. For example, atls [443] and plain [80] give index 0 →
                // 443 and index 1 → 80.
                JToken token = jObject.Value["atls"];
                if (token != null)
                {
                    List<int> atls = token.ToObject<List<int>>();
                    server.AddPorts(ServerPortTypes.Atls, atls);
                }

                token = jObject.Value["secure"];
                if (token != null)
                {
                    List<int> secure = token.ToObject<List<int>>();
                    server.AddPorts(ServerPortTypes.Secure, secure);
                }

                token = jObject.Value["plain"];
                if (token != null)
                {
                    List<int> plain = token.ToObject<List<int>>();
                    server.AddPorts(ServerPortTypes.Plain, plain);
                }

                // A later entry of the same type replaces an earlier one; names that all map to
                // Unknown share a single entry.
                ServerList[server.Type] = server;
            }
        }
    }

    /// <summary>
    /// Address of the discovery service, plus optional values forwarded as request headers.
    /// </summary>
    public class MuxEndPoint
    {
        public string Host { get; set; }
        public int Port { get; set; }
        public string CountryCode { get; set; }
        public string UserId { get; set; }
    }

    public class Server
    {
        /// <summary>
        /// JSON key names used in a server entry.
        /// </summary>
        public class Tokens
        {
            public const string Host = "host";
            public const string Plain = "plain";
            public const string Secure = "secure";
            public const string Atls = "atls";
        }

        /// <summary>
        /// One port number, tagged with the group it came from.
        /// </summary>
        public class Port
        {
            public ServerPortTypes Type { get; set; }
            public int Value { get; set; }
        }

        public string Host { get; private set; }
        public ServerTypes Type { get; private set; }

        /// <summary>
        /// Index of the port to use; it starts at 0 and is moved only by GetNextPort.
        /// </summary>
        uint _currentPortIndex = 0;
        /// <summary>
        /// Keys run from 0 to Count-1 in insertion order, so the dictionary behaves as an indexed
        /// list.
        /// </summary>
        Dictionary<uint, Port> ports = new Dictionary<uint, Port>();

        public Server(string name, string host)
        {
            _currentPortIndex = 0;
            Host = host;

            // Unrecognised names map to Unknown rather than failing.
            switch (name)
            {
                case "talk":
                    Type = ServerTypes.Talk; break;
                case "upload":
                    Type = ServerTypes.Upload; break;
                case "upload-socket":
                    Type = ServerTypes.UploadSocket; break;
                case "voip":
                    Type = ServerTypes.Voip; break;
                default:
                    Type = ServerTypes.Unknown; break;
            }
        }

        public void AddPorts(ServerPortTypes type, List<int> list)
        {
            // New ports are numbered after the existing ones, e.g. two atls ports take 0–1 and
            // three plain ports take 2–4. Duplicate numbers are kept as separate entries.
            uint currentIndex = (uint)ports.Count;
            foreach (int port in list)
            {
                ports.Add(currentIndex++, new Port { Type = type, Value = port });
            }
        }

        public Port GetCurrentPort()
        {
            // With no ports added, key 0 is absent and the lookup throws KeyNotFoundException.
            return ports[_currentPortIndex];
        }

        public Port GetNextPort()
        {
            // Wraps to 0 after the last port, e.g. with three ports the cursor goes 0, 1, 2, 0.
            // With one port it stays at 0.
            if (_currentPortIndex >= ports.Count - 1)
            {
                _currentPortIndex = 0;
            }
            else
            {
                _currentPortIndex += 1;
            }

            // The cursor stays here, so the next GetCurrentPort returns this same port.
            return ports[_currentPortIndex];
        }
    }
}
