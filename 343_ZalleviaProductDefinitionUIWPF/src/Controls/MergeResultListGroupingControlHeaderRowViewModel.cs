/*
 * Two header-row view models, one with a context menu and one without, that implement
 * IMergeResult. Code that reads merge flags can therefore handle header rows the same way as data
 * rows. Each flag is a constant false, so a header row never reports a conflict or any presence or
 * absence in the highest-priority definition.
 */
using System.Collections.Generic;
using Zallevia.Commissioning.Common.UI.WPF.Controls.ListGroupingBaseControl.Headers;
using Zallevia.Commissioning.Common.UI.WPF.Controls.ListGroupingBaseControl.ViewModels;
using Zallevia.Commissioning.Common.UI.WPF.Interfaces.Controls.ListGroupingBaseControl.Headers;
using Zallevia.ProductDefinition.Interfaces;

namespace Zallevia.ProductDefinition.UI.WPF.Controls
{
    public class MergeResultContextMenuListGroupingControlHeaderRowViewModel : ContextMenuListGroupingControlHeaderRowViewModel, IMergeResult
    {
        public MergeResultContextMenuListGroupingControlHeaderRowViewModel(IListGroupingControlHeader header, IEnumerable<IsHeaderContentMarker> content) : base(header, content)
        {
        }

        /// <summary>
        /// These are fixed values and are not derived from the header or its content rows.
        /// </summary>
        public bool HasConflict => false;

        public bool IsOnlyInHighestPriorityDefinition => false;

        public bool IsNotInHighestPriorityDefinition => false;
    }

    public class MergeResultListGroupingControlHeaderRowViewModel : ListGroupingControlHeaderRowViewModel, IMergeResult
    {
        public MergeResultListGroupingControlHeaderRowViewModel(IListGroupingControlHeader header, IEnumerable<IsHeaderContentMarker> content) : base(header, content)
        {
        }

        /// <summary>
        /// Same constant flags as the context-menu variant, so both header kinds report
        /// identically.
        /// </summary>
        public bool HasConflict => false;

        public bool IsOnlyInHighestPriorityDefinition => false;

        public bool IsNotInHighestPriorityDefinition => false;
    }
}
