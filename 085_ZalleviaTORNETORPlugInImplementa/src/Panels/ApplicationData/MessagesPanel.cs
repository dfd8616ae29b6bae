/*
 * Lets the user edit an axis's message settings (following error, target reached, motor speed,
 * remaining distance, force or torque reached) by linking value panels to Params variables, and
 * shows an illustration for whichever field has focus. The configuration constructor builds the
 * controls, sets translation keys and then help bookmarks, and loads the images. OnSelection
 * subscribes to three variable change events and refreshes the controls; OnDeselection removes
 * those subscriptions. UpdateControls, IsValid and the CommunicationAdapter getter each read the
 * encoder-installed and profile-torque flags, so whether a field is active, validated or
 * synchronised follows those flags.
 */
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Forms;
using Zallevia.TORNETOR.PlugInBase.Drives.Communication;
using Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Managers;
using Zallevia.TORNETOR.PlugInImplementation.CmmxBase.SyncUnits;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Panels.ApplicationData
{
	public partial class MessagesPanel : AxisPage
	{
		/// <summary>
		/// Pairs of these fields load the same bitmap resource, but each field gets its own Image
		/// object from a separate FromStream call.
		/// </summary>
		private readonly Image _imageFollowingErrorTargetWindow;
		private readonly Image _imageFollowingErrorTime;
		private readonly Image _imageRemainingDistance;
		private readonly Image _imageSpeedWindowMessage;
		private readonly Image _imageSpeedWindowSpeed;
		private readonly Image _imageToleranceTargetWindow;
		private readonly Image _imageToleranceTime;
		private readonly Image _imageTorqueAchieved;

		/// <summary>
		/// Builds the controls only; translation keys, bookmarks and images are not set, so every
		/// image field stays null on this path.
		/// </summary>
		public MessagesPanel()
		{
			InitializeComponent();
		}

		public MessagesPanel(AxisPageConfiguration configuration)
			: base(configuration)
		{
			InitializeComponent();

			// SetBookmarks copies each panel's LabelTranslationKey, so it must run after
			// SetTranslationKeys or the bookmarks would be copied before the keys are set.
			SetTranslationKeys();
			SetBookmarks();

			_imageFollowingErrorTargetWindow = Image.FromStream(
				Assembly.GetExecutingAssembly().GetManifestResourceStream(
					"Zallevia.TORNETOR.PlugInImplementation.CmmxBase.EmbeddedResources.ApplicationData.FollowingError.bmp"));
			_imageFollowingErrorTime = Image.FromStream(
				Assembly.GetExecutingAssembly().GetManifestResourceStream(
					"Zallevia.TORNETOR.PlugInImplementation.CmmxBase.EmbeddedResources.ApplicationData.FollowingError.bmp"));
			_imageToleranceTargetWindow = Image.FromStream(
				Assembly.GetExecutingAssembly().GetManifestResourceStream(
					"Zallevia.TORNETOR.PlugInImplementation.CmmxBase.EmbeddedResources.ApplicationData.TargetWindow.bmp"));
			_imageToleranceTime = Image.FromStream(
				Assembly.GetExecutingAssembly().GetManifestResourceStream(
					"Zallevia.TORNETOR.PlugInImplementation.CmmxBase.EmbeddedResources.ApplicationData.TargetWindow.bmp"));
			_imageSpeedWindowSpeed = Image.FromStream(
				Assembly.GetExecutingAssembly().GetManifestResourceStream(
					"Zallevia.TORNETOR.PlugInImplementation.CmmxBase.EmbeddedResources.ApplicationData.SpeedWindow.bmp"));
			_imageSpeedWindowMessage = Image.FromStream(
				Assembly.GetExecutingAssembly().GetManifestResourceStream(
					"Zallevia.TORNETOR.PlugInImplementation.CmmxBase.EmbeddedResources.ApplicationData.SpeedWindow.bmp"));
			_imageRemainingDistance = Image.FromStream(
				Assembly.GetExecutingAssembly().GetManifestResourceStream(
					"Zallevia.TORNETOR.PlugInImplementation.CmmxBase.EmbeddedResources.ApplicationData.RemainingDistance.bmp"));
			_imageTorqueAchieved = Image.FromStream(
				Assembly.GetExecutingAssembly().GetManifestResourceStream(
					"Zallevia.TORNETOR.PlugInImplementation.CmmxBase.EmbeddedResources.ApplicationData.TorqueWindow.bmp"));

			// The target-window illustration is shown until a field with its own Enter handler
			// takes focus.
			appDataPicBox.Image = _imageToleranceTargetWindow;
		}

		/// <summary>
		/// Builds a new adapter on each read, so the sync list reflects the encoder flag at the
		/// moment of the read. The following-error panels are synchronised only when an encoder is
		/// installed. The force-reached panel is wrapped with IsForceModeEnabled as its condition.
		/// The read-only axis-type panel is never synchronised.
		/// </summary>
		public override CommunicationAdapter CommunicationAdapter
		{
			get
			{
				var syncUnits = new System.Collections.ArrayList();

				if (Params.Cmmx.Axis.Configuration.Motor.IsEncoderInstalled.Value)
				{
					syncUnits.Add(new SynchronisationUnit(valuePanelFollowingErrorMessageWindow));
					syncUnits.Add(new SynchronisationUnit(valuePanelFollowingErrorMessageDelay));
				}
				syncUnits.Add(new SynchronisationUnit(valuePanelTargetReachedMessageDelay));
				syncUnits.Add(new SynchronisationUnit(valuePanelTargetReachedMessageWindow));
				syncUnits.Add(new SynchronisationUnit(valuePanelDeclaredVelocity));
				syncUnits.Add(new SynchronisationUnit(valuePanelMotorSpeedMessageWindow));
				syncUnits.Add(new SynchronisationUnit(valuePanelRemainingDistanceMessageWindow));
				// Passes the method as a predicate, so the torque-mode check runs against whatever
				// variable collection the synchronisation unit is given.
				syncUnits.Add(new SynchronisationUnitOptional(this.IsForceModeEnabled, valuePanelForceReachedMessageWindow));

				return new AxisCommunicationAdapter(
					AxisIndex,
					Translations.TreeViewApplicationData.ID,
					new[] { CommunicationMethodsManager.GetMethodUploadPageApplicationDataMessages(AxisIndex) },
					new[] { CommunicationMethodsManager.GetMethodDownloadPageApplicationDataMessages(AxisIndex) },
					(SynchronisationUnit[])syncUnits.ToArray(typeof(SynchronisationUnit))
				);
			}
		}

		/// <summary>
		/// Subscribes before calling UpdateControls, so the page shows the current state at once
		/// and then follows later changes.
		/// </summary>
		public override void OnSelection()
		{
			base.OnSelection();

			Params.Cmmx.Axis.Configuration.Motor.IsEncoderInstalled.AsyncValueChanged += EncoderInstalledValueChanged;
			Params.Cmmx.Axis.ApplicationData.Operation.OperationModeData.ProfileTorqueMode.Used.AsyncValueChanged +=
				ProfileTorqueModeUsedValueChanged;
			Params.Cmmx.Axis.Configuration.Axis.IsLinear.AsyncValueChanged += AxisLinearValueChanged;

			UpdateControls();
		}

		/// <summary>
		/// Removes exactly the three handlers added in OnSelection; += on a second selection
		/// without this would attach each handler twice.
		/// </summary>
		public override void OnDeselection()
		{
			base.OnDeselection();

			Params.Cmmx.Axis.Configuration.Motor.IsEncoderInstalled.AsyncValueChanged -= EncoderInstalledValueChanged;
			Params.Cmmx.Axis.ApplicationData.Operation.OperationModeData.ProfileTorqueMode.Used.AsyncValueChanged -=
				ProfileTorqueModeUsedValueChanged;
			Params.Cmmx.Axis.Configuration.Axis.IsLinear.AsyncValueChanged -= AxisLinearValueChanged;
		}

		/// <summary>
		/// Returns false at the first failing check. Following-error values count only when an
		/// encoder is installed, and force-achieved only when profile torque mode is used. Grouped
		/// settings are checked through GetVar(), single variables directly.
		/// </summary>
		public override bool IsValid()
		{
			var isProfileTorqueModeEnabled = Params.Cmmx.Axis.ApplicationData.Operation.OperationModeData.
				ProfileTorqueMode.Used.Value;

			if (Params.Cmmx.Axis.Configuration.Motor.IsEncoderInstalled.Value &&
				!Params.Cmmx.Axis.ApplicationData.Messages.FollowingError.GetVar().Valid)
				return false;

			if (!Params.Cmmx.Axis.ApplicationData.Messages.MotorVelocityMessage.GetVar().Valid)
				return false;

			if (!Params.Cmmx.Axis.ApplicationData.Messages.RemainingDistance.Valid)
				return false;

			if (!Params.Cmmx.Axis.ApplicationData.Messages.ToleranceWindow.GetVar().Valid)
				return false;

			if (isProfileTorqueModeEnabled && !Params.Cmmx.Axis.ApplicationData.Messages.ForceAchieved.Valid)
				return false;

			return true;
		}

		/// <summary>
		/// Reads the torque-mode flag from the given collection rather than from Params; the cast
		/// throws if the collection is not an ICMMXBaseVarsT.
		/// </summary>
		public bool IsForceModeEnabled(VariableCollection variables)
		{
			var variable = (ICMMXBaseVarsT)variables;

			return variable.Cmmx.Axis.ApplicationData.Operation.OperationModeData.ProfileTorqueMode.Used.Value;
		}

		/// <summary>
		/// Links each panel to its variable and assigns its unit type. Position and velocity units
		/// come from inherited UnitTypePosition and UnitTypeVelocity, while time and percent are
		/// given as fixed strings.
		/// </summary>
		protected override void InitSP()
		{
			base.InitSP();

			valuePanelFollowingErrorMessageDelay.ValueVarLink =
				Params.Cmmx.Axis.ApplicationData.Messages.FollowingError.MessageDelay;
			valuePanelFollowingErrorMessageWindow.ValueVarLink =
				Params.Cmmx.Axis.ApplicationData.Messages.FollowingError.Distance;

			valuePanelTargetReachedMessageDelay.ValueVarLink =
				Params.Cmmx.Axis.ApplicationData.Messages.ToleranceWindow.DampingTime;
			valuePanelTargetReachedMessageWindow.ValueVarLink =
				Params.Cmmx.Axis.ApplicationData.Messages.ToleranceWindow.Distance;

			// Axis type is display-only, since the designer sets this panel to not editable and
			// without a unit.
			valuePanelAxisType.ValueVarLink = Params.Cmmx.Axis.Configuration.Axis.Description;

			valuePanelMotorSpeedMessageWindow.ValueVarLink =
				Params.Cmmx.Axis.ApplicationData.Messages.MotorVelocityMessage.MessageWindow;

			valuePanelRemainingDistanceMessageWindow.ValueVarLink =
				Params.Cmmx.Axis.ApplicationData.Messages.RemainingDistance;

			valuePanelForceReachedMessageWindow.ValueVarLink =
				Params.Cmmx.Axis.ApplicationData.Messages.ForceAchieved;

			valuePanelDeclaredVelocity.ValueVarLink =
				Params.Cmmx.Axis.ApplicationData.Messages.MotorVelocityMessage.DeclaredVelocity;

			valuePanelFollowingErrorMessageDelay.UnitType = "Time";
			valuePanelFollowingErrorMessageWindow.UnitType = UnitTypePosition;
			valuePanelTargetReachedMessageDelay.UnitType = "Time";
			valuePanelTargetReachedMessageWindow.UnitType = UnitTypePosition;
			valuePanelMotorSpeedMessageWindow.UnitType = UnitTypeVelocity;
			valuePanelRemainingDistanceMessageWindow.UnitType = UnitTypePosition;
			valuePanelForceReachedMessageWindow.UnitType = "Percent";
			valuePanelDeclaredVelocity.UnitType = UnitTypeVelocity;
		}

		/// <summary>
		/// The force-reached group box gets no key here; UpdateControls sets it from the axis
		/// linearity each time it runs.
		/// </summary>
		protected void SetTranslationKeys()
		{
			valuePanelAxisType.LabelTranslationKey = Translations.ApplicationDataAxisType.ID;

			groupBoxTargetReachedMessage.TranslationKey = Translations.ApplicationDataMessageGroupTargetReached.ID;
			valuePanelTargetReachedMessageWindow.LabelTranslationKey =
				Translations.ApplicationDataTargetReachedMessageWindow.ID;
			valuePanelTargetReachedMessageDelay.LabelTranslationKey =
				Translations.ApplicationDataTargetReachedMessageDelay.ID;

			groupBoxFollowingErrorMessage.TranslationKey = Translations.ApplicationDataMessageGroupFollowingError.ID;
			valuePanelFollowingErrorMessageWindow.LabelTranslationKey =
				Translations.ApplicationDataFollowingErrorMessageWindow.ID;
			valuePanelFollowingErrorMessageDelay.LabelTranslationKey =
				Translations.ApplicationDataFollowingErrorMessageDelay.ID;

			groupBoxMotorSpeedMessage.TranslationKey = Translations.ApplicationDataMessageGroupMotorSpeed.ID;
			valuePanelDeclaredVelocity.LabelTranslationKey =
				Translations.ApplicationDataMotorSpeedDeclaredVelocity.ID;
			valuePanelMotorSpeedMessageWindow.LabelTranslationKey =
				Translations.ApplicationDataMotorSpeedMessageWindow.ID;

			groupBoxRemainingDistanceMessage.TranslationKey =
				Translations.ApplicationDataMessageGroupRemainingDistance.ID;
			valuePanelRemainingDistanceMessageWindow.LabelTranslationKey =
				Translations.ApplicationDataRemainingDistanceMessageWindow.ID;

			valuePanelForceReachedMessageWindow.LabelTranslationKey =
				Translations.ApplicationDataForceReachedMessageWindow.ID;
		}

		protected void SetBookmarks()
		{
			// The help file name is the runtime type name, so a subclass uses its own help file.
			HelpInfo.HelpFile = GetType().Name;

			// Each bookmark equals the label translation key, so renaming a key also changes which
			// help section opens. Group boxes get no bookmark.
			valuePanelFollowingErrorMessageDelay.HelpInfo.Bookmark =
				valuePanelFollowingErrorMessageDelay.LabelTranslationKey;
			valuePanelFollowingErrorMessageWindow.HelpInfo.Bookmark =
				valuePanelFollowingErrorMessageWindow.LabelTranslationKey;

			valuePanelTargetReachedMessageDelay.HelpInfo.Bookmark =
				valuePanelTargetReachedMessageDelay.LabelTranslationKey;
			valuePanelTargetReachedMessageWindow.HelpInfo.Bookmark =
				valuePanelTargetReachedMessageWindow.LabelTranslationKey;

			valuePanelAxisType.HelpInfo.Bookmark = valuePanelAxisType.LabelTranslationKey;
			valuePanelMotorSpeedMessageWindow.HelpInfo.Bookmark = valuePanelMotorSpeedMessageWindow.LabelTranslationKey;
			valuePanelRemainingDistanceMessageWindow.HelpInfo.Bookmark =
				valuePanelRemainingDistanceMessageWindow.LabelTranslationKey;
			valuePanelForceReachedMessageWindow.HelpInfo.Bookmark =
				valuePanelForceReachedMessageWindow.LabelTranslationKey;
			valuePanelDeclaredVelocity.HelpInfo.Bookmark = valuePanelDeclaredVelocity.LabelTranslationKey;
		}

		/// <summary>
		/// Each Enter handler, wired in the designer, swaps in the illustration for the focused
		/// field.
		/// </summary>
		private void ToleranceDistanceEnter(object sender, System.EventArgs e)
		{
			appDataPicBox.Image = _imageToleranceTargetWindow;
			appDataPicBox.Visible = true;
		}

		private void DampingTimeEnter(object sender, System.EventArgs e)
		{
			appDataPicBox.Image = _imageToleranceTime;
			appDataPicBox.Visible = true;
		}

		private void FeDistanceEnter(object sender, System.EventArgs e)
		{
			appDataPicBox.Image = _imageFollowingErrorTargetWindow;
			appDataPicBox.Visible = true;
		}

		private void FeMessageTimeEnter(object sender, System.EventArgs e)
		{
			appDataPicBox.Image = _imageFollowingErrorTime;
			appDataPicBox.Visible = true;
		}

		private void MessageWindowEnter(object sender, System.EventArgs e)
		{
			appDataPicBox.Image = _imageSpeedWindowMessage;
			appDataPicBox.Visible = true;
		}

		private void DeclaredVelocityEnter(object sender, System.EventArgs e)
		{
			appDataPicBox.Image = _imageSpeedWindowSpeed;
			appDataPicBox.Visible = true;
		}

		private void RemainingDistanceEnter(object sender, System.EventArgs e)
		{
			appDataPicBox.Image = _imageRemainingDistance;
			appDataPicBox.Visible = true;
		}

		private void ForceAchievedEnter(object sender, System.EventArgs e)
		{
			appDataPicBox.Image = _imageTorqueAchieved;
			appDataPicBox.Visible = true;
		}

		/// <summary>
		/// These three handlers are attached to AsyncValueChanged events and may run off the UI
		/// thread; UpdateControls handles the thread switch.
		/// </summary>
		private void EncoderInstalledValueChanged(object sender, System.EventArgs e)
		{
			UpdateControls();
		}

		private void ProfileTorqueModeUsedValueChanged(object sender, System.EventArgs e)
		{
			UpdateControls();
		}

		private void AxisLinearValueChanged(object sender, System.EventArgs e)
		{
			UpdateControls();
		}

		/// <summary>
		/// Re-posts itself to the parent form's thread with BeginInvoke and returns, so the update
		/// runs later. Without a parent form it runs on the calling thread. Nothing is read while
		/// ServiceProvider is null.
		/// </summary>
		private void UpdateControls()
		{
			if (ParentForm != null && ParentForm.InvokeRequired)
			{
				ParentForm.BeginInvoke(new MethodInvoker(UpdateControls));

				return;
			}
			if (ServiceProvider == null)
				return;

			// update controls for encoder installed parameters
			var isEncoderInstalled = Params.Cmmx.Axis.Configuration.Motor.IsEncoderInstalled.Value;
			// Without an encoder, both following-error panels are deactivated, matching IsValid
			// and the sync list, which skip them in that case.
			valuePanelFollowingErrorMessageWindow.Deactivated = !isEncoderInstalled;
			valuePanelFollowingErrorMessageDelay.Deactivated = !isEncoderInstalled;

			// update controls for force reached message
			var isProfileTorqueModeEnabled = Params.Cmmx.Axis.ApplicationData.Operation.
				OperationModeData.ProfileTorqueMode.Used.Value;
			var isLinear = Params.Cmmx.Axis.Configuration.Axis.IsLinear.Value;
			// A linear axis labels the group as force achieved; a rotary axis labels it as torque
			// achieved.
			groupBoxForceReachedMessage.TranslationKey = isLinear
				? Translations.ApplicationDataMessageGroupForceAchieved.ID
				: Translations.ApplicationDataMessageGroupTorqueAchieved.ID;
			// Deactivated when profile torque mode is unused or the control interface is
			// AnalogInput; for example, torque mode on with AnalogInput still deactivates it, and
			// torque mode on with any other interface activates it.
			valuePanelForceReachedMessageWindow.Deactivated = (!isProfileTorqueModeEnabled ||
				Params.Cmmx.Axis.ApplicationData.Operation.ControlInterface.Value ==
				CMMXBaseVarsT.ApplicationDataControlInterfaceEnum.AnalogInput);
		}
	}
}
