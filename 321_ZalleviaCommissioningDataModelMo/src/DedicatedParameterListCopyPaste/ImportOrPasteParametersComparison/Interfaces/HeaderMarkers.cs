using System;
using System.Collections.Generic;
using Zallevia.Commissioning.Common.UI.WPF.Interfaces.Controls.ListGroupingBaseControl.Headers;

namespace Zallevia.Commissioning.DataModel.Modules.UI.WPF.DedicatedParameterListCopyPaste.ImportOrPasteParametersComparison.Interfaces
{
    // The import/paste compare control groups the entries below a second and a third header level and hides the rows of
    // collapsed groups; its header row view models carry these markers.

    /// <summary>A row that belongs to a second-level group of the compare list.</summary>
    public interface IsSecondHeaderContentMarker : IsHeaderContentMarker
    {
        /// <summary>The key of the second-level group; null when the row has none.</summary>
        IListGroupingControlHeader SecondHeader { get; }

        bool IsSecondExpanded { get; set; }
    }

    /// <summary>A row that belongs to a third-level group (inside a second-level group).</summary>
    public interface IsThirdHeaderContentMarker : IsSecondHeaderContentMarker
    {
        /// <summary>The key of the third-level group; null when the row has none.</summary>
        IListGroupingControlHeader ThirdHeader { get; }

        bool IsThirdExpanded { get; set; }
    }

    /// <summary>The header row of a second-level group.</summary>
    public interface IsSecondHeaderMarker : IsSecondHeaderContentMarker
    {
        event EventHandler SecondExpandedChanged;

        IEnumerable<IsHeaderContentMarker> ContentList { get; }

        /// <summary>Sets the expanded state without asking for fresh items.</summary>
        void SetIsSecondExpandedWithoutUpdate(bool isExpanded);
    }

    /// <summary>The header row of a third-level group.</summary>
    public interface IsThirdHeaderMarker : IsThirdHeaderContentMarker
    {
        event EventHandler ThirdExpandedChanged;

        IEnumerable<IsHeaderContentMarker> ContentList { get; }
    }
}
