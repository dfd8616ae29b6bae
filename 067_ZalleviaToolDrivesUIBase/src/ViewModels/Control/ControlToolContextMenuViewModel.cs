/*
 * Provides an abstract context-menu view model with a start-trace command and a toolbar status
 * worked out from the device's overall trace status. The command calls StartTraceOnDevice on the
 * logic object returned by LogicRequestDelegate. It can run only while online, with good
 * connection quality, and with the trace status equal to the idle entry a subclass supplies. The
 * StartTraceStatus getter also writes TraceStatusToolTipText, so each refresh raises
 * StartTraceStatus before the tooltip. Changes to OverallTraceStatus, the online state and the
 * device data model re-evaluate the command and raise both properties again.
 */
using Zallevia.Tool.CommonUIComponents.Helpers;
using Zallevia.Tool.Drives.Interfaces.UserInterface;
using Zallevia.Tool.Drives.Localisation;
using Zallevia.Tool.Drives.UIBase.Attributes;
using Zallevia.Tool.Drives.UIBase.Helpers;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace Zallevia.Tool.Drives.UIBase.ViewModels.Control
{
    public abstract class ControlToolContextMenuViewModel : BaseToolContextMenuViewModel
    {
        #region Fields

        private RelayCommand _startTraceCommand;

        #endregion Fields
        #region Public Constructors

        public ControlToolContextMenuViewModel()
        {
            // The tooltip starts as an empty string, not null, and stays so until StartTraceStatus
            // is first read.
            TraceStatusToolTipText = string.Empty;

            StartTraceCommand = new RelayCommand(
                                                 o =>
                                                 {
                                                     // If the delegate or the logic object it returns is
                                                     // null, executing the command does nothing.
                                                     LogicRequestDelegate?.Invoke()?.StartTraceOnDevice();
                                                 },
                                                 StartTraceCanExecute);
        }

        #endregion Public Constructors

        #region Private Methods

        private bool StartTraceCanExecute()
        {
            // OverallTraceStatus being null gives a null value here, which equals the idle entry
            // only if that entry is itself null; otherwise all three conditions must hold, e.g.
            // online, idle and good quality gives true.
            return IsOnline && object.Equals(OverallTraceStatus?.ObjectValue, TraceStateIdleEnumEntry) && IsConnectionQualityOk;
        }

        #endregion Private Methods
        #region Public Properties



        public string TraceStatusToolTipText { get; private set; }
        public ToolBarControlStatusEnum StartTraceStatus
        {
            get
            {
                // The warning check comes first, so Warning wins over Info; a null command counts
                // as not disabled.
                if (StartTraceCommand?.DisabledByRequiresMethodsAttribute ?? false)
                {
                    TraceStatusToolTipText = Translation.DiagnosisMenuViewStartTraceText;
                    return ToolBarControlStatusEnum.Warning;
                }
                // Unlike StartTraceCanExecute, the value is cast with as, so a value that is not
                // an EnumEntry becomes null and is reported as an active trace unless the idle
                // entry is null.
                if (!object.Equals(OverallTraceStatus?.ObjectValue as EnumEntry, TraceStateIdleEnumEntry))
                {
                    TraceStatusToolTipText = Translation.MenuViewTraceIsActiveTraceText;
                    return ToolBarControlStatusEnum.Info;
                }

                TraceStatusToolTipText = string.Empty;
                return ToolBarControlStatusEnum.None;
            }
        }

        [RequiresMethods(RequiresMethodsAttributeType.Any, nameof(StartTraceCommandMethodAddresses))]
        public RelayCommand StartTraceCommand
        {
            get
            {
                return _startTraceCommand;
            }
            private set
            {
                _startTraceCommand = value;
                // Only the constructor assigns the command, so this notification fires once during
                // construction.
                OnPropertyChanged(nameof(StartTraceCommand));
            }
        }

        #endregion Public Properties

        #region Protected Properties

        /// <summary>
        /// Compared with object.Equals against OverallTraceStatus.ObjectValue, so the subclass must
        /// return an instance that equals the value the device parameter holds when idle.
        /// </summary>
        protected abstract EnumEntry TraceStateIdleEnumEntry { get; }

        protected abstract MethodAddress[] StartTraceCommandMethodAddresses { get; }

        /// <summary>
        /// The handler is named by a string, so renaming OnToolParameterWrapperChanged below
        /// requires changing this string too.
        /// </summary>
        [PropertyChangedEventHandler("OnToolParameterWrapperChanged")]
        public abstract ToolParameterWrapper OverallTraceStatus { get; set; }

        public abstract ToolParameterWrapper TraceEndTimeStamp { get; set; }

        #endregion Protected Properties

        #region Protected Overrides

        protected override void HandlePropertyChanges(string propertyName)
        {
            if (propertyName == string.Empty || propertyName == nameof(ToolParameterWrapper.ObjectValue))
            {
                if (propertyName == nameof(OverallTraceStatus))
                {
                    StartTraceCommand?.InvalidateCanExecute();
                    OnPropertyChanged(nameof(StartTraceStatus));
                    OnPropertyChanged(nameof(TraceStatusToolTipText));

                }
            }
        }

        protected override void OnlineStateChanged(bool onlineState)
        {
            // The base handling runs first, then the command re-checks CanExecute, since IsOnline
            // is one of its conditions.
            base.OnlineStateChanged(onlineState);

            StartTraceCommand?.InvalidateCanExecute();
        }

        protected override void DeviceDataModelChanged()
        {
            base.DeviceDataModelChanged();

            // The device data model may bring a different trace status, so the status and tooltip
            // are raised again; the status comes first because its getter sets the tooltip.
            OnPropertyChanged(nameof(StartTraceStatus));
            OnPropertyChanged(nameof(TraceStatusToolTipText));
        }

        protected override void InvalidateCommandsCanExecutes()
        {
            base.InvalidateCommandsCanExecutes();
            StartTraceCommand.InvalidateCanExecute();
        }

        private void OnToolParameterWrapperChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only an empty name, meaning all properties changed, or a change of ObjectValue
            // passes this filter.
            if (e.PropertyName != string.Empty && e.PropertyName != nameof(ToolParameterWrapper.ObjectValue))
            {
                return;
            }

            // Compared by reference, so events from any other wrapper, such as TraceEndTimeStamp,
            // are ignored here.
            if (sender == OverallTraceStatus)
            {
                StartTraceCommand?.InvalidateCanExecute();
                OnPropertyChanged(nameof(StartTraceStatus));
                OnPropertyChanged(nameof(TraceStatusToolTipText));

            }
        }

        #region Implementation of ATool

        protected override IEnumerable<ParameterAddress> GetAdditionalFastUpdateParameterAddresses()
        {
            // Returns null, not an empty sequence, for both the fast and the urgent extra
            // addresses.
            return null;
        }

        protected override IEnumerable<ParameterAddress> GetAdditionalUrgentUpdateParameterAddresses()
        {
            return null;
        }

        #endregion Implementation of ATool

        #endregion Protected Overrides
    }
}
