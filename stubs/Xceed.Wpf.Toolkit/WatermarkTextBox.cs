// Stand-in for Xceed's Extended WPF Toolkit: Xceed.Wpf.Toolkit.WatermarkTextBox.
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;

namespace Xceed.Wpf.Toolkit
{
    /// <summary>
    /// A text box that shows its Watermark, greyed, while it is empty and has no keyboard focus.
    /// </summary>
    public class WatermarkTextBox : TextBox
    {
        /// <summary>
        /// Only Watermark is registered here; Xceed's control also has WatermarkTemplate and
        /// KeepWatermarkOnGotFocus, so in this stub the watermark always hides on focus.
        /// </summary>
        public static readonly DependencyProperty WatermarkProperty =
            DependencyProperty.Register("Watermark", typeof(object), typeof(WatermarkTextBox), new PropertyMetadata(null, OnWatermarkChanged));

        private WatermarkAdorner adorner;

        public WatermarkTextBox()
        {
            Loaded += (sender, e) => AttachAdorner();
            TextChanged += (sender, e) => RefreshWatermark();
            IsKeyboardFocusedChanged += (sender, e) => RefreshWatermark();
        }

        public object Watermark
        {
            get { return GetValue(WatermarkProperty); }
            set { SetValue(WatermarkProperty, value); }
        }

        private bool IsWatermarkShown
        {
            get { return Watermark != null && string.IsNullOrEmpty(Text) && !IsKeyboardFocused; }
        }

        private static void OnWatermarkChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((WatermarkTextBox)d).RefreshWatermark();
        }

        private void AttachAdorner()
        {
            if (adorner != null)
            {
                return;
            }

            var layer = AdornerLayer.GetAdornerLayer(this);
            if (layer != null)
            {
                adorner = new WatermarkAdorner(this);
                layer.Add(adorner);
            }
        }

        private void RefreshWatermark()
        {
            adorner?.InvalidateVisual();
        }

        /// <summary>
        /// Draws the watermark text over the empty text box, where typed text would start.
        /// </summary>
        private sealed class WatermarkAdorner : Adorner
        {
            private readonly WatermarkTextBox textBox;

            public WatermarkAdorner(WatermarkTextBox textBox) : base(textBox)
            {
                this.textBox = textBox;
                IsHitTestVisible = false;
            }

            protected override void OnRender(DrawingContext drawingContext)
            {
                if (!textBox.IsWatermarkShown)
                {
                    return;
                }

                // Draws Watermark.ToString() as plain grey text on one line, while Xceed shows the
                // Watermark as content through its template, so a watermark that is not text
                // appears there as itself.
                var text = new FormattedText(
                    textBox.Watermark.ToString(),
                    CultureInfo.CurrentUICulture,
                    textBox.FlowDirection,
                    new Typeface(textBox.FontFamily, textBox.FontStyle, textBox.FontWeight, textBox.FontStretch),
                    textBox.FontSize,
                    Brushes.Gray,
                    VisualTreeHelper.GetDpi(textBox).PixelsPerDip)
                {
                    MaxTextWidth = System.Math.Max(1, textBox.ActualWidth - textBox.Padding.Left - textBox.Padding.Right - 6),
                    MaxLineCount = 1,
                    Trimming = TextTrimming.CharacterEllipsis
                };

                var origin = new Point(
                    textBox.BorderThickness.Left + textBox.Padding.Left + 2,
                    textBox.BorderThickness.Top + textBox.Padding.Top + 1);
                drawingContext.DrawText(text, origin);
            }
        }
    }
}
