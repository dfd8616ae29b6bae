/*
 * Keeps one process-wide connection in static state. Connect builds and connects a ServiceManager
 * with a user name and password. GetService asks that manager for services and caches them per
 * interface type. Disconnect disposes the manager. Connect must run before GetService, and a
 * second Connect needs a Disconnect first.
 */
namespace Arp.System.Rsc
{
   using global::System;
   using global::System.Collections.Generic;
   using global::System.Net;
   public static class RscServiceManager
   {
      private static ServiceManager instance;
      private static Dictionary<string, object> services;
      public static bool IsConnected { get { return instance != null; } }
      public static void Connect(ConnectionInfo connectionInfo, string userName, string password)
      {
         if (IsConnected)
         {
            throw new InvalidOperationException("RscServiceManager yet connected");
         }
         // Each connection gets a fresh cache, so services from an earlier connection are not
         // handed out again.
         services = new Dictionary<string, object>();
         ServiceManager manager = new ServiceManager();
         try
         {
            manager.Connect(connectionInfo, new SecurityInfo(new NetworkCredential(userName, password)));
         }
         catch
         {
            // The half-built manager is disposed and instance stays null, so IsConnected remains
            // false and Connect can be called again.
            manager.Dispose();
            throw;
         }
         instance = manager;
      }
      public static T GetService<T>() where T : class
      {
         CheckConnected();
         // The cache key is the interface's full type name, and the lookup uses the manager's
         // default provider.
         string key = typeof(T).FullName;
         object service = null;
         if (services.TryGetValue(key, out service))
         {
            return (T)service;
         }
         T result = instance.GetService<T>();
         // A null result is not cached, so the next call asks the connection again.
         if (result != null)
         {
            services.Add(key, result);
         }
         return result;
      }
      public static void Disconnect()
      {
         instance.Dispose();
         instance = null;
      }
      private static void CheckConnected()
      {
         if (!IsConnected)
         {
            throw new InvalidOperationException("RscServiceManager not connected yet");
         }
      }
   }
}
