/*
 * One sub-element's identifier with its default, min, max and current values as strings, plus an
 * optional enumeration entry. ParameterData collects these in SubElementValues.
 */
using System;
using Zallevia.Plugin.Contract.Annotations;

namespace Zallevia.CoDeSys.Contract.Parameter
{
    /// <summary>
    /// Reference to a parameter value
    /// </summary>
    [Serializable, IgnoreType]
    public class ValueRef
    {
        public string Identifier { get; set; }
        public string DefaultValue { get; set; }
        public string MinValue { get; set; }
        public string MaxValue { get; set; }
        public string Value { get; set; }
        public EnumerationValue? EnumerationValue { get; set; }
    }
}
