/*
 * Hosts the digital input settings as four tab pages: common, cam, path program and assignments.
 * The cam and path program tabs are shown only while their operation mode is marked as used.
 * InitSP adds the tabs and subscribes to three parameter change events, and CleanupSP removes
 * those subscriptions. Each event, and each selection of this page, re-evaluates tab visibility
 * through UpdateTabPages.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Zallevia.Common.Translation;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Forms;
using Zallevia.EditorSDK.Forms.Grid;
using Zallevia.TORNETOR.PlugInBase.Drives.Communication;
using Zallevia.TORNETOR.PlugInBase.Drives.ConfigurationWizard;
using Zallevia.TORNETOR.PlugInBase.Drives.FHPPPlusEditor;
using Zallevia.TORNETOR.PlugInBase.Drives.Forms;
using Zallevia.TORNETOR.PlugInBase.Drives.UI;
using Zallevia.TORNETOR.PlugInBase.Drives.UI.MessageBox;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.RMS_Types;
using static Zallevia.TORNETOR.PlugInImplementation.CmmpAs.CMMPASVarsT;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Panels.Controller.Interface.IO
{
	public class DigitalInputsPanel : TabableCmmpAsMainPage
	{
        #region fields

        /// <summary>
        /// Kept so that UpdateTabPages can toggle the visibility of these tabs; the other two tabs
        /// are never hidden.
        /// </summary>
        private TabableDrivesMainPage.TabablePage pathProgramPage;
        private TabableDrivesMainPage.TabablePage camPanel;
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;
        #endregion
        #region Construction & Destruction

		/// <summary>
		/// Default constructor
		/// </summary>
		public DigitalInputsPanel()
		{
            // Required for Windows Form Designer support
            //
			InitializeComponent();
		}

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

		#endregion

		#region Component Initialization

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
		}

		#endregion

        #region panel methods

        protected override void InitSP()
        {
            base.InitSP();

            // add pages...
            base.AddTabPage(Translations.IOConfigurationDigitalInputsCommonTabPage.ID, typeof(DigitalInputsCommonPanel));
            // -Page tab for DigitalInputsCamPanel
            camPanel = base.AddTabPage(Translations.CamCourveTitle.ID, typeof (DigitalInputsCamPanel));
            // -Page tab for DigitalInputsPathProgramPanel
            pathProgramPage = base.AddTabPage(Translations.IOConfigurationDigitalInputsPathProgramTabPage.ID,
                                              typeof (DigitalInputsPathProgramPanel));
            base.AddTabPage(Translations.IOConfigurationDigitalInputsAssignmentsTabPage.ID, typeof(DigitalInputsAssignmentsPanel));

            // All three handlers only call UpdateTabPages, so a change to any of these values
            // refreshes the visibility of both optional tabs.
            Params.CmmpAs.ApplicationData.Operation.OperationModeData.CourseProgram.Used.ValueChanged += CourseProgramUsed_Changed;
            Params.CmmpAs.ApplicationData.Operation.ControlInterface.ValueChanged += ApplicationDataControlInterface_ValueChanged;
            Params.CmmpAs.ApplicationData.Operation.OperationModeData.CamFunction.Used.ValueChanged +=
                CamFunctionUsedValueChanged;
            UpdateTabPages();
        }

        /// <summary>
        /// Unsubscribes the same handlers that InitSP added, so the parameter objects stop calling
        /// into this panel after cleanup.
        /// </summary>
        protected override void CleanupSP()
        {
            Params.CmmpAs.ApplicationData.Operation.OperationModeData.CourseProgram.Used.ValueChanged -= CourseProgramUsed_Changed;
            Params.CmmpAs.ApplicationData.Operation.ControlInterface.ValueChanged -= ApplicationDataControlInterface_ValueChanged;
            Params.CmmpAs.ApplicationData.Operation.OperationModeData.CamFunction.Used.ValueChanged -=
                CamFunctionUsedValueChanged;
            base.CleanupSP();
        }

        /// <summary>
        /// Re-checks visibility on each selection as well as on change events.
        /// </summary>
        public override void OnSelection()
        {

            base.OnSelection();
            UpdateTabPages();            

        }
        #endregion

        #region event handlers

        private void CamFunctionUsedValueChanged(object sender, EventArgs e)
        {
            UpdateTabPages();
        }

        private void CourseProgramUsed_Changed(object sender, EventArgs e)
        {
            UpdateTabPages();
        }

        /// <summary>
        /// UpdateTabPages does not read ControlInterface, so a change here only re-applies the
        /// current Used flags.
        /// </summary>
        private void ApplicationDataControlInterface_ValueChanged(object sender, EventArgs e)
        {
            UpdateTabPages();
        }

        #endregion

        /// <summary>
        /// The cam and path program tab references are assigned in InitSP, so this method must not
        /// run before InitSP. Each tab is shown exactly when its Used flag is true.
        /// </summary>
        private void UpdateTabPages()
        {
            pathProgramPage.Visible = Params.CmmpAs.ApplicationData.Operation.OperationModeData.CourseProgram.Used.Value;
            camPanel.Visible = Params.CmmpAs.ApplicationData.Operation.OperationModeData.CamFunction.Used.Value;
        }

    }
}
