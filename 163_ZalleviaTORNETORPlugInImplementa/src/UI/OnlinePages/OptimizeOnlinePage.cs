/*
 * Online page for tuning the drive's closed-loop controllers. InitSP sends a reset command for the
 * optimized settings and builds three optimization tabs, for current, velocity and position
 * control. Each unit in a tab takes a caption ID, a data variable, a device variable, an optional
 * unit name and minimum and maximum limits. It then subscribes to four variables whose changes
 * rerun UpdateEditability. UpdateEditability enables the velocity and position tabs only in
 * controlled mode, and the whole control only with write access and an active connection.
 * CleanupSP clears the tabs and detaches the same handlers.
 */
#region Imports

using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInBase.Drives.DatabaseAccess;
using Zallevia.TORNETOR.PlugInBase.Drives.UI;
using Zallevia.TORNETOR.PlugInBase.Drives.UI.Classes;
using Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls;

#endregion

namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.OnlinePages
{
  /// <summary>
  /// This is the online control page for the drive optimization settings.
  /// </summary>
#pragma warning disable 618
  public partial class OptimizeOnlinePage : DeviceStatusOnlinePage
  {
    #region Fields

    /// <summary>
    /// UpdateMotorHasEncoder sets this to true on every editability pass, so in this code the
    /// encoder condition in UpdateEditability always holds.
    /// </summary>
    private bool _motorHasEncoder;

    #endregion Fields

    #region Internal field definitions

    /// <summary>
    /// Both handles are assigned by SetupOptimizeControl and dereferenced by UpdateEditability, so
    /// UpdateEditability must not run before InitSP has built the tabs.
    /// </summary>
    private OptimizeTabPage _optVelocity;
    private OptimizeTabPage _optPosition;

    #endregion

    #region Constructor // Destructor

    /// <summary>
    /// InitializeComponent has to come first so the child controls exist before their help files
    /// are set to the page's own.
    /// </summary>
    public OptimizeOnlinePage()
    {
      InitializeComponent();
      //Register Helppage
      HelpInfo.HelpFile = "OnlinePageOptimize";
      optimizeUserControl.HelpFile = (HelpInfo.HelpFile);
      testModeUserControl.HelpFile = (HelpInfo.HelpFile);
    }

    #endregion Constructor // Destructor

    #region Method definitions

    /// <summary>
    /// The tabs are built before the handlers are attached and before the closing UpdateEditability
    /// call, which reads both tab handles.
    /// </summary>
    protected override void InitSP()
    {
      base.InitSP();

      // Reset optimization settings to default.
        this.ServiceProvider.SendCommand("ResetOptimizedClosedLoopSettings", CommandEventArgs.Empty);

        // Attach controls to optimize tabs.
        SetupOptimizeControl();


      testModeUserControl.UndockedVar = Params.CmmoBase.Plugin.Status.Docking.TestMode;

      // Each of these subscriptions only reruns UpdateEditability. CleanupSP detaches the same
      // four handlers.
      Params.CmmoBase.Data.Motor.Operation.OperationMode.ValueChanged += new EventHandler(MotorOperationMode_ValueChanged);
      Params.CmmoBase.Data.Configuration.Motor.TypeID.ValueChanged += new EventHandler(MotorID_ValueChanged);
      Params.Drives.Device.Status.Online.ValueChanged += new EventHandler(Online_ValueChanged);
      Params.Drives.Plugin.Status.WriteAccess.ValueChanged +=  new EventHandler(WriteAccess_ValueChanged);
      UpdateEditability();
    }

    #region Clean up resources used by this object

    protected override void CleanupSP()
    {
      optimizeUserControl.ClearOptimizationTabs();

      // Detaching with a new delegate instance works because delegates compare equal when their
      // target and method match.
      Params.CmmoBase.Data.Motor.Operation.OperationMode.ValueChanged -= new EventHandler(MotorOperationMode_ValueChanged);
      Params.CmmoBase.Data.Configuration.Motor.TypeID.ValueChanged -= new EventHandler(MotorID_ValueChanged);
      Params.Drives.Device.Status.Online.ValueChanged -= new EventHandler(Online_ValueChanged);
      Params.Drives.Plugin.Status.WriteAccess.ValueChanged -= new EventHandler(WriteAccess_ValueChanged);

      // Base cleanup runs last, mirroring InitSP, which calls the base first.
      base.CleanupSP();
    }

    #endregion Clean up resources used by this object

    /// <summary>
    /// Editability is recomputed each time the page is selected, which again needs both tab handles
    /// to be set.
    /// </summary>
    public override void OnSelection()
    {
      base.OnSelection();

      UpdateEditability();
    }

    private void MotorOperationMode_ValueChanged(object sender, EventArgs e)
    {
      UpdateEditability();
    }

    private void MotorID_ValueChanged(object sender, EventArgs e)
    {
      UpdateEditability();
    }

    private void Online_ValueChanged(object sender, EventArgs e)
    {
      UpdateEditability();
    }

    private void WriteAccess_ValueChanged(object sender, EventArgs e)
    {
      UpdateEditability();
    }

    private void UpdateMotorHasEncoder()
    {
      _motorHasEncoder = true;
    }

    /// <summary>
    /// does attach controls and so on.
    /// </summary>
    private void SetupOptimizeControl()
    {
      // Both current-control units take their limits from the runtime gain and time limits. Only
      // the time constant gets the TimeFine unit name.
      List<OptimizationUnit> currentControlList = new List<OptimizationUnit>();
      currentControlList.Add(new OptimizationUnit(Translations.OnlinePageOptimizeCurrentControlGain.ID,
        Params.CmmoBase.Data.Controller.ClosedLoop.CurrentControl.Gain,
        Params.CmmoBase.Device.ClosedLoop.CurrentControl.Gain,
        null,
        Params.CmmoBase.Runtime.Limits.Gain.Minimum,
        Params.CmmoBase.Runtime.Limits.Gain.Maximum));

      currentControlList.Add(new OptimizationUnit(Translations.OnlinePageOptimizeCurrentControlTimeConstant.ID,
        Params.CmmoBase.Data.Controller.ClosedLoop.CurrentControl.TimeConstant,
        Params.CmmoBase.Device.ClosedLoop.CurrentControl.TimeConstant,
        "TimeFine",
        Params.CmmoBase.Runtime.Limits.Time.Minimum,
        Params.CmmoBase.Runtime.Limits.Time.Maximum));

      // The returned tab is not stored, so UpdateEditability never disables the current-control
      // tab on its own; it is only affected through the whole control.
      optimizeUserControl.AddOptimizationTab(Translations.OnlinePageOptimizeCurrentControl.ID,
        currentControlList.ToArray(), "UploadOptimizeCurrentControl", "DownloadOptimizeCurrentControl");


      List<OptimizationUnit> veloControlList = new List<OptimizationUnit>();
      veloControlList.Add(new OptimizationUnit(Translations.OnlinePageOptimizeVelocityControlGain.ID,
        Params.CmmoBase.Data.Controller.ClosedLoop.VelocityControl.Gain,
        Params.CmmoBase.Device.ClosedLoop.VelocityControl.Gain,
        null,
        Params.CmmoBase.Runtime.Limits.Gain.Minimum,
        Params.CmmoBase.Runtime.Limits.Gain.Maximum));

      veloControlList.Add(new OptimizationUnit(Translations.OnlinePageOptimizeVelocityControlTimeConstant.ID,
        Params.CmmoBase.Data.Controller.ClosedLoop.VelocityControl.TimeConstant,
        Params.CmmoBase.Device.ClosedLoop.VelocityControl.TimeConstant,
        "TimeFine",
        Params.CmmoBase.Runtime.Limits.Time.Minimum,
        Params.CmmoBase.Runtime.Limits.Time.Maximum));

      veloControlList.Add(new OptimizationUnit(Translations.OnlinePageOptimizeVelocityControlActualVelocityFilter.ID,
        Params.CmmoBase.Data.Controller.ClosedLoop.VelocityControl.ActualVelocityFilter,
        Params.CmmoBase.Device.ClosedLoop.VelocityControl.ActualVelocityFilter,
        "TimeFine",
        Params.CmmoBase.Runtime.Limits.Time.Minimum,
        Params.CmmoBase.Runtime.Limits.Time.Maximum));

      // This handle is kept so UpdateEditability can restrict velocity tuning to controlled mode.
      _optVelocity = optimizeUserControl.AddOptimizationTab(Translations.OnlinePageOptimizeVelocityControl.ID,
        veloControlList.ToArray(), "UploadOptimizeVelocityControl", "DownloadOptimizeVelocityControl");

      List<OptimizationUnit> posControlList = new List<OptimizationUnit>();
      posControlList.Add(new OptimizationUnit(Translations.OnlinePageOptimizePositionControlGain.ID,
        Params.CmmoBase.Data.Controller.ClosedLoop.PositionControl.Gain,
        Params.CmmoBase.Device.ClosedLoop.PositionControl.Gain,
        null,
        Params.CmmoBase.Runtime.Limits.Gain.Minimum,
        Params.CmmoBase.Runtime.Limits.Gain.Maximum));

      // The correction velocity uses the Velocity unit name and the user velocity limits instead
      // of the gain or time limits.
      posControlList.Add(new OptimizationUnit(Translations.OnlinePageOptimizePositionControlMaxCorrectionVelocity.ID,
        Params.CmmoBase.Data.Controller.ClosedLoop.PositionControl.CorrectionVelocity,
        Params.CmmoBase.Device.ClosedLoop.PositionControl.CorrectionVelocity,
        "Velocity",
        Params.CmmoBase.Runtime.Limits.Velocity.User.Minimum,
        Params.CmmoBase.Runtime.Limits.Velocity.User.Maximum));

      _optPosition = optimizeUserControl.AddOptimizationTab(Translations.OnlinePageOptimizePositionControl.ID,
        posControlList.ToArray(), "UploadOptimizePositionControl", "DownloadOptimizePositionControl");
    }

    /// <summary>
    /// update editability of controls after state change
    /// </summary>
    private void UpdateEditability()
    {
      // Example: in any operation mode other than Controlled, both tabs are disabled whatever the
      // encoder flag. In Controlled mode with the flag true, both are enabled.
      UpdateMotorHasEncoder();
      // Velocity and position tuning is allowed only when the motor is controlled and
      // has an encoder.
      _optVelocity.Enabled = ((Params.CmmoBase.Data.Motor.Operation.OperationMode.Value == CMMOBaseVarsT.MotorOperationModesEnum.Controlled) && _motorHasEncoder);
      _optPosition.Enabled = ((Params.CmmoBase.Data.Motor.Operation.OperationMode.Value == CMMOBaseVarsT.MotorOperationModesEnum.Controlled) && _motorHasEncoder);

      // The whole control is enabled only when write access is true and the connection status is
      // Active. For example, a connected but read-only session gives false. The Online variable
      // that triggers this handler is not read here.
      bool writeAccess = Params.Drives.Plugin.Status.WriteAccess.Value;
      bool deviceConnected = (Params.CmmoBase.Device.ConnectionInformation.ConnectionStatus.Value == CMMOBaseVarsT.ConnectionStatusEnum.Active);
      optimizeUserControl.Enabled = (writeAccess & deviceConnected);     
    }

    /// <summary>
    /// Accepting any unit switches the closed-loop data mode to Optimized. The unit argument itself
    /// is not read.
    /// </summary>
    private void optimizeUserControl_AcceptOptimizationUnit(OptimizationUnit unit)
    {
      Params.CmmoBase.Data.Controller.ClosedLoop.DataMode.Value
        = CMMOBaseVarsT.ClosedLoopDataModesEnum.Optimized;

    }

    /// <summary>
    /// Restoring defaults sends the same reset command that InitSP sends when the page is set up.
    /// </summary>
    private void optimizeUserControl_SetDefaults(object sender, EventArgs e)
    {
        this.ServiceProvider.SendCommand("ResetOptimizedClosedLoopSettings", CommandEventArgs.Empty);
    }

    #endregion
  }
#pragma warning restore 618
}
