using System;
using System.Threading.Tasks;
using System.Windows;

namespace CyraTor.Extensions
{
    public static class TaskExtTemp
    {
        public static async Task RunOnUIAsync(Action action)
        {
            // Queues the action on the WPF dispatcher; the task finishes when the action has run
            // on the UI thread.
            await Application.Current.Dispatcher.BeginInvoke(action);
        }
    }
}
