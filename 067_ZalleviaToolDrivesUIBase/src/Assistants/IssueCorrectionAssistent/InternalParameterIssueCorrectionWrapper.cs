/*
 * Wraps one tool value as a row of an issue-correction list. It builds a read-only wrapper of the
 * value, a locked config-value container made from the value's internal parameter info, and an
 * address key for sorting. Whether the row may be checked depends on the solution given through
 * SetSolution. Each private setter raises PropertyChanged, and replacing a source object also
 * rebuilds or clears the wrapper that depends on it.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Zallevia.SuiteUI.Contract;
using Zallevia.Tool.Drives.CommonLibBase.Interfaces;
using Zallevia.Tool.Drives.Interfaces.DataModel;
using Zallevia.Tool.Drives.Localisation;
using Zallevia.Tool.Drives.UIBase.Helpers;
using Zallevia.Tool.Drives.UIBase.Interfaces;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.Drives.UIBase.Assistants.IssueCorrectionAssistent
{

    public class InternalParameterIssueCorrectionWrapper : IParameterIssueCorrectionWrapper, IsHeaderContentMarker
    {
        private readonly ITranslationContainer _translationContainer;
        private IInternalConfigValueContainer _internalConfigValueContainer;
        private IToolValue _toolValue;
        private IParameterViewerTemplateUser _originalParameterWrapper;
        private IParameterViewerTemplateUser _configValueContainerWrapper;
        private bool _isChecked;
        
        public InternalParameterIssueCorrectionWrapper(ITranslationContainer translationContainer, IToolValue toolValue)
        {
            _translationContainer = translationContainer;
            ToolValue = toolValue;
            // This must run after ToolValue is assigned, since it reads the stored value; with a
            // null tool value every argument but the last is null.
            InternalConfigValueContainer = ConfigValueContainerFactory.Create(ToolValue?.InternalParameterInfo, ToolValue?.UserUnitConverter, ToolValue?.SelectedPhysicalUnitDefinition, 1);
            AddressSortObject = new AddressSortObject(ToolValue?.InternalParameterAddress);
        }

        public IToolValue ToolValue
        {
            get { return _toolValue; }
            private set
            {
                if (_toolValue == value)
                {
                    return;
                }
                
                // The old wrapper is cleared first, so a null tool value leaves
                // OriginalParameterWrapper null instead of pointing at the previous value.
                OriginalParameterWrapper = null;
                _toolValue = value;

                if (_toolValue != null)
                {
                    OriginalParameterWrapper = new ReadableToolValueWrapper(_toolValue, _translationContainer);
                }
                OnPropertyChanged();
            }
        }

        public IParameterViewerTemplateUser OriginalParameterWrapper
        {
            get { return _originalParameterWrapper; }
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
        
        public IInternalConfigValueContainer InternalConfigValueContainer
        {
            get { return _internalConfigValueContainer; }
            private set
            {
                if (_internalConfigValueContainer == value)
                {
                    return;
                }
                
                ConfigValueContainerWrapper = null;
                _internalConfigValueContainer = value;

                if (_internalConfigValueContainer != null)
                {
                    var lockedWrapper = new InternalLockableConfigValueContainerWrapper(_internalConfigValueContainer, _translationContainer);
                    // The wrapper is locked before it is published, so listeners only ever see the
                    // locked instance.
                    lockedWrapper.SetLocked(true);
                    ConfigValueContainerWrapper = lockedWrapper;
                }
                
                OnPropertyChanged();
            }
        }

        public IParameterViewerTemplateUser ConfigValueContainerWrapper
        {
            get { return _configValueContainerWrapper; }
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

        public event EventHandler IsCheckedChanged;

        public bool IsChecked
        {
            get { return _isChecked; }
            set
            {
                if (_isChecked == value)
                {
                    return;
                }

                // When disabled, any request, even to true, ends unchecked. Example: the row is
                // disabled and unchecked, and true is set. _isChecked stays false and
                // PropertyChanged fires, but IsCheckedChanged does not, because it was not checked
                // before.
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

        /// <summary>
        /// This is computed and raises no notification of its own, so SetSolution raises it by
        /// hand.
        /// </summary>
        public bool IsDisabled => Solution == IssueCorrectionSolution.NoSolution;
      
        public AddressSortObject AddressSortObject { get; }

        public void SetSolution(IssueCorrectionSolution solution)
        {
            Solution = solution;
            // Listeners learn of IsDisabled before the forced uncheck below, which then raises
            // IsCheckedChanged only if the row was checked.
            OnPropertyChanged(nameof(IsDisabled));

            if (IsDisabled)
            {
                IsChecked = false;
            }
            OnPropertyChanged(nameof(Solution));
        }

        public IssueCorrectionSolution Solution { get; private set; }

        public void Dispose()
        {
            // Setting ToolValue and the container to null already clears both wrappers through
            // their setters, so the two wrapper lines find nothing left to change.
            ToolValue = null;
            OriginalParameterWrapper = null;
            InternalConfigValueContainer = null;
            ConfigValueContainerWrapper = null;
        }

        #region INotifyPropertyChanged
        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
        #endregion

        /// <summary>
        /// Always false, so the row counts as content rather than as a header.
        /// </summary>
        public bool IsHeader { get { return false; } }

        /// <summary>
        /// This throws a NullReferenceException when OriginalParameterWrapper is null, as after
        /// Dispose or with a null tool value.
        /// </summary>
        public FullComponentPath ComponentPath => OriginalParameterWrapper.ComponentPath;

        /// <summary>
        /// Rows start expanded. Unlike the other setters, this one raises PropertyChanged even when
        /// the value does not change.
        /// </summary>
        private bool _isExpanded = true;
        public bool IsExpanded
        {
            get { return _isExpanded; }
            set
            {
                _isExpanded = value;
                OnPropertyChanged();
            }
        }
    }
}
