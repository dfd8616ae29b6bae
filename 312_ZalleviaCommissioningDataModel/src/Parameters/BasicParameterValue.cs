using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text.RegularExpressions;
using Zallevia.Commissioning.Common.Interfaces.Types;
using Zallevia.Commissioning.DataModel.Interfaces;
using Zallevia.Commissioning.DataModel.Interfaces.DataModel;
using Zallevia.Commissioning.DataModel.Interfaces.Parameters;
using Zallevia.Commissioning.DataModel.Localization;
using Zallevia.Commissioning.DataModel.Parameters.ParameterValueBase;
using Zallevia.ProductDefinition.Interfaces;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.EnumDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.PhysicalQuantityDefinition;

namespace Zallevia.Commissioning.DataModel.Parameters
{
    /// <summary>
    /// Implements a basic parameter value
    /// </summary>
    /// <typeparam name="TType">Type of value this parameter uses</typeparam>
    [Obsolete("Please use TransientDefinitionFreeParameter instances instead.")]
    public class BasicParameterValue<TType> : ParameterValueBase<TType>, IBasicParameterValue
    {
        private readonly IEnumerable _legalPossibilities;

        /// <summary>
        /// Constructor saving some basic values
        /// </summary>
        /// <param name="legalPossibilities">Enumerable of possible such legal values for this parameter. Set it to
        /// null if you have no better idea but letting it find the All-Possibles by itself.</param>
        /// <param name="value">Initial value</param>
        /// <param name="@default">Default value</param>
        /// <param name="name">Name of this parameter</param>
        /// <param name="description">Description of this parameter</param>
        /// <param name="physicalQuantityDefinition">Physical quantity definition, used for Unit-Values</param>
        /// <param name="selectedPhysicalUnitDefinition">Preferred unit to use, set to PhysicalUnitDefinitions.emptyStandardInstance for non-Unit-Values or the likes</param>
        public BasicParameterValue(IEnumerable legalPossibilities, IDataTypeDefinition dataTypeDefinition, TType value, TType @default, string name, string description, IPhysicalQuantityDefinition physicalQuantityDefinition = null, IPhysicalUnitDefinition extremaPhysicalUnitDefinition = null, IPhysicalUnitDefinition selectedPhysicalUnitDefinition = null, string addressString = null, bool isUserWritable = true)
            : base(null)
        {
            _legalPossibilities = legalPossibilities;
            DataTypeDefinition = dataTypeDefinition;
            Name = (LocalizedString)name;
            Value = value;
            Default = @default;
            Description = (LocalizedString)description;
            PhysicalQuantityDefinition = physicalQuantityDefinition;
            DefaultPhysicalUnitDefinition = extremaPhysicalUnitDefinition;
            SelectedPhysicalUnitDefinition = selectedPhysicalUnitDefinition;
            AddressString = addressString;
            IsUserWritable = isUserWritable;
            ApplyValueToBindableValueText();
            Validate();
        }

        public override Guid DataModelId => Guid.Empty;

        public override Type ValueType => typeof(TType);

        public override uint? MaxStringLength
        {
            get
            {
                if (ValueType != typeof(string))
                {
                    return null;
                }

                return uint.MaxValue;
            }
        }

        protected override IEnumerable GetContainerLegalPossibilities()
        {
            return _legalPossibilities ?? GetContainerAllPossibilities();
        }

        protected override IEnumerable GetContainerAllPossibilities()
        {
            return (DataTypeDefinition as IEnumDataTypeDefinition)?.EnumEntries;
        }

        protected override bool SearchText(string searchText, Regex regex)
        {
            return false;
        }
        public override LocalizedString Name { get; }
        public override LocalizedString ShortName => Name;
        public override LocalizedString Description { get; }
        public override bool IsReadable => true;
        public override bool IsWritable => true;
        public override bool IsUserReadable => true;
        public override bool IsUserWritable { get; }
        public override IPhysicalUnitDefinition DefaultPhysicalUnitDefinition { get; }
        public override IPhysicalQuantityDefinition PhysicalQuantityDefinition { get; }
        public override string AddressString { get; }
        public override TType Default { get; }
        public override TType Maximum => Knowledge.GetTypeMaximumValue(LegalPossibilities);
        public override TType Minimum => Knowledge.GetTypeMinimumValue(LegalPossibilities);
        public override IDataTypeDefinition DataTypeDefinition { get; }
        public override IDataTypeDefinition SelectedUnionDataTypeDefinition { get; set; }
    }

    /// <summary>
    /// Basic parameter value with some BindableValueText extra feature added.
    /// </summary>
    [Obsolete("Please use TransientDefinitionFreeParameter instances instead.")]
    public class TextEmptyErrorBasicParameterValue : BasicParameterValue<string>
    {
        /// <summary>
        /// Constructor saving some basic values
        /// </summary>
        /// <param name="value">Initial value</param>
        /// <param name="@default">Default value</param>
        /// <param name="name">Name of this parameter</param>
        /// <param name="description">Description of this parameter</param>
        public TextEmptyErrorBasicParameterValue(IDataTypeDefinition dataTypeDefinition, string value, string @default, string name, string description, string addressString, bool isUserWritable = true)
         : base(null, dataTypeDefinition, value, @default, name, description, null, null, null, addressString, isUserWritable)
        {
        }

        protected override (bool HasErrors, bool HasWarnings) CheckBindableValueForImplementationSpecifics(string bindableValueText)
        {
            var retval = base.CheckBindableValueForImplementationSpecifics(bindableValueText);
            bool checkRetVal = retval.HasErrors;
            if (string.IsNullOrWhiteSpace(bindableValueText))
                checkRetVal = true;
            return (checkRetVal, retval.HasWarnings);
        }
    }
}
