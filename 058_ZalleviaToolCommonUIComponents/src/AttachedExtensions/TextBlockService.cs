/*
 * Gives a TextBlock a tooltip showing its full text only when that text does not fit. Setting the
 * attached AutoTooltip property to true turns on character-ellipsis trimming, computes the tooltip
 * once, then recomputes it on every SizeChanged and DataContextChanged. Setting it false unhooks
 * both handlers but leaves the trimming and the last tooltip in place.
 */
using System.Windows;
using System.Windows.Controls;

namespace Zallevia.Tool.CommonUIComponents.AttachedExtensions
{
    public class TextBlockService
    {

        #region AutoTooltip
        public static readonly DependencyProperty AutoTooltipProperty =
           DependencyProperty.RegisterAttached("AutoTooltip",
                                               typeof(bool),
                                               typeof(TextBlockService),
                                               new PropertyMetadata(false, OnAutoTooltipPropertyChanged));

        public static bool GetAutoTooltip(DependencyObject obj)
        {
            return (bool)obj.GetValue(AutoTooltipProperty);
        }

        public static void SetAutoTooltip(DependencyObject obj, bool value)
        {
            obj.SetValue(AutoTooltipProperty, value);
        }

        private static void OnAutoTooltipPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (!(d is TextBlock textBlock))
            {
                return;
            }

            // NewValue arrives boxed, so Equals compares the value; since the callback runs only
            // on a change, true is never applied twice in a row and handlers are not added twice.
            if (e.NewValue.Equals(true))
            {
                textBlock.TextTrimming = TextTrimming.CharacterEllipsis;
                ComputeAutoTooltip(textBlock);
                textBlock.SizeChanged += TextBlock_SizeChanged;
                textBlock.DataContextChanged += TextBlock_DataContextChanged;
            }
            else
            {
                textBlock.SizeChanged -= TextBlock_SizeChanged;
                textBlock.DataContextChanged -= TextBlock_DataContextChanged;
            }
        }

        private static void TextBlock_DataContextChanged(object sender,
                                                         DependencyPropertyChangedEventArgs e)
        {
            ComputeAutoTooltip(sender as TextBlock);
        }

        private static void TextBlock_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            ComputeAutoTooltip(sender as TextBlock);
        }

        /// <summary>
        /// Measures with the constrained dimension unbounded and compares the result with the
        /// rendered size. For NoWrap, text needing 180 px in a 120 px wide block gives desired
        /// width 180 &gt; 120, so the tooltip is set; wrapped text is checked by height instead.
        /// Text edits that change neither size nor data context do not trigger a recheck.
        /// </summary>
        private static void ComputeAutoTooltip(TextBlock textBlock)
        {
            bool isNeeded;

            if (textBlock.TextWrapping == TextWrapping.NoWrap)
            {
                textBlock.Measure(new Size(double.MaxValue, textBlock.ActualHeight));

                isNeeded = textBlock.DesiredSize.Width > textBlock.ActualWidth;
            }
            else
            {
                textBlock.Measure(new Size(textBlock.ActualWidth, double.MaxValue));

                isNeeded = textBlock.DesiredSize.Height > textBlock.ActualHeight;
            }

            if (isNeeded)
            {
                ToolTipService.SetToolTip(textBlock, textBlock.Text);
            }
            else
            {
                ToolTipService.SetToolTip(textBlock, null);
            }
        }
        #endregion
    }
}
