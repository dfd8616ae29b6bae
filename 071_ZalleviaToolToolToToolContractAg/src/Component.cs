/*
 * Groups the string keys that components exchange. These are parameter names copied from the
 * top-level ParameterName class, and notification names with the state and argument values they
 * allow. Values built with nameof equal their identifier, and the two online-state notification
 * names are written as literals that match their field names. The fields are static readonly
 * rather than const, so they are read at run time and cannot appear in switch case labels or
 * attribute arguments.
 */
namespace Zallevia.Tool.ToolToToolContractAgreements
{
    public static class Component
    {
        public static class ParameterName
        {
            /// <summary>
            /// Takes its value from the top-level ParameterName, so this name and that one always
            /// hold the same string.
            /// </summary>
            public static readonly string IsInitialized = ToolToToolContractAgreements.ParameterName.IsInitialized;
            public static readonly string FallbackIconMarkup = ToolToToolContractAgreements.ParameterName.FallbackIconMarkup;
        }

        public static class Notification
        {
            public static class ApSystem
            {
                /// <summary>
                /// Written as a literal rather than with nameof, so renaming the field leaves the
                /// string unchanged.
                /// </summary>
                public static readonly string ApSystemOnlineStateRequest = "ApSystemOnlineStateRequest";
                public static readonly string ApSystemOnlineStateChanged = "ApSystemOnlineStateChanged";

                public static class States
                {
                    /// <summary>
                    /// Each state equals its own field name; for example, IsOnline holds
                    /// "IsOnline".
                    /// </summary>
                    public static readonly string IsOnline = nameof(IsOnline);
                    public static readonly string IsOffline = nameof(IsOffline);
                }

            }

            public static class Request
            {

                public static class ConnectionDashboard
                {
                    public static class SetConnectionDashboardState
                    {
                        public static class Arguments
                        {
                            /// <summary>
                            /// Like all nameof values here, these strings match their identifiers
                            /// exactly, including letter case, so Active is "Active".
                            /// </summary>
                            public static readonly string Active = nameof(Active);
                            public static readonly string Passive = nameof(Passive);
                        }
                    }
                    public static class ExplicitDeviceNotification
                    {
                        public static class SetExplicitDeviceNotification
                        {
                            public static class Arguments
                            {
                                /// <summary>
                                /// The three levels are plain strings with no numeric order;
                                /// compare ParameterValue.OverrideNotificationStatus, which gives
                                /// its levels ints.
                                /// </summary>
                                public static readonly string Error = nameof(Error);
                                public static readonly string Warning = nameof(Warning);
                                public static readonly string Info = nameof(Info);
                            }
                        }
                    }
                }
            }
        }
    }
}
