using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.RoleDefinition;

namespace Zallevia.ProductDefinition.Merge.Interfaces.MergedDefinitions
{
    // Implemented by Zallevia.ProductDefinition.Merge's MergedRoleDefinition, a merged property definition that is read
    // as a role.

    public interface IMergedRoleDefinition : IMergedPropertyDefinition, IRoleDefinition
    {
    }
}
