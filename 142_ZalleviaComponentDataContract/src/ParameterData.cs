/*
 * Untyped base of parameter data, holding a name, attributes and an optional nested set of
 * children. Its virtual GetValue returns default and SetValue does nothing, so only
 * ParameterData<T> actually holds and converts a value.
 */
using System;
using System.Collections.Generic;
using Zallevia.Common.Contract;
using Zallevia.Plugin.Contract.Annotations;

namespace Zallevia.ComponentData.Contract
{
    [Serializable]
    [IgnoreType]
    public class ParameterData
    {
        public ParameterData()
        {
        }

        public ParameterData(string name)
        {
            Name = name;
        }

        /// <summary>
        /// Children stay null unless a sequence is given, and an empty sequence still creates an
        /// empty set.
        /// </summary>
        public ParameterData(string name, IEnumerable<ParameterData> children = null)
        {
            Name = name;
            if (children != null)
            {
                Children = new ParameterSetData(children);
            }
        }

        /// <summary>
        /// Copies the name and attributes, and builds Children only when the source reports that it
        /// has children.
        /// </summary>
        public ParameterData(IParameterBase source)
        {
            Name = source.Name;
            Attributes = source.Attributes;
            if (source.HasChildren)
            {
                Children = new ParameterSetData(source.Children);
            }
        }

        public virtual TValue GetValue<TValue>()
        {
            return default(TValue);
        }

        public virtual void SetValue<TValue>(TValue value)
        {
        }

        public string Name { get; set; }
        public ParameterAttributes Attributes { get; set; }

        public ParameterSetData Children { get; set; }
    }
}
