/*
 * Shows and edits an axis's measurement settings (project zero point, software limits, strokes,
 * feed constants and gear factors) by binding value panels to named parameter variables and
 * keeping their state in step with other parameters. InitSP subscribes ValueChanged handlers for
 * seven parameters and CleanupSP removes the same set. Each handler feeds into UpdateControls,
 * UpdateImage or UpdateProjectZeroPoint, which move onto the parent form's thread when needed.
 * While the page is selected, a ValueChanging handler lets the user cancel a change of the real
 * feed constant. Focus handlers send a command and highlight the focused panel, ClearColors
 * restores the others, and CommunicationAdapter lists the panels that take part in
 * synchronisation.
 */
#region Using directives

using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

using DotNetMagic.Common;
using DotNetMagic.Controls;

using Zallevia.Common;
using Zallevia.Common.Forms;
using Zallevia.Common.Translation;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Forms;
using Zallevia.TORNETOR.Interfaces.Gui;
using Zallevia.TORNETOR.PlugInBase;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInBase.Drives.Communication;
using Zallevia.TORNETOR.PlugInBase.Drives.DatabaseAccess.Domain;
using Zallevia.TORNETOR.PlugInBase.Drives.Framework;
using Zallevia.TORNETOR.PlugInBase.Drives.Forms;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Managers;

#endregion

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Panels.Axis
{
	/// <summary>
	/// The overridden Setup and SP methods are never called from within this class; they are hooks
	/// that the CmmpAsMainPage side invokes.
	/// </summary>
	internal class MeasurePanel : CmmpAsMainPage
	{
		#region Private controls

		/// <summary>
		/// The only panel whose Editable flag changes at runtime: it is read-only while the control
		/// interface is DriveBus and editable otherwise.
		/// </summary>
		private ValuePanel valuePanelProjectZeroPoint;
		private IndexedPictureBox indexedPictureBoxEx1;
		private ValuePanel valuePanelUsableStroke;
		/// <summary>
		/// Deactivated whenever software limits are off, and included in synchronisation only while
		/// they are on; the same holds for the positive end point panel.
		/// </summary>
		private ValuePanel valuePanelSwEndPointNeg;
		private ValuePanel valuePanelSwEndPointPos;
		private ValuePanel valuePanelAxisZero;
		private ValuePanel valuePanelWorkingStroke;
		private ValuePanel valuePanelAxisName;
		/// <summary>
		/// Deactivated when no external gear is present; UpdateControls also removes or reloads its
		/// description image.
		/// </summary>
		private GearboxPanel externalGear;
		/// <summary>
		/// Deactivated when the motor gear id is -1 or 6.
		/// </summary>
		private GearboxPanel internalGear;
		private ValuePanel valuePanelFeedConstantNominal;
		/// <summary>
		/// The one panel whose value change must be confirmed by the user, and only while this page
		/// is selected.
		/// </summary>
		private ValuePanel valuePanelFeedConstantReal;

		#endregion
		/// <summary>
		/// Container created in InitializeComponent and passed to the picture box; it is disposed
		/// along with the panel.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// InitializeComponent must run first, because the images below are attached to panels it
		/// creates. Each image is read from a manifest resource of this assembly. The external gear
		/// image set here can later be removed or reloaded by UpdateControls.
		/// </summary>
		public MeasurePanel()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			// load embedded images
			valuePanelWorkingStroke.SetDescriptionLabelImage(Image.FromStream(Assembly.GetExecutingAssembly().GetManifestResourceStream("Zallevia.TORNETOR.PlugInImplementation.CmmpAs.EmbeddedResources.1.bmp")), ContentAlignment.MiddleRight);
			valuePanelAxisZero.SetDescriptionLabelImage(Image.FromStream(Assembly.GetExecutingAssembly().GetManifestResourceStream("Zallevia.TORNETOR.PlugInImplementation.CmmpAs.EmbeddedResources.2.bmp")), ContentAlignment.MiddleRight);
			valuePanelProjectZeroPoint.SetDescriptionLabelImage(Image.FromStream(Assembly.GetExecutingAssembly().GetManifestResourceStream("Zallevia.TORNETOR.PlugInImplementation.CmmpAs.EmbeddedResources.3.bmp")), ContentAlignment.MiddleRight);
			valuePanelSwEndPointPos.SetDescriptionLabelImage(Image.FromStream(Assembly.GetExecutingAssembly().GetManifestResourceStream("Zallevia.TORNETOR.PlugInImplementation.CmmpAs.EmbeddedResources.4.bmp")), ContentAlignment.MiddleRight);
			valuePanelSwEndPointNeg.SetDescriptionLabelImage(Image.FromStream(Assembly.GetExecutingAssembly().GetManifestResourceStream("Zallevia.TORNETOR.PlugInImplementation.CmmpAs.EmbeddedResources.5.bmp")), ContentAlignment.MiddleRight);
			valuePanelUsableStroke.SetDescriptionLabelImage(Image.FromStream(Assembly.GetExecutingAssembly().GetManifestResourceStream("Zallevia.TORNETOR.PlugInImplementation.CmmpAs.EmbeddedResources.6.bmp")), ContentAlignment.MiddleRight);
			externalGear.SetDescriptionLabelImage(Image.FromStream(Assembly.GetExecutingAssembly().GetManifestResourceStream("Zallevia.TORNETOR.PlugInImplementation.CmmpAs.EmbeddedResources.7.bmp")), ContentAlignment.MiddleRight);
		}

		/// <summary>
		/// The base runs first, then the handlers are subscribed. The handlers react only to later
		/// changes, so the closing calls to UpdateControls and UpdateImage bring the controls in
		/// line with the values that are current now.
		/// </summary>
		protected override void InitSP()
		{
			base.InitSP();

			// register variable handlers
			Params.CmmpAs.Configuration.Axis.Id.ValueChanged += new EventHandler(LinearStandardPanel_ValueChanged);
			Params.CmmpAs.Axis.Homing.Method.Direction.ValueChanged += new EventHandler(HomingDirection_ValueChanged);
			Params.CmmpAs.Configuration.Axis.IsLimited.ValueChanged += new EventHandler(SoftwareLimitsEnabled_ValueChanged);
			Params.CmmpAs.Configuration.Axis.IsLinear.ValueChanged += new EventHandler(AxisLinear_ValueChanged);
			Params.CmmpAs.ApplicationData.Operation.ControlInterface.ValueChanged += new EventHandler(ControlInterface_ValueChanged);
			Params.CmmpAs.Configuration.Axis.ExternalGear.Present.ValueChanged += new EventHandler(Present_ValueChanged);
			Params.CmmpAs.Configuration.Motor.Gear.Id.ValueChanged += new EventHandler(GearId_ValueChanged);

			// update controls
			UpdateControls();
			UpdateImage();
		}

		/// <summary>
		/// Removes the same seven handlers that InitSP added. Removal with a newly created delegate
		/// works because delegates compare equal on target and method.
		/// </summary>
		protected override void CleanupSP()
		{
			// unregister variable handlers
			Params.CmmpAs.Configuration.Axis.Id.ValueChanged -= new EventHandler(LinearStandardPanel_ValueChanged);
			Params.CmmpAs.Axis.Homing.Method.Direction.ValueChanged -= new EventHandler(HomingDirection_ValueChanged);
			Params.CmmpAs.Configuration.Axis.IsLimited.ValueChanged -= new EventHandler(SoftwareLimitsEnabled_ValueChanged);
			Params.CmmpAs.Configuration.Axis.IsLinear.ValueChanged -= new EventHandler(AxisLinear_ValueChanged);
			Params.CmmpAs.ApplicationData.Operation.ControlInterface.ValueChanged -= new EventHandler(ControlInterface_ValueChanged);
			Params.CmmpAs.Configuration.Axis.ExternalGear.Present.ValueChanged -= new EventHandler(Present_ValueChanged);
            Params.CmmpAs.Configuration.Motor.Gear.Id.ValueChanged -= new EventHandler(GearId_ValueChanged);

			// Base cleanup comes last, the reverse of InitSP, where the base runs before
			// subscribing.
			base.CleanupSP();
		}

		/// <summary>
		/// Panels receive the variable's FullName string rather than the variable object. Each
		/// gearbox panel binds its numerator and denominator separately.
		/// </summary>
		protected override void SetupDataBinding()
		{
			// bind controls
			valuePanelProjectZeroPoint.ValueVar = Params.CmmpAs.Axis.Measure.ProjectZeroPoint.FullName;
			valuePanelFeedConstantNominal.ValueVar = Params.CmmpAs.Configuration.FeedConstantNominal.DisplayRatio.FullName;
			valuePanelFeedConstantReal.ValueVar = Params.CmmpAs.Configuration.FeedConstantReal.DisplayRatio.FullName;
			valuePanelUsableStroke.ValueVar = Params.CmmpAs.Axis.Measure.UsableStroke.FullName;
			valuePanelSwEndPointNeg.ValueVar = Params.CmmpAs.Axis.Measure.SoftwareLimitNegative.FullName;
			valuePanelSwEndPointPos.ValueVar = Params.CmmpAs.Axis.Measure.SoftwareLimitPositive.FullName;
			valuePanelAxisZero.ValueVar = Params.CmmpAs.Axis.Homing.Method.AxisZeroPoint.FullName;
			valuePanelWorkingStroke.ValueVar = Params.CmmpAs.Configuration.Axis.WorkingStroke.FullName;
			valuePanelAxisName.ValueVar = Params.CmmpAs.Configuration.Axis.Description.FullName;
			externalGear.NumeratorValueVar = Params.CmmpAs.Configuration.Axis.ExternalGear.Factor.Numerator.FullName;
			externalGear.DenominatorValueVar = Params.CmmpAs.Configuration.Axis.ExternalGear.Factor.Denominator.FullName;
			internalGear.NumeratorValueVar = Params.CmmpAs.Configuration.Motor.Gear.Factor.Numerator.FullName;
			internalGear.DenominatorValueVar = Params.CmmpAs.Configuration.Motor.Gear.Factor.Denominator.FullName;
		}

		/// <summary>
		/// These unit types are only a starting point: UpdateControls overwrites both feed constant
		/// unit types and clears them for a non-linear axis. The axis name and internal gear panels
		/// get no unit type here.
		/// </summary>
		protected override void SetupUnitTypes()
		{
			valuePanelProjectZeroPoint.UnitType = "Position";
			valuePanelFeedConstantNominal.UnitType = "FeedConstant";
			valuePanelFeedConstantReal.UnitType = "FeedConstantReal";
			valuePanelUsableStroke.UnitType = "Position";
			valuePanelSwEndPointNeg.UnitType = "Position";
			valuePanelSwEndPointPos.UnitType = "Position";
			valuePanelAxisZero.UnitType = "Position";
			valuePanelWorkingStroke.UnitType = "Position";
			externalGear.UnitType = "ExternalGearFloat";
		}

		/// <summary>
		/// SetupHelp reads these keys back as help bookmarks. UpdateControls later switches the
		/// working stroke key between AxisWorkingStroke and AxisPositionRange.
		/// </summary>
		protected override void SetupTranslations()
		{
			// set translation keys
			valuePanelProjectZeroPoint.LabelTranslationKey = Translations.AxisProjectZeroPoint.ID;
			valuePanelFeedConstantNominal.LabelTranslationKey = Translations.AxisFeedFactorNominal.ID;
			valuePanelFeedConstantReal.LabelTranslationKey = Translations.AxisFeedFactorReal.ID;
			valuePanelUsableStroke.LabelTranslationKey = Translations.AxisUsableStroke.ID;
			valuePanelSwEndPointNeg.LabelTranslationKey = Translations.AxisSWEndNeg.ID;
			valuePanelSwEndPointPos.LabelTranslationKey = Translations.AxisSWEndPos.ID;
			valuePanelAxisZero.LabelTranslationKey = Translations.AxisAxisZeroPoint.ID;
			valuePanelWorkingStroke.LabelTranslationKey = Translations.AxisWorkingStroke.ID;
			valuePanelAxisName.LabelTranslationKey = Translations.AxisAxisSelector.ID;
			externalGear.LabelTranslationKey = Translations.AxisGearFactorExt.ID;
			internalGear.LabelTranslationKey = Translations.AxisGearFactorInt.ID;
		}

		/// <summary>
		/// Each bookmark copies the panel's label translation key at the moment this runs, so it
		/// depends on SetupTranslations having set the keys first. A later relabelling of the
		/// working stroke panel in UpdateControls leaves its bookmark unchanged.
		/// </summary>
		protected override void SetupHelp()
		{
			// set values for online help
			HelpInfo.HelpFile = this.GetType().Name;
			valuePanelProjectZeroPoint.HelpInfo.Bookmark = valuePanelProjectZeroPoint.LabelTranslationKey;
			indexedPictureBoxEx1.HelpInfo.Bookmark = "Picture";
			valuePanelFeedConstantNominal.HelpInfo.Bookmark = valuePanelFeedConstantNominal.LabelTranslationKey;
			valuePanelFeedConstantReal.HelpInfo.Bookmark = valuePanelFeedConstantReal.LabelTranslationKey;
			valuePanelUsableStroke.HelpInfo.Bookmark = valuePanelUsableStroke.LabelTranslationKey;
			valuePanelSwEndPointNeg.HelpInfo.Bookmark = valuePanelSwEndPointNeg.LabelTranslationKey;
			valuePanelSwEndPointPos.HelpInfo.Bookmark = valuePanelSwEndPointPos.LabelTranslationKey;
			valuePanelAxisZero.HelpInfo.Bookmark = valuePanelAxisZero.LabelTranslationKey;
			valuePanelWorkingStroke.HelpInfo.Bookmark = valuePanelWorkingStroke.LabelTranslationKey;
			valuePanelAxisName.HelpInfo.Bookmark = valuePanelAxisName.LabelTranslationKey;
			externalGear.HelpInfo.Bookmark = externalGear.LabelTranslationKey;
			internalGear.HelpInfo.Bookmark = internalGear.LabelTranslationKey;
		}

		/// <summary>
		/// Refreshes project zero point editability and colours each time the page is shown, then
		/// starts asking for confirmation of real feed constant changes.
		/// </summary>
		public override void OnSelection()
		{
			base.OnSelection();

			UpdateProjectZeroPoint();

			// register handler for hint
			Params.CmmpAs.Configuration.FeedConstantReal.DisplayRatio.ValueChanging += new Variable.VariableChangingEventHandler(FeedConstantReal_ValueChanging);
		}

		/// <summary>
		/// After this, changes to the real feed constant are no longer confirmed, so the dialog
		/// appears only while this page is selected.
		/// </summary>
		public override void OnDeselection()
		{
			base.OnDeselection();

			// unregister handler for hint
			Params.CmmpAs.Configuration.FeedConstantReal.DisplayRatio.ValueChanging -= new Variable.VariableChangingEventHandler(FeedConstantReal_ValueChanging);
			
			// reset value when panel is deselected
			this.ServiceProvider.SendCommand(Commands.TeachLostFocus, null);

			// reset background colors of value panels
			ClearColors();
		}

		/// <summary>
		/// CommunicationAdapter used for synchronisation
		/// </summary>
		public override CommunicationAdapter CommunicationAdapter
		{
			// Builds a new adapter on every read, so the list reflects IsLimited at that moment.
			// Example: with IsLimited true the units are project zero point, negative limit,
			// positive limit and real feed constant, in that order; with it false only the first
			// and the last remain.
			get
			{
				// create an arraylist and add all comm relevant items
				ArrayList items = new ArrayList();
				items.Add(new SynchronisationUnit(valuePanelProjectZeroPoint));
				// Matches UpdateControls, which deactivates the two software limit panels whenever
				// limits are off.
				if (Params.CmmpAs.Configuration.Axis.IsLimited.Value == true)
				{
					items.Add(new SynchronisationUnit(valuePanelSwEndPointNeg));
					items.Add(new SynchronisationUnit(valuePanelSwEndPointPos));
				}
				items.Add(new SynchronisationUnit(valuePanelFeedConstantReal));

				CommunicationAdapter commAdapter = new CommunicationAdapter(Translations.TreeViewMeasurements.ID,
					new string[] { "UploadPageMeasure" }, 
					new string[] { "DownloadPageMeasure" },
					(SynchronisationUnit[])items.ToArray(typeof(SynchronisationUnit)));

				return commAdapter;
			}
		}

		/// <summary>
		/// check if the values in this form are valid
		/// </summary>
		/// <returns>true if form is valid</returns>
		public override bool IsValid()
		{
			// Validity comes from the whole Measure variable group, not from the individual panels
			// on this page.
			return Params.CmmpAs.Axis.Measure.GetVar().Valid;
		}

		#region handler

		/// <summary>
		/// enables / disables controls on change of SoftwareLimitsEnabled
		/// </summary>
		private void SoftwareLimitsEnabled_ValueChanged(object sender, EventArgs e)
		{
			UpdateControls();
		}
		
		/// <summary>
		/// updates controls on change of IsLinear
		/// </summary>
		private void AxisLinear_ValueChanged(object sender, EventArgs e)
		{
			// update controls and labels
			UpdateControls();
		}

		/// <summary>
		/// show warning when FeedConstantReal is about to be changed
		/// </summary>
		private void FeedConstantReal_ValueChanging(object sender, VariableChangingEventArgs e)
		{
            // No dialog appears while the device is uploading or syncing, or while the measurement
            // system is changing, so changes made in those states go through without asking.
            if(Params.Runtime.Device.State.Mode.Uploading.Value || Params.Runtime.Device.State.Mode.Syncing.Value || Params.Runtime.Plugin.Configuration.ChangingMeasurementSystem.Value)
				return;

			// Any result other than OK cancels the change, so the variable keeps its old value.
			if (System.Windows.Forms.DialogResult.OK != ((CmmpAsDataManager)this.ServiceProvider).Plugin.DrivesGuiManager.ShowMessageBox(Translations.AxisFeedFactorChangedText.ID, Translations.AxisFeedFactorChangedTitle.ID, MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation))
			{
				// cancel value change
				e.Cancel = true;
			}			
		}

		/// <summary>
		/// enables / disables controls on change of Present
		/// </summary>
		private void Present_ValueChanged(object sender, EventArgs e)
		{
			UpdateControls();
		}

		/// <summary>
		/// updates image and controls on change of the axis id
		/// </summary>
		private void LinearStandardPanel_ValueChanged(object sender, EventArgs e)
		{
			// update image
			UpdateImage();

			// update controls
			UpdateControls();
		}

		/// <summary>
		/// The homing direction affects only the picture, not the state of any control.
		/// </summary>
		private void HomingDirection_ValueChanged(object sender, EventArgs e)
		{
			// update image
			UpdateImage();
		}

		/// <summary>
		/// UpdateControls sets project zero point editability without resetting colours, so
		/// UpdateProjectZeroPoint also runs to bring the background colours in line.
		/// </summary>
		private void ControlInterface_ValueChanged(object sender, EventArgs e)
		{
			// update controls
			UpdateControls();
			//update project zero point
			UpdateProjectZeroPoint();
		}

		/// <summary>
		/// The gear id decides whether the internal gear panel is deactivated.
		/// </summary>
		private void GearId_ValueChanged(object sender, EventArgs e)
		{
			// update controls
			UpdateControls();
		}

		/// <summary>
		/// reset background color for all value panels
		/// </summary>
		private void valuePanelProjectZeroPoint_TextGotFocus(object sender, System.EventArgs e)
		{
			// Reset value when new panel gets focus
			this.ServiceProvider.SendCommand(Commands.ProjectZeroPointGotFocus, null);

			// reset background colors of value panels
			ClearColors();

			// if drivebus is set, the value of this valuepanel can not be edited
			if(Params.CmmpAs.ApplicationData.Operation.ControlInterface.Value != CMMPASVarsT.ApplicationDataControlInterfaceEnum.DriveBus)
			{
				// change background color
				CmmpAsGuiManager.ChangeColorForValuePanel(valuePanelProjectZeroPoint, Color.Cyan);
			}
		}

		/// <summary>
		/// reset background color for all value panels
		/// </summary>
		private void valuePanelSwEndPointPos_TextGotFocus(object sender, System.EventArgs e)
		{
			// != deactivated
			if (!valuePanelSwEndPointPos.Deactivated)
			{
				// Reset value when new panel gets focus
				this.ServiceProvider.SendCommand(Commands.SoftwareLimitPositiveGotFocus, null);

				// reset background colors of value panels
				ClearColors();

				// change background color
				CmmpAsGuiManager.ChangeColorForValuePanel(valuePanelSwEndPointPos, Color.Cyan);
			}
		}

		/// <summary>
		/// reset background color for all value panels
		/// </summary>
		private void valuePanelSwEndPointNeg_TextGotFocus(object sender, System.EventArgs e)
		{
			// != deactivated
			if (!valuePanelSwEndPointNeg.Deactivated)
			{
				// Reset value when new panel gets focus
				this.ServiceProvider.SendCommand(Commands.SoftwareLimitNegativeGotFocus, null);

				// reset background colors of value panels
				ClearColors();

				// change background color
				CmmpAsGuiManager.ChangeColorForValuePanel(valuePanelSwEndPointNeg, Color.Cyan);
			}
		}

		#endregion

		#region Private methods

		/// <summary>
		/// Recomputes every conditional control state from the current parameter values, so
		/// repeated calls with the same values give the same result. Called off the parent form's
		/// thread, it queues itself with BeginInvoke and returns, and the queued call reads the
		/// values current when it runs. Without a parent form no marshalling happens and it runs on
		/// the calling thread.
		/// </summary>
		private void UpdateControls()
		{
			// If ParentForm of this panel is set and an invoke is needed, call this method again
			// using the windows message queue
			if (this.ParentForm != null && this.ParentForm.InvokeRequired)
			{
				this.ParentForm.BeginInvoke(new MethodInvoker(UpdateControls));
				return;
			}

			// disable external gear controls when no ext gear present
			externalGear.Deactivated = !Params.CmmpAs.Configuration.Axis.ExternalGear.Present.Value;
			// Gear ids -1 and 6 deactivate the internal gear panel; every other id leaves it
			// active.
			internalGear.Deactivated = (Params.CmmpAs.Configuration.Motor.Gear.Id.Value == -1 || Params.CmmpAs.Configuration.Motor.Gear.Id.Value == 6);

			// disable controls depending on software limits enabled/disabled
			bool isLimited = Params.CmmpAs.Configuration.Axis.IsLimited.Value;
			// One flag drives four panels: with limits off, both end points and both strokes are
			// deactivated.
			valuePanelSwEndPointNeg.Deactivated  = !isLimited;
			valuePanelSwEndPointPos.Deactivated  = !isLimited;
			valuePanelUsableStroke.Deactivated = !isLimited;
			valuePanelWorkingStroke.Deactivated = !isLimited;

			// translate controls/labels depending on IsLinear
			if (Params.CmmpAs.Configuration.Axis.IsLinear.Value == true)
			{
				valuePanelFeedConstantNominal.UnitType = "FeedConstant";
				valuePanelFeedConstantReal.UnitType = "FeedConstantReal";
			}
			else
			{
				valuePanelFeedConstantNominal.UnitType = null;
				valuePanelFeedConstantReal.UnitType = null;
			}
			// Example: linear and not user-defined leaves real and nominal both active and
			// enabled. Linear and user-defined leaves real active but disabled and deactivates
			// nominal. Non-linear deactivates and disables both and, above, clears their unit
			// types.
			valuePanelFeedConstantReal.Deactivated = !Params.CmmpAs.Configuration.Axis.IsLinear.Value;
			valuePanelFeedConstantReal.Enabled = Params.CmmpAs.Configuration.Axis.IsLinear.Value && !Params.CmmpAs.Configuration.Axis.IsUserDefined.Value;
			valuePanelFeedConstantNominal.Deactivated = !Params.CmmpAs.Configuration.Axis.IsLinear.Value || Params.CmmpAs.Configuration.Axis.IsUserDefined.Value;
			valuePanelFeedConstantNominal.Enabled = Params.CmmpAs.Configuration.Axis.IsLinear.Value && !Params.CmmpAs.Configuration.Axis.IsUserDefined.Value;

			// Same DriveBus rule as UpdateProjectZeroPoint, but here the background colours are
			// not reset.
			if (Params.CmmpAs.ApplicationData.Operation.ControlInterface.Value == CMMPASVarsT.ApplicationDataControlInterfaceEnum.DriveBus)
			{
				// disable project zero point editable
				valuePanelProjectZeroPoint.Editable = false;
			}
			else
			{
				valuePanelProjectZeroPoint.Editable = true;
			}

			if (Params.CmmpAs.Configuration.Axis.IsLinear.Value == true)
			{
				valuePanelWorkingStroke.LabelTranslationKey = Translations.AxisWorkingStroke.ID;
			}
			else
			{
				// For a non-linear axis the working stroke panel is relabelled as a position
				// range.
				valuePanelWorkingStroke.LabelTranslationKey = Translations.AxisPositionRange.ID;
			}

			// The external gear image is removed only for a linear axis that is not user-defined.
			// In every other case it is set again, with a new Image loaded from the resource
			// stream on each call.
			if (Params.CmmpAs.Configuration.Axis.IsLinear.Value == true && Params.CmmpAs.Configuration.Axis.IsUserDefined.Value == false)
			{
				// remove description label image
				externalGear.SetDescriptionLabelImage(null, ContentAlignment.MiddleRight);
			}
			else
			{
				// set description label image
				externalGear.SetDescriptionLabelImage(Image.FromStream(Assembly.GetExecutingAssembly().GetManifestResourceStream("Zallevia.TORNETOR.PlugInImplementation.CmmpAs.EmbeddedResources.7.bmp")), ContentAlignment.MiddleRight);
			}
		}

		/// <summary>
		/// sets background color of all value panels to ready/disabled state
		/// </summary>
		private void ClearColors()
		{			
			// change background color of value panel
			if (valuePanelProjectZeroPoint.Editable)
			{
				// The project zero point colour follows editability, while the two limit panels
				// below follow deactivation: active panels get ControlLightLight and the others
				// get Control.
				CmmpAsGuiManager.ChangeColorForValuePanel(valuePanelProjectZeroPoint, SystemColors.ControlLightLight);
			}
			else
			{
				CmmpAsGuiManager.ChangeColorForValuePanel(valuePanelProjectZeroPoint, SystemColors.Control);
			}
			// change background color of value panel			
			if (!valuePanelSwEndPointPos.Deactivated)
			{
				CmmpAsGuiManager.ChangeColorForValuePanel(valuePanelSwEndPointPos, SystemColors.ControlLightLight);
			}
			else
			{
				CmmpAsGuiManager.ChangeColorForValuePanel(valuePanelSwEndPointPos, SystemColors.Control);
			}
			// change background color of value panel
			if (!valuePanelSwEndPointNeg.Deactivated)
			{
				CmmpAsGuiManager.ChangeColorForValuePanel(valuePanelSwEndPointNeg, SystemColors.ControlLightLight);
			}
			else
			{
				CmmpAsGuiManager.ChangeColorForValuePanel(valuePanelSwEndPointNeg, SystemColors.Control);
			}
		}

		/// <summary>
		/// updates the picture which is depending on the axis type selected
		/// </summary>
		private void UpdateImage()
		{
			#region InvokeRequired
			// If ParentForm of this panel is set and an invoke is needed, call this method again
			// using the windows message queue
			if (this.ParentForm != null && this.ParentForm.InvokeRequired)
			{
				// Unlike UpdateControls, this uses else instead of return. In both cases the
				// queued call repeats the whole check on the form's thread.
				this.ParentForm.BeginInvoke(new MethodInvoker(UpdateImage));
			}
			#endregion
			else
			{
				// While no service provider is set, nothing changes and the current picture stays.
				if (this.ServiceProvider != null)
				{
					// check if the current axis was already configured
					if (Params.CmmpAs.Configuration.Exists.Value)
					{
						CMMPASVarsT.AxisHomingDirectionEnum direction = Params.CmmpAs.Axis.Homing.Method.Direction.Value;
						// Any direction other than Negative maps to Positive.
						HomingDirection deviceHomingDirection = direction == CMMPASVarsT.AxisHomingDirectionEnum.Negative ? HomingDirection.Negative : HomingDirection.Positive;
						// get the image from the DB
						Image image = RepositoryFactory.GetAxisRepository().GetMeasureImage(Params.CmmpAs.Configuration.Axis.Id.Value ,deviceHomingDirection);
						// exchange the image
						CmmpAsImageManager.ReplaceImage(indexedPictureBoxEx1, image);
					}
					else
					{
						// Clears the picture when the current axis has no configuration.
						indexedPictureBoxEx1.Image = null;
					}
				}
			}
		}

		/// <summary>
		/// updates the projectzeropoint textbox editable
		/// </summary>
		private void UpdateProjectZeroPoint()
		{
			#region InvokeRequired
			// If ParentForm of this panel is set and an invoke is needed, call this method again
			// using the windows message queue
			if (this.ParentForm != null && this.ParentForm.InvokeRequired)
			{
				this.ParentForm.BeginInvoke(new MethodInvoker(UpdateProjectZeroPoint));
			}
			#endregion
			else
			{
				// With no service provider, both editability and colours are left as they are.
				if (this.ServiceProvider != null)
				{
					// check if the controlinterface is drivebus
					if (Params.CmmpAs.ApplicationData.Operation.ControlInterface.Value == CMMPASVarsT.ApplicationDataControlInterfaceEnum.DriveBus)
					{
						// disable projectzeropoint editable
						valuePanelProjectZeroPoint.Editable = false;
					}
					else
					{
						valuePanelProjectZeroPoint.Editable = true;
					}
					// reset background colors of value panels
					ClearColors();
				}
			}
		}
		#endregion

		/// <summary>
		/// The designer container is disposed only on explicit disposal; base disposal runs in both
		/// cases.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.valuePanelProjectZeroPoint = new Zallevia.EditorSDK.Forms.ValuePanel();
			this.externalGear = new Zallevia.TORNETOR.PlugInBase.Drives.Forms.GearboxPanel();
			this.internalGear = new Zallevia.TORNETOR.PlugInBase.Drives.Forms.GearboxPanel();
			this.indexedPictureBoxEx1 = new Zallevia.EditorSDK.Forms.IndexedPictureBox(this.components);
			this.valuePanelFeedConstantNominal = new Zallevia.EditorSDK.Forms.ValuePanel();
			this.valuePanelUsableStroke = new Zallevia.EditorSDK.Forms.ValuePanel();
			this.valuePanelSwEndPointNeg = new Zallevia.EditorSDK.Forms.ValuePanel();
			this.valuePanelSwEndPointPos = new Zallevia.EditorSDK.Forms.ValuePanel();
			this.valuePanelAxisZero = new Zallevia.EditorSDK.Forms.ValuePanel();
			this.valuePanelWorkingStroke = new Zallevia.EditorSDK.Forms.ValuePanel();
			this.valuePanelAxisName = new Zallevia.EditorSDK.Forms.ValuePanel();
			this.valuePanelFeedConstantReal = new Zallevia.EditorSDK.Forms.ValuePanel();
			((System.ComponentModel.ISupportInitialize)(this.indexedPictureBoxEx1)).BeginInit();
			this.SuspendLayout();
			// 
			// valuePanelProjectZeroPoint
			// 
			this.valuePanelProjectZeroPoint.AutoHeight = true;
			this.valuePanelProjectZeroPoint.Command = null;
			this.valuePanelProjectZeroPoint.DisplayFormat.ReadOnly = false;
			this.valuePanelProjectZeroPoint.EditFormat.ReadOnly = false;
			this.valuePanelProjectZeroPoint.LabelText = "valuePanelProjectZeroPoint";
			this.valuePanelProjectZeroPoint.LabelWidth = 152;
			this.valuePanelProjectZeroPoint.LinkedVar = null;
			this.valuePanelProjectZeroPoint.Location = new System.Drawing.Point(16, 88);
			this.valuePanelProjectZeroPoint.MaxValue = 0;
			this.valuePanelProjectZeroPoint.MinValue = 0;
			this.valuePanelProjectZeroPoint.Name = "valuePanelProjectZeroPoint";
			this.valuePanelProjectZeroPoint.Size = new System.Drawing.Size(272, 20);
			this.valuePanelProjectZeroPoint.TabIndex = 3;
			this.valuePanelProjectZeroPoint.UnitWidth = 56;
			this.valuePanelProjectZeroPoint.ValueMaxLength = 30;
			this.valuePanelProjectZeroPoint.ValueText = "";
			this.valuePanelProjectZeroPoint.TextGotFocus += new System.EventHandler(this.valuePanelProjectZeroPoint_TextGotFocus);
			// 
			// externalGear
			// 
			this.externalGear.Command = null;
			this.externalGear.Deactivated = false;
			this.externalGear.LabelText = "externalGear";
			this.externalGear.LinkedVar = null;
			this.externalGear.Location = new System.Drawing.Point(312, 136);
			this.externalGear.Name = "externalGear";
			this.externalGear.ReadOnly = true;
			this.externalGear.Size = new System.Drawing.Size(277, 20);
			this.externalGear.TabIndex = 10;
			// 
			// internalGear
			// 
			this.internalGear.Command = null;
			this.internalGear.Deactivated = false;
			this.internalGear.LabelText = "internalGear";
			this.internalGear.LinkedVar = null;
			this.internalGear.Location = new System.Drawing.Point(312, 112);
			this.internalGear.Name = "internalGear";
			this.internalGear.ReadOnly = true;
			this.internalGear.Size = new System.Drawing.Size(277, 20);
			this.internalGear.TabIndex = 9;
			// 
			// indexedPictureBoxEx1
			// 
			this.indexedPictureBoxEx1.BackColor = System.Drawing.SystemColors.Window;
			this.indexedPictureBoxEx1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.indexedPictureBoxEx1.Location = new System.Drawing.Point(8, 168);
			this.indexedPictureBoxEx1.Name = "indexedPictureBoxEx1";
			this.indexedPictureBoxEx1.Size = new System.Drawing.Size(616, 176);
			this.indexedPictureBoxEx1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.indexedPictureBoxEx1.TabIndex = 29;
			this.indexedPictureBoxEx1.TabStop = false;
			// 
			// valuePanelFeedConstantNominal
			// 
			this.valuePanelFeedConstantNominal.AutoHeight = true;
			this.valuePanelFeedConstantNominal.Command = null;
			this.valuePanelFeedConstantNominal.DisplayFormat.ReadOnly = false;
			this.valuePanelFeedConstantNominal.Editable = false;
			this.valuePanelFeedConstantNominal.EditFormat.ReadOnly = false;
			this.valuePanelFeedConstantNominal.LabelText = "valuePanelFeedConstantNominal";
			this.valuePanelFeedConstantNominal.LabelWidth = 152;
			this.valuePanelFeedConstantNominal.LinkedVar = null;
			this.valuePanelFeedConstantNominal.Location = new System.Drawing.Point(312, 64);
			this.valuePanelFeedConstantNominal.MaxValue = 0;
			this.valuePanelFeedConstantNominal.MinValue = 0;
			this.valuePanelFeedConstantNominal.Name = "valuePanelFeedConstantNominal";
			this.valuePanelFeedConstantNominal.Size = new System.Drawing.Size(272, 20);
			this.valuePanelFeedConstantNominal.TabIndex = 7;
			this.valuePanelFeedConstantNominal.TabStop = false;
			this.valuePanelFeedConstantNominal.UnitWidth = 56;
			this.valuePanelFeedConstantNominal.ValueBackColor = System.Drawing.SystemColors.Control;
			this.valuePanelFeedConstantNominal.ValueText = "";
			// 
			// valuePanelUsableStroke
			// 
			this.valuePanelUsableStroke.AutoHeight = true;
			this.valuePanelUsableStroke.Command = null;
			this.valuePanelUsableStroke.DisplayFormat.ReadOnly = false;
			this.valuePanelUsableStroke.Editable = false;
			this.valuePanelUsableStroke.EditFormat.ReadOnly = false;
			this.valuePanelUsableStroke.LabelText = "valuePanelUsableStroke";
			this.valuePanelUsableStroke.LabelWidth = 152;
			this.valuePanelUsableStroke.LinkedVar = null;
			this.valuePanelUsableStroke.Location = new System.Drawing.Point(312, 40);
			this.valuePanelUsableStroke.MaxValue = 0;
			this.valuePanelUsableStroke.MinValue = 0;
			this.valuePanelUsableStroke.Name = "valuePanelUsableStroke";
			this.valuePanelUsableStroke.Size = new System.Drawing.Size(272, 20);
			this.valuePanelUsableStroke.TabIndex = 6;
			this.valuePanelUsableStroke.TabStop = false;
			this.valuePanelUsableStroke.UnitWidth = 56;
			this.valuePanelUsableStroke.ValueBackColor = System.Drawing.SystemColors.Control;
			this.valuePanelUsableStroke.ValueText = "";
			// 
			// valuePanelSwEndPointNeg
			// 
			this.valuePanelSwEndPointNeg.AutoHeight = true;
			this.valuePanelSwEndPointNeg.Command = null;
			this.valuePanelSwEndPointNeg.DisplayFormat.ReadOnly = false;
			this.valuePanelSwEndPointNeg.EditFormat.ReadOnly = false;
			this.valuePanelSwEndPointNeg.LabelText = "valuePanelSwEndPointNeg";
			this.valuePanelSwEndPointNeg.LabelWidth = 152;
			this.valuePanelSwEndPointNeg.LinkedVar = null;
			this.valuePanelSwEndPointNeg.Location = new System.Drawing.Point(16, 136);
			this.valuePanelSwEndPointNeg.MaxValue = 0;
			this.valuePanelSwEndPointNeg.MinValue = 0;
			this.valuePanelSwEndPointNeg.Name = "valuePanelSwEndPointNeg";
			this.valuePanelSwEndPointNeg.Size = new System.Drawing.Size(272, 20);
			this.valuePanelSwEndPointNeg.TabIndex = 5;
			this.valuePanelSwEndPointNeg.UnitWidth = 56;
			this.valuePanelSwEndPointNeg.ValueMaxLength = 30;
			this.valuePanelSwEndPointNeg.ValueText = "";
			this.valuePanelSwEndPointNeg.TextGotFocus += new System.EventHandler(this.valuePanelSwEndPointNeg_TextGotFocus);
			// 
			// valuePanelSwEndPointPos
			// 
			this.valuePanelSwEndPointPos.AutoHeight = true;
			this.valuePanelSwEndPointPos.Command = null;
			this.valuePanelSwEndPointPos.DisplayFormat.ReadOnly = false;
			this.valuePanelSwEndPointPos.EditFormat.ReadOnly = false;
			this.valuePanelSwEndPointPos.LabelText = "valuePanelSwEndPointPos";
			this.valuePanelSwEndPointPos.LabelWidth = 152;
			this.valuePanelSwEndPointPos.LinkedVar = null;
			this.valuePanelSwEndPointPos.Location = new System.Drawing.Point(16, 112);
			this.valuePanelSwEndPointPos.MaxValue = 0;
			this.valuePanelSwEndPointPos.MinValue = 0;
			this.valuePanelSwEndPointPos.Name = "valuePanelSwEndPointPos";
			this.valuePanelSwEndPointPos.Size = new System.Drawing.Size(272, 20);
			this.valuePanelSwEndPointPos.TabIndex = 4;
			this.valuePanelSwEndPointPos.UnitWidth = 56;
			this.valuePanelSwEndPointPos.ValueMaxLength = 30;
			this.valuePanelSwEndPointPos.ValueText = "";
			this.valuePanelSwEndPointPos.TextGotFocus += new System.EventHandler(this.valuePanelSwEndPointPos_TextGotFocus);
			// 
			// valuePanelAxisZero
			// 
			this.valuePanelAxisZero.AutoHeight = true;
			this.valuePanelAxisZero.Command = null;
			this.valuePanelAxisZero.DisplayFormat.ReadOnly = false;
			this.valuePanelAxisZero.Editable = false;
			this.valuePanelAxisZero.EditFormat.ReadOnly = false;
			this.valuePanelAxisZero.LabelText = "valuePanelAxisZero";
			this.valuePanelAxisZero.LabelWidth = 152;
			this.valuePanelAxisZero.LinkedVar = null;
			this.valuePanelAxisZero.Location = new System.Drawing.Point(16, 64);
			this.valuePanelAxisZero.MaxValue = 0;
			this.valuePanelAxisZero.MinValue = 0;
			this.valuePanelAxisZero.Name = "valuePanelAxisZero";
			this.valuePanelAxisZero.Size = new System.Drawing.Size(272, 20);
			this.valuePanelAxisZero.TabIndex = 2;
			this.valuePanelAxisZero.TabStop = false;
			this.valuePanelAxisZero.UnitWidth = 56;
			this.valuePanelAxisZero.ValueBackColor = System.Drawing.SystemColors.Control;
			this.valuePanelAxisZero.ValueText = "";
			// 
			// valuePanelWorkingStroke
			// 
			this.valuePanelWorkingStroke.AutoHeight = true;
			this.valuePanelWorkingStroke.Command = null;
			this.valuePanelWorkingStroke.DisplayFormat.ReadOnly = false;
			this.valuePanelWorkingStroke.Editable = false;
			this.valuePanelWorkingStroke.EditFormat.ReadOnly = false;
			this.valuePanelWorkingStroke.LabelText = "valuePanelWorkingStroke";
			this.valuePanelWorkingStroke.LabelWidth = 152;
			this.valuePanelWorkingStroke.LinkedVar = null;
			this.valuePanelWorkingStroke.Location = new System.Drawing.Point(16, 40);
			this.valuePanelWorkingStroke.MaxValue = 0;
			this.valuePanelWorkingStroke.MinValue = 0;
			this.valuePanelWorkingStroke.Name = "valuePanelWorkingStroke";
			this.valuePanelWorkingStroke.Size = new System.Drawing.Size(272, 20);
			this.valuePanelWorkingStroke.TabIndex = 1;
			this.valuePanelWorkingStroke.TabStop = false;
			this.valuePanelWorkingStroke.UnitWidth = 56;
			this.valuePanelWorkingStroke.ValueBackColor = System.Drawing.SystemColors.Control;
			this.valuePanelWorkingStroke.ValueText = "";
			// 
			// valuePanelAxisName
			// 
			this.valuePanelAxisName.AutoHeight = true;
			this.valuePanelAxisName.Command = null;
			this.valuePanelAxisName.DisplayFormat.ReadOnly = false;
			this.valuePanelAxisName.Editable = false;
			this.valuePanelAxisName.EditFormat.ReadOnly = false;
			this.valuePanelAxisName.LabelText = "valuePanelAxisName";
			this.valuePanelAxisName.LabelWidth = 152;
			this.valuePanelAxisName.LinkedVar = null;
			this.valuePanelAxisName.Location = new System.Drawing.Point(16, 16);
			this.valuePanelAxisName.MaxValue = 0;
			this.valuePanelAxisName.MinValue = 0;
			this.valuePanelAxisName.Name = "valuePanelAxisName";
			this.valuePanelAxisName.ShowUnit = false;
			this.valuePanelAxisName.Size = new System.Drawing.Size(392, 20);
			this.valuePanelAxisName.TabIndex = 0;
			this.valuePanelAxisName.TabStop = false;
			this.valuePanelAxisName.UnitTranslate = false;
			this.valuePanelAxisName.UnitWidth = 40;
			this.valuePanelAxisName.ValueBackColor = System.Drawing.SystemColors.Control;
			this.valuePanelAxisName.ValueText = "";
			this.valuePanelAxisName.ValueTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this.valuePanelAxisName.ValueTranslate = false;
			// 
			// valuePanelFeedConstantReal
			// 
			this.valuePanelFeedConstantReal.AutoHeight = true;
			this.valuePanelFeedConstantReal.Command = null;
			this.valuePanelFeedConstantReal.DisplayFormat.ReadOnly = false;
			this.valuePanelFeedConstantReal.EditFormat.ReadOnly = false;
			this.valuePanelFeedConstantReal.LabelText = "valuePanelFeedConstantReal";
			this.valuePanelFeedConstantReal.LabelWidth = 152;
			this.valuePanelFeedConstantReal.LinkedVar = null;
			this.valuePanelFeedConstantReal.Location = new System.Drawing.Point(312, 88);
			this.valuePanelFeedConstantReal.MaxValue = 0;
			this.valuePanelFeedConstantReal.MinValue = 0;
			this.valuePanelFeedConstantReal.Name = "valuePanelFeedConstantReal";
			this.valuePanelFeedConstantReal.Size = new System.Drawing.Size(272, 20);
			this.valuePanelFeedConstantReal.TabIndex = 8;
			this.valuePanelFeedConstantReal.UnitWidth = 56;
			this.valuePanelFeedConstantReal.ValueText = "";
			// 
			// MeasurePanel
			// 
			this.Controls.Add(this.valuePanelFeedConstantReal);
			this.Controls.Add(this.indexedPictureBoxEx1);
			this.Controls.Add(this.valuePanelProjectZeroPoint);
			this.Controls.Add(this.valuePanelWorkingStroke);
			this.Controls.Add(this.externalGear);
			this.Controls.Add(this.internalGear);
			this.Controls.Add(this.valuePanelFeedConstantNominal);
			this.Controls.Add(this.valuePanelUsableStroke);
			this.Controls.Add(this.valuePanelSwEndPointNeg);
			this.Controls.Add(this.valuePanelSwEndPointPos);
			this.Controls.Add(this.valuePanelAxisZero);
			this.Controls.Add(this.valuePanelAxisName);
			this.HelpInfo.Bookmark = "";
			this.HelpInfo.HelpFile = null;
			this.Name = "MeasurePanel";
			this.Size = new System.Drawing.Size(1248, 875);
			((System.ComponentModel.ISupportInitialize)(this.indexedPictureBoxEx1)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
