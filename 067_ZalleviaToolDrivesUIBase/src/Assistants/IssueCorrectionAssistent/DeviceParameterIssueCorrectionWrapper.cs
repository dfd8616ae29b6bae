/*
 * Wraps one device tool parameter for an issue-correction list, pairing a read-only view of the
 * parameter with a locked view of a config value container built from that parameter's info, unit
 * converter and selected physical unit. The constructor sets ToolParameter first, which creates
 * the original-value wrapper, then builds the container, which creates the locked container
 * wrapper. SetSolution decides whether the item is disabled, and a disabled item is forced
 * unchecked. Setters raise PropertyChanged for UI binding, and Dispose clears the parameter, the
 * container and both wrappers.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Zallevia.Tool.Drives.CommonLibBase.Interfaces;
using Zallevia.Tool.Drives.Interfaces.DataModel;
using Zallevia.Tool.Drives.Localisation;
using Zallevia.Tool.Drives.UIBase.Helpers;
using Zallevia.Tool.Drives.UIBase.Interfaces;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.Drives.UIBase.Assistants.IssueCorrectionAssistent
{
    /// <summary>
    /// Besides the wrapper contract it acts as a non-header row in a grouped list, exposing
    /// IsHeader, ComponentPath and IsExpanded.
    /// </summary>
    public class DeviceParameterIssueCorrectionWrapper : IParameterIssueCorrectionWrapper, INotifyPropertyChanged, IDisposable, IsHeaderContentMarker
    {
        #region Members

        /// <summary>
        /// Passed to both the original-value wrapper and the config value container wrapper.
        /// </summary>
        private readonly ITranslationContainer _translationContainer;
        private IConfigValueContainer _configValueContainer;
        private IToolParameter _toolParameter;
        private IParameterViewerTemplateUser _originalParameterWrapper;
        private IParameterViewerTemplateUser _configValueContainerWrapper;
        private bool _isChecked;

        #endregion Members

        #region Events

        /// <inheritdoc/>
        public event EventHandler IsCheckedChanged;

        #endregion Events

        #region Properties

        /// <summary>
        /// Items start expanded.
        /// </summary>
        private bool _isExpanded = true;

        /// <inheritdoc/>
        public IToolParameter ToolParameter
        {
            get => _toolParameter;
            private set
            {
                if (_toolParameter == value)
                {
                    return;
                }

                // The old wrapper is cleared before the swap so it never outlives the parameter it
                // was built for; a null parameter leaves it null.
                OriginalParameterWrapper = null;
                _toolParameter = value;
                if (_toolParameter != null)
                {
                    OriginalParameterWrapper = new ReadableToolParameterWrapper(_toolParameter, _translationContainer);
                }

                OnPropertyChanged();
            }
        }

        /// <inheritdoc/>
        public IParameterViewerTemplateUser OriginalParameterWrapper
        {
            get => _originalParameterWrapper;
            private set
            {
                if (_originalParameterWrapper == value)
                {
                    return;
                }

                _originalParameterWrapper = value;
                OnPropertyChanged();
            }
        }

        /// <inheritdoc/>
        public IConfigValueContainer ConfigValueContainer
        {
            get => _configValueContainer;
            private set
            {
                if (_configValueContainer == value)
                {
                    return;
                }

                // Same pattern as ToolParameter: the old wrapper is dropped and a new one is built
                // only for a non-null container.
                ConfigValueContainerWrapper = null;
                _configValueContainer = value;
                if (_configValueContainer != null)
                {
                    var wrapper = new LockableConfigValueContainerWrapper(_configValueContainer, _translationContainer);
                    // Locked before it is published through the property, so bindings never
                    // observe an unlocked wrapper.
                    wrapper.SetLocked(true);
                    ConfigValueContainerWrapper = wrapper;
                }

                OnPropertyChanged();
            }
        }

        /// <inheritdoc/>
        public IParameterViewerTemplateUser ConfigValueContainerWrapper
        {
            get => _configValueContainerWrapper;
            private set
            {
                if (_configValueContainerWrapper == value)
                {
                    return;
                }

                _configValueContainerWrapper = value;
                OnPropertyChanged();
            }
        }

        /// <inheritdoc/>
        public bool IsChecked
        {
            get => _isChecked;
            set
            {
                if (_isChecked == value)
                {
                    return;
                }

                // While disabled, any change request ends with the value false; PropertyChanged is
                // still raised so a bound checkbox that tried to check snaps back, but
                // IsCheckedChanged fires only if the value really went from true to false.
                if (IsDisabled)
                {
                    var wasChecked = _isChecked;
                    _isChecked = false;
                    OnPropertyChanged();
                    if (wasChecked)
                    {
                        IsCheckedChanged?.Invoke(this, EventArgs.Empty);
                    }

                    return;
                }

                _isChecked = value;
                OnPropertyChanged();
                IsCheckedChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        /// <inheritdoc/>
        public bool IsDisabled => Solution == IssueCorrectionSolution.NoSolution;

        /// <inheritdoc/>
        public AddressSortObject AddressSortObject { get; }

        #endregion Properties

        #region Constructors

        /// <summary>
        /// Create a instance of <see cref="DeviceParameterIssueCorrectionWrapper"/>
        /// </summary>
        public DeviceParameterIssueCorrectionWrapper(ITranslationContainer translationContainer, IToolParameter toolParameter)
        {
            _translationContainer = translationContainer;
            ToolParameter = toolParameter;
            // Must run after ToolParameter is assigned, because it reads the parameter's info,
            // converter and unit from it.
            ConfigValueContainer = ConfigValueContainerFactory.Create(ToolParameter?.ParameterInfo, ToolParameter?.UserUnitConverter, ToolParameter?.SelectedPhysicalUnitDefinition);
            // Built once here; the address is read from the parameter identifier, if any.
            AddressSortObject = new AddressSortObject(ToolParameter?.ParameterIdentifier?.ParameterAddress);
        }

        #endregion Constructors

        #region IDispose implementation

        /// <inheritdoc />
        public void Dispose()
        {
            // Nulling ToolParameter and ConfigValueContainer already clears their wrappers, so the
            // next two assignments hit the equality guard and raise no further notification.
            ToolParameter = null;
            OriginalParameterWrapper = null;
            ConfigValueContainer = null;
            ConfigValueContainerWrapper = null;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion IDispose implementation

        #region Implementation of IsHeaderContentMarker

        public bool IsHeader => false;
        /// <summary>
        /// Dereferences OriginalParameterWrapper, so this throws once it is null, after Dispose or
        /// when constructed with a null parameter.
        /// </summary>
        public FullComponentPath ComponentPath => OriginalParameterWrapper.ComponentPath;

        public bool IsExpanded
        {
            get => _isExpanded;
            set
            {
                // Unlike the other setters, this raises PropertyChanged on every assignment, even
                // when the value is unchanged.
                _isExpanded = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Solution is stored before IsDisabled is announced and read, so both reflect the new
        /// value. Example: a checked item given NoSolution becomes unchecked through the disabled
        /// branch of IsChecked, raising IsCheckedChanged once. A later solution other than
        /// NoSolution re-enables the item but does not check it again.
        /// </summary>
        public void SetSolution(IssueCorrectionSolution solution)
        {
            Solution = solution;
            OnPropertyChanged(nameof(IsDisabled));
            if (IsDisabled)
            {
                IsChecked = false;
            }

            OnPropertyChanged(nameof(Solution));
        }

        public IssueCorrectionSolution Solution { get; private set; }

        #endregion Implementation of IsHeaderContentMarker
    }
}
