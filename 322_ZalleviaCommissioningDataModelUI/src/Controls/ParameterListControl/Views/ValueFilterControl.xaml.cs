using System.Diagnostics.CodeAnalysis;
using Zallevia.Commissioning.Common.UI.WPF.Controls.BaseFilterControl;

namespace Zallevia.Commissioning.DataModel.UI.WPF.Controls.ParameterListControl.Views
{
    /// <summary> Control to filter by parameter value</summary>
    [ExcludeFromCodeCoverage]
    public partial class ValueFilterControl : BaseFilterControl
    {
        /// <summary>Initializes a new instance of the <see cref="ValueFilterControl"/> class.</summary>
        public ValueFilterControl() { InitializeComponent(); }

        /// <inheritdoc/>
        public override double NeededWidth => 350;
    }
}
