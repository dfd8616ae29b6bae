using Zallevia.Plugin.Hosting.HelperClasses;
using Zallevia.Plugin.Contract.Services;
using System;
using System.AddIn.Contract;
using System.AddIn.Pipeline;
using Zallevia.ParameterObserver.Contract;

namespace Zallevia.ParameterObserver.Contract {
	public class SpecificServiceTypeLibrary : ServiceTypeLibrary
    {
		public SpecificServiceTypeLibrary(IDispatcherService uiDispatcher, IPipeElementResolver pipeElementResolver, IGlobalViewCache globalViewChache)
		: base ()
        {
			this.DispatcherService = uiDispatcher;
			this.PipeElementResolver = pipeElementResolver;
			ServiceTypeLibrary.GlobalViewCache = globalViewChache;
			
			this.RegisterType(typeof(IParameterObserverService), new PipeElementsMapper(
					typeof(IParameterObserverService), typeof(IParameterObserverServiceGeneratedRemoteObject), typeof(IParameterObserverServiceGeneratedAdapter), typeof(IParameterObserverServiceObjectCreator0)));
        }

		public override object CreateListAdapter<U>(object listContract)
        {
            return CollectionAdapters.ToIList<object, U>((IListContract<object>)listContract,
                                                         (Converter<object, U>)CreateAdapterObject<U>,
                                                         (Converter<U, object>)CreateRemoteObject<U>);
        }
    }
	
	public static class IParameterObserverServiceObjectCreator0 {
        public static object CreateGeneratedRemoteObject(object originalObject, ServiceTypeLibrary serviceTypeLibrary)
        {
            if (originalObject == null)
                return null;
            var specificItem = originalObject as Zallevia.ParameterObserver.Contract.IParameterObserverService;
            if (specificItem != null)
            {
                var generatedItem = new Zallevia.ParameterObserver.Contract.IParameterObserverServiceGeneratedRemoteObject(specificItem, serviceTypeLibrary);
                if (!generatedItem.IsGeneratedPipeElementValid())
                    return null;
                return generatedItem;
            }

            return null;
        }

        public static object CreateGeneratedAdapter(object originalObject, ServiceTypeLibrary serviceTypeLibrary)
        {
            if (originalObject == null)
                return null;
            var remoteObject = originalObject as Zallevia.ParameterObserver.Contract.IParameterObserverServiceGeneratedRemoteObject;
            if (remoteObject != null)
            {
                var generatedItem = new Zallevia.ParameterObserver.Contract.IParameterObserverServiceGeneratedAdapter(remoteObject, serviceTypeLibrary);
                if (!generatedItem.IsGeneratedPipeElementValid())
                    return null;
                return generatedItem;
            }

            return null;
        }
    }
}
