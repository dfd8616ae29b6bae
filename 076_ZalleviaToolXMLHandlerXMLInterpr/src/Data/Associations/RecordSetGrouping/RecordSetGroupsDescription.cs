/*
 * Holds an association's working list of record set groups, plus a copy of the list as it was
 * first given, so that Reset can restore it. SetTranslationItem passes each group to the
 * translation entry whose identifier matches it.
 */
using System.Collections.Generic;
using System.Linq;
using Zallevia.Tool.XMLHandler.XMLInterpreter.XMLInterpreterBase.Associations;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.XMLHandler.XMLInterpreter.Data.Associations.RecordSetGrouping
{
    public class RecordSetGroupsDescription : Association
    {
        public RecordSetGroupsDescription(uint id, List<RecordSetGroup> recordSetGroups, FileSourceEnum fileSourceEnum)
            : base(id, fileSourceEnum)
        {
            RecordSetGroups = recordSetGroups;
            // ToList builds a new list, so adding or removing groups in RecordSetGroups leaves
            // this copy as it was, though both lists hold the same group objects.
            OriginalRecordSetGroups = recordSetGroups.ToList();
        }

        public List<RecordSetGroup> OriginalRecordSetGroups { get; set; }

        public RecordSetGroupsDescription(uint id, List<RecordSetGroup> recordSetGroups, bool? isInDefault, bool? isInOptional, bool? isInFirmware, bool hasHardConflict) :
            base(id, isInDefault, isInOptional, isInFirmware, hasHardConflict)
        {
            RecordSetGroups = recordSetGroups;
            OriginalRecordSetGroups = recordSetGroups.ToList();
        }

        public List<RecordSetGroup> RecordSetGroups { get; private set; }

        public override string Name => RecordSetGroupsDescriptionInterpreterBase.AssociationName;

        public override void Reset()
        {
            // Copying again keeps later edits to the working list from reaching the original.
            RecordSetGroups = OriginalRecordSetGroups.ToList();
        }

        public override void SetTranslationItem(AssociationDefinitionTranslationItem translationItem)
        {
            foreach (var recordSetGroupsDefinition in RecordSetGroups)
            {
                // The identifier is "A", then Id, a dot and the group Id, so association 5 with
                // group 3 gives "A5.3". A null item or list gives no match.
                var assocTransItem = translationItem?.TranslationList?.FirstOrDefault(x => x?.Identifier == "A" + Id + "." + recordSetGroupsDefinition.Id);

                //set translation of sub structures:
                assocTransItem?.SetSubSharedTranItem(recordSetGroupsDefinition);
            }
        }
    }
}
