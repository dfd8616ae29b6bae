/*
 * Holds a tool group definition as a fixed Id and localized name, with equality and hashing based
 * on the Id alone.
 */
using Zallevia.Commissioning.Common;
using Zallevia.Commissioning.Common.Interfaces.Types;
using Zallevia.ProductDefinition.EngpXmlHandling.Interfaces;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions;

namespace Zallevia.ProductDefinition.EngpXmlHandling.GeneratorClasses
{
    public class GeneratorToolGroupDefinition : ObservableBase, IToolGroupDefinition
    {
        public GeneratorToolGroupDefinition(uint id, LocalizedString name)
        {
            Id = id;
            Name = name;
        }

        public uint Id { get; }

        public LocalizedString Name { get; }

        /// <summary>
        /// Names are ignored, so equal Ids are equal. Null or a non-tool-group definition yields a
        /// null Id, which never equals Id, so the result is false.
        /// </summary>
        public virtual bool Equals(IPropertyDefinition other) => (other as IToolGroupDefinition)?.Id == Id;

        public override bool Equals(object obj) => Equals(obj as IPropertyDefinition);

        public override int GetHashCode() => HashCode.Combine(Id);

        /// <summary>
        /// A name value "Drills" with Id 7 gives "Drills (7)".
        /// </summary>
        public override string ToString() => $"{Name.Value} ({Id})";
    }
}
