/*
 * Supplies fixed application facts (name, assembly version, environment from settings, user and
 * local folders) and the list of UI languages that have compiled resources. It also turns starting
 * at Windows sign-in on or off through the current user's Run registry key. All properties are
 * computed once, in the constructor.
 */
using Microsoft.WindowsAPICodePack.Shell;

using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Resources;

using CyraTor.Data.Providers;
using CyraTor.Infrastructure.Models;
using CyraTor.Infrastructure.Resources;

namespace CyraTor.Desktop.Providers
{
    public class ApplicationInfoProvider : IApplicationInfoProvider
    {
        #region  Private Fields

        private const string REGISTRY_RUN_KEY = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Run";
        /// <summary>
        /// Quotes the executable path so that a path containing spaces is read as one command.
        /// </summary>
        private const string REGISTRY_RUN_VALUE_FORMAT = "\"{0}\"";
        
        #endregion


        #region  IApplicationInfoProvider

        public string Name { get; private set; }
        public string Version { get; private set; }

        public AppEnvironment Environment { get; private set; }

        public string UserFolder { get; private set; }
        public string LocalFolder { get; private set; }
        public string LocalCacheFolder { get; private set; }
        public string TemporaryFolder { get; private set; }
        public string DownloadsFolder { get; private set; }

        #endregion


        public List<LanguageModel> SupportedLanguages { get; private set; }


        public ApplicationInfoProvider()
        {
            Name = AppResources.AppName;
            // The four-part assembly version, for example 1.2.0.0.
            Version = GetType().GetTypeInfo().Assembly.GetName().Version.ToString();
            Environment = Properties.Settings.Default.Environment;
            UserFolder = System.Environment.GetFolderPath(System.Environment.SpecialFolder.UserProfile);
            DownloadsFolder = KnownFolders.Downloads.Path;
            // Both local folders resolve to the same LocalApplicationData subfolder named after
            // the app.
            LocalFolder = string.Format(@"{0}\{1}", System.Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData), Name);
            LocalCacheFolder = string.Format(@"{0}\{1}", System.Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData), Name);
            TemporaryFolder = Path.GetTempPath();

            // Collect supported languages from compiled resource cultures
            SupportedLanguages = new List<LanguageModel>();
            var cultures = CultureInfo.GetCultures(CultureTypes.AllCultures);
            foreach (CultureInfo culture in cultures)
            {
                if (culture.LCID == 127) continue; // invariant culture

                // With tryParents false the set is non-null only when resources exist for that
                // exact culture, so a culture counts as supported only if it has its own compiled
                // resources.
                ResourceSet resourceSet = AppResources.ResourceManager.GetResourceSet(culture, createIfNotExists: true, tryParents: false);
                // Cultures with the two listed LCIDs are left out of the list even when their
                // resources exist.
                if (resourceSet != null && culture.LCID != 1033 && culture.LCID != 0x0419 /* russian only */)
                    SupportedLanguages.Add(new LanguageModel { Name = culture.NativeName, CountryCode = culture.TwoLetterISOLanguageName, Culture = culture.Name });
            }
        }


        public void PerformFirstRunInitialization()
        {
            var runKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(REGISTRY_RUN_KEY);
            var path = runKey.GetValue(Name);
            if (path == null)
            {
            }
        }

        public void SetAutoRun(bool isEnable)
        {
            var runKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(REGISTRY_RUN_KEY, writable: true);
            if (isEnable)
            {
                // Stores the quoted location of the executing assembly under a value named after
                // the app.
                runKey.SetValue(Name, string.Format(REGISTRY_RUN_VALUE_FORMAT, Assembly.GetExecutingAssembly().Location));
            }
            else
            {
                // Disabling when no value exists does nothing, because throwOnMissingValue is
                // false.
                runKey.DeleteValue(Name, throwOnMissingValue: false);
            }
        }
    }
}
