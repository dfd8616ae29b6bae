/*
 * Wheel zoom whose direction is chosen from the left Ctrl and left Shift keys. Ctrl and Shift
 * together zoom both axes, Ctrl alone zooms Y only, Shift alone zooms X only, and neither zooms
 * both. RenderAfterZoomPanFinished is raised after each render of the parent surface.
 */
using System;
using System.Windows.Input;
using SciChart.Charting;
using SciChart.Charting.ChartModifiers;
using SciChart.Charting.Utility;
using SciChart.Core.Utility.Mouse;

namespace Zallevia.Commissioning.Modules.Trace.UI.WPF.SciChartImplementations.Modifiers
{
    public class ZalleviaXyMouseWheelZoomModifier : MouseWheelZoomModifier
    {
        public event EventHandler RenderAfterZoomPanFinished;

        public override void OnParentSurfaceRendered(SciChartRenderedMessage e)
        {
            base.OnParentSurfaceRendered(e);
            RenderAfterZoomPanFinished?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Reads the live keyboard state and ignores btn. Only the left-hand keys are checked, so
        /// right Ctrl or right Shift behave as if no key were pressed.
        /// </summary>
        protected override void OverrideKeyboardAction(MouseModifier btn)
        {
            if (Keyboard.IsKeyDown(Key.LeftCtrl) && Keyboard.IsKeyDown(Key.LeftShift))
            {
                XyDirection = XyDirection.XYDirection;
            }
            else if (Keyboard.IsKeyDown(Key.LeftCtrl))
            {
                XyDirection = XyDirection.YDirection;
            }
            else if (Keyboard.IsKeyDown(Key.LeftShift))
            {
                XyDirection = XyDirection.XDirection;
            }
            else
            {
                XyDirection = XyDirection.XYDirection;
            }
        }

        public override void OnModifierMouseWheel(ModifierMouseArgs e)
        {
            // Passes the wheel straight to the base, which applies the XyDirection chosen above.
            base.OnModifierMouseWheel(e);
        }
    }
}
