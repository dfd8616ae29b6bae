/*
 * Provides an internal ExecuteRecordSetPageViewModel subclass. Its only override, the record table
 * link item, is never assigned.
 */
using Zallevia.Tool.Drives.UIBase.Helpers;
using Zallevia.Tool.Drives.UIBase.ViewModels.Control;

namespace Zallevia.Tool.Drives.UIBase.Views.Control
{
    internal class DesignerExecuteRecordSetPageViewModel : ExecuteRecordSetPageViewModel
    {
        /// <inheritdoc />
        public override LinkItem RecordTablePageLinkItem { get; }
    }
}
