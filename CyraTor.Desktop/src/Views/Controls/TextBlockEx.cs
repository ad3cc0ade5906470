/*
 * TextBlock that takes its content from RawText. Text holding both <b> and </b> is split at those
 * markers into alternating plain and bold runs, and any other text is assigned to Text unchanged.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

namespace CyraTor.Views.Controls
{
    public class TextBlockEx : TextBlock
    {
        public static readonly DependencyProperty RawTextProperty = DependencyProperty.Register("RawText",
                                                                                                typeof (string),
                                                                                                typeof (TextBlockEx),
                                                                                                new UIPropertyMetadata(
                                                                                                    string.Empty,
                                                                                                    OnRawTextChanged));

        public TextBlockEx()
        {
        }

        public string RawText
        {
            get { return (string) this.GetValue(RawTextProperty); }
            set { this.SetValue(RawTextProperty, value); }
        }

        /// <summary>
        /// Registered on TextBlockEx, so d is always a TextBlockEx here. The default empty value
        /// raises no change, so this first runs on the first set.
        /// </summary>
        private static void OnRawTextChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var textBlock = d as TextBlock;
            // A null RawText is treated as empty text.
            var text = (e.NewValue ?? string.Empty).ToString();

            if (text.Contains("<b>") && text.Contains("</b>"))
            {
                // Both markers act as the same toggle, so sections alternate plain, bold, plain
                // from the start: "a <b>b</b> c" gives "a ", "b", " c". Text opening with <b>
                // yields an empty first section that keeps the parity.
                var sections= text.Split(new[] {"<b>", "</b>"}, StringSplitOptions.None);

                textBlock.Inlines.Clear();

                bool bold = false;
                foreach (var section in sections)
                {
                    var run = new Run(section);

                    if (bold)
                    {
                        textBlock.Inlines.Add(new Bold(run));
                    }
                    else
                    {
                        textBlock.Inlines.Add(run);
                    }
                    bold = !bold;
                }
            }
            else
            {
                textBlock.Text = text;
            }            
        }
    }
}
