using System;
using System.Net;
using System.Text;
using System.Threading.Tasks;

using Newtonsoft.Json;
using Prism.Logging;

using CyraTor.Data.Providers;
using CyraTor.Extensions;
using CyraTor.Infrastructure;
using CyraTor.Infrastructure.Services;

namespace CyraTor.Desktop
{
    /// <summary>
    /// Reads the latest version from the update address in the settings (UpdateUri), as JSON
    /// {"Version", "AppId", "Appsize"}; the update file is downloaded from that address plus "/"
    /// plus the AppId.
    /// </summary>
    public class UpdateService : UpdateServiceBase
    {
        private readonly IApplicationInfoProvider _applicationInfo;
        private readonly ILoggerFacade _logger;

        public UpdateService(IApplicationInfoProvider applicationInfo, ILoggerFacade logger)
        {
            _applicationInfo = applicationInfo;
            _logger = logger;
        }

        public override Uri GetDownloadUri()
        {
            return new Uri(string.Format("{0}/{1}", Properties.Settings.Default.UpdateUri.TrimEnd('/'), LatestVersion.AppId));
        }

        /// <summary>
        /// True when the published version is newer than the running one. An update address that
        /// cannot be reached, or that answers with no version, means no update.
        /// </summary>
        public override async Task<bool> CheckForUpdatesAsync()
        {
            AppVersion latestVersion;
            try
            {
                using (var client = new WebClient { Encoding = Encoding.UTF8 })
                {
                    var json = await client.DownloadStringTaskAsync(Properties.Settings.Default.UpdateUri);
                    latestVersion = JsonConvert.DeserializeObject<AppVersion>(json);
                }
            }
            catch (WebException ex)
            {
                _logger.Warn(ex, "Unable to check for updates");
                return false;
            }
            catch (JsonException ex)
            {
                _logger.Warn(ex, "Unable to read the latest version");
                return false;
            }

            Version latest;
            if (latestVersion == null || string.IsNullOrEmpty(latestVersion.AppId) || !Version.TryParse(latestVersion.Version, out latest)
                || latest <= Version.Parse(_applicationInfo.Version))
            {
                return false;
            }

            LatestVersion = latestVersion;
            return true;
        }
    }
}
