/*
 * Keeps the message text box caret and the view model's IndexPosition in step in both directions.
 * Selection changes in the box push the caret index into the view model. IndexPosition changes
 * raised by the view model move the caret back, deferred through the dispatcher.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using CyraTor.Infrastructure.ViewModels;

namespace CyraTor.Views
{
    /// <summary>
    /// Interaction logic for InputMessagePage.xaml
    /// </summary>
    public partial class InputMessagePage : UserControl
    {
        public InputMessagePage()
        {
            InitializeComponent();

            // The subscription happens only if DataContext is already set when this line runs. A
            // DataContext assigned or inherited later is never subscribed, although the Model
            // property still reads it.
            var viewModel = DataContext as InputMessagePageViewModel;
            if (viewModel != null)
            {
                viewModel.PropertyChanged += OnViewModelPropertyChanged;
            }
        }

        private InputMessagePageViewModel Model
        {
            get { return DataContext as InputMessagePageViewModel; }
        }

        private void OnMessageTextBoxSelectionChanged(object sender, RoutedEventArgs e)
        {
            if (Model != null)
            {
                // Setting IndexPosition raises the PropertyChanged handled below. The CaretIndex
                // inequality check there stops the round trip from looping.
                Model.IndexPosition = MessageTextBox.CaretIndex;
            }
        }

        /// <summary>
        /// The view model moves IndexPosition when it inserts text (an emoji); the caret follows
        /// once the new text has reached the text box.
        /// </summary>
        private void OnViewModelPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "IndexPosition")
            {
                // The position is captured now, so a later change is carried by its own event.
                var position = Model.IndexPosition;
                // Input priority runs after pending data-binding work, so the text box already
                // shows the inserted text. The length check skips a position past the end, for
                // example 12 in a 10-character text.
                Dispatcher.BeginInvoke(DispatcherPriority.Input, new Action(() =>
                {
                    if (position <= MessageTextBox.Text.Length && MessageTextBox.CaretIndex != position)
                    {
                        MessageTextBox.CaretIndex = position;
                    }
                }));
            }
        }
    }
}
