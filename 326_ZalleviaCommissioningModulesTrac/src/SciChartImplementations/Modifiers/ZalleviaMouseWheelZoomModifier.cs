/*
 * Zooms the chart with the mouse wheel only while Shift is held, in both directions and with the
 * viewport manager in Free mode. Wheel events without Shift are not passed to the base, so they do
 * nothing here. RenderAfterZoomPanFinished is raised after every render of the parent surface, not
 * only after a zoom.
 */
using System;
using SciChart.Charting;
using SciChart.Charting.ChartModifiers;
using SciChart.Charting.Utility;
using SciChart.Core.Utility.Mouse;
using Zallevia.Commissioning.Modules.Trace.UI.WPF.Enumerations;

namespace Zallevia.Commissioning.Modules.Trace.UI.WPF.SciChartImplementations.Modifiers
{
    public class ZalleviaMouseWheelZoomModifier : MouseWheelZoomModifier
    {
        public event EventHandler RenderAfterZoomPanFinished;

        public override void OnParentSurfaceRendered(SciChartRenderedMessage e)
        {
            base.OnParentSurfaceRendered(e);
            RenderAfterZoomPanFinished?.Invoke(this, EventArgs.Empty);
        }

        public override void OnModifierMouseWheel(ModifierMouseArgs e)
        {
            if (e.Modifier == MouseModifier.Shift)
            {
                if (ParentSurface?.ViewportManager is ZalleviaViewPortManager viewPortManager)
                    viewPortManager.ZoomMode = ZoomMode.Free;

                // Shift is cleared so the base treats the event as a plain wheel zoom.
                e.Modifier = MouseModifier.None;

                XyDirection = XyDirection.XYDirection;
                base.OnModifierMouseWheel(e);
            }
        }
    }
}
