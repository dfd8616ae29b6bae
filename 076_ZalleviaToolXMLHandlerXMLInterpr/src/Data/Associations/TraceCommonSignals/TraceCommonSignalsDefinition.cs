using System.Collections.Generic;
using System.Linq;
using Zallevia.Tool.XMLHandler.XMLInterpreter.XMLInterpreterBase.Associations;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.XMLHandler.XMLInterpreter.Data.Associations.TraceCommonSignals
{
    /// <summary>
    /// The list of data ids offered as common trace signals, with an optional display name.
    /// </summary>
    public class TraceCommonSignalsDefinition : Association
    {
        private AssociationTranslationItem _nameTranslationItem;

        public TraceCommonSignalsDefinition(uint id, uint nameId, string xmlName, List<uint> dataIds, FileSourceEnum fileSourceEnum)
            : base(id, fileSourceEnum)
        {
            NameId = nameId;
            XmlName = xmlName;
            DataIds = dataIds ?? new List<uint>();
            OriginalDataIds = DataIds.ToList();
        }

        public uint NameId { get; }

        public string XmlName { get; }

        public List<uint> DataIds { get; private set; }

        public List<uint> OriginalDataIds { get; }

        // The name the drives logic shows as the group of the common trace signals.
        public string CategoryName => Name;

        public override string Name => _nameTranslationItem?.Value ?? XmlName ?? TraceSignalCommonListDescriptionInterpreterBase.AssociationName;

        public override void Reset()
        {
            DataIds = OriginalDataIds.ToList();
        }

        public override void SetTranslationItem(AssociationDefinitionTranslationItem translationItem)
        {
            _nameTranslationItem = translationItem?.TranslationList?.FirstOrDefault(x => x?.Identifier == "A" + Id + "." + NameId) ?? _nameTranslationItem;
        }
    }
}
