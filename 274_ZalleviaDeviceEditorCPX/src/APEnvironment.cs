/*
 * Gives the add-in static access to the host's object manager, engine, device manager and command
 * manager, all resolved through one shared DependencyBag. When the host reports that all system
 * instances are available, it creates the CpxSystemConfigManager, which subscribes to device
 * updates and calls back into these static properties.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using _3S.CoDeSys.Core;
using _3S.CoDeSys.Core.ComponentModel;
using _3S.CoDeSys.Core.Components;
using _3S.CoDeSys.Core.Objects;
using _3S.CoDeSys.DeviceObject;

namespace Zallevia.DeviceEditorCPX
{
    [SuppressMessage("ReSharper", "ClassNeverInstantiated.Global")]
    [SuppressMessage("ReSharper", "UnusedMember.Global")]
    [TypeGuid("90A3E4E3-E04C-4CAB-A12C-CC8A9A083A4D")]
    [SystemInterface("Zallevia.DeviceEditorCPX.APEnvironment")]
    // ReSharper disable once InconsistentNaming
    internal class APEnvironment : ISystemInstanceRequiresInitialization
    {
        /// <summary>
        /// Lazy delays dependency injection until the first static property is read, then runs it
        /// once for every later caller.
        /// </summary>
        private static readonly Lazy<DependencyBag> DependencyBag = new Lazy<DependencyBag>(() => new DependencyBag());

        private CpxSystemConfigManager _cpxSystemConfigMgr;

        public void OnAllSystemInstancesAvailable()
        {
            _cpxSystemConfigMgr = new CpxSystemConfigManager();
        }

        [SuppressMessage("ReSharper", "NotResolvedInText")]
        public static IObjectManager15 ObjectManager => DependencyBag.Value.ObjectMgrProvider.Value;

        [SuppressMessage("ReSharper", "NotResolvedInText")]
        public static IEngine9 Engine => DependencyBag.Value.EngineProvider.Value;

        [SuppressMessage("ReSharper", "NotResolvedInText")]
        public static IDeviceManager DeviceManager => DependencyBag.Value.DeviceMgrProvider.Value;

        public static ICommandManager12 CommandManager => (ICommandManager12) Engine.CommandManager;
    }
}
