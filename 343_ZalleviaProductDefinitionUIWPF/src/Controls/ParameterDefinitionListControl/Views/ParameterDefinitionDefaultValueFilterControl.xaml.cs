/*
 * Filter popup for default values that keeps the base filter behaviour and only fixes its needed
 * width at 350, where the complete filter control reports positive infinity.
 */
using Zallevia.Commissioning.Common.UI.WPF.Controls.BaseFilterControl;

namespace Zallevia.ProductDefinition.UI.WPF.Controls.ParameterDefinitionListControl.Views
{
    /// <summary>
    /// Interaktionslogik für ParameterDefinitionDefaultValueFilterControl.xaml
    /// </summary>
    public partial class ParameterDefinitionDefaultValueFilterControl : BaseFilterControl
    {
        public ParameterDefinitionDefaultValueFilterControl()
        {
            this.InitializeComponent();
        }

        public override double NeededWidth
        {
            get
            {
                return 350;
            }
        }
    }
}
