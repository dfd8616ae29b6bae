using System;
using System.AddIn.Pipeline;
using Zallevia.Plugin.Contract;
using Zallevia.Plugin.Contract.Services;
using Zallevia.Plugin.Hosting.HelperClasses;


namespace Zallevia.ToolData.Contract
{
    using System;
    
    
    /// <summary>
    ///   Remote adapter implementation of type 
    ///   <see 
    ///     cref = "System.EventHandler&lt;Zallevia.ToolData.Contract.SaveRequiredEventArgs&gt;" 
    ///   />
    ///   </summary>
    public class IsSaveRequiredChangedIToolDataServiceEventGeneratedAdapter
    {
        /// <summary>
        ///   Creates a new instance of type 
        ///   <see 
        ///     cref="IsSaveRequiredChangedIToolDataServiceEventGeneratedAdapter" 
        ///   />
        ///   </summary>
        /// <param name = "wrappedObject">The local wrapped object instance.</param>
        /// <param name = "serviceLibrary">
        ///   The service library to use when depending 
        ///   on services.
        /// </param>
        public IsSaveRequiredChangedIToolDataServiceEventGeneratedAdapter(IsSaveRequiredChangedIToolDataServiceEventGeneratedRemoteObject wrappedObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
        {
            _wrappedObject = wrappedObject;
            _serviceLibrary = serviceLibrary;
            // Without a wrapped object no handle is taken, but Handler would then throw on invoke.
            if ((wrappedObject != null))
            {
                _handle = new System.AddIn.Pipeline.ContractHandle(wrappedObject);
            }
        }
        
        public void Handler(object sender, Zallevia.ToolData.Contract.SaveRequiredEventArgs args)
        {
            // Event args are turned into a remote object so they can cross to the subscriber's
            // side.
            this._wrappedObject.Invoke(( Zallevia.ToolData.Contract.SaveRequiredEventArgsGeneratedRemoteObject ) Zallevia.ToolData.Contract.SaveRequiredEventArgsObjectCreator0.CreateGeneratedRemoteObject(args, _serviceLibrary));
        }
        
        /// <summary>
        ///   Connection contract handle of the local 
        ///   target object instance. Please do never 
        ///   delete this member or change line sequence. 
        ///   This may lead to inconsistent behaviour 
        ///   that is very hard to trace.
        /// </summary>
        private ContractHandle _handle = null;
        
        /// <summary>
        ///   Member holding the local wrapped target instance.
        /// </summary>
        private readonly IsSaveRequiredChangedIToolDataServiceEventGeneratedRemoteObject _wrappedObject = null;
        
        /// <summary>
        ///   Member holding the serviceTypeLibrary instance 
        ///   to use for service access at runtime.
        /// </summary>
        private readonly Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary = null;
    }
}
