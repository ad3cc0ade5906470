/*
 * Lets the user pan and zoom imgCropped inside the cnvCropper canvas. Mouse down records the
 * pointer and captures the mouse, each move shifts the image within bounds, and mouse up ends the
 * drag. Size changes store the image's desired size, which the slider scales from.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using CyraTor.Views.Controls;

namespace CyraTor.Views
{
    public sealed partial class AvatarWindow : DialogWindow
    {
        private System.Windows.Point _zeroMousePos = new Point();
        private bool _isDragging = false;
        private Size _originalImageSize;

        public AvatarWindow()

        {
            InitializeComponent();
        }

        private void DialogWindow_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            // Centers the window over Owner: with Owner 800 wide at Left 100 and a 400-wide
            // window, Left becomes 300.
            Left = (Owner.Width - e.NewSize.Width)/2 + Owner.Left;
            Top = (Owner.Height - e.NewSize.Height)/2 + Owner.Top;

            _originalImageSize = imgCropped.DesiredSize;
        }

        private void Image_MouseDown(object sender, MouseButtonEventArgs e)
        {
            _isDragging = true;

            var image = sender as Image;
            _zeroMousePos = e.GetPosition(this);

            // Capture keeps MouseMove and MouseUp reaching the image even when the pointer leaves
            // it mid-drag.
            image.CaptureMouse();
        }

        private void Image_MouseUp(object sender, MouseButtonEventArgs e)
        {
            _isDragging = false;

            var image = sender as Image;
            image.ReleaseMouseCapture();
        }

        private void Image_MouseMove(object sender, MouseEventArgs e)
        {
            var image = sender as Image;

            if (_isDragging && image != null)
            {
                var currentMousePos = e.GetPosition(this);
                var dX = currentMousePos.X - _zeroMousePos.X;
                var dY = currentMousePos.Y - _zeroMousePos.Y;

                var x = (double) image.GetValue(Canvas.LeftProperty);

                var y = (double) image.GetValue(Canvas.TopProperty);

                // A step is kept only if the new left edge stays strictly between canvas width
                // minus image width and 0, otherwise that axis does not move; canvas 200, image
                // 300, x -50: dX -30 gives -80, kept, dX -60 gives -110, dropped.
                dX = (x + dX > cnvCropper.Width - image.Width)
                    ? ((x + dX < 0) ? dX : 0)
                    : 0;

                dY = (y + dY > cnvCropper.Height - image.Height)
                    ? ((y + dY < 0) ? dY : 0)
                        : 0;

                image.SetValue(Canvas.LeftProperty, x + dX);
                image.SetValue(Canvas.TopProperty, y + dY);

                // Rebasing makes the next delta incremental.
                _zeroMousePos = currentMousePos;
            }
        }
        private void Slider_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // The scale is 1 + value/100 of the stored size, so a value of 50 gives 1.5 times.
            imgCropped.Width = _originalImageSize.Width * (1 + e.NewValue/100);
            imgCropped.Height = _originalImageSize.Height * (1 + e.NewValue/100);

            var x = (double) imgCropped.GetValue(Canvas.LeftProperty);
            var y = (double) imgCropped.GetValue(Canvas.TopProperty);

            var dX = 0d;
            var dY = 0d;

            // If the right edge now sits inside the canvas, shift right to align it: canvas 200,
            // image 250, x -80 moves to -50.
            if (x < cnvCropper.Width - imgCropped.Width)
                dX = System.Math.Abs(x - (cnvCropper.Width - imgCropped.Width));
            
            if (y < cnvCropper.Height - imgCropped.Height)
                dY = System.Math.Abs(y - (cnvCropper.Height - imgCropped.Height));

            imgCropped.SetValue(Canvas.LeftProperty, x + dX);
            imgCropped.SetValue(Canvas.TopProperty, y + dY);
        }
    }
}
