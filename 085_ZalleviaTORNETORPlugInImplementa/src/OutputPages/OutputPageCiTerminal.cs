/*
 * Provides an output tab that places a CI terminal next to a device status display and forwards
 * validated terminal commands to the driver. On linking, the terminal is bound to the axis CI
 * terminal data and the device online flag. Its validation pattern is replaced by one built from a
 * fixed list of accepted command forms. Each execute request is sent as a SendTerminalCommand
 * command. A string reply is written back to the command item and handed to the terminal, while a
 * null reply shows an error box. The tab-selection callbacks do nothing and no cyclic commands are
 * requested.
 */
using System;
using System.Text.RegularExpressions;
using System.Windows.Forms;

using Zallevia.EditorSDK;

using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInBase.Drives.Dialog;
using Zallevia.TORNETOR.PlugInBase.Drives.Forms;
using Zallevia.TORNETOR.PlugInBase.Drives.UI.Classes;
using MessageBox = Zallevia.TORNETOR.PlugInBase.Drives.Dialog.MessageBox;


namespace Zallevia.TORNETOR.PlugInImplementation.CmmxBase.OutputPages
{
    public class OutputPageCiTerminal : OnlineAxisOutputPage, ITabSelection
    {
        #region Constants

        public const string TabPageName = "OutputPageCITerminal";

        #endregion

        #region Fields ...

        private Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.CITerminalUserControl ciTerminalUserControl;
        private System.ComponentModel.IContainer components;
        private DeviceStatusControl deviceStatusUserControl;
        private Zallevia.EditorSDK.Forms.Panel panelContent;

        #endregion

        #region Constructors ...

        /// <summary>
        /// InitializeComponent must run first so that panelContent exists before its docking is
        /// reset.
        /// </summary>
        public OutputPageCiTerminal(AxisOutputTabPageConfiguration configuration)
            : base(configuration)
        {
            InitializeComponent();
            ResetPanelDocking(panelContent);
            HelpInfo.HelpFile = "CITerminalTabPage";
        }

        #endregion

        #region Public Methods ...

        /// <summary>
        /// Selecting or leaving this tab needs no action.
        /// </summary>
        public void OnSelection()
        {
        }

        public void OnDeselection()
        {
        }

        /// <summary>
        /// Null for both cyclic lists, so the page supplies no periodic commands or intervals.
        /// </summary>
        public string[] GetCyclicCommands()
        {
            return null;
        }

        public int[] GetCyclicIntervals()
        {
            return null;
        }

        public bool IsValid()
        {
            return true;
        }

        #endregion

        #region Private Methods ...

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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Zallevia.TORNETOR.PlugInImplementation.CmmxBase.OutputPages.OutputPageCiTerminal));
            this.panelContent = new Zallevia.EditorSDK.Forms.Panel();
            this.ciTerminalUserControl = new Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.CITerminalUserControl();
            this.deviceStatusUserControl = new Zallevia.TORNETOR.PlugInImplementation.CmmxBase.OutputPages.DeviceStatusControl();
            this.panelContent.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelContent
            // 
            this.panelContent.Controls.Add(this.ciTerminalUserControl);
            this.panelContent.Controls.Add(this.deviceStatusUserControl);
            this.panelContent.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelContent.Location = new System.Drawing.Point(30, 0);
            this.panelContent.MinimumSize = new System.Drawing.Size(952, 216);
            this.panelContent.Name = "panelContent";
            this.panelContent.Size = new System.Drawing.Size(1020, 224);
            this.panelContent.TabIndex = 5;
            // 
            // ciTerminalUserControl
            // 
            this.ciTerminalUserControl.AutoScroll = true;
            this.ciTerminalUserControl.Command = null;
            // A serialized Regex cannot be read under Mono; the pattern takes a CI telegram: a read (?) or write (=) of an
            // object (index and subindex in hex), a written value after ':'.
            this.ciTerminalUserControl.CommandValidationRegex = new System.Text.RegularExpressions.Regex("^[?=][0-9A-Fa-f]{6}(:[0-9A-Fa-f]+)?$");
            this.ciTerminalUserControl.HelpInfo.HelpFile = "CITerminalTabPage";
            this.ciTerminalUserControl.LinkedVar = null;
            this.ciTerminalUserControl.Location = new System.Drawing.Point(382, 0);
            this.ciTerminalUserControl.Name = "ciTerminalUserControl";
            this.ciTerminalUserControl.Size = new System.Drawing.Size(564, 216);
            this.ciTerminalUserControl.TabIndex = 2;
            // 
            // deviceStatusUserControl
            // 
            this.deviceStatusUserControl.Command = null;
            this.deviceStatusUserControl.HelpInfo.HelpFile = "DeviceStatusUserControl";
            this.deviceStatusUserControl.LinkedVar = null;
            this.deviceStatusUserControl.Location = new System.Drawing.Point(0, 0);
            this.deviceStatusUserControl.Name = "deviceStatusUserControl";
            this.deviceStatusUserControl.Size = new System.Drawing.Size(376, 216);
            this.deviceStatusUserControl.TabIndex = 1;
            // 
            // OutputPageCiTerminal
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScroll = true;
            this.Controls.Add(this.panelContent);
            this.Name = "OutputPageCiTerminal";
            this.Size = new System.Drawing.Size(1155, 224);
            this.Controls.SetChildIndex(this.panelContent, 0);
            this.panelContent.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        protected override void LinkOnlineAxisIndex()
        {
            // The base link runs first, then the terminal is bound.
            base.LinkOnlineAxisIndex();

            ciTerminalUserControl.DataVar = Params.Cmmx.Axis.CITerminalData;

            // Build the regular expression to prevent wrong commands to be sent:
            string regexString = BuildRegexString();
            // Replaces the pattern set in InitializeComponent. IgnoreCase lets the lowercase hex
            // classes and command words accept upper case too, e.g. ?1A2B3C or #save!.
            // ExplicitCapture stops the unnamed groups from capturing, since they only group the
            // alternatives.
            ciTerminalUserControl.CommandValidationRegex = new Regex(regexString, RegexOptions.Compiled | RegexOptions.IgnoreCase | RegexOptions.ExplicitCapture);

            // Bind the drive online state:
            ciTerminalUserControl.EnabledVarLink = Params.Drives.Device.Status.Online;

            // handle execute command events:
            ciTerminalUserControl.ExecuteCICommandRequested += CiTerminalUserControlExecuteCiCommandRequested;
        }

        /// <summary>
        /// Only the execute handler is detached here; the data, pattern and enable bindings stay in
        /// place until the next link replaces them.
        /// </summary>
        protected override void UnlinkOnlineAxisIndex()
        {
            ciTerminalUserControl.ExecuteCICommandRequested -= CiTerminalUserControlExecuteCiCommandRequested;
        }

        /// <summary>
        /// Concatenates the alternatives inside one group between ^#? and )$. Every entry after the
        /// first begins with |, so the result reads
        /// ^#?((\?[0-9a-f]{6,6})|(=[0-9a-f]{6,6}:.+)|...)$. For example, ?1a2b3c and =1a2b3c:42
        /// match, while ?1a2b fails because exactly six hex digits are required.
        /// </summary>
        private static string BuildRegexString()
        {
            /// Get a regular string of the regular expression. Always start with
            /// a ^, optionally followed by a #, and always end with a $.
            /// Of course no spaces are allowed at the beginning or end.
            string regex = "^#?(";

            String[] subExpressions = {
               @"(\?[0-9a-f]{6,6})",                            // read 6 byte value
               @"|(=[0-9a-f]{6,6}:.+)",                         // write 6 byte value
               @"|(OW:[0-9a-f]{4,4}:[0-9a-f]{8,8})",            // read 32bit register at 16bit address
               @"|(OR:[0-9a-f]{4,4})",                          // read 16bit register
               @"|(OI:[0-9a-f]{4,4})",                          // read 16bit register index mode inputs                
               @"|(ON:[0-9a-f]{4,4})",                          // read 16bit register netop mode inputs
               @"|(OX:[0-9a-f]{4,4})",                          // read 16bit register netop mode index inputs  
               @"|(RIPL?:[0-9a-f]{4,4})",                       // read 16bit register interpolation inputs
               @"|(SIP:[0-9a-f]{4,4}:[0-9a-f]{4,4})",           // write 16bit register
               @"|(SIPL:[0-9a-f]{4,4}:[0-9a-f]{8,8})",          // write 32bit register at 16bit address
               @"|(ROD:[0-9a-f]{1,1}:0[0-9a-f]{1,1})",          // read digital inputs and outputs
               @"|(SAVE!)",                                     // save
               @"|(SQT\+)",                                     // stopquittok
               @"|(RESET!)",                                    // reset
               @"|(INIT!)"                                      // homing
                               };
            foreach (String subString in subExpressions)
            {
                regex += subString;
            }
            regex += ")$";

            return regex;
        }

        /// <summary>
        /// The reply is read from args.ReturnValue right after SendCommand returns, and the cursor
        /// is reset whatever the outcome. A null reply counts as failure. Any other reply must be a
        /// string, or the cast throws.
        /// </summary>
        private void CiTerminalUserControlExecuteCiCommandRequested(CICommandItem ciCommand)
        {
            // Send the CI command to the driver:
            CommandEventArgs args = new CommandEventArgs(ciCommand.Command);
            ServiceProvider.SendCommand("SendTerminalCommand", args);

            Cursor.Current = Cursors.Default;

            if (args.ReturnValue == null)
            {
                MessageBox.Show(ParentForm, this.ServiceProvider, Translations.CITerminalFailure.ID, Translations.CITerminalFailureTitle.ID, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                ciCommand.Result = (string)args.ReturnValue;
                ciTerminalUserControl.CICommandExecuted(ciCommand);
            }
        }


        #endregion
    }
}
