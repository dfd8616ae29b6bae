using Zallevia.Tool.XMLHandler.XMLInterpreter.Data.Associations.RecordSetGrouping;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.XMLHandler.XMLInterpreter.Data.Associations
{
    /// <summary>
    /// One association of a device file (record sets, transitions, groups, trace signals), with its file origin.
    /// </summary>
    public abstract class Association : FileInfoWrapper
    {
        protected Association(uint id, FileSourceEnum fileSourceEnum)
            : base(fileSourceEnum)
        {
            Id = id;
        }

        protected Association(uint id, bool? isInDefault, bool? isInOptional, bool? isInFirmware, bool hasHardConflict)
            : base(isInDefault, isInOptional, isInFirmware, hasHardConflict)
        {
            Id = id;
        }

        public uint Id { get; }

        public abstract string Name { get; }

        /// <summary>
        /// Goes back to the entries read from the file, undoing merges.
        /// </summary>
        public abstract void Reset();

        public abstract void SetTranslationItem(AssociationDefinitionTranslationItem translationItem);
    }

    public static class AssociationTranslationItemExtensions
    {
        /// <summary>
        /// Hands the translation of one entry to that entry.
        /// </summary>
        public static void SetSubSharedTranItem(this AssociationTranslationItem translationItem, RecordSetGroup recordSetGroup)
        {
            recordSetGroup?.SetTranslationItem(translationItem);
        }
    }
}
