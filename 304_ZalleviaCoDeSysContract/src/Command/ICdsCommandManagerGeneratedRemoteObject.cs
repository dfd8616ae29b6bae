/*
 * Exposes an ICdsCommandManager across the add-in boundary under method names with numeric
 * suffixes, which the matching adapter calls. Execute, enable and disable calls go directly to the
 * wrapped manager. Categories and commands it returns are converted into remote objects before
 * they cross, and command collections are converted into list contracts whose elements are wrapped
 * as they are accessed. After the last lifetime token is revoked, OnFinalRevoke detaches this
 * object from its remoting lease.
 */
using System;
using System.AddIn.Contract;
using System.AddIn.Pipeline;
using Zallevia.CoDeSys.Contract;
using Zallevia.CoDeSys.Contract.Command;
using Zallevia.Common.Contract;
using Zallevia.Plugin.Contract.Services;
using System.Linq;
using System.Runtime.Remoting.Lifetime;

namespace Zallevia.CoDeSys.Contract.Command
{
    public class ICdsCommandManagerGeneratedRemoteObject : ContractBase, IGeneratedTypesBase
    {
        private ICdsCommandManager _baseObject;
        private ServiceTypeLibrary _serviceLibrary;
        private readonly IDispatcherService _uiDispatcher;

        /// <summary>
        /// serviceLibrary must not be null, because its DispatcherService is read here.
        /// </summary>
        public ICdsCommandManagerGeneratedRemoteObject(ICdsCommandManager baseObject, ServiceTypeLibrary serviceLibrary)
        {
            _baseObject = baseObject;
            _serviceLibrary = serviceLibrary;
            _uiDispatcher = serviceLibrary.DispatcherService;
        }


        /// <summary>
        /// Returns the wrapped manager's ResultVoid for the given command and arguments, with
        /// nothing checked or altered here.
        /// </summary>
        public Zallevia.CoDeSys.Contract.ResultVoid ExecuteCommand_1382891113(Guid commandGuid, System.String[] args)
        {
            return _baseObject.ExecuteCommand(commandGuid, args);
        }


        public Zallevia.CoDeSys.Contract.ResultVoid ExecuteListCommand_829892299(Guid commandGuid, Int32 index, Boolean invokedByContextMenu)
        {
            return _baseObject.ExecuteListCommand(commandGuid, index, invokedByContextMenu);
        }


        public Zallevia.CoDeSys.Contract.ResultVoid ExecuteStandardCommand_680016292(Guid commandGuid, Boolean invokedByContextMenu)
        {
            return _baseObject.ExecuteStandardCommand(commandGuid, invokedByContextMenu);
        }


        public Zallevia.CoDeSys.Contract.ResultVoid ExecuteTextCommand_884151316(Guid commandGuid, System.String text, Boolean invokedByContextMenu)
        {
            return _baseObject.ExecuteTextCommand(commandGuid, text, invokedByContextMenu);
        }


        public Zallevia.CoDeSys.Contract.ResultVoid ExecuteToggleCommand_83095405(Guid commandGuid, Boolean invokedByContextMenu)
        {
            return _baseObject.ExecuteToggleCommand(commandGuid, invokedByContextMenu);
        }


        /// <summary>
        /// The wrapped manager's category is converted by ICdsCommandCategoryObjectCreator0 into an
        /// object that can cross the boundary. The adapter side reverses this with the same
        /// creator's CreateGeneratedAdapter.
        /// </summary>
        public object GetCategory_583560929(Guid categoryGuid)
        {
            return ICdsCommandCategoryObjectCreator0.CreateGeneratedRemoteObject(_baseObject.GetCategory(categoryGuid), _serviceLibrary);
        }


        /// <summary>
        /// The command found by GUID is converted through ICdsCommandObjectCreator0.
        /// GetBatchCommand_2081572400 below converts a command found by tokens the same way.
        /// </summary>
        public object GetCommand_773276476(Guid commandGuid)
        {
            return ICdsCommandObjectCreator0.CreateGeneratedRemoteObject(_baseObject.GetCommand(commandGuid), _serviceLibrary);
        }


        public object GetBatchCommand_2081572400(System.String[] tokens)
        {
            return ICdsCommandObjectCreator0.CreateGeneratedRemoteObject(_baseObject.GetBatchCommand(tokens), _serviceLibrary);
        }


        /// <summary>
        /// ToList copies the wrapped manager's enumerable into a new list at call time, so the
        /// contract reflects the commands present then and not later changes. Each element is
        /// converted to a remote object when read, and the reverse converter turns a remote object
        /// back into a local command adapter when an element is written through the contract.
        /// </summary>
        public System.AddIn.Contract.IListContract<object> GetCommands_1688017702(Guid categoryGuid)
        {
            return CollectionAdapters.ToIListContract<ICdsCommand, object>(_baseObject.GetCommands(categoryGuid).ToList(), realValue => (object)_serviceLibrary.CreateRemoteObject(realValue), generatedRemoteObject => _serviceLibrary.CreateAdapterObject<ICdsCommand>(generatedRemoteObject));
        }


        /// <summary>
        /// Forwards the object GUID and command GUIDs unchanged. EnableObjectCommands_1418746537
        /// below mirrors it.
        /// </summary>
        public void DisableObjectCommands_716104542(Guid objectGuid, Guid[] commandGuids)
        {
            _baseObject.DisableObjectCommands(objectGuid, commandGuids);
        }


        public void EnableObjectCommands_1418746537(Guid objectGuid, Guid[] commandGuids)
        {
            _baseObject.EnableObjectCommands(objectGuid, commandGuids);
        }


        public bool IsGeneratedPipeElementValid()
        {
            return _baseObject != null;
        }

        /// <summary>
        /// Runs after the base revoke handling, and only when the object has an ILease.
        /// </summary>
        protected override void OnFinalRevoke()
        {
            base.OnFinalRevoke();

            var lease = GetLifetimeService() as ILease;

            if (lease != null)
            {
                // Try to unregister only. In case not initialized, this throw an exception
                try
                {
                    // Removes this object from its lease's sponsors so it no longer renews the
                    // lease.
                    lease.Unregister(this);
                }
                catch
                {
                    //Do nothing if it's not possible to unregister due to non-initialized lease object.
                }

                // Fetches the first non-public instance method named Cancel from the lease's
                // runtime type through reflection and calls it with no arguments when found.
                // Otherwise the lease is left to expire by itself.
                var cancel = lease.GetType().GetMethods(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                                  .FirstOrDefault(info => info.Name == "Cancel");

                if (cancel != null)
                    cancel.Invoke(lease, null);
            }


        }
    }
}
