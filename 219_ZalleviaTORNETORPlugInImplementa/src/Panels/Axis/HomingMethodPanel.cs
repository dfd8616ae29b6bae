/*
 * Runs the settings page for an axis homing method. It binds the page's controls to the homing
 * variables under Params and supports upload/download and copy/paste of the page values. It also
 * keeps the start/stop and save-offset buttons, the extras checkboxes, the direction radio buttons
 * and the method picture in step with drive and configuration state. Handlers subscribed in InitSP
 * stay until CleanupSP, while those subscribed in OnSelection, including a command handler, stay
 * only until OnDeselection, which also sends a stop-homing command if homing is active. The Update
 * methods read the variables again on every call and only change control state, so each handler
 * can call them as often as it likes.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

using Zallevia.Common.Translation;
using Zallevia.Common.Variable;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.AccessControl;
using Zallevia.EditorSDK.Controller;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Forms;
using Zallevia.EditorSDK.Forms.Trace;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInBase.Drives.CopyPaste;
using Zallevia.TORNETOR.PlugInBase.Drives.Communication;
using Zallevia.TORNETOR.PlugInBase.Drives.Forms;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Managers;
using System.ComponentModel;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Panels.Axis
{
	/// <summary>
	/// Each setup override fills one aspect of the controls created by InitializeComponent:
	/// bindings, units, translation keys and help bookmarks.
	/// </summary>
	internal class HomingMethodPanel : CmmpAsMainPage
	{
		private Zallevia.EditorSDK.Forms.GroupBox groupBoxMethodGroup;
		private Zallevia.EditorSDK.Forms.Label labelDirection;
		private Zallevia.EditorSDK.Forms.RadioButton radioButtonNegDirection;
		private Zallevia.EditorSDK.Forms.RadioButton radioButtonPosDirection;
		/// <summary>
		/// Bound to the ZeroPulse flag; together with the destination it decides which extras
		/// checkbox is shown and whether a direction can be chosen.
		/// </summary>
		private Zallevia.EditorSDK.Forms.CheckBox checkBoxZeroPulceCheck;
		/// <summary>
		/// Shows the selected homing method; it is created non-editable, so the method is not
		/// changed from this page.
		/// </summary>
		private Zallevia.EditorSDK.Forms.ValuePanel valuePanelHomingMethod;
		private Zallevia.EditorSDK.Forms.ComboPanel comboPanelDestination;
		/// <summary>
		/// Read-only display of the configured axis description.
		/// </summary>
		private Zallevia.EditorSDK.Forms.ValuePanel valuePanelAxisType;
		private Zallevia.EditorSDK.Forms.GroupBox groupBoxParamGroup;
		private Zallevia.EditorSDK.Forms.Label labelAcceleration;
		private Zallevia.EditorSDK.Forms.Label labelVelocity;
		private Zallevia.EditorSDK.Forms.Label labelSearch;
		private Zallevia.EditorSDK.Forms.Label labelCrawl;
		private Zallevia.EditorSDK.Forms.Label labelRunning;
		private Zallevia.EditorSDK.Forms.ValuePanel valuePanelZeroPoint;
		private Zallevia.EditorSDK.Forms.Button buttonHoming;
		/// <summary>
		/// Holds the two images used by buttonHoming, in the order they are added in the
		/// constructor.
		/// </summary>
		private System.Windows.Forms.ImageList imageList;
		/// <summary>
		/// Shows the picture for the current method and axis kind, replaced by
		/// UpdateHomingMethodPicture.
		/// </summary>
		private Zallevia.EditorSDK.Forms.IndexedPictureBox methodPicture;
		private Zallevia.EditorSDK.Forms.TextBox textBoxRunningSmoothing;
		private Zallevia.EditorSDK.Forms.TextBox textBoxRunningAcceleration;
		private Zallevia.EditorSDK.Forms.TextBox textBoxSearchSmoothing;
		private Zallevia.EditorSDK.Forms.TextBox textBoxCrawlSmoothing;
		private Zallevia.EditorSDK.Forms.TextBox textBoxSearchAcceleration;
		private Zallevia.EditorSDK.Forms.TextBox textBoxCrawlAcceleration;
		private Zallevia.EditorSDK.Forms.TextBox textBoxRunningVelocity;
		private Zallevia.EditorSDK.Forms.TextBox textBoxSearchVelocity;
		private Zallevia.EditorSDK.Forms.TextBox textBoxCrawlVelocity;
		private Zallevia.EditorSDK.Forms.Label labelSmoothing;
		/// <summary>
		/// Enabled only by the encoder and drive-state check at the end of UpdateButton.
		/// </summary>
		private Zallevia.EditorSDK.Forms.Button buttonSaveEncoderSettings;
		private Zallevia.EditorSDK.Forms.Label labelExtras;
		/// <summary>
		/// Shares its location with checkBoxExtrasNoReversionWhenBlocking; UpdateControls shows at
		/// most one of the two.
		/// </summary>
		private Zallevia.EditorSDK.Forms.CheckBox checkBoxExtras;
		private Zallevia.EditorSDK.Forms.CheckBox checkBoxExtrasNoReversionWhenBlocking;
		private IContainer components;

		/// <summary>
		/// InitializeComponent has to run first, because it creates imageList and the buttons that
		/// the following lines use.
		/// </summary>
		public HomingMethodPanel() : 
			base()
		{
			InitializeComponent();
			// The order of these two adds fixes the indices UpdateButton relies on: Start.bmp
			// becomes index 0 and Stop.bmp index 1.
			imageList.Images.Add(Image.FromStream(typeof(DrivesMainPage).Assembly.GetManifestResourceStream("Zallevia.TORNETOR.PlugInBase.Drives.EmbeddedResources.Start.bmp")));
			imageList.Images.Add(Image.FromStream(typeof(DrivesMainPage).Assembly.GetManifestResourceStream("Zallevia.TORNETOR.PlugInBase.Drives.EmbeddedResources.Stop.bmp")));

			// Binds the save-offset command to the button; this class attaches no click handler to
			// it.
			buttonSaveEncoderSettings.Command = Commands.SaveEncoderZeroOffset;
		}

		#region CmmpAsPageBase

		/// <summary>
		/// These subscriptions stay for the page's whole setup lifetime, unlike the ones made in
		/// OnSelection. The three Update calls then set the initial control state from the current
		/// variable values.
		/// </summary>
		protected override void InitSP()
		{
			base.InitSP();
			Params.CmmpAs.Axis.Homing.Method.SelectedMethod.ValueChanged += new EventHandler(HomingMethod_Changed);
			Params.CmmpAs.Axis.Homing.Method.ExtrasChecked.ValueChanged +=new EventHandler(ExtrasCheckedChanged);
			// The axis id also re-selects the picture, because UpdateHomingMethodPicture depends
			// on whether the axis is linear as well as on the method.
			Params.CmmpAs.Configuration.Axis.Id.ValueChanged +=new EventHandler(HomingMethod_Changed);

			UpdateButton();
			UpdateControls();
			UpdateHomingMethodPicture();
		}

		/// <summary>
		/// Removes exactly the three handlers added in InitSP before the base cleanup runs. C#
		/// removes a handler when the delegate has the same target and method, so using new
		/// delegate instances here still works.
		/// </summary>
		protected override void CleanupSP()
		{
			Params.CmmpAs.Axis.Homing.Method.SelectedMethod.ValueChanged -= new EventHandler(HomingMethod_Changed);
			Params.CmmpAs.Axis.Homing.Method.ExtrasChecked.ValueChanged -=new EventHandler(ExtrasCheckedChanged);
			Params.CmmpAs.Configuration.Axis.Id.ValueChanged -=new EventHandler(HomingMethod_Changed);
			base.CleanupSP();
		}

		/// <summary>
		/// Each control is bound by the variable's full name, not by the variable object.
		/// </summary>
		protected override void SetupDataBinding()
		{
			// The group indices are the Direction values each button stands for.
			// UpdateHomingDirection checks the positive button when Direction is 0 and the
			// negative one when it is 1.
			radioButtonPosDirection.GroupIndex = 0;
			radioButtonNegDirection.GroupIndex = 1;
			// Changing this bound variable fires ExtrasCheckedChanged, which turns the flag into
			// the Extras enum.
			checkBoxExtras.CheckedVar = Params.CmmpAs.Axis.Homing.Method.ExtrasChecked.FullName;
			checkBoxExtrasNoReversionWhenBlocking.CheckedVar = Params.CmmpAs.Axis.Homing.Method.NoReversionWhenBlocking.FullName;
			checkBoxZeroPulceCheck.CheckedVar = Params.CmmpAs.Axis.Homing.Method.ZeroPulse.FullName;
			valuePanelHomingMethod.ValueVar = Params.CmmpAs.Axis.Homing.Method.SelectedMethod.FullName;
			comboPanelDestination.ValueVar = Params.CmmpAs.Axis.Homing.Method.Destination.FullName;
			valuePanelAxisType.ValueVar = Params.CmmpAs.Configuration.Axis.Description.FullName;
			valuePanelZeroPoint.ValueVar = Params.CmmpAs.Axis.Homing.Method.AxisZeroPoint.FullName;
			// The smoothing boxes bind to the DisplayValue sub-variable, while velocity and
			// acceleration bind to the variables themselves.
			textBoxRunningSmoothing.ValueVar = Params.CmmpAs.Axis.Homing.Method.Running.Smoothing.DisplayValue.FullName;
			textBoxRunningAcceleration.ValueVar = Params.CmmpAs.Axis.Homing.Method.Running.Acceleration.FullName;
			textBoxSearchSmoothing.ValueVar = Params.CmmpAs.Axis.Homing.Method.Search.Smoothing.DisplayValue.FullName;
			textBoxCrawlSmoothing.ValueVar = Params.CmmpAs.Axis.Homing.Method.Crawl.Smoothing.DisplayValue.FullName;
			textBoxSearchAcceleration.ValueVar = Params.CmmpAs.Axis.Homing.Method.Search.Acceleration.FullName;
			textBoxCrawlAcceleration.ValueVar = Params.CmmpAs.Axis.Homing.Method.Crawl.Acceleration.FullName;
			textBoxRunningVelocity.ValueVar = Params.CmmpAs.Axis.Homing.Method.Running.Velocity.FullName;
			textBoxSearchVelocity.ValueVar = Params.CmmpAs.Axis.Homing.Method.Search.Velocity.FullName;
			textBoxCrawlVelocity.ValueVar = Params.CmmpAs.Axis.Homing.Method.Crawl.Velocity.FullName;
		}

		protected override void SetupUnitTypes()
		{
			valuePanelZeroPoint.UnitType = "Position";
			textBoxRunningSmoothing.UnitType = "Percent";
			textBoxRunningAcceleration.UnitType = "Acceleration";
			textBoxSearchSmoothing.UnitType = "Percent";
			textBoxCrawlSmoothing.UnitType = "Percent";
			textBoxSearchAcceleration.UnitType = "Acceleration";
			textBoxCrawlAcceleration.UnitType = "Acceleration";
			textBoxRunningVelocity.UnitType = "Velocity";
			textBoxSearchVelocity.UnitType = "Velocity";
			textBoxCrawlVelocity.UnitType = "Velocity";
		}

		protected override void SetupTranslations()
		{
			// checkBoxExtras gets its starting key here, but UpdateControls swaps it between the
			// search-end and "none" keys depending on destination and zero pulse.
			groupBoxMethodGroup.TranslationKey = Translations.HomingMethodGroup.ID;
			checkBoxExtras.TranslationKey = Translations.HomingExtrasSearchEnd.ID;
			checkBoxExtrasNoReversionWhenBlocking.TranslationKey = Translations.HomingExtrasNoReversionWhenBlocking.ID;
			labelExtras.TranslationKey = Translations.HomingExtras.ID;
			labelDirection.TranslationKey = Translations.HomingDirection.ID;
			radioButtonNegDirection.TranslationKey = Translations.HomingDirectionNegative.ID;
			radioButtonPosDirection.TranslationKey = Translations.HomingDirectionPositive.ID;
			checkBoxZeroPulceCheck.TranslationKey = Translations.HomingDestinationZeroPulse.ID;
			valuePanelHomingMethod.LabelTranslationKey = Translations.HomingMethod.ID;
			comboPanelDestination.LabelTranslationKey = Translations.HomingDestination.ID;
			valuePanelAxisType.LabelTranslationKey = Translations.ApplicationDataAxisType.ID;
			groupBoxParamGroup.TranslationKey = Translations.HomingParametersGroup.ID;
			labelAcceleration.TranslationKey = Translations.HomingAcceleration.ID;
			labelVelocity.TranslationKey = Translations.HomingVelocity.ID;
			labelSearch.TranslationKey = Translations.HomingSearch.ID;
			labelCrawl.TranslationKey = Translations.HomingCrawl.ID;
			labelRunning.TranslationKey = Translations.HomingRunning.ID;
			valuePanelZeroPoint.LabelTranslationKey = Translations.AxisAxisZeroPoint.ID;
			labelSmoothing.TranslationKey = Translations.HomingSmoothing.ID;
			buttonSaveEncoderSettings.TranslationKey = Translations.HomingSaveEncoderSettings.ID;
		}

		/// <summary>
		/// The bookmarks copy the translation keys at the moment this runs, so it depends on
		/// SetupTranslations having set them. A later key change made by UpdateControls does not
		/// update the bookmark.
		/// </summary>
		protected override void SetupHelp()
		{
			HelpInfo.HelpFile = GetType().Name;
			checkBoxExtras.HelpInfo.Bookmark = checkBoxExtras.TranslationKey;
			checkBoxExtrasNoReversionWhenBlocking.HelpInfo.Bookmark = checkBoxExtrasNoReversionWhenBlocking.TranslationKey;
			radioButtonNegDirection.HelpInfo.Bookmark = radioButtonNegDirection.TranslationKey;
			radioButtonPosDirection.HelpInfo.Bookmark = radioButtonPosDirection.TranslationKey;
			checkBoxZeroPulceCheck.HelpInfo.Bookmark = checkBoxZeroPulceCheck.TranslationKey;
			valuePanelHomingMethod.HelpInfo.Bookmark = valuePanelHomingMethod.LabelTranslationKey;
			comboPanelDestination.HelpInfo.Bookmark = comboPanelDestination.LabelTranslationKey;
			valuePanelAxisType.HelpInfo.Bookmark = valuePanelAxisType.LabelTranslationKey;
			valuePanelZeroPoint.HelpInfo.Bookmark = valuePanelZeroPoint.LabelTranslationKey;
			buttonHoming.HelpInfo.Bookmark = "HomingStart";
			methodPicture.HelpInfo.Bookmark = "Picture";
			// Every text box in a row shares its row label's key as bookmark, so all three running
			// values lead to the same help entry.
			textBoxRunningSmoothing.HelpInfo.Bookmark = labelRunning.TranslationKey;
			textBoxRunningAcceleration.HelpInfo.Bookmark = labelRunning.TranslationKey;
			textBoxSearchSmoothing.HelpInfo.Bookmark = labelSearch.TranslationKey;
			textBoxCrawlSmoothing.HelpInfo.Bookmark = labelCrawl.TranslationKey;
			textBoxSearchAcceleration.HelpInfo.Bookmark = labelSearch.TranslationKey;
			textBoxCrawlAcceleration.HelpInfo.Bookmark = labelCrawl.TranslationKey;
			textBoxRunningVelocity.HelpInfo.Bookmark = labelRunning.TranslationKey;
			textBoxSearchVelocity.HelpInfo.Bookmark = labelSearch.TranslationKey;
			textBoxCrawlVelocity.HelpInfo.Bookmark = labelCrawl.TranslationKey;
			buttonSaveEncoderSettings.HelpInfo.Bookmark = buttonSaveEncoderSettings.TranslationKey;

		}
		#endregion

		#region ISelectable Members

		/// <summary>
		/// These subscriptions follow live drive state and are needed only while the page is
		/// visible. The Update calls afterwards bring the controls up to date with any changes made
		/// while the page was not selected.
		/// </summary>
		public override void OnSelection()
		{
			base.OnSelection();
			// attach to variables
			Params.Runtime.Device.State.Mode.Moving.ValueChanged += new EventHandler(Moving_ValueChanged);
			Params.Drives.Device.Status.EnableOperation.ValueChanged += new EventHandler(EnableOperation_ValueChanged);
			Params.Drives.Device.Status.TORNETORControl.ValueChanged += new EventHandler(TORNETORControl_ValueChanged);
			Params.Drives.Device.Status.Stop.ValueChanged += new EventHandler(Stop_ValueChanged);
			Params.CmmpAs.Axis.Homing.Method.Destination.ValueChanged += new EventHandler(HomingDestination_Changed);
			Params.CmmpAs.Axis.Homing.Method.ZeroPulse.ValueChanged += new EventHandler(HomingZeroPulse_Changed);
			Params.Runtime.Device.State.HomingValid.ValueChanged += new EventHandler(HomingValid_ValueChanged);
			Params.CmmpAs.Configuration.Motor.Id.ValueChanged += new EventHandler(MotorId_ValueChanged);
			Params.Runtime.Device.State.CAMActive.ValueChanged += new EventHandler(CAMActive_ValueChanged);

			// Other parts of the program can request a refresh of the direction radio buttons
			// through this command while the page is selected.
			this.ServiceProvider.RegCommandHandler(Commands.UpdateHomingDirectionRadioButtons, new CommandEventHandler(UpdateHomingDirectionRadioButtons_Command));
		
			UpdateButton();
			UpdateControls();
			UpdateHomingDirection();
		}

		/// <summary>
		/// Undoes every subscription and the command registration from OnSelection, and then leaves
		/// the drive in a quiet state.
		/// </summary>
		public override void OnDeselection()
		{
			base.OnDeselection();
			// detach form variables
			Params.Runtime.Device.State.Mode.Moving.ValueChanged -= new EventHandler(Moving_ValueChanged);
			Params.Drives.Device.Status.EnableOperation.ValueChanged -= new EventHandler(EnableOperation_ValueChanged);
			Params.Drives.Device.Status.TORNETORControl.ValueChanged -= new EventHandler(TORNETORControl_ValueChanged);
			Params.Drives.Device.Status.Stop.ValueChanged -= new EventHandler(Stop_ValueChanged);
			Params.CmmpAs.Axis.Homing.Method.Destination.ValueChanged -= new EventHandler(HomingDestination_Changed);
			Params.CmmpAs.Axis.Homing.Method.ZeroPulse.ValueChanged -= new EventHandler(HomingZeroPulse_Changed);
			Params.Runtime.Device.State.HomingValid.ValueChanged -= new EventHandler(HomingValid_ValueChanged);
			Params.CmmpAs.Configuration.Motor.Id.ValueChanged -= new EventHandler(MotorId_ValueChanged);
			Params.Runtime.Device.State.CAMActive.ValueChanged -= new EventHandler(CAMActive_ValueChanged);
			
			// unregister command handler
			this.ServiceProvider.UnregCommandHandler(Commands.UpdateHomingDirectionRadioButtons, new CommandEventHandler(UpdateHomingDirectionRadioButtons_Command));

			// Leaving the page while homing runs sends a stop, so a homing run cannot continue
			// without this page's stop button.
			if(Params.Runtime.Device.State.Mode.Homing.Value)
			{
				// stop homing
				this.ServiceProvider.SendCommand(Commands.StopHoming, new CommandEventArgs(null));
			}

			// cancel teach
			this.ServiceProvider.SendCommand(Commands.TeachLostFocus, (CommandEventArgs)null);

			// Resets the cyan highlight that valAxisZeroPoint_TextGotFocus sets when the
			// zero-point field gets focus.
			CmmpAsGuiManager.ChangeColorForValuePanel(valuePanelZeroPoint, SystemColors.ControlLightLight);
			// enable user questions when changing the axis type
			Params.CmmpAs.Configuration.Plugin.AskUser.Value = true;
		}
		#endregion

		/// <summary>
		/// Builds a new adapter on each get. The units are, in order: the method panel, the
		/// no-reversion checkbox, the search, crawl and running groups (velocity, acceleration,
		/// smoothing each), and the zero point. The two string arrays name the upload and download
		/// page entries.
		/// </summary>
		public override CommunicationAdapter CommunicationAdapter
		{
			get 
			{
				ArrayList items = new ArrayList();
				items.Add(new SynchronisationUnit(valuePanelHomingMethod));
				items.Add(new SynchronisationUnit(checkBoxExtrasNoReversionWhenBlocking));
				
				// Each grouped variable carries its unit type, matching the UnitType set for the
				// corresponding text box in SetupUnitTypes.
				SynchronizedVariable[] searchItems = new SynchronizedVariable[]{
					new SynchronizedVariable(Params.CmmpAs.Axis.Homing.Method.Search.Velocity.FullName, "Velocity"),
					new SynchronizedVariable(Params.CmmpAs.Axis.Homing.Method.Search.Acceleration.FullName, "Acceleration"),
					new SynchronizedVariable(Params.CmmpAs.Axis.Homing.Method.Search.Smoothing.DisplayValue.FullName, "Percent"),
				};
				items.Add(new SynchronisationUnit(Translations.HomingSearch.ID, searchItems));

				SynchronizedVariable[] crawlItems = new SynchronizedVariable[]{
					new SynchronizedVariable(Params.CmmpAs.Axis.Homing.Method.Crawl.Velocity.FullName, "Velocity"),
					new SynchronizedVariable(Params.CmmpAs.Axis.Homing.Method.Crawl.Acceleration.FullName, "Acceleration"),
					new SynchronizedVariable(Params.CmmpAs.Axis.Homing.Method.Crawl.Smoothing.DisplayValue.FullName, "Percent"),
				};
				items.Add(new SynchronisationUnit(Translations.HomingCrawl.ID, crawlItems));

				SynchronizedVariable[] runningItems = new SynchronizedVariable[]{
					new SynchronizedVariable(Params.CmmpAs.Axis.Homing.Method.Running.Velocity.FullName, "Velocity"),
					new SynchronizedVariable(Params.CmmpAs.Axis.Homing.Method.Running.Acceleration.FullName, "Acceleration"),
					new SynchronizedVariable(Params.CmmpAs.Axis.Homing.Method.Running.Smoothing.DisplayValue.FullName, "Percent"),
				};
				items.Add(new SynchronisationUnit(Translations.HomingRunning.ID, runningItems));
				items.Add(new SynchronisationUnit(valuePanelZeroPoint));

				return new CommunicationAdapter (Translations.TreeViewHoming.ID,
					new string[]{"UploadPageHomingMethod"},   
					new string[]{"DownloadPageHomingMethod"}, 

					(SynchronisationUnit[])items.ToArray(typeof(SynchronisationUnit))
					);
			}

		}

		/// <summary>
		/// The page is valid exactly when the whole Method variable group reports itself valid, so
		/// one invalid member makes the whole page invalid.
		/// </summary>
		public override bool IsValid()
		{
			return Params.CmmpAs.Axis.Homing.Method.GetVar().Valid;
		}

		/// <summary>
		/// Adds the Direction value by name, with its current string value, to whatever the base
		/// class collects.
		/// </summary>
		public override CopyPasteVariable[] GetCopyVariables()
		{
			ArrayList copyPasteVariables = new ArrayList();
			copyPasteVariables.AddRange(base.GetCopyVariables());

			string value = this.ServiceProvider.GlobalVariables[Params.CmmpAs.Axis.Homing.Method.Direction.FullName].Value.StringValue;
			CopyPasteVariable pv = new CopyPasteVariable(Params.CmmpAs.Axis.Homing.Method.Direction.FullName, value);
			copyPasteVariables.Add(pv);

			return (CopyPasteVariable[])copyPasteVariables.ToArray(typeof(CopyPasteVariable));

		}

		/// <summary>
		/// SetupCopyPasteValueMap must run before any PasteValueIntoVariable call, which takes its
		/// values from that map. The selected method is not pasted.
		/// </summary>
		public override void PasteVariables(CopyPasteVariable[] pastedVariables)
		{
			if (!IsPastePossible(pastedVariables))
			{
				return;
			}

			this.SetupCopyPasteValueMap(pastedVariables);
			// Destination and zero pulse are written before direction and extras. While the page
			// is selected, their change handlers rerun UpdateControls before the later values
			// arrive.
			PasteValueIntoVariable(comboPanelDestination.ValueVar);
			PasteValueIntoVariable(checkBoxZeroPulceCheck.CheckedVar);
			PasteValueIntoVariable(Params.CmmpAs.Axis.Homing.Method.Direction.FullName);
			PasteValueIntoVariable(checkBoxExtras.CheckedVar);
			PasteValueIntoVariable(checkBoxExtrasNoReversionWhenBlocking.CheckedVar);
			PasteValueIntoVariable(textBoxSearchVelocity.ValueVar);
			PasteValueIntoVariable(textBoxSearchAcceleration.ValueVar);
			PasteValueIntoVariable(textBoxSearchSmoothing.ValueVar);
			PasteValueIntoVariable(textBoxCrawlVelocity.ValueVar);
			PasteValueIntoVariable(textBoxCrawlAcceleration.ValueVar);
			PasteValueIntoVariable(textBoxCrawlSmoothing.ValueVar);
			PasteValueIntoVariable(textBoxRunningVelocity.ValueVar);
			PasteValueIntoVariable(textBoxRunningAcceleration.ValueVar);
			PasteValueIntoVariable(textBoxRunningSmoothing.ValueVar);
			PasteValueIntoVariable(valuePanelZeroPoint.ValueVar);
		}

		#region event handlers
		/// <summary>
		/// One button toggles homing: while Mode.Homing is set a click sends StopHoming, otherwise
		/// it sends Homing. UpdateButton keeps the image and enabled state matching.
		/// </summary>
		private void btnHoming_Click(object sender, System.EventArgs e)
		{
			if(Params.Runtime.Device.State.Mode.Homing.Value)
			{
				this.ServiceProvider.SendCommand(Commands.StopHoming, new CommandEventArgs(null));
			}
			else
			{
				this.ServiceProvider.SendCommand(Commands.Homing, new CommandEventArgs(null));
			}

		}

		/// <summary>
		/// The Moving notification can arrive off the UI thread, so the button update is marshalled
		/// with Invoke when required.
		/// </summary>
		private void Moving_ValueChanged(object sender, System.EventArgs e)
		{
			if(this.InvokeRequired)
			{
				this.Invoke(new MethodInvoker(UpdateButton));
			}
			else
			{
				UpdateButton();
			}
		}

		private void EnableOperation_ValueChanged(object sender, System.EventArgs e)
		{
			UpdateButton();
		}

		private void TORNETORControl_ValueChanged(object sender, System.EventArgs e)
		{
			UpdateButton();
		}

		private void Stop_ValueChanged(object sender, System.EventArgs e)
		{
			UpdateButton();
		}

		private void HomingValid_ValueChanged(object sender, System.EventArgs e)
		{
			UpdateButton();
		}

		private void MotorId_ValueChanged(object sender, System.EventArgs e)
		{
			UpdateButton();
		}

		private void CAMActive_ValueChanged(object sender, System.EventArgs e)
		{
			UpdateButton();
		}

		/// <summary>
		/// Reads the checkbox rather than the variable. Checked selects SearchEnd, unchecked
		/// selects Normal, so Extras never holds any other value through this path.
		/// </summary>
		private void ExtrasCheckedChanged(object sender, System.EventArgs e)
		{
			if (checkBoxExtras.Checked)
			{
				Params.CmmpAs.Axis.Homing.Method.Extras.Value = CMMPASVarsT.AxisHomingExtrasEnum.SearchEnd;
			}
			else
			{
				Params.CmmpAs.Axis.Homing.Method.Extras.Value = CMMPASVarsT.AxisHomingExtrasEnum.Normal;
			}
		}

		/// <summary>
		/// Shared by the selected-method and axis-id subscriptions made in InitSP.
		/// </summary>
		private void HomingMethod_Changed(object sender, EventArgs e)
		{
			UpdateHomingMethodPicture();
		}

		private void HomingDestination_Changed(object sender, System.EventArgs e)
		{
			UpdateControls();
		}

		private void HomingZeroPulse_Changed(object sender, System.EventArgs e)
		{
			UpdateControls();
		}
		#endregion

		#region ValueTextBox_GotFocus
		/// <summary>
		/// Notifies the rest of the program that the zero-point field has focus and highlights it
		/// in cyan until OnDeselection resets the colour.
		/// </summary>
		private void valAxisZeroPoint_TextGotFocus(object sender, System.EventArgs e)
		{
			this.ServiceProvider.SendCommand(Commands.AxisZeroPointGotFocus, (CommandEventArgs)null);
			CmmpAsGuiManager.ChangeColorForValuePanel(valuePanelZeroPoint, Color.Cyan);
		}
		#endregion

		#region command handlers
		/// <summary>
		/// The command string and arguments are ignored; every request simply re-reads Direction
		/// into the radio buttons.
		/// </summary>
		private void UpdateHomingDirectionRadioButtons_Command(string s, CommandEventArgs e)
		{
			UpdateHomingDirection();
		}
		#endregion

		#region Update methods
		/// <summary>
		/// Works out two independent outputs on each call: the homing start/stop button first, then
		/// the save-encoder-offset button.
		/// </summary>
		private void UpdateButton()
		{
			bool tornetorControlAndOperationEnabled = Params.Runtime.Device.State.TornetorControlAndOperationEnabled.Value;
			bool homing = Params.Runtime.Device.State.Mode.Homing.Value;
			bool moving = Params.Runtime.Device.State.Mode.Moving.Value;
			bool camActive = Params.Runtime.Device.State.CAMActive.Value;
			bool stop = Params.Drives.Device.Status.Stop.Value;

			// The start/stop button is live only when TORNETOR has control with operation enabled and
			// the stop status is set. In every other state it falls back to the start image and is
			// disabled.
			if(tornetorControlAndOperationEnabled && stop)
			{
				// Moving while homing means this page's own run is active, so the button becomes
				// an enabled stop button with the stop tooltip.
				if(moving)
				{
					if(homing)
					{
						this.buttonHoming.ImageIndex = 1;
						this.buttonHoming.Enabled = true;
						base.TooltipProvider.SetToolTip(this.buttonHoming, Translations.TooltipStop.ID);
					}
					else
					{
						// Moving without homing means some other motion is running, so homing
						// cannot start and the tooltip is left unchanged.
						this.buttonHoming.ImageIndex = 0;
						this.buttonHoming.Enabled = false;
					}
				}
				else
				{
					// At standstill, start is allowed unless CAM is active. For example, with
					// control, stop and camActive all true and moving false, the button shows the
					// start image but stays disabled, while the positioning tooltip is still set.
					this.buttonHoming.ImageIndex = 0;
					this.buttonHoming.Enabled = !camActive;
					base.TooltipProvider.SetToolTip(this.buttonHoming, Translations.TooltipPositioning.ID);
				}
			}
			else
			{
				this.buttonHoming.ImageIndex = 0;
				this.buttonHoming.Enabled = false;
			}

			CMMPASVarsT.SecondEncoderInputEnum secondEncoderInput = Params.CmmpAs.Controller.SecondEncoder.Input.Value;
			CMMPASVarsT.EncoderInterfaceEnum X2BInterface = Params.CmmpAs.Controller.SecondEncoder.X2B.Interface.Value;
			CMMPASVarsT.UserDefinedMotorEncoderTypesEnum movingeStore = Params.CmmpAs.Configuration.UserDefinedMotor.MeasuringSystem.EncoderType.Value;
			bool isEmms = Params.Runtime.Plugin.Configuration.Motor.IsEmms.Value;
			bool isUserDefined = Params.Runtime.Plugin.Configuration.Motor.IsUserDefined.Value;
			bool tornetor = Params.Drives.Device.Status.TORNETORControl.Value;
			bool operation = Params.Drives.Device.Status.EnableOperation.Value;
			bool homingValid = Params.Runtime.Device.State.HomingValid.Value;

			bool secondEncoderPresent = Params.CmmpAs.ApplicationData.Operation.OperationModeData.SecondEncoderPresent.Used.Value;

			// True only when the second encoder is wired to input 2B and that input uses one of
			// the three listed serial interfaces.
			bool isAbsolutePositionEncoder = (secondEncoderInput == CMMPASVarsT.SecondEncoderInputEnum.Entry2B &&
				(X2BInterface == CMMPASVarsT.EncoderInterfaceEnum.Endat21 ||
				X2BInterface == CMMPASVarsT.EncoderInterfaceEnum.Endat22 ||
				X2BInterface == CMMPASVarsT.EncoderInterfaceEnum.Hiperface)
				);

			// The same three-interface test, applied to the encoder type of a user-defined motor.
			bool isAbsolutePositionStoreEncoder =(movingeStore == CMMPASVarsT.UserDefinedMotorEncoderTypesEnum.SerialEnDat21 ||
				movingeStore == CMMPASVarsT.UserDefinedMotorEncoderTypesEnum.SerialEnDat22 ||
				movingeStore == CMMPASVarsT.UserDefinedMotorEncoderTypesEnum.SerialHiperface);
			
			// The encoder case qualifies in three ways: an Emms motor without a second encoder; a
			// second encoder that is absolute by the test above; or no second encoder with a
			// user-defined motor whose encoder type passes the store test. For example, isEmms
			// true and no second encoder gives true whatever the encoder types are.
			bool all = (isEmms && !secondEncoderPresent) || (secondEncoderPresent && isAbsolutePositionEncoder) || (!secondEncoderPresent && isUserDefined && isAbsolutePositionStoreEncoder);
			// Saving the zero offset also requires TORNETOR control, operation not enabled and a valid
			// homing result. A drive that is still enabled keeps the button off even when the
			// encoder case qualifies.
			this.buttonSaveEncoderSettings.Enabled = tornetor && !operation && homingValid && all;
		}

		/// <summary>
		/// Chooses which extras checkbox to show and whether a direction can be chosen, from the
		/// destination and the zero-pulse flag.
		/// </summary>
		private void UpdateControls()
		{
			bool zeroPulse = Params.CmmpAs.Axis.Homing.Method.ZeroPulse.Value;
			CMMPASVarsT.AxisHomingDestinationEnum destination = Params.CmmpAs.Axis.Homing.Method.Destination.Value;
			// Only a reference switch without zero pulse offers the search-end option. A reference
			// switch with zero pulse falls through to the final branch.
			if(destination == CMMPASVarsT.AxisHomingDestinationEnum.ReferenceSwitch && !zeroPulse)
			{
				checkBoxExtras.TranslationKey = Translations.HomingExtrasSearchEnd.ID;
				checkBoxExtras.Visible = true;
				checkBoxExtras.Enabled = true;
				checkBoxExtrasNoReversionWhenBlocking.Visible = false;
				checkBoxExtrasNoReversionWhenBlocking.Enabled = false;
			}
			else if(destination == CMMPASVarsT.AxisHomingDestinationEnum.LimitSwitch)
			{
				// The two checkboxes share one position, so hiding one and showing the other swaps
				// them in place; this branch leaves the extras translation key as it was.
				checkBoxExtras.Visible = false;
				checkBoxExtras.Enabled = false;
				checkBoxExtrasNoReversionWhenBlocking.Visible = true;
				checkBoxExtrasNoReversionWhenBlocking.Enabled = true;
			}
			else
			{
				// Any other destination keeps the checkbox visible but disabled and labelled with
				// the "none" key.
				checkBoxExtras.TranslationKey = Translations.HomingExtrasNone.ID;
				checkBoxExtras.Visible = true;
				checkBoxExtras.Enabled = false;
				checkBoxExtrasNoReversionWhenBlocking.Visible = false;
				checkBoxExtrasNoReversionWhenBlocking.Enabled = false;
			}

			// Direction can be chosen unless the destination is the actual position. For example,
			// ActualPosition with zero pulse off disables both buttons, while with zero pulse on
			// they stay enabled.
			bool enable_direction = (destination != CMMPASVarsT.AxisHomingDestinationEnum.ActualPosition) || (zeroPulse);
			if(enable_direction)
			{
				radioButtonNegDirection.GroupVar = Params.CmmpAs.Axis.Homing.Method.Direction.FullName;
				radioButtonPosDirection.GroupVar = Params.CmmpAs.Axis.Homing.Method.Direction.FullName;
			}
			else
			{
				// Unbinding both buttons turns UpdateHomingDirection into a no-op, and clearing
				// Checked leaves neither direction shown while the choice does not apply.
				radioButtonNegDirection.GroupVar = null;
				radioButtonPosDirection.GroupVar = null;
				radioButtonNegDirection.Checked = false;
				radioButtonPosDirection.Checked = false;
			}
			radioButtonNegDirection.Enabled = enable_direction;
			radioButtonPosDirection.Enabled = enable_direction;
		}

		/// <summary>
		/// Updates only when both buttons are bound; each button is checked when Direction's
		/// integer value equals its group index.
		/// </summary>
		private void UpdateHomingDirection()
		{
			if(radioButtonNegDirection.GroupVar != null && radioButtonPosDirection.GroupVar != null)
			{
				radioButtonNegDirection.Checked = this.ServiceProvider.GlobalVariables[radioButtonNegDirection.GroupVar].Value.IntValue == radioButtonNegDirection.GroupIndex;
				radioButtonPosDirection.Checked = this.ServiceProvider.GlobalVariables[radioButtonPosDirection.GroupVar].Value.IntValue == radioButtonPosDirection.GroupIndex;
			}
		}

		/// <summary>
		/// The image depends on both the linear-axis flag and the selected method, which is why
		/// both the method and the axis id trigger this update.
		/// </summary>
		private void UpdateHomingMethodPicture()
		{
			bool axisIsLinear = Params.CmmpAs.Configuration.Axis.IsLinear.Value;
			CMMPASVarsT.AxisHomingMethodEnum method = Params.CmmpAs.Axis.Homing.Method.SelectedMethod.Value;
			CmmpAsImageManager.ReplaceImage(methodPicture, CmmpAsImageManager.GetHomingMethodImage(axisIsLinear, method));
		}
		#endregion


		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Managed components are disposed only on an explicit Dispose, not when called from a
			// finalizer; the base class is disposed in both cases.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.groupBoxMethodGroup = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
			this.checkBoxExtras = new Zallevia.EditorSDK.Forms.CheckBox();
			this.checkBoxExtrasNoReversionWhenBlocking = new Zallevia.EditorSDK.Forms.CheckBox();
			this.labelExtras = new Zallevia.EditorSDK.Forms.Label();
			this.labelDirection = new Zallevia.EditorSDK.Forms.Label();
			this.radioButtonNegDirection = new Zallevia.EditorSDK.Forms.RadioButton(this.components);
			this.radioButtonPosDirection = new Zallevia.EditorSDK.Forms.RadioButton(this.components);
			this.checkBoxZeroPulceCheck = new Zallevia.EditorSDK.Forms.CheckBox();
			this.valuePanelHomingMethod = new Zallevia.EditorSDK.Forms.ValuePanel();
			this.comboPanelDestination = new Zallevia.EditorSDK.Forms.ComboPanel();
			this.valuePanelAxisType = new Zallevia.EditorSDK.Forms.ValuePanel();
			this.groupBoxParamGroup = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
			this.textBoxRunningVelocity = new Zallevia.EditorSDK.Forms.TextBox();
			this.textBoxSearchVelocity = new Zallevia.EditorSDK.Forms.TextBox();
			this.textBoxCrawlVelocity = new Zallevia.EditorSDK.Forms.TextBox();
			this.textBoxRunningAcceleration = new Zallevia.EditorSDK.Forms.TextBox();
			this.labelRunning = new Zallevia.EditorSDK.Forms.Label();
			this.textBoxSearchAcceleration = new Zallevia.EditorSDK.Forms.TextBox();
			this.textBoxCrawlAcceleration = new Zallevia.EditorSDK.Forms.TextBox();
			this.labelAcceleration = new Zallevia.EditorSDK.Forms.Label();
			this.labelVelocity = new Zallevia.EditorSDK.Forms.Label();
			this.labelSearch = new Zallevia.EditorSDK.Forms.Label();
			this.labelCrawl = new Zallevia.EditorSDK.Forms.Label();
			this.valuePanelZeroPoint = new Zallevia.EditorSDK.Forms.ValuePanel();
			this.textBoxSearchSmoothing = new Zallevia.EditorSDK.Forms.TextBox();
			this.textBoxCrawlSmoothing = new Zallevia.EditorSDK.Forms.TextBox();
			this.labelSmoothing = new Zallevia.EditorSDK.Forms.Label();
			this.textBoxRunningSmoothing = new Zallevia.EditorSDK.Forms.TextBox();
			this.methodPicture = new Zallevia.EditorSDK.Forms.IndexedPictureBox(this.components);
			this.buttonHoming = new Zallevia.EditorSDK.Forms.Button();
			this.imageList = new System.Windows.Forms.ImageList(this.components);
			this.buttonSaveEncoderSettings = new Zallevia.EditorSDK.Forms.Button();
			this.groupBoxMethodGroup.SuspendLayout();
			this.groupBoxParamGroup.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.methodPicture)).BeginInit();
			this.SuspendLayout();
			// 
			// groupBoxMethodGroup
			// 
			this.groupBoxMethodGroup.ComponentsEnabled = true;
			this.groupBoxMethodGroup.Controls.Add(this.checkBoxExtras);
			this.groupBoxMethodGroup.Controls.Add(this.checkBoxExtrasNoReversionWhenBlocking);
			this.groupBoxMethodGroup.Controls.Add(this.labelExtras);
			this.groupBoxMethodGroup.Controls.Add(this.labelDirection);
			this.groupBoxMethodGroup.Controls.Add(this.radioButtonNegDirection);
			this.groupBoxMethodGroup.Controls.Add(this.radioButtonPosDirection);
			this.groupBoxMethodGroup.Controls.Add(this.checkBoxZeroPulceCheck);
			this.groupBoxMethodGroup.Controls.Add(this.valuePanelHomingMethod);
			this.groupBoxMethodGroup.Controls.Add(this.comboPanelDestination);
			this.groupBoxMethodGroup.Location = new System.Drawing.Point(8, 40);
			this.groupBoxMethodGroup.Name = "groupBoxMethodGroup";
			this.groupBoxMethodGroup.Size = new System.Drawing.Size(400, 128);
			this.groupBoxMethodGroup.TabIndex = 1;
			this.groupBoxMethodGroup.TabStop = false;
			this.groupBoxMethodGroup.Text = "groupBoxMethodGroup";
			this.groupBoxMethodGroup.TranslationKey = null;
			// 
			// checkBoxExtras
			// 
			this.checkBoxExtras.CheckedVarLink = null;
			this.checkBoxExtras.Location = new System.Drawing.Point(152, 71);
			this.checkBoxExtras.Name = "checkBoxExtras";
			this.checkBoxExtras.Size = new System.Drawing.Size(200, 24);
			this.checkBoxExtras.TabIndex = 33;
			this.checkBoxExtras.Text = "checkBoxExtras";
			// 
			// checkBoxExtrasNoReversionWhenBlocking
			// 
			this.checkBoxExtrasNoReversionWhenBlocking.CheckedVarLink = null;
			this.checkBoxExtrasNoReversionWhenBlocking.Location = new System.Drawing.Point(152, 71);
			this.checkBoxExtrasNoReversionWhenBlocking.Name = "checkBoxExtrasNoReversionWhenBlocking";
			this.checkBoxExtrasNoReversionWhenBlocking.Size = new System.Drawing.Size(200, 24);
			this.checkBoxExtrasNoReversionWhenBlocking.TabIndex = 33;
			this.checkBoxExtrasNoReversionWhenBlocking.Text = "checkBoxExtrasNoReversionWhenBlocking";
			// 
			// labelExtras
			// 
			this.labelExtras.Location = new System.Drawing.Point(8, 72);
			this.labelExtras.Name = "labelExtras";
			this.labelExtras.Size = new System.Drawing.Size(144, 23);
			this.labelExtras.TabIndex = 32;
			this.labelExtras.Text = "labelExtras";
			this.labelExtras.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.labelExtras.TextVarLink = null;
			// 
			// labelDirection
			// 
			this.labelDirection.Location = new System.Drawing.Point(8, 48);
			this.labelDirection.Name = "labelDirection";
			this.labelDirection.Size = new System.Drawing.Size(144, 23);
			this.labelDirection.TabIndex = 31;
			this.labelDirection.Text = "labelDirection";
			this.labelDirection.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.labelDirection.TextVarLink = null;
			// 
			// radioButtonNegDirection
			// 
			this.radioButtonNegDirection.Location = new System.Drawing.Point(152, 48);
			this.radioButtonNegDirection.Name = "radioButtonNegDirection";
			this.radioButtonNegDirection.Size = new System.Drawing.Size(112, 24);
			this.radioButtonNegDirection.TabIndex = 3;
			this.radioButtonNegDirection.Text = "radioButtonNegDirection";
			this.radioButtonNegDirection.TranslationKey = null;
			// 
			// radioButtonPosDirection
			// 
			this.radioButtonPosDirection.Location = new System.Drawing.Point(296, 48);
			this.radioButtonPosDirection.Name = "radioButtonPosDirection";
			this.radioButtonPosDirection.Size = new System.Drawing.Size(96, 24);
			this.radioButtonPosDirection.TabIndex = 2;
			this.radioButtonPosDirection.Text = "radioButtonPosDirection";
			this.radioButtonPosDirection.TranslationKey = null;
			// 
			// checkBoxZeroPulceCheck
			// 
			this.checkBoxZeroPulceCheck.CheckedVarLink = null;
			this.checkBoxZeroPulceCheck.Location = new System.Drawing.Point(296, 24);
			this.checkBoxZeroPulceCheck.Name = "checkBoxZeroPulceCheck";
			this.checkBoxZeroPulceCheck.Size = new System.Drawing.Size(96, 24);
			this.checkBoxZeroPulceCheck.TabIndex = 1;
			this.checkBoxZeroPulceCheck.Text = "checkBoxZeroPulceCheck";
			// 
			// valuePanelHomingMethod
			// 
			this.valuePanelHomingMethod.AutoHeight = true;
			this.valuePanelHomingMethod.Command = null;
			this.valuePanelHomingMethod.Editable = false;
			this.valuePanelHomingMethod.EnumBinding = true;
			this.valuePanelHomingMethod.LabelText = "valuePanelHomingMethod";
			this.valuePanelHomingMethod.LabelWidth = 144;
			this.valuePanelHomingMethod.LinkedVar = null;
			this.valuePanelHomingMethod.Location = new System.Drawing.Point(8, 96);
			this.valuePanelHomingMethod.MaxValue = 0;
			this.valuePanelHomingMethod.MinValue = 0;
			this.valuePanelHomingMethod.Name = "valuePanelHomingMethod";
			this.valuePanelHomingMethod.Size = new System.Drawing.Size(384, 20);
			this.valuePanelHomingMethod.TabIndex = 5;
			this.valuePanelHomingMethod.TabStop = false;
			this.valuePanelHomingMethod.UnitWidth = 0;
			this.valuePanelHomingMethod.ValueBackColor = System.Drawing.SystemColors.Control;
			this.valuePanelHomingMethod.ValueText = "";
			this.valuePanelHomingMethod.ValueTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			// 
			// comboPanelDestination
			// 
			this.comboPanelDestination.ComboBoxFilter = null;
			this.comboPanelDestination.Command = null;
			this.comboPanelDestination.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboPanelDestination.LabelText = "comboPanelDestination";
			this.comboPanelDestination.LabelWidth = 144;
			this.comboPanelDestination.LinkedVar = null;
			this.comboPanelDestination.Location = new System.Drawing.Point(8, 24);
			this.comboPanelDestination.Name = "comboPanelDestination";
			this.comboPanelDestination.SelectedIndex = -1;
			this.comboPanelDestination.SelectedItem = null;
			this.comboPanelDestination.SelectedValue = null;
			this.comboPanelDestination.Size = new System.Drawing.Size(296, 24);
			this.comboPanelDestination.TabIndex = 0;
			// 
			// valuePanelAxisType
			// 
			this.valuePanelAxisType.AutoHeight = true;
			this.valuePanelAxisType.Command = null;
			this.valuePanelAxisType.DisplayFormat.FormatString = "CF1";
			this.valuePanelAxisType.Editable = false;
			this.valuePanelAxisType.EditFormat.FormatString = "CF1";
			this.valuePanelAxisType.LabelText = "valuePanelAxisType";
			this.valuePanelAxisType.LabelWidth = 144;
			this.valuePanelAxisType.LinkedVar = null;
			this.valuePanelAxisType.Location = new System.Drawing.Point(16, 16);
			this.valuePanelAxisType.MaxValue = 0;
			this.valuePanelAxisType.MinValue = 0;
			this.valuePanelAxisType.Name = "valuePanelAxisType";
			this.valuePanelAxisType.ShowUnit = false;
			this.valuePanelAxisType.Size = new System.Drawing.Size(384, 20);
			this.valuePanelAxisType.TabIndex = 0;
			this.valuePanelAxisType.TabStop = false;
			this.valuePanelAxisType.Tag = "";
			this.valuePanelAxisType.UnitWidth = 56;
			this.valuePanelAxisType.ValueBackColor = System.Drawing.SystemColors.Control;
			this.valuePanelAxisType.ValueText = "";
			this.valuePanelAxisType.ValueTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this.valuePanelAxisType.ValueTranslate = false;
			// 
			// groupBoxParamGroup
			// 
			this.groupBoxParamGroup.ComponentsEnabled = true;
			this.groupBoxParamGroup.Controls.Add(this.textBoxRunningVelocity);
			this.groupBoxParamGroup.Controls.Add(this.textBoxSearchVelocity);
			this.groupBoxParamGroup.Controls.Add(this.textBoxCrawlVelocity);
			this.groupBoxParamGroup.Controls.Add(this.textBoxRunningAcceleration);
			this.groupBoxParamGroup.Controls.Add(this.labelRunning);
			this.groupBoxParamGroup.Controls.Add(this.textBoxSearchAcceleration);
			this.groupBoxParamGroup.Controls.Add(this.textBoxCrawlAcceleration);
			this.groupBoxParamGroup.Controls.Add(this.labelAcceleration);
			this.groupBoxParamGroup.Controls.Add(this.labelVelocity);
			this.groupBoxParamGroup.Controls.Add(this.labelSearch);
			this.groupBoxParamGroup.Controls.Add(this.labelCrawl);
			this.groupBoxParamGroup.Controls.Add(this.valuePanelZeroPoint);
			this.groupBoxParamGroup.Controls.Add(this.textBoxSearchSmoothing);
			this.groupBoxParamGroup.Controls.Add(this.textBoxCrawlSmoothing);
			this.groupBoxParamGroup.Controls.Add(this.labelSmoothing);
			this.groupBoxParamGroup.Controls.Add(this.textBoxRunningSmoothing);
			this.groupBoxParamGroup.Location = new System.Drawing.Point(8, 176);
			this.groupBoxParamGroup.Name = "groupBoxParamGroup";
			this.groupBoxParamGroup.Size = new System.Drawing.Size(400, 168);
			this.groupBoxParamGroup.TabIndex = 2;
			this.groupBoxParamGroup.TabStop = false;
			this.groupBoxParamGroup.Text = "groupBoxParamGroup";
			this.groupBoxParamGroup.TranslationKey = null;
			// 
			// textBoxRunningVelocity
			// 
			this.textBoxRunningVelocity.DisplayFormat.FormatString = "CD2";
			this.textBoxRunningVelocity.EditFormat.FormatString = "CD2";
			this.textBoxRunningVelocity.Location = new System.Drawing.Point(152, 104);
			this.textBoxRunningVelocity.MaxLength = 30;
			this.textBoxRunningVelocity.Name = "textBoxRunningVelocity";
			this.textBoxRunningVelocity.Size = new System.Drawing.Size(60, 20);
			this.textBoxRunningVelocity.TabIndex = 6;
			this.textBoxRunningVelocity.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.textBoxRunningVelocity.Translate = true;
			this.textBoxRunningVelocity.ValueVarLink = null;
			// 
			// textBoxSearchVelocity
			// 
			this.textBoxSearchVelocity.DisplayFormat.FormatString = "CD2";
			this.textBoxSearchVelocity.EditFormat.FormatString = "CD2";
			this.textBoxSearchVelocity.Location = new System.Drawing.Point(152, 56);
			this.textBoxSearchVelocity.MaxLength = 30;
			this.textBoxSearchVelocity.Name = "textBoxSearchVelocity";
			this.textBoxSearchVelocity.Size = new System.Drawing.Size(60, 20);
			this.textBoxSearchVelocity.TabIndex = 0;
			this.textBoxSearchVelocity.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.textBoxSearchVelocity.Translate = true;
			this.textBoxSearchVelocity.ValueVarLink = null;
			// 
			// textBoxCrawlVelocity
			// 
			this.textBoxCrawlVelocity.DisplayFormat.FormatString = "CD2";
			this.textBoxCrawlVelocity.EditFormat.FormatString = "CD2";
			this.textBoxCrawlVelocity.Location = new System.Drawing.Point(152, 80);
			this.textBoxCrawlVelocity.MaxLength = 30;
			this.textBoxCrawlVelocity.Name = "textBoxCrawlVelocity";
			this.textBoxCrawlVelocity.Size = new System.Drawing.Size(60, 20);
			this.textBoxCrawlVelocity.TabIndex = 3;
			this.textBoxCrawlVelocity.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.textBoxCrawlVelocity.Translate = true;
			this.textBoxCrawlVelocity.ValueVarLink = null;
			// 
			// textBoxRunningAcceleration
			// 
			this.textBoxRunningAcceleration.DisplayFormat.FormatString = "CD2";
			this.textBoxRunningAcceleration.EditFormat.FormatString = "CD2";
			this.textBoxRunningAcceleration.Location = new System.Drawing.Point(232, 104);
			this.textBoxRunningAcceleration.MaxLength = 30;
			this.textBoxRunningAcceleration.Name = "textBoxRunningAcceleration";
			this.textBoxRunningAcceleration.Size = new System.Drawing.Size(60, 20);
			this.textBoxRunningAcceleration.TabIndex = 7;
			this.textBoxRunningAcceleration.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.textBoxRunningAcceleration.Translate = true;
			this.textBoxRunningAcceleration.ValueVarLink = null;
			// 
			// labelRunning
			// 
			this.labelRunning.Location = new System.Drawing.Point(8, 104);
			this.labelRunning.Name = "labelRunning";
			this.labelRunning.Size = new System.Drawing.Size(136, 20);
			this.labelRunning.TabIndex = 50;
			this.labelRunning.Text = "labelRunning";
			this.labelRunning.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.labelRunning.TextVarLink = null;
			// 
			// textBoxSearchAcceleration
			// 
			this.textBoxSearchAcceleration.DisplayFormat.FormatString = "CD2";
			this.textBoxSearchAcceleration.EditFormat.FormatString = "CD2";
			this.textBoxSearchAcceleration.Location = new System.Drawing.Point(232, 56);
			this.textBoxSearchAcceleration.MaxLength = 30;
			this.textBoxSearchAcceleration.Name = "textBoxSearchAcceleration";
			this.textBoxSearchAcceleration.Size = new System.Drawing.Size(60, 20);
			this.textBoxSearchAcceleration.TabIndex = 1;
			this.textBoxSearchAcceleration.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.textBoxSearchAcceleration.Translate = true;
			this.textBoxSearchAcceleration.ValueVarLink = null;
			// 
			// textBoxCrawlAcceleration
			// 
			this.textBoxCrawlAcceleration.DisplayFormat.FormatString = "CD2";
			this.textBoxCrawlAcceleration.EditFormat.FormatString = "CD2";
			this.textBoxCrawlAcceleration.Location = new System.Drawing.Point(232, 80);
			this.textBoxCrawlAcceleration.MaxLength = 30;
			this.textBoxCrawlAcceleration.Name = "textBoxCrawlAcceleration";
			this.textBoxCrawlAcceleration.Size = new System.Drawing.Size(60, 20);
			this.textBoxCrawlAcceleration.TabIndex = 4;
			this.textBoxCrawlAcceleration.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.textBoxCrawlAcceleration.Translate = true;
			this.textBoxCrawlAcceleration.ValueVarLink = null;
			// 
			// labelAcceleration
			// 
			this.labelAcceleration.Location = new System.Drawing.Point(232, 16);
			this.labelAcceleration.Name = "labelAcceleration";
			this.labelAcceleration.Size = new System.Drawing.Size(60, 40);
			this.labelAcceleration.TabIndex = 41;
			this.labelAcceleration.Text = "labelAcceleration";
			this.labelAcceleration.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.labelAcceleration.TextVarLink = null;
			// 
			// labelVelocity
			// 
			this.labelVelocity.Location = new System.Drawing.Point(152, 16);
			this.labelVelocity.Name = "labelVelocity";
			this.labelVelocity.Size = new System.Drawing.Size(60, 40);
			this.labelVelocity.TabIndex = 40;
			this.labelVelocity.Text = "labelVelocity";
			this.labelVelocity.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.labelVelocity.TextVarLink = null;
			// 
			// labelSearch
			// 
			this.labelSearch.Location = new System.Drawing.Point(8, 56);
			this.labelSearch.Name = "labelSearch";
			this.labelSearch.Size = new System.Drawing.Size(136, 20);
			this.labelSearch.TabIndex = 34;
			this.labelSearch.Text = "labelSearch";
			this.labelSearch.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.labelSearch.TextVarLink = null;
			// 
			// labelCrawl
			// 
			this.labelCrawl.Location = new System.Drawing.Point(8, 80);
			this.labelCrawl.Name = "labelCrawl";
			this.labelCrawl.Size = new System.Drawing.Size(136, 20);
			this.labelCrawl.TabIndex = 35;
			this.labelCrawl.Text = "labelCrawl";
			this.labelCrawl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.labelCrawl.TextVarLink = null;
			// 
			// valuePanelZeroPoint
			// 
			this.valuePanelZeroPoint.AutoHeight = true;
			this.valuePanelZeroPoint.Command = null;
			this.valuePanelZeroPoint.LabelText = "valuePanelZeroPoint";
			this.valuePanelZeroPoint.LabelWidth = 144;
			this.valuePanelZeroPoint.LinkedVar = null;
			this.valuePanelZeroPoint.Location = new System.Drawing.Point(8, 136);
			this.valuePanelZeroPoint.MaxValue = 0;
			this.valuePanelZeroPoint.MinValue = 0;
			this.valuePanelZeroPoint.Name = "valuePanelZeroPoint";
			this.valuePanelZeroPoint.Size = new System.Drawing.Size(264, 20);
			this.valuePanelZeroPoint.TabIndex = 9;
			this.valuePanelZeroPoint.UnitWidth = 56;
			this.valuePanelZeroPoint.ValueMaxLength = 30;
			this.valuePanelZeroPoint.ValueText = "";
			this.valuePanelZeroPoint.TextGotFocus += new System.EventHandler(this.valAxisZeroPoint_TextGotFocus);
			// 
			// textBoxSearchSmoothing
			// 
			this.textBoxSearchSmoothing.DisplayFormat.FormatString = "CD2";
			this.textBoxSearchSmoothing.EditFormat.FormatString = "CD2";
			this.textBoxSearchSmoothing.Location = new System.Drawing.Point(312, 56);
			this.textBoxSearchSmoothing.MaxLength = 30;
			this.textBoxSearchSmoothing.Name = "textBoxSearchSmoothing";
			this.textBoxSearchSmoothing.Size = new System.Drawing.Size(60, 20);
			this.textBoxSearchSmoothing.TabIndex = 2;
			this.textBoxSearchSmoothing.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.textBoxSearchSmoothing.Translate = true;
			this.textBoxSearchSmoothing.ValueVarLink = null;
			// 
			// textBoxCrawlSmoothing
			// 
			this.textBoxCrawlSmoothing.DisplayFormat.FormatString = "CD2";
			this.textBoxCrawlSmoothing.EditFormat.FormatString = "CD2";
			this.textBoxCrawlSmoothing.Location = new System.Drawing.Point(312, 80);
			this.textBoxCrawlSmoothing.MaxLength = 30;
			this.textBoxCrawlSmoothing.Name = "textBoxCrawlSmoothing";
			this.textBoxCrawlSmoothing.Size = new System.Drawing.Size(60, 20);
			this.textBoxCrawlSmoothing.TabIndex = 5;
			this.textBoxCrawlSmoothing.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.textBoxCrawlSmoothing.Translate = true;
			this.textBoxCrawlSmoothing.ValueVarLink = null;
			// 
			// labelSmoothing
			// 
			this.labelSmoothing.Location = new System.Drawing.Point(312, 16);
			this.labelSmoothing.Name = "labelSmoothing";
			this.labelSmoothing.Size = new System.Drawing.Size(60, 40);
			this.labelSmoothing.TabIndex = 49;
			this.labelSmoothing.Text = "labelSmoothing";
			this.labelSmoothing.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.labelSmoothing.TextVarLink = null;
			// 
			// textBoxRunningSmoothing
			// 
			this.textBoxRunningSmoothing.DisplayFormat.FormatString = "CD2";
			this.textBoxRunningSmoothing.EditFormat.FormatString = "CD2";
			this.textBoxRunningSmoothing.Location = new System.Drawing.Point(312, 104);
			this.textBoxRunningSmoothing.MaxLength = 30;
			this.textBoxRunningSmoothing.Name = "textBoxRunningSmoothing";
			this.textBoxRunningSmoothing.Size = new System.Drawing.Size(60, 20);
			this.textBoxRunningSmoothing.TabIndex = 8;
			this.textBoxRunningSmoothing.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.textBoxRunningSmoothing.Translate = true;
			this.textBoxRunningSmoothing.ValueVarLink = null;
			// 
			// methodPicture
			// 
			this.methodPicture.BackColor = System.Drawing.Color.White;
			this.methodPicture.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.methodPicture.Location = new System.Drawing.Point(416, 46);
			this.methodPicture.Name = "methodPicture";
			this.methodPicture.Size = new System.Drawing.Size(192, 120);
			this.methodPicture.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.methodPicture.TabIndex = 48;
			this.methodPicture.TabStop = false;
			// 
			// buttonHoming
			// 
			this.buttonHoming.Command = null;
			this.buttonHoming.ImageList = this.imageList;
			this.buttonHoming.Location = new System.Drawing.Point(416, 184);
			this.buttonHoming.MouseDownCommand = null;
			this.buttonHoming.MouseUpCommand = null;
			this.buttonHoming.Name = "buttonHoming";
			this.buttonHoming.Size = new System.Drawing.Size(35, 35);
			this.buttonHoming.TabIndex = 3;
			this.buttonHoming.Click += new System.EventHandler(this.btnHoming_Click);
			// 
			// imageList
			// 
			this.imageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth24Bit;
			this.imageList.ImageSize = new System.Drawing.Size(24, 24);
			this.imageList.TransparentColor = System.Drawing.Color.Lime;
			// 
			// buttonSaveEncoderSettings
			// 
			this.buttonSaveEncoderSettings.Command = null;
			this.buttonSaveEncoderSettings.Location = new System.Drawing.Point(416, 232);
			this.buttonSaveEncoderSettings.MouseDownCommand = null;
			this.buttonSaveEncoderSettings.MouseUpCommand = null;
			this.buttonSaveEncoderSettings.Name = "buttonSaveEncoderSettings";
			this.buttonSaveEncoderSettings.Size = new System.Drawing.Size(192, 23);
			this.buttonSaveEncoderSettings.TabIndex = 49;
			this.buttonSaveEncoderSettings.Text = "buttonSaveEncoderSettings";
			// 
			// HomingMethodPanel
			// 
			this.Controls.Add(this.buttonSaveEncoderSettings);
			this.Controls.Add(this.groupBoxMethodGroup);
			this.Controls.Add(this.groupBoxParamGroup);
			this.Controls.Add(this.methodPicture);
			this.Controls.Add(this.buttonHoming);
			this.Controls.Add(this.valuePanelAxisType);
			this.HelpInfo.Bookmark = "";
			this.HelpInfo.HelpFile = null;
			this.Name = "HomingMethodPanel";
			this.Size = new System.Drawing.Size(1098, 708);
			this.groupBoxMethodGroup.ResumeLayout(false);
			this.groupBoxParamGroup.ResumeLayout(false);
			this.groupBoxParamGroup.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.methodPicture)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion

	}
}
