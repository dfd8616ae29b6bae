// Written for this build from their callers (the drive plug-ins' controls derive from or use these): the first commit
// holds no declaration.
using System;

namespace Zallevia.TORNETOR.PlugInBase.Drives.Forms
{
    /// <summary>The state of the device (LEDs for the drive states) shown in a page.</summary>
    public class DrivesDeviceStateUserControl : Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.BaseUserControl
    {
        protected override void InitSP()
        {
            base.InitSP();
            SetupLEDs();
        }

        /// <summary>Binds the LEDs to the device state variables.</summary>
        protected virtual void SetupLEDs()
        {
        }
    }

    /// <summary>A control that is told when its tab is selected or left.</summary>
    public interface ITabSelection
    {
    }

    /// <summary>The first visible row of a table changed.</summary>
    public class ScrollPositionChangedEventArgs : EventArgs
    {
    }

    /// <summary>A table of variables (rows of an array variable) on a SourceGrid grid.</summary>
    public class DrivesTable : Zallevia.EditorSDK.Forms.Grid.SDataGrid
    {
    }
}

namespace Zallevia.TORNETOR.PlugInBase.Drives.Forms.CommandUserControl
{
    /// <summary>The look of the trace button.</summary>
    public enum TraceState
    {
        Default,
        Enabled,
        Triggered
    }
}
