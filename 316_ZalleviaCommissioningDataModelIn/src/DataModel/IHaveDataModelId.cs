/*
 * Exposes a Guid identifier; IDataModel and the dynamic parameter creator types implement it.
 */
using System;

namespace Zallevia.Commissioning.DataModel.Interfaces.DataModel
{
    public interface IHaveDataModelId
    {
        Guid DataModelId { get; }
    }
}
