using System;
using System.Globalization;
using Zallevia.Commissioning.Common;
using Zallevia.Commissioning.Common.EventArgs;
using Zallevia.Commissioning.Common.Extensions;
using Zallevia.Commissioning.Common.UI.WPF.Controls.ListGroupingBaseControl.Headers;
using Zallevia.Commissioning.Common.UI.WPF.Interfaces.Controls.ListGroupingBaseControl.Headers;
using Zallevia.Commissioning.DataModel.DataSerialization.CopyPaste.Dedicated.Interfaces;
using Zallevia.Commissioning.DataModel.DataSerialization.CopyPaste.Dedicated.V1_0.Data;
using Zallevia.Commissioning.DataModel.Interfaces.DataModel;
using Zallevia.Commissioning.DataModel.Interfaces.Parameters.Parameter;
using Zallevia.Commissioning.DataModel.Parameters.Parameter;
using Zallevia.Commissioning.DataModel.UI.WPF.Interfaces;
using Zallevia.Commissioning.DataModel.UI.WPF.Wrappers;
using Zallevia.Commissioning.DataModel.Modules.UI.WPF.DedicatedParameterListCopyPaste.ImportOrPasteParametersComparison.Interfaces;
using Zallevia.ProductDefinition.Interfaces.Addresses;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.UnionDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.PhysicalQuantityDefinition;
using Zallevia.ProductDefinition.UI.WPF.Controls;

namespace Zallevia.Commissioning.DataModel.Modules.UI.WPF.DedicatedParameterListCopyPaste.ImportOrPasteParametersComparison
{
    // DedicatedParameterListCopyPasteManager builds it with this constructor, the compare control sorts and filters on its
    // properties, the pasted value template selector reads the pasted value's wrapper.

    /// <summary>
    /// One pasted or imported parameter beside its target parameter. The pasted value is compared with the target's
    /// value in the form the copy wrote it (hex text of the raw value for numbers, the index for enumerations), so the
    /// comparison does not depend on units or the culture. The pasted value itself is held in a transient parameter of
    /// the pasted data type, in the unit it was copied in. The wrappers the views show are made when they are first read.
    /// </summary>
    public sealed class ImportOrPasteParameterComparisonEntry : ObservableBase, IImportOrPasteParameterComparisonEntry
    {
        private bool _isChecked = true;
        private bool _isExpanded = true;
        private bool _isSecondExpanded = true;
        private bool _isThirdExpanded = true;
        private readonly string _numberDecimalSeparator;
        private readonly IDataTypeDefinition _pastedDataTypeDefinition;
        private IParameterViewerTemplateUser _parameterWrapper;
        private IParameterViewerTemplateUser _projectValueParameterWrapper;

        public ImportOrPasteParameterComparisonEntry(
            IParameter parameter,
            IDedicatedParameterCopyPasteData dedicatedParameterCopyPasteData,
            string numberDecimalSeparator,
            IDataTypeDefinition pastedDataTypeDefinition,
            IPhysicalUnitDefinition unionUnitDefinition,
            IPhysicalUnitDefinition projectUnitDefinition,
            IPhysicalUnitDefinition pastedUnitDefinition,
            string secondHeaderText,
            string thirdHeaderText)
        {
            Parameter = parameter ?? throw new ArgumentNullException(nameof(parameter));
            DedicatedParameterCopyPasteData = dedicatedParameterCopyPasteData ?? throw new ArgumentNullException(nameof(dedicatedParameterCopyPasteData));

            Header = new ComponentAddressListGroupingControlHeader(parameter.ComponentAddress);
            SecondHeader = secondHeaderText == null ? null : new TextListGroupingControlHeader(secondHeaderText, Header);
            ThirdHeader = thirdHeaderText == null ? null : new TextListGroupingControlHeader(thirdHeaderText, Header, SecondHeader);

            NewValueIsDifferent = CompareWithTarget(parameter, dedicatedParameterCopyPasteData);
            ProjectUnitDefinition = projectUnitDefinition ?? unionUnitDefinition ?? parameter.SelectedPhysicalUnitDefinition;
            PastedUnitDefinition = pastedUnitDefinition ?? ProjectUnitDefinition;
            _numberDecimalSeparator = numberDecimalSeparator;
            _pastedDataTypeDefinition = pastedDataTypeDefinition ?? parameter.DataTypeDefinition;
        }

        public event EventHandler<DataEventArgs<bool>> IsCheckedChanged;

        public IParameter Parameter { get; }

        public IDedicatedParameterCopyPasteData DedicatedParameterCopyPasteData { get; }

        public IDataModel DataModel { get; set; }

        /// <summary>The target parameter.</summary>
        public IParameterViewerTemplateUser ParameterWrapper => _parameterWrapper ??= CreateParameterWrapper(Parameter);

        /// <summary>The pasted value, in the data type and unit it was copied in; null when its type is not known here.</summary>
        public IParameterViewerTemplateUser ProjectValueParameterWrapper => _projectValueParameterWrapper ??=
            CreatePastedValueWrapper(Parameter, DedicatedParameterCopyPasteData, _numberDecimalSeparator, _pastedDataTypeDefinition, PastedUnitDefinition);

        public IPhysicalUnitDefinition ProjectUnitDefinition { get; }

        public IPhysicalUnitDefinition PastedUnitDefinition { get; }

        public IParameterAddress Address => Parameter.ParameterAddress;

        public string Name => Parameter.Name?.Value;

        public string NewValueText => DedicatedParameterCopyPasteData.UiValueText;

        public string NewValueUnitText => DedicatedParameterCopyPasteData.UiUnitText;

        public bool? NewValueIsDifferent { get; }

        public bool IsSafetyParameter => Parameter.GetAdvancedSafetyParameterDefinition()?.isAdvancedSafetyParameterDefinition ?? false;

        public bool IsChecked
        {
            get => _isChecked;
            set
            {
                if (_isChecked == value)
                {
                    return;
                }

                _isChecked = value;
                OnPropertyChanged();
                IsCheckedChanged?.Invoke(this, new DataEventArgs<bool>(value));
            }
        }

        public IListGroupingControlHeader Header { get; }

        public IListGroupingControlHeader SecondHeader { get; }

        public IListGroupingControlHeader ThirdHeader { get; }

        /// <summary>Content rows sort below the header rows of their group.</summary>
        public bool IsSecondHeader => false;

        public bool IsThirdHeader => false;

        public bool IsExpanded
        {
            get => _isExpanded;
            set
            {
                if (_isExpanded == value)
                {
                    return;
                }

                _isExpanded = value;
                OnPropertyChanged();
            }
        }

        public bool IsSecondExpanded
        {
            get => _isSecondExpanded;
            set
            {
                if (_isSecondExpanded == value)
                {
                    return;
                }

                _isSecondExpanded = value;
                OnPropertyChanged();
            }
        }

        public bool IsThirdExpanded
        {
            get => _isThirdExpanded;
            set
            {
                if (_isThirdExpanded == value)
                {
                    return;
                }

                _isThirdExpanded = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// The target's value written the way the copy writes it, compared with the pasted text; for unions the
        /// selected member type has to match as well. Null when the target's type cannot be written.
        /// </summary>
        private static bool? CompareWithTarget(IParameter parameter, IDedicatedParameterCopyPasteData pasted)
        {
            try
            {
                var targetValue = DedicatedParameterCopyPasteDataV1_0.GetParameterValueAsString(parameter);
                if (parameter.DataTypeDefinition is IUnionDataTypeDefinition &&
                    pasted.DataType != parameter.SelectedUnionDataTypeDefinition?.Type?.ToString())
                {
                    return true;
                }

                return !string.Equals(targetValue, pasted.Value, StringComparison.OrdinalIgnoreCase);
            }
            catch (NotSupportedException)
            {
                return null;
            }
        }

        private static IParameterViewerTemplateUser CreateParameterWrapper(IParameter parameter) => new ReadableParameterWrapper(parameter, null);

        private static IParameterViewerTemplateUser CreatePastedValueWrapper(IParameter parameter, IDedicatedParameterCopyPasteData pasted,
            string numberDecimalSeparator, IDataTypeDefinition dataTypeDefinition, IPhysicalUnitDefinition unitDefinition)
        {
            var transientParameter = ImportOrPasteUnionTransientParameterFactory.Create(parameter.DataModelId, parameter.ParameterDefinition,
                dataTypeDefinition, parameter.UnitConverter, unitDefinition);
            if (transientParameter == null)
            {
                return null;
            }

            // The shown text was written in the copying culture; its decimal separator is replaced by the current one.
            var text = pasted.UiValueText;
            var currentSeparator = CultureInfo.CurrentCulture.NumberFormat.GetNonConflictingNumberFormatInfo()?.NumberDecimalSeparator;
            if (text != null && !string.IsNullOrEmpty(numberDecimalSeparator) && currentSeparator != null &&
                dataTypeDefinition?.Type != typeof(string))
            {
                text = text.Replace(numberDecimalSeparator, currentSeparator);
            }

            transientParameter.BindableValueText = text;
            transientParameter.ApplyBindableValueTextToValue();

            var wrapper = new LockableTransientParameterWrapper(transientParameter, null);
            wrapper.SetLocked(true);
            return wrapper;
        }

        protected override void DisposeManaged()
        {
            base.DisposeManaged();
            (_parameterWrapper as IDisposable)?.Dispose();
            (_projectValueParameterWrapper as IDisposable)?.Dispose();
        }
    }
}
