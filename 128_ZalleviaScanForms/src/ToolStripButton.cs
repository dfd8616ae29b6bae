/*
 * Tool strip button carrying a Guid so click handlers can tell items apart.
 */
using System;
using System.Windows.Forms;

namespace Zallevia.Scan.Forms
{
    public class ToolStripButton : System.Windows.Forms.ToolStripButton
    {
        public Guid Guid { get; set; }
    }
}
