/*
 * Drives an online page that shows how the axis homes and lets the user start or stop a homing
 * run. InitSP hooks device and plugin variable events and then paints the page once. CleanupSP
 * unhooks the same eleven handlers before the base cleanup runs. Each handler leads into one of
 * three refresh methods: UpdateControlStatus deactivates the panels from the Online flag,
 * UpdateHomingInformationExcm writes translated texts for target, corner and axis order, and
 * UpdateHomingButton switches the button between start, stop and disabled. The LED and the two
 * position panels follow their variables through data binding instead.
 */
using System;
using System.Windows.Forms;
using Zallevia.TORNETOR.PlugInBase.Drives.UI;
using Zallevia.Common.Translation;
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.OnlinePages
{
	/// <summary>
	/// Description of HomingOnlinePage.
	/// </summary>
	public partial class HomingOnlinePage : DeviceStatusOnlinePage
	{
		public HomingOnlinePage()
			: base()
		{
			// The InitializeComponent() call is required for Windows Forms designer support.
			InitializeComponent();
			// The image is set after InitializeComponent because the designer creates the button;
			// UpdateHomingButton later swaps it between the start and stop icons.
			buttonHoming.Image = global::Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Properties.Resources.Icon_Movement_Start_Small;
			// Replaces the help file the designer assigns to the page, so help for this page opens
			// its own file.
			HelpInfo.HelpFile = "OnlinePageHoming";			
		}

		/// <summary>
		/// See <see cref="BaseControls.BaseDevicePluginPage.InitSP"/>.
		/// </summary>
		protected override void InitSP()
		{
			base.InitSP();
						
			// Events.
			Params.CmmoBase.Device.Status.HomingValid.AsyncValueChanged += new EventHandler(AxisReferenced_ValueChanged);
			// Language changes matter because the three info panels get plain ValueText from
			// TransTable.Translate rather than a translation key, so they must be retranslated by
			// hand.
			Translations.LanguageChanged += new EventHandler(Translations_LanguageChanged);
			// Each of the next four variables routes to the same refresh, which rewrites all three
			// info panels at once.
			Params.CmmoBase.Device.Axis.Homing.Method.Target.ValueChanged += new EventHandler(MethodTarget_ValueChanged);
			Params.CmmoBase.Device.Axis.Homing.Method.Direction.ValueChanged += new EventHandler(Direction_ValueChanged);
			Params.CmmoBase.Device.Axis.Homing.Method.ExecutionOrder.ValueChanged += new EventHandler(ExcutionOrder_ValueChanged);
			Params.CmmoBase.Device.Axis.Measurements.PointOfOrigin.ValueChanged += new EventHandler(PointOfOrigin_ValueChanged);
			// Enable state, motion, mode and connection status are the four inputs of
			// UpdateHomingButton, so a change to any of them re-evaluates the button.
			Params.Drives.Device.Status.TORNETORControlAndEnableOperation.ValueChanged += new EventHandler(TORNETORControlAndEnableOperation_ValueChanged);
			Params.CmmoBase.Plugin.Status.Motion.Moving.ValueChanged += new EventHandler(Moving_ValueChanged);
			Params.CmmoBase.Plugin.Status.Motion.Mode.ValueChanged += new EventHandler(Mode_ValueChanged);
			// An Online change refreshes only the panels. The homing button depends on
			// ConnectionStatus, so it refreshes through the connection, control, moving or mode events.
			Params.Drives.Device.Status.Online.ValueChanged += new EventHandler(Online_ValueChanged);
			Params.CmmoBase.Device.ConnectionInformation.ConnectionStatus.ValueChanged += new EventHandler(ConnectionStatus_ValueChanged);

			// Initialize UI.
			UpdateControlStatus();
			// Together with the UpdateControlStatus call above, these calls paint the current
			// values once, because the handlers react only to later changes. Without them the page
			// would show the designer texts ("Anschlag", "Corner Point 1") until some variable
			// changed.
			UpdateHomingButton();
			UpdateHomingInformationExcm();
		}

		/// <summary>
		/// See <see cref="BaseControls.BaseDevicePluginPage.CleanupSP"/>.
		/// </summary>
		protected override void CleanupSP()
		{
			// Events.
			Params.CmmoBase.Device.Status.HomingValid.AsyncValueChanged -= new EventHandler(AxisReferenced_ValueChanged);
			// Each removal builds a new delegate, yet it still detaches the handler because
			// delegates with the same target and method compare equal. This list must mirror
			// InitSP, or the page keeps receiving events after cleanup.
			Translations.LanguageChanged -= new EventHandler(Translations_LanguageChanged);
			Params.CmmoBase.Device.Axis.Homing.Method.Target.ValueChanged -= new EventHandler(MethodTarget_ValueChanged);
			Params.CmmoBase.Device.Axis.Homing.Method.Direction.ValueChanged -= new EventHandler(Direction_ValueChanged);
			Params.CmmoBase.Device.Axis.Homing.Method.ExecutionOrder.ValueChanged -= new EventHandler(ExcutionOrder_ValueChanged);
			Params.CmmoBase.Device.Axis.Measurements.PointOfOrigin.ValueChanged -= new EventHandler(PointOfOrigin_ValueChanged);
			Params.Drives.Device.Status.TORNETORControlAndEnableOperation.ValueChanged -= new EventHandler(TORNETORControlAndEnableOperation_ValueChanged);
			Params.CmmoBase.Plugin.Status.Motion.Moving.ValueChanged -= new EventHandler(Moving_ValueChanged);
			Params.CmmoBase.Plugin.Status.Motion.Mode.ValueChanged -= new EventHandler(Mode_ValueChanged);
			Params.Drives.Device.Status.Online.ValueChanged -= new EventHandler(Online_ValueChanged);
			Params.CmmoBase.Device.ConnectionInformation.ConnectionStatus.ValueChanged -= new EventHandler(ConnectionStatus_ValueChanged);

			// Base cleanup runs last, after this page's own handlers are gone, mirroring InitSP
			// where base setup runs first.
			base.CleanupSP();
		}

		/// <summary>
		/// See <see cref="BaseControls.BaseDevicePluginPage.SetupDataBinding"/>.
		/// </summary>
		protected override void SetupDataBinding()
		{
			base.SetupDataBinding();

			// The LED binds by the variable's full name string, while the position panels take the
			// variable itself. The target, direction and order panels get no binding and are
			// filled by UpdateHomingInformationExcm.
			ledHomingValid.LEDOnOffVarName = Params.CmmoBase.Device.Status.HomingValid.FullName;
			roValuePanelCurrentPositionX.ValueVarLink = Params.CmmoBase.Device.Data.ActualPositionX;
			roValuePanelCurrentPositionY.ValueVarLink = Params.CmmoBase.Device.Data.ActualPositionY;
		}

		protected override void SetupUnitTypes()
		{
			base.SetupUnitTypes();

			// Both position panels get the same unit type, so X and Y are shown alike; the
			// designer leaves their UnitText empty.
			roValuePanelCurrentPositionX.UnitType = "Position";
			roValuePanelCurrentPositionY.UnitType = "Position";
		}

		/// <summary>
		/// See <see cref="BaseControls.BaseDevicePluginPage.SetupTranslations"/>.
		/// </summary>
		protected override void SetupTranslations()
		{
			base.SetupTranslations();

			// Only captions get translation keys here; the value texts of the three info panels
			// are translated in UpdateHomingInformationExcm.
			groupBoxHoming.TranslationKey = Translations.OnlinePageHoming.ID;

			labelCurrentHomingTarget.TranslationKey = Translations.OnlinePageHomingLabelTarget.ID;
			labelCurrentHomingDirection.TranslationKey = Translations.OnlinePageHomingLabelDirection.ID;
			// The execution order label reuses the parameter page's key rather than an online page
			// key.
			labelExecutionOrder.TranslationKey = Translations.ParameterPageHomingExecutionOrder.ID;
			ledHomingValid.LabelTranslationKey = Translations.OnlinePageOperateAdditionalStatesHomingValid.ID;
			roValuePanelCurrentPositionX.LabelTranslationKey = Translations.OnlinePageHomingDynamicDataActualPositionX.ID;
			roValuePanelCurrentPositionY.LabelTranslationKey = Translations.OnlinePageHomingDynamicDataActualPositionY.ID;
			// This is the start caption; UpdateHomingButton replaces it with the stop key while a
			// homing run is moving.
			buttonHoming.TranslationKey = Translations.OnlinePageHomingStartHoming.ID;
		}

		protected override void SetupToolTips()
		{
			// Sets the start tooltip; UpdateHomingButton overwrites it whenever the button state
			// is re-evaluated.
			TooltipProvider.SetToolTip(buttonHoming, Translations.OnlinePageHomingToolTipStartHoming.ID);
		}

		protected override void SetupHelp()
		{
			// Bookmarks point into the help file set in the constructor; the direction and
			// execution order panels get none.
			buttonHoming.HelpInfo.Bookmark = "StartHoming";
			ledHomingValid.HelpInfo.Bookmark = "ledHomingValid";
			roValuePanelHomingTarget.HelpInfo.Bookmark = "MethodDescription";
			roValuePanelCurrentPositionX.HelpInfo.Bookmark = "CurrentPositionX";
			roValuePanelCurrentPositionY.HelpInfo.Bookmark = "CurrentPositionY";
		}

		/// <summary>
		/// See <see cref="BaseControls.BaseDevicePluginPage.SetupCyclicCommands"/>.
		/// </summary>
		protected override void SetupCyclicCommands()
		{
			// Upload variables for this page.
			AddCyclicCommand("UploadHomingSwitchPosition", 1000);
			// Both commands are registered with the same cycle value, 1000.
			AddCyclicCommand("UploadLimitSwitchPosition", 1000);
		}

		/// <summary>
		/// Called when AxisReferenced changed.
		/// </summary>
		private void AxisReferenced_ValueChanged(object sender, EventArgs e)
		{
			// The LED already follows HomingValid through its binding, so this handler only
			// refreshes the information texts. It hangs on AsyncValueChanged, while every other
			// handler here uses ValueChanged.
			UpdateHomingInformationExcm();
		}

		/// <summary>
		/// Called when language changes.
		/// </summary>
		private void Translations_LanguageChanged(object sender, EventArgs e)
		{
			UpdateHomingInformationExcm();
		}

		/// <summary>
		/// A change to any homing method setting re-renders the whole information block, since one
		/// method fills all three panels.
		/// </summary>
		private void MethodTarget_ValueChanged(object sender, EventArgs e)
		{
			UpdateHomingInformationExcm();
		}
		
		private void Direction_ValueChanged(object sender, EventArgs e)
		{
			UpdateHomingInformationExcm();
		}
		
		private void ExcutionOrder_ValueChanged(object sender, EventArgs e)
		{
			UpdateHomingInformationExcm();
		}

		private void PointOfOrigin_ValueChanged(object sender, EventArgs e)
		{
			UpdateHomingInformationExcm();
		}

		private void Mode_ValueChanged(object sender, EventArgs e)
		{
			UpdateHomingButton();
		}

		private void Moving_ValueChanged(object sender, EventArgs e)
		{
			UpdateHomingButton();
		}

		private void TORNETORControlAndEnableOperation_ValueChanged(object sender, EventArgs e)
		{
			UpdateHomingButton();
		}
		
		private void Online_ValueChanged(object sender, EventArgs e)
		{
			UpdateControlStatus();			
		}

		private void ConnectionStatus_ValueChanged(object sender, EventArgs e)
		{
			UpdateHomingButton();
		}

		/// <summary>
		/// After a new limit switch position (a device page uploads it): the homing information, which tells the
		/// homing target and corner, is shown again.
		/// </summary>
		protected void UpdateLimitSwitchPosition()
		{
			UpdateHomingInformationExcm();
		}

		/// <summary>After a new limit switch position: the panels follow the device's online state again.</summary>
		protected void UpdateAxisSwitchPositionControl()
		{
			UpdateControlStatus();
		}

		/// <summary>After a new limit switch position: the homing button and its state are shown again.</summary>
		protected void UpdateMessage()
		{
			UpdateHomingButton();
		}

		/// <summary>
		/// Updates the status of the controls depending on the online status of the device.
		/// </summary>
		private void UpdateControlStatus()
		{
			// This reads the device Online flag, which is separate from the connection status that
			// gates the homing button.
			bool deviceOnline = Params.Drives.Device.Status.Online.Value;

			roValuePanelHomingTarget.Deactivated = !deviceOnline;
			roValuePanelHomingDirection.Deactivated = !deviceOnline;
			roValuePanelExecutionOrder.Deactivated = !deviceOnline;
			// While the device is offline, HomingValid and HomingSwitch are forced to false, so
			// the LED bound to HomingValid goes dark instead of showing a stale referenced state.
			if (!deviceOnline)
			{
				Params.CmmoBase.Device.Status.HomingValid.Value = false;
				Params.CmmoBase.Device.Status.HomingSwitch.Value = false;
			}
			roValuePanelCurrentPositionY.Deactivated = !deviceOnline;
			roValuePanelCurrentPositionX.Deactivated = !deviceOnline;
		}

		/// <summary>
		/// Shows Homing Information.
		/// </summary>
		private void UpdateHomingInformationExcm()
		{
			// Clearing first means the target panel stays empty for StopperLowSpeed2 and for any
			// value not listed; only StopperBlock0 gets a text.
			roValuePanelHomingTarget.ValueText = "";
			CMMOBaseVarsT.HomingMethodTargetsEnum homingMethodTarget = Params.CmmoBase.Device.Axis.Homing.Method.Target.Value;

			switch (homingMethodTarget)
			{
				case CMMOBaseVarsT.HomingMethodTargetsEnum.StopperLowSpeed2:
					break;
				case CMMOBaseVarsT.HomingMethodTargetsEnum.StopperBlock0:
					roValuePanelHomingTarget.ValueText = ServiceProvider.TransTable.Translate(Translations.EnumHomingMethodTargetsBlock.ID);
					break;
			}

			// Unlike the target panel, this panel and the execution order panel are not cleared
			// first, so a value outside the listed cases leaves the previous text in place. The
			// direction panel shows the point of origin corner, not the Direction variable.
			switch (Params.CmmoBase.Device.Axis.Measurements.PointOfOrigin.Value)
			{
				case CMMOBaseVarsT.PointOfOriginEnum.LowerLeftCorner1:
					// Corner Point 1
					roValuePanelHomingDirection.ValueText = ServiceProvider.TransTable.Translate(Translations.EnumPointOfOriginLowerLeftCorner1.ID);
					break;
				case CMMOBaseVarsT.PointOfOriginEnum.LowerRightCorner2:
					// Corner Point 2
					roValuePanelHomingDirection.ValueText = ServiceProvider.TransTable.Translate(Translations.EnumPointOfOriginLowerRightCorner2.ID);
					break;
				case CMMOBaseVarsT.PointOfOriginEnum.UpperLeftCorner3:
					// Corner Point 3
					roValuePanelHomingDirection.ValueText = ServiceProvider.TransTable.Translate(Translations.EnumPointOfOriginUpperLeftCorner3.ID);
					break;
				case CMMOBaseVarsT.PointOfOriginEnum.UpperRightCorner4:
					// Corner Point 4
					roValuePanelHomingDirection.ValueText = ServiceProvider.TransTable.Translate(Translations.EnumPointOfOriginUpperRightCorner4.ID);
					break;

			}

			switch (Params.CmmoBase.Device.Axis.Homing.Method.ExecutionOrder.Value)
			{
				case CMMOBaseVarsT.HomingExecutionOrderEnum.XThenY:
					roValuePanelExecutionOrder.ValueText = ServiceProvider.TransTable.Translate(Translations.EnumHomingExecutionOrderFirstXThenY.ID);
					break;
				case CMMOBaseVarsT.HomingExecutionOrderEnum.YThenX:
					roValuePanelExecutionOrder.ValueText = ServiceProvider.TransTable.Translate(Translations.EnumHomingExecutionOrderFirstYThenX.ID);
					break;
			}
		}

		/// <summary>
		/// Updates the homing button depending on different facts.
		/// </summary>
		private void UpdateHomingButton()
		{
			// Example: enable true, connection Active, moving true and mode Homing give an enabled
			// stop button with StopCommand. The same inputs with another mode give a disabled
			// start button, and moving false gives an enabled button with StartHoming.
			bool enabled = Params.Drives.Device.Status.TORNETORControlAndEnableOperation.Value;
			bool online = Params.CmmoBase.Device.ConnectionInformation.ConnectionStatus.Value == CMMOBaseVarsT.ConnectionStatusEnum.Active;
			bool moving = Params.CmmoBase.Plugin.Status.Motion.Moving.Value;
			CMMOBaseVarsT.MotionModeEnum mode = Params.CmmoBase.Plugin.Status.Motion.Mode.Value;

			// Without enable operation or an Active connection, the button is always disabled with
			// the start look, whatever the motion status reports.
			if (enabled && online)
			{
				if (moving)
				{
					// Stop is offered only for a homing motion; a motion in another mode leaves
					// the button disabled, so this page cannot interrupt it.
					if (mode == CMMOBaseVarsT.MotionModeEnum.Homing)
					{
						buttonHoming.Image = global::Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Properties.Resources.Icon_Movement_Stop_Small;
						buttonHoming.Enabled = true;
						// The Command string switches from StartHoming to StopCommand, so the same
						// button now stops the run.
						buttonHoming.Command = "StopCommand";
						buttonHoming.TranslationKey = Translations.ParameterPageHomingStopHoming.ID;
						TooltipProvider.SetToolTip(buttonHoming, Translations.ParameterPageHomingToolTipStopHoming.ID);
					}
					else
					{
						buttonHoming.Image = global::Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Properties.Resources.Icon_Movement_Start_Small;
						// Command is not changed in the disabled branches, so it keeps whatever
						// value was last set while the button cannot be clicked.
						buttonHoming.Enabled = false;
						buttonHoming.TranslationKey = Translations.OnlinePageHomingStartHoming.ID;
						TooltipProvider.SetToolTip(buttonHoming, Translations.OnlinePageHomingToolTipStartHoming.ID);
					}
				}
				else
				{
					buttonHoming.Image = global::Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Properties.Resources.Icon_Movement_Start_Small;
					buttonHoming.Enabled = true;
					buttonHoming.Command = "StartHoming";
					buttonHoming.TranslationKey = Translations.OnlinePageHomingStartHoming.ID;
					TooltipProvider.SetToolTip(buttonHoming, Translations.OnlinePageHomingToolTipStartHoming.ID);
				}
			}
			else
			{
				buttonHoming.Image = global::Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Properties.Resources.Icon_Movement_Start_Small;
				buttonHoming.Enabled = false;
				buttonHoming.TranslationKey = Translations.OnlinePageHomingStartHoming.ID;
				TooltipProvider.SetToolTip(buttonHoming, Translations.OnlinePageHomingToolTipStartHoming.ID);
			}
		}
	}
}
