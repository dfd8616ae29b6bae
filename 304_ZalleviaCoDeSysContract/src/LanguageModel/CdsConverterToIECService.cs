/*
 * Carries language-model services across an add-in boundary in two layers. A remote object derived
 * from ContractBase holds the real implementation and forwards each call to it. An adapter on the
 * other side implements the public interface and forwards each call to the remote object. The
 * static ObjectCreator0 classes build these layers: CreateGeneratedRemoteObject wraps a real
 * implementation, and CreateGeneratedAdapter wraps a remote object; both return null when the
 * input is null or of the wrong type. Results that are themselves services, such as the converters
 * the manager hands out, are wrapped as a remote object on the implementation side and as an
 * adapter on the calling side. Each adapter keeps a ContractHandle on its remote object until
 * Destroy or its finalizer releases it, and the remote object tears down its remoting lease in
 * OnFinalRevoke.
 */
using System;
using System.AddIn.Contract;
using System.AddIn.Pipeline;
using System.Linq;
using Zallevia.CoDeSys.Contract;
using Zallevia.CoDeSys.Contract.LanguageModel;
using Zallevia.CoDeSys.Contract.Parameter;
using Zallevia.Plugin.Contract.Services;
using System.Windows;

namespace Zallevia.CoDeSys.Contract.LanguageModel
{
	/// <summary>
	/// Implementation-side wrapper for an ICdsConverterToIEC: every conversion method passes its
	/// arguments unchanged to the wrapped converter and returns the string it produces. Each
	/// suffixed method calls the unsuffixed member with the same base name, so
	/// GetLiteralText_976222379 and GetLiteralText_1834833387 reach the two- and three-argument
	/// GetLiteralText overloads.
	/// </summary>
	public class ICdsConverterToIECGeneratedRemoteObject : ContractBase, global::Zallevia.Plugin.Contract.Services.IGeneratedTypesBase
	{
		/// <summary>
		/// The converter every call is forwarded to; IsGeneratedPipeElementValid reports whether it
		/// is set.
		/// </summary>
		private ICdsConverterToIEC _baseObject;
		private global::Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
		private readonly IDispatcherService _uiDispatcher;

		/// <summary>
		/// serviceLibrary must not be null, because the constructor reads its DispatcherService;
		/// baseObject is stored as given, even when null.
		/// </summary>
		public ICdsConverterToIECGeneratedRemoteObject(ICdsConverterToIEC baseObject, global::Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
		{
			_baseObject = baseObject;
			_serviceLibrary = serviceLibrary;
			_uiDispatcher = serviceLibrary.DispatcherService;
		}

		public string GetBoolean_2024622479(bool value)
		{
			return _baseObject.GetBoolean(value);
		}

		public string GetDate_325021907(DateTime value)
		{
			return _baseObject.GetDate(value);
		}

		public string GetDateAndTime_1610367173(DateTime value)
		{
			return _baseObject.GetDateAndTime(value);
		}

		public string GetDoubleByteString_1377709713(string value, bool convertEscapeSequences)
		{
			return _baseObject.GetDoubleByteString(value, convertEscapeSequences);
		}

		public string GetDoubleByteString_186853999(string value)
		{
			return _baseObject.GetDoubleByteString(value);
		}

		public string GetDuration_1518477788(long value)
		{
			return _baseObject.GetDuration(value);
		}

		public string GetInteger_1753505855(object value, CdsTypeClass typeClass)
		{
			return _baseObject.GetInteger(value, typeClass);
		}

		public string GetLDuration_360351856(long value)
		{
			return _baseObject.GetLDuration(value);
		}

		public string GetLiteralText_976222379(object value, CdsTypeClass typeClass)
		{
			return _baseObject.GetLiteralText(value, typeClass);
		}

		public string GetLiteralTextForEnum_438422373(object value, CdsTypeClass typeClass)
		{
			return _baseObject.GetLiteralTextForEnum(value, typeClass);
		}

		public string GetPointer_1996519340(object value)
		{
			return _baseObject.GetPointer(value);
		}

		public string GetReal_1960955373(object value, CdsTypeClass typeClass)
		{
			return _baseObject.GetReal(value, typeClass);
		}

		public string GetSingleByteString_704677378(string value, bool convertEscapeSequences)
		{
			return _baseObject.GetSingleByteString(value, convertEscapeSequences);
		}

		public string GetSingleByteString_1771267432(string value)
		{
			return _baseObject.GetSingleByteString(value);
		}

		public string GetTimeOfDay_1181536441(DateTime value)
		{
			return _baseObject.GetTimeOfDay(value);
		}
		
		public string GetLiteralText_1834833387(object value, CdsTypeClass typeClass, int countDecimalPlaces)
		{
			return _baseObject.GetLiteralText(value, typeClass, countDecimalPlaces);
		}
		
		public string GetReal_78258119(object value, CdsTypeClass typeClass, int countDecimalPlaces)
		{
			return _baseObject.GetReal(value, typeClass, countDecimalPlaces);
		}
		
		public string InnerTypeName
		{
			get
			{
				// Requires the wrapped converter to also implement IInnerObjectInfo, otherwise the
				// explicit cast throws InvalidCastException; InnerInterfaces below has the same
				// requirement.
				return ((Zallevia.CoDeSys.Contract.IInnerObjectInfo)_baseObject).InnerTypeName;
			}
		}
	
		public string[] InnerInterfaces
		{
			get
			{
				return ((Zallevia.CoDeSys.Contract.IInnerObjectInfo)_baseObject).InnerInterfaces;
			}
		}
		

		public bool IsGeneratedPipeElementValid()
		{                        
			return _baseObject != null;
		}

		/// <summary>
		/// Runs once the last lifetime token on this contract is revoked, for example when an
		/// adapter disposes its ContractHandle. After the base cleanup it removes this object as a
		/// sponsor of its own remoting lease, ignoring any failure so that the Cancel step still
		/// runs.
		/// </summary>
		protected override void OnFinalRevoke()
		{
			base.OnFinalRevoke();

			// GetLifetimeService may return null when no lease exists, in which case there is
			// nothing left to release.
			var lease = (System.Runtime.Remoting.Lifetime.ILease)GetLifetimeService();
			if(lease != null)
			{
				try
				{
					lease.Unregister(this);
				}
				catch(Exception)
				{
					/*Nothing to do.*/
				}
				// Searches the lease's runtime type by reflection for a non-public instance method
				// named Cancel and calls it with no arguments; if the type has no such method, the
				// lease is left as it is.
				var cancelMethod = lease.GetType().GetMethods(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).FirstOrDefault(info => info.Name == "Cancel");
				if(cancelMethod != null)
					cancelMethod.Invoke(lease, null);
			}
		}
	}

	/// <summary>
	/// Calling-side ICdsLanguageModelManager. Each converter request goes to the remote object,
	/// which returns the real converter already wrapped as a remote object; this adapter wraps that
	/// result in the matching adapter and casts it to the public interface.
	/// </summary>
	public class ICdsLanguageModelManagerGeneratedAdapter : ICdsLanguageModelManager, global::Zallevia.CoDeSys.Contract.IInnerObjectInfo, global::Zallevia.Plugin.Contract.Services.IGeneratedTypesBase
	{
		private ContractHandle _handle;
		private global::Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
		private ICdsLanguageModelManagerGeneratedRemoteObject _remoteObject;
		
		public ICdsLanguageModelManagerGeneratedAdapter(ICdsLanguageModelManagerGeneratedRemoteObject remoteObject, global::Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
		{
			_remoteObject = remoteObject;
			_serviceLibrary = serviceLibrary;
			// The handle holds a lifetime token on the remote object for as long as this adapter
			// lives; with a null remote object no handle is created.
			_handle = (remoteObject != null) ? new ContractHandle(remoteObject) : null;
		}

		public global::Zallevia.CoDeSys.Contract.LanguageModel.ICdsConverterFromIEC GetConverterFromIEC()
		{
			return (global::Zallevia.CoDeSys.Contract.LanguageModel.ICdsConverterFromIEC)ICdsConverterFromIECObjectCreator0.CreateGeneratedAdapter(_remoteObject.GetConverterFromIEC_411226194(), _serviceLibrary);
		}

		/// <summary>
		/// Trace: GetConverterToIEC(true, false, mode) passes the three values unchanged to
		/// GetConverterToIEC_407308347, which wraps the manager's converter in an
		/// ICdsConverterToIECGeneratedRemoteObject. CreateGeneratedAdapter then wraps that in an
		/// ICdsConverterToIECGeneratedAdapter. If the manager returns null, both creators return
		/// null and the cast yields null.
		/// </summary>
		public global::Zallevia.CoDeSys.Contract.LanguageModel.ICdsConverterToIEC GetConverterToIEC(bool omitPrefixesWherePossible, bool useShortPrefixes, global::Zallevia.CoDeSys.Contract.LanguageModel.CdsDisplayMode displayMode)
		{
			return (global::Zallevia.CoDeSys.Contract.LanguageModel.ICdsConverterToIEC)ICdsConverterToIECObjectCreator0.CreateGeneratedAdapter(_remoteObject.GetConverterToIEC_407308347(omitPrefixesWherePossible, useShortPrefixes, displayMode), _serviceLibrary);
		}

		public string InnerTypeName
		{
			get
			{
				return _remoteObject.InnerTypeName;
			}
		}
	
		public string[] InnerInterfaces
		{
			get
			{
				return _remoteObject.InnerInterfaces;
			}
		}
		

		public bool IsGeneratedPipeElementValid()
		{                        
			return _remoteObject != null;
		}

		/// <summary>
		/// Releases the lifetime token and clears the remote object, after which
		/// IsGeneratedPipeElementValid returns false. Any exception from disposing is swallowed,
		/// including the one raised when the constructor made no handle. Destroy can run more than
		/// once, because the finalizer also calls it.
		/// </summary>
		public void Destroy()
		{
			try
			{
                _handle.Dispose();
			}
			catch (Exception ex)
			{
                /*Nothing to do.*/
			}
			_remoteObject = null;
		}

		/// <summary>
		/// Calls Destroy so the token is released even when no caller did so explicitly.
		/// </summary>
		~ICdsLanguageModelManagerGeneratedAdapter()
		{
			Destroy();
		}
	}

	/// <summary>
	/// Implementation-side wrapper for an ICdsLanguageModelManager. Its methods return converters
	/// already wrapped as remote objects, typed as object, which the adapter's creators expect as
	/// input.
	/// </summary>
	public class ICdsLanguageModelManagerGeneratedRemoteObject : ContractBase, global::Zallevia.Plugin.Contract.Services.IGeneratedTypesBase
	{
		private ICdsLanguageModelManager _baseObject;
		private global::Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
		private readonly IDispatcherService _uiDispatcher;

		public ICdsLanguageModelManagerGeneratedRemoteObject(ICdsLanguageModelManager baseObject, global::Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
		{
			_baseObject = baseObject;
			_serviceLibrary = serviceLibrary;
			_uiDispatcher = serviceLibrary.DispatcherService;
		}

		public global::System.Object GetConverterFromIEC_411226194()
		{
			return ICdsConverterFromIECObjectCreator0.CreateGeneratedRemoteObject(_baseObject.GetConverterFromIEC(), _serviceLibrary);
		}

		public global::System.Object GetConverterToIEC_407308347(bool omitPrefixesWherePossible, bool useShortPrefixes, global::Zallevia.CoDeSys.Contract.LanguageModel.CdsDisplayMode displayMode)
		{
			return ICdsConverterToIECObjectCreator0.CreateGeneratedRemoteObject(_baseObject.GetConverterToIEC(omitPrefixesWherePossible, useShortPrefixes, displayMode), _serviceLibrary);
		}

		public string InnerTypeName
		{
			get
			{
				return ((Zallevia.CoDeSys.Contract.IInnerObjectInfo)_baseObject).InnerTypeName;
			}
		}
	
		public string[] InnerInterfaces
		{
			get
			{
				return ((Zallevia.CoDeSys.Contract.IInnerObjectInfo)_baseObject).InnerInterfaces;
			}
		}
		

		public bool IsGeneratedPipeElementValid()
		{                        
			return _baseObject != null;
		}

		protected override void OnFinalRevoke()
		{
			base.OnFinalRevoke();

			var lease = (System.Runtime.Remoting.Lifetime.ILease)GetLifetimeService();
			if(lease != null)
			{
				try
				{
					lease.Unregister(this);
				}
				catch(Exception)
				{
					/*Nothing to do.*/
				}
				var cancelMethod = lease.GetType().GetMethods(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).FirstOrDefault(info => info.Name == "Cancel");
				if(cancelMethod != null)
					cancelMethod.Invoke(lease, null);
			}
		}
	}

	public static class ICdsConverterFromIECObjectCreator0
	{
		/// <summary>
		/// Wraps originalObject in an ICdsConverterFromIECGeneratedRemoteObject only if it
		/// implements ICdsConverterFromIEC; null or any other object gives null.
		/// </summary>
		public static object CreateGeneratedRemoteObject(object originalObject, global::Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceTypeLibrary)
		{           
			if (originalObject == null)
			{
				return null;
			}

			var t_0 = originalObject as global::Zallevia.CoDeSys.Contract.LanguageModel.ICdsConverterFromIEC;

			if (t_0 != null)
			{
				var result = new global::Zallevia.CoDeSys.Contract.LanguageModel.ICdsConverterFromIECGeneratedRemoteObject(t_0, serviceTypeLibrary);
				// A wrapper counts as valid only when it holds an object to forward to; an invalid
				// one is dropped and null is returned instead.
				if (!result.IsGeneratedPipeElementValid())
				{
					return null;
				}
				return result;
			}


			return null;
		}

		/// <summary>
		/// Accepts only an ICdsConverterFromIECGeneratedRemoteObject, so a bare converter passed
		/// here yields null rather than an adapter.
		/// </summary>
		public static object CreateGeneratedAdapter(object originalObject, global::Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceTypeLibrary)
		{
			if (originalObject == null)
			{
				return null;
			}

			var t_0 = originalObject as global::Zallevia.CoDeSys.Contract.LanguageModel.ICdsConverterFromIECGeneratedRemoteObject;

			if (t_0 != null)
			{
				var result = new global::Zallevia.CoDeSys.Contract.LanguageModel.ICdsConverterFromIECGeneratedAdapter(t_0, serviceTypeLibrary);
				if (!result.IsGeneratedPipeElementValid())
				{
					return null;
				}
				return result;
			}

			return null;
		}
	}

	public static class ICdsConverterToIECObjectCreator0
	{
		/// <summary>
		/// Same rule as the FromIEC creator: only an ICdsConverterToIEC is wrapped, and null or any
		/// other type returns null.
		/// </summary>
		public static object CreateGeneratedRemoteObject(object originalObject, global::Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceTypeLibrary)
		{           
			if (originalObject == null)
			{
				return null;
			}

			var t_0 = originalObject as global::Zallevia.CoDeSys.Contract.LanguageModel.ICdsConverterToIEC;

			if (t_0 != null)
			{
				var result = new global::Zallevia.CoDeSys.Contract.LanguageModel.ICdsConverterToIECGeneratedRemoteObject(t_0, serviceTypeLibrary);
				if (!result.IsGeneratedPipeElementValid())
				{
					return null;
				}
				return result;
			}


			return null;
		}

		/// <summary>
		/// Accepts only an ICdsConverterToIECGeneratedRemoteObject and returns null for anything
		/// else.
		/// </summary>
		public static object CreateGeneratedAdapter(object originalObject, global::Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceTypeLibrary)
		{
			if (originalObject == null)
			{
				return null;
			}

			var t_0 = originalObject as global::Zallevia.CoDeSys.Contract.LanguageModel.ICdsConverterToIECGeneratedRemoteObject;

			if (t_0 != null)
			{
				var result = new global::Zallevia.CoDeSys.Contract.LanguageModel.ICdsConverterToIECGeneratedAdapter(t_0, serviceTypeLibrary);
				if (!result.IsGeneratedPipeElementValid())
				{
					return null;
				}
				return result;
			}

			return null;
		}
	}

	public static class ICdsLanguageModelManagerObjectCreator0
	{
		/// <summary>
		/// Wraps only an ICdsLanguageModelManager; a null or other object returns null.
		/// </summary>
		public static object CreateGeneratedRemoteObject(object originalObject, global::Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceTypeLibrary)
		{           
			if (originalObject == null)
			{
				return null;
			}

			var t_0 = originalObject as global::Zallevia.CoDeSys.Contract.LanguageModel.ICdsLanguageModelManager;

			if (t_0 != null)
			{
				var result = new global::Zallevia.CoDeSys.Contract.LanguageModel.ICdsLanguageModelManagerGeneratedRemoteObject(t_0, serviceTypeLibrary);
				if (!result.IsGeneratedPipeElementValid())
				{
					return null;
				}
				return result;
			}


			return null;
		}

		/// <summary>
		/// Turns a manager remote object into its adapter; input of any other type returns null.
		/// </summary>
		public static object CreateGeneratedAdapter(object originalObject, global::Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceTypeLibrary)
		{
			if (originalObject == null)
			{
				return null;
			}
			
			var t_0 = originalObject as ICdsLanguageModelManagerGeneratedRemoteObject;

			if (t_0 != null)
			{
				var result = new ICdsLanguageModelManagerGeneratedAdapter(t_0, serviceTypeLibrary);
				if (!result.IsGeneratedPipeElementValid())
				{
					return null;
				}
				return result;
			}

			return null;
		}
	}
}
