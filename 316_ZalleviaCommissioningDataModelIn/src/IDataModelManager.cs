/*
 * Declares a registry of data models keyed by int index in a read-only dictionary, with lookup by
 * index or Guid. Add, remove and move return bool; AddDataModel and MoveDataModel also take a
 * force flag, and AddDataModel takes an optional index. IndexOf has a TryGetIndexOf companion that
 * returns the index through an out parameter. The registry takes a messenger through
 * INeedMessenger.
 */
using System;
using System.Collections.Generic;
using Zallevia.Commissioning.Common.Interfaces.Messenger;
using Zallevia.Commissioning.DataModel.Interfaces.DataModel;

namespace Zallevia.Commissioning.DataModel.Interfaces
{
    public interface IDataModelManager : INeedMessenger
    {
        IReadOnlyDictionary<int, IDataModel> DataModels { get; }

        IDataModel? GetDataModel(int index);
        IDataModel? GetDataModel(Guid dataModelId);

        int IndexOf(IDataModel dataModel);
        bool TryGetIndexOf(IDataModel dataModel, out int index);

        bool AddDataModel(IDataModel dataModel, int? index = null, bool force = false);

        bool RemoveDataModel(int index);
        bool RemoveDataModel(Guid dataModelId);
        bool RemoveDataModel(IDataModel dataModel);

        bool MoveDataModel(int oldIndex, int newIndex, bool force = false);
        bool MoveDataModel(Guid dataModelId, int newIndex, bool force = false);
        bool MoveDataModel(IDataModel dataModel, int newIndex, bool force = false);

        void ResetDataModelsDirty();
    }
}
