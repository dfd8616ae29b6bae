/*
 * Builds a read-only output page with device status, additional states and dynamic data panels
 * side by side, and polls two commands while it is shown. It notifies no panel on selection or
 * deselection.
 */
using System.Windows.Forms;
using Zallevia.TORNETOR.PlugInBase.Drives.Forms;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Controls;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.PageGroups;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.OutputPages
{
   public class Operate : CMAXOutputPage, ITabSelection
   {
      private DynamicDataControl dynamicData;
      private DeviceStatusControl deviceStatus;
      private AdditionalStatesControl additionalStates;

      public Operate()
      {
         InitializeComponent();

         // Set after InitializeComponent, which resets HelpFile to null and Bookmark to empty.
         this.HelpInfo.HelpFile = "DynamicDataUserControl";
         this.HelpInfo.Bookmark = "OutputPageOperate";
      }

      public void OnSelection()
      {
         SimulateMouseDown();
      }

      /// <summary>
      /// Empty, because selection subscribes to nothing and no panel needs to be told.
      /// </summary>
      public void OnDeselection()
      {
      }

      public string[] GetCyclicCommands()
      {
         return new string[] { "UploadOperate", "UploadStatus" };
      }

      public int[] GetCyclicIntervals()
      {
         // Paired by index with GetCyclicCommands, so both commands use 700.
         return new int[] { 700, 700 };
      }


      public bool IsValid()
      {
         return true;
      }

      #region Designer generated Code
      private void InitializeComponent()
      {
         this.dynamicData = new Zallevia.TORNETOR.PlugInImplementation.CMAX.Controls.DynamicDataControl();
         this.deviceStatus = new Zallevia.TORNETOR.PlugInImplementation.CMAX.Controls.DeviceStatusControl();
         this.additionalStates = new Zallevia.TORNETOR.PlugInImplementation.CMAX.Controls.AdditionalStatesControl();
         this.SuspendLayout();
         // 
         // dynamicData
         // 
         this.dynamicData.Command = null;
         this.dynamicData.HelpInfo.HelpFile = "DynamicDataUserControl";
         this.dynamicData.LinkedVar = null;
         this.dynamicData.Location = new System.Drawing.Point(599, 0);
         this.dynamicData.Name = "dynamicData";
         this.dynamicData.Size = new System.Drawing.Size(238, 216);
         this.dynamicData.TabIndex = 3;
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
         this.deviceStatus.TabIndex = 1;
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
         // Operate
         // 
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
         this.AutoScroll = true;
         this.Controls.Add(this.dynamicData);
         this.Controls.Add(this.additionalStates);
         this.Controls.Add(this.deviceStatus);
         this.HelpInfo.Bookmark = "";
         this.HelpInfo.Events.GotFocusEvent = false;
         this.HelpInfo.Events.MouseDownEvent = true;
         this.HelpInfo.HelpFile = null;
         this.Name = "Operate";
         this.Size = new System.Drawing.Size(886, 216);
         this.ResumeLayout(false);

      }
      #endregion
   }
}
