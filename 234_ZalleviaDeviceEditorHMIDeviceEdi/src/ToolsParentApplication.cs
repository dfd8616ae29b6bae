using System;
using _3S.CoDeSys.Core;

namespace Zallevia.DeviceEditorHMI.DeviceEditor
{
    public static partial class Tools
    {
        /// <summary>
        /// The name of the application that holds the object (the first application above it in
        /// the project tree); empty when there is none.
        /// </summary>
        private static string GetParentAppName(int projectHandle, Guid objectGuid)
        {
            Guid applicationGuid = AP_Tools.FindParentObject(objectGuid, "_3S.CoDeSys.ApplicationObject.ApplicationObject", projectHandle);
            return applicationGuid == Guid.Empty
                ? string.Empty
                : SystemInstances.ObjectMgr.GetMetaObjectStub(projectHandle, applicationGuid).Name;
        }
    }
}
