/*
 * Wraps a view activation service in a generated remote object, or wraps such a remote object in a
 * generated adapter. Each direction knows two interface versions and tries them in a fixed order,
 * newest first. Null input, a type matching neither version, or a wrapper that fails its validity
 * check all give null.
 */
using System.AddIn.Contract;
using System.AddIn.Pipeline;
using Zallevia.Plugin.Contract.Services;



namespace Zallevia.SuiteUI.WPF.Contract
{
	public static class IViewActivationServiceObjectCreator0
	{

		public static object CreateGeneratedRemoteObject(object originalObject, ServiceTypeLibrary serviceTypeLibrary)
		{
		    if (originalObject == null)
		        return null;
			// The version-2 check comes first, so an object that implements both interfaces always
			// gets the version-2 wrapper and never reaches the version-1 branch.
			var valueType2 = originalObject as IViewActivationService2;
			if (valueType2 != null)
			{
			    var remoteObject = new IViewActivationService2GeneratedRemoteObject(valueType2, serviceTypeLibrary);
			    if (!remoteObject.IsGeneratedPipeElementValid())
			        return null;
			    return remoteObject;
			}
			var valueType1 = originalObject as IViewActivationService;
			if (valueType1 != null)
			{
			    var remoteObject = new IViewActivationServiceGeneratedRemoteObject(valueType1, serviceTypeLibrary);
			    if (!remoteObject.IsGeneratedPipeElementValid())
			        return null;
			    return remoteObject;
			}
			return null;
		}

		public static object CreateGeneratedAdapter(object originalObject, ServiceTypeLibrary serviceTypeLibrary)
		{
		    if (originalObject == null)
		        return null;
			// The adapter branches are ordered the same way as the remote object branches, so a
			// version-2 remote object is always paired with the version-2 adapter.
			var valueType2 = originalObject as IViewActivationService2GeneratedRemoteObject;
			if (valueType2 != null)
			{
			    var remoteObject = new IViewActivationService2GeneratedAdapter(valueType2, serviceTypeLibrary);
			    if (!remoteObject.IsGeneratedPipeElementValid())
			        return null;
			    return remoteObject;
			}
			var valueType1 = originalObject as IViewActivationServiceGeneratedRemoteObject;
			if (valueType1 != null)
			{
			    var remoteObject = new IViewActivationServiceGeneratedAdapter(valueType1, serviceTypeLibrary);
			    if (!remoteObject.IsGeneratedPipeElementValid())
			        return null;
			    return remoteObject;
			}
			return null;
		}
	}
}
