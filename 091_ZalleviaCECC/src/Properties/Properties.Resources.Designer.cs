namespace Zallevia.CECC.Properties
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0"), global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class Resources
    {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources()
        {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Zallevia.CECC.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }

        internal static string CreateUSBFilesFinished
        {
            get
            {
                return ResourceManager.GetString("CreateUSBFilesFinished", resourceCulture);
            }
        }

        internal static string DeviceTypeNotProgrammable
        {
            get
            {
                return ResourceManager.GetString("DeviceTypeNotProgrammable", resourceCulture);
            }
        }

        internal static string Error
        {
            get
            {
                return ResourceManager.GetString("Error", resourceCulture);
            }
        }

        internal static string IgnoreFilename
        {
            get
            {
                return ResourceManager.GetString("IgnoreFilename", resourceCulture);
            }
        }

        internal static string NoStandardLibraryInstalled
        {
            get
            {
                return ResourceManager.GetString("NoStandardLibraryInstalled", resourceCulture);
            }
        }

        internal static string ProjectAlreadyExists
        {
            get
            {
                return ResourceManager.GetString("ProjectAlreadyExists", resourceCulture);
            }
        }

        internal static string QueryGenerateCode
        {
            get
            {
                return ResourceManager.GetString("QueryGenerateCode", resourceCulture);
            }
        }

        internal static string QuerySafeReferenceContextOffline
        {
            get
            {
                return ResourceManager.GetString("QuerySafeReferenceContextOffline", resourceCulture);
            }
        }

        internal static string UnableToCreateProjectWizard
        {
            get
            {
                return ResourceManager.GetString("UnableToCreateProjectWizard", resourceCulture);
            }
        }

        internal static string USBFilesCommandDescription
        {
            get
            {
                return ResourceManager.GetString("USBFilesCommandDescription", resourceCulture);
            }
        }

        internal static string USBFilesCommandName
        {
            get
            {
                return ResourceManager.GetString("USBFilesCommandName", resourceCulture);
            }
        }

        internal static string USBTargetFolderSelection
        {
            get
            {
                return ResourceManager.GetString("USBTargetFolderSelection", resourceCulture);
            }
        }

        internal static string WizardTitle
        {
            get
            {
                return ResourceManager.GetString("WizardTitle", resourceCulture);
            }
        }
    }
}
