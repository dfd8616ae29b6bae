using System;
using Zallevia.Plugin.Contract.Services;
using Zallevia.Plugin.Hosting.HelperClasses;
using System.AddIn.Contract;
using System.AddIn.Pipeline;
using System.Linq;
using System.Runtime.Remoting.Lifetime;
using System.Threading.Tasks;
using System.Windows;
namespace Zallevia.Tool.Contract
{
    /// <summary>
    /// Logging interface, which abstracts the underlying logging implementation.
    /// </summary>
    public class ILoggerGeneratedAdapter : Zallevia.Tool.Contract.ILogger, Zallevia.Plugin.Contract.Services.IGeneratedTypesBase
    {
        private System.AddIn.Pipeline.ContractHandle _handle;
        private ServiceTypeLibrary _serviceLibrary;
        private Zallevia.Tool.Contract.ILoggerGeneratedRemoteObject _remoteObject;
        public ILoggerGeneratedAdapter(Zallevia.Tool.Contract.ILoggerGeneratedRemoteObject remoteObject, ServiceTypeLibrary serviceLibrary)
        {
            _remoteObject = remoteObject;
            _serviceLibrary = serviceLibrary;
            _handle = remoteObject != null ? new ContractHandle(remoteObject) : null;
        }

        /// <summary>
        ///  Write the debug message to the log output asynchronously.
        /// </summary>
        /// <param name="message"> Message to log.</param>
        /// <returns>The Task</returns>
        public System.Threading.Tasks.Task DebugAsync(string message)
        {
            try
            {
                Zallevia.Plugin.Hosting.HelperClasses.RemoteCompletionSource<bool> taskCompletionSource = null;
                taskCompletionSource = new Zallevia.Plugin.Hosting.HelperClasses.GeneratedTypesCompletionSource<bool>(_serviceLibrary);
                _remoteObject.DebugAsync(message, taskCompletionSource);
                return taskCompletionSource.Task;
            } catch (System.NullReferenceException ex) 
            {
              var failedSource = new System.Threading.Tasks.TaskCompletionSource<bool>();
              failedSource.SetException(ex);
              return failedSource.Task;
            }
        }
        
        /// <summary>
        ///  Write the debug exception to the log output asynchronously.
        /// </summary>
        /// <param name="message"> Message to log.</param>
        /// <param name="exception"> Exception to log.</param>
        /// <returns>The Task</returns>
        public System.Threading.Tasks.Task DebugAsync(string message, System.Exception exception)
        {
            try
            {
                Zallevia.Plugin.Hosting.HelperClasses.RemoteCompletionSource<bool> taskCompletionSource = null;
                taskCompletionSource = new Zallevia.Plugin.Hosting.HelperClasses.GeneratedTypesCompletionSource<bool>(_serviceLibrary);
                _remoteObject.DebugAsync(message, exception, taskCompletionSource);
                return taskCompletionSource.Task;
            } catch (System.NullReferenceException ex) 
            {
              var failedSource = new System.Threading.Tasks.TaskCompletionSource<bool>();
              failedSource.SetException(ex);
              return failedSource.Task;
            }
        }
        
        /// <summary>
        ///  Write the info message to the log output asynchronously.
        /// </summary>
        /// <param name="message"> Message to log.</param>
        /// <returns>The Task</returns>
        public System.Threading.Tasks.Task InfoAsync(string message)
        {
            try
            {
                Zallevia.Plugin.Hosting.HelperClasses.RemoteCompletionSource<bool> taskCompletionSource = null;
                taskCompletionSource = new Zallevia.Plugin.Hosting.HelperClasses.GeneratedTypesCompletionSource<bool>(_serviceLibrary);
                _remoteObject.InfoAsync(message, taskCompletionSource);
                return taskCompletionSource.Task;
            } catch (System.NullReferenceException ex) 
            {
              var failedSource = new System.Threading.Tasks.TaskCompletionSource<bool>();
              failedSource.SetException(ex);
              return failedSource.Task;
            }
        }
        
        /// <summary>
        ///  Write the info exception to the log output asynchronously.
        /// </summary>
        /// <param name="message"> Message to log.</param>
        /// <param name="exception"> Exception to log.</param>
        /// <returns>The Task</returns>
        public System.Threading.Tasks.Task InfoAsync(string message, System.Exception exception)
        {
            try
            {
                Zallevia.Plugin.Hosting.HelperClasses.RemoteCompletionSource<bool> taskCompletionSource = null;
                taskCompletionSource = new Zallevia.Plugin.Hosting.HelperClasses.GeneratedTypesCompletionSource<bool>(_serviceLibrary);
                _remoteObject.InfoAsync(message, exception, taskCompletionSource);
                return taskCompletionSource.Task;
            } catch (System.NullReferenceException ex) 
            {
              var failedSource = new System.Threading.Tasks.TaskCompletionSource<bool>();
              failedSource.SetException(ex);
              return failedSource.Task;
            }
        }
        
        /// <summary>
        ///  Write the warn message to the log output asynchronously.
        /// </summary>
        /// <param name="message"> Message to log.</param>
        /// <returns>The Task</returns>
        public System.Threading.Tasks.Task WarnAsync(string message)
        {
            try
            {
                Zallevia.Plugin.Hosting.HelperClasses.RemoteCompletionSource<bool> taskCompletionSource = null;
                taskCompletionSource = new Zallevia.Plugin.Hosting.HelperClasses.GeneratedTypesCompletionSource<bool>(_serviceLibrary);
                _remoteObject.WarnAsync(message, taskCompletionSource);
                return taskCompletionSource.Task;
            } catch (System.NullReferenceException ex) 
            {
              var failedSource = new System.Threading.Tasks.TaskCompletionSource<bool>();
              failedSource.SetException(ex);
              return failedSource.Task;
            }
        }
        
        /// <summary>
        ///  Write the warn exception to the log output asynchronously.
        /// </summary>
        /// <param name="message"> Message to log.</param>
        /// <param name="exception"> Exception to log.</param>
        /// <returns>The Task</returns>
        public System.Threading.Tasks.Task WarnAsync(string message, System.Exception exception)
        {
            try
            {
                Zallevia.Plugin.Hosting.HelperClasses.RemoteCompletionSource<bool> taskCompletionSource = null;
                taskCompletionSource = new Zallevia.Plugin.Hosting.HelperClasses.GeneratedTypesCompletionSource<bool>(_serviceLibrary);
                _remoteObject.WarnAsync(message, exception, taskCompletionSource);
                return taskCompletionSource.Task;
            } catch (System.NullReferenceException ex) 
            {
              var failedSource = new System.Threading.Tasks.TaskCompletionSource<bool>();
              failedSource.SetException(ex);
              return failedSource.Task;
            }
        }
        
        /// <summary>
        ///  Write the error message to the log output asynchronously.
        /// </summary>
        /// <param name="message"> Message to log.</param>
        /// <returns>The Task</returns>
        public System.Threading.Tasks.Task ErrorAsync(string message)
        {
            try
            {
                Zallevia.Plugin.Hosting.HelperClasses.RemoteCompletionSource<bool> taskCompletionSource = null;
                taskCompletionSource = new Zallevia.Plugin.Hosting.HelperClasses.GeneratedTypesCompletionSource<bool>(_serviceLibrary);
                _remoteObject.ErrorAsync(message, taskCompletionSource);
                return taskCompletionSource.Task;
            } catch (System.NullReferenceException ex) 
            {
              var failedSource = new System.Threading.Tasks.TaskCompletionSource<bool>();
              failedSource.SetException(ex);
              return failedSource.Task;
            }
        }
        
        /// <summary>
        ///  Write the error exception to the log output asynchronously.
        /// </summary>
        /// <param name="message"> Message to log.</param>
        /// <param name="exception"> Exception to log.</param>
        /// <returns>The Task</returns>
        public System.Threading.Tasks.Task ErrorAsync(string message, System.Exception exception)
        {
            try
            {
                Zallevia.Plugin.Hosting.HelperClasses.RemoteCompletionSource<bool> taskCompletionSource = null;
                taskCompletionSource = new Zallevia.Plugin.Hosting.HelperClasses.GeneratedTypesCompletionSource<bool>(_serviceLibrary);
                _remoteObject.ErrorAsync(message, exception, taskCompletionSource);
                return taskCompletionSource.Task;
            } catch (System.NullReferenceException ex) 
            {
              var failedSource = new System.Threading.Tasks.TaskCompletionSource<bool>();
              failedSource.SetException(ex);
              return failedSource.Task;
            }
        }
        
        /// <summary>
        ///  Write the fatal message to the log output asynchronously.
        /// </summary>
        /// <param name="message"> Message to log.</param>
        /// <returns>The Task</returns>
        public System.Threading.Tasks.Task FatalAsync(string message)
        {
            try
            {
                Zallevia.Plugin.Hosting.HelperClasses.RemoteCompletionSource<bool> taskCompletionSource = null;
                taskCompletionSource = new Zallevia.Plugin.Hosting.HelperClasses.GeneratedTypesCompletionSource<bool>(_serviceLibrary);
                _remoteObject.FatalAsync(message, taskCompletionSource);
                return taskCompletionSource.Task;
            } catch (System.NullReferenceException ex) 
            {
              var failedSource = new System.Threading.Tasks.TaskCompletionSource<bool>();
              failedSource.SetException(ex);
              return failedSource.Task;
            }
        }
        
        /// <summary>
        ///  Write the fatal exception to the log output asynchronously.
        /// </summary>
        /// <param name="message"> Message to log.</param>
        /// <param name="exception"> Exception to log.</param>
        /// <returns>The Task</returns>
        public System.Threading.Tasks.Task FatalAsync(string message, System.Exception exception)
        {
            try
            {
                Zallevia.Plugin.Hosting.HelperClasses.RemoteCompletionSource<bool> taskCompletionSource = null;
                taskCompletionSource = new Zallevia.Plugin.Hosting.HelperClasses.GeneratedTypesCompletionSource<bool>(_serviceLibrary);
                _remoteObject.FatalAsync(message, exception, taskCompletionSource);
                return taskCompletionSource.Task;
            } catch (System.NullReferenceException ex) 
            {
              var failedSource = new System.Threading.Tasks.TaskCompletionSource<bool>();
              failedSource.SetException(ex);
              return failedSource.Task;
            }
        }

        public bool IsDebugEnabled
        {
            get
            {
                return _remoteObject.IsDebugEnabled;
            }
        }

        public bool IsInfoEnabled
        {
            get
            {
                return _remoteObject.IsInfoEnabled;
            }
        }

        public bool IsWarnEnabled
        {
            get
            {
                return _remoteObject.IsWarnEnabled;
            }
        }

        public bool IsErrorEnabled
        {
            get
            {
                return _remoteObject.IsErrorEnabled;
            }
        }

        public bool IsFatalEnabled
        {
            get
            {
                return _remoteObject.IsFatalEnabled;
            }
        }

        public bool IsGeneratedPipeElementValid()
        {
            return _remoteObject != null;
        }

        public void Destroy()
        {
            try 
            {
                _handle.Dispose();
            }
            catch (System.Exception)
            {
                // ignored
            }

            _remoteObject = null;
        }

        ~ILoggerGeneratedAdapter()
        {
            Destroy();
        }
    }
    /// <summary>
    /// This is an ILoggerGeneratedRemoteObject class, generated by the Zallevia.Plugin.Contract.Generator
    /// It wraps the base object, while using the ContractBase, which is necessary for Remoting.
    /// </summary>

    public class ILoggerGeneratedRemoteObject : System.AddIn.Pipeline.ContractBase, Zallevia.Plugin.Contract.Services.IGeneratedTypesBase
    {
        private ILogger _baseObject;
        private ServiceTypeLibrary _serviceLibrary;
        private readonly IDispatcherService _uiDispatcher;
        public ILoggerGeneratedRemoteObject(ILogger baseObject, ServiceTypeLibrary serviceLibrary)
        {
            _baseObject = baseObject;
            _serviceLibrary = serviceLibrary;
            _uiDispatcher = serviceLibrary.DispatcherService;
        }
        /// <summary>
        /// Logging interface, which abstracts the underlying logging implementation.
        /// </summary>

        public void DebugAsync(string message, RemoteCompletionSource<bool> completionSource)
        {
            Zallevia.Plugin.Hosting.HelperClasses.CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask(() => _baseObject.DebugAsync(message), completionSource, _serviceLibrary);
        }
        /// <summary>
        /// Logging interface, which abstracts the underlying logging implementation.
        /// </summary>

        public void DebugAsync(string message, System.Exception exception, RemoteCompletionSource<bool> completionSource)
        {
            Zallevia.Plugin.Hosting.HelperClasses.CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask(() => _baseObject.DebugAsync(message, exception), completionSource, _serviceLibrary);
        }
        /// <summary>
        /// Logging interface, which abstracts the underlying logging implementation.
        /// </summary>

        public void InfoAsync(string message, RemoteCompletionSource<bool> completionSource)
        {
            Zallevia.Plugin.Hosting.HelperClasses.CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask(() => _baseObject.InfoAsync(message), completionSource, _serviceLibrary);
        }
        /// <summary>
        /// Logging interface, which abstracts the underlying logging implementation.
        /// </summary>

        public void InfoAsync(string message, System.Exception exception, RemoteCompletionSource<bool> completionSource)
        {
            Zallevia.Plugin.Hosting.HelperClasses.CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask(() => _baseObject.InfoAsync(message, exception), completionSource, _serviceLibrary);
        }
        /// <summary>
        /// Logging interface, which abstracts the underlying logging implementation.
        /// </summary>

        public void WarnAsync(string message, RemoteCompletionSource<bool> completionSource)
        {
            Zallevia.Plugin.Hosting.HelperClasses.CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask(() => _baseObject.WarnAsync(message), completionSource, _serviceLibrary);
        }
        /// <summary>
        /// Logging interface, which abstracts the underlying logging implementation.
        /// </summary>

        public void WarnAsync(string message, System.Exception exception, RemoteCompletionSource<bool> completionSource)
        {
            Zallevia.Plugin.Hosting.HelperClasses.CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask(() => _baseObject.WarnAsync(message, exception), completionSource, _serviceLibrary);
        }
        /// <summary>
        /// Logging interface, which abstracts the underlying logging implementation.
        /// </summary>

        public void ErrorAsync(string message, RemoteCompletionSource<bool> completionSource)
        {
            Zallevia.Plugin.Hosting.HelperClasses.CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask(() => _baseObject.ErrorAsync(message), completionSource, _serviceLibrary);
        }
        /// <summary>
        /// Logging interface, which abstracts the underlying logging implementation.
        /// </summary>

        public void ErrorAsync(string message, System.Exception exception, RemoteCompletionSource<bool> completionSource)
        {
            Zallevia.Plugin.Hosting.HelperClasses.CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask(() => _baseObject.ErrorAsync(message, exception), completionSource, _serviceLibrary);
        }
        /// <summary>
        /// Logging interface, which abstracts the underlying logging implementation.
        /// </summary>

        public void FatalAsync(string message, RemoteCompletionSource<bool> completionSource)
        {
            Zallevia.Plugin.Hosting.HelperClasses.CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask(() => _baseObject.FatalAsync(message), completionSource, _serviceLibrary);
        }
        /// <summary>
        /// Logging interface, which abstracts the underlying logging implementation.
        /// </summary>

        public void FatalAsync(string message, System.Exception exception, RemoteCompletionSource<bool> completionSource)
        {
            Zallevia.Plugin.Hosting.HelperClasses.CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask(() => _baseObject.FatalAsync(message, exception), completionSource, _serviceLibrary);
        }
        public bool IsDebugEnabled
        {
            get
            {
                return _baseObject.IsDebugEnabled;
            }
        }

        public bool IsInfoEnabled
        {
            get
            {
                return _baseObject.IsInfoEnabled;
            }
        }

        public bool IsWarnEnabled
        {
            get
            {
                return _baseObject.IsWarnEnabled;
            }
        }

        public bool IsErrorEnabled
        {
            get
            {
                return _baseObject.IsErrorEnabled;
            }
        }

        public bool IsFatalEnabled
        {
            get
            {
                return _baseObject.IsFatalEnabled;
            }
        }

        public bool IsGeneratedPipeElementValid()
        {
            return _baseObject != null;
        }

        protected override void OnFinalRevoke()
        {
            base.OnFinalRevoke();

            // Unregister lifetime service to avoid unnecessary invocations.
            var lease = GetLifetimeService() as ILease;
            if (lease == null)
                return;

            try
            {
                lease.Unregister(this);
            }
            catch
            {
                // ignored
            }

            // Trying to cancel lease by calling protected method (ILease.Cancel()).
            // It is the additional defensive measure against ASR leaks.
            var cancelMethod = lease.GetType().GetMethods(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                                     .FirstOrDefault(info => info.Name == "Cancel");
            cancelMethod?.Invoke(lease, null);
        }
    }
}
