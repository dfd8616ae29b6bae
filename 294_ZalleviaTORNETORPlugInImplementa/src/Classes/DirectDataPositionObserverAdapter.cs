/*
 * Watches the position-mode direct data of one axis: velocity, acceleration, deceleration,
 * auxiliary mass, tolerance and DirectModeParameterControl. The first five are reported through
 * RaiseValueChanged only while their IsDefault flag is false. The last is reported on every
 * change. InitSP and CleanSP attach and detach the same six handlers, which must be kept in step.
 */
using System;
using Zallevia.EditorSDK.Data;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes
{
    public class DirectDataPositionObserverAdapter : DataObserverAdapter
    {
        #region members

        /// <summary>
        /// Selects the observed axis in Params.CMAX.Axis. It is fixed at construction and not
        /// range-checked.
        /// </summary>
        private int axisIndex;

        #endregion members

        public DirectDataPositionObserverAdapter(int axisIndex)
        {
            this.axisIndex = axisIndex;
        }

        #region Protected methods

        protected override void InitSP()
        {
            Params.CMAX.Axis[axisIndex].DirectData.PositionMode.Velocity.ValueChanged += new EventHandler(this.Velocity_ValueChanged);
            Params.CMAX.Axis[axisIndex].DirectData.PositionMode.Acceleration.ValueChanged += new EventHandler(this.Acceleration_ValueChanged);
            Params.CMAX.Axis[axisIndex].DirectData.PositionMode.Deceleration.ValueChanged += new EventHandler(this.Deceleration_ValueChanged);
            Params.CMAX.Axis[axisIndex].DirectData.PositionMode.AuxiliaryMass.ValueChanged += new EventHandler(this.AuxiliaryMass_ValueChanged);
            Params.CMAX.Axis[axisIndex].DirectData.PositionMode.Tolerance.ValueChanged += new EventHandler(this.Tolerance_ValueChanged);
            Params.CMAX.Axis[axisIndex].DirectData.PositionMode.DirectModeParameterControl.ValueChanged += new EventHandler(this.DirectModeParameterControl_ValueChanged);
        }

        /// <summary>
        /// Each removal mirrors an InitSP line. New EventHandler instances for the same target and
        /// method compare equal to the added ones.
        /// </summary>
        protected override void CleanSP()
        {
            Params.CMAX.Axis[axisIndex].DirectData.PositionMode.Velocity.ValueChanged -= new EventHandler(this.Velocity_ValueChanged);
            Params.CMAX.Axis[axisIndex].DirectData.PositionMode.Acceleration.ValueChanged -= new EventHandler(this.Acceleration_ValueChanged);
            Params.CMAX.Axis[axisIndex].DirectData.PositionMode.Deceleration.ValueChanged -= new EventHandler(this.Deceleration_ValueChanged);
            Params.CMAX.Axis[axisIndex].DirectData.PositionMode.AuxiliaryMass.ValueChanged -= new EventHandler(this.AuxiliaryMass_ValueChanged);
            Params.CMAX.Axis[axisIndex].DirectData.PositionMode.Tolerance.ValueChanged -= new EventHandler(this.Tolerance_ValueChanged);
            Params.CMAX.Axis[axisIndex].DirectData.PositionMode.DirectModeParameterControl.ValueChanged -= new EventHandler(this.DirectModeParameterControl_ValueChanged);
        }

        /// <summary>
        /// The IsDefault flag is read when Velocity changes. For example, while IsDefaultVelocity
        /// is true, any number of velocity changes raise nothing. Because the flag is not observed,
        /// changing the flag alone does not raise either.
        /// </summary>
        private void Velocity_ValueChanged(object sender, EventArgs e)
        {
            if (!Params.CMAX.Axis[axisIndex].DirectData.PositionMode.IsDefaultVelocity.Value)
                RaiseValueChanged();
        }

        /// <summary>
        /// Acceleration and deceleration follow the same rule with their own IsDefault flags.
        /// </summary>
        private void Acceleration_ValueChanged(object sender, EventArgs e)
        {
            if (!Params.CMAX.Axis[axisIndex].DirectData.PositionMode.IsDefaultAcceleration.Value)
                RaiseValueChanged();
        }

        private void Deceleration_ValueChanged(object sender, EventArgs e)
        {
            if (!Params.CMAX.Axis[axisIndex].DirectData.PositionMode.IsDefaultDeceleration.Value)
                RaiseValueChanged();
        }

        private void AuxiliaryMass_ValueChanged(object sender, EventArgs e)
        {
            if (!Params.CMAX.Axis[axisIndex].DirectData.PositionMode.IsDefaultAuxiliaryMass.Value)
                RaiseValueChanged();
        }

        private void Tolerance_ValueChanged(object sender, EventArgs e)
        {
            if (!Params.CMAX.Axis[axisIndex].DirectData.PositionMode.IsDefaultTolerance.Value)
                RaiseValueChanged();
        }

        /// <summary>
        /// Raised unconditionally, since this handler has no IsDefault check.
        /// </summary>
        private void DirectModeParameterControl_ValueChanged(object sender, EventArgs e)
        {
            RaiseValueChanged();
        }

        #endregion Protected methods
    }
}
