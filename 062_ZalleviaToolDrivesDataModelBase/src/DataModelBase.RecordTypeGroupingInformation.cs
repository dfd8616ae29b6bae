// The record set groups of the device file, each in a container that filters its entries (the record set wizard reads
// them through the logic).
using System.Collections.Generic;
using System.Linq;
using Zallevia.Tool.Drives.Interfaces.DataModel;
using Zallevia.Tool.XMLHandler.XMLInterpreter.Data.Associations.RecordSetGrouping;

namespace Zallevia.Tool.Drives.DataModelBase
{
    public abstract partial class DataModelBase
    {
        public IEnumerable<IRecordSetGroupContainer> GetRecordTypeGroupingInformation()
        {
            var description = DeviceXmlInterpreterMerger?.GetMergedAssociations()?.OfType<RecordSetGroupsDescription>().FirstOrDefault();
            return description?.RecordSetGroups?.Select(CreateRecordSetGroupContainer).Cast<IRecordSetGroupContainer>().ToList();
        }
    }
}
