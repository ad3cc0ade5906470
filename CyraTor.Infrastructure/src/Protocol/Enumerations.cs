using CyraTor.Protocol.Application;
using CyraTor.Protocol.Transport;

namespace CyraTor.Protocol
{
    /// <summary>
    /// Represents possible server types that the protocol client can connect to
    /// </summary>
    public enum ServerTypes
    {
        Talk,
        Upload,
        UploadSocket,
        Voip,
        Unknown,
    }

    /// <summary>
    /// Represents possible server port types that the protocol client can connect to
    /// </summary>
    public enum ServerPortTypes
    {
        Plain,
        Secure,
        Atls,
    }
}
