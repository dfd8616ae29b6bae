/*
 * Wraps a RecordSetGroup, passing through its id, name and enum definition with defaults when the
 * group is null. Enum entries are filtered against the data model's legal record-set enum
 * possibilities on each read, so results follow the model's current state.
 */
using System.Collections.Generic;
using System.Linq;
using Zallevia.Tool.Drives.Interfaces.DataModel;
using Zallevia.Tool.XMLHandler.XMLInterpreter.Data.Associations.RecordSetGrouping;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.Drives.DataModelBase
{
    public class RecordSetGroupContainer : IRecordSetGroupContainer
    {
        private readonly IDataModel _dataModel;

        public RecordSetGroupContainer(IDataModel dataModel, RecordSetGroup recordSetGroup)
        {
            _dataModel = dataModel;
            RecordSetGroup = recordSetGroup;
        }

        public RecordSetGroup RecordSetGroup { get; }

        /// <summary>
        /// Zero stands in for the id when no group was supplied.
        /// </summary>
        public uint Id => RecordSetGroup?.Id ?? 0;

        public string Name => RecordSetGroup?.Name;

        public EnumDefinition EnumDefinition => RecordSetGroup?.EnumDefinition;

        public IEnumerable<EnumEntry> EnumEntries
        {
            get
            {
                if (_dataModel != null)
                {
                    var legalPossibilities = _dataModel.GetLegalRecordSetEnumPosibilities();
                    // A null legal list means no restriction, so every entry passes; ToList builds
                    // a new list on each access.
                    return RecordSetGroup?.EnumEntries?.Where(x => legalPossibilities == null || legalPossibilities.Contains(x)).ToList();
                }
                else
                {
                    // Without a data model, entries are returned unfiltered.
                    return RecordSetGroup?.EnumEntries;
                }
            }
        }
    }
}
