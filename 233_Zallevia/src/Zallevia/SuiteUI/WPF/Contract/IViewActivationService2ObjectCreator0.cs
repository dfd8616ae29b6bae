/*
 * Turns a version-2 view activation service into its generated remote object, and turns such a
 * remote object back into a generated adapter. Each method returns null for a null input, for an
 * input of the wrong type, or when the new wrapper reports itself invalid, so callers must check
 * for null.
 */
using System.AddIn.Contract;
using System.AddIn.Pipeline;
using Zallevia.Plugin.Contract.Services;



namespace Zallevia.SuiteUI.WPF.Contract
{
	public static class IViewActivationService2ObjectCreator0
	{

		public static object CreateGeneratedRemoteObject(object originalObject, ServiceTypeLibrary serviceTypeLibrary)
		{
		    if (originalObject == null)
		        return null;
			// The `as` cast yields null for any other type, which sends control to the final
			// `return null` instead of throwing.
			var valueType2 = originalObject as IViewActivationService2;
			if (valueType2 != null)
			{
			    var remoteObject = new IViewActivationService2GeneratedRemoteObject(valueType2, serviceTypeLibrary);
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
			var valueType2 = originalObject as IViewActivationService2GeneratedRemoteObject;
			if (valueType2 != null)
			{
			    var remoteObject = new IViewActivationService2GeneratedAdapter(valueType2, serviceTypeLibrary);
			    // A wrapper that fails its validity check is dropped, so the caller gets null
			    // rather than an adapter that cannot work.
			    if (!remoteObject.IsGeneratedPipeElementValid())
			        return null;
			    return remoteObject;
			}
			return null;
		}
	}
}
