/*
 * Gives the cam controller page one link category with two links, CamSwitch0 and CamSwitch1. The
 * category is built after base initialisation and published through LinkCategories with a change
 * notification.
 */
using System.Collections.Generic;
using Zallevia.Tool.Drives.UIBase.ViewModels.Parameterisation;
using Zallevia.Tool.Drives.UIBase.Helpers;
using Zallevia.Tool.Drives.Localisation;

namespace Zallevia.Tool.CmmtAs.UI.ViewModels.Parameterisation
{
    /// <summary>
    /// Defines the view model for the CamControllerPage.
    /// </summary>
    public class CmmtAsCamControllerPageViewModel : CamControllerPageViewModel
    {
        #region LinkCategories
        /// <summary>
        /// Initialises the view model.
        /// </summary>
        protected override void InitialiseViewModel()
        {
            base.InitialiseViewModel();

            var categoryCamController = new List<LinkCategory>();
            var commandsCamController = new List<LinkItem>();
            commandsCamController.Add(new LinkItem(NavigationService, "PARAMETERISATION", "CamSwitch0", Translation.ParameterisationCamControllerPageGotoCamSwitch0Text));
            commandsCamController.Add(new LinkItem(NavigationService, "PARAMETERISATION", "CamSwitch1", Translation.ParameterisationCamControllerPageGotoCamSwitch1Text));
            categoryCamController.Add(new LinkCategory(commandsCamController, Translation.ParameterisationCamControllerPageText));

            // LinkCategories returns only this field, so this list replaces whatever the base
            // class offers. The notification below is needed because the property has no setter.
            _linkCategories = categoryCamController;

            OnPropertyChanged(nameof(LinkCategories));
        }

        /// <summary>
        /// Stays null until InitialiseViewModel has run.
        /// </summary>
        private List<LinkCategory> _linkCategories;

        public override List<LinkCategory> LinkCategories
        {
            get { return _linkCategories; }
        }
        #endregion
    }
}
