using System;
using System.Collections.Generic;
using Zallevia.Common.Contract.IO;
using Zallevia.ComponentData.Contract.Device;
using Zallevia.ComponentData.Device;

namespace Zallevia.FunctionTool.APServices.Repository
{
    /// <summary>
    /// An AP device description (APDD) of the repository: installed locally it can be saved and uninstalled.
    /// </summary>
    public class ApDeviceDescription : DeviceDescription
    {
        public ApDeviceDescription()
        {
        }

        public ApDeviceDescription(Guid id)
            : base(id)
        {
        }

        public static ApDeviceDescription Create(DeviceDescriptionData data, Dictionary<object, object> importCache = null,
            Func<Zallevia.ComponentData.Contract.ItemData, Guid> idOverrideFunc = null)
        {
            var result = new ApDeviceDescription();
            result.ImportData(data, importCache, idOverrideFunc);
            return result;
        }

        /// <summary>
        /// The node the description belongs to.
        /// </summary>
        public ApNode Node { get; set; }

        /// <summary>
        /// The module codes the description is for.
        /// </summary>
        public IReadOnlyCollection<uint> ModuleCodes { get; set; }

        /// <summary>
        /// The APDD file the description was read from.
        /// </summary>
        public IFileInfo File { get; set; }

        public bool CanSave => IsLocal;

        public bool CanDelete => IsLocal;
    }
}
