/*
 * Publishes two fixed GUIDs as public static fields, DeviceToolGuid and ServicesToolGuid.
 */
namespace Zallevia.IOLink.Shared
{
    public static class ToolInformation
    {
        public static System.Guid DeviceToolGuid = new System.Guid("{82CE4C78-7917-48BD-B801-DE912786D1B4}");
        public static System.Guid ServicesToolGuid = new System.Guid("{C996F910-6F64-464E-914E-3ACCEABEBAF9}");
    }
}
