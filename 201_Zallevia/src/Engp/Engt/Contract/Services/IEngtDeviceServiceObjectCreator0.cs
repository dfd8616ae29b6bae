/*
 * Builds the two pipe elements for the device service: CreateGeneratedRemoteObject wraps a local
 * service to send across the boundary, and CreateGeneratedAdapter wraps a received remote object
 * for local use. Both return null for null input, for an object of the wrong type, or when the new
 * element reports itself invalid.
 */
using System;
using Zallevia.Plugin.Contract.Services;
using Zallevia.Plugin.Hosting.HelperClasses;

namespace Zallevia.Engp.Engt.Contract.Services
{
	public static class IEngtDeviceServiceObjectCreator0
	{
		public static Object CreateGeneratedRemoteObject(object originalObject, ServiceTypeLibrary serviceTypeLibrary)
		{
			if(originalObject == null) return null;
			
			var baseObject = originalObject as Zallevia.Engp.Engt.Contract.Services.IEngtDeviceService;
			if (baseObject != null)
			{
				var remoteObject = new IEngtDeviceServiceGeneratedRemoteObject(baseObject, serviceTypeLibrary);
				
				if(!remoteObject.IsGeneratedPipeElementValid()) return null;
				return remoteObject;
			}
			
			return null;
		}
		
		public static Object CreateGeneratedAdapter(object originalObject, ServiceTypeLibrary serviceTypeLibrary)
		{
			if(originalObject == null) return null;
			var baseObject = originalObject as IEngtDeviceServiceGeneratedRemoteObject;
			if (baseObject != null)
			{
				var adapter = new IEngtDeviceServiceGeneratedAdapter(baseObject, serviceTypeLibrary);
				
				if(!adapter.IsGeneratedPipeElementValid()) return null;
				return adapter;
			}
			return null;
		}
	}
}
