namespace Zallevia.CoDeSys.Management.Properties {
    using System;


    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }

        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Zallevia.CoDeSys.Management.Properties.Resources", typeof(Resources).Assembly);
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
        ///   Looks up a localized string similar to Zallevia.
        /// </summary>
        internal static string CommandCategoryText {
            get {
                return ResourceManager.GetString("CommandCategoryText", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Commands for Zallevia controllers.
        /// </summary>
        internal static string CommandCategoryDescription {
            get {
                return ResourceManager.GetString("CommandCategoryDescription", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Network properties....
        /// </summary>
        internal static string NetworkPropertiesName {
            get {
                return ResourceManager.GetString("NetworkPropertiesName", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Shows and changes the host name and the IP settings of the selected controller.
        /// </summary>
        internal static string NetworkPropertiesDescription {
            get {
                return ResourceManager.GetString("NetworkPropertiesDescription", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Network properties of the controller.
        /// </summary>
        internal static string NetworkPropertiesToolTipText {
            get {
                return ResourceManager.GetString("NetworkPropertiesToolTipText", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Firmware download....
        /// </summary>
        internal static string FWDownloadName {
            get {
                return ResourceManager.GetString("FWDownloadName", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Downloads a firmware to the selected controller.
        /// </summary>
        internal static string FWDownloadDescription {
            get {
                return ResourceManager.GetString("FWDownloadDescription", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Firmware download to the controller.
        /// </summary>
        internal static string FWDownloadToolTipText {
            get {
                return ResourceManager.GetString("FWDownloadToolTipText", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to '{0}' is not a valid host name: letters, digits, '_' and '-', at most 32 characters, not starting or ending with '-'..
        /// </summary>
        internal static string InvalidName {
            get {
                return ResourceManager.GetString("InvalidName", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The connection to the controller failed..
        /// </summary>
        internal static string PLCShellError_DeviceConnectionFailed {
            get {
                return ResourceManager.GetString("PLCShellError_DeviceConnectionFailed", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The controller is not connected..
        /// </summary>
        internal static string PLCShellError_DeviceNotConnected {
            get {
                return ResourceManager.GetString("PLCShellError_DeviceNotConnected", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to A PLC shell request to the controller is still running..
        /// </summary>
        internal static string PLCShellError_RequestPending {
            get {
                return ResourceManager.GetString("PLCShellError_RequestPending", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The PLC shell command '{0}' failed..
        /// </summary>
        internal static string PLCShellError_CommandFailed {
            get {
                return ResourceManager.GetString("PLCShellError_CommandFailed", resourceCulture);
            }
        }
    }
}
