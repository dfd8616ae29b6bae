// Written for this build from their callers (the drive plug-ins' GUI managers, online pages and filters use them): the
// first commit holds no declaration.
using System;

namespace Zallevia.TORNETOR.PlugInBase.Drives.UI.Classes
{
    /// <summary>A menu command a plug-in adds to the host's online menu.</summary>
    public class PlugInMenuCommand
    {
    }

    /// <summary>The IP configuration of a device (mode, address, subnet mask, gateway).</summary>
    public class IpConfiguration
    {
    }

    /// <summary>A state shown in a state list: its label and the variable that switches it.</summary>
    public class LabelStateListItem
    {
    }

    /// <summary>A controller value the optimisation page lets the user change.</summary>
    public class OptimizationUnit
    {
    }

    /// <summary>A tab of the optimisation control with its values.</summary>
    public class OptimizeTabPage
    {
    }

    /// <summary>Decides which entries of a tree combo box are shown.</summary>
    public abstract class TreeComboBoxFilter
    {
        /// <summary>Called when the filter gets the service provider of its combo box.</summary>
        protected virtual void InitPsp()
        {
        }

        /// <summary>Whether the entry is shown.</summary>
        public virtual bool EnumEntryVisible(Zallevia.Common.Parameter.ParaEnumEntry enumEntry)
        {
            return true;
        }
    }
}
