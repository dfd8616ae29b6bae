/*
 * Adds no behaviour to the core update info: each constructor passes a document info or a cloud
 * update info straight to the base.
 */
using Zallevia.Cloud.Interfaces;
using Zallevia.ToolSuite.Core.Managers.Updating;

namespace Zallevia.ToolSuite.Rest.Models.Device
{
    internal class RestScanExtensionInfo : Core.Managers.Updating.UpdateInfo
    {
        public RestScanExtensionInfo(DocumentInfo downloadInfo) : base(downloadInfo)
        {
        }

        public RestScanExtensionInfo(Cloud.Interfaces.UpdateInfo info) : base(info)
        {
        }
    }
}
