/*
 * Builds an output page with a device status panel and a limits panel side by side, polls two
 * commands while shown, and passes selection and deselection on to the limits panel.
 */
using System.Windows.Forms;
using Zallevia.TORNETOR.PlugInBase.Drives.Forms;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Controls;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.PageGroups;
namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.OutputPages
{
   public class Limits : CMAXOutputPage, ITabSelection
   {
      private DeviceStatusControl deviceStatus;
      private LimitsUserControl limitsUserControl;

      public Limits()
      {
         InitializeComponent();

         // Set after InitializeComponent, which resets HelpFile to null and Bookmark to empty.
         this.HelpInfo.HelpFile = "LimitsUserControl";
         this.HelpInfo.Bookmark = "OutputPageLimits";
      }

      public void OnSelection()
      {
         SimulateMouseDown();
         limitsUserControl.OnSelection();
      }

      public void OnDeselection()
      {
         limitsUserControl.OnDeselection();
      }

      public string[] GetCyclicCommands()
      {
         return new string[] { "UploadStatus", "ReadLimitationStatus" };
      }

      public int[] GetCyclicIntervals()
      {
         // Paired by index with GetCyclicCommands: UploadStatus with 700 and ReadLimitationStatus
         // with 350, half that interval.
         return new int[] { 700, 350 };
      }

      public bool IsValid()
      {
         return true;
      }

      #region Designer generated Code
      private void InitializeComponent()
      {
         this.limitsUserControl = new Zallevia.TORNETOR.PlugInImplementation.CMAX.Controls.LimitsUserControl();
         this.deviceStatus = new Zallevia.TORNETOR.PlugInImplementation.CMAX.Controls.DeviceStatusControl();
         this.SuspendLayout();
         // 
         // limitsUserControl
         // 
         this.limitsUserControl.Command = null;
         this.limitsUserControl.HelpInfo.Bookmark = "";
         this.limitsUserControl.HelpInfo.HelpFile = "LimitsUserControl";
         this.limitsUserControl.LinkedVar = null;
         this.limitsUserControl.Location = new System.Drawing.Point(430, 0);
         this.limitsUserControl.Name = "limitsUserControl";
         this.limitsUserControl.Size = new System.Drawing.Size(469, 216);
         this.limitsUserControl.TabIndex = 1;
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
         this.deviceStatus.TabIndex = 2;
         // 
         // Limits
         // 
         this.AutoScroll = true;
         this.Controls.Add(this.limitsUserControl);
         this.Controls.Add(this.deviceStatus);
         this.HelpInfo.Bookmark = "";
         this.HelpInfo.Events.GotFocusEvent = false;
         this.HelpInfo.Events.MouseDownEvent = true;
         this.HelpInfo.HelpFile = null;
         this.Name = "Limits";
         this.Size = new System.Drawing.Size(906, 226);
         this.ResumeLayout(false);

      }
      #endregion
   }
}
