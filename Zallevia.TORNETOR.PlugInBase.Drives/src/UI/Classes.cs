// Written for this build from their callers (the drive plug-ins' GUI managers, online pages and filters use them): the
// first commit holds no declaration.
using System;

namespace Zallevia.TORNETOR.PlugInBase.Drives.UI.Classes
{
    /// <summary>The IP configuration of a device (mode, address, subnet mask, gateway); addresses most significant octet first.</summary>
    public class IpConfiguration
    {
        public enum IpModes
        {
            DHCPServer,
            DHCPClient,
            ConstantIP
        }

        public IpModes IpMode { get; set; }

        public uint IpAddess { get; set; }

        public uint SubnetMask { get; set; }

        public uint DefaultGateway { get; set; }
    }

    /// <summary>A state shown in a state list: its label and the variable that switches it.</summary>
    public class LabelStateListItem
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
