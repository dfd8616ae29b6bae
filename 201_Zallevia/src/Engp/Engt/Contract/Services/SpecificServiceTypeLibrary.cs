/*
 * Sets up the type library for this contract: the constructor stores the dispatcher and resolver
 * and registers the device service with its remote object, adapter and creator types.
 * CreateListAdapter wraps a list contract as an IList<U>, converting items each way through
 * CreateAdapterObject and CreateRemoteObject.
 */
using System;
using System.AddIn.Contract;
using System.AddIn.Pipeline;
using Zallevia.Plugin.Contract.Services;
using Zallevia.Plugin.Hosting.HelperClasses;

namespace Zallevia.Engp.Engt.Contract.Services
{
	public class SpecificServiceTypeLibrary : ServiceTypeLibrary
	{
		public SpecificServiceTypeLibrary(IDispatcherService uiDispatcher,
	        IPipeElementResolver pipeElementResolver, IGlobalViewCache globalViewChache)
		{
            
            base.DispatcherService = uiDispatcher;
            base.PipeElementResolver = pipeElementResolver;
            // A static assignment, so every library shares one cache and a newly built library
            // replaces it.
            ServiceTypeLibrary.GlobalViewCache = globalViewChache;

			base.RegisterType(typeof(Zallevia.Engp.Engt.Contract.Services.IEngtDeviceService), new PipeElementsMapper(typeof(Zallevia.Engp.Engt.Contract.Services.IEngtDeviceService), typeof(IEngtDeviceServiceGeneratedRemoteObject), typeof(IEngtDeviceServiceGeneratedAdapter), typeof(IEngtDeviceServiceObjectCreator0)));
		}
		
		public override Object CreateListAdapter<U>(object listContract)
		{
			return CollectionAdapters.ToIList<object, U>((IListContract<object>)listContract, new Converter<object,U>(CreateAdapterObject<U>), new Converter<U,object>(CreateRemoteObject<U>));
		}
		
	}
}
