/*
 * Wraps a record set group so its id, name and enum data can be read through the container
 * interface. When a data model is supplied, the group's enum entries are narrowed to those the
 * model reports as legal.
 */
using Zallevia.Commissioning.DataModel.EngpXml.Interfaces;
using Zallevia.Commissioning.Common.Interfaces.Types;
using Zallevia.ProductDefinition.EngpXmlHandling.PropertyDefinitions.AssociationDefinition.RecordSetGrouping;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.EnumDefinition;
using System.Collections.Generic;
using System.Linq;

namespace Zallevia.Commissioning.DataModel.EngpXml.Data
{
    public class RecordSetGroupContainer : IRecordSetGroupContainer
    {
        private readonly IEngpXmlBaseDataModel? _dataModel;

        public RecordSetGroupContainer(IEngpXmlBaseDataModel? dataModel, IRecordSetGroup? recordSetGroup)
        {
            _dataModel = dataModel;
            RecordSetGroup = recordSetGroup;
        }

        public IRecordSetGroup? RecordSetGroup { get; }

        /// <summary>
        /// Id and Name dereference RecordSetGroup without a null check, so the container must be
        /// built with a non-null group before either is read.
        /// </summary>
        public uint Id => RecordSetGroup!.Id;

        public LocalizedString? Name => RecordSetGroup!.Name;

        public IEnumDataTypeDefinition? EnumDefinition => RecordSetGroup?.EnumDefinition;

        public IEnumerable<EnumEntry>? EnumEntries
        {
            get
            {
                if (_dataModel != null)
                {
                    var legalPossibilities = _dataModel.GetLegalRecordSetEnumPossibilities();
                    // A null set of legal possibilities keeps every entry, through the ?? true.
                    // The filtered result is copied into a new list, while the branch without a
                    // data model returns the group's own sequence.
                    return RecordSetGroup?.EnumEntries?.Where(x => legalPossibilities?.Contains(x) ?? true).ToList();
                }

                return RecordSetGroup?.EnumEntries;
            }
        }
    }
}
