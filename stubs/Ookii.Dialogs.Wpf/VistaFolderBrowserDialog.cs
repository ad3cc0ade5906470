// Stand-in for Ookii.Dialogs.Wpf: Ookii.Dialogs.Wpf.VistaFolderBrowserDialog.
using System.Windows;
using System.Windows.Interop;
using Forms = System.Windows.Forms;

namespace Ookii.Dialogs.Wpf
{
    /// <summary>
    /// Lets the user pick a folder; the Windows folder browser is shown modally over the
    /// application's active window.
    /// </summary>
    public class VistaFolderBrowserDialog
    {
        /// <summary>
        /// The folder selected when the dialog opens, and the one the user picked after it closes
        /// with OK.
        /// </summary>
        public string SelectedPath { get; set; }

        /// <summary>
        /// True when the user picked a folder, false when the dialog was cancelled.
        /// </summary>
        public bool? ShowDialog()
        {
            using (var dialog = new Forms.FolderBrowserDialog { SelectedPath = SelectedPath ?? string.Empty, ShowNewFolderButton = true })
            {
                var result = dialog.ShowDialog(GetOwner());
                if (result != Forms.DialogResult.OK)
                {
                    return false;
                }

                SelectedPath = dialog.SelectedPath;
                return true;
            }
        }

        private static Forms.IWin32Window GetOwner()
        {
            var application = Application.Current;
            if (application == null)
            {
                return null;
            }

            foreach (Window window in application.Windows)
            {
                if (window.IsActive)
                {
                    return new OwnerWindow(new WindowInteropHelper(window).Handle);
                }
            }

            return application.MainWindow == null ? null : new OwnerWindow(new WindowInteropHelper(application.MainWindow).Handle);
        }

        private sealed class OwnerWindow : Forms.IWin32Window
        {
            public OwnerWindow(System.IntPtr handle)
            {
                Handle = handle;
            }

            public System.IntPtr Handle { get; private set; }
        }
    }
}
