// The drive plug-ins' GUI managers, online pages and filters use them.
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

    /// <summary>A state shown in a state list as a labelled value (a value panel state item under the name the plug-ins use).</summary>
    public class LabelStateListItem : ValuePanelStateListItem
    {
    }

    /// <summary>Decides which entries of a tree combo box are shown.</summary>
    public abstract class TreeComboBoxFilter
    {
        private readonly System.Collections.Generic.List<Zallevia.EditorSDK.Data.Variable> dependencies = new System.Collections.Generic.List<Zallevia.EditorSDK.Data.Variable>();

        /// <summary>The service provider of the combo box the filter belongs to.</summary>
        protected Zallevia.EditorSDK.IEditorServiceProvider ServiceProvider { get; private set; }

        /// <summary>A variable the filter reads changed: the combo box shows its entries again.</summary>
        public event EventHandler Changed;

        /// <summary>The combo box hands the filter its service provider (null: the filter is taken off).</summary>
        internal void Attach(Zallevia.EditorSDK.IEditorServiceProvider serviceProvider)
        {
            foreach (var variable in dependencies) variable.ValueChanged -= DependencyChanged;
            dependencies.Clear();
            ServiceProvider = serviceProvider;
            if (serviceProvider != null) InitPsp();
        }

        /// <summary>Called when the filter gets the service provider of its combo box.</summary>
        protected virtual void InitPsp()
        {
        }

        /// <summary>The entries are filtered again whenever the variable (full name) changes.</summary>
        protected void AddVariableDependency(string fullName)
        {
            var variable = ServiceProvider.GlobalVariables[fullName];
            variable.ValueChanged += DependencyChanged;
            dependencies.Add(variable);
        }

        private void DependencyChanged(object sender, EventArgs e)
        {
            EventHandler handler = Changed;
            if (handler != null) handler(this, EventArgs.Empty);
        }

        /// <summary>Whether the entry is shown.</summary>
        public virtual bool EnumEntryVisible(Zallevia.Common.Parameter.ParaEnumEntry enumEntry)
        {
            return true;
        }
    }
}
