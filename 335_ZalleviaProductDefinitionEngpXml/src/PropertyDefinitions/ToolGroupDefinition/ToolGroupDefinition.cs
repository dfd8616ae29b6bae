/*
 * Holds a tool group's numeric id and localized name, both fixed at construction. Equality against
 * any property definition and the hash both use only the id, so two groups with the same id but
 * different names compare equal.
 */
using System;
using Zallevia.Commissioning.Common;
using Zallevia.ProductDefinition.EngpXmlHandling.Interfaces;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions;
using TypeLocalizedString = Zallevia.Commissioning.Common.Interfaces.Types.LocalizedString;

namespace Zallevia.ProductDefinition.EngpXmlHandling.PropertyDefinitions.ToolGroupDefinition
{
    internal class ToolGroupDefinition : ObservableBase, IToolGroupDefinition
    {
        public ToolGroupDefinition(uint id, TypeLocalizedString name)
        {
            Id = id;
            Name = name;
        }

        public uint Id { get; }

        public TypeLocalizedString Name { get; }

        public bool Equals(IPropertyDefinition other)
        {
            // The comparison lifts to uint?, so a null or non-tool-group argument yields null and
            // the result is false.
            return Id == (other as IToolGroupDefinition)?.Id;
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as IPropertyDefinition);
        }

        public override int GetHashCode()
        {
            return HashCode.Combine(Id);
        }

        public override string ToString()
        {
            // Shows the localized text followed by the id in parentheses; for example, id 7 with
            // value "Drill" gives "Drill (7)".
            return $"{Name.Value} ({Id})";
        }
    }
}
