using Zallevia.SuiteUI.Contract;
using System;

namespace Zallevia.Tool.Drives.UIBase.ToolViewService
{
    /// <summary>
    /// Defines all <see cref="ViewReference"/> constants.
    /// </summary>
    public class ViewReferences2
    {
        /// <summary>
        /// The ItemDetailSidebarView <see cref="Guid">GUID</see>
        /// </summary>
        public static readonly ViewReference ItemDetailSidebarView = new ViewReference(new Guid("{1071EDD1-17D5-46EE-904F-339F3BEE1C6D}"), ViewReferences.HostInstanceGuid);
    }
}
