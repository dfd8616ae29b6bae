/*
 * Gives the rest of the plugin one static access point to host environment services: the engine,
 * object manager, language model, online manager, toolbar configuration, and factories for
 * editors, variable declaration objects and the add object service. Each getter reads through a
 * DependencyBag that is built the first time any getter runs. While it is built, the component
 * model fills the bag's attributed provider properties.
 */
using _3S.CoDeSys.ApplicationObject;
using _3S.CoDeSys.Core;
using _3S.CoDeSys.Core.Objects;
using _3S.CoDeSys.Core.ComponentModel;
using _3S.CoDeSys.Core.LanguageModel;
using _3S.CoDeSys.ObjectCommands;
using _3S.CoDeSys.ObjectManagerUtilities;
using _3S.CoDeSys.Core.Online;
using _3S.CoDeSys.Core.Components;
using _3S.CoDeSys.Core.Views;
using _3S.CoDeSys.DeviceObject;
using _3S.CoDeSys.DeviceEditor;
using _3S.CoDeSys.VarDeclObject;
using _3S.CoDeSys.TabularDeclarationEditor;
using System;
using System.IO;
using TaskConfig = _3S.CoDeSys.TaskConfig;
using Zallevia.CoDeSys.Management;
using _3S.CoDeSys.Core.Device;
using _3S.CoDeSys.DeviceCommunicationEditor;
using _3S.CoDeSys.PlcLogicObject;
using System.Windows.Forms;

namespace Zallevia.CPXECEC
{
    internal static class APEnvironment
    {
        /// <summary>
        /// Properties that read Value return what the injected shared provider holds, not a new
        /// object per call.
        /// </summary>
        public static IEngine Engine { get => BAG.Value.EngineProvider.Value; }
        public static IObjectManager18 ObjectMgr { get => BAG.Value.ObjectMgrProvider.Value; }
        public static ILanguageModelManager22 LanguageModelMgr { get => BAG.Value.LanguageModelMgrProvider.Value; }
        public static IObjectManagerUtilities3 ObjectMgrUtilities { get => BAG.Value.ObjectManagerUtilitiesProvider.Value; }
        public static IOnlineManager12 OnlineManager { get => BAG.Value.OnlineManagerProvider.Value; }
        public static IToolbarConfiguration ToolbarConfiguration { get => BAG.Value.ToolbarConfigurationProvider.Value; }
        /// <summary>
        /// Properties named Create… call the provider's Create on every read instead of reading
        /// Value, so callers should store the result rather than reading the property twice.
        /// </summary>
        public static ISwitchableDeclarationEditor CreateSwitchableDeclarationEditor { get => BAG.Value.SwitchableDeclarationEditorProvider.Create(); }
        public static ITextVarDeclObject CreateVarDeclObject { get => BAG.Value.VarDeclObjectProvider.Create(); }
        public static IAddObjectService CreateAddObjectService { get => BAG.Value.AddObjectServiceProvider.Create(); }

        /// <summary>
        /// Lazy with its default thread-safety mode runs the factory once, even if several threads
        /// make the first access at the same time. If the constructor throws, that exception is
        /// cached and rethrown on every later read.
        /// </summary>
        private static readonly Lazy<DependencyBag> BAG = new Lazy<DependencyBag>(() => new DependencyBag());
    }

    internal class DependencyBag : IDependencyInjectable
    {
        public DependencyBag()
        {
            // Passing GetType() lets the component model find the attributed properties on this
            // instance and set them through their private setters.
            ComponentModel.Singleton.InjectDependencies(this, this.GetType());
        }

        /// <summary>
        /// Nothing is left to finish after injection, but IDependencyInjectable requires this
        /// method.
        /// </summary>
        public void InjectionComplete() { }

        [InjectSingleInstance(Shared = true)]
        public ISharedSingleInstanceProvider<IEngine> EngineProvider { get; private set; }
        [InjectSingleInstance(Shared = true)]
        public ISharedSingleInstanceProvider<IObjectManager18> ObjectMgrProvider { get; private set; }
        [InjectSingleInstance(Shared = true)]
        public ISharedSingleInstanceProvider<ILanguageModelManager22> LanguageModelMgrProvider { get; private set; }
        [InjectSingleInstance(Shared = true)]
        public ISharedSingleInstanceProvider<IObjectManagerUtilities3> ObjectManagerUtilitiesProvider { get; private set; }
        [InjectSingleInstance(Shared = true)]
        public ISharedSingleInstanceProvider<IOnlineManager12> OnlineManagerProvider { get; private set; }
        [InjectSingleInstance(Shared = true)]
        public ISharedSingleInstanceProvider<IToolbarConfiguration> ToolbarConfigurationProvider { get; private set; }
        /// <summary>
        /// The identifier string in InjectSpecificInstance picks which registered implementation is
        /// injected. This differs from the shared single-instance providers above.
        /// </summary>
        [InjectSpecificInstance("{E803A5A5-FFEF-4481-8A8C-18A2415E300C}")]
        public ISingleInstanceProvider<IToolbarConfiguration> ToolbarStructureProvider { get; private set; }
        [InjectSpecificInstance("{24cb8130-e4d8-411d-82db-acbcdd8cda8c}")]
        public ISingleInstanceProvider<ISwitchableDeclarationEditor> SwitchableDeclarationEditorProvider { get; private set; }
        [InjectSpecificInstance("{a9ed5b7e-75c5-4651-af16-d2c27e98cb94}")]
        public ISingleInstanceProvider<ITextVarDeclObject> VarDeclObjectProvider { get; private set; }
        [InjectSpecificInstance("{22C27AE6-4E33-497b-9097-1B46837E4290}")]
        public ISingleInstanceProvider<IAddObjectService> AddObjectServiceProvider { get; private set; }
    }
}
