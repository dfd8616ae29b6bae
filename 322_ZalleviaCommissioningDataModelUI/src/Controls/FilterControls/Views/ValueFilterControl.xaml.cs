using System.Diagnostics.CodeAnalysis;
using Zallevia.Commissioning.Common.UI.WPF.Controls.BaseFilterControl;

namespace Zallevia.Commissioning.DataModel.UI.WPF.Controls.FilterControls.Views
{
    /// <summary>
    /// Interaction logic for ValueFilterControl.xaml
    /// </summary>
    [ExcludeFromCodeCoverage]
    public partial class ValueFilterControl : BaseFilterControl
    {
        /// <summary>
        ///     Initializes a new instance of the <see cref="ValueFilterControl"/> class.
        /// </summary>
        public ValueFilterControl()
        {
            // Loads the markup layout, so named elements stay null until this returns.
            InitializeComponent();
        }

        /// <summary>
        ///     Gets the width needed by this filter control.
        /// </summary>
        public override double NeededWidth
        {
            get
            {
                // Fixed width in device-independent units, the same for every instance; the host
                // reads this override rather than measuring the loaded layout.
                return 350d;
            }
        }
    }
}
