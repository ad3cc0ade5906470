/*
 * List box that steps its selection forward on a timer, wrapping from the last item to the first,
 * and pauses after any selection change the timer didn't make. _scrollTimer steps every
 * IterationTime, and _delayTimer waits FixationTime and then restarts it. The SelectionChanged
 * handler is detached around each code-driven change, so only other changes start a pause. Every
 * selection also moves Offset.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;

namespace CyraTor.Views.Controls
{
    using System.Windows.Threading;

    public sealed class LoopingListBox : ListBox
    {
        public static readonly DependencyProperty IterationTimeProperty;

        public static readonly DependencyProperty FixationTimeProperty;

        public static readonly DependencyProperty OffsetProperty;

        private DispatcherTimer _scrollTimer;

        private DispatcherTimer _delayTimer;

        static LoopingListBox()
        {
            // Defaults are a 5 s step and a 7 s pause. AddOwner makes Offset share LoopPanel's
            // property identifier and metadata.
            IterationTimeProperty = DependencyProperty.Register("IterationTime", typeof(TimeSpan), typeof(LoopingListBox), new PropertyMetadata(TimeSpan.FromSeconds(5)));
            FixationTimeProperty = DependencyProperty.Register("FixationTime", typeof(Duration), typeof(LoopingListBox), new PropertyMetadata(new Duration(TimeSpan.FromSeconds(7))));
            OffsetProperty = LoopPanel.OffsetProperty.AddOwner(typeof(LoopingListBox));

            FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(LoopingListBox), new FrameworkPropertyMetadata(typeof(LoopingListBox)));
        }

        [Description("Длительность показа одного элеменета во время анимации.")]
        public TimeSpan IterationTime
        {
            get { return (TimeSpan)GetValue(IterationTimeProperty); }
            set { SetValue(IterationTimeProperty, value); }
        }
        
        [Description("Длительность остановки анимации после выбора пользователем элемента.")]
        public Duration FixationTime
        {
            get { return (Duration)GetValue(FixationTimeProperty); }
            set { SetValue(FixationTimeProperty, value); }
        }

        public LoopingListBox()
        {
            Loaded += OnListBoxLoaded;
        }

        private void OnListBoxLoaded(object sender, RoutedEventArgs routedEventArgs)
        {
            // Loaded can fire more than once. Detaching the handler keeps the reset to index 0
            // from starting a pause, and the old scroll timer is stopped before a new one replaces
            // it.
            SelectionChanged -= OnSelectionChanged;
            if (_scrollTimer != null)
            {
                _scrollTimer.Stop();
            }

            SelectedIndex = 0;

            SelectionChanged += OnSelectionChanged;

            // The interval is read once here, so a later IterationTime change applies only when
            // OnDelayTimerTick resets it.
            _scrollTimer = new DispatcherTimer(IterationTime, DispatcherPriority.Background, OnScrollTimerTick,
                                                Dispatcher.CurrentDispatcher) { IsEnabled = true };
        }

        public double Offset
        {
            get { return (double)GetValue(OffsetProperty); }
            set { SetValue(OffsetProperty, value); }
        }

        private void OnScrollTimerTick(object sender, EventArgs eventArgs)
        {
            SelectionChanged -= OnSelectionChanged;
            
            if (Items != null && Items.Count != 0)
            {
                // With 3 items, index 2 goes to (2 + 1) % 3 = 0, and no selection (-1) goes to 0.
                // An empty list is skipped.
                SelectedIndex = (SelectedIndex + 1) % Items.Count;
            }

            SelectionChanged += OnSelectionChanged;
        }

        private void OnSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (_scrollTimer != null && _scrollTimer.IsEnabled)
            {
                _scrollTimer.Stop();
            }

            // With Forever no pause is scheduled, so this selection leaves scrolling stopped.
            if (FixationTime == Duration.Forever)
                return;

            if(_delayTimer == null)
            {
                _delayTimer = new DispatcherTimer(DispatcherPriority.Background, Dispatcher.CurrentDispatcher);
                _delayTimer.Tick += OnDelayTimerTick;
            }

            // Automatic pauses for one IterationTime. The delay timer is created once and reused.
            _delayTimer.Interval = FixationTime == Duration.Automatic ? IterationTime : FixationTime.TimeSpan;
            _delayTimer.Start();
        }

        private void OnDelayTimerTick(object sender, EventArgs e)
        {
            // Stopping makes the delay fire once per pause. Only a concrete FixationTime restarts
            // scrolling, at the current IterationTime.
            _delayTimer.Stop();

            if (FixationTime.HasTimeSpan)
            {
                _scrollTimer.Interval = IterationTime;
                _scrollTimer.Start();
            }
        }

        protected override void OnSelectionChanged(SelectionChangedEventArgs e)
        {
            base.OnSelectionChanged(e);

            if (e.AddedItems.Count > 0)
            {
                // Runs for timer-driven changes too, since the detached handler only affects the
                // event that base raises. Selecting index 2 sets Offset to 2.5. IndexOf takes the
                // first match, so a duplicated item maps to its first index.
                SetCurrentValue(OffsetProperty, Items.IndexOf(e.AddedItems[0]) + 0.5);
            }
        }
    }
}
