/*
 * Hosts four child controls side by side in a panel that fills the page: device status, dynamic
 * data, additional states and digital I/O. For cyclic communication it asks for two uploads,
 * dynamic data and the option card status, each paired with an interval of 1000. Nothing happens
 * when the tab is selected or deselected, and the page always reports itself valid. Once InitSP
 * runs, the page's help file changes to the device status help, and the dynamic data control's
 * undocked state is bound to a plugin docking variable.
 */
using System.Collections.Generic;
using System.ComponentModel;
using Crownwood.DotNetMagic.Controls;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Forms;
using Zallevia.TORNETOR.PlugInBase.Drives.Forms;
using Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Managers;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmxBase.OutputPages
{
    /// <summary>
    /// The output page for the control banks and the device status
    /// </summary>
    public class OutputPageOperate : OnlineAxisOutputPage, ITabSelection
    {
        #region "Members"

        private AdditionalStatesControl additionalStatesControl1;

        /// <summary>
        /// Designer component container; Dispose releases it when disposing is true.
        /// </summary>
        private IContainer components;
        private DeviceStatusControl deviceStatusUserControl;
        private DigitalIoUserControl digitalIoUserControl1;
        private DynamicDataControl dynamicDataControl;
        private Panel panelContent;

        #endregion

        #region "Constructors"

        /// <summary>
        /// Initializes a new instance of the <see cref="OutputPageOperate" /> class.
        /// </summary>
        public OutputPageOperate(AxisOutputTabPageConfiguration configuration) : base(configuration)
        {
            InitializeComponent();
            // Must follow InitializeComponent, because panelContent only exists after the designer
            // code has built it.
            ResetPanelDocking(panelContent);

            // InitSP later overwrites this with "DeviceStatusControl", so the type name only
            // applies until InitSP runs.
            HelpInfo.HelpFile = GetType().Name;
        }

        #endregion

        #region ITabSelection

        public void OnSelection()
        {
        }

        public void OnDeselection()
        {
        }

        #endregion

        #region CyclicCommunication

        /// <summary>
        /// Entry i here is paired with entry i of GetCyclicIntervals, so both lists must be changed
        /// together and kept in the same order.
        /// </summary>
        public string[] GetCyclicCommands()
        {
            List<string> commands = new List<string>();

            // Always add the DynamicData command for being able to show the currents
            commands.Add( CommunicationMethodsManager.GetMethodUploadDynamicData(0) );

            // Add the EA88OptionCardStatus command for the additional states
            commands.Add( CommunicationMethodsManager.GetMethodUploadEa88OptionCardStatus(0) );

            return commands.ToArray();
        }

        /// <summary>
        /// Returns exactly one interval per command from GetCyclicCommands, in the same order; both
        /// are 1000.
        /// </summary>
        public int[] GetCyclicIntervals()
        {
            List<int> intervals = new List<int>();

            // Always add the DynamicData interval for being able to show the currents
            {
                int axisCommunicationTime = 1000;
                intervals.Add( axisCommunicationTime );
            }

            // Add the EA88OptionCardStatus interval for the additional states
            {
                int axisCommunicationTime = 1000;
                intervals.Add( axisCommunicationTime );
            }

            return intervals.ToArray();
        }

        #endregion

        public bool IsValid()
        {
            return true;
        }

        #region "Init"

        protected override void InitSP()
        {
            HelpInfo.HelpFile = "DeviceStatusControl";

            base.InitSP();

            // Binds the dynamic data control's undocked state to the plugin docking variable; this
            // reads Params, so it comes after base.InitSP.
            dynamicDataControl.UndockedVar = Params.Runtime.Plugin.Docking.DynamicDataControlUndocked;
        }

        #endregion

        #region "Dispose"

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

        #region "InitializeComponent"

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            deviceStatusUserControl = new DeviceStatusControl();
            additionalStatesControl1 = new AdditionalStatesControl();
            dynamicDataControl = new DynamicDataControl();
            panelContent = new Panel();
            digitalIoUserControl1 = new DigitalIoUserControl();
            panelContent.SuspendLayout();
            SuspendLayout();
            // 
            // deviceStatusUserControl
            // 
            deviceStatusUserControl.Command = null;
            deviceStatusUserControl.HelpInfo.HelpFile = "DeviceStatusUserControl";
            deviceStatusUserControl.LinkedVar = null;
            deviceStatusUserControl.Location = new System.Drawing.Point(0, 0);
            deviceStatusUserControl.Name = "deviceStatusUserControl";
            deviceStatusUserControl.Size = new System.Drawing.Size(376, 216);
            deviceStatusUserControl.TabIndex = 0;
            // 
            // additionalStatesControl1
            // 
            additionalStatesControl1.Command = null;
            additionalStatesControl1.LinkedVar = null;
            additionalStatesControl1.Location = new System.Drawing.Point(628, 0);
            additionalStatesControl1.Name = "additionalStatesControl1";
            additionalStatesControl1.Size = new System.Drawing.Size(148, 216);
            additionalStatesControl1.TabIndex = 2;
            // 
            // dynamicDataControl
            // 
            dynamicDataControl.Command = null;
            dynamicDataControl.HelpInfo.HelpFile = "DynamicDataUserControl";
            dynamicDataControl.LinkedVar = null;
            dynamicDataControl.Location = new System.Drawing.Point(382, 0);
            dynamicDataControl.Name = "dynamicDataControl";
            dynamicDataControl.Size = new System.Drawing.Size(240, 216);
            dynamicDataControl.TabIndex = 1;
            // 
            // panelContent
            // 
            panelContent.Controls.Add(digitalIoUserControl1);
            panelContent.Controls.Add(deviceStatusUserControl);
            panelContent.Controls.Add(additionalStatesControl1);
            panelContent.Controls.Add(dynamicDataControl);
            panelContent.Dock = System.Windows.Forms.DockStyle.Fill;
            panelContent.Location = new System.Drawing.Point(30, 0);
            panelContent.MinimumSize = new System.Drawing.Size(990, 216);
            panelContent.Name = "panelContent";
            panelContent.Size = new System.Drawing.Size(1277, 228);
            panelContent.TabIndex = 5;
            // 
            // digitalIoUserControl1
            // 
            digitalIoUserControl1.Command = null;
            digitalIoUserControl1.LinkedVar = null;
            digitalIoUserControl1.Location = new System.Drawing.Point(782, 0);
            digitalIoUserControl1.Name = "digitalIoUserControl1";
            digitalIoUserControl1.Size = new System.Drawing.Size(208, 230);
            digitalIoUserControl1.TabIndex = 3;
            // 
            // OutputPageOperate
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScroll = true;
            Controls.Add(panelContent);
            Name = "OutputPageOperate";
            Size = new System.Drawing.Size(1307, 228);
            Controls.SetChildIndex(panelContent, 0);
            panelContent.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion
    }
}
