/*
 * Reads typed settings from a method definition's additional attribute list: its tool group and
 * its execute roles of this XML format. Each method takes the first attribute of the wanted type
 * and ignores any later ones of that type. Null propagation gives null as soon as the definition,
 * the list, the attribute or its value is missing.
 */
using System.Collections.Generic;
using System.Linq;
using Zallevia.ProductDefinition.EngpXmlHandling.Interfaces;
using Zallevia.ProductDefinition.EngpXmlHandling.PropertyDefinitions.AdditionalAttributes;
using Zallevia.ProductDefinition.EngpXmlHandling.PropertyDefinitions.RoleDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.MethodDefinition;
using Zallevia.ProductDefinition.PropertyDefinitions.AdditionalAttributes;

namespace Zallevia.ProductDefinition.EngpXmlHandling.PropertyDefinitions.MethodDefinition
{
  public static class MethodDefinitionExtensions
  {
    public static IToolGroupDefinition GetToolGroupDefinition(this IMethodDefinition methodDefinition)
    {
      return methodDefinition?.AdditionalPropertyDefinitionAttributes?.OfType<ToolGroupDefinitionAttribute>().FirstOrDefault()?.ToolGroupDefinition;
    }

    public static IEnumerable<IEngpXmlRoleDefinition> GetEngpXmlExecuteRoles(this IMethodDefinition methodDefinition)
    {
      // OfType drops roles that do not implement IEngpXmlRoleDefinition, so the result can be
      // empty even when execute roles are set.
      return methodDefinition?.AdditionalPropertyDefinitionAttributes?.OfType<ExecuteRoleRestrictionDefinitionAttribute>().FirstOrDefault()?.ExecuteRoles?.OfType<IEngpXmlRoleDefinition>();
    }
  }
}
