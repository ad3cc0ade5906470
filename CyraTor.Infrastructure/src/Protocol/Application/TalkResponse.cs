namespace CyraTor.Protocol.Application
{
	using Google.ProtocolBuffers;

	/// <summary>
	/// A reply from the talk server: either the expected message or an error with optional info
	/// bytes; Time is the server's ctime of the reply.
	/// </summary>
	public class TalkResponse<T> : TalkMessage<T> where T : IMessageLite
	{
		private PBErrorResponse.Types.Error _error;

		public PBErrorResponse.Types.Error Error
		{
			get { return _error; }
			set
			{
				_error = value;
				HasError = true;
			}
		}

		public bool HasError { get; private set; }

		private byte[] _info;

		public byte[] Info
		{
			get { return _info; }
			set
			{
				_info = value;
				HasInfo = _info != null;
			}
		}

		public bool HasInfo { get; private set; }

		public ulong Time { get; set; }
	}
}
