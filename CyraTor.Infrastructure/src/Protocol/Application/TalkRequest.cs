namespace CyraTor.Protocol.Application
{
	using Google.ProtocolBuffers;

	/// <summary>
	/// A request to the talk server: Type is the message type id sent in the envelope.
	/// </summary>
	public class TalkRequest<T> : TalkMessage<T> where T : IMessageLite
	{
		public PBMessageType Type { get; set; }

		public bool IgnoreResponse { get; set; }
	}
}
