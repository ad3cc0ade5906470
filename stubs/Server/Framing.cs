// Stand-in for the messaging server: reads the varint-length-prefixed frames both sockets carry.
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using System.Threading.Tasks;
using Google.ProtocolBuffers;

namespace CyraTor.Server
{
    internal class FrameReader
    {
        private readonly NetworkStream _stream;
        private readonly List<byte> _buffer = new List<byte>();
        private readonly byte[] _chunk = new byte[16384];

        public FrameReader(NetworkStream stream)
        {
            _stream = stream;
        }

        /// <summary>
        /// The next frame's payload (without its length prefix), or null when the peer closed.
        /// </summary>
        public async Task<byte[]> ReadAsync()
        {
            while (true)
            {
                int length = 0, prefix = 0;
                for (int shift = 0; prefix < _buffer.Count; shift += 7)
                {
                    length |= (_buffer[prefix] & 0x7F) << shift;
                    if ((_buffer[prefix++] & 0x80) == 0)
                    {
                        if (_buffer.Count >= prefix + length)
                        {
                            var frame = _buffer.GetRange(prefix, length).ToArray();
                            _buffer.RemoveRange(0, prefix + length);
                            return frame;
                        }
                        break;
                    }
                }

                int count;
                try
                {
                    count = await _stream.ReadAsync(_chunk, 0, _chunk.Length);
                }
                catch (IOException)
                {
                    return null;
                }
                if (count == 0)
                {
                    return null;
                }
                for (int i = 0; i < count; i++)
                {
                    _buffer.Add(_chunk[i]);
                }
            }
        }

        public static byte[] Frame(IMessageLite message)
        {
            var size = (uint)message.SerializedSize;
            var bytes = new byte[CodedOutputStream.ComputeRawVarint32Size(size) + size];
            var output = CodedOutputStream.CreateInstance(bytes);
            output.WriteRawVarint32(size);
            message.WriteTo(output);
            return bytes;
        }
    }
}
