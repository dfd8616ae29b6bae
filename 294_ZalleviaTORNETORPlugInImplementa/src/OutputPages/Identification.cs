/*
 * Builds an output page with device status, additional states and identification panels side by
 * side, polls three commands while shown, and passes selection and deselection on to the
 * identification panel.
 */
using System.Windows.Forms;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.PageGroups;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Controls;
using Zallevia.TORNETOR.PlugInBase.Drives.Forms;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.OutputPages
{
   public class Identification : CMAXOutputPage, ITabSelection
   {
      private DeviceStatusControl deviceStatus;
      private AdditionalStatesControl additionalStates;
      private IdentificationUserControl identificationUserControl;

      public Identification()
      {
         InitializeComponent();

         // Set after InitializeComponent, which resets the page's HelpFile to null and Bookmark to
         // empty.
         this.HelpInfo.HelpFile = "IdentificationUserControl";
         this.HelpInfo.Bookmark = "OutputPageIdentification";
      }

      public void OnSelection()
      {
         SimulateMouseDown();
         identificationUserControl.OnSelection();
      }

      public void OnDeselection()
      {
         identificationUserControl.OnDeselection();
      }

      public string[] GetCyclicCommands()
      {
         return new string[] { "UploadStatus", "ReadRuntimeIdentificationSettings", "ReadIdentificationResults" };
      }

      public int[] GetCyclicIntervals()
      {
         return new int[] { 1000, 1000, 1000 };
      }


      public bool IsValid()
      {
         return true;
      }

      #region Designer generated Code
      /// <summary>
      /// Panels sit left to right at x 4, 430 and 599. With width 377 the last one ends at 976,
      /// inside the page width of 985.
      /// </summary>
      private void InitializeComponent()
      {
         this.identificationUserControl = new Zallevia.TORNETOR.PlugInImplementation.CMAX.Controls.IdentificationUserControl();
         this.deviceStatus = new Zallevia.TORNETOR.PlugInImplementation.CMAX.Controls.DeviceStatusControl();
         this.additionalStates = new Zallevia.TORNETOR.PlugInImplementation.CMAX.Controls.AdditionalStatesControl();
         this.SuspendLayout();
         // 
         // identificationUserControl
         // 
         this.identificationUserControl.Command = null;
         this.identificationUserControl.HelpInfo.Bookmark = "";
         this.identificationUserControl.HelpInfo.HelpFile = "IdentificationUserControl";
         this.identificationUserControl.LinkedVar = null;
         this.identificationUserControl.Location = new System.Drawing.Point(599, 0);
         this.identificationUserControl.Name = "identificationUserControl";
         this.identificationUserControl.Size = new System.Drawing.Size(377, 216);
         this.identificationUserControl.TabIndex = 1;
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
         // Identification
         // 
         this.AutoScroll = true;
         this.Controls.Add(this.identificationUserControl);
         this.Controls.Add(this.additionalStates);
         this.Controls.Add(this.deviceStatus);
         this.HelpInfo.Bookmark = "";
         this.HelpInfo.Events.GotFocusEvent = false;
         this.HelpInfo.Events.MouseDownEvent = true;
         this.HelpInfo.HelpFile = null;
         this.Name = "Identification";
         this.Size = new System.Drawing.Size(985, 239);
         this.ResumeLayout(false);

      }
      #endregion
   }
}
