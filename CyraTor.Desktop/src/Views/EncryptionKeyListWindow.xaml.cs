using System.Windows;

namespace CyraTor.Views
{
    /// <summary>
    /// Interaction logic for EncryptionKeyListWindow.xaml
    /// </summary>
    public sealed partial class EncryptionKeyListWindow
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="EncryptionKeyListWindow" /> class.
        /// </summary>
        public EncryptionKeyListWindow()
        {
            InitializeComponent();
            // Set after InitializeComponent so that it overrides any size-to-content value from
            // the markup.
            SizeToContent = SizeToContent.Manual;
        }

        #endregion Constructors
    }
}
