/*
 * Code-behind that gives three numeric text boxes (address, parameter ID and parameter instance) a
 * pair of up and down buttons each. Every click handler rewrites one box's text through a shared
 * static helper. The helper parses the text as an integer, steps it by one and writes it back, and
 * leaves text that fails to parse as it was.
 */
using System;
using System.Windows;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Pages.Base;

namespace Zallevia.Plugin.CPX_AP.UI.Views.DebugCtx
{
    /// <summary>
    /// Interaction logic for DebugApENGxGenericView.xaml
    /// </summary>
    public partial class DebugApENGxGenericView : PageViewBase
    {
        public DebugApENGxGenericView()
        {
            // Creates the named text boxes that the click handlers write to, so it must run before
            // any handler fires.
            InitializeComponent();
        }

        private void cmdAddressUp_Click(object sender, RoutedEventArgs e)
        {
            ENGP_Address.Text = IncrementNumber(ENGP_Address.Text);
        }
        private void cmdAddressDown_Click(object sender, RoutedEventArgs e)
        {
            ENGP_Address.Text = DecrementNumber(ENGP_Address.Text);
        }

        private void cmdParameterUp_Click(object sender, RoutedEventArgs e)
        {
            ENGP_ParameterID.Text = IncrementNumber(ENGP_ParameterID.Text);
        }

        private void cmdParameterDown_Click(object sender, RoutedEventArgs e)
        {
            ENGP_ParameterID.Text = DecrementNumber(ENGP_ParameterID.Text);
        }

        private void cmdInstanceUp_Click(object sender, RoutedEventArgs e)
        {
            ENGP_ParameterInst.Text = IncrementNumber(ENGP_ParameterInst.Text);
        }

        private void cmdInstanceDown_Click(object sender, RoutedEventArgs e)
        {
            ENGP_ParameterInst.Text = DecrementNumber(ENGP_ParameterInst.Text);
        }

        /// <summary>
        /// For example, "41" becomes "42". Both "abc" (FormatException) and an out-of-range
        /// "99999999999" (OverflowException) are returned unchanged by the catch. A null string
        /// converts to 0 and yields "1".
        /// </summary>
        private static string IncrementNumber(string numberAsText)
        {
            try
            {
                var number = Convert.ToInt32(numberAsText);
                number++;
                return number.ToString();
            }
            catch
            {
                return numberAsText;
            }
        }

        /// <summary>
        /// Mirrors IncrementNumber, so "0" becomes "-1". Nothing here stops a result from going
        /// negative.
        /// </summary>
        private static string DecrementNumber(string numberAsText)
        {
            try
            {
                var number = Convert.ToInt32(numberAsText);
                number--;
                return number.ToString();
            }
            catch
            {
                return numberAsText;
            }
        }
    }
}
