/*
 * Holds a settable, nullable delegate that supplies the data model manager.
 */
using System;

namespace Zallevia.Commissioning.DataModel.Interfaces
{
    public interface INeedDataModelManager
    {
        Func<IDataModelManager>? DataModelManager { get; set; }
    }
}
