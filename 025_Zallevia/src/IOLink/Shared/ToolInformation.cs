/*
 * Holds two fixed GUIDs naming the IO-Link device tool and services tool; the manifest uses
 * ServicesToolGuid.
 */
namespace Zallevia.IOLink.Shared
{
    using System;

    public static class ToolInformation
    {
        public static Guid DeviceToolGuid = new Guid("{82CE4C78-7917-48BD-B801-DE912786D1B4}");
        public static Guid ServicesToolGuid = new Guid("{C996F910-6F64-464E-914E-3ACCEABEBAF9}");
    }
}
