/*
 * A mouse wheel zoom modifier for a SciChart surface that raises RenderAfterZoomPanFinished after
 * each render of its parent surface. Before it handles a keyboard and wheel action, it switches a
 * CustomViewPortManager to free zoom and sets the zoom direction.
 */
using SciChart.Charting;
using SciChart.Charting.ChartModifiers;
using SciChart.Charting.Utility;
using SciChart.Core.Utility.Mouse;
using System;
using System.Windows.Input;

namespace Zallevia.Tool.Drives.UIBase.Helpers.Trace
{
    public class CustomMouseWheelZoomModifier : MouseWheelZoomModifier
    {
        /// <summary>
        /// Raised on every render of the parent surface, not only on renders that follow a zoom or
        /// pan.
        /// </summary>
        public event EventHandler RenderAfterZoomPanFinished;

        public override void OnParentSurfaceRendered(SciChartRenderedMessage e)
        {
            base.OnParentSurfaceRendered(e);
            RenderAfterZoomPanFinished?.Invoke(this, EventArgs.Empty);
        }
        protected override void OverrideKeyboardAction(MouseModifier btn)
        {
            // The as cast gives null when the surface uses another viewport manager, and then the
            // zoom mode is left unchanged.
            var vpm = ParentSurface.ViewportManager as CustomViewPortManager;
            if (null != vpm)
            {
                vpm.ZoomMode = ZoomMode.Free;
            }

            // Every key combination, including no key held, ends with XyDirection set to
            // XYDirection, so wheel zoom acts on both axes.
            if (Keyboard.IsKeyDown(Key.LeftCtrl) && Keyboard.IsKeyDown(Key.LeftAlt))
            {
                XyDirection = XyDirection.XYDirection;
                return;
            }
            if (Keyboard.IsKeyDown(Key.LeftCtrl))
            {
                XyDirection = XyDirection.XYDirection;
                return;
            }
            if (Keyboard.IsKeyDown(Key.LeftAlt))
            {
                XyDirection = XyDirection.XYDirection;
                return;
            }
            XyDirection = XyDirection.XYDirection;
        }
    }
}
