/*
 * Holds one TCP connection in _client and _stream. ConnectAsync fills both fields, Receive is then
 * awaited to read until the peer ends or a read fails, and SendAsync writes under a one-slot
 * semaphore. CloseAsync clears both fields, so later sends return false and a running loop ends
 * once its captured stream is closed.
 */
using System;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;

using Prism.Logging;

using CyraTor.Extensions;

namespace CyraTor.Protocol
{
    /// <summary>
    /// A TCP connection whose receive loop raises OnDataReceived for each chunk read; sends are
    /// written one at a time.
    /// </summary>
    public class AsyncTcpClient : IDisposable
    {
        private readonly ILoggerFacade _logger;
        /// <summary>
        /// One slot, so concurrent senders never interleave their bytes on the stream.
        /// </summary>
        private readonly SemaphoreSlim _sendLock = new SemaphoreSlim(1, 1);
        private TcpClient _client;
        private NetworkStream _stream;

        public event EventHandler<DataReceivedEventArgs> OnDataReceived;

        public AsyncTcpClient(ILoggerFacade logger)
        {
            _logger = logger;
            MaxBufferSize = 16384;
        }

        public int MaxBufferSize { get; set; }

        public bool IsConnected
        {
            get { return _client != null && _client.Connected; }
        }

        public async Task ConnectAsync(string host, int port)
        {
            var client = new TcpClient { NoDelay = true };
            // Stored before connecting, so a CloseAsync during the attempt still closes this
            // client.
            _client = client;
            await client.ConnectAsync(host, port);
            _stream = client.GetStream();
        }

        public Task CloseAsync()
        {
            var client = _client;
            _client = null;
            _stream = null;
            if (client != null)
            {
                client.Close();
            }
            return TaskExt.CompletedTask;
        }

        public async Task Receive()
        {
            // Captured once. The check after the loop closes the connection only if no close or
            // reconnect has replaced _stream in the meantime.
            var stream = _stream;
            var buffer = new byte[MaxBufferSize];
            try
            {
                while (stream != null)
                {
                    int count = await stream.ReadAsync(buffer, 0, buffer.Length);
                    if (count == 0)
                    {
                        break;
                    }
                    // Each event gets its own copy because the next read overwrites buffer. A
                    // 300-byte read gives handlers a 300-byte array.
                    var data = new byte[count];
                    Buffer.BlockCopy(buffer, 0, data, 0, count);
                    OnDataReceived?.Invoke(this, new DataReceivedEventArgs(data));
                }
            }
            catch (Exception ex)
            {
                _logger.Debug("Receive loop ended: {0}", ex.Message);
            }
            if (stream == _stream)
            {
                await CloseAsync();
            }
        }

        public async Task<bool> SendAsync(byte[] data, CancellationToken token)
        {
            // A cancelled wait throws before the try, so no slot is released that was never taken.
            await _sendLock.WaitAsync(token);
            try
            {
                var stream = _stream;
                if (stream == null)
                {
                    return false;
                }
                await stream.WriteAsync(data, 0, data.Length, token);
                return true;
            }
            catch (Exception ex)
            {
                _logger.Debug("Send failed: {0}", ex.Message);
                // Write failures, including cancellation during the write, are logged and reported
                // as false.
                return false;
            }
            finally
            {
                _sendLock.Release();
            }
        }

        public void Dispose()
        {
            CloseAsync();
        }
    }
}
