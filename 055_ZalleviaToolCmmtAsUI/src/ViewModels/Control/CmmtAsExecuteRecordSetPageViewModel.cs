/*
 * Adds a link from the execute record set page to the record table page in the parameterisation
 * area. The link is built after base initialisation has run and is then announced through property
 * change.
 */
using Zallevia.Tool.Drives.Localisation;
using Zallevia.Tool.Drives.UIBase.Helpers;
using Zallevia.Tool.Drives.UIBase.ViewModels.Control;

namespace Zallevia.Tool.CmmtAs.UI.ViewModels.Control
{
    public class CmmtAsExecuteRecordSetPageViewModel : ExecuteRecordSetPageViewModel
    {
        private LinkItem _recordTablePageLinkItem;

        public override LinkItem RecordTablePageLinkItem
        {
            // Stays null until InitialiseViewModel has run.
            get { return _recordTablePageLinkItem; }
        }

        protected override void InitialiseViewModel()
        {
            base.InitialiseViewModel();

            _recordTablePageLinkItem = new LinkItem(NavigationService, 
                "PARAMETERISATION", 
                "RecordTable", 
                Translation.ParameterisationAxisStringPageGotoRecordTableText);
            OnPropertyChanged(nameof(RecordTablePageLinkItem));
        }
    }
}
