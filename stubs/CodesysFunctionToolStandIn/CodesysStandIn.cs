// Stand-in for the CODESYS automation the suite's CODESYS-based tool hands out (ICoDeSys, IGenericCoDeSys of 174): its
// state and the instances the suite's tools ask for by type (GetInstance<T>): the device repository and its installer.
// The IDE's frame, workspaces, projects, online and command managers are not rebuilt.
using System;
using System.Collections.Generic;
using Zallevia.CoDeSys.Contract;
using Zallevia.CoDeSys.Contract.Command;
using Zallevia.CoDeSys.Contract.View;
using Zallevia.Common.Contract;

namespace CodesysFunctionToolStandIn
{
    public class CodesysStandIn : ICoDeSys, IGenericCoDeSys
    {
        private readonly Dictionary<Type, object> _instances = new Dictionary<Type, object>();
        private readonly EventSource<ICoDeSys, string> _actionReported = new EventSource<ICoDeSys, string>();

        public CodesysStandIn(DeviceRepository deviceRepository)
        {
            DeviceRepository = deviceRepository;
            _instances[typeof(ICdsDeviceRepository)] = deviceRepository;
            _instances[typeof(ICdsDeviceInstaller)] = deviceRepository;
        }

        public CoDeSysState State { get; set; } = CoDeSysState.Starting;

        public ICdsDeviceRepository DeviceRepository { get; }

        public ICdsFrame Frame => null;

        public IWorkspaceManager WorkspaceManager => null;

        public ICdsProjectManager ProjectManager => null;

        public ICdsOnlineManager OnlineManager => null;

        public ICdsCommandManager CommandManager => null;

        public IEventSource<ICoDeSys, string> ActionReported => _actionReported;

        /// <summary>The instance of the type; none for a type this stand-in does not offer.</summary>
        public T GetInstance<T>()
        {
            return _instances.TryGetValue(typeof(T), out var instance) ? (T)instance : default(T);
        }
    }
}
