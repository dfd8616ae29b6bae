/*
 * Contract for turning a watch list manager's contents into bytes and back, using the data model
 * manager. Supports lets a caller check bytes before handing them to Deserialize.
 */
using System.Diagnostics.CodeAnalysis;
using Zallevia.Commissioning.DataModel.Interfaces;

namespace Zallevia.Commissioning.DataModel.Modules.Interfaces.WatchList
{
    [SuppressMessage("Style", "IDE1006:Naming.Styles", Justification = "OrgModelManager must stay as it is for compatability reasons")]
    public interface IConcreteWatchListSerializer
    {
        byte[] Serialize(IDataModelManager dataModelManager, IWatchListManager watchListManager);

        bool Deserialize(IDataModelManager dataModelManager, IWatchListManager watchListManager, byte[] serializedDataBytes);

        bool Supports(byte[] serializedDataBytes);
    }
}
