using System;
using System.Windows;
using System.Windows.Controls;

namespace CyraTor.Views.Controls
{
    /// <summary>
    /// Lays its children side by side, each as wide as the panel, in an endless loop: Offset is
    /// the position, in children, of the panel's centre, so an offset of 2.5 centres the third
    /// child and the children after the last one start again with the first.
    /// </summary>
    public class LoopPanel : Panel
    {
        public static readonly DependencyProperty OffsetProperty =
            DependencyProperty.Register("Offset", typeof(double), typeof(LoopPanel),
                new FrameworkPropertyMetadata(0.5, FrameworkPropertyMetadataOptions.AffectsArrange));

        public LoopPanel()
        {
            ClipToBounds = true;
        }

        public double Offset
        {
            get { return (double)GetValue(OffsetProperty); }
            set { SetValue(OffsetProperty, value); }
        }

        protected override Size MeasureOverride(Size availableSize)
        {
            var desiredSize = new Size();
            foreach (UIElement child in InternalChildren)
            {
                child.Measure(availableSize);
                desiredSize.Width = Math.Max(desiredSize.Width, child.DesiredSize.Width);
                desiredSize.Height = Math.Max(desiredSize.Height, child.DesiredSize.Height);
            }

            return desiredSize;
        }

        protected override Size ArrangeOverride(Size finalSize)
        {
            var count = InternalChildren.Count;
            for (var index = 0; index < count; index++)
            {
                // The child's distance from the centred one, in children, wrapped into the range
                // -count/2 .. count/2 so that as many children sit on each side.
                var distance = index + 0.5 - Offset;
                distance -= Math.Floor((distance + count / 2.0) / count) * count;

                InternalChildren[index].Arrange(new Rect(new Point(distance * finalSize.Width, 0), finalSize));
            }

            return finalSize;
        }
    }
}
