using Zallevia.Commissioning.DataModel.DataSerialization.CopyPaste.Dedicated.Interfaces;
using Zallevia.Commissioning.DataModel.Interfaces.DataModel;
using Zallevia.Commissioning.DataModel.Modules.UI.WPF.DedicatedParameterListCopyPaste.Interfaces;

namespace Zallevia.Plugin.CPX_AP.Data.Serialization
{
    /// <summary>
    /// Adds loading of clipboard data from raw bytes to the dedicated parameter-list copy and paste
    /// manager.
    /// </summary>
    public interface IModuleConfigurationCopyPasteManager : IDedicatedParameterListCopyPasteManager
    {
        /// <summary>
        /// Loads the specified copied data object for the pasting.
        /// </summary>
        /// <param name="copiedDataBytes">The copied data bytes.</param>
        IDedicatedParameterListCopyPasteData LoadData(byte[] copiedDataBytes);
    }
}
