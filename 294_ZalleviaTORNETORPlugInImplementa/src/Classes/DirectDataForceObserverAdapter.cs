/*
 * Watches the force-mode direct data of one axis and raises the base adapter's value-changed
 * notification. For velocity, force ramp, auxiliary mass and tolerance, the notification fires
 * only while the matching IsDefault flag is false. A change to DirectModeParameterControl is
 * always reported. InitSP and CleanSP attach and detach the same five handlers.
 */
using System;
using Zallevia.EditorSDK.Data;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes
{
    public class DirectDataForceObserverAdapter : DataObserverAdapter
    {
        #region members

        /// <summary>
        /// Selects the observed axis in Params.CMAX.Axis. It is fixed at construction and not
        /// range-checked.
        /// </summary>
        private int axisIndex;

        #endregion members

        public DirectDataForceObserverAdapter(int axisIndex)
        {
            this.axisIndex = axisIndex;
        }

        #region Protected methods

        protected override void InitSP()
        {
            Params.CMAX.Axis[axisIndex].DirectData.ForceMode.Velocity.ValueChanged += new EventHandler(this.Velocity_ValueChanged);
            Params.CMAX.Axis[axisIndex].DirectData.ForceMode.ForceRamp.ValueChanged += new EventHandler(this.ForceRamp_ValueChanged);
            Params.CMAX.Axis[axisIndex].DirectData.ForceMode.AuxiliaryMass.ValueChanged += new EventHandler(this.AuxiliaryMass_ValueChanged);
            Params.CMAX.Axis[axisIndex].DirectData.ForceMode.Tolerance.ValueChanged += new EventHandler(this.Tolerance_ValueChanged);
            Params.CMAX.Axis[axisIndex].DirectData.ForceMode.DirectModeParameterControl.ValueChanged += new EventHandler(this.DirectModeParameterControl_ValueChanged);
        }

        /// <summary>
        /// Mirrors InitSP handler for handler. Delegate equality on target and method lets the new
        /// EventHandler instances remove the earlier subscriptions.
        /// </summary>
        protected override void CleanSP()
        {
            Params.CMAX.Axis[axisIndex].DirectData.ForceMode.Velocity.ValueChanged -= new EventHandler(this.Velocity_ValueChanged);
            Params.CMAX.Axis[axisIndex].DirectData.ForceMode.ForceRamp.ValueChanged -= new EventHandler(this.ForceRamp_ValueChanged);
            Params.CMAX.Axis[axisIndex].DirectData.ForceMode.AuxiliaryMass.ValueChanged -= new EventHandler(this.AuxiliaryMass_ValueChanged);
            Params.CMAX.Axis[axisIndex].DirectData.ForceMode.Tolerance.ValueChanged -= new EventHandler(this.Tolerance_ValueChanged);
            Params.CMAX.Axis[axisIndex].DirectData.ForceMode.DirectModeParameterControl.ValueChanged -= new EventHandler(this.DirectModeParameterControl_ValueChanged);
        }

        /// <summary>
        /// Reads IsDefaultVelocity at the moment Velocity changes. If the flag is true, the change
        /// is swallowed. The flag itself is not subscribed, so switching it alone raises nothing.
        /// </summary>
        private void Velocity_ValueChanged(object sender, EventArgs e)
        {
            if (!Params.CMAX.Axis[axisIndex].DirectData.ForceMode.IsDefaultVelocity.Value)
                RaiseValueChanged();
        }

        /// <summary>
        /// Same rule for the force ramp: the change is reported only while IsDefaultForceRamp is
        /// false.
        /// </summary>
        private void ForceRamp_ValueChanged(object sender, EventArgs e)
        {
            if (!Params.CMAX.Axis[axisIndex].DirectData.ForceMode.IsDefaultForceRamp.Value)
                RaiseValueChanged();
        }

        private void AuxiliaryMass_ValueChanged(object sender, EventArgs e)
        {
            if (!Params.CMAX.Axis[axisIndex].DirectData.ForceMode.IsDefaultAuxiliaryMass.Value)
                RaiseValueChanged();
        }

        private void Tolerance_ValueChanged(object sender, EventArgs e)
        {
            if (!Params.CMAX.Axis[axisIndex].DirectData.ForceMode.IsDefaultTolerance.Value)
                RaiseValueChanged();
        }

        /// <summary>
        /// Unlike the other handlers, this one has no IsDefault check and always raises the
        /// notification.
        /// </summary>
        private void DirectModeParameterControl_ValueChanged(object sender, EventArgs e)
        {
            RaiseValueChanged();
        }

        #endregion Protected methods
    }
}
