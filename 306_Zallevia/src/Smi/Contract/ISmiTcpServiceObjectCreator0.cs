/*
 * Wraps an ISmiTcpService in an ISmiTcpServiceGeneratedRemoteObject, and wraps such a remote
 * object in an ISmiTcpServiceGeneratedAdapter, so the adapter method accepts what the
 * remote-object method returns. Either method returns null for null input, a non-matching type, or
 * a wrapper failing its validity check.
 */
using System.AddIn.Pipeline;
using Zallevia.Common.Contract;
using Zallevia.Plugin.Contract.Services;
using Zallevia.Smi.Contract;

namespace Zallevia.Smi.Contract
{
	public static class ISmiTcpServiceObjectCreator0
	{
		public static object CreateGeneratedRemoteObject(object originalObject,  Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceTypeLibrary)
		{
			if (originalObject == null)
			{
				return null;
			}
			// The as cast yields null for other types, so unrelated objects reach the final null
			// return instead of throwing.
			var originalContract = originalObject as ISmiTcpService;
			if (originalContract != null)
			{
				var remoteObject = new ISmiTcpServiceGeneratedRemoteObject(originalContract, serviceTypeLibrary);
				if (!remoteObject.IsGeneratedPipeElementValid())
				{
					return null;
				}
				return remoteObject;
			}
			
			return null;
		}

		public static object CreateGeneratedAdapter(object originalObject,  Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceTypeLibrary)
		{
			if (originalObject == null)
			{
				return null;
			}
			var originalContract = originalObject as ISmiTcpServiceGeneratedRemoteObject;
			if (originalContract != null)
			{
				var remoteObject = new ISmiTcpServiceGeneratedAdapter(originalContract, serviceTypeLibrary);
				// An invalid wrapper is dropped, so callers get the same null as for unsupported
				// input.
				if (!remoteObject.IsGeneratedPipeElementValid())
				{
					return null;
				}
				return remoteObject;
			}
			
			return null;
		}
	}
}
