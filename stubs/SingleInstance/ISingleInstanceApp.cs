// Stand-in for the Microsoft.Shell SingleInstance helper: Microsoft.Shell.ISingleInstanceApp.
using System.Collections.Generic;

namespace Microsoft.Shell
{
    /// <summary>
    /// An application that hears, in its first instance, the command line of a later launch.
    /// </summary>
    public interface ISingleInstanceApp
    {
        bool SignalExternalCommandLineArgs(IList<string> args);
    }
}
