// Stand-in for the Facebook SDK for .NET: Facebook.FacebookClient and Facebook.JsonObject.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;

namespace Facebook
{
    /// <summary>
    /// A Graph API client that reaches no server. It builds the sign-in and dialog addresses, but
    /// no token is ever accepted: Graph reads fail, and revoking permissions finds nothing to revoke.
    /// Parameters are given as an ExpandoObject (any IDictionary of string to object).
    /// </summary>
    public class FacebookClient
    {
        private const string DialogBaseUrl = "https://www.facebook.com/dialog/";

        public string AccessToken { get; set; }

        public Uri GetLoginUrl(object parameters)
        {
            return BuildUrl(DialogBaseUrl + "oauth", parameters);
        }

        public Uri GetDialogUrl(string dialog, object parameters)
        {
            return BuildUrl(DialogBaseUrl + dialog, parameters);
        }

        public Task<T> GetTaskAsync<T>(string path, object parameters)
        {
            var completion = new TaskCompletionSource<T>();
            completion.SetException(new InvalidOperationException("Graph request '" + path + "' failed: nobody is signed in to Facebook."));
            return completion.Task;
        }

        /// <summary>
        /// Completes with false: nothing was deleted.
        /// </summary>
        public Task<object> DeleteTaskAsync(string path)
        {
            return Task.FromResult<object>(false);
        }

        private static Uri BuildUrl(string baseUrl, object parameters)
        {
            var values = (IDictionary<string, object>)parameters;
            var query = string.Join("&", values.Select(pair => Uri.EscapeDataString(pair.Key) + "=" + Uri.EscapeDataString(Convert.ToString(pair.Value, CultureInfo.InvariantCulture))));
            return new Uri(query.Length == 0 ? baseUrl : baseUrl + "?" + query);
        }
    }

    /// <summary>
    /// A JSON object from the Graph API: values by name, nested objects as JsonObject.
    /// </summary>
    public class JsonObject : Dictionary<string, object>
    {
    }
}
