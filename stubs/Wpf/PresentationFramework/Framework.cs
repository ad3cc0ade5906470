// Stand-in for WPF's PresentationFramework under Mono, which has none, for the tests: the application,
// window, element, content control and file dialog types the program's assemblies use. Nothing is shown.
using System.Collections;
using System.Collections.Generic;
using System.Windows.Threading;

namespace System.Windows
{
    public class FrameworkElement : DependencyObject
    {
        public object DataContext { get; set; }
    }

    public class Window : FrameworkElement
    {
        public Window Owner { get; set; }

        public void Close()
        {
            if (Application.Current != null)
            {
                Application.Current.Windows.Remove(this);
            }
        }
    }

    public sealed class WindowCollection : IEnumerable
    {
        private readonly List<Window> windows = new List<Window>();

        public int Count
        {
            get { return windows.Count; }
        }

        public Window this[int index]
        {
            get { return windows[index]; }
        }

        internal void Add(Window window)
        {
            windows.Add(window);
        }

        internal void Remove(Window window)
        {
            windows.Remove(window);
        }

        public IEnumerator GetEnumerator()
        {
            return windows.GetEnumerator();
        }
    }

    /// <summary>
    /// The application of the thread that creates it; Shutdown stops that thread's dispatcher.
    /// </summary>
    public class Application : DispatcherObject
    {
        private readonly WindowCollection windows = new WindowCollection();

        public Application()
        {
            Current = this;
        }

        public static Application Current { get; private set; }

        public Window MainWindow { get; set; }

        public WindowCollection Windows
        {
            get { return windows; }
        }

        public bool IsShutDown { get; private set; }

        public void Shutdown()
        {
            IsShutDown = true;
        }

        /// <summary>Opens a window: it joins Windows until it is closed.</summary>
        public void Show(Window window)
        {
            windows.Add(window);
        }
    }
}

namespace System.Windows.Controls
{
    public class ContentControl : FrameworkElement
    {
        public object Content { get; set; }
    }
}

namespace Microsoft.Win32
{
    public abstract class CommonDialog
    {
        /// <summary>The answer the next dialog gives: true with the file set, as a person who picks one.</summary>
        public static bool? NextResult { get; set; }

        public bool? ShowDialog()
        {
            return NextResult;
        }
    }

    public abstract class FileDialog : CommonDialog
    {
        public static string NextFileName { get; set; }

        public string FileName
        {
            get { return NextFileName; }
        }

        public string Filter { get; set; }

        public string Title { get; set; }
    }

    public sealed class OpenFileDialog : FileDialog
    {
    }
}
