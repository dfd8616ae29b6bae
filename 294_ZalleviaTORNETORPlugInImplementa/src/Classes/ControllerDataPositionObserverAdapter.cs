/*
 * Watches the position-control controller parameters of one axis, plus its adaption,
 * identification and standstill-control settings. Any change among them becomes a single
 * RaiseValueChanged from the base adapter. InitSP attaches to ten values, and CleanSP detaches the
 * same ten in the same order, so both lists must stay matched.
 */
using System;
using Zallevia.EditorSDK.Data;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes
{
    public class ControllerDataPositionObserverAdapter : DataObserverAdapter
    {
        #region members

        /// <summary>
        /// Selects the observed axis in Params.CMAX.Axis. It is fixed at construction and not
        /// range-checked.
        /// </summary>
        private int axisIndex;

        #endregion members

        public ControllerDataPositionObserverAdapter(int axisIndex)
        {
            this.axisIndex = axisIndex;
        }

        #region Protected methods

        protected override void InitSP()
        {
            Params.CMAX.Axis[axisIndex].ControllerData.PositionControl.AttentionTime.ValueChanged += new EventHandler(this.OnValueChanged);
            Params.CMAX.Axis[axisIndex].ControllerData.PositionControl.Adaption.ValueChanged += new EventHandler(this.OnValueChanged);
            Params.CMAX.Axis[axisIndex].ControllerData.PositionControl.DampingFactor.ValueChanged += new EventHandler(this.OnValueChanged);
            Params.CMAX.Axis[axisIndex].ControllerData.PositionControl.FilterFactor.ValueChanged += new EventHandler(this.OnValueChanged);
            Params.CMAX.Axis[axisIndex].ControllerData.PositionControl.GainFactor.ValueChanged += new EventHandler(this.OnValueChanged);
            // Identification is reached through GetVar() rather than directly, so the handler is
            // placed on the variable GetVar returns. CleanSP detaches it through the same call.
            Params.CMAX.Axis[axisIndex].ControllerData.PositionControl.Identification.GetVar().ValueChanged += new EventHandler(this.OnValueChanged);
            Params.CMAX.Axis[axisIndex].ControllerData.PositionControl.PositioningTimeOut.ValueChanged += new EventHandler(this.OnValueChanged);

            // These three settings sit on ControllerData itself rather than under PositionControl.
            // Their changes are still reported through the same handler.
            Params.CMAX.Axis[axisIndex].ControllerData.AdaptionSettings.ValueChanged += new EventHandler(this.OnValueChanged);
            Params.CMAX.Axis[axisIndex].ControllerData.IdentificationSettings.ValueChanged += new EventHandler(this.OnValueChanged);
            Params.CMAX.Axis[axisIndex].ControllerData.DeactivateStandstillControlSettings.ValueChanged += new EventHandler(this.OnValueChanged);
        }

        /// <summary>
        /// Each line mirrors one in InitSP. A freshly created EventHandler for the same target and
        /// method is equal to the added one, so it removes that subscription.
        /// </summary>
        protected override void CleanSP()
        {
            Params.CMAX.Axis[axisIndex].ControllerData.PositionControl.AttentionTime.ValueChanged -= new EventHandler(this.OnValueChanged);
            Params.CMAX.Axis[axisIndex].ControllerData.PositionControl.Adaption.ValueChanged -= new EventHandler(this.OnValueChanged);
            Params.CMAX.Axis[axisIndex].ControllerData.PositionControl.DampingFactor.ValueChanged -= new EventHandler(this.OnValueChanged);
            Params.CMAX.Axis[axisIndex].ControllerData.PositionControl.FilterFactor.ValueChanged -= new EventHandler(this.OnValueChanged);
            Params.CMAX.Axis[axisIndex].ControllerData.PositionControl.GainFactor.ValueChanged -= new EventHandler(this.OnValueChanged);
            Params.CMAX.Axis[axisIndex].ControllerData.PositionControl.Identification.GetVar().ValueChanged -= new EventHandler(this.OnValueChanged);
            Params.CMAX.Axis[axisIndex].ControllerData.PositionControl.PositioningTimeOut.ValueChanged -= new EventHandler(this.OnValueChanged);

            Params.CMAX.Axis[axisIndex].ControllerData.AdaptionSettings.ValueChanged -= new EventHandler(this.OnValueChanged);
            Params.CMAX.Axis[axisIndex].ControllerData.IdentificationSettings.ValueChanged -= new EventHandler(this.OnValueChanged);
            Params.CMAX.Axis[axisIndex].ControllerData.DeactivateStandstillControlSettings.ValueChanged -= new EventHandler(this.OnValueChanged);
        }

        /// <summary>
        /// Shared by all ten subscriptions. It ignores sender and arguments and raises one
        /// undifferentiated change notification.
        /// </summary>
        private void OnValueChanged(object sender, EventArgs e)
        {
            RaiseValueChanged();
        }

        #endregion Protected methods
    }
}
