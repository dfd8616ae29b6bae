/*
 * Holds the record sets of one association, keeping the list passed in as the working RecordSets
 * and a shallow copy as OriginalRecordSets so that Reset can restore the working list.
 * SetTranslationItem walks each record set's parameter infos and address selector infos. It
 * attaches name and description translations whose identifier is built from the association Id and
 * each info's own id. Name reports the association name fixed by
 * RecordSetsDescriptionInterpreterBase.
 */
using System.Collections.Generic;
using System.Linq;
using Zallevia.Tool.XMLHandler.XMLInterpreter.XMLInterpreterBase.Associations;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.XMLHandler.XMLInterpreter.Data.Associations.RecordSet
{
    public class RecordSetsDescription : Association
    {
        public RecordSetsDescription(uint id, List<RecordSetDefinition> recordSets, FileSourceEnum fileSourceEnum) : 
            base(id, fileSourceEnum)
        {
            RecordSets = recordSets;
            // ToList copies the list but not its elements. Adding or removing entries in
            // RecordSets leaves this snapshot intact, while edits to a shared RecordSetDefinition
            // show in both. A null recordSets throws here.
            OriginalRecordSets = recordSets.ToList();
        }
        public List<RecordSetDefinition> OriginalRecordSets { get; set; }

        public RecordSetsDescription(uint id, List<RecordSetDefinition> recordSets, bool? isInDefault, bool? isInOptional, bool? isInFirmware, bool hasHardConflict) :
            base(id, isInDefault, isInOptional, isInFirmware, hasHardConflict)
        {
            RecordSets = recordSets;
            OriginalRecordSets = recordSets.ToList();
        }

        /// <summary>
        /// This is the same list object as the constructor argument until Reset replaces it, so the
        /// caller's changes to that list show here.
        /// </summary>
        public List<RecordSetDefinition> RecordSets { get; private set; }

        public override string Name => RecordSetsDescriptionInterpreterBase.AssociationName;

        /// <summary>
        /// A fresh copy is taken each time, so edits made after a Reset never touch
        /// OriginalRecordSets. Translations already set on the shared elements remain.
        /// </summary>
        public override void Reset()
        {
            RecordSets = OriginalRecordSets.ToList();
        }


        /// <summary>
        /// Null record sets and null info collections are skipped. With a null translationItem or
        /// TranslationList, every lookup yields null and nothing changes.
        /// </summary>
        public override void SetTranslationItem(AssociationDefinitionTranslationItem translationItem)
        {
            if (RecordSets == null)
            {
                return;
            }

            foreach (var recordSet in RecordSets)
            {
                if (recordSet?.AssociationParameterInfos != null)
                {
                    foreach (var associationParameterInfo in recordSet.AssociationParameterInfos)
                    {
                        // Keys are "A", the association Id, a dot and the info's id, so Id 7 with
                        // NameId 3 matches "A7.3". FirstOrDefault takes the first match and
                        // ignores later duplicates.
                        var nameTranslationItem = translationItem?.TranslationList?.FirstOrDefault(
                            x => x?.Identifier == "A" + Id + "." + associationParameterInfo?.NameId);

                        if (nameTranslationItem != null)
                        {
                            associationParameterInfo.SetNameTranslationItem(nameTranslationItem);
                        }
                        
                        var descriptionTranslationItem = translationItem?.TranslationList?.FirstOrDefault(
                            x => x?.Identifier == "A" + Id + "." + associationParameterInfo?.DescriptionId);

                        if (descriptionTranslationItem != null)
                        {
                            associationParameterInfo.SetDescriptionTranslationItem(descriptionTranslationItem);
                        }
                    }
                }
                // Address selector infos get the same name and description lookup as the parameter
                // infos above.
                if (recordSet?.ParameterAddressSelectorInfos != null)
                {
                    foreach (var parameterAddressSelectorInfo in recordSet.ParameterAddressSelectorInfos)
                    {
                        var nameTranslationItem = translationItem?.TranslationList?.FirstOrDefault(
                            x => x?.Identifier == "A" + Id + "." + parameterAddressSelectorInfo?.NameId);

                        if (nameTranslationItem != null)
                        {
                            parameterAddressSelectorInfo.SetNameTranslationItem(nameTranslationItem);
                        }

                        var descriptionTranslationItem = translationItem?.TranslationList?.FirstOrDefault(
                            x => x?.Identifier == "A" + Id + "." + parameterAddressSelectorInfo?.DescriptionId);

                        if (descriptionTranslationItem != null)
                        {
                            parameterAddressSelectorInfo.SetDescriptionTranslationItem(descriptionTranslationItem);
                        }
                    }
                }
            }

        }
    }
}
