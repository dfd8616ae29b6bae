// Written for this build from its callers (the drive plug-ins' GUI managers build their device tree of these): the first
// commit holds no declaration.
using System;
using System.Windows.Forms;

namespace Zallevia.TORNETOR.PlugInBase.Drives
{
    /// <summary>A node of a drive plug-in's device tree; selecting it shows its parameter page.</summary>
    public class DrivesTreeNode : TreeNode
    {
    }
}
