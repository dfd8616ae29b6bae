/*
 * Contract for writing a watch list manager to bytes in a chosen file version and reading bytes
 * back into a manager.
 */
using System.Diagnostics.CodeAnalysis;
 using Zallevia.Commissioning.DataModel.Interfaces;

namespace Zallevia.Commissioning.DataModel.Modules.Interfaces.WatchList
{
    [SuppressMessage("Style", "IDE1006:Naming.Styles", Justification = "OrgModelManager must stay as it is for compatability reasons")]
    public interface IWatchListSerializer
    {
        /// <summary>
        /// If no version is given, V2_0 is written, which is also named V2.
        /// </summary>
        byte[] Serialize(
            IDataModelManager dataModelManager,
            IWatchListManager watchListManager,
            WatchListFileVersion watchListFileVersion = WatchListFileVersion.V2_0);

        bool Deserialize(IDataModelManager dataModelManager, IWatchListManager watchListManager, byte[] serializedDataBytes);

        bool Supports(byte[] serializedDataBytes);
    }
}
