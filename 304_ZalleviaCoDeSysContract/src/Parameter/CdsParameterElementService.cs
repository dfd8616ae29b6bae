/*
 * Exposes parameter data elements across an add-in boundary in pairs. A remote object derived from
 * ContractBase wraps the real ICdsDataElement or ICdsDataElement2 and forwards each member to it.
 * An adapter implements the same interface on the calling side and forwards each member to the
 * remote object. Strings, numbers, arrays, StringRef, EnumerationValue and ValueRef pass through
 * both layers without wrapping, while sub-elements, being ICdsDataElement2 services themselves,
 * are wrapped again at each step. Every adapter keeps a ContractHandle on its remote object until
 * Destroy or its finalizer disposes it, and each remote object in this file releases its remoting
 * lease in OnFinalRevoke once the last token is gone.
 */
using System;
using System.AddIn.Contract;
using System.AddIn.Pipeline;
using System.Collections.Generic;
using System.Linq;
using Zallevia.CoDeSys.Contract;
using Zallevia.CoDeSys.Contract.Parameter;
using Zallevia.Plugin.Contract.Services;
using System.Windows;
namespace Zallevia.CoDeSys.Contract.Parameter
{
	/// <summary>
	/// Calling-side ICdsDataElement with only Value and InstanceGuid. Nothing is cached here: every
	/// read and write is a call on the remote object, which in turn reads or writes the real
	/// element.
	/// </summary>
	public class ICdsDataElementGeneratedAdapter : ICdsDataElement, global::Zallevia.CoDeSys.Contract.IBaseObject, global::Zallevia.Plugin.Contract.Services.IGeneratedTypesBase
	{
		private ContractHandle _handle;
		private global::Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
		private ICdsDataElementGeneratedRemoteObject _remoteObject;
		
		public ICdsDataElementGeneratedAdapter(ICdsDataElementGeneratedRemoteObject remoteObject, global::Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
		{
			_remoteObject = remoteObject;
			_serviceLibrary = serviceLibrary;
			// The handle holds a lifetime token on the remote object while this adapter lives;
			// with a null remote object no handle is created.
			_handle = (remoteObject != null) ? new ContractHandle(remoteObject) : null;
		}
		public string Value
		{
			get
			{
				return _remoteObject.Value;
			}
			set
			{
				_remoteObject.Value = value;
			}
		}

		public System.Guid InstanceGuid
		{
			get
			{
				return _remoteObject.InstanceGuid;
			}
		}
		

		public bool IsGeneratedPipeElementValid()
		{                        
			return _remoteObject != null;
		}

		/// <summary>
		/// Disposes the handle and clears the remote object, after which
		/// IsGeneratedPipeElementValid returns false. Exceptions from disposing are swallowed,
		/// including the one raised when no handle was created, and the finalizer may run this a
		/// second time.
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
		/// Ensures the lifetime token is released even if Destroy was never called explicitly.
		/// </summary>
		~ICdsDataElementGeneratedAdapter()
		{
			Destroy();
		}
	}

	/// <summary>
	/// Implementation-side holder of an ICdsDataElement. Value is forwarded in both directions, and
	/// InstanceGuid is read through an explicit IBaseObject cast, which throws InvalidCastException
	/// if the element does not implement that interface.
	/// </summary>
	public class ICdsDataElementGeneratedRemoteObject : ContractBase, global::Zallevia.Plugin.Contract.Services.IGeneratedTypesBase
	{
		private ICdsDataElement _baseObject;
		private global::Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
		private readonly IDispatcherService _uiDispatcher;

		/// <summary>
		/// serviceLibrary must not be null, because its DispatcherService is read here.
		/// </summary>
		public ICdsDataElementGeneratedRemoteObject(ICdsDataElement baseObject, global::Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
		{
			_baseObject = baseObject;
			_serviceLibrary = serviceLibrary;
			_uiDispatcher = serviceLibrary.DispatcherService;
		}
		public string Value
		{
			get
			{
				return _baseObject.Value;
			}
			set
			{
				_baseObject.Value = value;
			}
		}

		public System.Guid InstanceGuid
		{
			get
			{
				return ((Zallevia.CoDeSys.Contract.IBaseObject)_baseObject).InstanceGuid;
			}
		}
		

		public bool IsGeneratedPipeElementValid()
		{                        
			return _baseObject != null;
		}

		/// <summary>
		/// After the base cleanup, unregisters this object as a sponsor of its own lease, ignoring
		/// failures. It then calls a non-public Cancel method on the lease if reflection finds one;
		/// with no lease, nothing further happens.
		/// </summary>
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

	/// <summary>
	/// Calling-side ICdsDataElement2 that also serves as ICdsDataElement, IBaseObject and
	/// IInnerObjectInfo. Most members forward to the same-named or suffixed member of the remote
	/// object and return its result untouched. Only GetSubElement and SubElements convert what
	/// comes back, because sub-elements need adapters of their own.
	/// </summary>
	public class ICdsDataElement2GeneratedAdapter : ICdsDataElement2, global::Zallevia.CoDeSys.Contract.IInnerObjectInfo, ICdsDataElement, global::Zallevia.CoDeSys.Contract.IBaseObject, global::Zallevia.Plugin.Contract.Services.IGeneratedTypesBase
	{
		private ContractHandle _handle;
		private global::Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
		private ICdsDataElement2GeneratedRemoteObject _remoteObject;
		
		public ICdsDataElement2GeneratedAdapter(ICdsDataElement2GeneratedRemoteObject remoteObject, global::Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
		{
			_remoteObject = remoteObject;
			_serviceLibrary = serviceLibrary;
			_handle = (remoteObject != null) ? new ContractHandle(remoteObject) : null;
		}

		public long GetBitOffset()
		{
			return _remoteObject.GetBitOffset_1091905584();
		}

		public long GetBitSize()
		{
			return _remoteObject.GetBitSize_249240914();
		}

		public string GetTypeString()
		{
			return _remoteObject.GetTypeString_1465890524();
		}

		/// <summary>
		/// Trace: GetSubElement(identifier) asks the remote object, which wraps the base element's
		/// answer with ICdsDataElement2ObjectCreator0.CreateGeneratedRemoteObject. The object that
		/// comes back is wrapped with CreateGeneratedAdapter from the same class and cast to
		/// ICdsDataElement2.
		/// </summary>
		public global::Zallevia.CoDeSys.Contract.Parameter.ICdsDataElement2 GetSubElement(string identifier)
		{
			return (global::Zallevia.CoDeSys.Contract.Parameter.ICdsDataElement2)ICdsDataElement2ObjectCreator0.CreateGeneratedAdapter(_remoteObject.GetSubElement_256741900(identifier), _serviceLibrary);
		}

		/// <summary>
		/// ValueRef arrays get no adapter: they are returned here as received, and
		/// SetSubElementValues passes them on the same way.
		/// </summary>
		public global::Zallevia.CoDeSys.Contract.Parameter.ValueRef[] GetSubElementValues()
		{
			return _remoteObject.GetSubElementValues_51047103();
		}

		public void SetDescription(global::Zallevia.CoDeSys.Contract.StringRef description)
		{
			_remoteObject.SetDescription_1316132766(description);
		}

		public void SetSubElementValues(global::Zallevia.CoDeSys.Contract.Parameter.ValueRef[] values)
		{
			_remoteObject.SetSubElementValues_1165363063(values);
		}
		/// <summary>
		/// Settable properties here, DefaultValue, EditorPositionId, EnumerationValue,
		/// LanguageModelPositionId, MinValue, MaxValue and UserComment, write through to the remote
		/// object and from there to the base element. The remaining properties only read.
		/// </summary>
		public string DefaultValue
		{
			get
			{
				return _remoteObject.DefaultValue;
			}
                    set
                    {
                        _remoteObject.DefaultValue = value;
                    }
		}

		public string Description
		{
			get
			{
				return _remoteObject.Description;
			}
		}

		public string DescriptionDefault
		{
			get
			{
				return _remoteObject.DescriptionDefault;
			}
		}

		public global::Zallevia.CoDeSys.Contract.StringRef DescriptionStringRef
		{
			get
			{
				return _remoteObject.DescriptionStringRef;
			}
		}

		public long EditorPositionId
		{
			get
			{
				return _remoteObject.EditorPositionId;
			}
                    set
                    {
                        _remoteObject.EditorPositionId = value;
                    }
		}

		public string Identifier
		{
			get
			{
				return _remoteObject.Identifier;
			}
		}

		public bool HasBaseType
		{
			get
			{
				return _remoteObject.HasBaseType;
			}
		}

		public bool HasSubelements
		{
			get
			{
				return _remoteObject.HasSubelements;
			}
		}

		public global::Zallevia.CoDeSys.Contract.EnumerationValue EnumerationValue
		{
			get
			{
				return _remoteObject.EnumerationValue;
			}
                    set
                    {
                        _remoteObject.EnumerationValue = value;
                    }
		}

		public global::Zallevia.CoDeSys.Contract.EnumerationValue[] EnumerationValues
		{
			get
			{
				return _remoteObject.EnumerationValues;
			}
		}

		public string[] FilterFlags
		{
			get
			{
				return _remoteObject.FilterFlags;
			}
		}

		public bool IsEnumeration
		{
			get
			{
				return _remoteObject.IsEnumeration;
			}
		}

		public bool IsRangeType
		{
			get
			{
				return _remoteObject.IsRangeType;
			}
		}

		public bool IsUnion
		{
			get
			{
				return _remoteObject.IsUnion;
			}
		}

		public long LanguageModelPositionId
		{
			get
			{
				return _remoteObject.LanguageModelPositionId;
			}
                    set
                    {
                        _remoteObject.LanguageModelPositionId = value;
                    }
		}

		public string MinValue
		{
			get
			{
				return _remoteObject.MinValue;
			}
                    set
                    {
                        _remoteObject.MinValue = value;
                    }
		}
		
		public string MaxValue
		{
			get
			{
				return _remoteObject.MaxValue;
			}
                    set
                    {
                        _remoteObject.MaxValue = value;
                    }
		}

		public System.Collections.Generic.IEnumerable<global::Zallevia.CoDeSys.Contract.Parameter.ICdsDataElement2> SubElements
		{
			get
			{
				// Presents the remote IListContract as an IList. Each item read is turned into an
				// ICdsDataElement2 adapter by _serviceLibrary.CreateAdapterObject, and each item
				// written is turned back into a remote object by CreateRemoteObject. Each get
				// builds a new view over the list the remote side returns for that call.
				return CollectionAdapters.ToIList<System.Object, global::Zallevia.CoDeSys.Contract.Parameter.ICdsDataElement2>(_remoteObject.SubElements, generatedRemoteObject => _serviceLibrary.CreateAdapterObject<global::Zallevia.CoDeSys.Contract.Parameter.ICdsDataElement2>(generatedRemoteObject), adapter => (System.Object)_serviceLibrary.CreateRemoteObject<global::Zallevia.CoDeSys.Contract.Parameter.ICdsDataElement2>(adapter));
			}
		}

		public string Unit
		{
			get
			{
				return _remoteObject.Unit;
			}
		}

		public string UnitDefault
		{
			get
			{
				return _remoteObject.UnitDefault;
			}
		}

		public global::Zallevia.CoDeSys.Contract.StringRef UnitStringRef
		{
			get
			{
				return _remoteObject.UnitStringRef;
			}
		}

		public string UserComment
		{
			get
			{
				return _remoteObject.UserComment;
			}
                    set
                    {
                        _remoteObject.UserComment = value;
                    }
		}
		
		public string VisibleName
		{
			get
			{
				return _remoteObject.VisibleName;
			}
		}

		public string VisibleNameDefault
		{
			get
			{
				return _remoteObject.VisibleNameDefault;
			}
		}

		public global::Zallevia.CoDeSys.Contract.StringRef VisibleNameStringRef
		{
			get
			{
				return _remoteObject.VisibleNameStringRef;
			}
		}

		public string WatchFbInstanceVariable
		{
			get
			{
				return _remoteObject.WatchFbInstanceVariable;
			}
		}

	
		/// <summary>
		/// InnerTypeName and InnerInterfaces come from the remote object, which reads them from the
		/// base element through IInnerObjectInfo.
		/// </summary>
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
	
		public string Value
		{
			get
			{
				return _remoteObject.Value;
			}
			set
			{
				_remoteObject.Value = value;
			}
		}

		public System.Guid InstanceGuid
		{
			get
			{
				return _remoteObject.InstanceGuid;
			}
		}
		

		public bool IsGeneratedPipeElementValid()
		{                        
			return _remoteObject != null;
		}

		/// <summary>
		/// Disposes the handle, swallows any exception including the one raised when no handle
		/// exists, and clears the remote object so later validity checks return false. It can run
		/// again from the finalizer.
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
		/// Releases the token when no explicit Destroy happened.
		/// </summary>
		~ICdsDataElement2GeneratedAdapter()
		{
			Destroy();
		}
	}

	/// <summary>
	/// Implementation-side holder of an ICdsDataElement2. It forwards each suffixed method and each
	/// property to the base element. Sub-elements are the exception: they are handed out as remote
	/// objects so the calling side can wrap them in adapters.
	/// </summary>
	public class ICdsDataElement2GeneratedRemoteObject : ContractBase, global::Zallevia.Plugin.Contract.Services.IGeneratedTypesBase
	{
		private ICdsDataElement2 _baseObject;
		private global::Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
		private readonly IDispatcherService _uiDispatcher;

		/// <summary>
		/// serviceLibrary must not be null, because its DispatcherService is read during
		/// construction.
		/// </summary>
		public ICdsDataElement2GeneratedRemoteObject(ICdsDataElement2 baseObject, global::Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
		{
			_baseObject = baseObject;
			_serviceLibrary = serviceLibrary;
			_uiDispatcher = serviceLibrary.DispatcherService;
		}

		public long GetBitOffset_1091905584()
		{
			return _baseObject.GetBitOffset();
		}

		public long GetBitSize_249240914()
		{
			return _baseObject.GetBitSize();
		}

		public string GetTypeString_1465890524()
		{
			return _baseObject.GetTypeString();
		}

		public System.Object GetSubElement_256741900(string identifier)
		{
			// The sub-element goes out typed as object so the calling adapter can pass it to
			// ICdsDataElement2ObjectCreator0.CreateGeneratedAdapter.
			return ICdsDataElement2ObjectCreator0.CreateGeneratedRemoteObject(_baseObject.GetSubElement(identifier), _serviceLibrary);
		}

		public global::Zallevia.CoDeSys.Contract.Parameter.ValueRef[] GetSubElementValues_51047103()
		{
			return _baseObject.GetSubElementValues();
		}

		public void SetDescription_1316132766(global::Zallevia.CoDeSys.Contract.StringRef description)
		{
			_baseObject.SetDescription(description);
		}

		public void SetSubElementValues_1165363063(global::Zallevia.CoDeSys.Contract.Parameter.ValueRef[] values)
		{
			_baseObject.SetSubElementValues(values);
		}
		public string DefaultValue
		{
			get
			{
				return _baseObject.DefaultValue;
			}
                    set
                    {
                        _baseObject.DefaultValue = value;
                    }
		}

		public string Description
		{
			get
			{
				return _baseObject.Description;
			}
		}

		public string DescriptionDefault
		{
			get
			{
				return _baseObject.DescriptionDefault;
			}
		}

		public global::Zallevia.CoDeSys.Contract.StringRef DescriptionStringRef
		{
			get
			{
				return _baseObject.DescriptionStringRef;
			}
		}

		public long EditorPositionId
		{
			get
			{
				return _baseObject.EditorPositionId;
			}
                    set
                    {
                        _baseObject.EditorPositionId = value;
                    }
		}

		public string Identifier
		{
			get
			{
				return _baseObject.Identifier;
			}
		}

		public bool HasBaseType
		{
			get
			{
				return _baseObject.HasBaseType;
			}
		}

		public bool HasSubelements
		{
			get
			{
				return _baseObject.HasSubelements;
			}
		}

		public global::Zallevia.CoDeSys.Contract.EnumerationValue EnumerationValue
		{
			get
			{
				return _baseObject.EnumerationValue;
			}
                    set
                    {
                        _baseObject.EnumerationValue = value;
                    }
		}

		public global::Zallevia.CoDeSys.Contract.EnumerationValue[] EnumerationValues
		{
			get
			{
				return _baseObject.EnumerationValues;
			}
		}

		public string[] FilterFlags
		{
			get
			{
				return _baseObject.FilterFlags;
			}
		}

		public bool IsEnumeration
		{
			get
			{
				return _baseObject.IsEnumeration;
			}
		}

		public bool IsRangeType
		{
			get
			{
				return _baseObject.IsRangeType;
			}
		}

		public bool IsUnion
		{
			get
			{
				return _baseObject.IsUnion;
			}
		}

		public long LanguageModelPositionId
		{
			get
			{
				return _baseObject.LanguageModelPositionId;
			}
                    set
                    {
                        _baseObject.LanguageModelPositionId = value;
                    }
		}

		public string MinValue
		{
			get
			{
				return _baseObject.MinValue;
			}
                    set
                    {
                        _baseObject.MinValue = value;
                    }
		}
		
		public string MaxValue
		{
			get
			{
				return _baseObject.MaxValue;
			}
                    set
                    {
                        _baseObject.MaxValue = value;
                    }
		}

		public System.AddIn.Contract.IListContract<global::System.Object> SubElements
		{
			get
			{
				// Enumerable.ToList copies the base element's current sub-elements into a new list
				// on every get, so a list already handed out does not see later changes to the
				// base collection. ToIListContract then exposes that list as a contract. It
				// converts items to remote objects with CreateRemoteObject when they are read, and
				// back with CreateAdapterObject when they are written.
				return CollectionAdapters.ToIListContract<global::Zallevia.CoDeSys.Contract.Parameter.ICdsDataElement2, System.Object>(global::System.Linq.Enumerable.ToList<Zallevia.CoDeSys.Contract.Parameter.ICdsDataElement2>(_baseObject.SubElements), realValue => (System.Object)_serviceLibrary.CreateRemoteObject<global::Zallevia.CoDeSys.Contract.Parameter.ICdsDataElement2>(realValue), generatedRemoteObject => _serviceLibrary.CreateAdapterObject<global::Zallevia.CoDeSys.Contract.Parameter.ICdsDataElement2>(generatedRemoteObject));
			}
		}

		public string Unit
		{
			get
			{
				return _baseObject.Unit;
			}
		}

		public string UnitDefault
		{
			get
			{
				return _baseObject.UnitDefault;
			}
		}

		public global::Zallevia.CoDeSys.Contract.StringRef UnitStringRef
		{
			get
			{
				return _baseObject.UnitStringRef;
			}
		}

		public string UserComment
		{
			get
			{
				return _baseObject.UserComment;
			}
                    set
                    {
                        _baseObject.UserComment = value;
                    }
		}
		
		public string VisibleName
		{
			get
			{
				return _baseObject.VisibleName;
			}
		}

		public string VisibleNameDefault
		{
			get
			{
				return _baseObject.VisibleNameDefault;
			}
		}

		public global::Zallevia.CoDeSys.Contract.StringRef VisibleNameStringRef
		{
			get
			{
				return _baseObject.VisibleNameStringRef;
			}
		}

		public string WatchFbInstanceVariable
		{
			get
			{
				return _baseObject.WatchFbInstanceVariable;
			}
		}

	
		public string InnerTypeName
		{
			get
			{
				// Requires the base element to implement IInnerObjectInfo; otherwise the explicit
				// cast throws InvalidCastException, and InnerInterfaces below has the same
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
	
		public string Value
		{
			get
			{
				// Value is read and written through an explicit ICdsDataElement cast of the base
				// element.
				return ((ICdsDataElement)_baseObject).Value;
			}
			set
			{
				((ICdsDataElement)_baseObject).Value = value;
			}
		}

		public System.Guid InstanceGuid
		{
			get
			{
				// An explicit IBaseObject cast, which throws InvalidCastException if the element
				// lacks that interface.
				return ((Zallevia.CoDeSys.Contract.IBaseObject)_baseObject).InstanceGuid;
			}
		}
		

		public bool IsGeneratedPipeElementValid()
		{                        
			return _baseObject != null;
		}

		/// <summary>
		/// The same lease teardown as ICdsDataElementGeneratedRemoteObject: unregister as sponsor,
		/// ignore failures, then call Cancel by reflection if the lease type has it.
		/// </summary>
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

	/// <summary>
	/// Calling-side ICdsParameter, also usable as ICdsDataElement and IBaseObject. Every member
	/// forwards to an ICdsParameterGeneratedRemoteObject. The handle, validity check and Destroy
	/// behave as in the data element adapters.
	/// </summary>
	public class ICdsParameterGeneratedAdapter : ICdsParameter, ICdsDataElement, global::Zallevia.CoDeSys.Contract.IBaseObject, global::Zallevia.Plugin.Contract.Services.IGeneratedTypesBase
	{
		private ContractHandle _handle;
		private global::Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
		private ICdsParameterGeneratedRemoteObject _remoteObject;
		
		public ICdsParameterGeneratedAdapter(
		ICdsParameterGeneratedRemoteObject remoteObject,
			global::Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
		{
			_remoteObject = remoteObject;
			_serviceLibrary = serviceLibrary;
			_handle = (remoteObject != null) ? new ContractHandle(remoteObject) : null;
		}

		/// <summary>
		/// Within this adapter, SetDownload is the only way to change the Download flag, since the
		/// Download property only has a getter.
		/// </summary>
		public void SetDownload(bool download)
		{
			_remoteObject.SetDownload_262053147(download);
		}
		/// <summary>
		/// Id, Download, ChannelType and CanSetDownload are read-only forwards to the remote
		/// object, fetched again on each access.
		/// </summary>
		public long Id
		{
			get
			{
				return _remoteObject.Id;
			}
		}

		public bool Download
		{
			get
			{
				return _remoteObject.Download;
			}
		}

		public global::Zallevia.CoDeSys.Contract.CdsChannelType ChannelType
		{
			get
			{
				return _remoteObject.ChannelType;
			}
		}

		public bool CanSetDownload
		{
			get
			{
				return _remoteObject.CanSetDownload;
			}
		}
		public string Value
		{
			get
			{
				return _remoteObject.Value;
			}
			set
			{
				_remoteObject.Value = value;
			}
		}

		public System.Guid InstanceGuid
		{
			get
			{
				return _remoteObject.InstanceGuid;
			}
		}
		

		public bool IsGeneratedPipeElementValid()
		{                        
			return _remoteObject != null;
		}

		/// <summary>
		/// Disposes the handle, ignores any exception including the one raised when no handle was
		/// created, and clears the remote object. It may run twice, once explicitly and once from
		/// the finalizer.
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
		/// Calls Destroy so the lifetime token on the remote object is released even without an
		/// explicit call.
		/// </summary>
		~ICdsParameterGeneratedAdapter()
		{
			Destroy();
		}
	}
}
