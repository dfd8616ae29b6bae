/*
 * Builds an output page with device status, additional states and homing panels side by side,
 * polls two commands while shown, and passes selection and deselection on to the homing panel
 * only.
 */
using System.Windows.Forms;
using Zallevia.TORNETOR.PlugInBase.Drives.Forms;

using Zallevia.TORNETOR.PlugInImplementation.CMAX.Controls;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.PageGroups;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.OutputPages
{
   public class Homing : CMAXOutputPage, ITabSelection
   {
      private HomingUserControl homingUserControl;
      private DeviceStatusControl deviceStatus;
      private AdditionalStatesControl additionalStates;

      public Homing()
      {
         InitializeComponent();

         // Set after InitializeComponent, which resets the page's HelpFile to null and Bookmark to
         // empty.
         this.HelpInfo.HelpFile = "HomingPage";
         this.HelpInfo.Bookmark = "OutputPageHoming";
      }

      public void OnSelection()
      {
         SimulateMouseDown();
         homingUserControl.OnSelection();
      }

      public void OnDeselection()
      {
         homingUserControl.OnDeselection();
      }

      public string[] GetCyclicCommands()
      {
         return new string[] { "UploadStatus", "UploadOperate" };
      }

      public int[] GetCyclicIntervals()
      {
         // Paired by index with GetCyclicCommands, so both commands use 700; keep the two arrays
         // the same length.
         return new int[] { 700,  700 };
      }


      public bool IsValid()
      {
         return true;
      }

      #region Designer generated Code
      private void InitializeComponent()
      {
         this.homingUserControl = new Zallevia.TORNETOR.PlugInImplementation.CMAX.Controls.HomingUserControl();
         this.deviceStatus = new Zallevia.TORNETOR.PlugInImplementation.CMAX.Controls.DeviceStatusControl();
         this.additionalStates = new Zallevia.TORNETOR.PlugInImplementation.CMAX.Controls.AdditionalStatesControl();
         this.SuspendLayout();
         // 
         // homingUserControl
         // 
         this.homingUserControl.Command = null;
         this.homingUserControl.HelpInfo.Bookmark = "";
         this.homingUserControl.HelpInfo.Events.GotFocusEvent = false;
         this.homingUserControl.HelpInfo.Events.MouseDownEvent = true;
         this.homingUserControl.HelpInfo.HelpFile = "HomingUserControl";
         this.homingUserControl.LinkedVar = null;
         this.homingUserControl.Location = new System.Drawing.Point(599, 0);
         this.homingUserControl.Name = "homingUserControl";
         this.homingUserControl.Size = new System.Drawing.Size(296, 216);
         this.homingUserControl.TabIndex = 1;
         // 
         // deviceStatus
         // 
         this.deviceStatus.Command = null;
         this.deviceStatus.HelpInfo.Bookmark = "";
         this.deviceStatus.HelpInfo.Events.GotFocusEvent = false;
         this.deviceStatus.HelpInfo.Events.MouseDownEvent = true;
         this.deviceStatus.HelpInfo.HelpFile = "DeviceStatusUserControl";
         this.deviceStatus.LinkedVar = null;
         this.deviceStatus.Location = new System.Drawing.Point(4, 0);
         this.deviceStatus.Name = "deviceStatus";
         this.deviceStatus.Size = new System.Drawing.Size(420, 216);
         this.deviceStatus.TabIndex = 3;
         // 
         // additionalStates
         // 
         this.additionalStates.Command = null;
         this.additionalStates.HelpInfo.Events.GotFocusEvent = false;
         this.additionalStates.HelpInfo.Events.MouseDownEvent = true;
         this.additionalStates.HelpInfo.HelpFile = "DynamicDataUserControl";
         this.additionalStates.LinkedVar = null;
         this.additionalStates.Location = new System.Drawing.Point(430, 0);
         this.additionalStates.Name = "additionalStates";
         this.additionalStates.Size = new System.Drawing.Size(163, 216);
         this.additionalStates.TabIndex = 2;
         // 
         // Homing
         // 
         this.AutoScroll = true;
         this.Controls.Add(this.homingUserControl);
         this.Controls.Add(this.additionalStates);
         this.Controls.Add(this.deviceStatus);
         this.HelpInfo.Bookmark = "";
         this.HelpInfo.Events.GotFocusEvent = false;
         this.HelpInfo.Events.MouseDownEvent = true;
         this.HelpInfo.HelpFile = null;
         this.Name = "Homing";
         this.Size = new System.Drawing.Size(903, 224);
         this.ResumeLayout(false);

      }
      #endregion
   }
}
