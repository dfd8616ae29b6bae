/*
 * Takes a snapshot of one parameter for the comparison view. At construction it copies the name,
 * address, project and online value texts, units and flags into plain properties, so the entry can
 * be serialized without keeping the parameter. Enum values are split into a name text and an index
 * text, and other values are formatted through the project or online item. The value type is
 * stored as an assembly-qualified name and turned back into a Type on each read.
 */
using Zallevia.Commissioning.Common;
using Zallevia.Commissioning.Common.Interfaces.Types;
using Zallevia.Commissioning.Common.UI.WPF.Interfaces.Controls.ListGroupingBaseControl.Headers;
using Zallevia.Commissioning.DataModel.Interfaces.Parameters.Parameter;
using Zallevia.Commissioning.DataModel.Parameters.Parameter;
using Zallevia.Commissioning.PlugInEssentials.Interfaces.DataModel;
using Zallevia.Commissioning.PlugInEssentials.Interfaces.Localization;
using Zallevia.Plugin.Contract.Annotations;
using Zallevia.ProductDefinition.Interfaces;
using Zallevia.ProductDefinition.Interfaces.Addresses;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.EnumDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.PhysicalQuantityDefinition;
using Zallevia.ProductDefinition.Merge.Interfaces.MergedDefinitions;
using System;

namespace Zallevia.Commissioning.PlugInEssentials.UI.WPF.DataModel.Models
{
    [Serializable]
    [IgnoreType]
    public class SerializableParameterComparisonEntry : ObservableBase, IParameterComparisonEntry, IsHeaderContentMarker
    {
        /// <summary>
        /// Every read of parameter is null-guarded, so a null parameter yields an entry with null
        /// texts and false flags, while the header is still stored.
        /// </summary>
        public SerializableParameterComparisonEntry(IParameter parameter, IPhysicalUnitDefinition onlinePhysicalUnitDefinition, IListGroupingControlHeader header)
        {
            Header = header;
            // A string is kept instead of a Type so the entry stays serializable; ValueType
            // resolves it again.
            _valueTypeText = parameter?.ValueType?.AssemblyQualifiedName;
            IsNotInHighestPriorityDefinition = parameter is IMergeResult { IsNotInHighestPriorityDefinition: true };
            Address = parameter?.ParameterAddress;
            Name = parameter?.Name.Value;
            // For enum values, the text shows the entry name and the bracket text shows its index,
            // for example name text plus "3".
            if (parameter?.ProjectValue is EnumEntry projectValueEnumEntry)
            {
                ProjectValueText = projectValueEnumEntry.Name.Value;
                ProjectValueEnumBracketText = projectValueEnumEntry.Index.ToString();
            }
            else
                ProjectValueText = parameter?.ProjectItem?.GetBindableValueTextWithFalseUnitDefinition(parameter.SelectedPhysicalUnitDefinition);

            // Parameters missing from the highest-priority definition show the localized "not
            // supported" text as the online value, and their online bracket text stays null.
            if (parameter is { IsNotInHighestPriorityDefinition : true })
                OnlineValueText = LocalizedTexts.NotSupported;
            else
            {
                if (parameter?.OnlineValue is EnumEntry onlineValueEnumEntry)
                {
                    OnlineValueText = onlineValueEnumEntry.Name.Value;
                    OnlineValueEnumBracketText = onlineValueEnumEntry.Index.ToString();
                }
                else
                    OnlineValueText = parameter?.OnlineItem?.GetBindableValueTextWithFalseUnitDefinition(onlinePhysicalUnitDefinition);
            }

            // A long or ulong parameter whose unit symbol is "m" is shown in "mm"; for example, a
            // long value with unit m displays unit "mm", while a double with unit m keeps "m".
            if (parameter?.SelectedPhysicalUnitDefinition?.Symbol == (LocalizedString)"m" && (parameter?.ValueType == typeof(long) || parameter?.ValueType == typeof(ulong)))
                ProjectUnit = "mm";
            else
                ProjectUnit = parameter?.SelectedPhysicalUnitDefinition?.Symbol.Value;

            // The online unit prefers the online unit definition and falls back to the parameter's
            // selected unit, and it uses the same "mm" rule for integer types.
            if ((onlinePhysicalUnitDefinition?.Symbol ?? parameter?.SelectedPhysicalUnitDefinition?.Symbol) == (LocalizedString)"m" && (parameter?.ValueType == typeof(long) || parameter?.ValueType == typeof(ulong)))
                OnlineUnit = "mm";
            else
                OnlineUnit = (onlinePhysicalUnitDefinition?.Symbol ?? parameter?.SelectedPhysicalUnitDefinition?.Symbol)?.Value;

            // This is false when there is no parameter or no advanced safety definition.
            IsSafetyParameter = parameter?.GetAdvancedSafetyParameterDefinition()?.isAdvancedSafetyParameterDefinition ?? false;

            ActiveValueIsDifferent = parameter?.ActiveValueIsDifferent;
        }

        /// <summary>
        /// Formatter deserialization does not run field initializers, so after deserialization this
        /// field is false, not true.
        /// </summary>
        [NonSerialized]
        private bool _isExpanded = true;

        /// <summary>
        /// Entries are always data rows, never group headers.
        /// </summary>
        public bool IsHeader => false;

        private string _valueTypeText;

        public bool IsExpanded
        {
            get { return _isExpanded; }
            set
            {
                if (_isExpanded == value)
                    return;

                _isExpanded = value;
                OnPropertyChanged();
            }
        }

        public bool ShowNotification => false;

        public IListGroupingControlHeader Header { get; private set; }

        public bool IsSafetyParameter { get; set; }

        public bool? ActiveValueIsDifferent { get; set; }

        public bool IsNotInHighestPriorityDefinition { get; set; }

        public IParameterAddress Address { get; set; }

        public string Name { get; set; }

        public Type ValueType
        {
            get
            {
                try
                {
                    // Type.GetType returns null for an unresolvable name and throws on a null
                    // name; the catch turns any failure into null.
                    return Type.GetType(_valueTypeText);
                }
                catch
                {
                    return null;
                }
            }
        }

        public string ProjectValueText { get; set; }

        public string ProjectValueEnumBracketText { get; set; }

        public string ProjectUnit { get; set; }

        public string OnlineValueText { get; set; }

        public string OnlineValueEnumBracketText { get; set; }

        public string OnlineUnit { get; set; }

        /// <inheritdoc />
        protected override void DisposeManaged()
        {
            base.DisposeManaged();
            // Clearing the copied texts and flags releases the snapshot data after the base
            // disposal has run.
            OnlineUnit = null;
            OnlineValueText = null;
            ProjectUnit = null;
            ProjectValueText = null;
            _valueTypeText = null;
            Name = null;
            Address = null;
            IsNotInHighestPriorityDefinition = false;
            ActiveValueIsDifferent = null;
            IsSafetyParameter = false;
            _valueTypeText = null;
            Header = null;
        }
    }
}
