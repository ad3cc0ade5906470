/*
 * Application updating: check for a newer version, download it, report progress through a callback
 * that returns bool, and install. IsDownloaded is nullable, so it has a third, null state besides
 * true and false.
 */
using System;
using System.Threading.Tasks;

namespace CyraTor.Infrastructure.Services
{
    public interface IUpdateService
    {
        bool? IsDownloaded { get; }

        AppVersion LatestVersion { get; }

        Task<bool> CheckForUpdatesAsync();

        Task DownloadUpdateAsync();

        void TrackProgress(Func<DownloadProgressInformation, bool> progress = null);

        void InstallUpdate();
    }
}
