/*
 * Gathers notification names, their argument strings and component parameter keys as nested string
 * fields, so callers write a path such as Component.Notification.ApSystem.States.IsOnline instead
 * of a literal. Each string equals its member name except NotificationName, which takes its
 * enclosing class's name.
 */
namespace Zallevia.Commissioning.PlugIn.ComponentData.Shared
{
  public static class Component
  {
    public static class Notification
    {
      public static class ApSystem
      {
        public const string ApSystemOnlineStateRequest = "ApSystemOnlineStateRequest";

        public const string ApSystemOnlineStateChanged = "ApSystemOnlineStateChanged";

        /// <summary>
        /// The state strings are static readonly, unlike the const notification names beside them,
        /// so only those names can appear as switch case labels or attribute arguments.
        /// </summary>
        public static class States
        {
          public static readonly string IsOnline = "IsOnline";

          public static readonly string IsOffline = "IsOffline";
        }
      }

      public static class Request
      {
        public static class ConnectionDashboard
        {
          public static class SetConnectionDashboardState
          {
            // The notification's name as the components raise it (RaiseNotify("SetConnectionDashboardState", ...)).
            public static readonly string NotificationName = nameof(SetConnectionDashboardState);

            public static class Arguments
            {
              public static readonly string Active = "Active";

              public static readonly string Passive = "Passive";
            }
          }

          public static class ExplicitDeviceNotification
          {
            public static class SetExplicitDeviceNotification
            {
              public static class Arguments
              {
                public static readonly string Error = "Error";

                public static readonly string Warning = "Warning";

                public static readonly string Info = "Info";
              }
            }
          }
        }
      }
    }

    public static class ParameterName
    {
      /// <summary>
      /// These produce the same text as IsInitialized and FallbackIconMarkup in the top-level
      /// ParameterName class, so either path gives the same key.
      /// </summary>
      public const string IsInitialized = nameof (IsInitialized);
      public const string FallbackIconMarkup = nameof (FallbackIconMarkup);
    }
  }
}
