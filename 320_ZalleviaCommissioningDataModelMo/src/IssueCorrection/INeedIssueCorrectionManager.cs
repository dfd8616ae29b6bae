using System;
using System.Diagnostics.CodeAnalysis;

namespace Zallevia.Commissioning.DataModel.Modules.Interfaces.IssueCorrection
{
    [SuppressMessage("Style", "IDE1006:Naming.Styles", Justification = "OrgModelManager must stay as it is for compatability reasons")]
    public interface INeedIssueCorrectionManager
    {
        /// <summary>
        /// DI property that is injected by the OrgModelManager after they were created.
        /// </summary>
        Func<IIssueCorrectionManager> IssueCorrectionManager { get; set; }
    }
}
