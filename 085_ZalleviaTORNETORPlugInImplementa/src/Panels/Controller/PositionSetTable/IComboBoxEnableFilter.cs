using Zallevia.EditorSDK;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Panels.Controller.PositionSetTable {
    /// <summary>
    /// Decides per row whether a combo box entry in the position set table counts as enabled.
    /// </summary>
    public interface IComboBoxEnableFilter {
        /// <summary>
        /// Checks whether a valid entry is selected.
        /// </summary>
        /// <param name="pluginServiceProvider">The editors service provider.</param>
        /// <param name="row">The row to be checked.</param>
        /// <returns>true if the entry is valid, otherwise false.</returns>
        bool IsEnabled(IEditorServiceProvider pluginServiceProvider, int row);
    }
}
