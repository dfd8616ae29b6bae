/*
 * Abstract base for association definitions that keeps an id and a name fixed at construction and
 * defines equality by name alone, so instances with different ids but the same name compare equal.
 * Equals(object) funnels into the virtual Equals(IPropertyDefinition), and GetHashCode hashes that
 * same Name.
 */
using Zallevia.Commissioning.Common;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.AssociationDefinition;
using System.Diagnostics.CodeAnalysis;

namespace Zallevia.ProductDefinition.EngpXmlHandling.PropertyDefinitions.AssociationDefinition
{
    [SuppressMessage("Style", "IDE0046:Use conditional expression for return", Justification = "More readable.")]
    internal abstract class AssociationDefinition : ObservableBase, IAssociationDefinition
    {
        protected AssociationDefinition(uint id, string name)
        {
            Id = id;
            Name = name;
        }

        public uint Id { get; }

        public string Name { get; }

        /// <summary>
        /// A null other, or one that isn't an IAssociationDefinition, yields a null name, which
        /// differs from any non-null Name and gives false.
        /// </summary>
        public virtual bool Equals(IPropertyDefinition other)
        {
            if (Name != (other as IAssociationDefinition)?.Name)
            {
                return false;
            }

            return true;
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as IPropertyDefinition);
        }

        public override int GetHashCode()
        {
            return HashCode.Combine(Name);
        }
    }
}
