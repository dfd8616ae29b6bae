/*
 * Starts a rubber-band zoom only when the mouse is pressed with no modifier key and Space is not
 * held. Before zooming, it switches the viewport manager to Free mode. Presses with Space held are
 * left for the pan modifier.
 */
using System.Windows.Input;

using SciChart.Charting.ChartModifiers;
using SciChart.Core.Utility.Mouse;
using Zallevia.Commissioning.Modules.Trace.UI.WPF.Enumerations;

namespace Zallevia.Commissioning.Modules.Trace.UI.WPF.SciChartImplementations.Modifiers
{
    public class ZalleviaRubberBandXyZoomModifier : RubberBandXyZoomModifier
    {
        public override void OnModifierMouseDown(ModifierMouseArgs e)
        {
            if (!Keyboard.IsKeyDown(Key.Space) && e.Modifier == MouseModifier.None)
            {
                if (ParentSurface?.ViewportManager is ZalleviaViewPortManager viewPortManager)
                    viewPortManager.ZoomMode = ZoomMode.Free;

                e.Modifier = MouseModifier.None;

                base.OnModifierMouseDown(e);
            }
        }
    }
}
