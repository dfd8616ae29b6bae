/*
 * Creates the generated remote object for a view provider service, and the generated adapter for
 * such a remote object. Null input or an input of the wrong type gives null, as does a wrapper
 * that fails its validity check.
 */
using System.AddIn.Contract;
using System.AddIn.Pipeline;
using Zallevia.Plugin.Contract.Services;



namespace Zallevia.SuiteUI.WPF.Contract
{
	public static class IWpfViewProviderServiceObjectCreator0
	{

		public static object CreateGeneratedRemoteObject(object originalObject, ServiceTypeLibrary serviceTypeLibrary)
		{
		    if (originalObject == null)
		        return null;
			var valueType2 = originalObject as IWpfViewProviderService;
			if (valueType2 != null)
			{
			    var remoteObject = new IWpfViewProviderServiceGeneratedRemoteObject(valueType2, serviceTypeLibrary);
			    // The remote object's check only tests that the wrapped service is not null, so it
			    // passes whenever the cast above succeeded.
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
			var valueType2 = originalObject as IWpfViewProviderServiceGeneratedRemoteObject;
			if (valueType2 != null)
			{
			    var remoteObject = new IWpfViewProviderServiceGeneratedAdapter(valueType2, serviceTypeLibrary);
			    if (!remoteObject.IsGeneratedPipeElementValid())
			        return null;
			    return remoteObject;
			}
			return null;
		}
	}
}
