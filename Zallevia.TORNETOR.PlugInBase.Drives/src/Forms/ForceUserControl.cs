// The type of the drives' force control (forcing the device's outputs); the CMMX GUI manager writes no help for it.
namespace Zallevia.TORNETOR.PlugInBase.Drives.Forms
{
    /// <summary>A control that forces outputs of the device; it has no help texts of its own.</summary>
    public class ForceUserControl : Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.BaseUserControl
    {
    }
}
