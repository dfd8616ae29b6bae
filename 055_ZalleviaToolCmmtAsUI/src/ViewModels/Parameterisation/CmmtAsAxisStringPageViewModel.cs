/*
 * Builds the navigation links for the axis string page. After base initialisation it fills two
 * link categories, one with three drive-setting links and one with ten controller-function links.
 * It stores them and raises a change notification so the view picks them up. A separate keyed set
 * of links, LinkDictionary, is rebuilt on every read.
 */
using System.Collections.Generic;
using Zallevia.Tool.Drives.UIBase.Helpers;
using Zallevia.Tool.Drives.UIBase.ViewModels.Parameterisation;
using Zallevia.Tool.Drives.Localisation;

namespace Zallevia.Tool.CmmtAs.UI.ViewModels.Parameterisation
{
    /// <summary>
    /// Defines the view model for the AxisStringPage.
    /// </summary>
    public class CmmtAsAxisStringPageViewModel : AxisStringPageViewModel
    {
        /// <summary>
        /// Null until InitialiseViewModel has run, so LinkCategories returns null before then.
        /// </summary>
        private List<LinkCategory> _linkCategories;

        /// <summary>
        /// Initialises the view model.
        /// </summary>
        protected override void InitialiseViewModel()
        {
            // Base initialisation runs first. Whatever it sets up, LinkCategories reads only this
            // class's field, so the list built below is what the property returns.
            base.InitialiseViewModel();

            // Despite its name, this list ends up holding both categories in the order they are
            // added: drive settings first, controller functions second.
            var categoryDriveSettings = new List<LinkCategory>();
            var commandsDriveSettings = new List<LinkItem>();
            commandsDriveSettings.Add(new LinkItem(NavigationService, "PARAMETERISATION", "Motor", Translation.ParameterisationAxisStringPageGotoMotorText));
            commandsDriveSettings.Add(new LinkItem(NavigationService, "PARAMETERISATION", "Gearbox", Translation.ParameterisationAxisStringPageGotoGearboxText));
            commandsDriveSettings.Add(new LinkItem(NavigationService, "PARAMETERISATION", "Axis", Translation.ParameterisationAxisStringPageGotoAxisText));
            categoryDriveSettings.Add(new LinkCategory(commandsDriveSettings, Translation.ParameterisationAxisStringPageDriveSettingsText));

            // Ten links, kept in the category in the order they are added.
            var commandsControllerFunctions = new List<LinkItem>();
            commandsControllerFunctions.Add(new LinkItem(NavigationService, "PARAMETERISATION", "RecordTable", Translation.ParameterisationAxisStringPageGotoRecordTableText));
            commandsControllerFunctions.Add(new LinkItem(NavigationService, "PARAMETERISATION", "MonitoringFunctions", Translation.ParameterisationAxisStringPageGotoMonitoringFunctionsText));
            commandsControllerFunctions.Add(new LinkItem(NavigationService, "PARAMETERISATION", "ClosedLoop", Translation.ParameterisationAxisStringPageGotoClosedLoopText));
            commandsControllerFunctions.Add(new LinkItem(NavigationService, "PARAMETERISATION", "Autotuning", Translation.ParameterisationAxisStringPageGotoAutotuningText));
            commandsControllerFunctions.Add(new LinkItem(NavigationService, "PARAMETERISATION", "VibrationCompensation", Translation.ParameterisationAxisStringPageGotoVibrationCompensationText));
            commandsControllerFunctions.Add(new LinkItem(NavigationService, "PARAMETERISATION", "FeedForwardControl", Translation.ParameterisationAxisStringPageGotoFeedForwardControlText));
            commandsControllerFunctions.Add(new LinkItem(NavigationService, "PARAMETERISATION", "CamController", Translation.ParameterisationAxisStringPageGotoCamControllerText));
            commandsControllerFunctions.Add(new LinkItem(NavigationService, "PARAMETERISATION", "TouchProbeMain", Translation.ParameterisationAxisStringPageGotoTouchProbeMainText));
            commandsControllerFunctions.Add(new LinkItem(NavigationService, "PARAMETERISATION", "MasterSlave", Translation.ParameterisationAxisStringPageGotoFlyingSawText));
            commandsControllerFunctions.Add(new LinkItem(NavigationService, "PARAMETERISATION", "JogMode", Translation.ParameterisationAxisStringPageGotoJogModeText));
            categoryDriveSettings.Add(new LinkCategory(commandsControllerFunctions, Translation.ParameterisationAxisStringPageControllerFunctionsText));

            // Assigned only after both categories are complete, so LinkCategories never hands out
            // a half-built list.
            _linkCategories = categoryDriveSettings;

            // LinkCategories has no setter, so this event is the only way bound views learn that
            // the field has changed.
            OnPropertyChanged(nameof(LinkCategories));
        }

        protected override Dictionary<string, LinkItem> LinkDictionary
        {
            get
            {
                // Builds a new dictionary and new LinkItems on every read, so changes made to a
                // returned dictionary are lost on the next read. The keys must stay distinct,
                // because a repeated key in this initialiser throws ArgumentException each time
                // the property is read. The three controller keys open the same ClosedLoop page
                // and differ only in the ClosedLoopKey pair they pass.
                return new Dictionary<string, LinkItem>
                {
                    {"PositionController", new LinkItem(NavigationService, "PARAMETERISATION", "ClosedLoop", string.Empty, new KeyValuePair<string, string>("ClosedLoopKey", "PositionController"))},
                    {"VelocityController", new LinkItem(NavigationService, "PARAMETERISATION", "ClosedLoop", string.Empty, new KeyValuePair<string, string>("ClosedLoopKey", "VelocityController"))},
                    {"CurrentController", new LinkItem(NavigationService, "PARAMETERISATION", "ClosedLoop", string.Empty, new KeyValuePair<string, string>("ClosedLoopKey", "CurrentController"))},
                    {"Motor", new LinkItem(NavigationService, "PARAMETERISATION", "Motor", string.Empty)}, 
                    {"Encoder", new LinkItem(NavigationService, "PARAMETERISATION", "EncoderInterface", string.Empty)}, 
                    {"FeedForward", new LinkItem(NavigationService, "PARAMETERISATION", "FeedForwardControl", string.Empty)}
                };
            }
        }

        public override List<LinkCategory> LinkCategories
        {
            get { return _linkCategories; }
        }
    }
}
