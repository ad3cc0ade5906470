/*
 * Main window that fits itself into the screen work area and keeps its position across runs. It
 * saves its placement to settings on close and restores it once a native window handle exists.
 */
using System;
using System.ComponentModel;
using System.Windows;

using CyraTor.Desktop.Properties;

namespace CyraTor.Desktop
{
    /// <summary>
    /// Interaction logic for AppShell.xaml
    /// </summary>
    public partial class AppShell : Window
    {
        public AppShell()
        {
            InitializeComponent();

            if (Height > SystemParameters.WorkArea.Height) Height = SystemParameters.WorkArea.Height;
            if (Width > SystemParameters.WorkArea.Width) Width = SystemParameters.WorkArea.Width;

            Closing += Window_Closing;
        }

        private void Window_Closing(object sender, CancelEventArgs e)
        {
            Settings.Default.MainWindowPlacement = this.GetPlacement();
            Settings.Default.Save();
        }

        protected override void OnSourceInitialized(EventArgs e)
        {
            base.OnSourceInitialized(e);
            // Restored here rather than in the constructor because the native handle that
            // placement needs exists only after source initialization.
            this.SetPlacement(Settings.Default.MainWindowPlacement);
        }
    }
}
