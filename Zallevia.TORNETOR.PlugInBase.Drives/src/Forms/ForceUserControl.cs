// Written for this build from its caller (the CMMX GUI manager writes no help for it): the first commit holds no
// declaration. The drives' force control (forcing the device's outputs) is not in the checkout; this is its type.
namespace Zallevia.TORNETOR.PlugInBase.Drives.Forms
{
    /// <summary>A control that forces outputs of the device; it has no help texts of its own.</summary>
    public class ForceUserControl : Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.BaseUserControl
    {
    }
}
