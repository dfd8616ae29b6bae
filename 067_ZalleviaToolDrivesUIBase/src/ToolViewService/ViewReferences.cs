using System;
using Zallevia.SuiteUI.Contract;

namespace Zallevia.Tool.Drives.UIBase.ToolViewService
{
    /// <summary>
    /// Defines all <see cref="ViewReference"/> constants.
    /// </summary>
    public class ViewReferences
    {
        #region ViewReferneces

        /// <summary>
        /// The HostInstance guid
        /// </summary>
        public static readonly Guid HostInstanceGuid = new Guid("6D8312F6-E1D0-411B-BB03-308B4C7B9906");

        /// <summary>
        /// The NavigationView <see cref="Guid">GUID</see>
        /// </summary>
        public static readonly ViewReference NavigationView = new ViewReference(new Guid("759632BB-A5E1-4688-8930-EBB79D5902ED"), HostInstanceGuid);

        /// <summary>
        /// The RealTimeValuesView <see cref="Guid">GUID</see>
        /// </summary>
        public static readonly ViewReference RealTimeValuesView = new ViewReference(new Guid("B5915333-C199-4704-BB7E-E6EC429AF2AB"), HostInstanceGuid);

        /// <summary>
        /// The TraceConfigurationView <see cref="Guid">GUID</see>
        /// </summary>
        public static readonly ViewReference TraceConfigurationView = new ViewReference(new Guid("A375411B-10C1-4FDB-B13F-CB91FC9E51BD"), HostInstanceGuid);

        /// <summary>
        /// The TraceRecordView <see cref="Guid">GUID</see>
        /// </summary>
        public static readonly ViewReference TraceRecordView = new ViewReference(new Guid("A7E0E89A-CEC3-4F34-ACA6-64FBD079D876"), HostInstanceGuid);

        /// <summary>
        /// The TraceRecordHeaderView <see cref="Guid">GUID</see>
        /// </summary>
        public static readonly ViewReference TraceRecordHeaderView = new ViewReference(new Guid("1CD9CCD3-D5B5-4CAE-A698-28CC0D776318"), HostInstanceGuid);

        /// <summary>
        /// The EditPathView <see cref="Guid">GUID</see>
        /// </summary>
        public static readonly ViewReference EditPathView = new ViewReference(new Guid("277BD033-D4B7-4871-8E5A-C21220DAAF6A"), HostInstanceGuid);
        
        #endregion
    }
}
