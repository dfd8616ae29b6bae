/*
 * Shows a safety module's serial number, revision, version, STO state and the STO A, STO B and C1
 * signals as LEDs, with a button to confirm the module. OnSelection subscribes handlers to the
 * drive's Online flag and to runtime safety values, then refreshes every display once.
 * OnDeselection and CleanupSP remove the same handlers. Each handler redraws one part through an
 * Update method, and each of the three Update methods first checks Online and blanks its part when
 * the drive is offline. Selecting the panel while online, or Online changing to true, also sends
 * the UploadSTOModuleData command.
 */
using Zallevia.Common;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Forms;
using Zallevia.TORNETOR.PlugInBase.Drives;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Panels.Controller.Safety
{
   public partial class SafetyBaseDataS1Panel : SafetyBasePanel
   {
      #region Constructor

      public SafetyBaseDataS1Panel()
      {
         InitializeComponent();

         // Set after InitializeComponent, so the flag is in place before the panel is first
         // selected.
         SafetyRelated = true;
      }

      #endregion

      #region Overridden methods

      public override void OnSelection()
      {
         base.OnSelection();

         // Online has three handlers, one per display area: properties with the button state, the
         // STO state label, and the I/O LEDs. Each handler refreshes only its own area.
         Params.Drives.Device.Status.Online.ValueChanged += Online_ValueChanged;

         Params.Runtime.Device.Safety.FSM.ModuleRevision.ValueChanged += ModuleRevision_ValueChanged;

         Params.Drives.Device.Status.Online.ValueChanged += ModuleStatus_ValueChanged;
         Params.Runtime.Device.Safety.FSM.StoStateMachine.CurrentState.ValueChanged +=
            ModuleStatus_ValueChanged;

         Params.Drives.Device.Status.Online.ValueChanged += StoIOStatus_ValueChanged;
         Params.Runtime.Device.Safety.FSM.ModuleSafetyIo.InputStoA.ValueChanged += StoIOStatus_ValueChanged;
         Params.Runtime.Device.Safety.FSM.ModuleSafetyIo.InputStoB.ValueChanged += StoIOStatus_ValueChanged;
         Params.Runtime.Device.Safety.FSM.ModuleSafetyIo.OutputStoC1.ValueChanged += StoIOStatus_ValueChanged;

         // The upload command is sent only while online. The Update calls below still run in
         // either case.
         if (Params.Drives.Device.Status.Online.Value)
            ServiceProvider.SendCommand(Commands.UploadSTOModuleData);

         // Handlers fire only on later changes, so every area is drawn once here from the current
         // values. Without these calls the panel would show designer defaults until some value
         // changed.
         UpdateModuleProperties();
         UpdateStoModuleLabels();
         UpdateStoIoLeds();
         SetModuleChangeButtonState();
      }

      /// <summary>
      /// Removes exactly the handlers OnSelection added. Because += adds a handler again each time,
      /// a second OnSelection with no removal in between would make every handler run twice. Base
      /// is called last here, mirroring OnSelection, which calls base first.
      /// </summary>
      public override void OnDeselection()
      {
         Params.Drives.Device.Status.Online.ValueChanged -= Online_ValueChanged;

         Params.Runtime.Device.Safety.FSM.ModuleRevision.ValueChanged -= ModuleRevision_ValueChanged;

         Params.Drives.Device.Status.Online.ValueChanged -= ModuleStatus_ValueChanged;
         Params.Runtime.Device.Safety.FSM.StoStateMachine.CurrentState.ValueChanged
            -= ModuleStatus_ValueChanged;

         Params.Drives.Device.Status.Online.ValueChanged -= StoIOStatus_ValueChanged;
         Params.Runtime.Device.Safety.FSM.ModuleSafetyIo.InputStoA.ValueChanged -= StoIOStatus_ValueChanged;
         Params.Runtime.Device.Safety.FSM.ModuleSafetyIo.InputStoB.ValueChanged -= StoIOStatus_ValueChanged;
         Params.Runtime.Device.Safety.FSM.ModuleSafetyIo.OutputStoC1.ValueChanged -= StoIOStatus_ValueChanged;

         base.OnDeselection();
      }

      /// <summary>
      /// This removes the same handlers as OnDeselection.
      /// Removing a handler that was never added does nothing, so calling this after OnDeselection
      /// is harmless.
      /// </summary>
      protected override void CleanupSP()
      {
         Params.Drives.Device.Status.Online.ValueChanged -= Online_ValueChanged;

         Params.Runtime.Device.Safety.FSM.ModuleRevision.ValueChanged -= ModuleRevision_ValueChanged;

         Params.Drives.Device.Status.Online.ValueChanged -= ModuleStatus_ValueChanged;
         Params.Runtime.Device.Safety.FSM.StoStateMachine.CurrentState.ValueChanged -= ModuleStatus_ValueChanged;

         Params.Drives.Device.Status.Online.ValueChanged -= StoIOStatus_ValueChanged;
         Params.Runtime.Device.Safety.FSM.ModuleSafetyIo.InputStoA.ValueChanged -= StoIOStatus_ValueChanged;
         Params.Runtime.Device.Safety.FSM.ModuleSafetyIo.InputStoB.ValueChanged -= StoIOStatus_ValueChanged;
         Params.Runtime.Device.Safety.FSM.ModuleSafetyIo.OutputStoC1.ValueChanged -= StoIOStatus_ValueChanged;

         base.CleanupSP();
      }

      protected override void SetupTranslations()
      {
         base.SetupTranslations();

         groupBoxModuleProperties.TranslationKey = Translations.SafetyModuleProperties.ID;
         valuePanelSerialNumber.LabelTranslationKey = Translations.SafetyModuleSerialNumber.ID;
         valuePanelRevision.LabelTranslationKey = Translations.SafetyModuleRevision.ID;
         valuePanelVersion.LabelTranslationKey = Translations.SafetyModuleVersion.ID;

         // These label keys are fixed. The state LED's own label key is changed at run time by
         // UpdateStoModuleLabels.
         labelState.TranslationKey = Translations.SafetyStoState.ID;
         labelSTOA.TranslationKey = Translations.SafetyInputX40StoA.ID;
         labelSTOB.TranslationKey = Translations.SafetyInputX40StoB.ID;
         labelC1.TranslationKey = Translations.SafetyOutputX40C1.ID;
         // The starting key matches what UpdateStoModuleLabels sets while offline or for an
         // unknown state.
         ledStateControlState.LabelTranslationKey = Translations.SafetyStoStateUndefined.ID;

         buttonConfirmModule.TranslationKey = Translations.SafetyConfirmModuleButton.ID;
      }

      protected override void SetupHelp()
      {
         base.SetupHelp();

         // GetType returns the runtime type, so a derived panel would look up a help file under
         // its own type name.
         HelpInfo.HelpFile = GetType().Name;

         // The bookmarks copy whatever translation keys are set when this runs, so they depend on
         // SetupTranslations having set those keys first.
         valuePanelSerialNumber.HelpInfo.Bookmark = valuePanelSerialNumber.LabelTranslationKey;
         valuePanelRevision.HelpInfo.Bookmark = valuePanelRevision.LabelTranslationKey;
         valuePanelVersion.HelpInfo.Bookmark = valuePanelVersion.LabelTranslationKey;

         buttonConfirmModule.HelpInfo.Bookmark = buttonConfirmModule.TranslationKey;
      }

      #endregion

      private void Online_ValueChanged(object sender, System.EventArgs e)
      {
         // Sends the upload only on the change to online. On the change to offline it only clears
         // the properties and disables the button.
         if (Params.Drives.Device.Status.Online.Value)
            ServiceProvider.SendCommand(Commands.UploadSTOModuleData);
         UpdateModuleProperties();
         SetModuleChangeButtonState();
      }

      private void ModuleRevision_ValueChanged(object sender, System.EventArgs e)
      {
         UpdateModuleProperties();
      }

      private void ModuleStatus_ValueChanged(object sender, System.EventArgs e)
      {
         UpdateStoModuleLabels();
      }

      private void StoIOStatus_ValueChanged(object sender, System.EventArgs e)
      {
         UpdateStoIoLeds();
      }

      void buttonConfirmModule_Click(object sender, System.EventArgs e)
      {
         // The button is already disabled while offline, and Online is read again at click time.
         // ConfirmModule is reached only while the drive is online.
         bool onlineWithConnCheck = Params.Drives.Device.Status.Online.Value;

         if (onlineWithConnCheck)
         {
            ConfirmModule();
         }
      }

      #region Update methods

      void UpdateStoModuleLabels()
      {
         if (Params.Drives.Device.Status.Online.Value)
         {
            // The raw state value is cast to the enum. Any value other than the four named members
            // falls to the default branch.
            switch ((CMMPASVarsT.STOModuleStatusEnum)Params.Runtime.Device.Safety.FSM.StoStateMachine.CurrentState.Value)
            {
               case CMMPASVarsT.STOModuleStatusEnum.NormalOperation:
                  ledStateControlState.LabelTranslationKey = Translations.SafetyStoStateNormal.ID;
                  // Every lit state uses the same steps: LED off, set the colour, LED on. Each
                  // case therefore ends lit in its colour: green for normal, orange for a
                  // requested safety function or STO reached, red for a circuit error.
                  ledStateControlState.LEDOnOff = false;
                  ledStateControlState.LEDColor = LedColorType.Green;
                  ledStateControlState.LEDOnOff = true;
                  break;

               case CMMPASVarsT.STOModuleStatusEnum.SafetyFunctionRequested:
                  ledStateControlState.LabelTranslationKey = Translations.SafetyStoStateSafetyFunctionRequested.ID;
                  ledStateControlState.LEDOnOff = false;
                  ledStateControlState.LEDColor = LedColorType.Orange;
                  ledStateControlState.LEDOnOff = true;
                  break;

               case CMMPASVarsT.STOModuleStatusEnum.StoReached:
                  ledStateControlState.LabelTranslationKey = Translations.SafetyStoStateStoReached.ID;
                  ledStateControlState.LEDOnOff = false;
                  ledStateControlState.LEDColor = LedColorType.Orange;
                  ledStateControlState.LEDOnOff = true;
                  break;

               case CMMPASVarsT.STOModuleStatusEnum.ErrorSafetyCircuit:
                  ledStateControlState.LabelTranslationKey = Translations.SafetyStoStateErrorSafetyCircuit.ID;
                  ledStateControlState.LEDOnOff = false;
                  ledStateControlState.LEDColor = LedColorType.Red;
                  ledStateControlState.LEDOnOff = true;
                  break;

               default:
                  // Unlike the named states, the default branch leaves the LED switched off with
                  // the Undefined colour, the same as the offline branch below.
                  ledStateControlState.LabelTranslationKey = Translations.SafetyStoStateUndefined.ID; 
                  ledStateControlState.LEDOnOff = false;
                  ledStateControlState.LEDColor = LedColorType.Undefined;
                  break;
            }
         }
         else
         {
            ledStateControlState.LabelTranslationKey = Translations.SafetyStoStateUndefined.ID; 
            ledStateControlState.LEDOnOff = false;
            ledStateControlState.LEDColor = LedColorType.Undefined;
         }
      }

      void UpdateStoIoLeds()
      {
         if (Params.Drives.Device.Status.Online.Value)
         {
            // A true input shows a lit green LED. A false input still lights the LED, but in the
            // Undefined colour rather than switching it off.
            if (Params.Runtime.Device.Safety.FSM.ModuleSafetyIo.InputStoA.Value)
            {
               ledStateControlSTOA.LEDOnOff = false;
               ledStateControlSTOA.LEDColor = LedColorType.Green;
               ledStateControlSTOA.LEDOnOff = true;
            }
            else
            {
               ledStateControlSTOA.LEDOnOff = false;
               ledStateControlSTOA.LEDColor = LedColorType.Undefined;
               ledStateControlSTOA.LEDOnOff = true;
            }


            if (Params.Runtime.Device.Safety.FSM.ModuleSafetyIo.InputStoB.Value)
            {
               ledStateControlSTOB.LEDOnOff = false;
               ledStateControlSTOB.LEDColor = LedColorType.Green;
               ledStateControlSTOB.LEDOnOff = true;
            }
            else
            {
               ledStateControlSTOB.LEDOnOff = false;
               ledStateControlSTOB.LEDColor = LedColorType.Undefined;
               ledStateControlSTOB.LEDOnOff = true;
            }


            // Unlike STO A and STO B, this output is inverted: a false value shows a lit yellow
            // LED and a true value a lit LED in the Undefined colour.
            if (!Params.Runtime.Device.Safety.FSM.ModuleSafetyIo.OutputStoC1.Value)
            {
               ledStateControlC1.LEDOnOff = false;
               ledStateControlC1.LEDColor = LedColorType.Yellow;
               ledStateControlC1.LEDOnOff = true;
            }
            else
            {
               ledStateControlC1.LEDOnOff = false;
               ledStateControlC1.LEDColor = LedColorType.Undefined;
               ledStateControlC1.LEDOnOff = true;
            }
         }
         else
         {
            // Offline, all three LEDs are switched off before their colours are set to Undefined,
            // so none ends lit.
            ledStateControlSTOA.LEDOnOff = false;
            ledStateControlSTOB.LEDOnOff = false;
            ledStateControlC1.LEDOnOff = false;

            ledStateControlSTOA.LEDColor = LedColorType.Undefined;
            ledStateControlSTOB.LEDColor = LedColorType.Undefined;
            ledStateControlC1.LEDColor = LedColorType.Undefined;
         }
      }

      private void UpdateModuleProperties()
      {
         if (Params.Drives.Device.Status.Online.Value)
         {
            // While online, the serial number comes from a link to the runtime variable's
            // PlainText, not from a fixed string.
            valuePanelSerialNumber.ValueVarLink = Params.Runtime.Device.Safety.FSM.ModuleSerialNumber.PlainText;

            // The combined value holds the revision in the bits above the low byte and the version
            // in the low byte. Example: 0x0305 (773) gives revision 773 >> 8 = 3, shown as "03",
            // and version 773 & 0xFF = 5, shown as "5".
            int moduleRevisionAll = Params.Runtime.Device.Safety.FSM.ModuleRevision.Value;
            int modulRevision = moduleRevisionAll >> 8;
            int modulVersion = moduleRevisionAll & 0xFF;

            // The "00" format pads to at least two digits: 3 shows as "03" and 12 as "12". A value
            // above 99 keeps all its digits.
            valuePanelRevision.ValueText = $"{modulRevision:00}";
            valuePanelVersion.ValueText = $"{modulVersion}";
         }
         else
         {
            // The link is removed before the text is cleared, so the serial number is no longer
            // tied to the runtime variable while offline.
            valuePanelSerialNumber.ValueVarLink = null;
            valuePanelSerialNumber.ValueText = string.Empty;
            valuePanelRevision.ValueText = string.Empty;
            valuePanelVersion.ValueText = string.Empty;
         }
      }

      private void SetModuleChangeButtonState()
      {
         // The && short-circuits, so ModuleChangeDetected is evaluated only while online. The
         // state is recomputed only on selection and when Online changes.
         buttonConfirmModule.Enabled = Params.Drives.Device.Status.Online.Value && ModuleChangeDetected();
      }

      #endregion

   }
}
