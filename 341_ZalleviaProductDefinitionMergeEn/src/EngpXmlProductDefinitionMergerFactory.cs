/*
 * Builds the default merger list in a fixed order. A tool group merger comes first. Then each base
 * default merger follows in base order, with role and parameter mergers swapped for their EngpXml
 * counterparts. An association merger comes last.
 */
using System.Collections.Generic;
using Zallevia.ProductDefinition.EngpXmlHandling.ProductProperties;
using Zallevia.ProductDefinition.Interfaces.ProductProperties;
using Zallevia.ProductDefinition.Merge.EngpXmlHandling.Merger;
using Zallevia.ProductDefinition.Merge.Interfaces.Merger;
using JetBrains.Annotations;

namespace Zallevia.ProductDefinition.Merge.EngpXmlHandling
{
    public class EngpXmlProductDefinitionMergerFactory : ProductDefinitionMergerFactory
    {
        public EngpXmlProductDefinitionMergerFactory()
        {
            var mergers = new List<IProductPropertyMerger> {new ToolGroupMerger()};

            // base.DefaultMergers reads the base implementation, so this loop does not see the
            // list that is still being built.
            foreach (var m in base.DefaultMergers)
            {
                // IsAssignableFrom also catches merge interfaces that derive from the role
                // interface, and those are replaced as well.
                if (typeof(IProductPropertyRoleDefinitions).IsAssignableFrom(m.PropertyDefinitionMergeInterfaceType))
                {
                    mergers.Add(new EngpXmlRoleMerger());
                }
                else if (typeof(IProductPropertyParameterDefinitions).IsAssignableFrom(m.PropertyDefinitionMergeInterfaceType))
                {
                    mergers.Add(new EngpXmlParameterMerger());
                }
                else
                {
                    mergers.Add(m);
                }
            }

            mergers.Add(new AssociationMerger());
            // The override is get-only, so this constructor assignment is its only value.
            DefaultMergers = mergers;
        }

        [ItemNotNull]
        [NotNull]
        public override System.Collections.Generic.IEnumerable<IProductPropertyMerger> DefaultMergers { get; }
    }
}
