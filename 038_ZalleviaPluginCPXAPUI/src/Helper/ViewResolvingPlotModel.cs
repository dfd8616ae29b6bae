/*
 * Plot model that lets a different view take over. Its AttachPlotView calls the base model's
 * hidden attach method by reflection, first with null to detach the current view, then with the
 * new view.
 */
using System.Linq;
using System.Reflection;
using OxyPlot;

namespace Zallevia.Plugin.CPX_AP.UI.Helper
{
    public class ViewResolvingPlotModel : PlotModel, IPlotModel
    {
        private static readonly System.Type BaseType = typeof(ViewResolvingPlotModel).BaseType;

        /// <summary>
        /// Explicit interface implementations are private and final, so this filter picks the
        /// base's own AttachPlotView.
        /// </summary>
        private static readonly MethodInfo BaseAttachMethod = BaseType
            .GetMethods(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
            .Where(methodInfo => methodInfo.IsFinal && methodInfo.IsPrivate)
            .FirstOrDefault(methodInfo => methodInfo.Name.EndsWith(nameof(IPlotModel.AttachPlotView)));

        void IPlotModel.AttachPlotView(IPlotView plotView)
        {
            if (plotView != null && PlotView != null && !plotView.Equals(PlotView))
            {
                BaseAttachMethod.Invoke(this, new object[] { null });
                BaseAttachMethod.Invoke(this, new object[] { plotView });
            }
            else
            {
                // Covers a null argument, no current view, or the same view.
                BaseAttachMethod.Invoke(this, new object[] { plotView });
            }
        }
    }
}
