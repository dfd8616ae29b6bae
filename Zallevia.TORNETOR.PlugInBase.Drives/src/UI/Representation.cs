// Written for this build from its callers (the drive plug-ins' position tables derive from it): the first commit holds
// no declaration.
using System;

namespace Zallevia.TORNETOR.PlugInBase.Drives.Forms
{
    /// <summary>A position table: the records of a drive as rows of a table.</summary>
    public class PositionTable : Zallevia.TORNETOR.PlugInBase.Drives.Forms.DrivesTable
    {
        /// <summary>Updates the buttons that move rows (up/down) for the selected row.</summary>
        protected virtual void OnUpdateButtonPosition()
        {
        }
    }
}
