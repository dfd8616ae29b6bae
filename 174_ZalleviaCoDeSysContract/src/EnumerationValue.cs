/*
 * Immutable triple for one enumeration entry: identifier, name shown to users and description.
 * ParameterData and ValueRef hold it as an optional value.
 */
using System;

namespace Zallevia.CoDeSys.Contract
{
    [Serializable]
    public struct EnumerationValue
    {
        public EnumerationValue(string identifier, string visibleName, string description)
        {
            Identifier = identifier;
            VisibleName = visibleName;
            Description = description;
        }

        public string Identifier { get; }

        public string VisibleName { get; }

        public string Description { get; }
    }
}
