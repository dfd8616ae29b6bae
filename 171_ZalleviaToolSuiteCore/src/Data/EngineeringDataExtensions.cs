/*
 * Helpers that treat an EngineeringAttribute array as keyed by Id, for replacing or appending one
 * attribute and for looking one up.
 */
using Zallevia.EngineeringData.Contract;
using System;
using System.Linq;

namespace Zallevia.ToolSuite.Core.Data
{ 
    public static class EngineeringDataExtensions
    {
        public static EngineeringAttribute[] SetAttributeById(this EngineeringAttribute[] attributes, EngineeringAttribute attribute)
        {
            if (attributes == null)
            {
                return new[] { attribute };
            }

            // Only the first entry with a matching Id is replaced, inside the caller's array,
            // which is then returned as is. When nothing matches, a new and longer array is
            // returned, so callers must keep the return value.
            for (int i = 0; i < attributes.Length; i++)
            {
                if (attributes[i].Id == attribute.Id)
                {
                    attributes[i] = attribute;
                    return attributes;
                }
            }
            return attributes.Append(attribute).ToArray();
        }

        public static EngineeringAttribute? GetAttributeById(this EngineeringAttribute[] attributes, Guid id)
        {
            if (attributes == null)
            {
                return null;
            }

            return attributes.FirstOrDefault(a => a.Id == id);
        }
    }
}
