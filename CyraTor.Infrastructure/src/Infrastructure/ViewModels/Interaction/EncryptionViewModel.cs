/*
 * Backs an encryption dialog that either creates a new key for a dialog or reads a key back from a
 * QR image. Generating asks ActionCenter for a key bound to DialogId, then shows the key text in
 * Content and its 150 by 150 QR image in QRCode. Picking loads an image file, shows it in QRCode
 * and decodes it into Content. Title and Content also carry the notification shown through the
 * interaction request.
 */
using CyraTor.Data.Providers;
using CyraTor.Infrastructure.Services;
using CyraTor.Protocol.Security;
using CommonServiceLocator;
using Microsoft.Win32;
using Prism.Commands;
using Prism.Interactivity.InteractionRequest;
using Prism.Mvvm;
using Splat;
using System;
using System.IO;
using System.Windows.Input;
using System.Windows.Media.Imaging;

namespace CyraTor.Infrastructure.ViewModels.Interaction
{
    public class EncryptionViewModel : BindableBase, INotification
    {
        private readonly IStorageProvider storage;
        private object _content;
        private WriteableBitmap _qrCode;

        public ulong DialogId { get; set; }

        public string Title { get; set; }

        public object Content
        {
            get { return _content; }
            set { SetProperty(ref _content, value); }
        }

        public WriteableBitmap QRCode
        {
            get { return _qrCode; }
            set { SetProperty(ref _qrCode, value); }
        }

        public ICommand GenerateNewKeyCommand { get; private set; }

        public ICommand PickImageCommand { get; private set; }

        public EncryptionViewModel(IStorageProvider storage)
        {
            this.storage = storage;
            GenerateNewKeyCommand = new DelegateCommand(OnGenerateNewKey);
            PickImageCommand = new DelegateCommand(OnPickImage);
        }

        /// <summary>
        /// DialogId must be set before this command runs, because the key is requested for that
        /// dialog.
        /// </summary>
        private async void OnGenerateNewKey()
        {
            var actionManager = ServiceLocator.Current.GetInstance<ActionCenter>();
            var key = await actionManager.GenerateEncryptionKey(DialogId);
            Content = key.ToString();
            QRCode = actionManager.ImageService.QRKeyEncode(key.ToString(), 150, 150);
        }

        private async void OnPickImage()
        {
            string fileName = string.Empty;
            var op = new OpenFileDialog();
            op.Title = "Select a picture";
            op.Filter = "All supported graphics|*.jpg;*.jpeg;*.png|" +
              "JPEG (*.jpg;*.jpeg)|*.jpg;*.jpeg|" +
              "Portable Network Graphic (*.png)|*.png";
            if (op.ShowDialog() == true)
            {
                // If the file dialog is cancelled, fileName stays empty and nothing below runs.
                fileName = new Uri(op.FileName).LocalPath;
            }
            if (!string.IsNullOrWhiteSpace(fileName))
            {
                // Shared read-write access lets the code read a file that another program still
                // has open. The stream is closed once the bitmap is built.
                using (Stream bmpStrm = File.Open(fileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {
                    var bitmap = await BitmapLoader.Current.Load(bmpStrm, null, null);
                    var bitmapSource = bitmap.ToNative();
                    QRCode = new WriteableBitmap(bitmapSource);
                }

                var imageProcessingService = ServiceLocator.Current.GetInstance<IImageProcessingService>();
                // Decoding reads the bitmap that was just shown, so Content always matches the
                // displayed image.
                Content = imageProcessingService.QRKeyDecode(QRCode);
            }
        }
    }
}
