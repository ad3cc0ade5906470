/*
 * Network client lifecycle: connect, optionally skipping validation, reconnect, and disconnect;
 * connect and reconnect return an ExecutionResult.
 */
using System.Threading.Tasks;
using CyraTor.Protocol.Transport;

namespace CyraTor.Protocol
{
    public interface IAsyncNetworkClient
    {
        Task<ExecutionResult> ConnectAsync(bool ignoreValidation = false);

        Task<ExecutionResult> ReconnectAsync();

        Task DisconnectAsync();
    }
}
