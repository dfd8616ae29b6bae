/*
 * Defines one record set transition as an immutable bundle of an enum definition, an enum entry, a
 * time-parameter flag and two info collections, plus an association that holds a list of such
 * transitions. RecordSetTransitionsDescription keeps the list passed in as its working list and a
 * shallow copy for Reset. SetTranslationItem attaches name and description translations to each
 * transition's parameter infos and address selector infos, matched by an identifier built from the
 * association Id. The association name comes from RecordSetTransitionsDescriptionInterpreterBase.
 */
using System.Collections.Generic;
using Zallevia.Tool.XMLHandler.XMLInterpreter.XMLInterpreterBase.Associations;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using System.Linq;

namespace Zallevia.Tool.XMLHandler.XMLInterpreter.Data.Associations.RecordSetTransition
{
    /// <summary>
    /// All values are fixed at construction. The two constructors differ only in what they pass to
    /// FileInfoWrapper: a file source, or the nullable flags and hasHardConflict.
    /// </summary>
    public class RecordSetTransitionDefinition : FileInfoWrapper
    {
        public RecordSetTransitionDefinition(uint id, EnumDefinition enumDefinition, EnumEntry enumEntry, bool showTimeParameter, IEnumerable<AssociationParameterInfo> associationParameterInfos, IEnumerable<ParameterAddressSelectorInfo> parameterAddressSelectorInfos, FileSourceEnum fileSourceEnum) : 
            base(fileSourceEnum)
        {
            Id = id;
            EnumDefinition = enumDefinition;
            EnumEntry = enumEntry;
            ShowTimeParameter = showTimeParameter;
            // The sequences are kept as passed, so translation setters later reach the same info
            // objects the caller built. A deferred sequence is evaluated again on each
            // enumeration.
            AssociationParameterInfos = associationParameterInfos;
            ParameterAddressSelectorInfos = parameterAddressSelectorInfos;
        }

        public RecordSetTransitionDefinition(uint id, EnumDefinition enumDefinition, EnumEntry enumEntry, bool showTimeParameter, IEnumerable<AssociationParameterInfo> associationParameterInfos, IEnumerable<ParameterAddressSelectorInfo> parameterAddressSelectorInfos, bool? isInDefault, bool? isInOptional, bool? isInFirmware, bool hasHardConflict) :
            base(isInDefault, isInOptional, isInFirmware, hasHardConflict)
        {
            Id = id;
            EnumDefinition = enumDefinition;
            EnumEntry = enumEntry;
            ShowTimeParameter = showTimeParameter;
            AssociationParameterInfos = associationParameterInfos;
            ParameterAddressSelectorInfos = parameterAddressSelectorInfos;
        }

        public uint Id { get; }
        public EnumDefinition EnumDefinition { get; }
        public EnumEntry EnumEntry { get; }
        public bool ShowTimeParameter { get; }
        public IEnumerable<AssociationParameterInfo> AssociationParameterInfos { get; }
        public IEnumerable<ParameterAddressSelectorInfo> ParameterAddressSelectorInfos { get; }
    }

    public class RecordSetTransitionsDescription : Association
    {
        public RecordSetTransitionsDescription(uint id, List<RecordSetTransitionDefinition> recordSetTransitions, FileSourceEnum fileSourceEnum) : 
            base(id, fileSourceEnum)
        {
            RecordSetTransitions = recordSetTransitions;
            // The copy holds the same transition objects in a separate list. ToList throws when
            // recordSetTransitions is null, so a null list never reaches the working property.
            OriginalRecordSetTransitions = recordSetTransitions.ToList();
        }

        /// <summary>
        /// This internal, settable list is the snapshot that Reset copies from.
        /// </summary>
        internal List<RecordSetTransitionDefinition> OriginalRecordSetTransitions { get; set; }

        public RecordSetTransitionsDescription(uint id, List<RecordSetTransitionDefinition> recordSetTransitions, bool? isInDefault, bool? isInOptional, bool? isInFirmware, bool hasHardConflict) :
            base(id, isInDefault, isInOptional, isInFirmware, hasHardConflict)
        {
            RecordSetTransitions = recordSetTransitions;
            OriginalRecordSetTransitions = recordSetTransitions.ToList();
        }

        /// <summary>
        /// Shares the caller's list until the first Reset.
        /// </summary>
        public List<RecordSetTransitionDefinition> RecordSetTransitions { get; private set; }

        public override string Name => RecordSetTransitionsDescriptionInterpreterBase.AssociationName;

        /// <summary>
        /// Copying again keeps the snapshot independent of later edits to the working list. The
        /// transition objects themselves, and any translations set on them, carry over.
        /// </summary>
        public override void Reset()
        {
            RecordSetTransitions = OriginalRecordSetTransitions.ToList();
        }


        /// <summary>
        /// Walks every transition and both of its info collections, skipping null transitions and
        /// null collections. A null translationItem or TranslationList makes each lookup return
        /// null, so nothing is set.
        /// </summary>
        public override void SetTranslationItem(AssociationDefinitionTranslationItem translationItem)
        {
            if (RecordSetTransitions == null)
            {
                return;
            }

            foreach (var recordSetTransitions in RecordSetTransitions)
            {
                if (recordSetTransitions?.AssociationParameterInfos != null)
                {
                    foreach (var associationParameterInfo in recordSetTransitions.AssociationParameterInfos)
                    {
                        // The key joins "A", the association Id, a dot and the info's NameId, so
                        // association 12 with NameId 4 matches "A12.4". Only the first matching
                        // entry is used.
                        var nameTranslationItem = translationItem?.TranslationList?.FirstOrDefault(
                            x => x?.Identifier == "A" + Id + "." + associationParameterInfo?.NameId);

                        if (nameTranslationItem != null)
                        {
                            associationParameterInfo.SetNameTranslationItem(nameTranslationItem);
                        }
                        
                        // Descriptions use the same prefix with DescriptionId, so the name and the
                        // description of one info are found by two separate searches of the list.
                        var descriptionTranslationItem = translationItem?.TranslationList?.FirstOrDefault(
                            x => x?.Identifier == "A" + Id + "." + associationParameterInfo?.DescriptionId);

                        if (descriptionTranslationItem != null)
                        {
                            associationParameterInfo.SetDescriptionTranslationItem(descriptionTranslationItem);
                        }
                    }
                }
                // Address selector infos receive the same two lookups, keyed on their own NameId
                // and DescriptionId.
                if (recordSetTransitions?.ParameterAddressSelectorInfos != null)
                {
                    foreach (var parameterAddressSelectorInfo in recordSetTransitions.ParameterAddressSelectorInfos)
                    {
                        var nameTranslationItem = translationItem?.TranslationList?.FirstOrDefault(
                            x => x?.Identifier == "A" + Id + "." + parameterAddressSelectorInfo?.NameId);

                        if (nameTranslationItem != null)
                        {
                            parameterAddressSelectorInfo.SetNameTranslationItem(nameTranslationItem);
                        }

                        // Each lookup scans TranslationList from the start, so the work grows with
                        // the number of infos times the number of entries.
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
