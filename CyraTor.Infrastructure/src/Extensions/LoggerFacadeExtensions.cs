/*
 * Adds Info, Debug, Warn and Error overloads to a Prism logger. Each level accepts an exception, a
 * format string with arguments, or both, and they all funnel into one formatter. Every entry is
 * logged at high priority. The text is the formatted message, followed by a line break and the
 * exception's full ToString when both are present.
 */
using System;
using System.Text;

using Prism.Logging;

namespace CyraTor.Extensions
{
    public static class LoggerFacadeExtensions
    {
        public static void Info(this ILoggerFacade logger, System.Exception exception)
        {
            // An empty format leaves only the exception text in the entry.
            Info(logger, exception, string.Empty);
        }

        public static void Info(this ILoggerFacade logger, string format, params object[] args)
        {
            // A null exception means only the formatted message is logged.
            Info(logger, null, format, args);
        }

        public static void Info(this ILoggerFacade logger, Exception exception, string format, params object[] args)
        {
            LogEvent(logger, Category.Info, Priority.High, exception, format, args);
        }

        public static void Debug(this ILoggerFacade logger, System.Exception exception)
        {
            Debug(logger, exception, string.Empty);
        }

        public static void Debug(this ILoggerFacade logger, string format, params object[] args)
        {
            Debug(logger, null, format, args);
        }

        public static void Debug(this ILoggerFacade logger, System.Exception exception, string format, params object[] args)
        {
            LogEvent(logger, Category.Debug, Priority.High, exception, format, args);
        }

        public static void Warn(this ILoggerFacade logger, System.Exception exception)
        {
            Warn(logger, exception, string.Empty);
        }

        public static void Warn(this ILoggerFacade logger, string format, params object[] args)
        {
            Warn(logger, null, format, args);
        }

        public static void Warn(this ILoggerFacade logger, System.Exception exception, string format, params object[] args)
        {
            LogEvent(logger, Category.Warn, Priority.High, exception, format, args);
        }

        public static void Error(this ILoggerFacade logger, System.Exception exception)
        {
            Error(logger, exception, string.Empty);
        }

        public static void Error(this ILoggerFacade logger, string format, params object[] args)
        {
            Error(logger, null, format, args);
        }

        public static void Error(this ILoggerFacade logger, System.Exception exception, string format, params object[] args)
        {
            // Errors use Prism's Exception category, since Category has Debug, Exception, Info and
            // Warn but no Error.
            LogEvent(logger, Category.Exception, Priority.High, exception, format, args);
        }

        /// <summary>
        /// Every level passes Priority.High, so callers cannot choose a priority.
        /// </summary>
        static void LogEvent(this ILoggerFacade logger, Category category, Priority priority, System.Exception exception, string format, params object[] args)
        {
            string logEvent = GetLogEvent(exception, format, args);
            logger.Log(logEvent, category, priority);
        }

        static string GetLogEvent(System.Exception exception, string format, params object[] args)
        {
            var sb = new StringBuilder();
            // A null or whitespace-only format is skipped, so an exception-only call yields just
            // the exception text.
            if (!string.IsNullOrWhiteSpace(format))
            {
                // With no arguments the format is appended literally, so braces in a plain message
                // cannot cause a FormatException. With arguments, e.g. ("port {0}", 443), the
                // result is "port 443".
                if (args.Length != 0)
                {
                    sb.AppendFormat(format, args);
                }
                else
                {
                    sb.Append(format);
                }
            }

            if (exception != null)
            {
                // The line break is added only after a message, so an exception-only entry does
                // not start with a blank line.
                if (sb.Length > 0)
                {
                    sb.AppendLine();
                }
                sb.Append(exception.ToString());
            }

            // If the format is blank and there is no exception, an empty string is logged.
            return sb.ToString();
        }
    }
}
