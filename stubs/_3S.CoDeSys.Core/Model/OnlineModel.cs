// Stand-in for the CODESYS IDE (not part of its SDK): its online manager. A device is reached at the address its
// communication settings hold (see DeviceCommunicationEditor.cs: choosing a device behind a gateway sets it; the host may
// set it too); a device without one is reached through the device above it (a module through its controller). The
// gateways are the host's: names with the addresses ("host:port") of the devices behind them.
using System;
using System.Collections.Generic;
using System.Linq;
using _3S.CoDeSys.Core.Objects;
using _3S.CoDeSys.Core.Online;

namespace _3S.CoDeSys.Core.StandIn
{
    /// <summary>A device a gateway finds: its vendor, type, ident and address.</summary>
    public class TargetDescription : ITargetDescription2, ITargetIdent
    {
        public TargetDescription(string name, string vendorName, string typeName, long identId, string address)
        {
            Name = name;
            VendorName = vendorName;
            TypeName = typeName;
            Id = identId;
            Address = address;
        }

        public string Name { get; private set; }
        public string VendorName { get; private set; }
        public string TypeName { get; private set; }
        public ITargetIdent Ident { get { return this; } }
        public long Id { get; private set; }
        public string Address { get; private set; }
    }

    public class Gateway : IGateway
    {
        public Gateway(string name)
        {
            Name = name;
            Devices = new List<TargetDescription>();
        }

        public string Name { get; private set; }
        /// <summary>The devices behind the gateway.</summary>
        public List<TargetDescription> Devices { get; private set; }
    }

    public class OnlineManager : IOnlineManager12
    {
        private readonly Dictionary<Guid, string> addresses = new Dictionary<Guid, string>();
        private readonly Dictionary<Guid, OnlineApplication> applications = new Dictionary<Guid, OnlineApplication>();

        public OnlineManager()
        {
            Gateways = new List<Gateway>();
        }

        /// <summary>The gateways of the host's communication settings.</summary>
        public List<Gateway> Gateways { get; private set; }

        /// <summary>Sets the address the device is reached at ("host:port").</summary>
        public void SetAddress(Guid deviceGuid, string address)
        {
            addresses[deviceGuid] = address;
        }

        public string GetAddress(Guid deviceGuid)
        {
            string address;
            return addresses.TryGetValue(deviceGuid, out address) ? address : null;
        }

        public IOnlineDevice CreateOnlineDevice(Guid deviceObjectGuid)
        {
            foreach (IProject project in Host.Engine.Projects.Projects)
            {
                if (!Host.ObjectManager.ExistsObject(project.Handle, deviceObjectGuid))
                    continue;
                for (Guid g = deviceObjectGuid; g != Guid.Empty; g = Host.ObjectManager.GetMetaObjectStub(project.Handle, g).ParentObjectGuid)
                {
                    string address = GetAddress(g);
                    if (address != null)
                        return new OnlineDevice(address);
                }
            }
            return new OnlineDevice(null);
        }

        public IOnlineDevice CreateOnlineDevice(string stGatewayName, string stDeviceAddress)
        {
            Gateway gateway = Gateways.FirstOrDefault(g => g.Name == stGatewayName);
            if (gateway == null)
                throw new OnlineManagerException("No gateway is named '" + stGatewayName + "'.");
            return new OnlineDevice(stDeviceAddress);
        }

        public IOnlineApplication GetApplication(Guid applicationObjectGuid)
        {
            OnlineApplication application;
            if (!applications.TryGetValue(applicationObjectGuid, out application))
                applications[applicationObjectGuid] = application = new OnlineApplication(applicationObjectGuid);
            return application;
        }
    }
}
