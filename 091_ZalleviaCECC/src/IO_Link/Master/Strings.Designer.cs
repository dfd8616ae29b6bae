namespace Zallevia.CECC.IO_Link.Master {
    using System;


    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Strings {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Strings() {
        }

        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Zallevia.CECC.IO_Link.Master.Strings", typeof(Strings).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Scanning replaces the IO-Link devices configured below the IO-Link master. Do you want to scan?.
        /// </summary>
        internal static string ScanQuestion {
            get {
                return ResourceManager.GetString("ScanQuestion", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The IO-Link service can only be sent while the application is logged in..
        /// </summary>
        internal static string NoDownload {
            get {
                return ResourceManager.GetString("NoDownload", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The parameter server data could not be stored..
        /// </summary>
        internal static string StoreFailed {
            get {
                return ResourceManager.GetString("StoreFailed", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Connection to the IO-Link master failed: .
        /// </summary>
        internal static string ConnectionError {
            get {
                return ResourceManager.GetString("ConnectionError", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The IO-Link master stayed busy after {0} retries..
        /// </summary>
        internal static string TooManyRetries {
            get {
                return ResourceManager.GetString("TooManyRetries", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The IO-Link port is not active..
        /// </summary>
        internal static string NotActive {
            get {
                return ResourceManager.GetString("NotActive", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The serial number of the IO-Link device could not be read..
        /// </summary>
        internal static string FailedToReadSerial {
            get {
                return ResourceManager.GetString("FailedToReadSerial", resourceCulture);
            }
        }
    }
}
