/*
 * Runs a delegate and sorts its exceptions into two hooks: remoting failures and
 * AppDomainUnloadedException call OnRemoteObjectUnreachable, and everything else calls
 * OnException. Both hooks do nothing by default, so no exception escapes SafeInvoke unless a
 * subclass rethrows it from a hook.
 */
using Zallevia.Common.Contract;
using System;

namespace Zallevia.FunctionTool.APServices.Remoting
{
    public abstract class RemoteObjectWrapper
    {
        protected void SafeInvoke(Action action)
        {
            try
            {
                action.Invoke();
            }                  
            catch (System.Runtime.Remoting.RemotingException)
            {
                OnRemoteObjectUnreachable();
            }
            catch (AppDomainUnloadedException)
            {
                OnRemoteObjectUnreachable();
            }
            catch (Exception ex)
            {
                OnException(ex);
            }
        }
        /// <summary>
        /// On any caught exception the hook runs and defaultValue is returned. Callers whose T is a
        /// reference type get null unless they pass a default.
        /// </summary>
        protected T SafeInvoke<T>(Func<T> function, T defaultValue = default(T))
        {
            try
            {
                return function.Invoke();
            }
            catch (System.Runtime.Remoting.RemotingException)
            {
                OnRemoteObjectUnreachable();
            }
            catch (AppDomainUnloadedException)
            {
                OnRemoteObjectUnreachable();
            }
            catch (Exception ex)
            {
                OnException(ex);
            }
            return defaultValue;
        }
        /// <summary>
        /// Subclasses override this to release the remote reference so that later calls stop
        /// reaching it.
        /// </summary>
        protected virtual void OnRemoteObjectUnreachable()  { }
        protected virtual void OnException(Exception ex) { }
    }
}
