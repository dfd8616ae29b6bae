/*
 * Carries device job event arguments and device jobs across the add-in pipeline as pairs of types.
 * On the owning side, each GeneratedRemoteObject derives from ContractBase and forwards every
 * member to the wrapped base object. On the other side, each GeneratedAdapter implements the
 * original type and forwards every member to that remote object, holding a ContractHandle on it.
 * Members that return other pipeline types are wrapped again on each read: the remote object uses
 * a creator's CreateGeneratedRemoteObject, and the adapter passes the result through
 * CreateGeneratedAdapter. Destroy clears the adapter's remote reference, after which its members
 * throw NullReferenceException, except GetTask.
 */
using System;
using System.AddIn.Contract;
using System.AddIn.Pipeline;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.Remoting.Lifetime;
using Zallevia.Plugin.Contract.Services;
using Zallevia.Plugin.Hosting.HelperClasses;


namespace Zallevia.Connection.Contract.Device.DeviceJob {
/// <summary>
/// Derives from DeviceJobEventArgs and overrides its properties. Values are therefore never stored
/// in the adapter; every get and set goes through the remote object to the original event
/// arguments.
/// </summary>
public class DeviceJobEventArgsGeneratedAdapter : DeviceJobEventArgs, IGeneratedTypesBase
{
    /// <summary>
    /// Keeps the remote contract acquired while the adapter lives. It is null when the adapter was
    /// built with a null remote object.
    /// </summary>
    private ContractHandle _handle;
    private ServiceTypeLibrary _serviceLibrary;
    private DeviceJobEventArgsGeneratedRemoteObject _remoteObject;

    public DeviceJobEventArgsGeneratedAdapter(DeviceJobEventArgsGeneratedRemoteObject remoteObject, ServiceTypeLibrary serviceLibrary)
    {
        _remoteObject = remoteObject;
        _serviceLibrary = serviceLibrary;
        // The handle is created only for a non-null remote object. With a null one, Destroy's
        // Dispose call throws NullReferenceException and the empty catch absorbs it.
        _handle = remoteObject != null ? new System.AddIn.Pipeline.ContractHandle(remoteObject) : null;
    }

    public override DeviceJobEventType Action
    {
        get
        {
        return _remoteObject.Action; 
        }
        set
        {
            // Writes travel adapter to remote object to base object. For example, setting Index to
            // 3 here makes the original DeviceJobEventArgs report Index 3.
            _remoteObject.Action = value; 
        }
    }

    public override System.Guid Job
    {
        get
        {
        return _remoteObject.Job; 
        }
        set
        {
            _remoteObject.Job = value; 
        }
    }

    public override int Index
    {
        get
        {
        return _remoteObject.Index; 
        }
        set
        {
            _remoteObject.Index = value; 
        }
    }

    /// <summary>
    /// Returns false after Destroy or when built with null. The creators use this check to return
    /// null instead of a dead adapter.
    /// </summary>
    public bool IsGeneratedPipeElementValid()
    {
        return _remoteObject != null;
    }

    /// <summary>
    /// Any exception from Dispose, including one from a null handle, is ignored so that
    /// _remoteObject is always cleared. A second call only repeats the absorbed Dispose.
    /// </summary>
    public void Destroy()
    {
        try {
        _handle.Dispose();
        }
        catch (Exception) {
        }
        _remoteObject = null;
    }

    /// <summary>
    /// Runs Destroy during finalization, so the handle is released even if no caller invoked
    /// Destroy.
    /// </summary>
    ~DeviceJobEventArgsGeneratedAdapter()
    {
        Destroy();
    }
}
}


namespace Zallevia.Connection.Contract.Device.DeviceJob {
/// <summary>
/// Owning-side contract object for DeviceJobEventArgs. Both properties forward directly to
/// _baseObject, so changes made through an adapter land on the original instance.
/// </summary>
public class DeviceJobEventArgsGeneratedRemoteObject : System.AddIn.Pipeline.ContractBase, IGeneratedTypesBase
{
    private DeviceJobEventArgs _baseObject;
    private ServiceTypeLibrary _serviceLibrary;
    private readonly IDispatcherService _uiDispatcher;

    public DeviceJobEventArgsGeneratedRemoteObject(DeviceJobEventArgs baseObject, ServiceTypeLibrary serviceLibrary)
    {
        _baseObject = baseObject;
        _serviceLibrary = serviceLibrary;
        // serviceLibrary is dereferenced here, so a null library throws in this constructor,
        // whereas the adapter constructor only stores it.
        _uiDispatcher = serviceLibrary.DispatcherService;
    }

    public DeviceJobEventType Action
    {
        get
        {
        return _baseObject.Action; 
        }
        set
        {
            _baseObject.Action = value; 
        }
    }

    public System.Guid Job
    {
        get
        {
        return _baseObject.Job; 
        }
        set
        {
            _baseObject.Job = value; 
        }
    }

    public int Index
    {
        get
        {
        return _baseObject.Index; 
        }
        set
        {
            _baseObject.Index = value; 
        }
    }

    public bool IsGeneratedPipeElementValid()
    {
        // The object cast makes this a plain reference check, even if the type overloads ==.
        return (object)_baseObject != null;
    }

    /// <summary>
    /// Runs when the last contract reference is revoked. After base cleanup, it unregisters this
    /// object, which as a ContractBase is a lease sponsor, from its lifetime lease. It then invokes
    /// the lease's non-public Cancel method, if one exists. A null lease ends the method early.
    /// </summary>
    protected override void OnFinalRevoke()
    {
        base.OnFinalRevoke();
        var lease = (ILease)GetLifetimeService();
        if (lease == null) return;
        try { lease.Unregister(this); } catch
        {
            // base class may do its own release code or types may share code
            // just continue if an exception is thrown, but no unhandled exceptions are expected
        }
        // The lookup is by name only among non-public instance methods; if none is named Cancel,
        // cancel is null and nothing is invoked.
        var cancel = lease.GetType().GetMethods(BindingFlags.Instance | BindingFlags.NonPublic).FirstOrDefault(info => info.Name == "Cancel");
        cancel?.Invoke(lease, null);
    }
}
}


namespace Zallevia.Connection.Contract.Device.DeviceJob {
/// <summary>
/// Consumer-side view of a device job, exposing IDeviceJob and IDeviceJobBase members that read
/// through the remote object. It offers no setters.
/// </summary>
public class IDeviceJobGeneratedAdapter : IDeviceJob, IDeviceJobBase, IGeneratedTypesBase
{
    private ContractHandle _handle;
    private ServiceTypeLibrary _serviceLibrary;
    private IDeviceJobGeneratedRemoteObject _remoteObject;

    public IDeviceJobGeneratedAdapter(IDeviceJobGeneratedRemoteObject remoteObject, ServiceTypeLibrary serviceLibrary)
    {
        _remoteObject = remoteObject;
        _serviceLibrary = serviceLibrary;
        _handle = remoteObject != null ? new System.AddIn.Pipeline.ContractHandle(remoteObject) : null;
    }

    public System.Threading.Tasks.Task GetTask()
    {
        // A NullReferenceException, for example after Destroy has cleared _remoteObject, makes
        // GetTask return a task faulted with the error.
        try {
        RemoteCompletionSource<bool> completionSource = null;
        // The completion source is created on this side and handed to the remote GetTask. The
        // remote side passes it, together with the base job's GetTask, to
        // CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask. The returned task is this
        // completion source's task. Exceptions other than NullReferenceException propagate from
        // this call.
        completionSource = new GeneratedTypesCompletionSource<bool>(_serviceLibrary);
        _remoteObject.GetTask(completionSource);
        return completionSource.Task;
        }
        catch (NullReferenceException ex) {
            return System.Threading.Tasks.Task.FromException(ex);
        }
    }

    public System.Guid Id
    {
        get
        {
        return _remoteObject.Id; 
        }
    }

    public DeviceJobStateType State
    {
        get
        {
        return _remoteObject.State; 
        }
    }

    public string Conclusion
    {
        get
        {
        return _remoteObject.Conclusion; 
        }
    }

    public Zallevia.Connection.Contract.Device.IDevice Device
    {
        get
        {
        // The remote Device is wrapped into an adapter on every read rather than cached. The
        // creator's null result passes through the cast as null.
        return (Zallevia.Connection.Contract.Device.IDevice)Zallevia.Connection.Contract.Device.IDeviceObjectCreator0.CreateGeneratedAdapter(_remoteObject.Device, _serviceLibrary); 
        }
    }

    public Zallevia.Connection.Contract.Device.IDeviceFunction Function
    {
        get
        {
        // Same per-read wrapping as Device, using the device function creator.
        return (Zallevia.Connection.Contract.Device.IDeviceFunction)Zallevia.Connection.Contract.Device.IDeviceFunctionObjectCreator0.CreateGeneratedAdapter(_remoteObject.Function, _serviceLibrary); 
        }
    }

    public System.Guid ScheduleAfter
    {
        get
        {
        return _remoteObject.ScheduleAfter; 
        }
    }

    public System.DateTime ScheduleAt
    {
        get
        {
        return _remoteObject.ScheduleAt; 
        }
    }

    public KeyValuePair<string, string>[] SchedulingData
    {
        get
        {
        return _remoteObject.SchedulingData; 
        }
    }

    public bool IsGeneratedPipeElementValid()
    {
        return _remoteObject != null;
    }

    public void Destroy()
    {
        try {
        _handle.Dispose();
        }
        catch (Exception) {
        }
        _remoteObject = null;
    }

    ~IDeviceJobGeneratedAdapter()
    {
        Destroy();
    }
}
}


namespace Zallevia.Connection.Contract.Device.DeviceJob {
/// <summary>
/// Owning-side contract object for an IDeviceJob. Device and Function return plain Object remote
/// wrappers so the adapter can rewrap them.
/// </summary>
public class IDeviceJobGeneratedRemoteObject : System.AddIn.Pipeline.ContractBase, IGeneratedTypesBase
{
    private IDeviceJob _baseObject;
    private ServiceTypeLibrary _serviceLibrary;
    private readonly IDispatcherService _uiDispatcher;

    public IDeviceJobGeneratedRemoteObject(IDeviceJob baseObject, ServiceTypeLibrary serviceLibrary)
    {
        _baseObject = baseObject;
        _serviceLibrary = serviceLibrary;
        _uiDispatcher = serviceLibrary.DispatcherService;
    }

    public void GetTask(RemoteCompletionSource<bool> completionSource)
    {
        // The lambda defers calling the base job's GetTask until ExecuteTask runs it. ExecuteTask
        // receives the completion source the adapter created.
        CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask(() => _baseObject.GetTask(), completionSource, _serviceLibrary);
    }

    public System.Guid Id
    {
        get
        {
        return _baseObject.Id; 
        }
    }

    public DeviceJobStateType State
    {
        get
        {
        return _baseObject.State; 
        }
    }

    public string Conclusion
    {
        get
        {
        return _baseObject.Conclusion; 
        }
    }

    public Object Device
    {
        get
        {
        // Device, Function and the scheduling members are read through an IDeviceJobBase cast.
        // That cast throws InvalidCastException if the base object does not implement
        // IDeviceJobBase.
        return Zallevia.Connection.Contract.Device.IDeviceObjectCreator0.CreateGeneratedRemoteObject(((IDeviceJobBase)_baseObject).Device, _serviceLibrary); 
        }
    }

    public Object Function
    {
        get
        {
        return Zallevia.Connection.Contract.Device.IDeviceFunctionObjectCreator0.CreateGeneratedRemoteObject(((IDeviceJobBase)_baseObject).Function, _serviceLibrary); 
        }
    }

    public System.Guid ScheduleAfter
    {
        get
        {
        return ((IDeviceJobBase)_baseObject).ScheduleAfter; 
        }
    }

    public System.DateTime ScheduleAt
    {
        get
        {
        return ((IDeviceJobBase)_baseObject).ScheduleAt; 
        }
    }

    public KeyValuePair<string, string>[] SchedulingData
    {
        get
        {
        return ((IDeviceJobBase)_baseObject).SchedulingData; 
        }
    }

    public bool IsGeneratedPipeElementValid()
    {
        // Reference check through object, unaffected by any == overload; false only when
        // constructed with a null base object.
        return (object)_baseObject != null;
    }

    /// <summary>
    /// Same lease release as in the event-args remote object: unregister this sponsor, ignore
    /// failures, then invoke a non-public Cancel if the lease type has one.
    /// </summary>
    protected override void OnFinalRevoke()
    {
        base.OnFinalRevoke();
        var lease = (ILease)GetLifetimeService();
        if (lease == null) return;
        try { lease.Unregister(this); } catch
        {
            // base class may do its own release code or types may share code
            // just continue if an exception is thrown, but no unhandled exceptions are expected
        }
        var cancel = lease.GetType().GetMethods(BindingFlags.Instance | BindingFlags.NonPublic).FirstOrDefault(info => info.Name == "Cancel");
        cancel?.Invoke(lease, null);
    }
}
}
