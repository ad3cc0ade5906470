/*
 * Prism logging facade backed by NLog. The constructor builds an NLog configuration in code, gets
 * the logger named CyraTor and writes a start banner. Log maps each Prism Category to an NLog
 * level, and the message is written to both the console and a rolling log file.
 */
using Prism.Logging;

using NLog;
using NLog.Config;
using NLog.Targets;
using NLog.Layouts;
using System.Text;

namespace CyraTor.Desktop
{
    /// <summary>
    /// Wrapper for <see cref="Logger"/> class.
    /// </summary>
    class CyraTorLogger : ILoggerFacade
    {
        private readonly Logger _logger;


        /// <summary>
        /// Initializes a new instance of the <see cref="CyraTorLogger"/> class.
        /// </summary>
        public CyraTorLogger()
        {
            // Configure runs first so that the start banner is already written through the targets
            // set up there.
            Configure();
            _logger = LogManager.GetLogger("CyraTor");
            Log("------- START APPLICATION -------", Category.Info, Priority.High);
        }


        #region  Private

        /// <summary>
        /// Configures the logging system.
        /// </summary>
        private void Configure()
        {
            LoggingConfiguration configuration = new LoggingConfiguration();

            ConsoleTarget consoleTarget = new ConsoleTarget();
            configuration.AddTarget("console", consoleTarget);
            consoleTarget.DetectConsoleAvailable = false;
            consoleTarget.Layout = "${date:format=HH\\:mm\\:ss} ${logger} ${uppercase:${level}} ${message}";

            FileTarget fileTarget = new FileTarget();
            configuration.AddTarget("file", fileTarget);
            fileTarget.Encoding = Encoding.Unicode;
            // The layout renderer resolves to the user's local application data folder when a
            // message is written, for example ...\AppData\Local\CyraTor\logs\log.txt.
            var logFolder = "${specialfolder:folder=LocalApplicationData}/CyraTor/logs";
            fileTarget.FileName = string.Format("{0}/log.txt", logFolder);
            fileTarget.Layout = "${longdate} ${logger} ${uppercase:${level}} ${message}";
            fileTarget.ArchiveFileName = string.Format("{0}/log.{{#}}.txt", logFolder);
            fileTarget.ArchiveDateFormat = "yyyyMMdd";
            fileTarget.ArchiveNumbering = ArchiveNumberingMode.DateAndSequence;
            // Once log.txt passes 300 * 1024 = 307200 bytes it is archived under a name built from
            // the date format and a sequence number, and at most five archives are kept.
            fileTarget.ArchiveAboveSize = 300 * 1024;
            fileTarget.MaxArchiveFiles = 5;

            // Both rules match every logger name and pass Debug and higher, so each message goes
            // to the console and the file alike.
            LoggingRule rule1 = new LoggingRule("*", LogLevel.Debug, consoleTarget);
            configuration.LoggingRules.Add(rule1);

            LoggingRule rule2 = new LoggingRule("*", LogLevel.Debug, fileTarget);
            configuration.LoggingRules.Add(rule2);

            LogManager.Configuration = configuration;
        }

        #endregion


        /// <summary>
        /// Logs message with specified category and priority.
        /// </summary>
        /// <param name="message">A message to log.</param>
        /// <param name="category">A category.</param>
        /// <param name="priority">A priority.</param>
        public void Log(string message, Category category, Priority priority)
        {
            if (_logger.IsEnabled(LogLevel.Off)) return;

            switch (category)
            {
                case Category.Debug:
                    if (_logger.IsDebugEnabled)
                        _logger.Log(LogLevel.Debug, message);
                    break;

                // Prism's Exception category is written at NLog's Error level, and priority plays
                // no part in the mapping.
                case Category.Exception:
                    if (_logger.IsErrorEnabled)
                        _logger.Log(LogLevel.Error, message);
                    break;

                case Category.Info:
                    if (_logger.IsInfoEnabled)
                        _logger.Log(LogLevel.Info, message);
                    break;

                case Category.Warn:
                    if (_logger.IsWarnEnabled)
                        _logger.Log(LogLevel.Warn, message);
                    break;
            }
        }
    }
}
