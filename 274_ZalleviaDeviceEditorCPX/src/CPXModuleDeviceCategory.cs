/*
 * Registers the device category for CPX IO modules under the module type id from Constants, and
 * loads its large and small icons from resources embedded in this assembly.
 */
using System.Drawing;
using System.IO;
using System.Reflection;
using _3S.CoDeSys.Core.Components;
using _3S.CoDeSys.DeviceObject;
using System;

namespace Zallevia.DeviceEditorCPX
{
    [TypeGuid("{841E6A48-566F-4F74-B1B4-F34F46AB759A}")]
    internal class CPXModuleDeviceCategory : IDeviceCategory
    {
        #region IDeviceCategory Member
        public int Category => Constants.MODULE_TYPE_DEVICE;

        public System.Guid ParentDeviceCategory => System.Guid.Empty;

        string IDeviceCategory.Name => "CPX Modules";

        public string Description => "CPX IO Modules";

        public Icon LargeIcon => GetIconFromResource("Resources.Zallevia.CPXModules_large.ico");
        public Icon SmallIcon => GetIconFromResource("Resources.Zallevia.CPXModules_small.ico");

        public static Icon GetIconFromResource(string name)
        {
            // The name is prefixed with this type's namespace, so
            // "Resources.Zallevia.CPXModules_small.ico" becomes
            // "Zallevia.DeviceEditorCPX.Resources.Zallevia.CPXModules_small.ico". A missing
            // resource yields null rather than an exception, and each call builds a new Icon.
            Stream stream = Assembly.GetExecutingAssembly().GetManifestResourceStream(typeof(CPXModuleDeviceCategory).Namespace + "." + name);
            if(stream == null)
                return null;
            return new Icon(stream);
        }
        #endregion
    }
}
