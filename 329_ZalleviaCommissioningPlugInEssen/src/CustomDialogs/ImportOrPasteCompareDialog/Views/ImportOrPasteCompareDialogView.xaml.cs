/*
 * WPF code-behind for a BaseControl-derived view whose constructor only loads the layout declared
 * in XAML.
 */
using System.Diagnostics.CodeAnalysis;
using Zallevia.Commissioning.Common.UI.WPF.Controls;

namespace Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.CustomDialogs.ImportOrPasteCompareDialog.Views
{
    [ExcludeFromCodeCoverage]
    public partial class ImportOrPasteCompareDialogView : BaseControl
    {
        public ImportOrPasteCompareDialogView()
        {
            // Loads the XAML markup and wires its named elements; skipping it leaves the view
            // blank.
            InitializeComponent();
        }
    }
}
