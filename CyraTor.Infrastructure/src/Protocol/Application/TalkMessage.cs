/*
 * Pairs a request id with an optional protobuf lite message; HasMessage records whether the last
 * assigned message was non-null.
 */
namespace CyraTor.Protocol.Application
{
	using Google.ProtocolBuffers;
	
	public class TalkMessage<T> where T : IMessageLite
	{
		public ulong RequestId { get; set; }

		public bool HasMessage { get; private set; }

		private T _message = default(T);

		public T Message
		{
			get { return _message; }
			set
			{
				_message = value;
				HasMessage = _message != null;
			}
		}
	}
}
