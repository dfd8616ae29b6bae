namespace Zallevia.SuiteUI.Contract.ToolView
{
    using System;
    using System.ComponentModel;
    using System.Collections.Generic;
    using System.AddIn.Pipeline;
    using System.AddIn;
    
    /// <summary>
    /// An object that exposes the remote interface of a pipeline segment.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("SegmentVdlCodeGen2", "2.7.0.0")]
    public class IContextViewGeneratedRemoteObject : ContractBase, global::Zallevia.Plugin.Contract.Services.IGeneratedTypesBase
    {
        
        private global::Zallevia.SuiteUI.Contract.ToolView.IContextView _baseObject;
        
        private global::Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
        
        /// <summary>
        /// UI dispatcher.
        /// </summary>
        private readonly global::Zallevia.Plugin.Contract.Services.IDispatcherService _uiDispatcher;
        
        private readonly System.Collections.Generic.Dictionary<PropertyChangedIContextViewEventGeneratedRemoteObject, PropertyChangedIContextViewEventGeneratedAdapter> _PropertyChangedIContextViewDictionary = new System.Collections.Generic.Dictionary<PropertyChangedIContextViewEventGeneratedRemoteObject, PropertyChangedIContextViewEventGeneratedAdapter>();
        
        /// <summary>
        /// Initializes a new instance of the <see cref = "IContextViewGeneratedRemoteObject" />class.
        /// </summary>
        public IContextViewGeneratedRemoteObject(global::Zallevia.SuiteUI.Contract.ToolView.IContextView baseObject, global::Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
        {
            _baseObject = baseObject;
            _serviceLibrary = serviceLibrary;
            _uiDispatcher = serviceLibrary.DispatcherService;
        }
        
        /// <summary>
        /// Method overload
        /// </summary>
        /// <typeparam name = "TWorkspace" />
        public object TryGetWorkspace_10094579<TWorkspace>()
        {
            // wrapper method has a different signature...
            if (typeof(TWorkspace) == typeof(System.Windows.FrameworkElement))
            {
                return (object)global::Zallevia.Plugin.Contract.Services.ServiceTypeLibrary.GlobalViewCache.GetCachedViewToContract<System.Windows.FrameworkElement, global::Zallevia.Plugin.Hosting.HelperClasses.NativeHandleContractWrapper>(((System.Windows.FrameworkElement)(object)_baseObject.TryGetWorkspace<TWorkspace>()), t0 => new global::Zallevia.Plugin.Hosting.HelperClasses.NativeHandleContractWrapper(global::Zallevia.Plugin.Hosting.HelperClasses.Env.InvokeUi(t0.Dispatcher, () => FrameworkElementAdapters.ViewToContractAdapter(t0))));
            }
            
            return _serviceLibrary.CreateRemoteObject(_baseObject.TryGetWorkspace<TWorkspace>());
        }
        
        /// <summary>
        /// Method overload
        /// </summary>
        /// <returns>A System.Void representing the result of the invoked operation.</returns>
        public void Dispose_56182074()
        {
            _baseObject.Dispose();
        }
        
        /// <summary>
        /// Registers for the PropertyChanged event.
        /// </summary>
        /// <param name = "eventGeneratedRemoteObject">Generated remote object that receives the event.</param>
        public void RegisterPropertyChangedIContextViewEvent(PropertyChangedIContextViewEventGeneratedRemoteObject eventGeneratedRemoteObject)
        {
            PropertyChangedIContextViewEventGeneratedAdapter adapter = new PropertyChangedIContextViewEventGeneratedAdapter(eventGeneratedRemoteObject, _serviceLibrary);
            _PropertyChangedIContextViewDictionary.Add(eventGeneratedRemoteObject, adapter);
            _baseObject.PropertyChanged += adapter.Handler;
        }
        
        /// <summary>
        /// Unregisters from the PropertyChanged event.
        /// </summary>
        /// <param name = "eventGeneratedRemoteObject">Generated remote object that receives the event.</param>
        public void UnregisterPropertyChangedIContextViewEvent(PropertyChangedIContextViewEventGeneratedRemoteObject eventGeneratedRemoteObject)
        {
            PropertyChangedIContextViewEventGeneratedAdapter adapter;
            _PropertyChangedIContextViewDictionary.TryGetValue(eventGeneratedRemoteObject, out adapter);
            if ((adapter == null))
            {
                return;
            }
            _baseObject.PropertyChanged -= adapter.Handler;
            _PropertyChangedIContextViewDictionary.Remove(eventGeneratedRemoteObject);
        }
        
        /// <summary>
        /// Gets the unique key of this view used for recovering specific instances of the view.
        ///
        ///
        ///Unlike the reuse settings specified by the exported view, this key does not need to be related
        ///to the type of the view.
        ///It is however required to remain constant for the same instance of a view across application sessions.
        ///Only views that want a reusable state should return a non-null string value.
        ///
        ///This key uniquely identifies the view. This means a ViewBaseAdapter should always
        ///return the same view for the same key.
        ///
        ///The service that resolves a view by its key will need to go through all contexts and their
        ///views and ask for the key return value until one returns requiredViewKey.
        ///If a helper view adapter returns null, the core currently has no means to match it to another helper
        ///except using reference equality which would limit objects to session lifetime anyway.
        ///
        ///Example:
        ///A prominent final example of this mechanism is the project, which can collapse its tree elements.
        ///This would normally lead the element, which is remember using its key, to point to another
        ///ISingleElementView with the same key assigned.
        ///I.e. the new view will collapse the element (if it is still alive).
        ///If the user now opens the element the displayed workspace will show the same instance of the view
        ///as shown before, i.e. restoring the view's state without user interaction.
        ///The view might however be reused by other elements of the tree, so if it should restore its state
        ///(or specific parts of it) it needs to ask the service that provides the key again whether
        ///it belongs to the current context.
        ///</summary>
        /// <value>String that represents a unique key for this view.</value>
        public string NavigationKey
        {
            get
            {
                return (global::System.String)_baseObject.NavigationKey;
            }
        }
        
        /// <summary>
        /// Gets a name that identifies this ViewBaseAdapter.
        ///
        ///
        ///The name is used by tests to provide names of tests inside the GUI and also to restore the ViewBaseAdapter tree state.
        ///It is important that this name will be consistent over different application instances.
        ///</summary>
        /// <value>String that represents a unique name for this view.</value>
        public string Name
        {
            get
            {
                return (global::System.String)_baseObject.Name;
            }
        }
        
        /// <summary>
        /// Count of all problems in the workspace
        ///</summary>
        public int IssueCount
        {
            get
            {
                return (global::System.Int32)_baseObject.IssueCount;
            }
        }
        
        /// <summary>
        /// Returns true when the connection dashboard has to be shown
        ///</summary>
        public bool ShowConnectionDashboard
        {
            get
            {
                return (global::System.Boolean)_baseObject.ShowConnectionDashboard;
            }
        }
        
        /// <summary>
        /// ViewReferences for sources of commands and commandset used for 
        /// creating the view´s toolbar. The view references are structured 
        /// similar to a family tree. So it is possible to retrieve their ancestors.
        /// The reference with the index 0 is called the core reference and points to 
        /// the command in the core. All other views also have a core reference. But the 
        /// tree branch can differ between all commands are derived from the same command 
        /// within the core. Each view that contributes a command will add itself into the existing tree branch.
        ///</summary>
        public global::Zallevia.SuiteUI.Contract.ViewReference Toolbar
        {
            get
            {
                return (global::Zallevia.SuiteUI.Contract.ViewReference)_baseObject.Toolbar;
            }
        }
        
        /// <summary>
        /// The type of the workspace exported for this view.
        ///</summary>
        public global::System.Type WorkspaceType
        {
            get
            {
                return (global::System.Type)_baseObject.WorkspaceType;
            }
        }
        
        /// <summary>
        /// If true, the generated remote object has a valid reference to the base interface.
        /// </summary>
        /// <returns>If true, the generated remote object has a valid reference to the base interface.</returns>
        public bool IsGeneratedPipeElementValid()
        {
            return (_baseObject != null);
        }
        
        /// <summary>
        /// Ensures that the lease for the generated remote object is closed after
        /// the last reference goes away.
        /// </summary>
        protected override void OnFinalRevoke()
        {
            base.OnFinalRevoke();
            System.Runtime.Remoting.Lifetime.ILease lease = ((System.Runtime.Remoting.Lifetime.ILease)(this.GetLifetimeService()));
            if ((lease == null))
            {
                return;
            }
            try
            {
                lease.Unregister(this);
            }
            catch
            {
            }
            System.Reflection.MethodInfo method = System.Linq.Enumerable.FirstOrDefault(lease.GetType().GetMethods(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic), info => (info.Name == "Cancel"));
            if ((method != null))
            {
                method.Invoke(lease, null);
            }
        }
    }


    /// <summary>
    /// PropertyChanged event adapter.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("SegmentVdlCodeGen2", "2.7.0.0")]
    public class PropertyChangedIContextView2EventGeneratedAdapter
    {
        
        private readonly PropertyChangedIContextView2EventGeneratedRemoteObject _wrappedObject;
        
        private readonly global::Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
        
        private ContractHandle _handle;
        
        public PropertyChangedIContextView2EventGeneratedAdapter(PropertyChangedIContextView2EventGeneratedRemoteObject wrappedObject, global::Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
        {
            _wrappedObject = wrappedObject;
            _serviceLibrary = serviceLibrary;
            if ((wrappedObject != null))
            {
                _handle = new ContractHandle(wrappedObject);
            }
        }

        public void Handler(object sender, global::System.ComponentModel.PropertyChangedEventArgs args)
        {
            _wrappedObject.Invoke(new global::Zallevia.Plugin.Hosting.HelperClasses.SerializeablePropertyChangedEventArgs(args));
        }
    }
    
    
    /// <summary>
    /// An object that allows the remote usage of a type via a particular pipeline of a pipeline pair.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("SegmentVdlCodeGen2", "2.7.0.0")]
    public class IContextView2GeneratedAdapter : global::Zallevia.SuiteUI.Contract.ToolView.IContextView2, global::Zallevia.Plugin.Contract.Services.IGeneratedTypesBase
    {
        
        private ContractHandle _handle;
        
        private global::Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
        
        private global::Zallevia.SuiteUI.Contract.ToolView.IContextView2GeneratedRemoteObject _remoteObject;
        
        private System.Collections.Generic.Dictionary<global::System.ComponentModel.PropertyChangedEventHandler, PropertyChangedIContextView2EventGeneratedRemoteObject> _PropertyChangedIContextView2Dictionary = new System.Collections.Generic.Dictionary<global::System.ComponentModel.PropertyChangedEventHandler, PropertyChangedIContextView2EventGeneratedRemoteObject>();
        
        /// <summary>
        /// Initializes a new instance of the <see cref = "IContextView2GeneratedAdapter" />class.
        /// </summary>
        public IContextView2GeneratedAdapter(global::Zallevia.SuiteUI.Contract.ToolView.IContextView2GeneratedRemoteObject remoteObject, global::Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
        {
            _remoteObject = remoteObject;
            _serviceLibrary = serviceLibrary;
            _handle = ((remoteObject != null) ? new ContractHandle(remoteObject) : default(ContractHandle));
        }
        
        /// <summary>
        /// Method overload
        /// </summary>
        /// <typeparam name = "TWorkspace" />
        public TWorkspace TryGetWorkspace<TWorkspace>()
        {
            // wrapper method has a different signature...
            if (typeof(TWorkspace) == typeof(System.Windows.FrameworkElement))
            {
                return ((TWorkspace)(object)global::Zallevia.Plugin.Contract.Services.ServiceTypeLibrary.GlobalViewCache.GetCachedContractToView<System.Windows.FrameworkElement, System.AddIn.Contract.INativeHandleContract>(((System.AddIn.Contract.INativeHandleContract)(_remoteObject.TryGetWorkspace_10094579<TWorkspace>())), t0 => FrameworkElementAdapters.ContractToViewAdapter(t0)));
            }
            
            return _serviceLibrary.CreateAdapterObject<TWorkspace>(_remoteObject.TryGetWorkspace_10094579<TWorkspace>());
        }
        
        /// <summary>
        /// Method overload
        /// </summary>
        /// <returns>A System.Void representing the result of the invoked operation.</returns>
        public void Dispose()
        {
            _remoteObject.Dispose_56182074();
        }
        
        /// <PropertyChanged />
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged
        {
            add
            {
            	if (_PropertyChangedIContextView2Dictionary.ContainsKey(value))
            	{
            		return;
            	}
            	var generatedObject = new PropertyChangedIContextView2EventGeneratedRemoteObject(this, value, _serviceLibrary);
            	_PropertyChangedIContextView2Dictionary.Add(value, generatedObject);
            	global::Zallevia.Plugin.Hosting.HelperClasses.Env.SafeInvoke(() => _remoteObject.RegisterPropertyChangedIContextView2Event(generatedObject));
            }
            remove
            {
                PropertyChangedIContextView2EventGeneratedRemoteObject generatedObject;
                _PropertyChangedIContextView2Dictionary.TryGetValue(value, out generatedObject);
                if (object.ReferenceEquals(generatedObject, null))
                {
                	return;
                }
                global::Zallevia.Plugin.Hosting.HelperClasses.Env.SafeInvoke(() => _remoteObject.UnregisterPropertyChangedIContextView2Event(generatedObject));
                _PropertyChangedIContextView2Dictionary.Remove(value);
                generatedObject.Dispose();
            }
        }
        
        /// <summary>
        /// Gets the error count. 
        /// </summary>
        /// <value>The error count.</value>
        public int ErrorCount
        {
            get
            {
                return _remoteObject.ErrorCount;
            }
            set
            {
                _remoteObject.ErrorCount = value;
            }
        }
        
        /// <summary>
        /// Gets the warning count. 
        /// </summary>
        /// <value>The warning count.</value>
        public int WarningCount
        {
            get
            {
                return _remoteObject.WarningCount;
            }
            set
            {
                _remoteObject.WarningCount = value;
            }
        }
        
        /// <summary>
        /// Gets the info count. 
        /// </summary>
        /// <value>The info count.</value>
        public int InfoCount
        {
            get
            {
                return _remoteObject.InfoCount;
            }
            set
            {
                _remoteObject.InfoCount = value;
            }
        }
        
        /// <summary>
        /// Gets the unique key of this view used for recovering specific instances of the view.
        ///
        ///
        ///Unlike the reuse settings specified by the exported view, this key does not need to be related
        ///to the type of the view.
        ///It is however required to remain constant for the same instance of a view across application sessions.
        ///Only views that want a reusable state should return a non-null string value.
        ///
        ///This key uniquely identifies the view. This means a ViewBaseAdapter should always
        ///return the same view for the same key.
        ///
        ///The service that resolves a view by its key will need to go through all contexts and their
        ///views and ask for the key return value until one returns requiredViewKey.
        ///If a helper view adapter returns null, the core currently has no means to match it to another helper
        ///except using reference equality which would limit objects to session lifetime anyway.
        ///Example:
        ///A prominent final example of this mechanism is the project, which can collapse its tree elements.
        ///This would normally lead the element, which is remember using its key, to point to another
        ///ISingleElementView with the same key assigned.
        ///I.e. the new view will collapse the element (if it is still alive).
        ///If the user now opens the element the displayed workspace will show the same instance of the view
        ///as shown before, i.e. restoring the view's state without user interaction.
        ///The view might however be reused by other elements of the tree, so if it should restore its state
        ///(or specific parts of it) it needs to ask the service that provides the key again whether
        ///it belongs to the current context.
        ///</summary>
        /// <value>String that represents a unique key for this view.</value>
        public string NavigationKey
        {
            get
            {
                return (string)_remoteObject.NavigationKey;
            }
        }

        /// <summary>
        /// Gets a name that identifies this ViewBaseAdapter.
        ///
        ///
        ///The name is used by tests to provide names of tests inside the GUI and also to restore the ViewBaseAdapter tree state.
        ///It is important that this name will be consistent over different application instances.
        ///</summary>
        /// <value>String that represents a unique name for this view.</value>
        public string Name
        {
            get
            {
                return (string)_remoteObject.Name;
            }
        }

        /// <summary>
        /// Count of all problems in the workspace
        ///</summary>
        public int IssueCount
        {
            get
            {
                return (int)_remoteObject.IssueCount;
            }
        }

        /// <summary>
        /// Returns true when the connection dashboard has to be shown
        ///</summary>
        public bool ShowConnectionDashboard
        {
            get
            {
                return (bool)_remoteObject.ShowConnectionDashboard;
            }
        }

        /// <summary>
        /// ViewReferences for sources of commands and commandset used for 
        /// creating the view´s toolbar. The view references are structured 
        /// similar to a family tree. So it is possible to retrieve their ancestors.
        /// The reference with the index 0 is called the core reference and points to 
        /// the command in the core. All other views also have a core reference. But the 
        /// tree branch can differ between all commands are derived from the same command 
        /// within the core. Each view that contributes a command will add itself into the existing tree branch.
        ///</summary>
        public global::Zallevia.SuiteUI.Contract.ViewReference Toolbar
        {
            get
            {
                return _remoteObject.Toolbar;
            }
        }

        /// <summary>
        /// The type of the workspace exported for this view.
        ///</summary>
        public global::System.Type WorkspaceType
        {
            get
            {
                return (global::System.Type)_remoteObject.WorkspaceType;
            }
        }
        
        /// <summary>
        /// If true, the generated adapter has a valid reference to the remote generated remote object.
        /// </summary>
        /// <returns>If true, the generated remote object has a valid reference to the base interface.</returns>
        public bool IsGeneratedPipeElementValid()
        {
            return (_remoteObject != null);
        }
        
        public void Destroy()
        {
            try
            {
                _handle.Dispose();
            }
            catch (Exception) {}

            _remoteObject = null;
        }

        ~IContextView2GeneratedAdapter()
        {
            Destroy();
        }
    }
    
    
    /// <summary>
    /// An object that exposes the remote interface of a pipeline segment.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("SegmentVdlCodeGen2", "2.7.0.0")]
    public class PropertyChangedIContextView2EventGeneratedRemoteObject : ContractBase, IDisposable
    {
        
        private IContextView2GeneratedAdapter _wrappedObject;
        
        private global::Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
        
        private System.ComponentModel.PropertyChangedEventHandler _eventHandler;
        
        public PropertyChangedIContextView2EventGeneratedRemoteObject(IContextView2GeneratedAdapter wrappedObject, System.ComponentModel.PropertyChangedEventHandler eventHandler, global::Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
        {
            _wrappedObject = wrappedObject;
            _eventHandler = eventHandler;
            _serviceLibrary = serviceLibrary;
        }
        
        /// <summary>
        /// Method overload
        /// </summary>
        /// <param name = "args">First parameter.</param>
        /// <returns>A System.Void representing the result of the invoked operation.</returns>
        public void Invoke(global::System.ComponentModel.PropertyChangedEventArgs args)
        {
            if (_eventHandler != null)
            {
                _eventHandler(_wrappedObject, args);
            }
        }
        
        /// <summary>
        /// Disposes the contract object by revoking the contract handle.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        
        /// <summary>
        /// Method that actually performs the Dispose operation.
        /// </summary>
        /// <param name = "disposing">true if 'Dispose()' was invoked, false otherwise (called by the Finalizer).</param>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
            	//Release managed resources.
            	_eventHandler = null;
            	_wrappedObject = null;
                System.Runtime.Remoting.Lifetime.ILease lease = ((System.Runtime.Remoting.Lifetime.ILease)(this.GetLifetimeService()));
                if ((lease != null))
                {
                    try
                    {
                        lease.Unregister(this);
                    }
                    catch
                    {
                    }
                }
            }
        }
    }
    
    /// <summary>
    /// An object that exposes the remote interface of a pipeline segment.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("SegmentVdlCodeGen2", "2.7.0.0")]
    public class IContextView2GeneratedRemoteObject : ContractBase, global::Zallevia.Plugin.Contract.Services.IGeneratedTypesBase
    {
        
        private global::Zallevia.SuiteUI.Contract.ToolView.IContextView2 _baseObject;
        
        private global::Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
        
        /// <summary>
        /// UI dispatcher.
        /// </summary>
        private readonly global::Zallevia.Plugin.Contract.Services.IDispatcherService _uiDispatcher;
        
        private readonly System.Collections.Generic.Dictionary<PropertyChangedIContextView2EventGeneratedRemoteObject, PropertyChangedIContextView2EventGeneratedAdapter> _PropertyChangedIContextView2Dictionary = new System.Collections.Generic.Dictionary<PropertyChangedIContextView2EventGeneratedRemoteObject, PropertyChangedIContextView2EventGeneratedAdapter>();
        
        /// <summary>
        /// Initializes a new instance of the <see cref = "IContextView2GeneratedRemoteObject" />class.
        /// </summary>
        public IContextView2GeneratedRemoteObject(global::Zallevia.SuiteUI.Contract.ToolView.IContextView2 baseObject, global::Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
        {
            _baseObject = baseObject;
            _serviceLibrary = serviceLibrary;
            _uiDispatcher = serviceLibrary.DispatcherService;
        }
        
        /// <summary>
        /// Method overload
        /// </summary>
        /// <typeparam name = "TWorkspace" />
        public object TryGetWorkspace_10094579<TWorkspace>()
        {
            // wrapper method has a different signature...
            if (typeof(TWorkspace) == typeof(System.Windows.FrameworkElement))
            {
                return (object)global::Zallevia.Plugin.Contract.Services.ServiceTypeLibrary.GlobalViewCache.GetCachedViewToContract<System.Windows.FrameworkElement, global::Zallevia.Plugin.Hosting.HelperClasses.NativeHandleContractWrapper>(((System.Windows.FrameworkElement)(object)_baseObject.TryGetWorkspace<TWorkspace>()), t0 => new global::Zallevia.Plugin.Hosting.HelperClasses.NativeHandleContractWrapper(global::Zallevia.Plugin.Hosting.HelperClasses.Env.InvokeUi(t0.Dispatcher, () => FrameworkElementAdapters.ViewToContractAdapter(t0))));
            }
            
            return _serviceLibrary.CreateRemoteObject(_baseObject.TryGetWorkspace<TWorkspace>());
        }
        
        /// <summary>
        /// Method overload
        /// </summary>
        /// <returns>A System.Void representing the result of the invoked operation.</returns>
        public void Dispose_56182074()
        {
            _baseObject.Dispose();
        }
        
        /// <summary>
        /// Registers for the PropertyChanged event.
        /// </summary>
        /// <param name = "eventGeneratedRemoteObject">Generated remote object that receives the event.</param>
        public void RegisterPropertyChangedIContextView2Event(PropertyChangedIContextView2EventGeneratedRemoteObject eventGeneratedRemoteObject)
        {
            PropertyChangedIContextView2EventGeneratedAdapter adapter = new PropertyChangedIContextView2EventGeneratedAdapter(eventGeneratedRemoteObject, _serviceLibrary);
            _PropertyChangedIContextView2Dictionary.Add(eventGeneratedRemoteObject, adapter);
            _baseObject.PropertyChanged += adapter.Handler;
        }
        
        /// <summary>
        /// Unregisters from the PropertyChanged event.
        /// </summary>
        /// <param name = "eventGeneratedRemoteObject">Generated remote object that receives the event.</param>
        public void UnregisterPropertyChangedIContextView2Event(PropertyChangedIContextView2EventGeneratedRemoteObject eventGeneratedRemoteObject)
        {
            PropertyChangedIContextView2EventGeneratedAdapter adapter;
            _PropertyChangedIContextView2Dictionary.TryGetValue(eventGeneratedRemoteObject, out adapter);
            if ((adapter == null))
            {
                return;
            }
            _baseObject.PropertyChanged -= adapter.Handler;
            _PropertyChangedIContextView2Dictionary.Remove(eventGeneratedRemoteObject);
        }
        
        /// <summary>
        /// Gets the error count. 
        /// </summary>
        /// <value>The error count.</value>
        public int ErrorCount
        {
            get
            {
                return (global::System.Int32)_baseObject.ErrorCount;
            }
            set
            {
                _baseObject.ErrorCount = value;
            }
        }
        
        /// <summary>
        /// Gets the warning count. 
        /// </summary>
        /// <value>The warning count.</value>
        public int WarningCount
        {
            get
            {
                return (global::System.Int32)_baseObject.WarningCount;
            }
            set
            {
                _baseObject.WarningCount = value;
            }
        }
        
        /// <summary>
        /// Gets the info count. 
        /// </summary>
        /// <value>The info count.</value>
        public int InfoCount
        {
            get
            {
                return (global::System.Int32)_baseObject.InfoCount;
            }
            set
            {
                _baseObject.InfoCount = value;
            }
        }
        
        /// <summary>
        /// Gets the unique key of this view used for recovering specific instances of the view.
        ///
        ///
        ///Unlike the reuse settings specified by the exported view, this key does not need to be related
        ///to the type of the view.
        ///It is however required to remain constant for the same instance of a view across application sessions.
        ///Only views that want a reusable state should return a non-null string value.
        ///
        ///This key uniquely identifies the view. This means a ViewBaseAdapter should always
        ///return the same view for the same key.
        ///
        ///The service that resolves a view by its key will need to go through all contexts and their
        ///views and ask for the key return value until one returns requiredViewKey.
        ///If a helper view adapter returns null, the core currently has no means to match it to another helper
        ///except using reference equality which would limit objects to session lifetime anyway.
        ///
        ///Example:
        ///A prominent final example of this mechanism is the project, which can collapse its tree elements.
        ///This would normally lead the element, which is remember using its key, to point to another
        ///ISingleElementView with the same key assigned.
        ///I.e. the new view will collapse the element (if it is still alive).
        ///If the user now opens the element the displayed workspace will show the same instance of the view
        ///as shown before, i.e. restoring the view's state without user interaction.
        ///The view might however be reused by other elements of the tree, so if it should restore its state
        ///(or specific parts of it) it needs to ask the service that provides the key again whether
        ///it belongs to the current context.
        ///</summary>
        /// <value>String that represents a unique key for this view.</value>
        public string NavigationKey
        {
            get
            {
                return (global::System.String)_baseObject.NavigationKey;
            }
        }
        
        /// <summary>
        /// Gets a name that identifies this ViewBaseAdapter.
        ///
        ///
        ///The name is used by tests to provide names of tests inside the GUI and also to restore the ViewBaseAdapter tree state.
        ///It is important that this name will be consistent over different application instances.
        ///</summary>
        /// <value>String that represents a unique name for this view.</value>
        public string Name
        {
            get
            {
                return (global::System.String)_baseObject.Name;
            }
        }
        
        /// <summary>
        /// Count of all problems in the workspace
        ///</summary>
        public int IssueCount
        {
            get
            {
                return (global::System.Int32)_baseObject.IssueCount;
            }
        }
        
        /// <summary>
        /// Returns true when the connection dashboard has to be shown
        ///</summary>
        public bool ShowConnectionDashboard
        {
            get
            {
                return (global::System.Boolean)_baseObject.ShowConnectionDashboard;
            }
        }
        
        /// <summary>
        /// ViewReferences for sources of commands and commandset used for 
        /// creating the view´s toolbar. The view references are structured 
        /// similar to a family tree. So it is possible to retrieve their ancestors.
        /// The reference with the index 0 is called the core reference and points to 
        /// the command in the core. All other views also have a core reference. But the 
        /// tree branch can differ between all commands are derived from the same command 
        /// within the core. Each view that contributes a command will add itself into the existing tree branch.
        ///</summary>
        public global::Zallevia.SuiteUI.Contract.ViewReference Toolbar
        {
            get
            {
                return (global::Zallevia.SuiteUI.Contract.ViewReference)_baseObject.Toolbar;
            }
        }
        
        /// <summary>
        /// The type of the workspace exported for this view.
        ///</summary>
        public global::System.Type WorkspaceType
        {
            get
            {
                return (global::System.Type)_baseObject.WorkspaceType;
            }
        }
        
        /// <summary>
        /// If true, the generated remote object has a valid reference to the base interface.
        /// </summary>
        /// <returns>If true, the generated remote object has a valid reference to the base interface.</returns>
        public bool IsGeneratedPipeElementValid()
        {
            return (_baseObject != null);
        }
        
        /// <summary>
        /// Ensures that the lease for the generated remote object is closed after
        /// the last reference goes away.
        /// </summary>
        protected override void OnFinalRevoke()
        {
            base.OnFinalRevoke();
            System.Runtime.Remoting.Lifetime.ILease lease = ((System.Runtime.Remoting.Lifetime.ILease)(this.GetLifetimeService()));
            if ((lease == null))
            {
                return;
            }
            try
            {
                lease.Unregister(this);
            }
            catch
            {
            }
            System.Reflection.MethodInfo method = System.Linq.Enumerable.FirstOrDefault(lease.GetType().GetMethods(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic), info => (info.Name == "Cancel"));
            if ((method != null))
            {
                method.Invoke(lease, null);
            }
        }
    }


    /// <summary>
    /// PropertyChanged event adapter.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("SegmentVdlCodeGen2", "2.7.0.0")]
    public class PropertyChangedIContextView3EventGeneratedAdapter
    {
        
        private readonly PropertyChangedIContextView3EventGeneratedRemoteObject _wrappedObject;
        
        private readonly global::Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
        
        private ContractHandle _handle;
        
        public PropertyChangedIContextView3EventGeneratedAdapter(PropertyChangedIContextView3EventGeneratedRemoteObject wrappedObject, global::Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
        {
            _wrappedObject = wrappedObject;
            _serviceLibrary = serviceLibrary;
            if ((wrappedObject != null))
            {
                _handle = new ContractHandle(wrappedObject);
            }
        }

        public void Handler(object sender, global::System.ComponentModel.PropertyChangedEventArgs args)
        {
            _wrappedObject.Invoke(new global::Zallevia.Plugin.Hosting.HelperClasses.SerializeablePropertyChangedEventArgs(args));
        }
    }
    
    
    /// <summary>
    /// An object that allows the remote usage of a type via a particular pipeline of a pipeline pair.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("SegmentVdlCodeGen2", "2.7.0.0")]
    public class IContextView3GeneratedAdapter : global::Zallevia.SuiteUI.Contract.ToolView.IContextView3, global::Zallevia.Plugin.Contract.Services.IGeneratedTypesBase
    {
        
        private ContractHandle _handle;
        
        private global::Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
        
        private global::Zallevia.SuiteUI.Contract.ToolView.IContextView3GeneratedRemoteObject _remoteObject;
        
        private System.Collections.Generic.Dictionary<global::System.ComponentModel.PropertyChangedEventHandler, PropertyChangedIContextView3EventGeneratedRemoteObject> _PropertyChangedIContextView3Dictionary = new System.Collections.Generic.Dictionary<global::System.ComponentModel.PropertyChangedEventHandler, PropertyChangedIContextView3EventGeneratedRemoteObject>();
        
        /// <summary>
        /// Initializes a new instance of the <see cref = "IContextView3GeneratedAdapter" />class.
        /// </summary>
        public IContextView3GeneratedAdapter(global::Zallevia.SuiteUI.Contract.ToolView.IContextView3GeneratedRemoteObject remoteObject, global::Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
        {
            _remoteObject = remoteObject;
            _serviceLibrary = serviceLibrary;
            _handle = ((remoteObject != null) ? new ContractHandle(remoteObject) : default(ContractHandle));
        }
        
        /// <summary>
        /// Method overload
        /// </summary>
        /// <typeparam name = "TWorkspace" />
        public TWorkspace TryGetWorkspace<TWorkspace>()
        {
            // wrapper method has a different signature...
            if (typeof(TWorkspace) == typeof(System.Windows.FrameworkElement))
            {
                return ((TWorkspace)(object)global::Zallevia.Plugin.Contract.Services.ServiceTypeLibrary.GlobalViewCache.GetCachedContractToView<System.Windows.FrameworkElement, System.AddIn.Contract.INativeHandleContract>(((System.AddIn.Contract.INativeHandleContract)(_remoteObject.TryGetWorkspace_10094579<TWorkspace>())), t0 => FrameworkElementAdapters.ContractToViewAdapter(t0)));
            }
            
            return _serviceLibrary.CreateAdapterObject<TWorkspace>(_remoteObject.TryGetWorkspace_10094579<TWorkspace>());
        }
        
        /// <summary>
        /// Method overload
        /// </summary>
        /// <returns>A System.Void representing the result of the invoked operation.</returns>
        public void Dispose()
        {
            _remoteObject.Dispose_56182074();
        }
        
        /// <PropertyChanged />
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged
        {
            add
            {
            	if (_PropertyChangedIContextView3Dictionary.ContainsKey(value))
            	{
            		return;
            	}
            	var generatedObject = new PropertyChangedIContextView3EventGeneratedRemoteObject(this, value, _serviceLibrary);
            	_PropertyChangedIContextView3Dictionary.Add(value, generatedObject);
            	global::Zallevia.Plugin.Hosting.HelperClasses.Env.SafeInvoke(() => _remoteObject.RegisterPropertyChangedIContextView3Event(generatedObject));
            }
            remove
            {
                PropertyChangedIContextView3EventGeneratedRemoteObject generatedObject;
                _PropertyChangedIContextView3Dictionary.TryGetValue(value, out generatedObject);
                if (object.ReferenceEquals(generatedObject, null))
                {
                	return;
                }
                global::Zallevia.Plugin.Hosting.HelperClasses.Env.SafeInvoke(() => _remoteObject.UnregisterPropertyChangedIContextView3Event(generatedObject));
                _PropertyChangedIContextView3Dictionary.Remove(value);
                generatedObject.Dispose();
            }
        }
        
        /// <summary>
        /// Gets a valid information if a dashboard is passiv and therefore not shown or disposed.
        /// </summary>
        /// <value>true if the dashboard is passiv, hidden or disposed.</value>
        public bool IsConnectionDashboardPassiv
        {
            get
            {
                return _remoteObject.IsConnectionDashboardPassiv;
            }
            set
            {
                _remoteObject.IsConnectionDashboardPassiv = value;
            }
        }

        /// <summary>
        /// Gets the error count. 
        /// </summary>
        /// <value>The error count.</value>
        public int ErrorCount
        {
            get
            {
                return _remoteObject.ErrorCount;
            }
            set
            {
                _remoteObject.ErrorCount = value;
            }
        }
        
        /// <summary>
        /// Gets the warning count. 
        /// </summary>
        /// <value>The warning count.</value>
        public int WarningCount
        {
            get
            {
                return _remoteObject.WarningCount;
            }
            set
            {
                _remoteObject.WarningCount = value;
            }
        }
        
        /// <summary>
        /// Gets the info count. 
        /// </summary>
        /// <value>The info count.</value>
        public int InfoCount
        {
            get
            {
                return _remoteObject.InfoCount;
            }
            set
            {
                _remoteObject.InfoCount = value;
            }
        }
        
        /// <summary>
        /// Gets the unique key of this view used for recovering specific instances of the view.
        ///
        ///
        ///Unlike the reuse settings specified by the exported view, this key does not need to be related
        ///to the type of the view.
        ///It is however required to remain constant for the same instance of a view across application sessions.
        ///Only views that want a reusable state should return a non-null string value.
        ///
        ///This key uniquely identifies the view. This means a ViewBaseAdapter should always
        ///return the same view for the same key.
        ///
        ///The service that resolves a view by its key will need to go through all contexts and their
        ///views and ask for the key return value until one returns requiredViewKey.
        ///If a helper view adapter returns null, the core currently has no means to match it to another helper
        ///except using reference equality which would limit objects to session lifetime anyway.
        ///
        ///Example:
        ///A prominent final example of this mechanism is the project, which can collapse its tree elements.
        ///This would normally lead the element, which is remember using its key, to point to another
        ///ISingleElementView with the same key assigned.
        ///I.e. the new view will collapse the element (if it is still alive).
        ///If the user now opens the element the displayed workspace will show the same instance of the view
        ///as shown before, i.e. restoring the view's state without user interaction.
        ///The view might however be reused by other elements of the tree, so if it should restore its state
        ///(or specific parts of it) it needs to ask the service that provides the key again whether
        ///it belongs to the current context.
        ///</summary>
        /// <value>String that represents a unique key for this view.</value>
        public string NavigationKey
        {
            get
            {
                return (string)_remoteObject.NavigationKey;
            }
        }

        /// <summary>
        /// Gets a name that identifies this ViewBaseAdapter.
        ///
        ///
        ///The name is used by tests to provide names of tests inside the GUI and also to restore the ViewBaseAdapter tree state.
        ///It is important that this name will be consistent over different application instances.
        ///</summary>
        /// <value>String that represents a unique name for this view.</value>
        public string Name
        {
            get
            {
                return (string)_remoteObject.Name;
            }
        }

        /// <summary>
        /// Count of all problems in the workspace
        ///</summary>
        public int IssueCount
        {
            get
            {
                return (int)_remoteObject.IssueCount;
            }
        }

        /// <summary>
        /// Returns true when the connection dashboard has to be shown
        ///</summary>
        public bool ShowConnectionDashboard
        {
            get
            {
                return (bool)_remoteObject.ShowConnectionDashboard;
            }
        }

        /// <summary>
        /// ViewReferences for sources of commands and commandset used for 
        /// creating the view´s toolbar. The view references are structured 
        /// similar to a family tree. So it is possible to retrieve their ancestors.
        /// The reference with the index 0 is called the core reference and points to 
        /// the command in the core. All other views also have a core reference. But the 
        /// tree branch can differ between all commands are derived from the same command 
        /// within the core. Each view that contributes a command will add itself into the existing tree branch.
        ///</summary>
        public global::Zallevia.SuiteUI.Contract.ViewReference Toolbar
        {
            get
            {
                return _remoteObject.Toolbar;
            }
        }

        /// <summary>
        /// The type of the workspace exported for this view.
        ///</summary>
        public global::System.Type WorkspaceType
        {
            get
            {
                return (global::System.Type)_remoteObject.WorkspaceType;
            }
        }
        
        /// <summary>
        /// If true, the generated adapter has a valid reference to the remote generated remote object.
        /// </summary>
        /// <returns>If true, the generated remote object has a valid reference to the base interface.</returns>
        public bool IsGeneratedPipeElementValid()
        {
            return (_remoteObject != null);
        }
        
        public void Destroy()
        {
            try
            {
                _handle.Dispose();
            }
            catch (Exception) {}

            _remoteObject = null;
        }

        ~IContextView3GeneratedAdapter()
        {
            Destroy();
        }
    }
    
    
    /// <summary>
    /// An object that exposes the remote interface of a pipeline segment.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("SegmentVdlCodeGen2", "2.7.0.0")]
    public class PropertyChangedIContextView3EventGeneratedRemoteObject : ContractBase, IDisposable
    {
        
        private IContextView3GeneratedAdapter _wrappedObject;
        
        private global::Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
        
        private System.ComponentModel.PropertyChangedEventHandler _eventHandler;
        
        public PropertyChangedIContextView3EventGeneratedRemoteObject(IContextView3GeneratedAdapter wrappedObject, System.ComponentModel.PropertyChangedEventHandler eventHandler, global::Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
        {
            _wrappedObject = wrappedObject;
            _eventHandler = eventHandler;
            _serviceLibrary = serviceLibrary;
        }
        
        /// <summary>
        /// Method overload
        /// </summary>
        /// <param name = "args">First parameter.</param>
        /// <returns>A System.Void representing the result of the invoked operation.</returns>
        public void Invoke(global::System.ComponentModel.PropertyChangedEventArgs args)
        {
            if (_eventHandler != null)
            {
                _eventHandler(_wrappedObject, args);
            }
        }
        
        /// <summary>
        /// Disposes the contract object by revoking the contract handle.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        
        /// <summary>
        /// Method that actually performs the Dispose operation.
        /// </summary>
        /// <param name = "disposing">true if 'Dispose()' was invoked, false otherwise (called by the Finalizer).</param>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
            	//Release managed resources.
            	_eventHandler = null;
            	_wrappedObject = null;
                System.Runtime.Remoting.Lifetime.ILease lease = ((System.Runtime.Remoting.Lifetime.ILease)(this.GetLifetimeService()));
                if ((lease != null))
                {
                    try
                    {
                        lease.Unregister(this);
                    }
                    catch
                    {
                    }
                }
            }
        }
    }
    
    /// <summary>
    /// An object that exposes the remote interface of a pipeline segment.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("SegmentVdlCodeGen2", "2.7.0.0")]
    public class IContextView3GeneratedRemoteObject : ContractBase, global::Zallevia.Plugin.Contract.Services.IGeneratedTypesBase
    {
        
        private global::Zallevia.SuiteUI.Contract.ToolView.IContextView3 _baseObject;
        
        private global::Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
        
        /// <summary>
        /// UI dispatcher.
        /// </summary>
        private readonly global::Zallevia.Plugin.Contract.Services.IDispatcherService _uiDispatcher;
        
        private readonly System.Collections.Generic.Dictionary<PropertyChangedIContextView3EventGeneratedRemoteObject, PropertyChangedIContextView3EventGeneratedAdapter> _PropertyChangedIContextView3Dictionary = new System.Collections.Generic.Dictionary<PropertyChangedIContextView3EventGeneratedRemoteObject, PropertyChangedIContextView3EventGeneratedAdapter>();
        
        /// <summary>
        /// Initializes a new instance of the <see cref = "IContextView3GeneratedRemoteObject" />class.
        /// </summary>
        public IContextView3GeneratedRemoteObject(global::Zallevia.SuiteUI.Contract.ToolView.IContextView3 baseObject, global::Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
        {
            _baseObject = baseObject;
            _serviceLibrary = serviceLibrary;
            _uiDispatcher = serviceLibrary.DispatcherService;
        }
        
        /// <summary>
        /// Method overload
        /// </summary>
        /// <typeparam name = "TWorkspace" />
        public object TryGetWorkspace_10094579<TWorkspace>()
        {
            // wrapper method has a different signature...
            if (typeof(TWorkspace) == typeof(System.Windows.FrameworkElement))
            {
                return (object)global::Zallevia.Plugin.Contract.Services.ServiceTypeLibrary.GlobalViewCache.GetCachedViewToContract<System.Windows.FrameworkElement, global::Zallevia.Plugin.Hosting.HelperClasses.NativeHandleContractWrapper>(((System.Windows.FrameworkElement)(object)_baseObject.TryGetWorkspace<TWorkspace>()), t0 => new global::Zallevia.Plugin.Hosting.HelperClasses.NativeHandleContractWrapper(global::Zallevia.Plugin.Hosting.HelperClasses.Env.InvokeUi(t0.Dispatcher, () => FrameworkElementAdapters.ViewToContractAdapter(t0))));
            }
            
            return _serviceLibrary.CreateRemoteObject(_baseObject.TryGetWorkspace<TWorkspace>());
        }
        
        /// <summary>
        /// Method overload
        /// </summary>
        /// <returns>A System.Void representing the result of the invoked operation.</returns>
        public void Dispose_56182074()
        {
            _baseObject.Dispose();
        }
        
        /// <summary>
        /// Registers for the PropertyChanged event.
        /// </summary>
        /// <param name = "eventGeneratedRemoteObject">Generated remote object that receives the event.</param>
        public void RegisterPropertyChangedIContextView3Event(PropertyChangedIContextView3EventGeneratedRemoteObject eventGeneratedRemoteObject)
        {
            PropertyChangedIContextView3EventGeneratedAdapter adapter = new PropertyChangedIContextView3EventGeneratedAdapter(eventGeneratedRemoteObject, _serviceLibrary);
            _PropertyChangedIContextView3Dictionary.Add(eventGeneratedRemoteObject, adapter);
            _baseObject.PropertyChanged += adapter.Handler;
        }
        
        /// <summary>
        /// Unregisters from the PropertyChanged event.
        /// </summary>
        /// <param name = "eventGeneratedRemoteObject">Generated remote object that receives the event.</param>
        public void UnregisterPropertyChangedIContextView3Event(PropertyChangedIContextView3EventGeneratedRemoteObject eventGeneratedRemoteObject)
        {
            PropertyChangedIContextView3EventGeneratedAdapter adapter;
            _PropertyChangedIContextView3Dictionary.TryGetValue(eventGeneratedRemoteObject, out adapter);
            if ((adapter == null))
            {
                return;
            }
            _baseObject.PropertyChanged -= adapter.Handler;
            _PropertyChangedIContextView3Dictionary.Remove(eventGeneratedRemoteObject);
        }
        
        /// <summary>
        /// Gets a valid information if a dashboard is passiv and therefore not shown or disposed.
        /// </summary>
        /// <value>true if the dashboard is passiv, hidden or disposed.</value>
        public bool IsConnectionDashboardPassiv
        {
            get
            {
                return (bool)_baseObject.IsConnectionDashboardPassiv;
            }
            set
            {
                _baseObject.IsConnectionDashboardPassiv = value;
            }
        }
        
        /// <summary>
        /// Gets the error count. 
        /// </summary>
        /// <value>The error count.</value>
        public int ErrorCount
        {
            get
            {
                return (global::System.Int32)_baseObject.ErrorCount;
            }
            set
            {
                _baseObject.ErrorCount = value;
            }
        }
        
        /// <summary>
        /// Gets the warning count. 
        /// </summary>
        /// <value>The warning count.</value>
        public int WarningCount
        {
            get
            {
                return (global::System.Int32)_baseObject.WarningCount;
            }
            set
            {
                _baseObject.WarningCount = value;
            }
        }
        
        /// <summary>
        /// Gets the info count. 
        /// </summary>
        /// <value>The info count.</value>
        public int InfoCount
        {
            get
            {
                return (global::System.Int32)_baseObject.InfoCount;
            }
            set
            {
                _baseObject.InfoCount = value;
            }
        }
        
        /// <summary>
        /// Gets the unique key of this view used for recovering specific instances of the view.
        ///
        ///
        ///Unlike the reuse settings specified by the exported view, this key does not need to be related
        ///to the type of the view.
        ///It is however required to remain constant for the same instance of a view across application sessions.
        ///Only views that want a reusable state should return a non-null string value.
        ///
        ///This key uniquely identifies the view. This means a ViewBaseAdapter should always
        ///return the same view for the same key.
        ///
        ///The service that resolves a view by its key will need to go through all contexts and their
        ///views and ask for the key return value until one returns requiredViewKey.
        ///If a helper view adapter returns null, the core currently has no means to match it to another helper
        ///except using reference equality which would limit objects to session lifetime anyway.
        ///
        ///Example:
        ///A prominent final example of this mechanism is the project, which can collapse its tree elements.
        ///This would normally lead the element, which is remember using its key, to point to another
        ///ISingleElementView with the same key assigned.
        ///I.e. the new view will collapse the element (if it is still alive).
        ///If the user now opens the element the displayed workspace will show the same instance of the view
        ///as shown before, i.e. restoring the view's state without user interaction.
        ///The view might however be reused by other elements of the tree, so if it should restore its state
        ///(or specific parts of it) it needs to ask the service that provides the key again whether
        ///it belongs to the current context.
        ///</summary>
        /// <value>String that represents a unique key for this view.</value>
        public string NavigationKey
        {
            get
            {
                return (global::System.String)_baseObject.NavigationKey;
            }
        }
        
        /// <summary>
        /// Gets a name that identifies this ViewBaseAdapter.
        ///
        ///
        ///The name is used by tests to provide names of tests inside the GUI and also to restore the ViewBaseAdapter tree state.
        ///It is important that this name will be consistent over different application instances.
        ///</summary>
        /// <value>String that represents a unique name for this view.</value>
        public string Name
        {
            get
            {
                return (global::System.String)_baseObject.Name;
            }
        }
        
        /// <summary>
        /// Count of all problems in the workspace
        ///</summary>
        public int IssueCount
        {
            get
            {
                return (global::System.Int32)_baseObject.IssueCount;
            }
        }
        
        /// <summary>
        /// Returns true when the connection dashboard has to be shown
        ///</summary>
        public bool ShowConnectionDashboard
        {
            get
            {
                return (global::System.Boolean)_baseObject.ShowConnectionDashboard;
            }
        }
        
        /// <summary>
        /// ViewReferences for sources of commands and commandset used for 
        /// creating the view´s toolbar. The view references are structured 
        /// similar to a family tree. So it is possible to retrieve their ancestors.
        /// The reference with the index 0 is called the core reference and points to 
        /// the command in the core. All other views also have a core reference. But the 
        /// tree branch can differ between all commands are derived from the same command 
        /// within the core. Each view that contributes a command will add itself into the existing tree branch.
        ///</summary>
        public global::Zallevia.SuiteUI.Contract.ViewReference Toolbar
        {
            get
            {
                return (global::Zallevia.SuiteUI.Contract.ViewReference)_baseObject.Toolbar;
            }
        }
        
        /// <summary>
        /// The type of the workspace exported for this view.
        ///</summary>
        public global::System.Type WorkspaceType
        {
            get
            {
                return (global::System.Type)_baseObject.WorkspaceType;
            }
        }
        
        /// <summary>
        /// If true, the generated remote object has a valid reference to the base interface.
        /// </summary>
        /// <returns>If true, the generated remote object has a valid reference to the base interface.</returns>
        public bool IsGeneratedPipeElementValid()
        {
            return (_baseObject != null);
        }
        
        /// <summary>
        /// Ensures that the lease for the generated remote object is closed after
        /// the last reference goes away.
        /// </summary>
        protected override void OnFinalRevoke()
        {
            base.OnFinalRevoke();
            System.Runtime.Remoting.Lifetime.ILease lease = ((System.Runtime.Remoting.Lifetime.ILease)(this.GetLifetimeService()));
            if ((lease == null))
            {
                return;
            }
            try
            {
                lease.Unregister(this);
            }
            catch
            {
            }
            System.Reflection.MethodInfo method = System.Linq.Enumerable.FirstOrDefault(lease.GetType().GetMethods(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic), info => (info.Name == "Cancel"));
            if ((method != null))
            {
                method.Invoke(lease, null);
            }
        }
    }
}
