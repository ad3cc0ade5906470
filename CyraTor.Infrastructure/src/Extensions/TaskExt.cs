using System;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;

namespace CyraTor
{
    /// <summary>
    /// Task helpers: work is started on the thread pool, and RunOnUIAsync runs on the WPF dispatcher.
    /// </summary>
    public static class TaskExt
    {
        public static Task CompletedTask
        {
            get { return Task.CompletedTask; }
        }

        public static Task Delay(int millisecondsDelay)
        {
            return Task.Delay(millisecondsDelay);
        }

        public static Task<T> FromResult<T>(T result)
        {
            return Task.FromResult(result);
        }

        public static Task Run(Action action, CancellationToken cancellationToken)
        {
            return Task.Run(action, cancellationToken);
        }

        public static Task<T> Run<T>(Func<T> function)
        {
            return Task.Run(function);
        }

        public static Task<T> Run<T>(Func<Task<T>> function)
        {
            return Task.Run(function);
        }

        public static Task RunAsync(Func<Task> function)
        {
            return Task.Run(function);
        }

        public static Task<T> RunAsync<T>(Func<Task<T>> function)
        {
            return Task.Run(function);
        }

        public static Task<TResult> RunAsync<TResult, T1>(Func<T1, Task<TResult>> function, T1 arg1)
        {
            return Task.Run(() => function(arg1));
        }

        public static Task<TResult> RunAsync<TResult, T1, T2>(Func<T1, T2, Task<TResult>> function, T1 arg1, T2 arg2)
        {
            return Task.Run(() => function(arg1, arg2));
        }

        public static Task<T[]> WhenAll<T>(params Task<T>[] tasks)
        {
            return Task.WhenAll(tasks);
        }

        public static Task RunOnUIAsync(Action action)
        {
            // Queues the action on the WPF dispatcher; the task finishes when the action has run
            // on the UI thread. The completion is signalled by the action itself, and the overload
            // with a priority is used, because Mono's WindowsBase lacks the others and the
            // DispatcherOperation awaiter.
            var done = new TaskCompletionSource<bool>();
            Application.Current.Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Normal, new Action(() =>
            {
                try
                {
                    action();
                    done.SetResult(true);
                }
                catch (Exception ex)
                {
                    done.SetException(ex);
                }
            }));
            return done.Task;
        }
    }
}
