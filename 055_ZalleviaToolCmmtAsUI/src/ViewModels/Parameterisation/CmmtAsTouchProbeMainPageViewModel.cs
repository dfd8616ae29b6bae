/*
 * Builds the navigation links for the touch probe main page once base initialisation has run. The
 * result is one category, titled with the touch probe page text, holding two links to the
 * TouchProbe0 and TouchProbe1 targets in the PARAMETERISATION section. The list is stored in a
 * field and announced through PropertyChanged. LinkCategories returns that field, so it is null
 * until InitialiseViewModel has run.
 */
using System.Collections.Generic;
using Zallevia.Tool.Drives.Localisation;
using Zallevia.Tool.Drives.UIBase.Helpers;
using Zallevia.Tool.Drives.UIBase.ViewModels.Parameterisation;

namespace Zallevia.Tool.CmmtAs.UI.ViewModels.Parameterisation
{
    /// <summary>
    ///     Application Model for touchProbeMain page functionalities
    /// </summary>
    public class CmmtAsTouchProbeMainPageViewModel : TouchProbeMainPageViewModel
    {
        #region LinkCategories

        private List<LinkCategory> _linkCategories;

        protected override void InitialiseViewModel()
        {
            base.InitialiseViewModel();

            List<LinkCategory> linkCategories = new List<LinkCategory>();

            // The order of the two items here is the order in which the links are listed.
            List<LinkItem> linkItemsTouchProbes = new List<LinkItem>
            {
                new LinkItem(NavigationService, "PARAMETERISATION", "TouchProbe0",
                    Translation.ParameterisationTouchProbeMainPageGotoTouchProbe0Text),
                new LinkItem(NavigationService, "PARAMETERISATION", "TouchProbe1",
                    Translation.ParameterisationTouchProbeMainPageGotoTouchProbe1Text),
            };
            linkCategories.Add(new LinkCategory(linkItemsTouchProbes,
                Translation.ParameterisationTouchProbePageText));

            // The list is filled completely before it is assigned and announced, so a binding
            // never sees a partly built category list.
            _linkCategories = linkCategories;
            OnPropertyChanged(nameof(LinkCategories));
        }


        public override List<LinkCategory> LinkCategories => _linkCategories;

        #endregion
    }
}
