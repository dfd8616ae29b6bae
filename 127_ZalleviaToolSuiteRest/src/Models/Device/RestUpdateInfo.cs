/*
 * Adds no behaviour to the core update info: each constructor passes a document info or a cloud
 * update info straight to the base.
 */
using Zallevia.CoDeSys.Contract.Update;
using Zallevia.Cloud.Interfaces;
using Zallevia.ToolSuite.Core.Managers.Updating;

namespace Zallevia.ToolSuite.Rest.Models.Device
{
    internal class RestUpdateInfo : Core.Managers.Updating.UpdateInfo
    {
        public RestUpdateInfo(DocumentInfo downloadInfo) : base(downloadInfo)
        {
        }

        public RestUpdateInfo(Cloud.Interfaces.UpdateInfo info) : base(info)
        {
        }
    }
}
