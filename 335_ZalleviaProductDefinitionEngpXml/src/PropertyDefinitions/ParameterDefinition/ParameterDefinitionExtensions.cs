/*
 * Reads typed settings from a parameter definition's additional attribute list: write and read
 * roles, tool group, structure CRC byte arrays and location groups. Each method takes the first
 * attribute of the requested type, so later attributes of the same type are ignored. Null
 * propagation returns null as soon as the definition, the list, the attribute or its value is
 * missing.
 */
using System.Collections.Generic;
using System.Linq;
using Zallevia.ProductDefinition.EngpXmlHandling.Interfaces;
using Zallevia.ProductDefinition.EngpXmlHandling.PropertyDefinitions.AdditionalAttributes;
using Zallevia.ProductDefinition.EngpXmlHandling.PropertyDefinitions.LocationGroupDefinition;
using Zallevia.ProductDefinition.EngpXmlHandling.PropertyDefinitions.ParameterDefinition.AdditionalAttributes;
using Zallevia.ProductDefinition.EngpXmlHandling.PropertyDefinitions.RoleDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ParameterDefinition;
using Zallevia.ProductDefinition.PropertyDefinitions.AdditionalAttributes;

namespace Zallevia.ProductDefinition.EngpXmlHandling.PropertyDefinitions.ParameterDefinition
{
  public static class ParameterDefinitionExtensions
  {
    public static IEnumerable<IEngpXmlRoleDefinition> GetEngpXmlWriteRoles(this IParameterDefinition parameterDefinition)
    {
      // OfType keeps only roles of this XML format and skips the others without error, so the
      // result can be empty even when write roles are set.
      return parameterDefinition?.AdditionalPropertyDefinitionAttributes?.OfType<WriteRoleRestrictionDefinitionAttribute>().FirstOrDefault()?.WriteRoles?.OfType<IEngpXmlRoleDefinition>();
    }


    public static IEnumerable<IEngpXmlRoleDefinition> GetEngpXmlReadRoles(this IParameterDefinition parameterDefinition)
    {
      return parameterDefinition?.AdditionalPropertyDefinitionAttributes?.OfType<ReadRoleRestrictionDefinitionAttribute>().FirstOrDefault()?.ReadRoles?.OfType<IEngpXmlRoleDefinition>();
    }


    public static IToolGroupDefinition GetToolGroupDefinition(this IParameterDefinition parameterDefinition)
    {
      return parameterDefinition?.AdditionalPropertyDefinitionAttributes?.OfType<ToolGroupDefinitionAttribute>().FirstOrDefault()?.ToolGroupDefinition;
    }


    /// <summary>
    /// Unlike the other methods, this returns the attribute itself rather than one of its
    /// properties.
    /// </summary>
    public static StructureCrcByteArraysDefinitionAttribute GetStructureCrcByteArraysDefinition(this IParameterDefinition parameterDefinition)
    {
      return parameterDefinition?.AdditionalPropertyDefinitionAttributes?.OfType<StructureCrcByteArraysDefinitionAttribute>().FirstOrDefault();
    }

    public static IEnumerable<ILocationGroupDefinition> GetLocationGroupDefinition(this IParameterDefinition parameterDefinition)
    {
      return parameterDefinition?.AdditionalPropertyDefinitionAttributes?.OfType<LocationGroupDefinitionsAttribute>().FirstOrDefault()?.LocationGroupDefinitions;
    }
  }
}
