namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Filters
{
  using Zallevia.EditorSDK.Forms;
  using Zallevia.TORNETOR.PlugInBase.Drives.UI.Classes;

  /// <summary>
  /// Basic abstract base class for this Plug-In Implementation's combo box filters.
  /// Provides typed access to the Plug-In's variables (<see cref="CmmoBaseComboBoxFilter.Params"/>),
  /// which is especially useful when creating anonymous instances.
  /// </summary>
  public abstract class CmmoBaseComboBoxFilter : ComboBoxFilter
  {
    /// <summary>
    /// Typed access to this Plug-In's variable container.
    /// </summary>
    protected ICMMOBaseVarsT Params
    {
      get
      {
        // Casts the global variables on every read; this throws if the provider's container is not
        // this plug-in's type.
        return (ICMMOBaseVarsT)ServiceProvider.GlobalVariables;
      }
    }
  }
}
