/*
 * Edits the numeric threshold of a trace trigger and keeps its allowed minimum and maximum matched
 * to the numeric data source the trigger is set to watch. Assigning TriggerVarLink binds the
 * variable to the base text box and subscribes to two events: the trigger's numeric-data selection
 * and the variable's validity. A selection change re-picks the limit pair in UpdateMinMax, which
 * then refreshes the error text. A validity change only refreshes the error text. Cleanup clears
 * the link before the base cleanup so both handlers are detached.
 */
using System;
using System.ComponentModel;
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInBase.Drives;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls
{
    internal class TriggerTresholdValuePanel : LimitToolTipValuePanel
    {
        /// <summary>
        /// Backing store for TriggerVarLink. While it is null, UpdateMinMax returns at once and the
        /// current limits stay as they are.
        /// </summary>
        private SimpleVar TriggerVar { get; set; }

        protected override void CleanupSP()
        {
            // Going through the setter with null runs its unsubscribe branch. That detaches both
            // handlers and clears the text box link before the base class tears down.
            TriggerVarLink = null;
            base.CleanupSP();
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public SimpleVar TriggerVarLink
        {
            get { return TriggerVar; }
            set
            {
                // The old handlers are removed through the old reference before it is replaced.
                // Without this, a reassignment would leave the old variable raising into this
                // panel and would add a second handler to the shared trigger selection event.
                if (TriggerVar != null)
                {
                    Params.CmmoBase.Data.Trace.Configuration.Trigger.NumericData.ValueChanged -= NumericData_ValueChanged;
                    TriggerVar.ValidChanged -= Value_ValidChanged;
                    TextBoxValueVarLink = null;
                }

                TriggerVar = value;

                if (TriggerVar != null)
                {
                    Params.CmmoBase.Data.Trace.Configuration.Trigger.NumericData.ValueChanged += NumericData_ValueChanged;
                    TriggerVar.ValidChanged += Value_ValidChanged;
                    TextBoxValueVarLink = TriggerVar;
                }

                // This also runs when the new value is null, but UpdateMinMax then returns early,
                // so the previous limits remain.
                UpdateMinMax();
            }
        }

        private void NumericData_ValueChanged(object sender, EventArgs e)
        {
            UpdateMinMax();
        }

        private void Value_ValidChanged(object sender, EventArgs e)
        {
            UpdateErrorText();
        }

        /// <summary>
        /// Reads the trigger's current numeric-data selection on every call and points MinimumVar
        /// and MaximumVar at the matching runtime limit pair. For example, VelocitySetpointM1
        /// selects the Velocity.Trace limits. VelocitySetpointTrajectoryGeneratorM1 selects the
        /// Velocity.UserNegative limits instead.
        /// </summary>
        private void UpdateMinMax()
        {
            if (TriggerVar == null)
                return;

            // Inactive gets the same position trace limits as the position sources, so a limit
            // pair is set even when no data source is chosen.
            if (Params.CmmoBase.Data.Trace.Configuration.Trigger.NumericData.Value == CMMOBaseVarsT.TraceNumericDataEnum.Inactive)
            {
                MinimumVar = Params.CmmoBase.Runtime.Limits.Position.Trace.Minimum;
                MaximumVar = Params.CmmoBase.Runtime.Limits.Position.Trace.Maximum;
            }
            else if(Params.CmmoBase.Data.Trace.Configuration.Trigger.NumericData.Value == CMMOBaseVarsT.TraceNumericDataEnum.PositionActualM1
                    || Params.CmmoBase.Data.Trace.Configuration.Trigger.NumericData.Value == CMMOBaseVarsT.TraceNumericDataEnum.PositionSetpointM1
                    || Params.CmmoBase.Data.Trace.Configuration.Trigger.NumericData.Value == CMMOBaseVarsT.TraceNumericDataEnum.FollowingErrorM1)
            {
                MinimumVar = Params.CmmoBase.Runtime.Limits.Position.Trace.Minimum;
                MaximumVar = Params.CmmoBase.Runtime.Limits.Position.Trace.Maximum;
            }
            else if (Params.CmmoBase.Data.Trace.Configuration.Trigger.NumericData.Value == CMMOBaseVarsT.TraceNumericDataEnum.VelocityActualM1
                     || Params.CmmoBase.Data.Trace.Configuration.Trigger.NumericData.Value == CMMOBaseVarsT.TraceNumericDataEnum.VelocitySetpointM1
                     || Params.CmmoBase.Data.Trace.Configuration.Trigger.NumericData.Value == CMMOBaseVarsT.TraceNumericDataEnum.DeviationVelocityM1)
            {
                MinimumVar = Params.CmmoBase.Runtime.Limits.Velocity.Trace.Minimum;
                MaximumVar = Params.CmmoBase.Runtime.Limits.Velocity.Trace.Maximum;
            }
            else if (Params.CmmoBase.Data.Trace.Configuration.Trigger.NumericData.Value == CMMOBaseVarsT.TraceNumericDataEnum.VelocitySetpointTrajectoryGeneratorM1)
            {
                // Only this velocity source uses the user-negative velocity limits rather than the
                // velocity trace limits.
                MinimumVar = Params.CmmoBase.Runtime.Limits.Velocity.UserNegative.Minimum;
                MaximumVar = Params.CmmoBase.Runtime.Limits.Velocity.UserNegative.Maximum;
            }
            else if (Params.CmmoBase.Data.Trace.Configuration.Trigger.NumericData.Value == CMMOBaseVarsT.TraceNumericDataEnum.AccelerationSetpointM1)
            {
                // Acceleration uses the user-negative acceleration limits; there is no
                // trace-specific pair here.
                MinimumVar = Params.CmmoBase.Runtime.Limits.Acceleration.UserNegative.Minimum;
                MaximumVar = Params.CmmoBase.Runtime.Limits.Acceleration.UserNegative.Maximum;
            }
            else if (Params.CmmoBase.Data.Trace.Configuration.Trigger.NumericData.Value == CMMOBaseVarsT.TraceNumericDataEnum.MotorCurrentActualM1
                     || Params.CmmoBase.Data.Trace.Configuration.Trigger.NumericData.Value == CMMOBaseVarsT.TraceNumericDataEnum.MotorCurrentSetpointM1
                     || Params.CmmoBase.Data.Trace.Configuration.Trigger.NumericData.Value == CMMOBaseVarsT.TraceNumericDataEnum.DeviationMotorCurrentM1)
            {
                MinimumVar = Params.CmmoBase.Runtime.Limits.Current.Trace.Minimum;
                MaximumVar = Params.CmmoBase.Runtime.Limits.Current.Trace.Maximum;
            }
            else if (Params.CmmoBase.Data.Trace.Configuration.Trigger.NumericData.Value == CMMOBaseVarsT.TraceNumericDataEnum.PowerStageTemperature)
            {
                // Power stage temperature uses the general temperature limits.
                MinimumVar = Params.CmmoBase.Runtime.Limits.Temperature.Minimum;
                MaximumVar = Params.CmmoBase.Runtime.Limits.Temperature.Maximum;
            }
            else if (Params.CmmoBase.Data.Trace.Configuration.Trigger.NumericData.Value == CMMOBaseVarsT.TraceNumericDataEnum.RecordNumberActual
                     || Params.CmmoBase.Data.Trace.Configuration.Trigger.NumericData.Value == CMMOBaseVarsT.TraceNumericDataEnum.RecordNumberSetpoint)
            {
                MinimumVar = Params.CmmoBase.Runtime.Limits.RecordNumber.Minimum;
                MaximumVar = Params.CmmoBase.Runtime.Limits.RecordNumber.Maximum;
            }
            else if (Params.CmmoBase.Data.Trace.Configuration.Trigger.NumericData.Value == CMMOBaseVarsT.TraceNumericDataEnum.ErrorActual
                     || Params.CmmoBase.Data.Trace.Configuration.Trigger.NumericData.Value == CMMOBaseVarsT.TraceNumericDataEnum.WarningActual)
            {
                MinimumVar = Params.CmmoBase.Runtime.Limits.WarningError.Minimum;
                MaximumVar = Params.CmmoBase.Runtime.Limits.WarningError.Maximum;
            }
            else if (Params.CmmoBase.Data.Trace.Configuration.Trigger.NumericData.Value == CMMOBaseVarsT.TraceNumericDataEnum.I2TLevel)
            {
                MinimumVar = Params.CmmoBase.Runtime.Limits.I2TLevel.Minimum;
                MaximumVar = Params.CmmoBase.Runtime.Limits.I2TLevel.Maximum;
            }
            else if (Params.CmmoBase.Data.Trace.Configuration.Trigger.NumericData.Value == CMMOBaseVarsT.TraceNumericDataEnum.OperationMode)
            {
                MinimumVar = Params.CmmoBase.Runtime.Limits.OperationMode.Minimum;
                MaximumVar = Params.CmmoBase.Runtime.Limits.OperationMode.Maximum;
            }
            else
                throw new NotSupportedException("Unsupported variable type: " + TriggerVar.GetType().Name);

            // This line is reached only after a branch has assigned a limit pair, because any
            // unlisted selection throws NotSupportedException first. A new numeric data source
            // therefore needs its own branch above. The error text then reflects the new range.
            UpdateErrorText();
        }
    }
}
