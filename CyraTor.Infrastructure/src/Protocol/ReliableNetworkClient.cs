/*
 * Base class for a TCP client bound to one discovered Server. It connects by trying each of the
 * server's ports in turn, and on reconnect it repeats whole rounds. Incoming chunks are appended
 * to leftover bytes in _buffer and split at varint32 length prefixes. Each complete message,
 * prefix included, is raised through OnDataReceived for the derived class. After connecting,
 * derived classes must call StartRecieve to receive data. SendAsync returns false without sending
 * when no connection is open.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

using Google.ProtocolBuffers;
using CommonServiceLocator;
using Prism.Logging;

using CyraTor.Extensions;

namespace CyraTor.Protocol
{
    public abstract class ReliableNetworkClient : IAsyncNetworkClient, IDisposable
    {
        const int STREAM_READ_TIMEOUT = 1000;
        /// <summary>
        /// Number of full port rounds ReconnectAsync makes before giving up.
        /// </summary>
        const int CONNECT_ATTEMPT_COUNT = 3;
        /// <summary>
        /// Applied to the TCP client as its maximum buffer size after each successful connect.
        /// </summary>
        const int RECEIVE_BUFFER_SIZE = 16384;

        /// <summary>
        /// Raised once per complete message, including its length prefix. Derived classes must
        /// subscribe before data arrives, because it is invoked directly.
        /// </summary>
        protected event Action<byte[]> OnDataReceived;

        /// <summary>
        /// Created on the first connect attempt and reused for later ports and reconnects.
        /// </summary>
        AsyncTcpClient client;
        Server server;

        int connectAttemptCount;

        public bool IsClientConnected
        {
            get
            {
                return client != null && client.IsConnected;
            }
        }

        public ILoggerFacade Logger { get; private set; }

        internal ReliableNetworkClient(Server server)
        {
            this.server = server;
            connectAttemptCount = 0;

            // The logger comes from the global service locator, so one must be registered before
            // construction.
            this.Logger = ServiceLocator.Current.GetInstance<ILoggerFacade>();

            _buffer = new List<byte>();
        }

        public virtual async Task<ExecutionResult> ConnectAsync(bool ignoreValidation = false)
        {
            this.Logger.Info("Recieved connect request");

            var eResult = new ExecutionResult();
            // Makes one round over all ports; the result carries Disconnected if none of them
            // accepted.
            bool success = await TryConnectAsync();

            if (!success)
            {
                eResult.Error = ErrorTypes.Disconnected;
            }

            return eResult;
        }

        async Task<bool> TryConnectAsync()
        {
            bool result = false;

            // Starts at the server's shared cursor, so after an earlier success the last working
            // port is tried first.
            Server.Port firstPort = server.GetCurrentPort();
            Server.Port port = firstPort;

            // The loop ends when GetNextPort wraps back to the starting Port object, so each port
            // is tried once per round. For example, starting at index 1 of 3 it tries 1, 2, then
            // 0; with one port it tries only once.
            do
            {
                result = await TryConnectAsync(server.Host, port.Value);

                if (result)
                    break;

                //Try next port
                port = server.GetNextPort();
            }
            while (port != firstPort);

            return result;
        }

        async Task<bool> TryConnectAsync(string server, int port)
        {
            this.Logger.Debug("Trying to connect to '{0}' server to '{1}' port", server, port);

            // An open connection is closed before dialling again, so the same client object can be
            // reused for the next port.
            if (client != null && client.IsConnected)
            {
                await client.CloseAsync();
            }

            if (client == null)
                client = new AsyncTcpClient(this.Logger);

            try
            {
                await client.ConnectAsync(server, port);

                // A connect that completes without an exception but leaves the client disconnected
                // counts as a failure.
                if (!client.IsConnected)
                {
                    this.Logger.Info("Unable to connect to '{0}' server to '{1}' port", server, port);
                    return false;
                }

                client.MaxBufferSize = RECEIVE_BUFFER_SIZE;
                // The Receive task is started and not awaited, so this method returns while it
                // runs. Handlers are only attached later, by StartRecieve.
                Task t = client.Receive();

                this.Logger.Info("Successfully connected to '{0}' server to '{1}' port", server, port);
            }
            catch (Exception ex)
            {
                this.Logger.Error(ex, "Unable to connect to '{0}' server to '{1}' port", server, port);
                // Closing after a failure leaves the client ready for the next port in the round.
                await client.CloseAsync();
                return false;
            }

            return true;
        }

        public virtual async Task<ExecutionResult> ReconnectAsync()
        {
            this.Logger.Info("Recieved reconnect request");

            // Disconnecting first also removes the data handler and discards any partial message.
            await DisconnectAsync();

            var result = new ExecutionResult();
            // Seeding Failed makes the loop run at least once.
            result.Error = ErrorTypes.Failed;
            int connectionAttemptCount = 0;

            // Up to three rounds are made, each trying every port, stopping at the first success;
            // e.g. with two ports that is at most six attempts.
            while (connectionAttemptCount < CONNECT_ATTEMPT_COUNT && !result.Success)
            {
                connectionAttemptCount++;
                result = await ConnectAsync();
            }

            // The handler was removed by DisconnectAsync, so StartRecieve must be called again
            // after a successful reconnect.
            return result;
        }

        public virtual async Task DisconnectAsync()
        {
            this.Logger.Info("Recieved disconnect request");

            if (client != null)
            {
                // The handler is removed and leftover bytes dropped, so framing on the next
                // connection starts from an empty buffer.
                client.OnDataReceived -= DataReceived;
                _buffer.Clear();

                if (client.IsConnected)
                    await client.CloseAsync();
            }
        }

        public void Dispose()
        {
            // Only the TCP client is disposed; the handler and buffer are left as they are.
            if (client != null)
            {
                client.Dispose();
            }
        }

        protected void StartRecieve()
        {
            // Does nothing when not connected. Each call adds the handler again, so calling it
            // twice would process every chunk twice.
            if (IsClientConnected)
            {
                client.OnDataReceived += DataReceived;
            }
        }

        void DataReceived(object sender, DataReceivedEventArgs dataEvent)
        {
            ProcessReceivedData(dataEvent.Data.ToArray());
        }

        /// <summary>
        /// Bytes of an incomplete message carried between chunks; each call to ProcessReceivedData
        /// replaces or clears it.
        /// </summary>
        private List<byte> _buffer;

        private void ProcessReceivedData(byte[] data)
        {
            // Leftover bytes go first, so a message split across chunks is rebuilt in order.
            List<byte> concatenatedBytes = new List<byte>();
            if (_buffer.Count > 0)
            {
                concatenatedBytes.AddRange(_buffer);
            }
            concatenatedBytes.AddRange(data);

            // A length prefix split across chunks is kept until its last byte (high bit clear) arrives.
            if (!concatenatedBytes.Take(5).Any(b => b < 0x80))
            {
                _buffer = concatenatedBytes;
                return;
            }
            var reader = CodedInputStream.CreateInstance(concatenatedBytes.ToArray());
            // The varint32 value is the message length, not counting the prefix itself.
            uint operationLength = reader.ReadRawVarint32();
            // The prefix takes 1 to 5 bytes. For example, a length of 300 is encoded in 2 bytes
            // (0xAC 0x02), so the whole message is 302 bytes.
            int prefixSize = CodedOutputStream.ComputeRawVarint32Size(operationLength);
            // Keeps the int addition below from overflowing. An oversized length drops the
            // connection instead of buffering without end.
            if (operationLength > (uint)(int.MaxValue - prefixSize))
            {
                this.Logger.Error("Received message length {0} exceeds the maximum supported size", operationLength);
                _buffer.Clear();
                // The disconnect is started without awaiting, and this method returns at once.
                Task t = DisconnectAsync();
                return;
            }
            int totalSize = prefixSize + (int)operationLength;
            // Exactly one message is present: it is raised and nothing is kept.
            if (totalSize == concatenatedBytes.Count)
            {
                OnDataReceived(concatenatedBytes.ToArray());
                _buffer.Clear();
            }
            else if (totalSize < concatenatedBytes.Count)
            {
                // Extra bytes follow, so the first message is raised and the rest is framed again;
                // e.g. 312 bytes with a 302-byte message raises 302 and reprocesses 10.
                OnDataReceived(concatenatedBytes.Take(totalSize).ToArray());
                // Clearing before the recursive call stops the old leftover from being put in
                // front a second time, since it is already in concatenatedBytes.
                _buffer.Clear();
                concatenatedBytes.RemoveRange(0, totalSize);
                ProcessReceivedData(concatenatedBytes.ToArray());
            }
            else
            {
                // The message is incomplete, so everything is kept until later chunks finish it.
                _buffer = concatenatedBytes;
            }
        }

        protected async Task<bool> SendAsync(byte[] request, Action<Task<byte[]>> timeoutAction = null, CancellationToken token = default(CancellationToken))
        {
            // Returns false without sending when not connected; otherwise the result comes from
            // the TCP client's send.
            if (IsClientConnected)
            {
                return await client.SendAsync(request, token);
            }
            return false;
        }
    }
}
