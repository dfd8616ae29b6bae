#region Imports


using Zallevia.EditorSDK.Forms;
using Zallevia.TORNETOR.PlugInBase.Drives.UI.Classes;
using Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls;

#endregion

namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Filters
{
  /// <summary>
  /// Basic abstract base class for this Plug-In Implementation's tree combo box filters.
  /// Provides typed access to the Plug-In's variables (<see cref="CmmoBaseTreeComboBoxFilter.Params"/>),
  /// which is especially useful when creating anonymous instances.
  /// </summary>
  public abstract class CmmoBaseTreeComboBoxFilter : TreeComboBoxFilter
  {
    /// <summary>
    /// Typed access to this Plug-In's variable container.
    /// </summary>
    protected ICMMOBaseVarsT Params
    {
      get
      {
        // Same cast as in the combo box base, for tree combo boxes; the service provider must be
        // set before Params is read.
        return (ICMMOBaseVarsT)ServiceProvider.GlobalVariables;
      }
    }
  }
}
