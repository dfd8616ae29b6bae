/*
 * Code-behind for a process data definition view derived from BaseControl; its constructor only
 * loads the XAML-defined content, and no further behaviour is added here.
 */
using Zallevia.Commissioning.Common.UI.WPF.Controls;
using Zallevia.ProductDefinition.UI.WPF.Controls.ProcessDataControl.ViewModels;

namespace Zallevia.ProductDefinition.UI.WPF.Controls.ProcessDataControl.Views
{
    /// <summary>
    /// Interaction logic for ProcessDataDefinitionControl.xaml.
    /// </summary>
    public partial class ProcessDataDefinitionControl : BaseControl
    {
        #region Constructors

        public ProcessDataDefinitionControl()
        {
            InitializeComponent();
        }

        #endregion Constructors
    }
}
