/*
 * Builds an output page with device status, additional states and movement test panels side by
 * side, polls one command while shown, and passes selection and deselection on to the movement
 * test panel.
 */
using System.Windows.Forms;
using Zallevia.TORNETOR.PlugInBase.Drives.Forms;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Controls;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.PageGroups;
namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.OutputPages
{
   public class MovementTest : CMAXOutputPage, ITabSelection
   {
      private DeviceStatusControl deviceStatus;
      private MovementTestUserControl movementTestUserControl;
      private AdditionalStatesControl additionalStates;

      public MovementTest()
      {
         InitializeComponent();

         // Set after InitializeComponent, which resets HelpFile to null and Bookmark to empty.
         this.HelpInfo.HelpFile = "MovementTestUserControl";
         this.HelpInfo.Bookmark = "OutputPageMovementTest";
      }

      public void OnSelection()
      {
         SimulateMouseDown();
         movementTestUserControl.OnSelection();
      }

      public void OnDeselection()
      {
         movementTestUserControl.OnDeselection();
      }

      public string[] GetCyclicCommands()
      {
         return new string[] { "UploadMovementTest" };
      }

      public int[] GetCyclicIntervals()
      {
         // A single interval for the single command; the two arrays must stay the same length.
         return new int[] { 1000 };
      }

      public bool IsValid()
      {
         return true;
      }

      #region Designer generated Code
      private void InitializeComponent()
      {
         this.deviceStatus = new Zallevia.TORNETOR.PlugInImplementation.CMAX.Controls.DeviceStatusControl();
         this.additionalStates = new Zallevia.TORNETOR.PlugInImplementation.CMAX.Controls.AdditionalStatesControl();
         this.movementTestUserControl = new Zallevia.TORNETOR.PlugInImplementation.CMAX.Controls.MovementTestUserControl();
         this.SuspendLayout();
         // 
         // deviceStatus
         // 
         this.deviceStatus.Command = null;
         this.deviceStatus.HelpInfo.Bookmark = "";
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
         this.additionalStates.HelpInfo.HelpFile = "DynamicDataUserControl";
         this.additionalStates.LinkedVar = null;
         this.additionalStates.Location = new System.Drawing.Point(430, 0);
         this.additionalStates.Name = "additionalStates";
         this.additionalStates.Size = new System.Drawing.Size(163, 216);
         this.additionalStates.TabIndex = 2;
         // 
         // movementTestUserControl
         // 
         this.movementTestUserControl.Command = null;
         this.movementTestUserControl.HelpInfo.Bookmark = "";
         this.movementTestUserControl.HelpInfo.HelpFile = "MovementTestUserControl";
         this.movementTestUserControl.LinkedVar = null;
         this.movementTestUserControl.Location = new System.Drawing.Point(599, 0);
         this.movementTestUserControl.Name = "movementTestUserControl";
         this.movementTestUserControl.Size = new System.Drawing.Size(376, 216);
         this.movementTestUserControl.TabIndex = 1;
         // 
         // MovementTest
         // 
         this.AutoScroll = true;
         this.Controls.Add(this.movementTestUserControl);
         this.Controls.Add(this.additionalStates);
         this.Controls.Add(this.deviceStatus);
         this.HelpInfo.Bookmark = "";
         this.HelpInfo.Events.GotFocusEvent = false;
         this.HelpInfo.Events.MouseDownEvent = true;
         this.HelpInfo.HelpFile = null;
         this.Name = "MovementTest";
         this.Size = new System.Drawing.Size(1016, 241);
         this.ResumeLayout(false);

      }
      #endregion
   }
}
