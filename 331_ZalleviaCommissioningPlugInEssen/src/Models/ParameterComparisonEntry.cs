/*
 * Presents one parameter as a row in a grouped comparison list, turning its project and online
 * values, units and enum indices into display text. The constructor takes the parameter's selected
 * unit as the project unit and uses the given online unit, falling back to the project unit when
 * none is passed. Each display property reads through the private Parameter property and yields
 * null or false once that is null, which is what disposal sets. Expansion is the only publicly
 * settable state.
 */
using System;
using System.Diagnostics;
using System.Windows;
using Zallevia.Commissioning.Common;
using Zallevia.Commissioning.Common.UI.WPF.Interfaces.Controls.ListGroupingBaseControl.Headers;
using Zallevia.Commissioning.DataModel.Interfaces.Parameters.Parameter;
using Zallevia.Commissioning.PlugInEssentials.Interfaces.DataModel;
using Zallevia.Commissioning.PlugInEssentials.Interfaces.Localization;
using Zallevia.ProductDefinition.Interfaces.Addresses;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.EnumDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.PhysicalQuantityDefinition;
using Zallevia.Commissioning.DataModel.Parameters.Parameter;

namespace Zallevia.Commissioning.PlugInEssentials.UI.WPF.DataModel.Models
{
    [DebuggerDisplay(
        "<ParameterComparisonEntry> {Address}, {Name}: " +
        "OnlineValue = {OnlineValueText}, " +
        "ProjectValue = {ProjectValueText}")]
    public sealed class ParameterComparisonEntry : ObservableBase, IParameterComparisonEntry
    {
        private IParameter _parameter;
        private IPhysicalUnitDefinition _projectPhysicalUnitDefinition;
        private IPhysicalUnitDefinition _onlinePhysicalUnitDefinition;
        /// <summary>
        /// Passes null as the online unit, so both the project and online sides are formatted in
        /// the parameter's selected unit.
        /// </summary>
        public ParameterComparisonEntry(IParameter parameter, IListGroupingControlHeader header)
            : this(parameter, null, header)
        {
        }

        /// <summary>
        /// Rows start expanded.
        /// </summary>
        private bool _isExpanded = true;

        public ParameterComparisonEntry(IParameter parameter,
                                        IPhysicalUnitDefinition onlinePhysicalUnitDefinition,
                                        IListGroupingControlHeader header )
        {
            Parameter = parameter;
            ProjectPhysicalUnitDefinition = parameter?.SelectedPhysicalUnitDefinition;
            // For example, with no online unit given, online values use the same unit definition
            // as project values.
            OnlinePhysicalUnitDefinition = onlinePhysicalUnitDefinition ?? ProjectPhysicalUnitDefinition;
            Header = header;
        }

        private IPhysicalUnitDefinition OnlinePhysicalUnitDefinition
        {
            get => _onlinePhysicalUnitDefinition;
            set
            {
                _onlinePhysicalUnitDefinition = value;
                OnPropertyChanged();
            }
        }

        private IPhysicalUnitDefinition ProjectPhysicalUnitDefinition
        {
            get => _projectPhysicalUnitDefinition;
            set
            {
                _projectPhysicalUnitDefinition = value;
                OnPropertyChanged();
            }
        }

        private IParameter Parameter
        {
            get => _parameter;
            set
            {
                _parameter = value;
                OnPropertyChanged();
            }
        }


        public bool IsHeader => false;

        public IListGroupingControlHeader Header { get; private set; }



        public bool IsExpanded
        {
            get => _isExpanded;
            set
            {
                // The equality check keeps repeated sets of the same value from raising
                // PropertyChanged.
                if (_isExpanded == value) return;
                _isExpanded = value;
                OnPropertyChanged();
            }
        }

        public bool ShowNotification => false;

        public Type ValueType => Parameter?.ValueType;

        public bool IsNotInHighestPriorityDefinition => Parameter?.IsNotInHighestPriorityDefinition ?? false;

        public IParameterAddress Address => Parameter?.ParameterAddress;

        public string ProjectValueText
        {
            get
            {
                // Enum values show the entry's name. Any other value is formatted by the project
                // item with the project unit, giving null if the parameter or its project item is
                // null.
                if (Parameter?.ProjectValue is EnumEntry enumEntry) return enumEntry.Name.Value;
                return Parameter?.ProjectItem?.GetBindableValueTextWithFalseUnitDefinition(ProjectPhysicalUnitDefinition);
            }
        }

        public string OnlineValueText
        {
            get
            {
                // A parameter flagged as not in the highest-priority definition shows the
                // localized not-supported text. This check runs before the enum and formatting
                // cases, so no online value is read for it.
                if (IsNotInHighestPriorityDefinition)
                    return LocalizedTexts.NotSupported;
                if (Parameter?.OnlineValue is EnumEntry enumEntry) return enumEntry.Name.Value;
                return Parameter?.OnlineItem?.GetBindableValueTextWithFalseUnitDefinition(OnlinePhysicalUnitDefinition);
            }
        }

        public string ProjectValueEnumBracketText
        {
            get
            {
                // Gives the enum entry's index as text. It is null for non-enum values or when the
                // parameter is null.
                if (Parameter?.ProjectValue is EnumEntry enumEntry) return enumEntry.Index.ToString();
                return null;
            }
        }

        public string OnlineValueEnumBracketText
        {
            get
            {
                if (Parameter?.OnlineValue is EnumEntry enumEntry) return enumEntry.Index.ToString();
                return null;
            }
        }

        public string Name => Parameter?.Name.Value;

        public string ProjectUnit
        {
            get
            {
                var orgUnit = ProjectPhysicalUnitDefinition?.Symbol.Value;
                // The symbol "m" is reported as "mm" when the value type is long or ulong. For
                // example, a long parameter with unit "m" shows "mm", while a double with "m"
                // keeps "m".
                if (orgUnit == "m" && (Parameter?.ValueType == typeof(long) || Parameter?.ValueType == typeof(ulong)))
                {
                    return "mm";
                }
                return orgUnit;
            }
        }

        public string OnlineUnit
        {
            get
            {
                var orgUnit = OnlinePhysicalUnitDefinition?.Symbol.Value;
                // Same "m" to "mm" rule as the project unit, applied to the online unit
                // definition.
                if (orgUnit == "m" && (Parameter?.ValueType == typeof(long) || Parameter?.ValueType == typeof(ulong)))
                {
                    return "mm";
                }
                return orgUnit;
            }
        }

        /// <summary>
        /// False when the parameter or its advanced safety definition is null.
        /// </summary>
        public bool IsSafetyParameter => Parameter?.GetAdvancedSafetyParameterDefinition()?.isAdvancedSafetyParameterDefinition ?? false;

        /// <summary>
        /// Null when the parameter is null; otherwise the parameter's own tri-state value is passed
        /// through.
        /// </summary>
        public bool? ActiveValueIsDifferent => Parameter?.ActiveValueIsDifferent;



        /// <inheritdoc />
        protected override void DisposeManaged()
        {
            // Base disposal runs first. Then the references are released, and each of the three
            // private setters raises a change notification under its own property name.
            base.DisposeManaged();

            Parameter = null;
            ProjectPhysicalUnitDefinition = null;
            OnlinePhysicalUnitDefinition = null;
            Header = null;
        }
    }
}
