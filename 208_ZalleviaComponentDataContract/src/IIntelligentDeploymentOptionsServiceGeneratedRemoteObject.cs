/*
 * Exposes the read-only BaseUri, TimeoutInSeconds and ApiToken values of an
 * IIntelligentDeploymentOptionsService across an add-in pipeline boundary. Each getter forwards
 * straight to the wrapped service, so values are read live on every call rather than copied at
 * construction. Lifetime follows ContractBase, and when the last token is revoked OnFinalRevoke
 * also detaches the remoting lease.
 */
using System;
using System.AddIn.Pipeline;
using System.Linq;
using System.Runtime.ExceptionServices;
using System.Runtime.Remoting.Lifetime;
using System.Reflection;

namespace Zallevia.ComponentData.Contract
{
public class IIntelligentDeploymentOptionsServiceGeneratedRemoteObject : System.AddIn.Pipeline.ContractBase, Zallevia.Plugin.Contract.Services.IGeneratedTypesBase
{
	private IIntelligentDeploymentOptionsService _baseObject;
	private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
	private readonly Zallevia.Plugin.Contract.Services.IDispatcherService _uiDispatcher;
	/// <summary>
	/// serviceLibrary must be non-null, since its DispatcherService is read here and a null
	/// argument throws NullReferenceException.
	/// </summary>
	public IIntelligentDeploymentOptionsServiceGeneratedRemoteObject(IIntelligentDeploymentOptionsService baseObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
	{
		_baseObject = baseObject;
		_serviceLibrary = serviceLibrary;
		_uiDispatcher = serviceLibrary.DispatcherService;
	}

	public System.Uri BaseUri
	{
		get
		{
			return _baseObject.BaseUri;
		}
	}

	public int TimeoutInSeconds
	{
		get
		{
			return _baseObject.TimeoutInSeconds;
		}
	}

	public string ApiToken
	{
		get
		{
			return _baseObject.ApiToken;
		}
	}

	public bool IsGeneratedPipeElementValid()
	{
		return _baseObject != null;
	}

	protected override void OnFinalRevoke()
	{
	  base.OnFinalRevoke();

	  var lease = GetLifetimeService() as ILease;
	  if (lease == null) return;

	  // Failures to unregister are ignored so the reflective Cancel lookup below still runs.
	  try { lease.Unregister(this); } catch { }

	  var method = lease.GetType().GetMethods(BindingFlags.Instance | BindingFlags.NonPublic).FirstOrDefault(info => info.Name == "Cancel");
	  method?.Invoke(lease, new object[]{});
	}

#pragma warning disable 169
#pragma warning restore 169
}
}
