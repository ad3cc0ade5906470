/*
 * Downloads an application installer to the temp folder, reports its progress and launches it.
 * Derived classes set LatestVersion and supply the download address. Setting LatestVersion fixes
 * the temp path and records any file already there under the version's AppId. DownloadUpdateAsync
 * starts a WebClient download; its events report progress, log, and on success publish
 * UpdateDownloadedEvent. InstallUpdate then renames the file to an executable, starts it and shuts
 * the application down. A download counts as complete only when the file size equals the version's
 * Appsize.
 */
using CyraTor.Extensions;
using CyraTor.Infrastructure.Events;
using CommonServiceLocator;
using Prism.Events;
using Prism.Logging;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Threading.Tasks;
using System.Windows;

namespace CyraTor.Infrastructure.Services
{
    public abstract class UpdateServiceBase : IUpdateService
    {
        #region Fields

        /// <summary>
        /// Maps an AppId to the temp file path of its download. An entry exists once a download
        /// starts or once a matching file is found when LatestVersion is set.
        /// </summary>
        private Dictionary<string, string> _downloadFileNames;
        private string _updateFileNameWithPath;
        /// <summary>
        /// Progress callback supplied by the caller; returning true from it cancels the running
        /// download.
        /// </summary>
        private Func<DownloadProgressInformation, bool> _progress;
        private bool _isDownloading;
        /// <summary>
        /// The next progress percentage that gets a log line; it moves up by 10 after each logged
        /// step.
        /// </summary>
        private int _percentage;
        private AppVersion _latestVersion;

        #endregion Fields

        #region Properties

        private ILoggerFacade Logger { get; set; }

        /// <summary>
        /// Has three states: true when the file is complete, false while a download runs and the
        /// file is not yet complete, and null when there is no version or no download under way.
        /// </summary>
        public bool? IsDownloaded
        {
            get
            {
                if (LatestVersion != null)
                {
                    if (IsUpdateDownloaded())
                    {
                        return true;
                    }
                    else if (_isDownloading)
                    {
                        return false;
                    }
                }
                return null;
            }
        }

        public AppVersion LatestVersion
        {
            get
            {
                return _latestVersion;
            }
            protected set
            {
                _latestVersion = value;
                // The file name is an MD5 hash of the formatted version name. The same version
                // therefore always maps to the same temp path, and a file left by an earlier run
                // is found again.
                var hash = DesktopExtensions.CalculateMD5Hash(string.Format(Constants.Formats.UpdateFileName, LatestVersion.Version));
                _updateFileNameWithPath = string.Format("{0}{1}{2}", Path.GetTempPath(), hash, Constants.Formats.FileExtensionTmp);
                // Only an existing file is recorded here. Whether that file is complete is still
                // decided by IsUpdateDownloaded through its size.
                if (!_downloadFileNames.ContainsKey(LatestVersion.AppId) && File.Exists(_updateFileNameWithPath))
                {
                    _downloadFileNames.Add(LatestVersion.AppId, _updateFileNameWithPath);
                }
            }
        }

        #endregion Properties

        #region Ctors

        public UpdateServiceBase()
        {
            // The service locator must be configured before any derived service is constructed.
            Logger = ServiceLocator.Current.GetInstance<ILoggerFacade>();
            _isDownloading = false;
            // The dictionary is created here because the LatestVersion setter writes to it.
            _downloadFileNames = new Dictionary<string, string>();
        }

        #endregion Ctors

        #region Methods

        public abstract Uri GetDownloadUri();

        public async Task DownloadUpdateAsync()
        {
            if (LatestVersion != null)
            {
                // DownloadInstaller returns a completed task at once, so awaiting this call does
                // not wait for the file. Completion is signalled by UpdateDownloadedEvent.
                await DownloadInstaller(GetDownloadUri());
            }
        }

        /// <summary>
        /// Passing null removes the callback; a new callback replaces the previous one.
        /// </summary>
        public void TrackProgress(Func<DownloadProgressInformation, bool> progress = null)
        {
            if (progress != null)
            {
                if (_progress != null)
                {
                    _progress = null;
                }
                _progress = progress;
            }
            else
            {
                _progress = null;
            }
        }

        private bool IsUpdateDownloaded()
        {
            if (LatestVersion != null && _downloadFileNames.ContainsKey(LatestVersion.AppId) && File.Exists(_downloadFileNames[LatestVersion.AppId]))
            {
                var size = new FileInfo(_downloadFileNames[LatestVersion.AppId]).Length;
                // For example, with Appsize 1000 a 600-byte partial file gives false, so an
                // unfinished download is never treated as ready.
                return LatestVersion.Appsize == size;
            }
            return false;
        }

        private Task DownloadInstaller(Uri uri)
        {
            // If the file is already complete, no download starts and _isDownloading stays false.
            _isDownloading = !IsUpdateDownloaded();
            if (_isDownloading)
            {
                _percentage = 0;
                var client = new WebClient();
                client.DownloadProgressChanged += DownloadProgressChanged;
                client.DownloadFileCompleted += DownloadCompleted;
                client.DownloadFileAsync(uri, _updateFileNameWithPath);
                // The path is recorded when the download starts. IsUpdateDownloaded keeps
                // returning false until the file size reaches Appsize.
                if (_downloadFileNames.ContainsKey(LatestVersion.AppId))
                {
                    _downloadFileNames[LatestVersion.AppId] = _updateFileNameWithPath;
                }
                else
                {
                    _downloadFileNames.Add(LatestVersion.AppId, _updateFileNameWithPath);
                }
            }
            else
            {
                // A null argument marks the already-downloaded case. DownloadCompleted treats that
                // as success and still publishes UpdateDownloadedEvent.
                DownloadCompleted(this, null);
            }

            return Task.CompletedTask;
        }

        private void DownloadProgressChanged(object sender, DownloadProgressChangedEventArgs e)
        {
            if (_progress != null)
            {
                // The callback runs on every progress change. A true result requests cancellation,
                // which later reaches DownloadCompleted as a cancelled download.
                if (_progress(new DownloadProgressInformation(e.ProgressPercentage, e.BytesReceived, e.TotalBytesToReceive)))
                {
                    (sender as WebClient).CancelAsync();
                }
            }
            // Only an exact match logs. At 0 the progress is logged and the threshold moves to 10;
            // at 10 it moves to 20, and so on.
            if (e.ProgressPercentage == _percentage)
            {
                _percentage += 10;
                Logger.Info("Downloading ... {0}%", e.ProgressPercentage);
            }
        }

        private void DownloadCompleted(object sender, AsyncCompletedEventArgs e)
        {
            _isDownloading = false;
            if (e != null && (e.Cancelled || e.Error != null))
            {
                // The partial file is removed on cancel or error, so a later size check cannot
                // match leftover data.
                File.Delete(_updateFileNameWithPath);
                Logger.Log(e.Cancelled ? "Download of the new version was cancelled." : "Download of the new version failed: " + e.Error.Message, e.Cancelled ? Category.Info : Category.Exception, Priority.None);
                return;
            }
            Logger.Info("New version has been downloaded!");
            var eventAggregator = ServiceLocator.Current.GetInstance<IEventAggregator>();
            eventAggregator.GetEvent<UpdateDownloadedEvent>().Publish();
        }

        public void InstallUpdate()
        {
            if (IsUpdateDownloaded())
            {
                // The temp extension in the stored path is swapped for the executable extension so
                // the file can be started as a program.
                var exePath = _downloadFileNames[LatestVersion.AppId].Replace(Constants.Formats.FileExtensionTmp, Constants.Formats.FileExtensionExe);
                // An installer left from an earlier install of this version is replaced.
                File.Delete(exePath);
                File.Move(_downloadFileNames[LatestVersion.AppId], exePath);
                Process.Start(exePath);
                Logger.Info("New version has been installed!");
                // The application shuts down right after the installer is started.
                Application.Current.Shutdown();
            }
        }

        public abstract Task<bool> CheckForUpdatesAsync();

        #endregion Methods
    }
}
