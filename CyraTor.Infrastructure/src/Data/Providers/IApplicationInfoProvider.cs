/*
 * Describes what the application knows about itself: its name, version and environment (DEV, QA or
 * PROD), several folder paths and its supported languages. It also offers a first-run setup step
 * and a switch for auto-run.
 */
using CyraTor.Infrastructure.Models;
using System;
using System.Collections.Generic;

namespace CyraTor.Data.Providers
{
    public interface IApplicationInfoProvider
    {
        string Name { get; }
        string Version { get; }
        AppEnvironment Environment { get; }
        string UserFolder { get; }
        string LocalFolder { get; }
        string LocalCacheFolder { get; }
        string TemporaryFolder { get; }
        string DownloadsFolder { get; }
        List<LanguageModel> SupportedLanguages { get; }
        void PerformFirstRunInitialization();
        void SetAutoRun(bool isEnable);
    }
}
