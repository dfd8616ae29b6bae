/*
 * Supplies the data models through a settable delegate, so callers get the current collection each
 * time they invoke it.
 */
using System;
using System.Collections.Generic;

namespace Zallevia.Commissioning.DataModel.Interfaces.DataModel
{
    public interface INeedDataModels
    {
        Func<IEnumerable<IDataModel>> DataModels { get; set; }
    }
}
