using OxyPlot;
using Zallevia.Commissioning.Common;

namespace Zallevia.Plugin.CPX_AP.UI.ViewModels.DebugCtx
{
    /// <summary>
    /// The voltage plot of one module of the voltage measurement page.
    /// </summary>
    public class VoltageModule : ObservableBase
    {
        public VoltageModule(ushort? apAddress, PlotModel voltageModel)
        {
            ApAddress = apAddress;
            VoltageModel = voltageModel;
        }

        public ushort? ApAddress { get; }

        public PlotModel VoltageModel { get; }

        /// <summary>
        /// Tells the view that the plot got new points.
        /// </summary>
        public void UpdateVoltageModel()
        {
            OnPropertyChanged(nameof(VoltageModel));
        }
    }
}
