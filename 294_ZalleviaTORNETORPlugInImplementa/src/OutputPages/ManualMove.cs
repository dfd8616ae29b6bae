/*
 * Builds an output page with device status, manual move and demo mode panels side by side, and
 * names the commands to poll while it is shown. Selection subscribes to two axis 0 plugin
 * parameters and sets the runtime teach mode from PositionTableSelected at once. Deselection stops
 * a demo or manual move motion that is still running, unsubscribes and tells the demo panel. Each
 * OnSelection needs one matching OnDeselection, since each call adds one subscription per event.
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
   /// <summary>
   /// ManualMove output page 
   /// </summary>
   public class ManualMove : CMAXOutputPage, ITabSelection
   {
      private DeviceStatusControl deviceStatus;
      private ManualMoveControl manualMoveControl;
      private DemoModeControl demoMode;

      public ManualMove()
      {
         InitializeComponent();
         // Set after InitializeComponent, which resets the page's HelpFile to null and Bookmark to
         // empty; done earlier, these values would be lost.
         this.HelpInfo.HelpFile = "TeachUserControl";
         this.HelpInfo.Bookmark = "OutputPageManualMove";
      }

      protected override void InitSP()
      {
         base.InitSP();
         this.demoMode.DemoModeParameter = Params.CMAX.Axis[0].DemoMode;
      }

      public void OnSelection()
      {
         SimulateMouseDown();
         Params.CMAX.Axis[0].Plugin.IndexPositionTable.ValueChanged += new EventHandler(IndexPositionTable_ValueChanged);
         Params.CMAX.Axis[0].Plugin.PositionTableSelected.ValueChanged += new EventHandler(PositionTableSelected_ValueChanged);
         demoMode.OnSelection();

         // Calls the handler directly, with null arguments that it ignores, so the teach mode is
         // correct before any change event fires.
         IndexPositionTable_ValueChanged(null, null);
      }

      public void OnDeselection()
      {
         // Stops only motion started from this page's panels, DemoSequence or MovingManual; any
         // other motion mode keeps running when the tab is left.
         if (Params.Runtime.DeviceStatus.Motion.Mode.Value == CMAXVarsT.MotionModeEnum.DemoSequence || Params.Runtime.DeviceStatus.Motion.Mode.Value == CMAXVarsT.MotionModeEnum.MovingManual)
         {
            ServiceProvider.SendCommand("StopCommand", CommandEventArgs.Empty);
         }

         // A new delegate for the same method and instance compares equal, so this removes the
         // subscription added in OnSelection.
         Params.CMAX.Axis[0].Plugin.IndexPositionTable.ValueChanged -= new EventHandler(IndexPositionTable_ValueChanged);
         Params.CMAX.Axis[0].Plugin.PositionTableSelected.ValueChanged -= new EventHandler(PositionTableSelected_ValueChanged);
         demoMode.OnDeselection();
      }

      public bool IsValid() { return true; }


      public string[] GetCyclicCommands()
      {
         return new string[] { "UploadManualMove", "ReadOptionsIODataSecondaryNominalValuePosition" };
      }

      public int[] GetCyclicIntervals()
      {
         // Paired by index with GetCyclicCommands: UploadManualMove with 1000 and the position
         // read with 2000.
         return new int[] { 1000, 2000 };
      }


      /// <summary>
      /// Toggles only between None and PositionTable: selected with None gives PositionTable,
      /// unselected with PositionTable gives None, and any other teach mode stays.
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
      /// <summary>
      /// Panels sit at x 4, 430 and 774 with 6-pixel gaps: 4+420=424, 430+338=768, and 774+220=994,
      /// inside the page width of 1004.
      /// </summary>
      private void InitializeComponent()
      {
         this.deviceStatus = new Zallevia.TORNETOR.PlugInImplementation.CMAX.Controls.DeviceStatusControl();
         this.manualMoveControl = new Zallevia.TORNETOR.PlugInImplementation.CMAX.Controls.ManualMoveControl();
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
         this.deviceStatus.TabIndex = 4;
         // 
         // manualMoveControl
         // 
         this.manualMoveControl.Command = null;
         this.manualMoveControl.HelpInfo.Bookmark = "";
         this.manualMoveControl.HelpInfo.HelpFile = "TeachUserControl";
         this.manualMoveControl.LinkedVar = null;
         this.manualMoveControl.Location = new System.Drawing.Point(430, 0);
         this.manualMoveControl.Name = "manualMoveControl";
         this.manualMoveControl.Size = new System.Drawing.Size(338, 216);
         this.manualMoveControl.TabIndex = 2;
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
         this.demoMode.TabIndex = 3;
         // 
         // ManualMove
         // 
         this.AutoScroll = true;
         this.Controls.Add(this.demoMode);
         this.Controls.Add(this.manualMoveControl);
         this.Controls.Add(this.deviceStatus);
         this.HelpInfo.Bookmark = "";
         this.HelpInfo.Events.GotFocusEvent = false;
         this.HelpInfo.Events.MouseDownEvent = true;
         this.HelpInfo.HelpFile = null;
         this.Name = "ManualMove";
         this.Size = new System.Drawing.Size(1004, 259);
         this.ResumeLayout(false);

      }
      #endregion
   }
}
