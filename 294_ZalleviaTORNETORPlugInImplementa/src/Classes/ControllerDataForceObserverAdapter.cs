/*
 * Watches the force-control controller parameters of one axis and turns a change in any of them
 * into a RaiseValueChanged from the base DataObserverAdapter. InitSP subscribes to seven
 * parameters of the axis chosen at construction, and CleanSP removes the same seven handlers. The
 * two lists must therefore be kept in step when a parameter is added or dropped.
 */
using System;
using Zallevia.EditorSDK.Data;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes
{
    public class ControllerDataForceObserverAdapter : DataObserverAdapter
    {
        #region members

        /// <summary>
        /// Index into Params.CMAX.Axis that picks the observed axis. It is set once in the
        /// constructor and used without a range check on every access.
        /// </summary>
        private int axisIndex;

        #endregion members

        public ControllerDataForceObserverAdapter(int axisIndex)
        {
            this.axisIndex = axisIndex;
        }

        #region Protected methods

        protected override void InitSP()
        {
            Params.CMAX.Axis[axisIndex].ControllerData.ForceControl.AttentionTime.ValueChanged += new EventHandler(this.OnValueChanged);
            Params.CMAX.Axis[axisIndex].ControllerData.ForceControl.DynamicAmplification.ValueChanged += new EventHandler(this.OnValueChanged);
            Params.CMAX.Axis[axisIndex].ControllerData.ForceControl.FilterFactor.ValueChanged += new EventHandler(this.OnValueChanged);
            Params.CMAX.Axis[axisIndex].ControllerData.ForceControl.GainFactor.ValueChanged += new EventHandler(this.OnValueChanged);
            Params.CMAX.Axis[axisIndex].ControllerData.ForceControl.MaxPermittedVelocity.ValueChanged += new EventHandler(this.OnValueChanged);
            Params.CMAX.Axis[axisIndex].ControllerData.ForceControl.TimeOut.ValueChanged += new EventHandler(this.OnValueChanged);
            Params.CMAX.Axis[axisIndex].ControllerData.ForceControl.StrokeLimit.ValueChanged += new EventHandler(this.OnValueChanged);
        }

        /// <summary>
        /// Removal works because a new EventHandler for the same target and method compares equal
        /// to the one added in InitSP. A parameter left out here would keep this adapter
        /// subscribed.
        /// </summary>
        protected override void CleanSP()
        {
            Params.CMAX.Axis[axisIndex].ControllerData.ForceControl.AttentionTime.ValueChanged -= new EventHandler(this.OnValueChanged);
            Params.CMAX.Axis[axisIndex].ControllerData.ForceControl.DynamicAmplification.ValueChanged -= new EventHandler(this.OnValueChanged);
            Params.CMAX.Axis[axisIndex].ControllerData.ForceControl.FilterFactor.ValueChanged -= new EventHandler(this.OnValueChanged);
            Params.CMAX.Axis[axisIndex].ControllerData.ForceControl.GainFactor.ValueChanged -= new EventHandler(this.OnValueChanged);
            Params.CMAX.Axis[axisIndex].ControllerData.ForceControl.MaxPermittedVelocity.ValueChanged -= new EventHandler(this.OnValueChanged);
            Params.CMAX.Axis[axisIndex].ControllerData.ForceControl.TimeOut.ValueChanged -= new EventHandler(this.OnValueChanged);
            Params.CMAX.Axis[axisIndex].ControllerData.ForceControl.StrokeLimit.ValueChanged -= new EventHandler(this.OnValueChanged);
        }

        /// <summary>
        /// All seven subscriptions share this handler. Sender and arguments are ignored, so
        /// listeners learn only that something in the group changed, not which value.
        /// </summary>
        private void OnValueChanged(object sender, EventArgs e)
        {
            RaiseValueChanged();
        }

        #endregion Protected methods
    }
}
