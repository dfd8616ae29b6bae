/*
 * Builds a type library that pairs each contract interface with the types used to carry it through
 * the System.AddIn pipeline. The constructor first stores three host services, then makes one
 * RegisterType call per interface. Each call is keyed by the interface type and given a
 * PipeElementsMapper naming the interface, its remote-object type, its adapter type and its
 * object-creator type. The single override, CreateListAdapter, turns an incoming list contract
 * into a list view of a chosen element type by handing the library's own per-element converters to
 * the System.AddIn collection helper.
 */
namespace Zallevia.CoDeSys.Contract
{
    using System.AddIn.Contract;
    using System.AddIn.Pipeline;
    using Zallevia.Plugin.Contract.Services;

    /// <summary>
    /// Registration storage, RegisterType, CreateAdapterObject and CreateRemoteObject are not
    /// declared in this class. This subclass contributes only the concrete list of registrations
    /// and the list-adapter override. Any rule about how a key is looked up or how a mapper is used
    /// is therefore decided outside what is written here.
    /// </summary>
    public class SpecificServiceTypeLibrary : ServiceTypeLibrary
    {
		/// <summary>
		/// All three dependencies are assigned before the first RegisterType call, so anything read
		/// from them while entries are being registered already holds the passed values. This
		/// constructor performs no null checks of its own. The parameter names uiDispatcher and
		/// globalViewChache differ from the members they fill, DispatcherService and
		/// GlobalViewCache, and are kept as spelled.
		/// </summary>
		public SpecificServiceTypeLibrary(IDispatcherService uiDispatcher, IPipeElementResolver pipeElementResolver, IGlobalViewCache globalViewChache)
		{
			this.DispatcherService = uiDispatcher;
			this.PipeElementResolver = pipeElementResolver;
			// Written without the this. prefix used on the two assignments above. No local or
			// parameter of this name exists, so the unqualified name binds to the same member that
			// this.GlobalViewCache would.
			GlobalViewCache = globalViewChache;
				
			// Every registration has the same shape: the first argument is the lookup key, and the
			// mapper repeats that key as its first type, followed by the remote-object, adapter
			// and object-creator types. For example, IArchiveService is paired with
			// IArchiveServiceGeneratedRemoteObject, IArchiveServiceGeneratedAdapter and
			// IArchiveServiceObjectCreator0. A new entry needs all four companion types to exist,
			// or its typeof expressions fail to compile. Keeping the key identical to the mapper's
			// first type is the rule every entry in this constructor follows.
			this.RegisterType(
				typeof(IArchiveService),
				new PipeElementsMapper(typeof(IArchiveService), typeof(IArchiveServiceGeneratedRemoteObject), typeof(IArchiveServiceGeneratedAdapter), typeof(IArchiveServiceObjectCreator0)));
			// Numbered variants such as IArchiveService2 are registered as keys of their own, each
			// with its own set of companion types, rather than reusing the entry of the unnumbered
			// interface. A further version therefore needs its own call added next to its
			// siblings.
			this.RegisterType(
				typeof(IArchiveService2),
				new PipeElementsMapper(typeof(IArchiveService2), typeof(IArchiveService2GeneratedRemoteObject), typeof(IArchiveService2GeneratedAdapter), typeof(IArchiveService2ObjectCreator0)));
			// Within the root namespace, entries run in alphabetical order of interface name,
			// ignoring case. That is why ICanBusPSNode comes before the ICds group, and why
			// ICdsPSNode later sits after ICdsProjectStructure. Inserting new names in the same
			// order keeps a skipped or doubled entry easy to spot by eye.
			this.RegisterType(
				typeof(ICanBusPSNode),
				new PipeElementsMapper(typeof(ICanBusPSNode), typeof(ICanBusPSNodeGeneratedRemoteObject), typeof(ICanBusPSNodeGeneratedAdapter), typeof(ICanBusPSNodeObjectCreator0)));
			this.RegisterType(
				typeof(ICdsAdapter),
				new PipeElementsMapper(typeof(ICdsAdapter), typeof(ICdsAdapterGeneratedRemoteObject), typeof(ICdsAdapterGeneratedAdapter), typeof(ICdsAdapterObjectCreator0)));
			this.RegisterType(
				typeof(ICdsConnector),
				new PipeElementsMapper(typeof(ICdsConnector), typeof(ICdsConnectorGeneratedRemoteObject), typeof(ICdsConnectorGeneratedAdapter), typeof(ICdsConnectorObjectCreator0)));
			this.RegisterType(
				typeof(ICdsCustomItem),
				new PipeElementsMapper(typeof(ICdsCustomItem), typeof(ICdsCustomItemGeneratedRemoteObject), typeof(ICdsCustomItemGeneratedAdapter), typeof(ICdsCustomItemObjectCreator0)));
			// Event-argument interfaces such as ICdsDeviceCancelEventArgs get exactly the same
			// four-type entry as service interfaces. Nothing in this constructor treats the two
			// kinds differently, so an argument type that is not registered has no mapper, just
			// like a service that is not registered.
			this.RegisterType(
				typeof(ICdsDeviceCancelEventArgs),
				new PipeElementsMapper(typeof(ICdsDeviceCancelEventArgs), typeof(ICdsDeviceCancelEventArgsGeneratedRemoteObject), typeof(ICdsDeviceCancelEventArgsGeneratedAdapter), typeof(ICdsDeviceCancelEventArgsObjectCreator0)));
			this.RegisterType(
				typeof(ICdsDeviceDescription),
				new PipeElementsMapper(typeof(ICdsDeviceDescription), typeof(ICdsDeviceDescriptionGeneratedRemoteObject), typeof(ICdsDeviceDescriptionGeneratedAdapter), typeof(ICdsDeviceDescriptionObjectCreator0)));
			this.RegisterType(
				typeof(ICdsDeviceDescription2),
				new PipeElementsMapper(typeof(ICdsDeviceDescription2), typeof(ICdsDeviceDescription2GeneratedRemoteObject), typeof(ICdsDeviceDescription2GeneratedAdapter), typeof(ICdsDeviceDescription2ObjectCreator0)));
			this.RegisterType(
				typeof(ICdsDeviceEventArgs),
				new PipeElementsMapper(typeof(ICdsDeviceEventArgs), typeof(ICdsDeviceEventArgsGeneratedRemoteObject), typeof(ICdsDeviceEventArgsGeneratedAdapter), typeof(ICdsDeviceEventArgsObjectCreator0)));
			// Interfaces ending in Events get entries separate from the argument types they carry.
			// ICdsDeviceEvents here sits apart from ICdsDeviceEventArgs and
			// ICdsDeviceCancelEventArgs, and the same split repeats for repositories, objects,
			// online handling and the command manager.
			this.RegisterType(
				typeof(ICdsDeviceEvents),
				new PipeElementsMapper(typeof(ICdsDeviceEvents), typeof(ICdsDeviceEventsGeneratedRemoteObject), typeof(ICdsDeviceEventsGeneratedAdapter), typeof(ICdsDeviceEventsObjectCreator0)));
			this.RegisterType(
				typeof(ICdsDeviceInstaller),
				new PipeElementsMapper(typeof(ICdsDeviceInstaller), typeof(ICdsDeviceInstallerGeneratedRemoteObject), typeof(ICdsDeviceInstallerGeneratedAdapter), typeof(ICdsDeviceInstallerObjectCreator0)));
			this.RegisterType(
				typeof(ICdsDeviceInstallerSession),
				new PipeElementsMapper(typeof(ICdsDeviceInstallerSession), typeof(ICdsDeviceInstallerSessionGeneratedRemoteObject), typeof(ICdsDeviceInstallerSessionGeneratedAdapter), typeof(ICdsDeviceInstallerSessionObjectCreator0)));
			// ICdsDeviceObject appears in four forms, the unsuffixed one and the suffixes 2, 3 and
			// 4, each registered in turn. The unsuffixed interface keeps its own entry, so
			// removing it would leave that exact type without a mapper even while the numbered
			// forms remain.
			this.RegisterType(
				typeof(ICdsDeviceObject),
				new PipeElementsMapper(typeof(ICdsDeviceObject), typeof(ICdsDeviceObjectGeneratedRemoteObject), typeof(ICdsDeviceObjectGeneratedAdapter), typeof(ICdsDeviceObjectObjectCreator0)));
			this.RegisterType(
				typeof(ICdsDeviceObject2),
				new PipeElementsMapper(typeof(ICdsDeviceObject2), typeof(ICdsDeviceObject2GeneratedRemoteObject), typeof(ICdsDeviceObject2GeneratedAdapter), typeof(ICdsDeviceObject2ObjectCreator0)));
			this.RegisterType(
				typeof(ICdsDeviceObject3),
				new PipeElementsMapper(typeof(ICdsDeviceObject3), typeof(ICdsDeviceObject3GeneratedRemoteObject), typeof(ICdsDeviceObject3GeneratedAdapter), typeof(ICdsDeviceObject3ObjectCreator0)));
			this.RegisterType(
				typeof(ICdsDeviceObject4),
				new PipeElementsMapper(typeof(ICdsDeviceObject4), typeof(ICdsDeviceObject4GeneratedRemoteObject), typeof(ICdsDeviceObject4GeneratedAdapter), typeof(ICdsDeviceObject4ObjectCreator0)));
			// ICdsDeviceRepository follows the same pattern with three forms, unsuffixed, 2 and 3.
			// It is followed by its cancel, plain event-argument and events interfaces, which keep
			// the alphabetical order described above.
			this.RegisterType(
				typeof(ICdsDeviceRepository),
				new PipeElementsMapper(typeof(ICdsDeviceRepository), typeof(ICdsDeviceRepositoryGeneratedRemoteObject), typeof(ICdsDeviceRepositoryGeneratedAdapter), typeof(ICdsDeviceRepositoryObjectCreator0)));
			this.RegisterType(
				typeof(ICdsDeviceRepository2),
				new PipeElementsMapper(typeof(ICdsDeviceRepository2), typeof(ICdsDeviceRepository2GeneratedRemoteObject), typeof(ICdsDeviceRepository2GeneratedAdapter), typeof(ICdsDeviceRepository2ObjectCreator0)));
			this.RegisterType(
				typeof(ICdsDeviceRepository3),
				new PipeElementsMapper(typeof(ICdsDeviceRepository3), typeof(ICdsDeviceRepository3GeneratedRemoteObject), typeof(ICdsDeviceRepository3GeneratedAdapter), typeof(ICdsDeviceRepository3ObjectCreator0)));
			this.RegisterType(
				typeof(ICdsDeviceRepositoryCancelEventArgs),
				new PipeElementsMapper(typeof(ICdsDeviceRepositoryCancelEventArgs), typeof(ICdsDeviceRepositoryCancelEventArgsGeneratedRemoteObject), typeof(ICdsDeviceRepositoryCancelEventArgsGeneratedAdapter), typeof(ICdsDeviceRepositoryCancelEventArgsObjectCreator0)));
			this.RegisterType(
				typeof(ICdsDeviceRepositoryEventArgs),
				new PipeElementsMapper(typeof(ICdsDeviceRepositoryEventArgs), typeof(ICdsDeviceRepositoryEventArgsGeneratedRemoteObject), typeof(ICdsDeviceRepositoryEventArgsGeneratedAdapter), typeof(ICdsDeviceRepositoryEventArgsObjectCreator0)));
			this.RegisterType(
				typeof(ICdsDeviceRepositoryEvents),
				new PipeElementsMapper(typeof(ICdsDeviceRepositoryEvents), typeof(ICdsDeviceRepositoryEventsGeneratedRemoteObject), typeof(ICdsDeviceRepositoryEventsGeneratedAdapter), typeof(ICdsDeviceRepositoryEventsObjectCreator0)));
			this.RegisterType(
				typeof(ICdsEditor),
				new PipeElementsMapper(typeof(ICdsEditor), typeof(ICdsEditorGeneratedRemoteObject), typeof(ICdsEditorGeneratedAdapter), typeof(ICdsEditorObjectCreator0)));
			this.RegisterType(
				typeof(ICdsLibraryLoader),
				new PipeElementsMapper(typeof(ICdsLibraryLoader), typeof(ICdsLibraryLoaderGeneratedRemoteObject), typeof(ICdsLibraryLoaderGeneratedAdapter), typeof(ICdsLibraryLoaderObjectCreator0)));
			this.RegisterType(
				typeof(ICdsManagedLibrary),
				new PipeElementsMapper(typeof(ICdsManagedLibrary), typeof(ICdsManagedLibraryGeneratedRemoteObject), typeof(ICdsManagedLibraryGeneratedAdapter), typeof(ICdsManagedLibraryObjectCreator0)));
			this.RegisterType(
				typeof(ICdsManagedLibraryManager),
				new PipeElementsMapper(typeof(ICdsManagedLibraryManager), typeof(ICdsManagedLibraryManagerGeneratedRemoteObject), typeof(ICdsManagedLibraryManagerGeneratedAdapter), typeof(ICdsManagedLibraryManagerObjectCreator0)));
			this.RegisterType(
				typeof(ICdsMetaObject),
				new PipeElementsMapper(typeof(ICdsMetaObject), typeof(ICdsMetaObjectGeneratedRemoteObject), typeof(ICdsMetaObjectGeneratedAdapter), typeof(ICdsMetaObjectObjectCreator0)));
			this.RegisterType(
				typeof(ICdsNameHelper),
				new PipeElementsMapper(typeof(ICdsNameHelper), typeof(ICdsNameHelperGeneratedRemoteObject), typeof(ICdsNameHelperGeneratedAdapter), typeof(ICdsNameHelperObjectCreator0)));
			// ICdsObject is followed by ten related object entries: adding, cancel, plain,
			// modified, moved, moving, removed, renamed and renaming argument types, plus
			// ICdsObjectEvents. Before-and-after pairs such as moving and moved, or renaming and
			// renamed, are two distinct interfaces and therefore two distinct keys.
			this.RegisterType(
				typeof(ICdsObject),
				new PipeElementsMapper(typeof(ICdsObject), typeof(ICdsObjectGeneratedRemoteObject), typeof(ICdsObjectGeneratedAdapter), typeof(ICdsObjectObjectCreator0)));
			this.RegisterType(
				typeof(ICdsObjectAddingEventArgs),
				new PipeElementsMapper(typeof(ICdsObjectAddingEventArgs), typeof(ICdsObjectAddingEventArgsGeneratedRemoteObject), typeof(ICdsObjectAddingEventArgsGeneratedAdapter), typeof(ICdsObjectAddingEventArgsObjectCreator0)));
			this.RegisterType(
				typeof(ICdsObjectCancelEventArgs),
				new PipeElementsMapper(typeof(ICdsObjectCancelEventArgs), typeof(ICdsObjectCancelEventArgsGeneratedRemoteObject), typeof(ICdsObjectCancelEventArgsGeneratedAdapter), typeof(ICdsObjectCancelEventArgsObjectCreator0)));
			this.RegisterType(
				typeof(ICdsObjectEventArgs),
				new PipeElementsMapper(typeof(ICdsObjectEventArgs), typeof(ICdsObjectEventArgsGeneratedRemoteObject), typeof(ICdsObjectEventArgsGeneratedAdapter), typeof(ICdsObjectEventArgsObjectCreator0)));
			this.RegisterType(
				typeof(ICdsObjectEvents),
				new PipeElementsMapper(typeof(ICdsObjectEvents), typeof(ICdsObjectEventsGeneratedRemoteObject), typeof(ICdsObjectEventsGeneratedAdapter), typeof(ICdsObjectEventsObjectCreator0)));
			this.RegisterType(
				typeof(ICdsObjectModifiedEventArgs),
				new PipeElementsMapper(typeof(ICdsObjectModifiedEventArgs), typeof(ICdsObjectModifiedEventArgsGeneratedRemoteObject), typeof(ICdsObjectModifiedEventArgsGeneratedAdapter), typeof(ICdsObjectModifiedEventArgsObjectCreator0)));
			this.RegisterType(
				typeof(ICdsObjectMovedEventArgs),
				new PipeElementsMapper(typeof(ICdsObjectMovedEventArgs), typeof(ICdsObjectMovedEventArgsGeneratedRemoteObject), typeof(ICdsObjectMovedEventArgsGeneratedAdapter), typeof(ICdsObjectMovedEventArgsObjectCreator0)));
			this.RegisterType(
				typeof(ICdsObjectMovingEventArgs),
				new PipeElementsMapper(typeof(ICdsObjectMovingEventArgs), typeof(ICdsObjectMovingEventArgsGeneratedRemoteObject), typeof(ICdsObjectMovingEventArgsGeneratedAdapter), typeof(ICdsObjectMovingEventArgsObjectCreator0)));
			this.RegisterType(
				typeof(ICdsObjectRemovedEventArgs),
				new PipeElementsMapper(typeof(ICdsObjectRemovedEventArgs), typeof(ICdsObjectRemovedEventArgsGeneratedRemoteObject), typeof(ICdsObjectRemovedEventArgsGeneratedAdapter), typeof(ICdsObjectRemovedEventArgsObjectCreator0)));
			this.RegisterType(
				typeof(ICdsObjectRenamedEventArgs),
				new PipeElementsMapper(typeof(ICdsObjectRenamedEventArgs), typeof(ICdsObjectRenamedEventArgsGeneratedRemoteObject), typeof(ICdsObjectRenamedEventArgsGeneratedAdapter), typeof(ICdsObjectRenamedEventArgsObjectCreator0)));
			this.RegisterType(
				typeof(ICdsObjectRenamingEventArgs),
				new PipeElementsMapper(typeof(ICdsObjectRenamingEventArgs), typeof(ICdsObjectRenamingEventArgsGeneratedRemoteObject), typeof(ICdsObjectRenamingEventArgsGeneratedAdapter), typeof(ICdsObjectRenamingEventArgsObjectCreator0)));
			this.RegisterType(
				typeof(ICdsOnlineCancelEventArgs),
				new PipeElementsMapper(typeof(ICdsOnlineCancelEventArgs), typeof(ICdsOnlineCancelEventArgsGeneratedRemoteObject), typeof(ICdsOnlineCancelEventArgsGeneratedAdapter), typeof(ICdsOnlineCancelEventArgsObjectCreator0)));
			// ICdsOnlineDeviceHost and ICdsOnlineDeviceHost2 are separate keys, as are
			// ICdsOnlineManager and ICdsOnlineManager2 a few entries below. The online events and
			// argument types registered between them follow the ordering rule rather than grouping
			// by version.
			this.RegisterType(
				typeof(ICdsOnlineDeviceHost),
				new PipeElementsMapper(typeof(ICdsOnlineDeviceHost), typeof(ICdsOnlineDeviceHostGeneratedRemoteObject), typeof(ICdsOnlineDeviceHostGeneratedAdapter), typeof(ICdsOnlineDeviceHostObjectCreator0)));
			this.RegisterType(
				typeof(ICdsOnlineDeviceHost2),
				new PipeElementsMapper(typeof(ICdsOnlineDeviceHost2), typeof(ICdsOnlineDeviceHost2GeneratedRemoteObject), typeof(ICdsOnlineDeviceHost2GeneratedAdapter), typeof(ICdsOnlineDeviceHost2ObjectCreator0)));
			this.RegisterType(
				typeof(ICdsOnlineEventArgs),
				new PipeElementsMapper(typeof(ICdsOnlineEventArgs), typeof(ICdsOnlineEventArgsGeneratedRemoteObject), typeof(ICdsOnlineEventArgsGeneratedAdapter), typeof(ICdsOnlineEventArgsObjectCreator0)));
			this.RegisterType(
				typeof(ICdsOnlineEvents),
				new PipeElementsMapper(typeof(ICdsOnlineEvents), typeof(ICdsOnlineEventsGeneratedRemoteObject), typeof(ICdsOnlineEventsGeneratedAdapter), typeof(ICdsOnlineEventsObjectCreator0)));
			this.RegisterType(
				typeof(ICdsOnlineHelper),
				new PipeElementsMapper(typeof(ICdsOnlineHelper), typeof(ICdsOnlineHelperGeneratedRemoteObject), typeof(ICdsOnlineHelperGeneratedAdapter), typeof(ICdsOnlineHelperObjectCreator0)));
			this.RegisterType(
				typeof(ICdsOnlineManager),
				new PipeElementsMapper(typeof(ICdsOnlineManager), typeof(ICdsOnlineManagerGeneratedRemoteObject), typeof(ICdsOnlineManagerGeneratedAdapter), typeof(ICdsOnlineManagerObjectCreator0)));
			this.RegisterType(
				typeof(ICdsOnlineManager2),
				new PipeElementsMapper(typeof(ICdsOnlineManager2), typeof(ICdsOnlineManager2GeneratedRemoteObject), typeof(ICdsOnlineManager2GeneratedAdapter), typeof(ICdsOnlineManager2ObjectCreator0)));
			this.RegisterType(
				typeof(ICdsPackageEngine),
				new PipeElementsMapper(typeof(ICdsPackageEngine), typeof(ICdsPackageEngineGeneratedRemoteObject), typeof(ICdsPackageEngineGeneratedAdapter), typeof(ICdsPackageEngineObjectCreator0)));
			this.RegisterType(
				typeof(ICdsPackageInstallationInfo),
				new PipeElementsMapper(typeof(ICdsPackageInstallationInfo), typeof(ICdsPackageInstallationInfoGeneratedRemoteObject), typeof(ICdsPackageInstallationInfoGeneratedAdapter), typeof(ICdsPackageInstallationInfoObjectCreator0)));
			this.RegisterType(
				typeof(ICdsProjectManager),
				new PipeElementsMapper(typeof(ICdsProjectManager), typeof(ICdsProjectManagerGeneratedRemoteObject), typeof(ICdsProjectManagerGeneratedAdapter), typeof(ICdsProjectManagerObjectCreator0)));
			this.RegisterType(
				typeof(ICdsProjectStructure),
				new PipeElementsMapper(typeof(ICdsProjectStructure), typeof(ICdsProjectStructureGeneratedRemoteObject), typeof(ICdsProjectStructureGeneratedAdapter), typeof(ICdsProjectStructureObjectCreator0)));
			this.RegisterType(
				typeof(ICdsPSNode),
				new PipeElementsMapper(typeof(ICdsPSNode), typeof(ICdsPSNodeGeneratedRemoteObject), typeof(ICdsPSNodeGeneratedAdapter), typeof(ICdsPSNodeObjectCreator0)));
			// The paste-conflict interface and its two argument types are registered one after
			// another. ICdsPSPasteConflictEventArgs precedes ICdsPSPasteEventArgs because "PasteC"
			// sorts before "PasteE" in the alphabetical order.
			this.RegisterType(
				typeof(ICdsPSPasteConflict),
				new PipeElementsMapper(typeof(ICdsPSPasteConflict), typeof(ICdsPSPasteConflictGeneratedRemoteObject), typeof(ICdsPSPasteConflictGeneratedAdapter), typeof(ICdsPSPasteConflictObjectCreator0)));
			this.RegisterType(
				typeof(ICdsPSPasteConflictEventArgs),
				new PipeElementsMapper(typeof(ICdsPSPasteConflictEventArgs), typeof(ICdsPSPasteConflictEventArgsGeneratedRemoteObject), typeof(ICdsPSPasteConflictEventArgsGeneratedAdapter), typeof(ICdsPSPasteConflictEventArgsObjectCreator0)));
			this.RegisterType(
				typeof(ICdsPSPasteEventArgs),
				new PipeElementsMapper(typeof(ICdsPSPasteEventArgs), typeof(ICdsPSPasteEventArgsGeneratedRemoteObject), typeof(ICdsPSPasteEventArgsGeneratedAdapter), typeof(ICdsPSPasteEventArgsObjectCreator0)));
			this.RegisterType(
				typeof(ICdsSlotDeviceObject),
				new PipeElementsMapper(typeof(ICdsSlotDeviceObject), typeof(ICdsSlotDeviceObjectGeneratedRemoteObject), typeof(ICdsSlotDeviceObjectGeneratedAdapter), typeof(ICdsSlotDeviceObjectObjectCreator0)));
			this.RegisterType(
				typeof(ICdsStateService),
				new PipeElementsMapper(typeof(ICdsStateService), typeof(ICdsStateServiceGeneratedRemoteObject), typeof(ICdsStateServiceGeneratedAdapter), typeof(ICdsStateServiceObjectCreator0)));
			// ICoDeSys and ICoDeSys2 come after ICdsStateService because, ignoring case, "ico"
			// sorts after "icd". The key is the exact interface type, so the similar prefixes have
			// no effect on lookup.
			this.RegisterType(
				typeof(ICoDeSys),
				new PipeElementsMapper(typeof(ICoDeSys), typeof(ICoDeSysGeneratedRemoteObject), typeof(ICoDeSysGeneratedAdapter), typeof(ICoDeSysObjectCreator0)));
			this.RegisterType(
				typeof(ICoDeSys2),
				new PipeElementsMapper(typeof(ICoDeSys2), typeof(ICoDeSys2GeneratedRemoteObject), typeof(ICoDeSys2GeneratedAdapter), typeof(ICoDeSys2ObjectCreator0)));
			this.RegisterType(
				typeof(ICoDeSysControl),
				new PipeElementsMapper(typeof(ICoDeSysControl), typeof(ICoDeSysControlGeneratedRemoteObject), typeof(ICoDeSysControlGeneratedAdapter), typeof(ICoDeSysControlObjectCreator0)));
			// ICoDeSysControl is numbered with suffix 1 as well as 2, whereas other families here
			// start their numbering at 2. ICoDeSysControl, ICoDeSysControl1 and ICoDeSysControl2
			// are three unrelated keys, each with its own creator ending in 0.
			this.RegisterType(
				typeof(ICoDeSysControl1),
				new PipeElementsMapper(typeof(ICoDeSysControl1), typeof(ICoDeSysControl1GeneratedRemoteObject), typeof(ICoDeSysControl1GeneratedAdapter), typeof(ICoDeSysControl1ObjectCreator0)));
			this.RegisterType(
				typeof(ICoDeSysControl2),
				new PipeElementsMapper(typeof(ICoDeSysControl2), typeof(ICoDeSysControl2GeneratedRemoteObject), typeof(ICoDeSysControl2GeneratedAdapter), typeof(ICoDeSysControl2ObjectCreator0)));
			this.RegisterType(
				typeof(IDevicePSNode),
				new PipeElementsMapper(typeof(IDevicePSNode), typeof(IDevicePSNodeGeneratedRemoteObject), typeof(IDevicePSNodeGeneratedAdapter), typeof(IDevicePSNodeObjectCreator0)));
			this.RegisterType(
				typeof(IGenericCoDeSys),
				new PipeElementsMapper(typeof(IGenericCoDeSys), typeof(IGenericCoDeSysGeneratedRemoteObject), typeof(IGenericCoDeSysGeneratedAdapter), typeof(IGenericCoDeSysObjectCreator0)));
			// This is the only generic entry. The key, remote object and adapter are open generic
			// definitions written with empty angle brackets, while the creator
			// IResultObjectCreator1 is a plain type. typeof(IResultGeneratedRemoteObject<>) and
			// typeof(IResultGeneratedAdapter<>) compile only while those types take exactly one
			// type parameter. A closed type such as IResult<int> is a different System.Type from
			// typeof(IResult<>), so matching it to this entry depends on how lookups are made. In
			// every entry, the digit ending the creator name equals the interface's type-parameter
			// count: 1 here and 0 elsewhere.
			this.RegisterType(
				typeof(IResult<>),
				new PipeElementsMapper(typeof(IResult<>), typeof(IResultGeneratedRemoteObject<>), typeof(IResultGeneratedAdapter<>), typeof(IResultObjectCreator1)));
			// IWorkspaceManager is the last root-namespace entry, which makes 67 registrations
			// from IArchiveService down to here. The View namespace below has its own IWorkspace,
			// a separate key because the full type name differs.
			this.RegisterType(
				typeof(IWorkspaceManager),
				new PipeElementsMapper(typeof(IWorkspaceManager), typeof(IWorkspaceManagerGeneratedRemoteObject), typeof(IWorkspaceManagerGeneratedAdapter), typeof(IWorkspaceManagerObjectCreator0)));
			// From here on, the interfaces live in sub-namespaces of Zallevia.CoDeSys.Contract and
			// are written with full names, since no using directive imports those sub-namespaces.
			// The groups run View, Scan, Parameter, LanguageModel, Events, Ethercat, Command,
			// which is reverse alphabetical by namespace. Inside each group, names stay in
			// alphabetical order. Each companion type sits in the same sub-namespace as its
			// interface.
			this.RegisterType(
				typeof(Zallevia.CoDeSys.Contract.View.IArchiveOptionsView),
				new PipeElementsMapper(typeof(Zallevia.CoDeSys.Contract.View.IArchiveOptionsView), typeof(Zallevia.CoDeSys.Contract.View.IArchiveOptionsViewGeneratedRemoteObject), typeof(Zallevia.CoDeSys.Contract.View.IArchiveOptionsViewGeneratedAdapter), typeof(Zallevia.CoDeSys.Contract.View.IArchiveOptionsViewObjectCreator0)));
			this.RegisterType(
				typeof(Zallevia.CoDeSys.Contract.View.ICdsBaseDeviceEditor),
				new PipeElementsMapper(typeof(Zallevia.CoDeSys.Contract.View.ICdsBaseDeviceEditor), typeof(Zallevia.CoDeSys.Contract.View.ICdsBaseDeviceEditorGeneratedRemoteObject), typeof(Zallevia.CoDeSys.Contract.View.ICdsBaseDeviceEditorGeneratedAdapter), typeof(Zallevia.CoDeSys.Contract.View.ICdsBaseDeviceEditorObjectCreator0)));
			this.RegisterType(
				typeof(Zallevia.CoDeSys.Contract.View.ICdsDeviceEditorFrame),
				new PipeElementsMapper(typeof(Zallevia.CoDeSys.Contract.View.ICdsDeviceEditorFrame), typeof(Zallevia.CoDeSys.Contract.View.ICdsDeviceEditorFrameGeneratedRemoteObject), typeof(Zallevia.CoDeSys.Contract.View.ICdsDeviceEditorFrameGeneratedAdapter), typeof(Zallevia.CoDeSys.Contract.View.ICdsDeviceEditorFrameObjectCreator0)));
			this.RegisterType(
				typeof(Zallevia.CoDeSys.Contract.View.ICdsEditorPage),
				new PipeElementsMapper(typeof(Zallevia.CoDeSys.Contract.View.ICdsEditorPage), typeof(Zallevia.CoDeSys.Contract.View.ICdsEditorPageGeneratedRemoteObject), typeof(Zallevia.CoDeSys.Contract.View.ICdsEditorPageGeneratedAdapter), typeof(Zallevia.CoDeSys.Contract.View.ICdsEditorPageObjectCreator0)));
			this.RegisterType(
				typeof(Zallevia.CoDeSys.Contract.View.ICdsEditorView),
				new PipeElementsMapper(typeof(Zallevia.CoDeSys.Contract.View.ICdsEditorView), typeof(Zallevia.CoDeSys.Contract.View.ICdsEditorViewGeneratedRemoteObject), typeof(Zallevia.CoDeSys.Contract.View.ICdsEditorViewGeneratedAdapter), typeof(Zallevia.CoDeSys.Contract.View.ICdsEditorViewObjectCreator0)));
			// The View group repeats the versioning pattern: ICdsFrame, ICdsFrame2 and ICdsFrame3
			// follow one another, and ICdsMainForm is followed by ICdsMainForm1. Each is a
			// separate key with its own three companion types.
			this.RegisterType(
				typeof(Zallevia.CoDeSys.Contract.View.ICdsFrame),
				new PipeElementsMapper(typeof(Zallevia.CoDeSys.Contract.View.ICdsFrame), typeof(Zallevia.CoDeSys.Contract.View.ICdsFrameGeneratedRemoteObject), typeof(Zallevia.CoDeSys.Contract.View.ICdsFrameGeneratedAdapter), typeof(Zallevia.CoDeSys.Contract.View.ICdsFrameObjectCreator0)));
			this.RegisterType(
				typeof(Zallevia.CoDeSys.Contract.View.ICdsFrame2),
				new PipeElementsMapper(typeof(Zallevia.CoDeSys.Contract.View.ICdsFrame2), typeof(Zallevia.CoDeSys.Contract.View.ICdsFrame2GeneratedRemoteObject), typeof(Zallevia.CoDeSys.Contract.View.ICdsFrame2GeneratedAdapter), typeof(Zallevia.CoDeSys.Contract.View.ICdsFrame2ObjectCreator0)));
			this.RegisterType(
				typeof(Zallevia.CoDeSys.Contract.View.ICdsFrame3),
				new PipeElementsMapper(typeof(Zallevia.CoDeSys.Contract.View.ICdsFrame3), typeof(Zallevia.CoDeSys.Contract.View.ICdsFrame3GeneratedRemoteObject), typeof(Zallevia.CoDeSys.Contract.View.ICdsFrame3GeneratedAdapter), typeof(Zallevia.CoDeSys.Contract.View.ICdsFrame3ObjectCreator0)));
			this.RegisterType(
				typeof(Zallevia.CoDeSys.Contract.View.ICdsMainForm),
				new PipeElementsMapper(typeof(Zallevia.CoDeSys.Contract.View.ICdsMainForm), typeof(Zallevia.CoDeSys.Contract.View.ICdsMainFormGeneratedRemoteObject), typeof(Zallevia.CoDeSys.Contract.View.ICdsMainFormGeneratedAdapter), typeof(Zallevia.CoDeSys.Contract.View.ICdsMainFormObjectCreator0)));
			this.RegisterType(
				typeof(Zallevia.CoDeSys.Contract.View.ICdsMainForm1),
				new PipeElementsMapper(typeof(Zallevia.CoDeSys.Contract.View.ICdsMainForm1), typeof(Zallevia.CoDeSys.Contract.View.ICdsMainForm1GeneratedRemoteObject), typeof(Zallevia.CoDeSys.Contract.View.ICdsMainForm1GeneratedAdapter), typeof(Zallevia.CoDeSys.Contract.View.ICdsMainForm1ObjectCreator0)));
			this.RegisterType(
				typeof(Zallevia.CoDeSys.Contract.View.ICdsView),
				new PipeElementsMapper(typeof(Zallevia.CoDeSys.Contract.View.ICdsView), typeof(Zallevia.CoDeSys.Contract.View.ICdsViewGeneratedRemoteObject), typeof(Zallevia.CoDeSys.Contract.View.ICdsViewGeneratedAdapter), typeof(Zallevia.CoDeSys.Contract.View.ICdsViewObjectCreator0)));
			this.RegisterType(
				typeof(Zallevia.CoDeSys.Contract.View.ICdsWinFormWrapper),
				new PipeElementsMapper(typeof(Zallevia.CoDeSys.Contract.View.ICdsWinFormWrapper), typeof(Zallevia.CoDeSys.Contract.View.ICdsWinFormWrapperGeneratedRemoteObject), typeof(Zallevia.CoDeSys.Contract.View.ICdsWinFormWrapperGeneratedAdapter), typeof(Zallevia.CoDeSys.Contract.View.ICdsWinFormWrapperObjectCreator0)));
			// IClosingEventArgs is the only argument type in the View group and is registered in
			// the same four-type form as the views themselves. Its position between
			// ICdsWinFormWrapper and IContentViewReference follows the case-insensitive
			// alphabetical order, since "icl" sorts after "icd".
			this.RegisterType(
				typeof(Zallevia.CoDeSys.Contract.View.IClosingEventArgs),
				new PipeElementsMapper(typeof(Zallevia.CoDeSys.Contract.View.IClosingEventArgs), typeof(Zallevia.CoDeSys.Contract.View.IClosingEventArgsGeneratedRemoteObject), typeof(Zallevia.CoDeSys.Contract.View.IClosingEventArgsGeneratedAdapter), typeof(Zallevia.CoDeSys.Contract.View.IClosingEventArgsObjectCreator0)));
			this.RegisterType(
				typeof(Zallevia.CoDeSys.Contract.View.IContentViewReference),
				new PipeElementsMapper(typeof(Zallevia.CoDeSys.Contract.View.IContentViewReference), typeof(Zallevia.CoDeSys.Contract.View.IContentViewReferenceGeneratedRemoteObject), typeof(Zallevia.CoDeSys.Contract.View.IContentViewReferenceGeneratedAdapter), typeof(Zallevia.CoDeSys.Contract.View.IContentViewReferenceObjectCreator0)));
			this.RegisterType(
				typeof(Zallevia.CoDeSys.Contract.View.IDearchiveOptionsView),
				new PipeElementsMapper(typeof(Zallevia.CoDeSys.Contract.View.IDearchiveOptionsView), typeof(Zallevia.CoDeSys.Contract.View.IDearchiveOptionsViewGeneratedRemoteObject), typeof(Zallevia.CoDeSys.Contract.View.IDearchiveOptionsViewGeneratedAdapter), typeof(Zallevia.CoDeSys.Contract.View.IDearchiveOptionsViewObjectCreator0)));
			this.RegisterType(
				typeof(Zallevia.CoDeSys.Contract.View.IViewManager),
				new PipeElementsMapper(typeof(Zallevia.CoDeSys.Contract.View.IViewManager), typeof(Zallevia.CoDeSys.Contract.View.IViewManagerGeneratedRemoteObject), typeof(Zallevia.CoDeSys.Contract.View.IViewManagerGeneratedAdapter), typeof(Zallevia.CoDeSys.Contract.View.IViewManagerObjectCreator0)));
			// IWorkspace closes the View group, which holds 17 entries from IArchiveOptionsView to
			// here.
			this.RegisterType(
				typeof(Zallevia.CoDeSys.Contract.View.IWorkspace),
				new PipeElementsMapper(typeof(Zallevia.CoDeSys.Contract.View.IWorkspace), typeof(Zallevia.CoDeSys.Contract.View.IWorkspaceGeneratedRemoteObject), typeof(Zallevia.CoDeSys.Contract.View.IWorkspaceGeneratedAdapter), typeof(Zallevia.CoDeSys.Contract.View.IWorkspaceObjectCreator0)));
			// The Scan group holds five entries, from IAdditionalParameter through IScanResult,
			// with IScanManager and IScanManager2 as separate keys. Every companion type carries
			// the full Zallevia.CoDeSys.Contract.Scan prefix, so moving one of these interfaces to
			// another namespace means changing all four names in its call.
			this.RegisterType(
				typeof(Zallevia.CoDeSys.Contract.Scan.IAdditionalParameter),
				new PipeElementsMapper(typeof(Zallevia.CoDeSys.Contract.Scan.IAdditionalParameter), typeof(Zallevia.CoDeSys.Contract.Scan.IAdditionalParameterGeneratedRemoteObject), typeof(Zallevia.CoDeSys.Contract.Scan.IAdditionalParameterGeneratedAdapter), typeof(Zallevia.CoDeSys.Contract.Scan.IAdditionalParameterObjectCreator0)));
			this.RegisterType(
				typeof(Zallevia.CoDeSys.Contract.Scan.ICdsScannedDevice),
				new PipeElementsMapper(typeof(Zallevia.CoDeSys.Contract.Scan.ICdsScannedDevice), typeof(Zallevia.CoDeSys.Contract.Scan.ICdsScannedDeviceGeneratedRemoteObject), typeof(Zallevia.CoDeSys.Contract.Scan.ICdsScannedDeviceGeneratedAdapter), typeof(Zallevia.CoDeSys.Contract.Scan.ICdsScannedDeviceObjectCreator0)));
			this.RegisterType(
				typeof(Zallevia.CoDeSys.Contract.Scan.IScanManager),
				new PipeElementsMapper(typeof(Zallevia.CoDeSys.Contract.Scan.IScanManager), typeof(Zallevia.CoDeSys.Contract.Scan.IScanManagerGeneratedRemoteObject), typeof(Zallevia.CoDeSys.Contract.Scan.IScanManagerGeneratedAdapter), typeof(Zallevia.CoDeSys.Contract.Scan.IScanManagerObjectCreator0)));
			this.RegisterType(
				typeof(Zallevia.CoDeSys.Contract.Scan.IScanManager2),
				new PipeElementsMapper(typeof(Zallevia.CoDeSys.Contract.Scan.IScanManager2), typeof(Zallevia.CoDeSys.Contract.Scan.IScanManager2GeneratedRemoteObject), typeof(Zallevia.CoDeSys.Contract.Scan.IScanManager2GeneratedAdapter), typeof(Zallevia.CoDeSys.Contract.Scan.IScanManager2ObjectCreator0)));
			this.RegisterType(
				typeof(Zallevia.CoDeSys.Contract.Scan.IScanResult),
				new PipeElementsMapper(typeof(Zallevia.CoDeSys.Contract.Scan.IScanResult), typeof(Zallevia.CoDeSys.Contract.Scan.IScanResultGeneratedRemoteObject), typeof(Zallevia.CoDeSys.Contract.Scan.IScanResultGeneratedAdapter), typeof(Zallevia.CoDeSys.Contract.Scan.IScanResultObjectCreator0)));
			// The Parameter group holds eight entries and pairs ICdsDataElement, ICdsParameter and
			// ICdsParameterSet each with a 2 form, while ICdsParameterSection and ICdsStringTable
			// have no numbered form. For ICdsDataElement, the four types are ICdsDataElement,
			// ICdsDataElementGeneratedRemoteObject, ICdsDataElementGeneratedAdapter and
			// ICdsDataElementObjectCreator0, all under Zallevia.CoDeSys.Contract.Parameter.
			this.RegisterType(
				typeof(Zallevia.CoDeSys.Contract.Parameter.ICdsDataElement),
				new PipeElementsMapper(typeof(Zallevia.CoDeSys.Contract.Parameter.ICdsDataElement), typeof(Zallevia.CoDeSys.Contract.Parameter.ICdsDataElementGeneratedRemoteObject), typeof(Zallevia.CoDeSys.Contract.Parameter.ICdsDataElementGeneratedAdapter), typeof(Zallevia.CoDeSys.Contract.Parameter.ICdsDataElementObjectCreator0)));
			this.RegisterType(
				typeof(Zallevia.CoDeSys.Contract.Parameter.ICdsDataElement2),
				new PipeElementsMapper(typeof(Zallevia.CoDeSys.Contract.Parameter.ICdsDataElement2), typeof(Zallevia.CoDeSys.Contract.Parameter.ICdsDataElement2GeneratedRemoteObject), typeof(Zallevia.CoDeSys.Contract.Parameter.ICdsDataElement2GeneratedAdapter), typeof(Zallevia.CoDeSys.Contract.Parameter.ICdsDataElement2ObjectCreator0)));
			this.RegisterType(
				typeof(Zallevia.CoDeSys.Contract.Parameter.ICdsParameter),
				new PipeElementsMapper(typeof(Zallevia.CoDeSys.Contract.Parameter.ICdsParameter), typeof(Zallevia.CoDeSys.Contract.Parameter.ICdsParameterGeneratedRemoteObject), typeof(Zallevia.CoDeSys.Contract.Parameter.ICdsParameterGeneratedAdapter), typeof(Zallevia.CoDeSys.Contract.Parameter.ICdsParameterObjectCreator0)));
			this.RegisterType(
				typeof(Zallevia.CoDeSys.Contract.Parameter.ICdsParameter2),
				new PipeElementsMapper(typeof(Zallevia.CoDeSys.Contract.Parameter.ICdsParameter2), typeof(Zallevia.CoDeSys.Contract.Parameter.ICdsParameter2GeneratedRemoteObject), typeof(Zallevia.CoDeSys.Contract.Parameter.ICdsParameter2GeneratedAdapter), typeof(Zallevia.CoDeSys.Contract.Parameter.ICdsParameter2ObjectCreator0)));
			this.RegisterType(
				typeof(Zallevia.CoDeSys.Contract.Parameter.ICdsParameterSection),
				new PipeElementsMapper(typeof(Zallevia.CoDeSys.Contract.Parameter.ICdsParameterSection), typeof(Zallevia.CoDeSys.Contract.Parameter.ICdsParameterSectionGeneratedRemoteObject), typeof(Zallevia.CoDeSys.Contract.Parameter.ICdsParameterSectionGeneratedAdapter), typeof(Zallevia.CoDeSys.Contract.Parameter.ICdsParameterSectionObjectCreator0)));
			this.RegisterType(
				typeof(Zallevia.CoDeSys.Contract.Parameter.ICdsParameterSet),
				new PipeElementsMapper(typeof(Zallevia.CoDeSys.Contract.Parameter.ICdsParameterSet), typeof(Zallevia.CoDeSys.Contract.Parameter.ICdsParameterSetGeneratedRemoteObject), typeof(Zallevia.CoDeSys.Contract.Parameter.ICdsParameterSetGeneratedAdapter), typeof(Zallevia.CoDeSys.Contract.Parameter.ICdsParameterSetObjectCreator0)));
			this.RegisterType(
				typeof(Zallevia.CoDeSys.Contract.Parameter.ICdsParameterSet2),
				new PipeElementsMapper(typeof(Zallevia.CoDeSys.Contract.Parameter.ICdsParameterSet2), typeof(Zallevia.CoDeSys.Contract.Parameter.ICdsParameterSet2GeneratedRemoteObject), typeof(Zallevia.CoDeSys.Contract.Parameter.ICdsParameterSet2GeneratedAdapter), typeof(Zallevia.CoDeSys.Contract.Parameter.ICdsParameterSet2ObjectCreator0)));
			this.RegisterType(
				typeof(Zallevia.CoDeSys.Contract.Parameter.ICdsStringTable),
				new PipeElementsMapper(typeof(Zallevia.CoDeSys.Contract.Parameter.ICdsStringTable), typeof(Zallevia.CoDeSys.Contract.Parameter.ICdsStringTableGeneratedRemoteObject), typeof(Zallevia.CoDeSys.Contract.Parameter.ICdsStringTableGeneratedAdapter), typeof(Zallevia.CoDeSys.Contract.Parameter.ICdsStringTableObjectCreator0)));
			// The LanguageModel group holds three entries. The two converter interfaces, FromIEC
			// and ToIEC, are distinct keys, with ICdsLanguageModelManager registered after them.
			this.RegisterType(
				typeof(Zallevia.CoDeSys.Contract.LanguageModel.ICdsConverterFromIEC),
				new PipeElementsMapper(typeof(Zallevia.CoDeSys.Contract.LanguageModel.ICdsConverterFromIEC), typeof(Zallevia.CoDeSys.Contract.LanguageModel.ICdsConverterFromIECGeneratedRemoteObject), typeof(Zallevia.CoDeSys.Contract.LanguageModel.ICdsConverterFromIECGeneratedAdapter), typeof(Zallevia.CoDeSys.Contract.LanguageModel.ICdsConverterFromIECObjectCreator0)));
			this.RegisterType(
				typeof(Zallevia.CoDeSys.Contract.LanguageModel.ICdsConverterToIEC),
				new PipeElementsMapper(typeof(Zallevia.CoDeSys.Contract.LanguageModel.ICdsConverterToIEC), typeof(Zallevia.CoDeSys.Contract.LanguageModel.ICdsConverterToIECGeneratedRemoteObject), typeof(Zallevia.CoDeSys.Contract.LanguageModel.ICdsConverterToIECGeneratedAdapter), typeof(Zallevia.CoDeSys.Contract.LanguageModel.ICdsConverterToIECObjectCreator0)));
			this.RegisterType(
				typeof(Zallevia.CoDeSys.Contract.LanguageModel.ICdsLanguageModelManager),
				new PipeElementsMapper(typeof(Zallevia.CoDeSys.Contract.LanguageModel.ICdsLanguageModelManager), typeof(Zallevia.CoDeSys.Contract.LanguageModel.ICdsLanguageModelManagerGeneratedRemoteObject), typeof(Zallevia.CoDeSys.Contract.LanguageModel.ICdsLanguageModelManagerGeneratedAdapter), typeof(Zallevia.CoDeSys.Contract.LanguageModel.ICdsLanguageModelManagerObjectCreator0)));
			// The Events and Ethercat namespaces each contribute a single entry. They use the same
			// fully qualified four-type form as the larger groups.
			this.RegisterType(
				typeof(Zallevia.CoDeSys.Contract.Events.IOpeningEditorViewEventArgs),
				new PipeElementsMapper(typeof(Zallevia.CoDeSys.Contract.Events.IOpeningEditorViewEventArgs), typeof(Zallevia.CoDeSys.Contract.Events.IOpeningEditorViewEventArgsGeneratedRemoteObject), typeof(Zallevia.CoDeSys.Contract.Events.IOpeningEditorViewEventArgsGeneratedAdapter), typeof(Zallevia.CoDeSys.Contract.Events.IOpeningEditorViewEventArgsObjectCreator0)));
			this.RegisterType(
				typeof(Zallevia.CoDeSys.Contract.Ethercat.IXmlFileHelper),
				new PipeElementsMapper(typeof(Zallevia.CoDeSys.Contract.Ethercat.IXmlFileHelper), typeof(Zallevia.CoDeSys.Contract.Ethercat.IXmlFileHelperGeneratedRemoteObject), typeof(Zallevia.CoDeSys.Contract.Ethercat.IXmlFileHelperGeneratedAdapter), typeof(Zallevia.CoDeSys.Contract.Ethercat.IXmlFileHelperObjectCreator0)));
			// The Command group holds ten entries, which brings the total in this constructor to
			// 112 registrations. ICdsCommand itself and the list, standard, text and toggle
			// command interfaces each get their own key.
			this.RegisterType(
				typeof(Zallevia.CoDeSys.Contract.Command.ICdsCommand),
				new PipeElementsMapper(typeof(Zallevia.CoDeSys.Contract.Command.ICdsCommand), typeof(Zallevia.CoDeSys.Contract.Command.ICdsCommandGeneratedRemoteObject), typeof(Zallevia.CoDeSys.Contract.Command.ICdsCommandGeneratedAdapter), typeof(Zallevia.CoDeSys.Contract.Command.ICdsCommandObjectCreator0)));
			this.RegisterType(
				typeof(Zallevia.CoDeSys.Contract.Command.ICdsCommandCategory),
				new PipeElementsMapper(typeof(Zallevia.CoDeSys.Contract.Command.ICdsCommandCategory), typeof(Zallevia.CoDeSys.Contract.Command.ICdsCommandCategoryGeneratedRemoteObject), typeof(Zallevia.CoDeSys.Contract.Command.ICdsCommandCategoryGeneratedAdapter), typeof(Zallevia.CoDeSys.Contract.Command.ICdsCommandCategoryObjectCreator0)));
			// As in the root group, the executed and executing argument types are two separate
			// keys. They are placed with "Executed" first because of the alphabetical order.
			this.RegisterType(
				typeof(Zallevia.CoDeSys.Contract.Command.ICdsCommandExecutedEventArgs),
				new PipeElementsMapper(typeof(Zallevia.CoDeSys.Contract.Command.ICdsCommandExecutedEventArgs), typeof(Zallevia.CoDeSys.Contract.Command.ICdsCommandExecutedEventArgsGeneratedRemoteObject), typeof(Zallevia.CoDeSys.Contract.Command.ICdsCommandExecutedEventArgsGeneratedAdapter), typeof(Zallevia.CoDeSys.Contract.Command.ICdsCommandExecutedEventArgsObjectCreator0)));
			this.RegisterType(
				typeof(Zallevia.CoDeSys.Contract.Command.ICdsCommandExecutingEventArgs),
				new PipeElementsMapper(typeof(Zallevia.CoDeSys.Contract.Command.ICdsCommandExecutingEventArgs), typeof(Zallevia.CoDeSys.Contract.Command.ICdsCommandExecutingEventArgsGeneratedRemoteObject), typeof(Zallevia.CoDeSys.Contract.Command.ICdsCommandExecutingEventArgsGeneratedAdapter), typeof(Zallevia.CoDeSys.Contract.Command.ICdsCommandExecutingEventArgsObjectCreator0)));
			this.RegisterType(
				typeof(Zallevia.CoDeSys.Contract.Command.ICdsCommandManager),
				new PipeElementsMapper(typeof(Zallevia.CoDeSys.Contract.Command.ICdsCommandManager), typeof(Zallevia.CoDeSys.Contract.Command.ICdsCommandManagerGeneratedRemoteObject), typeof(Zallevia.CoDeSys.Contract.Command.ICdsCommandManagerGeneratedAdapter), typeof(Zallevia.CoDeSys.Contract.Command.ICdsCommandManagerObjectCreator0)));
			this.RegisterType(
				typeof(Zallevia.CoDeSys.Contract.Command.ICdsCommandManagerEvents),
				new PipeElementsMapper(typeof(Zallevia.CoDeSys.Contract.Command.ICdsCommandManagerEvents), typeof(Zallevia.CoDeSys.Contract.Command.ICdsCommandManagerEventsGeneratedRemoteObject), typeof(Zallevia.CoDeSys.Contract.Command.ICdsCommandManagerEventsGeneratedAdapter), typeof(Zallevia.CoDeSys.Contract.Command.ICdsCommandManagerEventsObjectCreator0)));
			this.RegisterType(
				typeof(Zallevia.CoDeSys.Contract.Command.ICdsListCommand),
				new PipeElementsMapper(typeof(Zallevia.CoDeSys.Contract.Command.ICdsListCommand), typeof(Zallevia.CoDeSys.Contract.Command.ICdsListCommandGeneratedRemoteObject), typeof(Zallevia.CoDeSys.Contract.Command.ICdsListCommandGeneratedAdapter), typeof(Zallevia.CoDeSys.Contract.Command.ICdsListCommandObjectCreator0)));
			this.RegisterType(
				typeof(Zallevia.CoDeSys.Contract.Command.ICdsStandardCommand),
				new PipeElementsMapper(typeof(Zallevia.CoDeSys.Contract.Command.ICdsStandardCommand), typeof(Zallevia.CoDeSys.Contract.Command.ICdsStandardCommandGeneratedRemoteObject), typeof(Zallevia.CoDeSys.Contract.Command.ICdsStandardCommandGeneratedAdapter), typeof(Zallevia.CoDeSys.Contract.Command.ICdsStandardCommandObjectCreator0)));
			this.RegisterType(
				typeof(Zallevia.CoDeSys.Contract.Command.ICdsTextCommand),
				new PipeElementsMapper(typeof(Zallevia.CoDeSys.Contract.Command.ICdsTextCommand), typeof(Zallevia.CoDeSys.Contract.Command.ICdsTextCommandGeneratedRemoteObject), typeof(Zallevia.CoDeSys.Contract.Command.ICdsTextCommandGeneratedAdapter), typeof(Zallevia.CoDeSys.Contract.Command.ICdsTextCommandObjectCreator0)));
			// This is the final registration. Any call added after it still runs inside the
			// constructor and after all the entries above. A RegisterType call repeating a key
			// already used here would therefore come second, with the outcome decided by
			// RegisterType.
			this.RegisterType(
				typeof(Zallevia.CoDeSys.Contract.Command.ICdsToggleCommand),
				new PipeElementsMapper(typeof(Zallevia.CoDeSys.Contract.Command.ICdsToggleCommand), typeof(Zallevia.CoDeSys.Contract.Command.ICdsToggleCommandGeneratedRemoteObject), typeof(Zallevia.CoDeSys.Contract.Command.ICdsToggleCommandGeneratedAdapter), typeof(Zallevia.CoDeSys.Contract.Command.ICdsToggleCommandObjectCreator0)));
		}

        /// <summary>
        /// Produces a list view over a list contract for element type U. It returns object, so
        /// callers must cast the result, which CollectionAdapters.ToIList produces as an
        /// IList&lt;U&gt;. No element is converted in this method. CreateAdapterObject&lt;U&gt; is
        /// handed over to turn contract items into U, and CreateRemoteObject&lt;U&gt; to turn U
        /// values back into contract items, for reads and writes made through the returned list.
        /// </summary>
        public override object CreateListAdapter<U>(object listContract)
        {
            // The explicit cast throws InvalidCastException when listContract is a non-null object
            // that does not implement IListContract<object>. A null argument passes the cast as
            // null, and what follows is up to ToIList. Because the contract side is typed object,
            // the two method groups must fit converters from object to U and from U to object,
            // whatever U is.
            return CollectionAdapters.ToIList<object, U>((IListContract<object>)listContract, this.CreateAdapterObject<U>, this.CreateRemoteObject<U>);
	    }
    }
}
