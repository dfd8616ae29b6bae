/*
 * Presents a remote command manager as a local ICdsCommandManager. The execute, enable and disable
 * calls pass their arguments straight to the remote object's suffixed methods and return its
 * results unchanged. Lookups that return categories or commands receive untyped remote objects and
 * turn them into local adapters, either through the object creators or through the service
 * library's converters for collections. A lifetime handle taken in the constructor keeps the
 * remote manager reachable until Destroy or the finalizer disposes it.
 */
using System;
using System.AddIn.Contract;
using System.AddIn.Pipeline;
using System.Collections.Generic;
using Zallevia.CoDeSys.Contract;
using Zallevia.CoDeSys.Contract.Command;
using Zallevia.Plugin.Contract.Services;
using Zallevia.Plugin.Hosting.HelperClasses;

namespace Zallevia.CoDeSys.Contract.Command
{
    public class ICdsCommandManagerGeneratedAdapter : ICdsCommandManager, IGeneratedTypesBase
    {
        private ContractHandle _handle;
        private ServiceTypeLibrary _serviceLibrary;
        private ICdsCommandManagerGeneratedRemoteObject _remoteObject;

        public ICdsCommandManagerGeneratedAdapter(ICdsCommandManagerGeneratedRemoteObject remoteObject, ServiceTypeLibrary serviceLibrary)
        {
            _remoteObject = remoteObject;
            _serviceLibrary = serviceLibrary;

            // With a null remote object no handle is taken, and IsGeneratedPipeElementValid
            // reports false.
            _handle = remoteObject != null ? new ContractHandle(remoteObject) : null;
        }


        /// <summary>
        /// The command GUID and the args array are passed through as given, with no checks made
        /// here. The far side's ResultVoid is returned as is.
        /// </summary>
        public Zallevia.CoDeSys.Contract.ResultVoid ExecuteCommand(Guid commandGuid, System.String[] args)
        {
            return _remoteObject.ExecuteCommand_1382891113(commandGuid, args);
        }


        public Zallevia.CoDeSys.Contract.ResultVoid ExecuteListCommand(Guid commandGuid, Int32 index, Boolean invokedByContextMenu)
        {
            return _remoteObject.ExecuteListCommand_829892299(commandGuid, index, invokedByContextMenu);
        }


        public Zallevia.CoDeSys.Contract.ResultVoid ExecuteStandardCommand(Guid commandGuid, Boolean invokedByContextMenu)
        {
            return _remoteObject.ExecuteStandardCommand_680016292(commandGuid, invokedByContextMenu);
        }


        public Zallevia.CoDeSys.Contract.ResultVoid ExecuteTextCommand(Guid commandGuid, System.String text, Boolean invokedByContextMenu)
        {
            return _remoteObject.ExecuteTextCommand_884151316(commandGuid, text, invokedByContextMenu);
        }


        public Zallevia.CoDeSys.Contract.ResultVoid ExecuteToggleCommand(Guid commandGuid, Boolean invokedByContextMenu)
        {
            return _remoteObject.ExecuteToggleCommand_83095405(commandGuid, invokedByContextMenu);
        }


        /// <summary>
        /// The remote side returns the category as an untyped remote object.
        /// ICdsCommandCategoryObjectCreator0 wraps it in an adapter, and the cast throws if the
        /// creator yields anything other than an ICdsCommandCategory.
        /// </summary>
        public ICdsCommandCategory GetCategory(Guid categoryGuid)
        {
            return (ICdsCommandCategory)ICdsCommandCategoryObjectCreator0.CreateGeneratedAdapter(_remoteObject.GetCategory_583560929(categoryGuid), _serviceLibrary);
        }


        /// <summary>
        /// The command comes back as an untyped remote object and is wrapped by
        /// ICdsCommandObjectCreator0. GetBatchCommand below uses the same creator for a lookup by
        /// tokens.
        /// </summary>
        public ICdsCommand GetCommand(Guid commandGuid)
        {
            return (ICdsCommand)ICdsCommandObjectCreator0.CreateGeneratedAdapter(_remoteObject.GetCommand_773276476(commandGuid), _serviceLibrary);
        }


        public ICdsCommand GetBatchCommand(System.String[] tokens)
        {
            return (ICdsCommand)ICdsCommandObjectCreator0.CreateGeneratedAdapter(_remoteObject.GetBatchCommand_2081572400(tokens), _serviceLibrary);
        }


        /// <summary>
        /// CollectionAdapters.ToIList turns the list contract into an IList of commands. The first
        /// converter builds a local adapter for an element as it is read. The second converts a
        /// local command back into a remote object for any element written through the list.
        /// Conversion happens per access, not once for the whole list.
        /// </summary>
        public IEnumerable<ICdsCommand> GetCommands(Guid categoryGuid)
        {
            return CollectionAdapters.ToIList<object, ICdsCommand>(_remoteObject.GetCommands_1688017702(categoryGuid), generatedRemoteObject => _serviceLibrary.CreateAdapterObject<ICdsCommand>(generatedRemoteObject), adapter => (object)_serviceLibrary.CreateRemoteObject<ICdsCommand>(adapter));
        }


        /// <summary>
        /// Passes the object GUID and the array of command GUIDs through unchanged.
        /// EnableObjectCommands below does the same for the opposite operation.
        /// </summary>
        public void DisableObjectCommands(Guid objectGuid, Guid[] commandGuids)
        {
            _remoteObject.DisableObjectCommands_716104542(objectGuid, commandGuids);
        }


        public void EnableObjectCommands(Guid objectGuid, Guid[] commandGuids)
        {
            _remoteObject.EnableObjectCommands_1418746537(objectGuid, commandGuids);
        }


        public bool IsGeneratedPipeElementValid()
        {
            return _remoteObject != null;
        }

        /// <summary>
        /// Any exception from disposing the handle is ignored so the reference is cleared. Every
        /// member that forwards to the remote manager must not be called afterwards.
        /// </summary>
        public void Destroy()
        {
            try
            {
                _handle.Dispose();
            }
            catch (Exception)
            {

            }

            _remoteObject = null;
        }

        /// <summary>
        /// Calls Destroy at collection, so the handle is released even if Destroy was never called
        /// directly.
        /// </summary>
        ~ICdsCommandManagerGeneratedAdapter()
        {
            Destroy();
        }
    }
}
