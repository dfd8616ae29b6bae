/*
 * Holds a V1 watch list as a plain list of address items, so Json.NET writes it as a bare JSON
 * array; it can be built from signals, from existing items, or left empty for reading.
 */
using System.Collections.Generic;
using System.Linq;
using Zallevia.Commissioning.DataModel.Modules.Interfaces.Signals;
using JetBrains.Annotations;

namespace Zallevia.Commissioning.DataModel.Modules.WatchList.ExportContainersV1
{
    public class WatchListExportContainerV1 : List<WatchListItemExportContainerV1>
    {
        public WatchListExportContainerV1([NotNull] IEnumerable<ISignal> signals) : base(signals.Select(x => new WatchListItemExportContainerV1(x.Address)))
        {
        }

        public WatchListExportContainerV1()
        {
        }

        public WatchListExportContainerV1([NotNull] IEnumerable<WatchListItemExportContainerV1> collection) : base(collection)
        {
        }
    }
}
