/*
 * Sets up the type library for the REST contract and supplies the factories it registers. The
 * library stores the dispatcher, pipe-element resolver and view cache, then maps IRestService to
 * its remote-object, adapter and creator types. CreateListAdapter turns a list contract into an
 * IList<U>, converting each item with the library's adapter and remote-object factories.
 * IRestServiceObjectCreator0 builds a remote object from an IRestService and an adapter from a
 * remote object, returning null for null input, for any other type, and when the new element fails
 * its validity check.
 */
using Zallevia.Plugin.Contract.Services;
using System.AddIn.Contract;
using System.AddIn.Pipeline;
using Zallevia.Plugin.Hosting.HelperClasses;

namespace Zallevia.Rest.Contract
{
    public class SpecificServiceTypeLibrary: ServiceTypeLibrary
    {
        public SpecificServiceTypeLibrary(IDispatcherService uiDispatcher, IPipeElementResolver pipeElementResolver, IGlobalViewCache globalViewChache)
        {
            DispatcherService = uiDispatcher;
            PipeElementResolver = pipeElementResolver;
            GlobalViewCache = globalViewChache;

            // This mapping is how the library knows which generated types and creator to use for
            // IRestService.
            RegisterType(typeof(IRestService), new PipeElementsMapper(typeof(IRestService), typeof(IRestServiceGeneratedRemoteObject), typeof(IRestServiceGeneratedAdapter), typeof(IRestServiceObjectCreator0)));
        }

		public override object CreateListAdapter<U>(object listContract)
		{
			// The cast throws InvalidCastException if listContract is not an
			// IListContract<object>.
			return CollectionAdapters.ToIList<object, U>((IListContract<object>)listContract, CreateAdapterObject<U>, CreateRemoteObject<U>);
		}
	}

    public static class IRestServiceObjectCreator0
    {
        public static object CreateGeneratedRemoteObject(object originalObject, ServiceTypeLibrary serviceTypeLibrary)
        {
            if (originalObject == null)
                return null;

            if (originalObject is IRestService)
            {
                IRestServiceGeneratedRemoteObject remoteObjGenerated = new IRestServiceGeneratedRemoteObject((IRestService) originalObject, serviceTypeLibrary);
                // An element that reports itself invalid is not returned; callers get null
                // instead.
                if (!remoteObjGenerated.IsGeneratedPipeElementValid())
                    return null;
                return remoteObjGenerated;
            }

            return null;
        }

        public static object CreateGeneratedAdapter(object originalObject, ServiceTypeLibrary serviceTypeLibrary)
        { 
            if (originalObject == null)
                return null;

            // Only the concrete remote-object type is accepted; any other object, including
            // another IRestService, yields null.
            IRestServiceGeneratedRemoteObject iRestServiceGeneratedRemoteObject = originalObject as IRestServiceGeneratedRemoteObject;
            if (iRestServiceGeneratedRemoteObject != null)
            {
                IRestServiceGeneratedAdapter resultObject = new IRestServiceGeneratedAdapter(iRestServiceGeneratedRemoteObject, serviceTypeLibrary);
                // Null is returned instead of an adapter whose remote object is missing.
                if (!resultObject.IsGeneratedPipeElementValid())
                    return null;
                return resultObject;
            }
            return null;
        }
    }
}
