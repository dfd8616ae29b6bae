using System;
using Zallevia.Common.Parameter;
using EDT = Zallevia.EditorSDK.Data;
using CMMOBaseVarsT = Zallevia.TORNETOR.PlugInImplementation.CmmoBase.CMMOBaseVarsT;
using CMMOBaseDataManager = Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Managers.CmmoBaseDataManager;
using Zallevia.EditorSDK;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Filters
{
    /// <summary>
    /// Filter to enable and disable the entries of the combox.
    /// Used for trace configuration combo box panel.
    /// </summary>
    class TraceConfigurationComboBoxFilter : CmmoBaseTreeComboBoxFilter
    {
        /// <summary>
        /// -1 selects the trigger; any other value is used as a channel index.
        /// </summary>
        private int ComboPanelIndex { get; set; }
        private IEditorServiceProvider ServiceProvider { get; set; }
        private ICMMOBaseVarsT Params { get { return (ICMMOBaseVarsT)ServiceProvider.GlobalVariables; } }

        /// <summary>
        /// Initializes a new instance of the <see cref="TraceConfigurationComboBoxFilter"/> class.
        /// </summary>
        /// <param name="i">0 - 3 for the combox index, -1 -> trigger.</param>
        /// <param name="provider">Provider of IEditorServiceProvider.</param>
        public TraceConfigurationComboBoxFilter(int i, IEditorServiceProvider provider)
        {
            ComboPanelIndex = i;
            ServiceProvider = provider;
        }

        /// <summary>
        /// Initializes the PSP.
        /// </summary>
        protected override void InitPsp()
        {
            base.InitPsp();
            // Each value read in EnumEntryVisible is registered as a dependency so the entry list
            // is re-filtered when it changes.
            if (ComboPanelIndex == -1)
            {
                this.AddVariableDependency(Params.CmmoBase.Data.Trace.Configuration.Trigger.DataType.FullName);
            }
            else
            {
                // ComboPanelIndex selects the channel, so it must be a valid channel index here;
                // -1 is handled above as the trigger.
                this.AddVariableDependency(Params.CmmoBase.Data.Trace.Configuration.Channel[ComboPanelIndex].DataType.FullName);
            }
            this.AddVariableDependency(Params.CmmoBase.Data.Motor.Operation.OperationMode.FullName);
            this.AddVariableDependency(Params.CmmoBase.Data.Configuration.Motor.TypeID.FullName); // needed to update the encoder dependend enum entries
            this.AddVariableDependency(Params.CmmoBase.Data.Axis.Options.Input1.Type.FullName);
            this.AddVariableDependency(Params.CmmoBase.Data.Axis.Options.Input2.Type.FullName);
        }

        /// <summary>
        /// The Filtering method.
        /// Disabled the the PositionAct, force act and follow for operation mode
        /// Disable encoder, limit and homing switches if not available.
        /// </summary>
        /// <param name="enumEntry">ParaEnumEntry of the combo box.</param>
        /// <returns>True to include this enumEntry in the combobox. False to exclude.</returns>
        public override bool EnumEntryVisible(ParaEnumEntry enumEntry)
        {
            if (enumEntry == null)
            {
                throw new ArgumentNullException("enumEntry");
            }

            CMMOBaseVarsT.TraceDataTypesEnum ChannelType;

            if (ComboPanelIndex == -1)
            {
                ChannelType = Params.CmmoBase.Data.Trace.Configuration.Trigger.DataType.Value;

                // Trigger source don't support 100020h (Not supported by the Motor).
                // We workaround this behavior to disable the enum text.
                if (enumEntry.Text == "Enum_TraceNumericData_OperationMode")
                {
                    return false;
                }
            }
            else
            {
                ChannelType = Params.CmmoBase.Data.Trace.Configuration.Channel[ComboPanelIndex].DataType.Value;
            }

            CMMOBaseVarsT.MotorOperationModesEnum operationMode = Params.CmmoBase.Data.Motor.Operation.OperationMode.Value;
            bool encoder = false;
            // The service provider passed to the constructor must be a CMMOBaseDataManager; any
            // other implementation makes this cast throw InvalidCastException.
            CMMOBaseDataManager parameterManager = (CMMOBaseDataManager)ServiceProvider;

            // With no motor selected, encoder stays false and the encoder index pulse entry is
            // hidden.
            if (parameterManager.Motor != null)
            {
                encoder = parameterManager.Motor.HasEncoder;
            }

            // A switch counts as configured when either input carries that type; both inputs set
            // to the same type still yields true.
            bool homingSwitch = (Params.CmmoBase.Data.Axis.Options.Input1.Type.Value == CMMOBaseVarsT.AxisOptionsInputTypesEnum.HomingSwitch) ||
                                (Params.CmmoBase.Data.Axis.Options.Input2.Type.Value == CMMOBaseVarsT.AxisOptionsInputTypesEnum.HomingSwitch);

            bool negativeLimitSwitch = (Params.CmmoBase.Data.Axis.Options.Input1.Type.Value == CMMOBaseVarsT.AxisOptionsInputTypesEnum.LimitSwitchNegative) ||
                                       (Params.CmmoBase.Data.Axis.Options.Input2.Type.Value == CMMOBaseVarsT.AxisOptionsInputTypesEnum.LimitSwitchNegative);

            bool positiveLimitSwitch = (Params.CmmoBase.Data.Axis.Options.Input1.Type.Value == CMMOBaseVarsT.AxisOptionsInputTypesEnum.LimitSwitchPositive) ||
                                       (Params.CmmoBase.Data.Axis.Options.Input2.Type.Value == CMMOBaseVarsT.AxisOptionsInputTypesEnum.LimitSwitchPositive);

            // Numeric entries are only restricted in operated mode; in every other mode all
            // numeric entries stay visible.
            if (ChannelType == CMMOBaseVarsT.TraceDataTypesEnum.Numeric && operationMode == CMMOBaseVarsT.MotorOperationModesEnum.Operated)
            {
                switch (enumEntry.Text)
                {
                    // The following objects not available if the motor is operated.
                    case "Enum_TraceNumericData_PositionActual":
                    case "Enum_TraceNumericData_FollowingError":
                    case "Enum_TraceNumericData_VelocityActual":
                    case "Enum_TraceNumericData_DeviationVelocity":
                    case "Enum_TraceNumericData_ForceActual":
                    case "Enum_TraceNumericData_ForceSetpoint":
                    case "Enum_TraceNumericData_DeviationForce":
                        return false;

                    // Any other entries available.
                    default:
                        return true;
                }
            }
            else if (ChannelType == CMMOBaseVarsT.TraceDataTypesEnum.Digital)
            {
                switch (enumEntry.Text)
                {
                    // The following objects are not available if the motor hasn't an encoder.
                    case "Enum_TraceDigitalData_EncoderIndexPulse":
                        return encoder;

                    // The following objects are not available if the limit switch not configured.
                    case "Enum_TraceDigitalData_LimitSwitchNegative":
                        return negativeLimitSwitch;

                    case "Enum_TraceDigitalData_LimitSwitchPositive":
                        return positiveLimitSwitch;

                    // The following objects are not available if the homing switch not configured.
                    case "Enum_TraceDigitalData_HomingSwitch":
                        return homingSwitch;

                    // Any other entries available.
                    default:
                        return true;
                }
            }

            // Data types other than Numeric and Digital are not filtered.
            return true;
        }
    }
}
