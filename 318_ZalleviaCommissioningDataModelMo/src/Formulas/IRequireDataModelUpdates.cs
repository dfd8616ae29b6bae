/*
 * Data model lifecycle callbacks; FormulasManager forwards its messages to formulas implementing
 * this, and FormulaCouple passes them on to both formulas.
 */
using Zallevia.Commissioning.DataModel.Interfaces.DataModel;
using Zallevia.Commissioning.DataModel.Interfaces.Messenger;

namespace Zallevia.Commissioning.DataModel.Modules.Formulas
{
    internal interface IRequireDataModelUpdates
    {
        void HandleDataModelLoaded(IDataModel dataModel, DataModelLoadedMessageArgs messageArgs);
        void HandleDataModelAdded(IDataModel dataModel);
        void HandleDataModelRemoved(IDataModel dataModel);
    }
}
