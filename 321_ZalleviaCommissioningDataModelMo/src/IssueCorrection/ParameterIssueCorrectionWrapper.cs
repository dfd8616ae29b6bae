/*
 * Wraps one parameter issue correction for display in a checkable, groupable list. Assigning
 * IssueCorrection builds a readable wrapper over the original parameter and a locked wrapper over
 * the transient target parameter. The grouping header takes its component address from the
 * original wrapper. IsChecked raises IsCheckedChanged only when an enabled item actually changes,
 * and IsDisabled blocks checking for type mismatches unless the original parameter is an integral
 * type with common bindable values. Disposing drops the correction and both parameter wrappers.
 */
using System;
using Zallevia.Commissioning.Common;
using Zallevia.Commissioning.DataModel.Interfaces.Parameters.Parameter;
using Zallevia.Commissioning.DataModel.Interfaces.Parameters.TransientParameter;
using Zallevia.Commissioning.DataModel.Modules.Interfaces.IssueCorrection;
using Zallevia.Commissioning.DataModel.UI.WPF.Interfaces;
using Zallevia.Commissioning.DataModel.UI.WPF.Wrappers;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.EnumDefinition;
using Zallevia.ProductDefinition.UI.WPF.Controls;
using Zallevia.Commissioning.Common.UI.WPF.Interfaces.Controls.ListGroupingBaseControl.Headers;

namespace Zallevia.Commissioning.DataModel.Modules.UI.WPF.IssueCorrection
{
    public class ParameterIssueCorrectionWrapper : ObservableBase, IParameterIssueCorrectionWrapper
    {
        private IParameterIssueCorrection? _issueCorrection;
        private bool _isChecked;

        /// <summary>
        /// Raised only when an enabled item's check state really changes; the forced uncheck of a
        /// disabled item does not raise it.
        /// </summary>
        public event EventHandler? IsCheckedChanged;

        private bool _isExpanded = true;

        private IParameterViewerTemplateUser? _originalParameterWrapper;
        private IParameterViewerTemplateUser? _transientTargetParameterWrapper;

        public ParameterIssueCorrectionWrapper(IParameterIssueCorrection issueCorrection)
        {
            IssueCorrection = issueCorrection;
            // IssueCorrection is assigned first, so IsDisabled can already see the solution and
            // the original wrapper when the preselection is applied.
            IsChecked = IssueCorrection.PreSelected;
            // The header is built after the original wrapper exists and gets a null address if the
            // correction has no parameter; it has no setter, so it keeps this address for the
            // object's lifetime.
            Header = new ComponentAddressListGroupingControlHeader(OriginalParameterWrapper?.ComponentAddress);
        }

        public IParameterIssueCorrection? IssueCorrection
        {
            get => _issueCorrection;
            private set
            {
                if (_issueCorrection == value)
                {
                    return;
                }

                // Cleared before the new correction is read, so a correction without a parameter
                // leaves no original wrapper behind.
                OriginalParameterWrapper = null;
                _issueCorrection = value;

                if (_issueCorrection != null)
                {
                    var originalParameter = _issueCorrection.Parameter;
                    if (originalParameter != null)
                    {
                        OriginalParameterWrapper = new ReadableParameterWrapper(originalParameter, null);
                    }

                    var transientTargetParameter = _issueCorrection.TransientParameter;
                    if (transientTargetParameter != null)
                    {
                        var transientWrapper = new LockableTransientParameterWrapper(transientTargetParameter, null);
                        // Locked before it is published, so bound views never see it unlocked.
                        transientWrapper.SetLocked(true);
                        TransientTargetParameterWrapper = transientWrapper;
                    }
                }

                OnPropertyChanged(nameof(IssueCorrection));
            }
        }

        public IParameterViewerTemplateUser? OriginalParameterWrapper
        {
            get => _originalParameterWrapper;
            private set
            {
                if (_originalParameterWrapper == value)
                {
                    return;
                }
                _originalParameterWrapper = value;
                OnPropertyChanged(nameof(OriginalParameterWrapper));
            }
        }

        public IParameterViewerTemplateUser? TransientTargetParameterWrapper
        {
            get => _transientTargetParameterWrapper;
            private set
            {
                if (_transientTargetParameterWrapper == value)
                {
                    return;
                }
                _transientTargetParameterWrapper = value;
                OnPropertyChanged(nameof(TransientTargetParameterWrapper));
            }
        }

        public bool IsChecked
        {
            get => _isChecked;
            set
            {
                if (_isChecked == value)
                {
                    return;
                }

                // A disabled item stays unchecked whatever is assigned. Setting true on it still
                // raises PropertyChanged, so a bound checkbox flips back to false, but no
                // IsCheckedChanged is raised.
                if (IsDisabled)
                {
                    _isChecked = false;
                    OnPropertyChanged(nameof(IsChecked));
                    return;
                }

                _isChecked = value;
                OnPropertyChanged(nameof(IsChecked));

                IsCheckedChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// For example, a TypeMismatch on an int parameter with common bindable values is enabled,
        /// a TypeMismatch on a string parameter is disabled, and any other solution is always
        /// enabled.
        /// </summary>
        public bool IsDisabled => Solution == IssueCorrectionSolution.TypeMismatch && !IsNumericEnumType;
        
        /// <summary>
        /// Needs common bindable values and one of the eight integral CLR types; float, double and
        /// decimal do not count.
        /// </summary>
        private bool IsNumericEnumType => OriginalParameterWrapper?.HasCommonBindableValues == true && (
                                          OriginalParameterWrapper.DataTypeDefinition.Type == typeof(byte)
                                          || OriginalParameterWrapper.DataTypeDefinition.Type == typeof(sbyte)
                                          || OriginalParameterWrapper.DataTypeDefinition.Type == typeof(short)
                                          || OriginalParameterWrapper.DataTypeDefinition.Type == typeof(ushort)
                                          || OriginalParameterWrapper.DataTypeDefinition.Type == typeof(int)
                                          || OriginalParameterWrapper.DataTypeDefinition.Type == typeof(uint)
                                          || OriginalParameterWrapper.DataTypeDefinition.Type == typeof(long)
                                          || OriginalParameterWrapper.DataTypeDefinition.Type == typeof(ulong)
                                          );

        public bool IsEnumType => OriginalParameterWrapper?.DataTypeDefinition.Type == typeof(EnumEntry);

        public bool IsHeader => false;

        public IListGroupingControlHeader? Header { get; }

        public bool IsExpanded
        {
            get => _isExpanded;
            set 
            {
                _isExpanded = value;
                OnPropertyChanged(nameof(IsExpanded));
            }
        }

        public bool ShowNotification { get { return false; } }

        /// <summary>
        /// A null correction, as after disposal, counts as TypeMismatch; with the original wrapper
        /// also gone, IsDisabled is then true.
        /// </summary>
        public IssueCorrectionSolution Solution => IssueCorrection?.Solution ?? IssueCorrectionSolution.TypeMismatch;

        protected override void DisposeManaged()
        {
            base.DisposeManaged();
            // IssueCorrection is cleared last; its setter resets OriginalParameterWrapper again,
            // which is a no-op here.
            OriginalParameterWrapper = null;
            TransientTargetParameterWrapper = null;
            IssueCorrection = null;
        }
    }
}
