// Pan and rubber band zoom that leave the fitted zoom modes, as the custom mouse wheel zoom does; the autotuning result
// and time measurement charts place them in XAML beside the custom mouse wheel zoom modifier and the custom viewport
// manager of this folder.
using SciChart.Charting.ChartModifiers;
using SciChart.Core.Utility.Mouse;

namespace Zallevia.Tool.Drives.UIBase.Helpers.Trace
{
    /// <summary>
    /// Panning by mouse: once the user pans, the chart no longer fits its ranges to the data.
    /// </summary>
    public class CustomZoomPanModifier : ZoomPanModifier
    {
        public override void OnModifierMouseDown(ModifierMouseArgs e)
        {
            if (ParentSurface?.ViewportManager is CustomViewPortManager viewportManager)
            {
                viewportManager.ZoomMode = ZoomMode.Free;
            }

            base.OnModifierMouseDown(e);
        }
    }

    /// <summary>
    /// Zooming into a dragged rectangle: once the user zooms, the chart no longer fits its ranges to the data.
    /// </summary>
    public class CustomRubberBandXyZoomModifier : RubberBandXyZoomModifier
    {
        public override void OnModifierMouseDown(ModifierMouseArgs e)
        {
            if (ParentSurface?.ViewportManager is CustomViewPortManager viewportManager)
            {
                viewportManager.ZoomMode = ZoomMode.Free;
            }

            base.OnModifierMouseDown(e);
        }
    }
}
