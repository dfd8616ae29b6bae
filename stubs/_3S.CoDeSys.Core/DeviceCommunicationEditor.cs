// Stand-in for the communication settings page of the CODESYS device editor (_3S.CoDeSys.DeviceCommunicationEditor):
// the page shows the gateways and the devices found behind them; 297 reads the selected node and starts a scan through
// the page's members by name (reflection), so the node classes keep these names. Choosing a device behind a gateway makes
// it the one the project's device is reached at (its address in the online manager of Model/OnlineModel.cs).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using _3S.CoDeSys.Core.Online;
using _3S.CoDeSys.Core.StandIn;
using _3S.CoDeSys.DeviceEditor;

namespace _3S.CoDeSys.DeviceCommunicationEditor
{
    public interface IDeviceCommunicationEditor
    {
    }

    public abstract class NetworkNode
    {
        public NetworkNode Parent { get; protected set; }
        public string Name { get; set; }
    }

    public class GatewayNetworkNode : NetworkNode
    {
        public GatewayNetworkNode(Gateway gateway)
        {
            Gateway = gateway;
            Name = gateway.Name;
        }

        public IGateway Gateway { get; private set; }
    }

    public class DeviceNetworkNode : NetworkNode
    {
        public DeviceNetworkNode(GatewayNetworkNode gateway, TargetDescription description)
        {
            Parent = gateway;
            DeviceDescription = description;
            Name = description.Name;
        }

        public ITargetDescription2 DeviceDescription { get; private set; }
        /// <summary>Whether the last scan by address reached the device.</summary>
        public bool Reachable { get; internal set; }
    }

    /// <summary>The communication page: the network of the gateways, the chosen device and the scan buttons.</summary>
    public class CommunicationPage : UserControl, IEditorPage, IDeviceCommunicationEditor
    {
        private readonly Guid deviceGuid;
        private readonly TreeView tree = new TreeView { Dock = DockStyle.Fill, HideSelection = false };
        private readonly Button scanNetwork = new Button { Text = "Scan network", Dock = DockStyle.Top };
        private readonly Button scanAddress = new Button { Text = "Scan by address", Dock = DockStyle.Top };
        private NetworkNode selected;

        public CommunicationPage(Guid deviceGuid)
        {
            this.deviceGuid = deviceGuid;
            Controls.Add(tree);
            Controls.Add(scanAddress);
            Controls.Add(scanNetwork);
            scanNetwork.Click += (s, e) => ScanNetwork();
            scanAddress.Click += (s, e) => ScanForDeviceByAddress();
            tree.AfterSelect += (s, e) => SelectedNetworkNode = (NetworkNode)e.Node.Tag;
            ScanNetwork();
        }

        public string PageName { get { return "Communication"; } }
        public string PageIdentifier { get { return "Communication"; } }
        public Control Control { get { return this; } }
        public System.Drawing.Icon Icon { get { return null; } }

        /// <summary>The nodes of the network: the gateways, each followed by its devices.</summary>
        public IList<NetworkNode> Nodes { get; private set; }

        /// <summary>The chosen node; a device node becomes the one the project's device is reached at.</summary>
        public NetworkNode SelectedNetworkNode
        {
            get { return selected; }
            set
            {
                selected = value;
                DeviceNetworkNode device = value as DeviceNetworkNode;
                if (device != null)
                    Host.OnlineManager.SetAddress(deviceGuid, device.DeviceDescription.Address);
                UpdateControlStates();
            }
        }

        /// <summary>Lists the gateways and the devices behind them.</summary>
        public void ScanNetwork()
        {
            List<NetworkNode> nodes = new List<NetworkNode>();
            tree.Nodes.Clear();
            foreach (Gateway gateway in Host.OnlineManager.Gateways)
            {
                GatewayNetworkNode g = new GatewayNetworkNode(gateway);
                nodes.Add(g);
                TreeNode gatewayItem = tree.Nodes.Add(g.Name);
                gatewayItem.Tag = g;
                foreach (TargetDescription d in gateway.Devices)
                {
                    DeviceNetworkNode device = new DeviceNetworkNode(g, d);
                    nodes.Add(device);
                    gatewayItem.Nodes.Add(new TreeNode(device.Name) { Tag = device });
                    if (d.Address == Host.OnlineManager.GetAddress(deviceGuid))
                        selected = device;
                }
            }
            Nodes = nodes;
            tree.ExpandAll();
            UpdateControlStates();
        }

        /// <summary>Looks for the chosen device at its address again; Reachable tells whether it answered.</summary>
        public void ScanForDeviceByAddress()
        {
            DeviceNetworkNode device = selected as DeviceNetworkNode;
            if (device == null)
                return;
            IOnlineDevice online = Host.OnlineManager.CreateOnlineDevice(((GatewayNetworkNode)device.Parent).Gateway.Name, device.DeviceDescription.Address);
            try
            {
                online.Connect();
                device.Reachable = online.IsConnected;
            }
            catch (DeviceConnectFailedException)
            {
                device.Reachable = false;
            }
            finally
            {
                online.Disconnect();
            }
            UpdateControlStates();
        }

        /// <summary>Enables the scan by address when a device is chosen.</summary>
        public void UpdateControlStates()
        {
            scanAddress.Enabled = Enabled && selected is DeviceNetworkNode;
            scanNetwork.Enabled = Enabled;
        }
    }
}
