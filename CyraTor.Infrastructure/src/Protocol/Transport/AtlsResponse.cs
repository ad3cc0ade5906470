/*
 * Holds an optional plain response and an optional secure response; each Has flag is true when its
 * value is non-null.
 */
using CyraTor.Protocol.Application;

namespace CyraTor.Protocol.Transport
{
    public class AtlsResponse
    {
        public bool HasResponse { get { return Response != null; } }

        public bool HasSecureResponse { get { return SecureResponse != null; } }


        public SECResponse Response { get; set; }

        public SECSecureResponse SecureResponse { get; set; }
    }
}
