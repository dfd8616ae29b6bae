using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Zallevia.Commissioning.Common.UI.WPF.Extensions;

namespace Zallevia.Commissioning.Common.UI.WPF.AttachedProperties
{
    /// <summary>
    /// Attached property that trims a TextBlock with an ellipsis and shows its full text as a
    /// tooltip only when the text does not fit.
    /// </summary>
    [ExcludeFromCodeCoverage]
    public static class AutoToolTipTextBlockExtension
    {
        public static readonly DependencyProperty AutoTooltipProperty = DependencyProperty.RegisterAttached(
            "AutoTooltip", typeof(bool), typeof(AutoToolTipTextBlockExtension), new PropertyMetadata(false, OnAutoTooltipPropertyChanged));
       
        public static bool GetAutoTooltip(DependencyObject dependencyObj)
        {
            return dependencyObj != null && (bool)dependencyObj.GetValue(AutoTooltipProperty);
        }

        public static void SetAutoTooltip(DependencyObject dependencyObj, bool value)
        {
            dependencyObj?.SetValue(AutoTooltipProperty, value);
        }

        private static void OnAutoTooltipPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            
            if (!(d is TextBlock textBlock)) return;
            // NewValue is a boxed bool, so Equals(true) compares the value itself.
            if (e.NewValue.Equals(true))
            {
                textBlock.TextTrimming = TextTrimming.CharacterEllipsis;
                // TargetUpdated is raised only when the Text binding sets NotifyOnTargetUpdated,
                // so the binding is replaced by a copy with that flag set.
                SetNotifyOnTargetUpdatedIfNeeded(textBlock);
                ComputeAutoTooltip(textBlock);
                textBlock.SizeChanged += TextBlock_SizeChanged;
                // The binding may not exist yet when the property is set, so the check is repeated
                // once the TextBlock is initialized.
                textBlock.Initialized += TextBlock_Initialized;
                textBlock.TargetUpdated += TextBlock_TargetUpdated;
                textBlock.DataContextChanged += TextBlock_DataContextChanged;
            }
            else
            {
                ToolTipService.SetToolTip(textBlock, null);
                textBlock.SizeChanged -= TextBlock_SizeChanged;
                textBlock.Initialized -= TextBlock_Initialized;
                textBlock.TargetUpdated -= TextBlock_TargetUpdated;
                textBlock.DataContextChanged -= TextBlock_DataContextChanged;
            }
           
        }

        private static void TextBlock_Initialized(object sender, System.EventArgs e)
        {
            SetNotifyOnTargetUpdatedIfNeeded(sender as TextBlock);
        }

        private static void SetNotifyOnTargetUpdatedIfNeeded(TextBlock textBlock)
        {
            var textBindingExpression = textBlock?.GetBindingExpression(TextBlock.TextProperty);
            // Continues only when a Text binding exists and has the flag false; a missing binding
            // or a flag that is already true returns here.
            if (textBindingExpression?.ParentBinding?.NotifyOnTargetUpdated != false) return;
            var anotherTextBindingExpression = textBindingExpression.ParentBinding.Clone();
            if (anotherTextBindingExpression == null) return;
            anotherTextBindingExpression.NotifyOnTargetUpdated = true;
            textBlock.SetBinding(TextBlock.TextProperty, anotherTextBindingExpression);
        }

        private static void TextBlock_TargetUpdated(object sender, DataTransferEventArgs dataTransferEventArgs)
        {
            ComputeAutoTooltip(sender as TextBlock);
        }

        private static void TextBlock_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            ComputeAutoTooltip(sender as TextBlock);
        }

        private static void TextBlock_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            ComputeAutoTooltip(sender as TextBlock);
        }

        private static void ComputeAutoTooltip(TextBlock textBlock)
        {
            // Becomes true when the text overflows in either direction.
            var t = false;
            //Check we are word wrapped
            if (textBlock.TextWrapping == TextWrapping.NoWrap) //No
            {
                //Create a test textblock with the same text as the source textblok to determine if the source text overflows in the display area
                if (!double.IsNaN(textBlock.Width))
                {
                    // With a fixed Width, measuring the TextBlock itself would be capped at that
                    // width, so an unconstrained copy gives the natural text width.
                    var test = new TextBlock() {Text = textBlock.Text, FontFamily = textBlock.FontFamily, FontSize = textBlock.FontSize, FontStyle = textBlock.FontStyle, FontWeight = textBlock.FontWeight, FontStretch = textBlock.FontStretch};
                    test.Measure(new Size(double.MaxValue, textBlock.ActualHeight));
                    t = test.DesiredSize.Width > textBlock.ActualWidth; //Check the test textblock desired width is bigger than source textblock actual width
                }
                else
                {
                    // With no fixed Width, the TextBlock itself is measured with unlimited width;
                    // its desired width then exceeds the actual width when the text is clipped.
                    textBlock.Measure(new Size(double.MaxValue, textBlock.ActualHeight));
                    t = textBlock.DesiredSize.Width > textBlock.ActualWidth; //Check the source textblock desired width is bigger than source textblock actual width
                }
            }
            else //Yes
            {
                // Only WrapWithOverflow can leave a single word wider than the line, so only that
                // mode checks horizontal overflow.
                if (textBlock.TextWrapping == TextWrapping.WrapWithOverflow)
                {
                    //Determine if source text overflows horizontally
                    if (!double.IsNaN(textBlock.Width))
                    {
                        var test = new TextBlock() {Text = textBlock.Text, TextWrapping = textBlock.TextWrapping, FontFamily = textBlock.FontFamily, FontSize = textBlock.FontSize, FontStyle = textBlock.FontStyle, FontWeight = textBlock.FontWeight, FontStretch = textBlock.FontStretch};
                        test.Measure(new Size(double.MaxValue, textBlock.ActualHeight));
                        t = test.DesiredSize.Width > textBlock.ActualWidth; //Check the test textblock desired width is bigger than source textblock actual width
                    }
                    else
                    {
                        textBlock.Measure(new Size(double.MaxValue, textBlock.ActualHeight));
                        t = textBlock.DesiredSize.Width > textBlock.ActualWidth; //Check the source textblock desired width is bigger than source textblock actual width
                    }
                }

                //Determine if source text overflows vertically
                if (!double.IsNaN(textBlock.Height))
                {
                    var test1 = new TextBlock() {Text = textBlock.Text, TextWrapping = textBlock.TextWrapping, FontFamily = textBlock.FontFamily, FontSize = textBlock.FontSize, FontStyle = textBlock.FontStyle, FontWeight = textBlock.FontWeight, FontStretch = textBlock.FontStretch};
                    // The width is held at the real width, so the measured height is the height
                    // the wrapped text needs.
                    test1.Measure(new Size(textBlock.ActualWidth, double.MaxValue));
                    t |= test1.DesiredSize.Height > textBlock.ActualHeight; //Check the test textblock desired height is bigger than source textblock actual height
                }
                else
                {
                    textBlock.Measure(new Size(textBlock.ActualWidth, double.MaxValue));
                    // The |= keeps any horizontal overflow found above; for example, a text
                    // needing 60 px of height in a 40 px block gets a tooltip.
                    t |= textBlock.DesiredSize.Height > textBlock.ActualHeight; //Check the source textblock desired height is bigger than source textblock actual height
                }
            }

            //Assign source textblock tooltip an automatically generated tooltip textblock or null
            ToolTipService.SetToolTip(textBlock, (t) //If text overflows
                ? new TextBlock() //Create and assign tooltip textblock
                {
                    Text = textBlock.Text,
                    TextWrapping = TextWrapping.WrapWithOverflow,
                    TextAlignment = TextAlignment.Left
                }
                : null); //...or remove tooltip
        }
    }
}
