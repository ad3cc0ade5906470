// Stand-in for Prism 6 (Prism.Core): Prism.Logging.ILoggerFacade, Category, Priority.
namespace Prism.Logging
{
    public interface ILoggerFacade
    {
        void Log(string message, Category category, Priority priority);
    }

    public enum Category
    {
        Debug,
        Exception,
        Info,
        Warn
    }

    public enum Priority
    {
        None,
        High,
        Medium,
        Low
    }
}
