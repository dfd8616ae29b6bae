/*
 * Wraps one group of parameters that share a uint key and exposes each member as a
 * ParameterInstance for the Rockwell export. CreateParameterGrouping reads the data type of the
 * group's first parameter once and stores its bit width and channel flag, which every instance
 * reads back from its parent. Instances yields one instance for each index from 0 to Count - 1,
 * and each instance finds its parameter by instance number. GetParameterValue turns that
 * parameter's value into an int.
 */
using System.Collections.Generic;
using System.Linq;
using Zallevia.Commissioning.DataModel.Interfaces.Parameters.Parameter;
using Zallevia.Plugin.CPX_AP.Interfaces.Data.Extensions;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.EnumDefinition;
using System;

namespace Zallevia.Plugin.CPX_AP.Data.Export.Rockwell
{
    internal class ParameterGroup
    {
        public IGrouping<uint, IParameter> Grouping { get; }

        public int Count => this.Grouping.Count();

        public int TypeSizeInBit { get; }

        public bool IsChannelParameter { get; }

        private ParameterGroup(IGrouping<uint, IParameter> grouping, int typeSizeInBit, bool isChannelParameter)
        {
            this.Grouping = grouping;
            this.TypeSizeInBit = typeSizeInBit;
            this.IsChannelParameter = isChannelParameter;
        }

        /// <summary>
        /// First throws if the group is empty, and the bit size and channel flag of the first
        /// member then stand for the whole group.
        /// </summary>
        public static ParameterGroup CreateParameterGrouping(IGrouping<uint, IParameter> group)
        {
            var parameter = group.First();
            int typeSizeInBit = GetBitLengthOfParameterType(parameter);

            return new ParameterGroup(group, typeSizeInBit, parameter.IsChannelParameter());
        }

        private static int GetBitLengthOfParameterType(IParameter parameter)
        {
            IDataTypeDefinition parameterTypeDefinition = parameter.DataTypeDefinition;
            // A bool counts as 1 bit whatever BitCount says, and every other type uses BitCount,
            // so a type with BitCount 8 gives 8.
            return parameterTypeDefinition.Type == typeof(bool) ? 1 : (int)parameterTypeDefinition.BitCount;
        }

        public IEnumerable<ParameterInstance> Instances()
        {
            for (int instanceIndex = 0; instanceIndex < this.Count; instanceIndex++)
            {
                yield return new ParameterInstance(this, instanceIndex);
            }
        }

        public class ParameterInstance
        {
            private readonly ParameterGroup _parent;

            public ParameterInstance(ParameterGroup parent, int instanceIndex)
            {
                this._parent = parent;
                this.InstanceIndex = instanceIndex;
                // Exactly one member must have this instance number, or Single throws. The group's
                // instance numbers must therefore run from 0 to Count - 1 with no gaps and no
                // duplicates.
                this.Parameter = parent.Grouping.Single(x => x.GetInstanceNumber() == instanceIndex);
            }

            public int InstanceCount => this._parent.Count;

            public int InstanceIndex { get; }

            public IParameter Parameter { get; }

            public int TypeSizeInBit => this._parent.TypeSizeInBit;

            public bool IsChannelParameter => this._parent.IsChannelParameter;

            public int GetParameterValue()
            {
                // An enum parameter yields its entry's Index, so ObjectValue must then be an
                // EnumEntry or the cast throws.
                if (this.Parameter.DataTypeDefinition is IEnumDataTypeDefinition)
                {
                    return (int)((EnumEntry)this.Parameter.ObjectValue).Index;
                }

                // A bool gives 0 or 1 and a byte keeps its value, so true becomes 1 and byte 200
                // becomes 200. Any other value type reaches the throw.
                if (this.Parameter.ObjectValue is bool || this.Parameter.ObjectValue is byte)
                {
                    return Convert.ToInt32(this.Parameter.ObjectValue);
                }

                throw new NotSupportedException("Unsupported parameter value type.");
            }
        }
    }
}
