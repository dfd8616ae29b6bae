/*
 * Pans the chart by dragging while Space is held and no modifier key is pressed, switching the
 * viewport manager to Free zoom mode and panning in both directions. Presses without Space are not
 * forwarded, so no pan starts. RenderAfterZoomPanFinished is raised after each render of the
 * parent surface.
 */
using System;
using System.Windows.Input;

using SciChart.Charting;
using SciChart.Charting.ChartModifiers;
using SciChart.Charting.Utility;
using SciChart.Core.Utility.Mouse;
using Zallevia.Commissioning.Modules.Trace.UI.WPF.Enumerations;

namespace Zallevia.Commissioning.Modules.Trace.UI.WPF.SciChartImplementations.Modifiers
{
    public class ZalleviaZoomPanModifier : ZoomPanModifier
    {
        public event EventHandler RenderAfterZoomPanFinished;

        public override void OnParentSurfaceRendered(SciChartRenderedMessage e)
        {
            base.OnParentSurfaceRendered(e);

            RenderAfterZoomPanFinished?.Invoke(this, EventArgs.Empty);
        }

        public override void OnModifierMouseDown(ModifierMouseArgs e)
        {
            //On spacebar - pan in free zoom mode
            if (Keyboard.IsKeyDown(Key.Space) && e.Modifier == MouseModifier.None)
            {
                // ParentSurface is used without a null check here.
                if (ParentSurface.ViewportManager is ZalleviaViewPortManager viewPortManager)
                    viewPortManager.ZoomMode = ZoomMode.Free;

                XyDirection = XyDirection.XYDirection;
                base.OnModifierMouseDown(e);
            }
        }

        public override void OnModifierMouseUp(ModifierMouseArgs e)
        {
            // Every release resets the direction and reaches the base, so a pan that began with
            // Space held still ends after Space is let go.
            XyDirection = XyDirection.XYDirection;
            base.OnModifierMouseUp(e);
        }
    }
}
