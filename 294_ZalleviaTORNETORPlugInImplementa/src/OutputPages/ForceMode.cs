/*
 * Builds an output page with a device status panel, a manual force panel and a demo mode panel
 * side by side, and names the commands to poll while it is shown. On selection it subscribes to
 * two axis 0 plugin parameters and sets the runtime teach mode from PositionTableSelected at once.
 * On deselection it stops a demo or manual force motion that is still running, unsubscribes and
 * tells the demo panel. Each OnSelection needs one matching OnDeselection, because each call adds
 * one subscription per event.
 */
using System;
using System.Windows.Forms;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInBase.Drives.Forms;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Controls;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.PageGroups;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.OutputPages
{
   public class ForceMode : CMAXOutputPage, ITabSelection
   {
      private DeviceStatusControl deviceStatus;
      private ManualForceControl manualForceControl;
      private DemoModeControl demoMode;

      public ForceMode()
      {
         InitializeComponent();

         // Set after InitializeComponent, which sets the page's HelpFile to null and Bookmark to
         // empty; done earlier, these values would be overwritten.
         this.HelpInfo.HelpFile = "ManualForceControl";
         this.HelpInfo.Bookmark = "OutputPageForceMode";

      }

      protected override void InitSP()
      {
         base.InitSP();
         // Binds the demo panel to the DemoMode parameter of axis 0, the only axis this page
         // reads.
         this.demoMode.DemoModeParameter = Params.CMAX.Axis[0].DemoMode;
      }

      public void OnSelection()
      {
         SimulateMouseDown();
         Params.CMAX.Axis[0].Plugin.IndexPositionTable.ValueChanged += new EventHandler(IndexPositionTable_ValueChanged);
         Params.CMAX.Axis[0].Plugin.PositionTableSelected.ValueChanged += new EventHandler(PositionTableSelected_ValueChanged);
         demoMode.OnSelection();

         // Calls the handler directly, with null arguments that it ignores, so the teach mode
         // matches the current selection before any change event fires.
         IndexPositionTable_ValueChanged(null, null);
      }

      public void OnDeselection()
      {
         if (Params.Runtime.DeviceStatus.Motion.Mode.Value == CMAXVarsT.MotionModeEnum.DemoSequence || Params.Runtime.DeviceStatus.Motion.Mode.Value == CMAXVarsT.MotionModeEnum.ForceManual)
         {
            ServiceProvider.SendCommand("StopCommand", CommandEventArgs.Empty);
         }

         // Removes the handler added in OnSelection; a new delegate for the same method and
         // instance compares equal, so this removes that subscription.
         Params.CMAX.Axis[0].Plugin.IndexPositionTable.ValueChanged -= new EventHandler(IndexPositionTable_ValueChanged);
         Params.CMAX.Axis[0].Plugin.PositionTableSelected.ValueChanged -= new EventHandler(PositionTableSelected_ValueChanged);
         demoMode.OnDeselection();
      }

      public bool IsValid() { return true; }


      public string[] GetCyclicCommands()
      {
         return new string[] { "UploadForceMode", "ReadOptionsIODataSecondaryNominalValueForce", "ReadOptionsIODataPrimaryNominalValuePosition" };
      }

      public int[] GetCyclicIntervals()
      {
         // Paired by index with GetCyclicCommands: UploadForceMode with 1000, and both reads with
         // 2000. Keep both arrays the same length and order.
         return new int[] { 1000, 2000, 2000 };
      }

      /// <summary>
      /// Only switches between None and PositionTable: selected with None gives PositionTable,
      /// unselected with PositionTable gives None, and any other teach mode is left alone.
      /// </summary>
      private void UpdateTeachMode()
      {
         if (Params.CMAX.Axis[0].Plugin.PositionTableSelected.Value == true)
         {
            if (Params.Runtime.TeachMode.Value == CMAXVarsT.TeachModeEnum.None)
            {
               Params.Runtime.TeachMode.Value = CMAXVarsT.TeachModeEnum.PositionTable;
            }
         }
         else
         {
            if (Params.Runtime.TeachMode.Value == CMAXVarsT.TeachModeEnum.PositionTable)
            {
               Params.Runtime.TeachMode.Value = CMAXVarsT.TeachModeEnum.None;
            }
         }
      }

      private void PositionTableSelected_ValueChanged(object sender, EventArgs e)
      {
         UpdateTeachMode();
      }

      private void IndexPositionTable_ValueChanged(object sender, EventArgs e)
      {
         UpdateTeachMode();
      }

      #region Designer generated Code
      private void InitializeComponent()
      {
         this.deviceStatus = new Zallevia.TORNETOR.PlugInImplementation.CMAX.Controls.DeviceStatusControl();
         this.manualForceControl = new Zallevia.TORNETOR.PlugInImplementation.CMAX.Controls.ManualForceControl();
         this.demoMode = new Zallevia.TORNETOR.PlugInImplementation.CMAX.Controls.DemoModeControl();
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
         // manualForceControl
         // 
         this.manualForceControl.Command = null;
         this.manualForceControl.HelpInfo.Bookmark = "";
         this.manualForceControl.HelpInfo.HelpFile = "ManualForceControl";
         this.manualForceControl.LinkedVar = null;
         this.manualForceControl.Location = new System.Drawing.Point(430, 0);
         this.manualForceControl.Name = "manualForceControl";
         this.manualForceControl.Size = new System.Drawing.Size(338, 216);
         this.manualForceControl.TabIndex = 1;
         // 
         // demoMode
         // 
         this.demoMode.Command = null;
         this.demoMode.HelpInfo.Bookmark = "";
         this.demoMode.HelpInfo.HelpFile = "DemoModeUserControl";
         this.demoMode.LinkedVar = null;
         this.demoMode.Location = new System.Drawing.Point(774, 0);
         this.demoMode.Name = "demoMode";
         this.demoMode.Size = new System.Drawing.Size(220, 216);
         this.demoMode.TabIndex = 2;
         // 
         // ForceMode
         // 
         this.AutoScroll = true;
         this.Controls.Add(this.demoMode);
         this.Controls.Add(this.manualForceControl);
         this.Controls.Add(this.deviceStatus);
         this.HelpInfo.Bookmark = "";
         this.HelpInfo.Events.GotFocusEvent = false;
         this.HelpInfo.Events.MouseDownEvent = true;
         this.HelpInfo.HelpFile = null;
         this.Name = "ForceMode";
         this.Size = new System.Drawing.Size(1020, 232);
         this.ResumeLayout(false);

      }
      #endregion
   }
}
