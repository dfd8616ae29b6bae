/*
 * Abstract header row that adds a second header to the base row and passes the first header and
 * the content on unchanged.
 */
using Zallevia.Commissioning.Common.UI.WPF.Controls.ListGroupingBaseControl.ViewModels;
using Zallevia.Commissioning.Common.UI.WPF.Interfaces.Controls.ListGroupingBaseControl.Headers;
using Zallevia.Commissioning.DataModel.Modules.UI.WPF.DedicatedParameterListCopyPaste.ImportOrPasteParametersComparison.Interfaces;
using System.Collections.Generic;


namespace Zallevia.Commissioning.DataModel.Modules.UI.WPF.DedicatedParameterListCopyPaste.ImportOrPasteParametersComparison.ViewModels
{
    public abstract class ListGroupingControlSecondHeaderRowViewModelBase : ListGroupingControlHeaderRowViewModelBase
    {
        protected ListGroupingControlSecondHeaderRowViewModelBase(IListGroupingControlHeader header, IListGroupingControlHeader secondHeader, IEnumerable<IsSecondHeaderContentMarker> content) : base(header, content)
        {
            // Stored as given and may be null; the derived row responds to null by starting
            // second-expanded.
            SecondHeader = secondHeader;
        }

        public IListGroupingControlHeader SecondHeader { get; }
    }
}
