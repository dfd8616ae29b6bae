/*
 * Builds a tabbed axis-parameters page with three tabs (kinematic, wrist and auxiliary axes), each
 * hosting an AxisLinkPanel that receives a configuration holding a data-source variable name and
 * an optional counter-offset variable name. Tab visibility follows global variables: InitSP
 * subscribes one shared handler to the three axis counts and the handling type, then applies
 * visibility once. Later changes to those variables re-run the same visibility check. CleanupSP
 * detaches the same four handlers before base cleanup, so InitSP and CleanupSP must be called in
 * pairs.
 */
namespace Zallevia.TORNETOR.PlugInImplementation.CMXR.Panels
{
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;

    using Zallevia.EditorSDK.Forms;
    using Zallevia.TORNETOR.PlugInBase.Drives.Forms;
    using Zallevia.TORNETOR.PlugInImplementation.CMXR.Controls;
    

    /// <summary>
    /// Carries two variable names to an axis-link page; both are set only in the constructor and
    /// exposed read-only, so a configuration cannot change after a page is created.
    /// </summary>
    public class AxisLinkPanelConfiguration : DrivesMainPageConfiguration
    {
        #region Fields

        private string dataSource;

        public string DataSource
        {
            get { return this.dataSource; }
        }

        /// <summary>
        /// May be null; the kinematic-axes tab is built without an offset variable, while the wrist
        /// and auxiliary tabs pass one.
        /// </summary>
        private string counterOffsetVar;

        public string CounterOffsetVar
        {
            get { return this.counterOffsetVar; }
        }
        #endregion
        #region Constructors


        public AxisLinkPanelConfiguration(string dataSource, string counterOffsetVar)
        {
            this.dataSource = dataSource;
            this.counterOffsetVar = counterOffsetVar;
        }

        #endregion


    }

    /// <summary>
    /// Configuration for the auxiliary axes link page.
    /// </summary>
    public class AuxiliaryAxisLinkPanelConfiguration : AxisLinkPanelConfiguration
    {
        #region Constructors


        /// <summary>
        /// Adds no members and passes both arguments straight to the base, so its runtime type is
        /// the only thing separating it from the kinematic and wrist configurations.
        /// </summary>
        public AuxiliaryAxisLinkPanelConfiguration(string dataSource, string counterOffsetVar)
            : base(dataSource, counterOffsetVar)
        {

        }

        #endregion
    }

    /// <summary>
    /// Page for setting axis link and offset for CMXR.
    /// </summary>
    public class AxisParametersPanel : TabableDrivesMainPage
    {
        #region Fields

        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private Container components = null;

        /// <summary>
        /// The page references are kept so UpdateTabsVisibility can show or hide each tab after
        /// construction.
        /// </summary>
        private TabablePage mainAxesPage;
        private TabablePage wristAxesPage;
        private TabablePage auxiliaryAxesPage;
        #endregion

        #region Constructors and destructor

        /// <summary>
        /// Initializes a new instance of the <see cref="AxisParametersPanel"/> class. 
        /// </summary>
        public AxisParametersPanel()
        {
            // Required designer initialization
            this.InitializeComponent();

            // The tab order follows the call order: kinematic, then wrist, then auxiliary.
            mainAxesPage = AddTabPage("AxisLink_KinematicAxes", typeof(AxisLinkPanel), new AxisLinkPanelConfiguration(Constants.Params.Cmxr.AxisLink.MainAxes.Fullname, null));

            wristAxesPage = AddTabPage("AxisLink_WristAxes", typeof(AxisLinkPanel), new AxisLinkPanelConfiguration(Constants.Params.Cmxr.AxisLink.WristAxes.Fullname, Constants.Params.Runtime.Gui.WristAxisOffset.Fullname));
            
            auxiliaryAxesPage = AddTabPage("AxisLink_AuxiliaryAxes", typeof(AxisLinkPanel), new AuxiliaryAxisLinkPanelConfiguration(Constants.Params.Cmxr.AxisLink.AuxiliaryAxes.Fullname, Constants.Params.Runtime.Gui.AuxiliaryAxisOffset.Fullname));
        }

        #endregion

        #region Disposal

        /// <summary>
        ///  Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        #endregion

        protected override void InitSP()
        {
            base.InitSP();

            // The three counts share one handler because any count change means re-checking all
            // three tabs.
            ServiceProvider.GlobalVariables[Constants.Params.Cmxr.Handling.KinematicAxesCount.Fullname].ValueChanged += AxesCount_ValueChanged;
            ServiceProvider.GlobalVariables[Constants.Params.Cmxr.Handling.WristAxesCount.Fullname].ValueChanged += AxesCount_ValueChanged;
            ServiceProvider.GlobalVariables[Constants.Params.Cmxr.Handling.AuxiliaryAxesCount.Fullname].ValueChanged += AxesCount_ValueChanged;
            ServiceProvider.GlobalVariables[Constants.Params.Cmxr.Handling.HandlingType.Fullname].ValueChanged += HandlingType_ValueChanged;

            // Applied once here because the handlers only react to later changes, not to the
            // values already present.
            UpdateTabsVisibility();
        }

        protected override void CleanupSP()
        {
            // Removes exactly the four subscriptions made in InitSP; if one were left attached,
            // that global variable would keep calling into this page after cleanup.
            ServiceProvider.GlobalVariables[Constants.Params.Cmxr.Handling.KinematicAxesCount.Fullname].ValueChanged -= AxesCount_ValueChanged;
            ServiceProvider.GlobalVariables[Constants.Params.Cmxr.Handling.WristAxesCount.Fullname].ValueChanged -= AxesCount_ValueChanged;
            ServiceProvider.GlobalVariables[Constants.Params.Cmxr.Handling.AuxiliaryAxesCount.Fullname].ValueChanged -= AxesCount_ValueChanged;
            ServiceProvider.GlobalVariables[Constants.Params.Cmxr.Handling.HandlingType.Fullname].ValueChanged -= HandlingType_ValueChanged;


            base.CleanupSP();
        }

        #region Component Designer generated code

        /// <summary>
        ///  Required method for Designer support - do not modify 
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();

        }

        #endregion

        private void UpdateTabsVisibility()
        {
            Constants.Enums.HandlingType handlingType = Constants.Params.Cmxr.Handling.HandlingType.GetValue(ServiceProvider);
            // False only for the Interpolated handling type; in that mode the wrist and auxiliary
            // tabs stay hidden whatever their counts are.
            Boolean visible = handlingType != Constants.Enums.HandlingType.Interpolated;

            // The kinematic tab ignores the handling type and uses a non-zero test rather than
            // greater than zero, unlike the other two tabs.
            mainAxesPage.Visible = Constants.Params.Cmxr.Handling.KinematicAxesCount.GetValue(ServiceProvider) != 0;
            // Example: wrist count 2 with a non-interpolated type shows this tab; the same count
            // with Interpolated hides it, and a count of 0 hides it in either mode.
            wristAxesPage.Visible = Constants.Params.Cmxr.Handling.WristAxesCount.GetValue(ServiceProvider) > 0 && visible;
            auxiliaryAxesPage.Visible = Constants.Params.Cmxr.Handling.AuxiliaryAxesCount.GetValue(ServiceProvider) > 0 && visible;
        }

        private void AxesCount_ValueChanged(Object sender, EventArgs e)
        {
            UpdateTabsVisibility();
        }

        private void HandlingType_ValueChanged(Object sender, EventArgs e)
        {
            UpdateTabsVisibility();
        }
    }
}
