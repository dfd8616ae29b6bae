using System;
using System.Drawing;
using System.Windows.Forms;
using Zallevia.EditorSDK.Forms;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInBase.Drives.Forms;
using Zallevia.TORNETOR.PlugInBase.Drives.UI.Interfaces;
using Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Controls;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Dialogs;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.OutputPages;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Panels;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Panels.ApplicationData;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Panels.Axis;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Panels.Controller;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Panels.Controller.CAMEdit;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Panels.Controller.DirectMode;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Panels.Controller.Interface;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Panels.Controller.Interface.IO;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Panels.Controller.Safety;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Panels.Controller.Settings;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Panels.Motor;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.UI.ParameterPages.Controller;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.UI.ParameterPages.Controller.Safety;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Managers
{
    /// <summary>
    /// The GUI manager of the plug-in: the device tree of its parameter pages (configuration, application data, motor,
    /// axis, controller with its interfaces, modes and safety module, trace) and its online pages.
    /// </summary>
    public class CmmpAsGuiManager : DrivesGuiManager
    {
        private DrivesTreeNode safetyM0Node;
        private DrivesTreeNode safetyM3Node;

        private ICMMPASVarsT Params
        {
            get { return (ICMMPASVarsT)ServiceProvider.GlobalVariables; }
        }

        private CMMPASTranslationTable Translations
        {
            get { return (CMMPASTranslationTable)ServiceProvider.TransTable; }
        }

        /// <summary>Colours the text boxes directly on a value panel (a warning shown on the value).</summary>
        public static void ChangeColorForValuePanel(ValuePanel panel, Color color)
        {
            foreach (Control control in panel.Controls)
            {
                if (control is Zallevia.EditorSDK.Forms.TextBox)
                {
                    control.BackColor = color;
                }
            }
        }

        protected override void AfterOpen()
        {
            var dataManager = (CmmpAsDataManager)ServiceProvider;
            var axisPage = new AxisPageConfiguration(dataManager.RepositoryFactory, false);

            AddOutputTabPageWithOnlineMenuCommand("OutputPageOperate", "OutputPageOperate", typeof(OutputPageOperate));
            AddOutputTabPageWithOnlineMenuCommand("OutputPageManualMove", "OutputPageManualMove", new OutputPageManualMove(Plugin));
            AddOutputTabPageWithOnlineMenuCommand("OutputPageDiagnosis", "OutputPageDiagnosis", typeof(OutputPageDiagnosis));
            AddOutputTabPageWithOnlineMenuCommand("OutputPageOptimize", "OutputPageOptimize", new OutputPageOptimize((CmmpAsPlugIn)Plugin));
            AddOutputTabPageWithOnlineMenuCommand("OutputPageVelocityRegulation", "OutputPageVelocityRegulation", typeof(OutputPageVelocityRegulation));
            AddOutputTabPageWithOnlineMenuCommand("OutputPageTorqueRegulation", "OutputPageTorqueRegulation", typeof(OutputPageTorqueRegulation));
            AddOutputTabPageWithOnlineMenuCommand("OutputPageFHPPMonitor", "OutputPageFHPPMonitor", typeof(OutputPageFHPPMonitor));
            AddOutputTabPageWithOnlineMenuCommand("OutputPageMemoryCard", "OutputPageMemoryCard", typeof(OutputPageMemoryCard));
            AddOnlineMenuSeparator();

            base.AfterOpen();

            AddTreeNode(null, Translations.TreeViewConfiguration.ID, "TreeView.Configuration", typeof(ConfigurationPanel), axisPage);
            DrivesTreeNode applicationData = AddTreeNode(null, Translations.TreeViewApplicationData.ID, "TreeView.ApplicationData", typeof(OperatingModePanel));
            AddTreeNode(applicationData, Translations.TreeViewMessages.ID, "TreeView.Messages", typeof(MessagesPanel));
            AddTreeNode(null, Translations.TreeViewMotor.ID, "TreeView.Motor", typeof(MotorPanel));
            DrivesTreeNode axis = AddTreeNode(null, Translations.TreeViewAxis.ID, "TreeView.Axis", typeof(AxisPanel));
            AddTreeNode(axis, Translations.TreeViewHoming.ID, "TreeView.Homing", typeof(HomingPanel));
            AddTreeNode(axis, Translations.TreeViewMeasurements.ID, "TreeView.Measurements", typeof(MeasurePanel));

            DrivesTreeNode controller = AddTreeNode(null, Translations.TreeViewController.ID, "TreeView.Controller", typeof(ControllerPanel));
            AddTreeNode(controller, Translations.TreeViewClosedLoop.ID, "TreeView.ClosedLoop", typeof(ClosedLoopPanel));
            DrivesTreeNode io = AddTreeNode(controller, Translations.TreeViewIOConfiguration.ID, "TreeView.IOConfiguration", typeof(IOConfigurationPanel));
            AddTreeNode(io, Translations.TreeViewDigitalInputs.ID, "TreeView.DigitalInputs", typeof(DigitalInputsPanel));
            AddTreeNode(io, Translations.TreeViewDigitalOutputs.ID, "TreeView.DigitalOutputs", typeof(DigitalOutputsPanel));
            AddTreeNode(io, Translations.TreeViewAnalogInputs.ID, "TreeView.AnalogInputs", typeof(AnalogInputsPanel));
            AddTreeNode(io, Translations.TreeViewAnalogOutputs.ID, "TreeView.AnalogOutputs", typeof(AnalogOutputsPanel));
            AddTreeNode(io, Translations.TreeViewSetPointSelector.ID, "TreeView.SetPointSelector", typeof(SetPointSelectorPanel));
            AddTreeNode(controller, Translations.TreeViewFieldBus.ID, "TreeView.FieldBus", typeof(FieldbusPanel));
            safetyM0Node = AddTreeNode(controller, Translations.TreeViewSafetyFunction.ID, "TreeView.SafetyFunction", typeof(SafetyPanel));
            safetyM3Node = AddTreeNode(controller, Translations.TreeViewSafetyFunction.ID, "TreeView.SafetyFunction", typeof(SafetyM3Page));
            AddTreeNode(controller, Translations.TreeViewSecondEncoder.ID, "TreeView.SecondEncoder", typeof(SecondEncoderPage));
            AddTreeNode(controller, Translations.TreeViewEncoderEmulation.ID, "TreeView.EncoderEmulation", typeof(EncoderEmulationPanel));
            AddTreeNode(controller, Translations.TreeViewSynchronization.ID, "TreeView.Synchronization", typeof(SynchronizationPage));
            AddTreeNode(controller, Translations.TreeViewPositionTrigger.ID, "TreeView.PositionTrigger", typeof(PositionTriggerPanel));
            AddTreeNode(controller, Translations.TreeViewDirectMode.ID, "TreeView.DirectMode", typeof(DirectModePanel));
            AddTreeNode(controller, Translations.TreeViewJogMode.ID, "TreeView.JogMode", typeof(JogModePanel));
            AddTreeNode(controller, Translations.TreeViewPositionTable.ID, "TreeView.PositionTable", typeof(PositionSetTablePositionList));
            AddTreeNode(controller, Translations.TreeViewCamDisc.ID, "TreeView.CamDisc", typeof(CamEditorPanel));
            AddTreeNode(controller, "TreeViewErrorManagement", "TreeView.Messages", typeof(ErrorManagementPanel));
            AddTreeNode(controller, "TreeViewTraceConfiguration", "TreeView.TraceConfiguration", typeof(TraceConfigurationPanel));
            AddTreeNode(null, "TreeViewTrace", "TreeView.Trace", typeof(TracePanel));

            Params.CmmpAs.Configuration.Controller.Description.ValueChanged += ControllerDescriptionValueChanged;
            UpdateSafetyNodes();
        }

        /// <summary>
        /// The interface settings: the drive's serial ports and its USB link (vendor and product id 0: chosen here, no file names the
        /// CMMP-AS's USB ids).
        /// </summary>
        public CmmpComPortSelectionDialog CreateCommunicationSettingsDialog()
        {
            var dialog = new CmmpComPortSelectionDialog { ServiceProvider = ServiceProvider };
            dialog.SettingsControls = new ICommunicationSettingsControl[]
            {
                new SerialInterfaceSettingsControl(System.IO.Ports.SerialPort.GetPortNames()),
                new USBInterfaceSettingsControl(new Zallevia.EditorSDK.Data.IntVar("VendorId"), new Zallevia.EditorSDK.Data.IntVar("ProductId"))
            };
            return dialog;
        }

        protected override void OnShowCommunicationSettings()
        {
            using (CmmpComPortSelectionDialog dialog = CreateCommunicationSettingsDialog())
            {
                dialog.ShowDialog(FrameworkForm);
            }
        }

        protected override void BeforeClose()
        {
            Params.CmmpAs.Configuration.Controller.Description.ValueChanged -= ControllerDescriptionValueChanged;
            base.BeforeClose();
        }

        private void ControllerDescriptionValueChanged(object sender, EventArgs e)
        {
            UpdateSafetyNodes();
        }

        /// <summary>The safety page of the controller's generation: the M3's modules (slot Ext3) or the older ones.</summary>
        private void UpdateSafetyNodes()
        {
            bool m3 = CmmpAsLogic.IsM3Controller(Params.CmmpAs.Configuration.Controller.Description.Value);
            safetyM3Node.Visible = m3;
            safetyM0Node.Visible = !m3;
        }
    }
}
