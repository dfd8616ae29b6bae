/*
 * Sets up the service type library for this contract assembly and supplies static creators that
 * turn objects into pipeline elements. The constructor stores the dispatcher, pipe element
 * resolver and view cache services. It then registers one mapper per view interface, naming the
 * view, its generated remote object, its generated adapter and its creator class. Each creator
 * shown here has two methods. CreateGeneratedRemoteObject wraps a view implementation in a remote
 * object, and CreateGeneratedAdapter wraps a remote object back into the view; both return null on
 * null, mismatched or invalid input. The IResult creator also detects generic results and hands
 * them to the library so their type argument is kept.
 */
using System;
using System.AddIn;
using System.AddIn.Contract;
using System.AddIn.Pipeline;
using System.Linq;
using Zallevia.Common.Contract.IO;
using Zallevia.Common.Contract.Log;
using Zallevia.Common.Contract.Net;
using Zallevia.Plugin.Contract.Services;

namespace Zallevia.Common.Contract
{
    public class SpecificServiceTypeLibrary : ServiceTypeLibrary
    {
        /// <summary>
        /// Each PipeElementsMapper below takes its four types in the same order: view interface,
        /// generated remote object, generated adapter, creator class.
        /// </summary>
        public SpecificServiceTypeLibrary(IDispatcherService uiDispatcher, IPipeElementResolver pipeElementResolver, IGlobalViewCache globalViewChache)
        {
            DispatcherService = uiDispatcher;
            PipeElementResolver = pipeElementResolver;
            GlobalViewCache = globalViewChache;
            
            RegisterType(typeof(IAsyncAction), new PipeElementsMapper(typeof(IAsyncAction), typeof(IAsyncActionGeneratedRemoteObject), typeof(IAsyncActionGeneratedAdapter), typeof(IAsyncActionObjectCreator0)));
            // Generic views are registered by their open definition, such as IAsyncAction<>. The
            // creator's trailing digit equals the number of type parameters:
            // IAsyncActionObjectCreator1 for one, IAsyncEventSourceObjectCreator2 for <,>, and the
            // 0 creators for non-generic views. One name can therefore appear twice, as
            // IAsyncAction and IAsyncAction<> do.
            RegisterType(typeof(IAsyncAction<>), new PipeElementsMapper(typeof(IAsyncAction<>), typeof(IAsyncActionGeneratedRemoteObject<>), typeof(IAsyncActionGeneratedAdapter<>), typeof(IAsyncActionObjectCreator1)));
            RegisterType(typeof(IAsyncEventSource<,>), new PipeElementsMapper(typeof(IAsyncEventSource<,>), typeof(IAsyncEventSourceGeneratedRemoteObject<,>), typeof(IAsyncEventSourceGeneratedAdapter<,>), typeof(IAsyncEventSourceObjectCreator2)));
            RegisterType(typeof(IAsyncEventToken<,>), new PipeElementsMapper(typeof(IAsyncEventToken<,>), typeof(IAsyncEventTokenGeneratedRemoteObject<,>), typeof(IAsyncEventTokenGeneratedAdapter<,>), typeof(IAsyncEventTokenObjectCreator2)));
            RegisterType(typeof(IAsyncFunc<>), new PipeElementsMapper(typeof(IAsyncFunc<>), typeof(IAsyncFuncGeneratedRemoteObject<>), typeof(IAsyncFuncGeneratedAdapter<>), typeof(IAsyncFuncObjectCreator1)));
            RegisterType(typeof(IAsyncFunc<,>), new PipeElementsMapper(typeof(IAsyncFunc<,>), typeof(IAsyncFuncGeneratedRemoteObject<,>), typeof(IAsyncFuncGeneratedAdapter<,>), typeof(IAsyncFuncObjectCreator2)));
            RegisterType(typeof(IAsyncProgress<>), new PipeElementsMapper(typeof(IAsyncProgress<>), typeof(IAsyncProgressGeneratedRemoteObject<>), typeof(IAsyncProgressGeneratedAdapter<>), typeof(IAsyncProgressObjectCreator1)));
            RegisterType(typeof(IEventSource<,>), new PipeElementsMapper(typeof(IEventSource<,>), typeof(IEventSourceGeneratedRemoteObject<,>), typeof(IEventSourceGeneratedAdapter<,>), typeof(IEventSourceObjectCreator2)));
            RegisterType(typeof(IEventToken<,>), new PipeElementsMapper(typeof(IEventToken<,>), typeof(IEventTokenGeneratedRemoteObject<,>), typeof(IEventTokenGeneratedAdapter<,>), typeof(IEventTokenObjectCreator2)));
            // IResult and IResult<> are both registered. IResultObjectCreator0 below checks
            // incoming objects for a closed IResult<T> and routes them through the library, so a
            // generic result passed as a plain IResult can still get the generic wrapper.
            RegisterType(typeof(IResult), new PipeElementsMapper(typeof(IResult), typeof(IResultGeneratedRemoteObject), typeof(IResultGeneratedAdapter), typeof(IResultObjectCreator0)));
            RegisterType(typeof(IResult<>), new PipeElementsMapper(typeof(IResult<>), typeof(IResultGeneratedRemoteObject<>), typeof(IResultGeneratedAdapter<>), typeof(IResultObjectCreator1)));
            RegisterType(typeof(IComChannel), new PipeElementsMapper(typeof(IComChannel), typeof(IComChannelGeneratedRemoteObject), typeof(IComChannelGeneratedAdapter), typeof(IComChannelObjectCreator0)));
            RegisterType(typeof(IComChannel1), new PipeElementsMapper(typeof(IComChannel1), typeof(IComChannel1GeneratedRemoteObject), typeof(IComChannel1GeneratedAdapter), typeof(IComChannel1ObjectCreator0)));
            RegisterType(typeof(IConnection), new PipeElementsMapper(typeof(IConnection), typeof(IConnectionGeneratedRemoteObject), typeof(IConnectionGeneratedAdapter), typeof(IConnectionObjectCreator0)));
            RegisterType(typeof(IConnection<>), new PipeElementsMapper(typeof(IConnection<>), typeof(IConnectionGeneratedRemoteObject<>), typeof(IConnectionGeneratedAdapter<>), typeof(IConnectionObjectCreator1)));
            RegisterType(typeof(IConnectionService<,>), new PipeElementsMapper(typeof(IConnectionService<,>), typeof(IConnectionServiceGeneratedRemoteObject<,>), typeof(IConnectionServiceGeneratedAdapter<,>), typeof(IConnectionServiceObjectCreator2)));
            RegisterType(typeof(IIpConnection), new PipeElementsMapper(typeof(IIpConnection), typeof(IIpConnectionGeneratedRemoteObject), typeof(IIpConnectionGeneratedAdapter), typeof(IIpConnectionObjectCreator0)));
            RegisterType(typeof(IIpConnectionService), new PipeElementsMapper(typeof(IIpConnectionService), typeof(IIpConnectionServiceGeneratedRemoteObject), typeof(IIpConnectionServiceGeneratedAdapter), typeof(IIpConnectionServiceObjectCreator0)));
            RegisterType(typeof(ILogAdapter), new PipeElementsMapper(typeof(ILogAdapter), typeof(ILogAdapterGeneratedRemoteObject), typeof(ILogAdapterGeneratedAdapter), typeof(ILogAdapterObjectCreator0)));
            RegisterType(typeof(ILogManager), new PipeElementsMapper(typeof(ILogManager), typeof(ILogManagerGeneratedRemoteObject), typeof(ILogManagerGeneratedAdapter), typeof(ILogManagerObjectCreator0)));
            RegisterType(typeof(IDirectoryInfo), new PipeElementsMapper(typeof(IDirectoryInfo), typeof(IDirectoryInfoGeneratedRemoteObject), typeof(IDirectoryInfoGeneratedAdapter), typeof(IDirectoryInfoObjectCreator0)));
            RegisterType(typeof(IFileInfo), new PipeElementsMapper(typeof(IFileInfo), typeof(IFileInfoGeneratedRemoteObject), typeof(IFileInfoGeneratedAdapter), typeof(IFileInfoObjectCreator0)));
            RegisterType(typeof(IFileSystemInfo), new PipeElementsMapper(typeof(IFileSystemInfo), typeof(IFileSystemInfoGeneratedRemoteObject), typeof(IFileSystemInfoGeneratedAdapter), typeof(IFileSystemInfoObjectCreator0)));
        }

        /// <summary>
        /// Turns a list contract into an IList of U, using CreateAdapterObject&lt;U&gt; for items
        /// read and CreateRemoteObject&lt;U&gt; for items written. listContract must be an
        /// IListContract&lt;object&gt; or the cast throws InvalidCastException; a null listContract
        /// casts to null and is passed on to ToIList.
        /// </summary>
        public override object CreateListAdapter<U>(object listContract)
        {
            return CollectionAdapters.ToIList((IListContract<object>) listContract, CreateAdapterObject<U>, CreateRemoteObject<U>);
        }
    }
	/// <summary>
	/// Creator for the non-generic IAsyncAction. Every creator class in this file repeats this
	/// shape, changing only the view, the wrapper and the type parameters, except
	/// IResultObjectCreator0.
	/// </summary>
	public static class IAsyncActionObjectCreator0
	{
	    /// <summary>
	    /// Wraps a local IAsyncAction implementation in a generated remote object. Because the as
	    /// cast is used, an object that does not implement IAsyncAction yields null, not an
	    /// exception.
	    /// </summary>
	    public static Object CreateGeneratedRemoteObject(Object originalObject, ServiceTypeLibrary serviceTypeLibrary)
		{
		    if (originalObject == null) return null;
			var originalInst = originalObject as IAsyncAction;
	        if (null != originalInst)
			{
			    var newInst = new IAsyncActionGeneratedRemoteObject(originalInst, serviceTypeLibrary);
			    // The wrapper is handed out only if it reports itself valid, so callers get either
			    // a usable remote object or null.
			    return newInst.IsGeneratedPipeElementValid() ? newInst : null;
			}
			return null;
		}

	    /// <summary>
	    /// The reverse direction accepts only an IAsyncActionGeneratedRemoteObject and wraps it in
	    /// an adapter that implements the view.
	    /// </summary>
	    public static Object CreateGeneratedAdapter(Object originalObject, ServiceTypeLibrary serviceTypeLibrary)
		{
		    if (originalObject == null) return null;
			var originalInst = originalObject as IAsyncActionGeneratedRemoteObject;
	        if (null != originalInst)
			{
			    var newInst = new IAsyncActionGeneratedAdapter(originalInst, serviceTypeLibrary);
			    return newInst.IsGeneratedPipeElementValid() ? newInst : null;
			}
			return null;
		}
	}
	
	public static class IAsyncActionObjectCreator1
	{
	    /// <summary>
	    /// The caller supplies TProgress, and the cast needs that closed interface. With TProgress
	    /// = int, an object implementing only IAsyncAction&lt;string&gt; fails the as cast and
	    /// yields null.
	    /// </summary>
	    public static Object CreateGeneratedRemoteObject<TProgress>(Object originalObject, ServiceTypeLibrary serviceTypeLibrary)
		{
		    if (originalObject == null) return null;
			var originalInst = originalObject as IAsyncAction<TProgress>;
	        if (null != originalInst)
			{
			    var newInst = new IAsyncActionGeneratedRemoteObject<TProgress>(originalInst, serviceTypeLibrary);
			    return newInst.IsGeneratedPipeElementValid() ? newInst : null;
			}
			return null;
		}

	    public static Object CreateGeneratedAdapter<TProgress>(Object originalObject, ServiceTypeLibrary serviceTypeLibrary)
		{
		    if (originalObject == null) return null;
			var originalInst = originalObject as IAsyncActionGeneratedRemoteObject<TProgress>;
	        if (null != originalInst)
			{
			    var newInst = new IAsyncActionGeneratedAdapter<TProgress>(originalInst, serviceTypeLibrary);
			    return newInst.IsGeneratedPipeElementValid() ? newInst : null;
			}
			return null;
		}
	}
	
	public static class IAsyncEventSourceObjectCreator2
	{
	    /// <summary>
	    /// Two type parameters, matching the IAsyncEventSource&lt;,&gt; registration that names
	    /// this class; both TSender and TArgs must fit the object's interface for the cast to
	    /// succeed.
	    /// </summary>
	    public static Object CreateGeneratedRemoteObject<TSender, TArgs>(Object originalObject, ServiceTypeLibrary serviceTypeLibrary)
		{
		    if (originalObject == null) return null;
			var originalInst = originalObject as IAsyncEventSource<TSender, TArgs>;
	        if (null != originalInst)
			{
			    var newInst = new IAsyncEventSourceGeneratedRemoteObject<TSender, TArgs>(originalInst, serviceTypeLibrary);
			    return newInst.IsGeneratedPipeElementValid() ? newInst : null;
			}
			return null;
		}

	    public static Object CreateGeneratedAdapter<TSender, TArgs>(Object originalObject, ServiceTypeLibrary serviceTypeLibrary)
		{
		    if (originalObject == null) return null;
			var originalInst = originalObject as IAsyncEventSourceGeneratedRemoteObject<TSender, TArgs>;
	        if (null != originalInst)
			{
			    var newInst = new IAsyncEventSourceGeneratedAdapter<TSender, TArgs>(originalInst, serviceTypeLibrary);
			    return newInst.IsGeneratedPipeElementValid() ? newInst : null;
			}
			return null;
		}
	}
	
	public static class IAsyncEventTokenObjectCreator2
	{
	    /// <summary>
	    /// Same two-parameter shape for event tokens, pairing with
	    /// IAsyncEventTokenGeneratedRemoteObject&lt;TSender, TArgs&gt; in the adapter direction.
	    /// </summary>
	    public static Object CreateGeneratedRemoteObject<TSender, TArgs>(Object originalObject, ServiceTypeLibrary serviceTypeLibrary)
		{
		    if (originalObject == null) return null;
			var originalInst = originalObject as IAsyncEventToken<TSender, TArgs>;
	        if (null != originalInst)
			{
			    var newInst = new IAsyncEventTokenGeneratedRemoteObject<TSender, TArgs>(originalInst, serviceTypeLibrary);
			    return newInst.IsGeneratedPipeElementValid() ? newInst : null;
			}
			return null;
		}

	    public static Object CreateGeneratedAdapter<TSender, TArgs>(Object originalObject, ServiceTypeLibrary serviceTypeLibrary)
		{
		    if (originalObject == null) return null;
			var originalInst = originalObject as IAsyncEventTokenGeneratedRemoteObject<TSender, TArgs>;
	        if (null != originalInst)
			{
			    var newInst = new IAsyncEventTokenGeneratedAdapter<TSender, TArgs>(originalInst, serviceTypeLibrary);
			    return newInst.IsGeneratedPipeElementValid() ? newInst : null;
			}
			return null;
		}
	}
	
	/// <summary>
	/// Registered for IAsyncFunc&lt;&gt;; IAsyncFunc&lt;,&gt; has its own class,
	/// IAsyncFuncObjectCreator2, below.
	/// </summary>
	public static class IAsyncFuncObjectCreator1
	{
	    public static Object CreateGeneratedRemoteObject<TResult>(Object originalObject, ServiceTypeLibrary serviceTypeLibrary)
		{
		    if (originalObject == null) return null;
			var originalInst = originalObject as IAsyncFunc<TResult>;
	        if (null != originalInst)
			{
			    var newInst = new IAsyncFuncGeneratedRemoteObject<TResult>(originalInst, serviceTypeLibrary);
			    return newInst.IsGeneratedPipeElementValid() ? newInst : null;
			}
			return null;
		}

	    public static Object CreateGeneratedAdapter<TResult>(Object originalObject, ServiceTypeLibrary serviceTypeLibrary)
		{
		    if (originalObject == null) return null;
			var originalInst = originalObject as IAsyncFuncGeneratedRemoteObject<TResult>;
	        if (null != originalInst)
			{
			    var newInst = new IAsyncFuncGeneratedAdapter<TResult>(originalInst, serviceTypeLibrary);
			    return newInst.IsGeneratedPipeElementValid() ? newInst : null;
			}
			return null;
		}
	}
	
	public static class IAsyncFuncObjectCreator2
	{
	    /// <summary>
	    /// Each creator casts only to its own interface. An object implementing
	    /// IAsyncFunc&lt;TResult, TProgress&gt; passes here but not through
	    /// IAsyncFuncObjectCreator1 unless it also implements IAsyncFunc&lt;TResult&gt;.
	    /// </summary>
	    public static Object CreateGeneratedRemoteObject<TResult, TProgress>(Object originalObject, ServiceTypeLibrary serviceTypeLibrary)
		{
		    if (originalObject == null) return null;
			var originalInst = originalObject as IAsyncFunc<TResult, TProgress>;
	        if (null != originalInst)
			{
			    var newInst = new IAsyncFuncGeneratedRemoteObject<TResult, TProgress>(originalInst, serviceTypeLibrary);
			    return newInst.IsGeneratedPipeElementValid() ? newInst : null;
			}
			return null;
		}

	    public static Object CreateGeneratedAdapter<TResult, TProgress>(Object originalObject, ServiceTypeLibrary serviceTypeLibrary)
		{
		    if (originalObject == null) return null;
			var originalInst = originalObject as IAsyncFuncGeneratedRemoteObject<TResult, TProgress>;
	        if (null != originalInst)
			{
			    var newInst = new IAsyncFuncGeneratedAdapter<TResult, TProgress>(originalInst, serviceTypeLibrary);
			    return newInst.IsGeneratedPipeElementValid() ? newInst : null;
			}
			return null;
		}
	}
	
	/// <summary>
	/// One type parameter T, registered for IAsyncProgress&lt;&gt;.
	/// </summary>
	public static class IAsyncProgressObjectCreator1
	{
	    public static Object CreateGeneratedRemoteObject<T>(Object originalObject, ServiceTypeLibrary serviceTypeLibrary)
		{
		    if (originalObject == null) return null;
			var originalInst = originalObject as IAsyncProgress<T>;
	        if (null != originalInst)
			{
			    var newInst = new IAsyncProgressGeneratedRemoteObject<T>(originalInst, serviceTypeLibrary);
			    return newInst.IsGeneratedPipeElementValid() ? newInst : null;
			}
			return null;
		}

	    public static Object CreateGeneratedAdapter<T>(Object originalObject, ServiceTypeLibrary serviceTypeLibrary)
		{
		    if (originalObject == null) return null;
			var originalInst = originalObject as IAsyncProgressGeneratedRemoteObject<T>;
	        if (null != originalInst)
			{
			    var newInst = new IAsyncProgressGeneratedAdapter<T>(originalInst, serviceTypeLibrary);
			    return newInst.IsGeneratedPipeElementValid() ? newInst : null;
			}
			return null;
		}
	}
	
	/// <summary>
	/// Counterpart of IAsyncEventSourceObjectCreator2 for IEventSource&lt;,&gt;, with the same null
	/// rules.
	/// </summary>
	public static class IEventSourceObjectCreator2
	{
	    public static Object CreateGeneratedRemoteObject<TSender, TArgs>(Object originalObject, ServiceTypeLibrary serviceTypeLibrary)
		{
		    if (originalObject == null) return null;
			var originalInst = originalObject as IEventSource<TSender, TArgs>;
	        if (null != originalInst)
			{
			    var newInst = new IEventSourceGeneratedRemoteObject<TSender, TArgs>(originalInst, serviceTypeLibrary);
			    return newInst.IsGeneratedPipeElementValid() ? newInst : null;
			}
			return null;
		}

	    public static Object CreateGeneratedAdapter<TSender, TArgs>(Object originalObject, ServiceTypeLibrary serviceTypeLibrary)
		{
		    if (originalObject == null) return null;
			var originalInst = originalObject as IEventSourceGeneratedRemoteObject<TSender, TArgs>;
	        if (null != originalInst)
			{
			    var newInst = new IEventSourceGeneratedAdapter<TSender, TArgs>(originalInst, serviceTypeLibrary);
			    return newInst.IsGeneratedPipeElementValid() ? newInst : null;
			}
			return null;
		}
	}
	
	public static class IEventTokenObjectCreator2
	{
	    public static Object CreateGeneratedRemoteObject<TSender, TArgs>(Object originalObject, ServiceTypeLibrary serviceTypeLibrary)
		{
		    if (originalObject == null) return null;
			var originalInst = originalObject as IEventToken<TSender, TArgs>;
	        if (null != originalInst)
			{
			    var newInst = new IEventTokenGeneratedRemoteObject<TSender, TArgs>(originalInst, serviceTypeLibrary);
			    return newInst.IsGeneratedPipeElementValid() ? newInst : null;
			}
			return null;
		}

	    public static Object CreateGeneratedAdapter<TSender, TArgs>(Object originalObject, ServiceTypeLibrary serviceTypeLibrary)
		{
		    if (originalObject == null) return null;
			var originalInst = originalObject as IEventTokenGeneratedRemoteObject<TSender, TArgs>;
	        if (null != originalInst)
			{
			    var newInst = new IEventTokenGeneratedAdapter<TSender, TArgs>(originalInst, serviceTypeLibrary);
			    return newInst.IsGeneratedPipeElementValid() ? newInst : null;
			}
			return null;
		}
	}
	
	/// <summary>
	/// Unlike the other creators, this one inspects runtime types. An object passed as a plain
	/// IResult but implementing IResult&lt;T&gt; can then be wrapped by the generic path instead of
	/// losing T.
	/// </summary>
	public static class IResultObjectCreator0
	{
	    public static Object CreateGeneratedRemoteObject(Object originalObject, ServiceTypeLibrary serviceTypeLibrary)
		{
		    if (originalObject == null) return null;
			// Finds the first closed IResult<> among the object's interfaces. For an object
			// implementing IResult<int> this returns IResult<int>; for one implementing only
			// IResult it returns null and the plain path below runs. If several IResult<T> are
			// implemented, the choice follows GetInterfaces order, which .NET does not guarantee.
			var genericInterfaceType = originalObject?.GetType().GetInterfaces().FirstOrDefault(t => t.IsGenericType && t.GetGenericTypeDefinition() == typeof(IResult<>));
			if (genericInterfaceType != null)
			{
			    // The library builds the wrapper for the closed interface; its result is used only
			    // if it is an IGeneratedTypesBase.
			    var genObject = serviceTypeLibrary.CreateRemoteObject(originalObject, genericInterfaceType) as IGeneratedTypesBase;
			    // A generic wrapper that reports itself invalid gives null here without trying the
			    // plain path. Only a null or non-IGeneratedTypesBase result falls through.
			    if (genObject != null) return genObject.IsGeneratedPipeElementValid() ? genObject : null;
			}
			// Plain path, reached for non-generic results or when the library returned nothing
			// usable.
			var originalInst = originalObject as IResult;
	        if (null != originalInst)
			{
			    var newInst = new IResultGeneratedRemoteObject(originalInst, serviceTypeLibrary);
			    return newInst.IsGeneratedPipeElementValid() ? newInst : null;
			}
			return null;
		}

	    public static Object CreateGeneratedAdapter(Object originalObject, ServiceTypeLibrary serviceTypeLibrary)
		{
		    if (originalObject == null) return null;
	        // Tests the runtime type itself, not its interfaces or base classes. An
	        // IResultGeneratedRemoteObject<string> matches because its definition is
	        // IResultGeneratedRemoteObject<>. A non-generic subclass of it has IsGenericType false
	        // and goes to the plain cast below.
	        if (originalObject.GetType().IsGenericType && originalObject.GetType().GetGenericTypeDefinition() == typeof(IResultGeneratedRemoteObject<>))
			{
			    // The library builds the adapter from the remote object, with the same validity
			    // and fall-through rules as in CreateGeneratedRemoteObject.
			    var genObject = serviceTypeLibrary.CreateAdapterFromRemoteObject(originalObject) as IGeneratedTypesBase;
			    if (genObject != null) return genObject.IsGeneratedPipeElementValid() ? genObject : null;
			}
			var originalInst = originalObject as IResultGeneratedRemoteObject;
	        if (null != originalInst)
			{
			    var newInst = new IResultGeneratedAdapter(originalInst, serviceTypeLibrary);
			    return newInst.IsGeneratedPipeElementValid() ? newInst : null;
			}
			return null;
		}
	}
	
	public static class IResultObjectCreator1
	{
	    /// <summary>
	    /// Here the caller already knows TData, so no runtime interface search is needed, unlike
	    /// IResultObjectCreator0.
	    /// </summary>
	    public static Object CreateGeneratedRemoteObject<TData>(Object originalObject, ServiceTypeLibrary serviceTypeLibrary)
		{
		    if (originalObject == null) return null;
			var originalInst = originalObject as IResult<TData>;
	        if (null != originalInst)
			{
			    var newInst = new IResultGeneratedRemoteObject<TData>(originalInst, serviceTypeLibrary);
			    return newInst.IsGeneratedPipeElementValid() ? newInst : null;
			}
			return null;
		}

	    public static Object CreateGeneratedAdapter<TData>(Object originalObject, ServiceTypeLibrary serviceTypeLibrary)
		{
		    if (originalObject == null) return null;
			var originalInst = originalObject as IResultGeneratedRemoteObject<TData>;
	        if (null != originalInst)
			{
			    var newInst = new IResultGeneratedAdapter<TData>(originalInst, serviceTypeLibrary);
			    return newInst.IsGeneratedPipeElementValid() ? newInst : null;
			}
			return null;
		}
	}
	
}
