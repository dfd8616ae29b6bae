/*
 * Runs an operate output page that shows digital input and output LEDs and controls the dynamic
 * data exchange with the drive. OnSelection subscribes to two IO-extension "used" flags, which
 * show or hide the option-slot rows, and starts dynamic data communication when the device is
 * online and the dynamic data control is docked. OnDeselection undoes each of those steps. InitSP
 * binds the LED byte controls to runtime IO variables and attaches an Online handler for the whole
 * page lifetime, and CleanupSP removes it. The pageSelected flag is the state shared between the
 * selection methods and that handler.
 */
using System;
using System.Windows.Forms;
using Zallevia.Common;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInBase.Drives.Forms;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.OutputPages.Controls;
using Zallevia.TORNETOR.PlugInBase.Drives.UI;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.OutputPages
{
  public partial class OutputPageOperate : CmmpAsOutputPage,
    ITabSelection
  {
    /// <summary>
    /// Created in the designer's InitializeComponent. InitSP reads its help file and OnDeselection
    /// forwards to it.
    /// </summary>
    private DeviceStateControl deviceStateControl;
    /// <summary>
    /// Set by OnSelection and cleared by OnDeselection. Online_ValueChanged reads it to decide
    /// whether to start or stop communication.
    /// </summary>
    private bool pageSelected;

    #region construction

    public OutputPageOperate()
    {
      InitializeComponent();
    }
    #endregion

    #region ITabSelection Members

    public string[] GetCyclicCommands()
    {
      return null;
    }

    public int[] GetCyclicIntervals()
    {
      return null;
    }

    public void OnSelection()
    {
      pageSelected = true;

      // respond to IO-ext changed by setting up view
      Params.CmmpAs.Configuration.IOExtension1Used.ValueChanged += IoExtension1UsedValueChanged;
      Params.CmmpAs.Configuration.IOExtension2Used.ValueChanged += IoExtension2UsedValueChanged;
      // Applying the current flags right away matters because the handlers only react to later
      // changes.
      UpdateIoExtension1Visible();
      UpdateIoExtension2Visible();
      // activate dynamic communication if online and not undocked
      bool online = Params.Drives.Device.Status.Online.Value;
      bool undocked = Params.Runtime.Plugin.Docking.DynamicDataControlUndocked.Value;
      // These checks match the ones in OnDeselection, so a start and its stop are sent under the
      // same conditions.
      if ((online) && (!undocked))
      {
        ServiceProvider.SendCommand(Commands.StartDynamicDataCommunicationCommand, null);
      }
      // Indicate that dynamic data transmission take place
      Params.Runtime.Plugin.Status.DynamicDataSelected.Value = true;
    }

    public void OnDeselection()
    {
      // The state control is deselected before the flag is cleared and before the stop command is
      // sent.
      deviceStateControl.OnDeselection();
      pageSelected = false;

      // stop responding to IO-ext used changed by setting up view
      Params.CmmpAs.Configuration.IOExtension1Used.ValueChanged -= IoExtension1UsedValueChanged;
      // Each selection adds these handlers again. Without this removal they would pile up and each
      // change would run the update several times.
      Params.CmmpAs.Configuration.IOExtension2Used.ValueChanged -= IoExtension2UsedValueChanged;
      // stop dynamic communication if online and not undocked
      bool online = Params.Drives.Device.Status.Online.Value;
      bool undocked = Params.Runtime.Plugin.Docking.DynamicDataControlUndocked.Value;
      if ((online) && (!undocked))
      {
        ServiceProvider.SendCommand(Commands.StopDynamicDataCommunicationCommand, null);
      }
      // Indicate that dynamic data transmission stops
      Params.Runtime.Plugin.Status.DynamicDataSelected.Value = false;
    }

    public bool IsValid()
    {
      return true;
    }

    #endregion

    #region initialization

    protected override void InitSP()
    {
      // Copies the help file that InitializeComponent set on deviceStateControl. It is assigned
      // before base.InitSP runs.
      HelpInfo.HelpFile = deviceStateControl.HelpInfo.HelpFile;

      base.InitSP();

      // synchronize DynamicData
      Params.Drives.Device.Status.Online.ValueChanged += Online_ValueChanged;

      // Binds the LEDs here rather than in the constructor, because the Params variables are
      // needed for their names.
      SetupIoExtenstionControl();

      // Uses the same docking variable that the selection methods and the Online handler read.
      dockableOperateControl.UndockedVar = Params.Runtime.Plugin.Docking.DynamicDataControlUndocked;
    }

    protected override void CleanupSP()
    {
      // release the event
      Params.Drives.Device.Status.Online.ValueChanged -= Online_ValueChanged;

      base.CleanupSP();
    }

    #endregion

    #region handling value updates for IO-extension visibilty

    private void IoExtension1UsedValueChanged(object sender, EventArgs e)
    {
      UpdateIoExtension1Visible();
    }

    private void IoExtension2UsedValueChanged(object sender, EventArgs e)
    {
      UpdateIoExtension2Visible();
    }




    private void Online_ValueChanged(object sender, EventArgs e)
    {
      // This handler is attached for the page's whole lifetime in InitSP, not just while selected,
      // so it only acts while the page is selected and the dynamic data control is docked.
      if (!pageSelected || Params.Runtime.Plugin.Docking.DynamicDataControlUndocked.Value)
      {
        return;
      }
      // Going online starts the transfer and going offline stops it, for as long as the page stays
      // selected.
      if (Params.Drives.Device.Status.Online.Value)
      {
        ServiceProvider.SendCommand(Commands.StartDynamicDataCommunicationCommand, null);
      }
      else
      {
        ServiceProvider.SendCommand(Commands.StopDynamicDataCommunicationCommand, null);
      }
    }

    #endregion

    #region methods

    private void SetupIoExtenstionControl()
    {
      // Parameters
      ledByteDIN2.NumberOfBits = 6;
      ledByteDOUT.NumberOfBits = 4;
      // All output rows switch to yellow LEDs, while the input rows keep the designer's red.
      ledByteDOUT.LEDColor = LEDByteControl.LEDColors.YellowLEDOn;
      ledByteDOUT_O1.LEDColor = LEDByteControl.LEDColors.YellowLEDOn;
      ledByteDOUT_O2.LEDColor = LEDByteControl.LEDColors.YellowLEDOn;
      // Internal DIN 0..13, DOUT 0..3
      ledByteDIN1.ValueVar = Params.Runtime.Device.Data.DigitalIO.Internal.InputsLow.FullName; // DIN 0..7:
      ledByteDIN2.ValueVar = Params.Runtime.Device.Data.DigitalIO.Internal.InputsHigh.FullName; // DIN 8..13: (2 unused bits)
      ledByteDOUT.ValueVar = Params.Runtime.Device.Data.DigitalIO.Internal.Outputs.FullName; // DOUT 0..3
      // IO-ext1
      ledByteDIN_O1.ValueVar = Params.Runtime.Device.Data.DigitalIO.OptionSlot1.Inputs.FullName; // DIN 0..7:
      ledByteDOUT_O1.ValueVar = Params.Runtime.Device.Data.DigitalIO.OptionSlot1.Outputs.FullName; // DOUT 0..3
      // IO-ext2
      ledByteDIN_O2.ValueVar = Params.Runtime.Device.Data.DigitalIO.OptionSlot2.Inputs.FullName; // DIN 0..7:
      ledByteDOUT_O2.ValueVar = Params.Runtime.Device.Data.DigitalIO.OptionSlot2.Outputs.FullName; // DOUT 0..3

      groupBoxDigitalIO.TranslationKey = Translations.OutputPageOperateDigitals.ID;
    }

    private void UpdateIoExtension1Visible()
    {
      // The label and the LED row are toggled together, so a slot that is not in use leaves no
      // leftover caption.
      bool used = Params.CmmpAs.Configuration.IOExtension1Used.Value;
      this.labelDIN_O1.Visible = used;
      this.labelDOUT_O1.Visible = used;
      this.ledByteDIN_O1.Visible = used;
      this.ledByteDOUT_O1.Visible = used;
    }

    private void UpdateIoExtension2Visible()
    {
      bool used = Params.CmmpAs.Configuration.IOExtension2Used.Value;
      this.labelDIN_O2.Visible = used;
      this.labelDOUT_O2.Visible = used;
      this.ledByteDIN_O2.Visible = used;
      this.ledByteDOUT_O2.Visible = used;
    }
    #endregion

  }
}
