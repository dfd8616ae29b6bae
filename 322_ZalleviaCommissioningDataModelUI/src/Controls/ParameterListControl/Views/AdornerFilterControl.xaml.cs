using Zallevia.Commissioning.Common.UI.WPF.Controls.BaseFilterControl;
using System.Diagnostics.CodeAnalysis;

namespace Zallevia.Commissioning.DataModel.UI.WPF.Controls.ParameterListControl.Views;

/// <summary>
/// Interaction logic for AdornerFilterControl.xaml
/// </summary>
[ExcludeFromCodeCoverage]
public partial class AdornerFilterControl : BaseFilterControl
{
    #region Constructor

    /// <summary>
    /// Initializes a new instance of the <see cref="AdornerFilterControl"/> class.
    /// </summary>
    public AdornerFilterControl()
    {
        // Loads the XAML and wires the Reset, Cancel and Apply buttons to OnResetClicked,
        // OnCancelClicked and OnApplyClicked; this class declares none of these handlers, so they
        // come from BaseFilterControl.
        InitializeComponent();
    }

    #endregion

    #region Properties

    /// <summary>
    /// Gets the needed width.
    /// </summary>
    public override double NeededWidth => 350;

    #endregion
}
