using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.RoleDefinition;

namespace Zallevia.ProductDefinition.Merge.Interfaces.MergedDefinitions
{
    // Declared nowhere in the checkout; written from Zallevia.ProductDefinition.Merge's MergedRoleDefinition, a
    // merged property definition that is read as a role.

    public interface IMergedRoleDefinition : IMergedPropertyDefinition, IRoleDefinition
    {
    }
}
