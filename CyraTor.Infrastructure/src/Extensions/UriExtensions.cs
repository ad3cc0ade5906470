/*
 * Tests whether a string is an absolute http or https URI, and probes a URL with a HEAD request to
 * see whether it responds.
 */
using System.Net;
using System.Threading.Tasks;

namespace CyraTor.Extensions
{
    public static class UriExtensions
    {
        public static bool IsRemoteUri(this string str)
        {
            System.Uri uriResult = null;
            return System.Uri.TryCreate(str, System.UriKind.Absolute, out uriResult)
                   && (uriResult.Scheme == System.Uri.UriSchemeHttp || uriResult.Scheme == System.Uri.UriSchemeHttps);
        }

        public static async Task<bool> IsFileExistsAsync(this string url)
        {
            bool result = true;
            try
            {
                WebRequest req = WebRequest.Create(url);
                // Timeout is in milliseconds.
                req.Timeout = 1200;
                req.Method = "HEAD";
                // The response is disposed at once; only whether the request succeeds matters, and
                // no body is read.
                using (await req.GetResponseAsync())
                {
                }
            }
            catch
            {
                // Any exception, such as a malformed URL, an error status or a network failure, is
                // reported as false.
                result = false;
            }
            return result;
        }
    }
}
