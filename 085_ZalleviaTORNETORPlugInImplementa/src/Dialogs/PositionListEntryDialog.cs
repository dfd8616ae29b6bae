/*
 * Edits one entry of an axis's position table and the motion profile it refers to, working on
 * scratch variables rather than on the controller lists directly. JumpToPosition copies a position
 * list item into PositionDetailsEntry, and UpdateProfile copies the referenced profile into
 * ProfileDetailsEntry; the controls are bound to those scratch variables in InitSP, and
 * CommitItemChanges copies them back into the controller's lists. Change and validity handlers
 * subscribed in InitSP and removed in CleanupSP keep the range label, course program controls,
 * profile group and goto button in step with the data. The goto button either stops the axis or
 * starts a temporary positioning, depending on whether the device is moving.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Forms;
using Zallevia.EditorSDK.Forms.Grid;
using Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Filters;
using Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Managers;
using Zallevia.TORNETOR.PlugInBase.Drives.Dialog;
using Zallevia.TORNETOR.PlugInBase.Drives.DatabaseAccess;
using Zallevia.TORNETOR.PlugInBase.Drives.UI;
using Zallevia.ClosedLoopSimulation;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Dialogs
{
	/// <summary>
	/// provides a dialog to edit one item of the Positiontable and the Profile
	/// </summary>
	public class PositionListEntryDialog : DrivesPositionTableDetailsDialog
	{
		#region Members

		/// <summary>
		/// the axis index
		/// </summary>
		private readonly int _axisIndex;
		
		#endregion

		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="PositionListEntryDialog"/> class.
		/// </summary>
		/// <param name="serviceProvider">the service provider</param>
		/// <param name="axisIndex">Index of the axis.</param>
		/// <param name="index">the actual position table intex</param>
		public PositionListEntryDialog(IEditorServiceProvider serviceProvider, int axisIndex, int index)
		{
			// The check comes first because the Translations cast and every later binding read
			// from the provider.
			if (serviceProvider == null)
			{
				throw new ArgumentNullException("serviceProvider");
			}

			// The cast assumes the provider's translation table is a CMMXBaseTranslationTable and
			// throws InvalidCastException otherwise. Translations must be set before
			// SetTranslationKeys and SetBookmarks, because both read its IDs.
			Translations = (CMMXBaseTranslationTable) serviceProvider.TransTable;
			_axisIndex = axisIndex;

			// The order matters: InitializeComponent creates the controls, SetTranslationKeys
			// gives the labels their keys, and SetBookmarks then reuses those label keys as help
			// bookmarks.
			InitializeComponent();
			SetTranslationKeys();
			SetBookmarks();

			// set the contained controls property to the service provider to update the connections inside the dialog.
			ServiceProvider = serviceProvider;

			// Set all variables which should be displayed then.
			PositionTypeValueVar = Params.Cmmx.Axis.Plugin.PositionDetailsData.PositionDetailsEntry.Mode.FullName;
			// These are the full names of the scratch position and profile variables handed to the
			// base dialog, not the controller's list items.
			DisplayedVariables = new []
									{
										Params.Cmmx.Axis.Plugin.PositionDetailsData.PositionDetailsEntry.Mode.FullName,
										Params.Cmmx.Axis.Plugin.PositionDetailsData.PositionDetailsEntry.Position.FullName,
										Params.Cmmx.Axis.Plugin.PositionDetailsData.PositionDetailsEntry.Profile.FullName,
										Params.Cmmx.Axis.Plugin.PositionDetailsData.PositionDetailsEntry.CourseProgramCommand.FullName,
										Params.Cmmx.Axis.Plugin.PositionDetailsData.PositionDetailsEntry.CourseProgramPosition.FullName,
										Params.Cmmx.Axis.Plugin.PositionDetailsData.PositionDetailsEntry.CourseProgramNext.FullName,
										Params.Cmmx.Axis.Plugin.PositionDetailsData.PositionDetailsEntry.Comment.FullName,
										Params.Cmmx.Axis.Plugin.PositionDetailsData.ProfileDetailsEntry.Velocity.FullName,
										Params.Cmmx.Axis.Plugin.PositionDetailsData.ProfileDetailsEntry.Acceleration.FullName,
										Params.Cmmx.Axis.Plugin.PositionDetailsData.ProfileDetailsEntry.Deceleration.FullName,
										Params.Cmmx.Axis.Plugin.PositionDetailsData.ProfileDetailsEntry.Jerk.Percentage.FullName,
										Params.Cmmx.Axis.Plugin.PositionDetailsData.ProfileDetailsEntry.Jerk.DisplayValue.FullName,
										Params.Cmmx.Axis.Plugin.PositionDetailsData.ProfileDetailsEntry.Comment.FullName
									};
			// The full name of the controller's whole position list, as opposed to the scratch
			// entry above.
			PositionListVariableName = Params.Cmmx.Axis.Controller.PositionTable.PositionList.GetVar().FullName;

			// ActualPositionTableIndex is 1-based while index and the controller lists are
			// 0-based; for example, index 0 becomes entry 1, and CommitItemChanges subtracts 1
			// again.
			ActualPositionTableIndex = index + 1;

			// Restricts the command choices offered in the combo to those the filter allows for
			// this axis.
			comboPanelCommand.ComboBoxFilter = new CourseProgramCommandFilter(axisIndex);

			// The profile group starts hidden, so UpdateSize sets the short height of 280 and the
			// "show profile" button text.
			groupBoxProfileGroup.Visible = false;
			UpdateSize();
		}

		#endregion

		#region Properties

		/// <summary>	
		/// Gets the device database.
		/// </summary>
		/// <value>The device database.</value>
		protected ICMMXBaseVarsT Params
		{
			get 
			{
				// Resolved through ServiceProvider on every access, so it works only once the
				// constructor has assigned ServiceProvider; the cast assumes the global variables
				// implement ICMMXBaseVarsT.
				return (ICMMXBaseVarsT) ServiceProvider.GlobalVariables;
			}
		}

		/// <summary>
		/// Gets or sets the translations.
		/// </summary>
		/// <value>The translations.</value>
		protected CMMXBaseTranslationTable Translations { get; set; }

		#endregion
		
		#region Methods
		/// <summary>
		/// Shows the dialog.
		/// </summary>
		/// <param name="provider">The service provider.</param>
		/// <param name="axisIndex">The Axis index.</param>
		/// <param name="index">The index.</param>
		public static void ShowDialog(IEditorServiceProvider provider, int axisIndex, int index)
		{
			// Builds the dialog, lays out its buttons, shows it modally and disposes it after it
			// closes, which also disposes the components container.
			PositionListEntryDialog dialog = new PositionListEntryDialog(provider, axisIndex, index);
			dialog.PositionAndSizeButtons();
			dialog.ShowDialog();
			dialog.Dispose();
		}

		/// <summary>
		/// Gotos the next position item.
		/// </summary>
		protected override void NextPositionItem()
		{
			// Only advances the 1-based index; this method loads no data itself.
			ActualPositionTableIndex++;
		}

		/// <summary>
		/// Gotos the previous position item.
		/// </summary>
		protected override void PreviousPositionItem()
		{
			// Only moves the 1-based index back by one; this method loads no data itself.
			ActualPositionTableIndex--;
		}

		/// <summary>
		/// Commits the item changes.
		/// </summary>
		protected override void CommitItemChanges()
		{
            // Converts back to the 0-based list index; for example, ActualPositionTableIndex 5
            // writes PositionList[4].
            int index = ActualPositionTableIndex - 1;

			// Set on the scratch entry before the copy, so the list item receives DisplayEnable =
			// true together with the edited fields.
			Params.Cmmx.Axis.Plugin.PositionDetailsData.PositionDetailsEntry.DisplayEnable.Value = true;

			// CopyVariable takes the source first and the destination second; here scratch goes to
			// the list, the reverse of JumpToPosition.
			CopyVariable(Params.Cmmx.Axis.Plugin.PositionDetailsData.PositionDetailsEntry.GetVar().FullName,
				Params.Cmmx.Axis.Controller.PositionTable.PositionList[index].GetVar().FullName);

			// index is reused to hold the profile number of the entry just committed.
			index = (int)Params.Cmmx.Axis.Plugin.PositionDetailsData.PositionDetailsEntry.Profile.Value;

            // Only profile numbers below 8 address ProfileList; for example, profile 3 overwrites
            // ProfileList[3] from scratch, while 8 or above writes no profile. This is the same
            // limit UpdateProfile uses when it disables the profile group.
            if (index < 8)
			{
				CopyVariable(Params.Cmmx.Axis.Plugin.PositionDetailsData.ProfileDetailsEntry.GetVar().FullName,
					Params.Cmmx.Axis.Controller.PositionTable.ProfileList[index].GetVar().FullName);
			}
		}

		/// <summary>
		/// Jumps to position.
		/// </summary>
		/// <param name="pos">The position.</param>
		protected override void JumpToPosition(int pos)
		{
            // pos is 1-based and only 1 to 63 is accepted: pos 1 loads PositionList[0], pos 63
            // loads PositionList[62], and 0 or 64 and above do nothing.
            if (pos > 0 && pos < 64)
            {
				var index = pos - 1;
				// Params dereferences ServiceProvider, so nothing is loaded before a provider is
				// attached.
				if (ServiceProvider != null)
				{
					// Records the selected entry as a 0-based index.
					Params.Cmmx.Axis.Plugin.PositionListIndex.Value = index;

					CMMXBaseVarsT.IPositionListItemT positionListItem = Params.Cmmx.Axis.Controller.PositionTable.PositionList[index];

					// Loads the controller item into the scratch entry; because the controls are
					// bound to scratch, they show this entry from now on.
					CopyVariable(positionListItem.GetVar().FullName,
						Params.Cmmx.Axis.Plugin.PositionDetailsData.PositionDetailsEntry.GetVar().FullName);

					// Runs after the copy because UpdateProfile reads the just-loaded Profile
					// number. The course program controls and the range label likewise depend on
					// the loaded Command and Mode values.
					UpdateProfile();
					UpdateCourseProgrammControls();
					UpdateRange();
				}
            }
		}

		/// <summary>
		/// Binds the controls.
		/// </summary>
		protected override void InitSP()
		{
			// The base setup runs before any control is bound.
			base.InitSP();

            // Every control is bound to a scratch variable, so edits stay out of the controller
            // lists until CommitItemChanges copies them.
            textBoxPosition.ValueVarLink = (Variable)Params.Cmmx.Axis.Plugin.PositionDetailsData.PositionDetailsEntry.Position;

            comboPanelProfile.ValueVarLink = (SimpleVar) Params.Cmmx.Axis.Plugin.PositionDetailsData.PositionDetailsEntry.Profile;
            valuePanelComment.ValueVarLink = (Variable)Params.Cmmx.Axis.Plugin.PositionDetailsData.PositionDetailsEntry.Comment;

            comboPanelCommand.ValueVarLink = (SimpleVar) Params.Cmmx.Axis.Plugin.PositionDetailsData.PositionDetailsEntry.CourseProgramCommand;
            valuePanelTarget.ValueVarLink = (Variable) Params.Cmmx.Axis.Plugin.PositionDetailsData.PositionDetailsEntry.CourseProgramPosition;
            comboPanelNext.ValueVarLink = (SimpleVar) Params.Cmmx.Axis.Plugin.PositionDetailsData.PositionDetailsEntry.CourseProgramNext;

            comboBoxProfileCondition.ValueVarLink = (SimpleVar) Params.Cmmx.Axis.Plugin.PositionDetailsData.ProfileDetailsEntry.StartDuringPositioning;
            textBoxProfileVelocity.ValueVarLink = (Variable) Params.Cmmx.Axis.Plugin.PositionDetailsData.ProfileDetailsEntry.Velocity;
            textBoxProfileEndVelocity.ValueVarLink = (Variable) Params.Cmmx.Axis.Plugin.PositionDetailsData.ProfileDetailsEntry.FinalVelocity;
            textBoxProfileStartDelay.ValueVarLink = (Variable) Params.Cmmx.Axis.Plugin.PositionDetailsData.ProfileDetailsEntry.StartDelay;
            textBoxProfileTime.ValueVarLink = (Variable) Params.Cmmx.Axis.Plugin.PositionDetailsData.ProfileDetailsEntry.CourseProgramTime;
            textBoxProfileAcceleration.ValueVarLink = (Variable) Params.Cmmx.Axis.Plugin.PositionDetailsData.ProfileDetailsEntry.Acceleration;
            textBoxProfileDeceleration.ValueVarLink = (Variable) Params.Cmmx.Axis.Plugin.PositionDetailsData.ProfileDetailsEntry.Deceleration;
            textBoxProfileJerk.ValueVarLink = (Variable) Params.Cmmx.Axis.Plugin.PositionDetailsData.ProfileDetailsEntry.Jerk.Percentage;
            textBoxProfileComment.ValueVarLink = (Variable) Params.Cmmx.Axis.Plugin.PositionDetailsData.ProfileDetailsEntry.Comment;

            // Position, velocity and acceleration units depend on the axis; time and jerk fields
            // use fixed unit types.
            textBoxPosition.UnitType = UnitTypeManager.GetPositionUnitType(_axisIndex);
            textBoxProfileVelocity.UnitType = UnitTypeManager.GetVelocityUnitType(_axisIndex);
            textBoxProfileEndVelocity.UnitType = UnitTypeManager.GetVelocityUnitType(_axisIndex);
            textBoxProfileStartDelay.UnitType = "Time";
            textBoxProfileTime.UnitType = "Time";
            textBoxProfileAcceleration.UnitType = UnitTypeManager.GetAccelerationUnitType(_axisIndex);
            textBoxProfileDeceleration.UnitType = UnitTypeManager.GetAccelerationUnitType(_axisIndex);
            textBoxProfileJerk.UnitType = "Percent";

            this.HelpInfo.HelpFile = GetType().Name;

            // Each subscription here has a matching removal in CleanupSP; a missing one would
            // leave a handler attached to the shared variables after the dialog closes.
            Params.Cmmx.Axis.Plugin.PositionDetailsData.PositionDetailsEntry.CourseProgramCommand.ValueChanged += CommandValueChanged;
            Params.Cmmx.Axis.Plugin.PositionDetailsData.PositionDetailsEntry.Profile.ValueChanged += ProfileValueChanged;

            Params.Cmmx.Axis.Plugin.PositionDetailsData.PositionDetailsEntry.Mode.ValueChanged += ModeValueChanged;
            Params.Runtime.Device.State.MovementAllowed.ValueChanged += TornetorControlAndOperationEnabledValueChanged;
            Params.Runtime.Device.State.Mode.Moving.ValueChanged += MovingValueChanged;

            Params.Cmmx.Axis.Plugin.PositionDetailsData.GetVar().ValidChanged += PositionDetailsDataValidChanged;
            Params.Cmmx.Axis.Device.State.HomingValid.ValidChanged += HomingValidValidChanged;

			// These initial refreshes are needed because the handlers fire only on later changes.
			UpdateCourseProgrammControls();
			UpdateGotoButton();
		}

		/// <summary>
		/// Removes the observers of the variables.
		/// </summary>
		protected override void CleanupSP()
		{
			// Removes exactly the handlers added in InitSP, then calls the base cleanup last, the
			// reverse of InitSP's order.
			Params.Cmmx.Axis.Plugin.PositionDetailsData.PositionDetailsEntry.CourseProgramCommand.ValueChanged -= CommandValueChanged;
			Params.Cmmx.Axis.Plugin.PositionDetailsData.PositionDetailsEntry.Profile.ValueChanged -= ProfileValueChanged;

			Params.Cmmx.Axis.Plugin.PositionDetailsData.PositionDetailsEntry.Mode.ValueChanged -= ModeValueChanged;
            Params.Runtime.Device.State.MovementAllowed.ValueChanged -= TornetorControlAndOperationEnabledValueChanged;
            Params.Runtime.Device.State.Mode.Moving.ValueChanged -= MovingValueChanged;

            Params.Cmmx.Axis.Plugin.PositionDetailsData.GetVar().ValidChanged -= PositionDetailsDataValidChanged;
            Params.Cmmx.Axis.Device.State.HomingValid.ValidChanged -= HomingValidValidChanged;

			base.CleanupSP();
		}

		/// <summary>
		/// Called when [goto button].
		/// </summary>
		protected override void OnGotoButton()
		{
			// The one button works as a toggle: while the device is moving it sends StopCommand,
			// otherwise PositioningTemporary, matching the image UpdateGotoButton shows.
			base.OnGotoButton();

            var moving = Params.Runtime.Device.State.Mode.Moving.Value;

			ServiceProvider.SendCommand(moving ? "StopCommand" : "PositioningTemporary", new CommandEventArgs(null));
		}

		/// <summary>
		/// Sets the translation keys.
		/// </summary>
        protected void SetTranslationKeys()
		{
			// SetBookmarks later reads these keys back, so every key it reuses must be assigned
			// here first.
			groupBoxProfileGroup.TranslationKey = Translations.PositionDialogProfileGroup.ID;

          	buttonShow.TranslationKey = Translations.PositionDialogHideProfile.ID;

            labelPosition.TranslationKey = Translations.PositionDialogPosition.ID;
            comboPanelProfile.LabelTranslationKey = Translations.PositionDialogProfile.ID;
            valuePanelComment.LabelTranslationKey = Translations.PositionDialogComment.ID;
            comboPanelCommand.LabelTranslationKey = Translations.PositionDialogSequence.ID;
            valuePanelTarget.LabelTranslationKey = Translations.PositionDialogDestination.ID;
            comboPanelNext.LabelTranslationKey = Translations.PositionDialogNext.ID;

            labelProfileComment.TranslationKey = Translations.ProfileComment.ID;
            labelProfileJerk.TranslationKey = Translations.ProfileJerkPercentage.ID;
            labelProfileAcceleration.TranslationKey = Translations.ProfileAcceleration.ID;
            labelProfileVelocity.TranslationKey = Translations.ProfileVelocity.ID;
            labelProfileTime.TranslationKey = Translations.ProfileTime.ID;
            labelProfileStartDelay.TranslationKey = Translations.ProfileStartDelay.ID;
            labelProfileEndVelocity.TranslationKey = Translations.ProfileFinalVelocity.ID;
            labelProfileCondition.TranslationKey = Translations.ProfileDialogStartDuringPositioning.ID;
            labelProfileDeceleration.TranslationKey = Translations.ProfileDeceleration.ID;
		}

		/// <summary>
		/// Sets the bookmarks.
		/// </summary>
        protected void SetBookmarks()
		{
            // Each input's bookmark reuses its label's translation key, so this method must run
            // after SetTranslationKeys.
            HelpInfo.HelpFile = GetType().Name;

			buttonShow.HelpInfo.Bookmark = Translations.PositionDialogShowProfile.ID;

            textBoxPosition.HelpInfo.Bookmark = labelPosition.TranslationKey;
            comboPanelProfile.HelpInfo.Bookmark = comboPanelProfile.LabelTranslationKey;
            valuePanelComment.HelpInfo.Bookmark = valuePanelComment.LabelTranslationKey;
            comboPanelCommand.HelpInfo.Bookmark = comboPanelCommand.LabelTranslationKey;
            valuePanelTarget.HelpInfo.Bookmark = valuePanelTarget.LabelTranslationKey;
            comboPanelNext.HelpInfo.Bookmark = comboPanelNext.LabelTranslationKey;

            comboBoxProfileCondition.HelpInfo.Bookmark = labelProfileCondition.TranslationKey;
            textBoxProfileVelocity.HelpInfo.Bookmark = labelProfileVelocity.TranslationKey;
            // These chained assignments set the label key again to the same ID and copy it into
            // the bookmark.
            textBoxProfileEndVelocity.HelpInfo.Bookmark = labelProfileEndVelocity.TranslationKey = Translations.ProfileFinalVelocity.ID;
            textBoxProfileStartDelay.HelpInfo.Bookmark = labelProfileStartDelay.TranslationKey = Translations.ProfileStartDelay.ID;
            textBoxProfileTime.HelpInfo.Bookmark = labelProfileTime.TranslationKey = Translations.ProfileTime.ID;
            textBoxProfileAcceleration.HelpInfo.Bookmark = labelProfileAcceleration.TranslationKey;
            textBoxProfileDeceleration.HelpInfo.Bookmark = labelProfileDeceleration.TranslationKey;
            textBoxProfileJerk.HelpInfo.Bookmark = labelProfileJerk.TranslationKey;
            textBoxProfileComment.HelpInfo.Bookmark = labelProfileComment.TranslationKey;
		}
		#endregion

		#region Events

		/// <summary>
		/// Eventhandler for value changed of mode.
		/// </summary>
		/// <param name="sender">Sender variable.</param>
		/// <param name="e">Eventargs.</param>
		void ModeValueChanged(object sender, EventArgs e)
		{
			// Switching between absolute and relative mode changes which range text applies.
			UpdateRange();
		}

		/// <summary>
		/// Eventhandler for value changed of course program command
		/// </summary>
		/// <param name="sender">Sender variable.</param>
		/// <param name="e">Eventargs.</param>
		void CommandValueChanged(object sender, EventArgs e)
		{
			// The command value decides which course program fields are active.
			UpdateCourseProgrammControls();
		}

		/// <summary>
		/// Eventhandler for value changed of profile
		/// </summary>
		/// <param name="sender">Sender variable.</param>
		/// <param name="e">Eventargs.</param>
		void ProfileValueChanged(object sender, EventArgs e)
		{
			// Selecting another profile number reloads the profile scratch entry.
			UpdateProfile();
		}

        /// <summary>
		/// Eventhandler for click on show profile button
		/// </summary>
		/// <param name="sender">Sender variable.</param>
		/// <param name="e">Eventargs.</param>
		private void ShowButtonClick(object sender, EventArgs e)
		{
            // Toggles the profile group, then resizes the form and flips the button text to match.
            groupBoxProfileGroup.Visible = !groupBoxProfileGroup.Visible;

			UpdateSize();
		}

		/// <summary>
		/// Eventhandler for value changed of tornetor control and operation enable
		/// </summary>
		/// <param name="sender">Sender variable.</param>
		/// <param name="e">Eventargs.</param>
		private void TornetorControlAndOperationEnabledValueChanged(object sender, EventArgs e)
		{
			UpdateGotoButton();
		}

		/// <summary>
		/// Eventhandler for value changed of moving
		/// </summary>
		/// <param name="sender">Sender variable.</param>
		/// <param name="e">Eventargs.</param>
		void MovingValueChanged(object sender, EventArgs e)
		{
			UpdateGotoButton();
		}

        /// <summary>
        /// Eventhandler for valid changed of position details data
        /// </summary>
        /// <param name="sender">Sender variable.</param>
        /// <param name="e">Eventargs.</param>
        void PositionDetailsDataValidChanged(object sender, EventArgs e)
        {
            UpdateGotoButton();
        }

        /// <summary>
        /// Eventhandler for valid changed of homing valid
        /// </summary>
        /// <param name="sender">Sender variable.</param>
        /// <param name="e">Eventargs.</param>
        void HomingValidValidChanged(object sender, EventArgs e)
        {
            UpdateGotoButton();
        }

        #endregion

		#region Functions

		/// <summary>
		/// Updates the goto button.
		/// </summary>
		private void UpdateGotoButton()
		{
            // For example, if movement is allowed and the device is not moving, the button shows
            // image 0 and is enabled only when both the position data and homing are valid. If
            // movement is allowed and the device is moving, it shows image 1 and stays enabled so
            // the move can be stopped.
            var homingValid = Params.Cmmx.Axis.Device.State.HomingValid.Value;
            var isEnabled = Params.Runtime.Device.State.MovementAllowed.Value;
            var isMovement = Params.Runtime.Device.State.Mode.Moving.Value;
			var plugInDataValid = Params.Cmmx.Axis.Plugin.PositionDetailsData.GetVar().Valid;	

			if (isEnabled)
			{
				if (isMovement)
				{
					GotoButtonImageIndex = 1;
	
					GotoButtonEnabled = true;
				}
				else
				{
					GotoButtonImageIndex = 0;
	
					GotoButtonEnabled = plugInDataValid && homingValid;
				}
			}
			else
			{
				// When movement is not allowed, the image index is left as it was; only Enabled
				// changes.
				GotoButtonEnabled = false;
			}
		}

		/// <summary>
		/// Updates the range.
		/// </summary>
		private void UpdateRange()
		{
            // The label key is chosen as follows: limited with Absolute mode gives the
            // absolute-range key, limited with any other mode gives the relative-range key, and
            // unlimited gives the unlimited key whatever the mode.
            var isLimited = Params.Cmmx.Axis.Configuration.Axis.IsLimited.Value;
            var mode = Params.Cmmx.Axis.Plugin.PositionDetailsData.PositionDetailsEntry.Mode.Value;

			if (isLimited)
			{
				if (mode == CMMXBaseVarsT.PositioningModeEnum.Absolute)
				{
					labelPositionRange.TranslationKey = Translations.PositionDialogRangePositionAbsolute.ID;
				}
				else
				{
					labelPositionRange.TranslationKey = Translations.PositionDialogRangePositionRelative.ID;
				}
			}
			else
			{
				labelPositionRange.TranslationKey = Translations.PositionDialogRangePositionUnlimited.ID;
			}
		}

		/// <summary>
		/// Updates the profile.
		/// </summary>
		private void UpdateProfile()
		{
			// A profile number below 8 copies ProfileList[index] into the profile scratch entry
			// and enables the group. A number of 8 or more only disables the group, and the
			// scratch entry keeps whatever profile data it held before.
			var index = (int) Params.Cmmx.Axis.Plugin.PositionDetailsData.PositionDetailsEntry.Profile.Value;

            if (index < 8)
			{
				CMMXBaseVarsT.IProfileListItemT profileListItem = Params.Cmmx.Axis.Controller.PositionTable.ProfileList[index];

				CopyVariable(profileListItem.GetVar().FullName,
					Params.Cmmx.Axis.Plugin.PositionDetailsData.ProfileDetailsEntry.GetVar().FullName);

				groupBoxProfileGroup.Enabled = true;
			}
			else
			{
				groupBoxProfileGroup.Enabled = false;
			}
		}

		/// <summary>
		/// Updates the course programm controls.
		/// </summary>
		private void UpdateCourseProgrammControls()
		{
            // Reads the command through the variable bound to the command combo, looked up in the
            // global variables, rather than through Params.
            int cpCmd = ServiceProvider.GlobalVariables[comboPanelCommand.ValueVar].Value.IntValue;

			// The target field is deactivated only when the command is 0.
			valuePanelTarget.Deactivated = cpCmd == 0;

			switch (cpCmd)
			{
                // The Next field is active only for commands 6, 7, 9 and 10; any other value
                // deactivates it.
                case 10:
                case 7:
                case 9:
                case 6:
					comboPanelNext.Deactivated = false;
					break;

				default:
					comboPanelNext.Deactivated = true;
					break;
			}
		}

		/// <summary>
		/// Updates the size.
		/// </summary>
		private void UpdateSize()
		{
			// The height of 416 leaves room for the profile group, which sits at y 232 with height
			// 136 and so ends at 368. The height of 280 cuts the form off just below the comment
			// row at y 200.
			if (!groupBoxProfileGroup.Visible)
			{
				ClientSize = new Size(ClientSize.Width, 280);
				buttonShow.Text = ServiceProvider.TransTable.Translate(Translations.PositionDialogShowProfile.ID);
			}
			else
			{
				ClientSize = new Size(ClientSize.Width, 416);
				buttonShow.Text = ServiceProvider.TransTable.Translate(Translations.PositionDialogHideProfile.ID);
			}
		}
		#endregion

        #region Windows Form Designer generated code

        private Zallevia.EditorSDK.Forms.Button buttonShow;
        private Zallevia.EditorSDK.Forms.ComboBox comboBoxProfileCondition;
        private Zallevia.EditorSDK.Forms.ComboPanel comboPanelCommand;
        private Zallevia.EditorSDK.Forms.ComboPanel comboPanelNext;
        private Zallevia.EditorSDK.Forms.ComboPanel comboPanelProfile;
        /// <summary>
        /// Holds components created with the container, such as the profile group box, so that
        /// Dispose can release them.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private Zallevia.EditorSDK.Forms.GroupBox groupBoxProfileGroup;
        private Zallevia.EditorSDK.Forms.Label labelPosition;
        private Zallevia.EditorSDK.Forms.Label labelPositionRange;
        private Zallevia.EditorSDK.Forms.Label labelProfileAcceleration;
        private Zallevia.EditorSDK.Forms.Label labelProfileComment;
        private Zallevia.EditorSDK.Forms.Label labelProfileCondition;
        private Zallevia.EditorSDK.Forms.Label labelProfileDeceleration;
        private Zallevia.EditorSDK.Forms.Label labelProfileEndVelocity;
        private Zallevia.EditorSDK.Forms.Label labelProfileJerk;
        private Zallevia.EditorSDK.Forms.Label labelProfileStartDelay;
        private Zallevia.EditorSDK.Forms.Label labelProfileTime;
        private Zallevia.EditorSDK.Forms.Label labelProfileVelocity;
        private Zallevia.EditorSDK.Forms.TextBox textBoxPosition;
        private Zallevia.EditorSDK.Forms.TextBox textBoxProfileAcceleration;
        private Zallevia.EditorSDK.Forms.TextBox textBoxProfileComment;
        private Zallevia.EditorSDK.Forms.TextBox textBoxProfileDeceleration;
        private Zallevia.EditorSDK.Forms.TextBox textBoxProfileEndVelocity;
        private Zallevia.EditorSDK.Forms.TextBox textBoxProfileJerk;
        private Zallevia.EditorSDK.Forms.TextBox textBoxProfileStartDelay;
        private Zallevia.EditorSDK.Forms.TextBox textBoxProfileTime;
        private Zallevia.EditorSDK.Forms.TextBox textBoxProfileVelocity;
        private Zallevia.EditorSDK.Forms.ValuePanel valuePanelComment;
        private Zallevia.EditorSDK.Forms.ValuePanel valuePanelTarget;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Components are released only on explicit disposal, not from a finalizer, and the
            // base dispose always runs afterwards.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.labelPosition = new Zallevia.EditorSDK.Forms.Label();
            this.textBoxPosition = new Zallevia.EditorSDK.Forms.TextBox();
            this.labelPositionRange = new Zallevia.EditorSDK.Forms.Label();
            this.valuePanelComment = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.groupBoxProfileGroup = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
            this.labelProfileEndVelocity = new Zallevia.EditorSDK.Forms.Label();
            this.textBoxProfileEndVelocity = new Zallevia.EditorSDK.Forms.TextBox();
            this.labelProfileStartDelay = new Zallevia.EditorSDK.Forms.Label();
            this.textBoxProfileStartDelay = new Zallevia.EditorSDK.Forms.TextBox();
            this.labelProfileTime = new Zallevia.EditorSDK.Forms.Label();
            this.textBoxProfileTime = new Zallevia.EditorSDK.Forms.TextBox();
            this.labelProfileComment = new Zallevia.EditorSDK.Forms.Label();
            this.textBoxProfileComment = new Zallevia.EditorSDK.Forms.TextBox();
            this.labelProfileJerk = new Zallevia.EditorSDK.Forms.Label();
            this.textBoxProfileJerk = new Zallevia.EditorSDK.Forms.TextBox();
            this.labelProfileDeceleration = new Zallevia.EditorSDK.Forms.Label();
            this.textBoxProfileDeceleration = new Zallevia.EditorSDK.Forms.TextBox();
            this.labelProfileAcceleration = new Zallevia.EditorSDK.Forms.Label();
            this.textBoxProfileAcceleration = new Zallevia.EditorSDK.Forms.TextBox();
            this.labelProfileVelocity = new Zallevia.EditorSDK.Forms.Label();
            this.textBoxProfileVelocity = new Zallevia.EditorSDK.Forms.TextBox();
            this.comboBoxProfileCondition = new Zallevia.EditorSDK.Forms.ComboBox();
            this.labelProfileCondition = new Zallevia.EditorSDK.Forms.Label();
            this.buttonShow = new Zallevia.EditorSDK.Forms.Button();
            this.comboPanelProfile = new Zallevia.EditorSDK.Forms.ComboPanel();
            this.comboPanelCommand = new Zallevia.EditorSDK.Forms.ComboPanel();
            this.comboPanelNext = new Zallevia.EditorSDK.Forms.ComboPanel();
            this.valuePanelTarget = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.groupBoxProfileGroup.SuspendLayout();
            this.SuspendLayout();

            this.labelPosition.Location = new System.Drawing.Point(16, 64);
            this.labelPosition.Name = "labelPosition";
            this.labelPosition.Size = new System.Drawing.Size(144, 20);
            this.labelPosition.TabIndex = 34;
            this.labelPosition.Text = "labelPosition";
            this.labelPosition.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelPosition.TextVarLink = null;

            this.textBoxPosition.Location = new System.Drawing.Point(160, 64);
            this.textBoxPosition.Name = "textBoxPosition";
            this.textBoxPosition.Size = new System.Drawing.Size(78, 20);
            this.textBoxPosition.TabIndex = 5;
            this.textBoxPosition.ValueVarLink = null;

            this.labelPositionRange.Location = new System.Drawing.Point(248, 64);
            this.labelPositionRange.Name = "labelPositionRange";
            this.labelPositionRange.Size = new System.Drawing.Size(176, 20);
            this.labelPositionRange.TabIndex = 36;
            this.labelPositionRange.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelPositionRange.TextVarLink = null;

            this.valuePanelComment.Command = null;
            this.valuePanelComment.LabelText = "valuePanelComment";
            this.valuePanelComment.LabelWidth = 144;
            this.valuePanelComment.LinkedVar = null;
            this.valuePanelComment.Location = new System.Drawing.Point(16, 200);
            this.valuePanelComment.MaxValue = 0D;
            this.valuePanelComment.MinValue = 0D;
            this.valuePanelComment.Name = "valuePanelComment";
            this.valuePanelComment.ShowUnit = false;
            this.valuePanelComment.Size = new System.Drawing.Size(400, 20);
            this.valuePanelComment.TabIndex = 11;
            this.valuePanelComment.UnitWidth = 40;
            this.valuePanelComment.ValueText = "";
            this.valuePanelComment.ValueTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.valuePanelComment.ValueTranslate = false;

            this.groupBoxProfileGroup.ComponentsEnabled = true;
            this.groupBoxProfileGroup.Controls.Add(this.labelProfileEndVelocity);
            this.groupBoxProfileGroup.Controls.Add(this.textBoxProfileEndVelocity);
            this.groupBoxProfileGroup.Controls.Add(this.labelProfileStartDelay);
            this.groupBoxProfileGroup.Controls.Add(this.textBoxProfileStartDelay);
            this.groupBoxProfileGroup.Controls.Add(this.labelProfileTime);
            this.groupBoxProfileGroup.Controls.Add(this.textBoxProfileTime);
            this.groupBoxProfileGroup.Controls.Add(this.labelProfileComment);
            this.groupBoxProfileGroup.Controls.Add(this.textBoxProfileComment);
            this.groupBoxProfileGroup.Controls.Add(this.labelProfileJerk);
            this.groupBoxProfileGroup.Controls.Add(this.textBoxProfileJerk);
            this.groupBoxProfileGroup.Controls.Add(this.labelProfileDeceleration);
            this.groupBoxProfileGroup.Controls.Add(this.textBoxProfileDeceleration);
            this.groupBoxProfileGroup.Controls.Add(this.labelProfileAcceleration);
            this.groupBoxProfileGroup.Controls.Add(this.textBoxProfileAcceleration);
            this.groupBoxProfileGroup.Controls.Add(this.labelProfileVelocity);
            this.groupBoxProfileGroup.Controls.Add(this.textBoxProfileVelocity);
            this.groupBoxProfileGroup.Controls.Add(this.comboBoxProfileCondition);
            this.groupBoxProfileGroup.Controls.Add(this.labelProfileCondition);
            this.groupBoxProfileGroup.Location = new System.Drawing.Point(8, 232);
            this.groupBoxProfileGroup.Name = "groupBoxProfileGroup";
            this.groupBoxProfileGroup.Size = new System.Drawing.Size(408, 136);
            this.groupBoxProfileGroup.TabIndex = 28;
            this.groupBoxProfileGroup.TabStop = false;
            this.groupBoxProfileGroup.Text = "groupBoxProfileGroup";
            this.groupBoxProfileGroup.TranslationKey = null;

            this.labelProfileEndVelocity.Location = new System.Drawing.Point(160, 72);
            this.labelProfileEndVelocity.Name = "labelProfileEndVelocity";
            this.labelProfileEndVelocity.Size = new System.Drawing.Size(64, 24);
            this.labelProfileEndVelocity.TabIndex = 23;
            this.labelProfileEndVelocity.Text = "labelProfileEndVelocity";
            this.labelProfileEndVelocity.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelProfileEndVelocity.TextVarLink = null;

            this.textBoxProfileEndVelocity.Location = new System.Drawing.Point(160, 104);
            this.textBoxProfileEndVelocity.Name = "textBoxProfileEndVelocity";
            this.textBoxProfileEndVelocity.Size = new System.Drawing.Size(64, 20);
            this.textBoxProfileEndVelocity.TabIndex = 57;
            this.textBoxProfileEndVelocity.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBoxProfileEndVelocity.ValueVarLink = null;

            this.labelProfileStartDelay.Location = new System.Drawing.Point(88, 72);
            this.labelProfileStartDelay.Name = "labelProfileStartDelay";
            this.labelProfileStartDelay.Size = new System.Drawing.Size(64, 24);
            this.labelProfileStartDelay.TabIndex = 56;
            this.labelProfileStartDelay.Text = "labelProfileStartDelay";
            this.labelProfileStartDelay.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelProfileStartDelay.TextVarLink = null;

            this.textBoxProfileStartDelay.Location = new System.Drawing.Point(88, 104);
            this.textBoxProfileStartDelay.Name = "textBoxProfileStartDelay";
            this.textBoxProfileStartDelay.Size = new System.Drawing.Size(64, 20);
            this.textBoxProfileStartDelay.TabIndex = 20;
            this.textBoxProfileStartDelay.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBoxProfileStartDelay.ValueVarLink = null;

            this.labelProfileTime.Location = new System.Drawing.Point(16, 72);
            this.labelProfileTime.Name = "labelProfileTime";
            this.labelProfileTime.Size = new System.Drawing.Size(64, 24);
            this.labelProfileTime.TabIndex = 55;
            this.labelProfileTime.Text = "labelProfileTime";
            this.labelProfileTime.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelProfileTime.TextVarLink = null;

            this.textBoxProfileTime.Location = new System.Drawing.Point(16, 104);
            this.textBoxProfileTime.Name = "textBoxProfileTime";
            this.textBoxProfileTime.Size = new System.Drawing.Size(64, 20);
            this.textBoxProfileTime.TabIndex = 18;
            this.textBoxProfileTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBoxProfileTime.ValueVarLink = null;

            this.labelProfileComment.Location = new System.Drawing.Point(240, 72);
            this.labelProfileComment.Name = "labelProfileComment";
            this.labelProfileComment.Size = new System.Drawing.Size(160, 24);
            this.labelProfileComment.TabIndex = 58;
            this.labelProfileComment.Text = "labelProfileComment";
            this.labelProfileComment.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelProfileComment.TextVarLink = null;

            this.textBoxProfileComment.Location = new System.Drawing.Point(240, 104);
            this.textBoxProfileComment.Name = "textBoxProfileComment";
            this.textBoxProfileComment.Size = new System.Drawing.Size(160, 20);
            this.textBoxProfileComment.TabIndex = 15;
            this.textBoxProfileComment.ValueVarLink = null;

            this.labelProfileJerk.Location = new System.Drawing.Point(232, 16);
            this.labelProfileJerk.Name = "labelProfileJerk";
            this.labelProfileJerk.Size = new System.Drawing.Size(56, 24);
            this.labelProfileJerk.TabIndex = 53;
            this.labelProfileJerk.Text = "labelProfileJerk";
            this.labelProfileJerk.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelProfileJerk.TextVarLink = null;

            this.textBoxProfileJerk.Location = new System.Drawing.Point(232, 48);
            this.textBoxProfileJerk.Name = "textBoxProfileJerk";
            this.textBoxProfileJerk.Size = new System.Drawing.Size(56, 20);
            this.textBoxProfileJerk.TabIndex = 9;
            this.textBoxProfileJerk.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBoxProfileJerk.ValueVarLink = null;

            this.labelProfileDeceleration.Location = new System.Drawing.Point(160, 16);
            this.labelProfileDeceleration.Name = "labelProfileDeceleration";
            this.labelProfileDeceleration.Size = new System.Drawing.Size(64, 24);
            this.labelProfileDeceleration.TabIndex = 52;
            this.labelProfileDeceleration.Text = "labelProfileDeceleration";
            this.labelProfileDeceleration.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelProfileDeceleration.TextVarLink = null;

            this.textBoxProfileDeceleration.Location = new System.Drawing.Point(160, 48);
            this.textBoxProfileDeceleration.Name = "textBoxProfileDeceleration";
            this.textBoxProfileDeceleration.Size = new System.Drawing.Size(64, 20);
            this.textBoxProfileDeceleration.TabIndex = 6;
            this.textBoxProfileDeceleration.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBoxProfileDeceleration.ValueVarLink = null;

            this.labelProfileAcceleration.Location = new System.Drawing.Point(88, 16);
            this.labelProfileAcceleration.Name = "labelProfileAcceleration";
            this.labelProfileAcceleration.Size = new System.Drawing.Size(64, 24);
            this.labelProfileAcceleration.TabIndex = 51;
            this.labelProfileAcceleration.Text = "labelProfileAcceleration";
            this.labelProfileAcceleration.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelProfileAcceleration.TextVarLink = null;

            this.textBoxProfileAcceleration.Location = new System.Drawing.Point(88, 48);
            this.textBoxProfileAcceleration.Name = "textBoxProfileAcceleration";
            this.textBoxProfileAcceleration.Size = new System.Drawing.Size(64, 20);
            this.textBoxProfileAcceleration.TabIndex = 3;
            this.textBoxProfileAcceleration.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBoxProfileAcceleration.ValueVarLink = null;

            this.labelProfileVelocity.Location = new System.Drawing.Point(16, 16);
            this.labelProfileVelocity.Name = "labelProfileVelocity";
            this.labelProfileVelocity.Size = new System.Drawing.Size(64, 24);
            this.labelProfileVelocity.TabIndex = 50;
            this.labelProfileVelocity.Text = "labelProfileVelocity";
            this.labelProfileVelocity.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelProfileVelocity.TextVarLink = null;

            this.textBoxProfileVelocity.Location = new System.Drawing.Point(16, 48);
            this.textBoxProfileVelocity.Name = "textBoxProfileVelocity";
            this.textBoxProfileVelocity.Size = new System.Drawing.Size(64, 20);
            this.textBoxProfileVelocity.TabIndex = 0;
            this.textBoxProfileVelocity.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBoxProfileVelocity.ValueVarLink = null;

            this.comboBoxProfileCondition.ComboBoxFilter = null;
            this.comboBoxProfileCondition.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxProfileCondition.Location = new System.Drawing.Point(296, 48);
            this.comboBoxProfileCondition.Name = "comboBoxProfileCondition";
            this.comboBoxProfileCondition.Size = new System.Drawing.Size(104, 21);
            this.comboBoxProfileCondition.TabIndex = 54;

            this.labelProfileCondition.Location = new System.Drawing.Point(296, 16);
            this.labelProfileCondition.Name = "labelProfileCondition";
            this.labelProfileCondition.Size = new System.Drawing.Size(104, 24);
            this.labelProfileCondition.TabIndex = 24;
            this.labelProfileCondition.Text = "labelProfileCondition";
            this.labelProfileCondition.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelProfileCondition.TextVarLink = null;

            this.buttonShow.Command = null;
            this.buttonShow.Location = new System.Drawing.Point(272, 88);
            this.buttonShow.MouseDownCommand = null;
            this.buttonShow.MouseUpCommand = null;
            this.buttonShow.Name = "buttonShow";
            this.buttonShow.Size = new System.Drawing.Size(75, 23);
            this.buttonShow.TabIndex = 7;
            this.buttonShow.Text = "buttonShow";
            this.buttonShow.Click += new System.EventHandler(this.ShowButtonClick);

            this.comboPanelProfile.ComboBoxFilter = null;
            this.comboPanelProfile.Command = null;
            this.comboPanelProfile.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboPanelProfile.LabelText = "comboPanelProfile";
            this.comboPanelProfile.LabelWidth = 144;
            this.comboPanelProfile.LinkedVar = null;
            this.comboPanelProfile.Location = new System.Drawing.Point(16, 88);
            this.comboPanelProfile.Name = "comboPanelProfile";
            this.comboPanelProfile.SelectedIndex = -1;
            this.comboPanelProfile.SelectedItem = null;
            this.comboPanelProfile.SelectedValue = null;
            this.comboPanelProfile.Size = new System.Drawing.Size(238, 24);
            this.comboPanelProfile.TabIndex = 6;
            this.comboPanelProfile.ValueTranslate = false;

            this.comboPanelCommand.ComboBoxFilter = null;
            this.comboPanelCommand.Command = null;
            this.comboPanelCommand.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboPanelCommand.LabelText = "comboPanelCommand";
            this.comboPanelCommand.LabelWidth = 144;
            this.comboPanelCommand.LinkedVar = null;
            this.comboPanelCommand.Location = new System.Drawing.Point(16, 120);
            this.comboPanelCommand.Name = "comboPanelCommand";
            this.comboPanelCommand.SelectedIndex = -1;
            this.comboPanelCommand.SelectedItem = null;
            this.comboPanelCommand.SelectedValue = null;
            this.comboPanelCommand.Size = new System.Drawing.Size(238, 24);
            this.comboPanelCommand.TabIndex = 8;

            this.comboPanelNext.ComboBoxFilter = null;
            this.comboPanelNext.Command = null;
            this.comboPanelNext.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboPanelNext.LabelText = "comboPanelNext";
            this.comboPanelNext.LabelWidth = 144;
            this.comboPanelNext.LinkedVar = null;
            this.comboPanelNext.Location = new System.Drawing.Point(16, 168);
            this.comboPanelNext.Name = "comboPanelNext";
            this.comboPanelNext.SelectedIndex = -1;
            this.comboPanelNext.SelectedItem = null;
            this.comboPanelNext.SelectedValue = null;
            this.comboPanelNext.Size = new System.Drawing.Size(238, 24);
            this.comboPanelNext.TabIndex = 10;

            this.valuePanelTarget.Command = null;
            this.valuePanelTarget.LabelText = "valuePanelTarget";
            this.valuePanelTarget.LabelWidth = 144;
            this.valuePanelTarget.LinkedVar = null;
            this.valuePanelTarget.Location = new System.Drawing.Point(16, 144);
            this.valuePanelTarget.MaxValue = 0D;
            this.valuePanelTarget.MinValue = 0D;
            this.valuePanelTarget.Name = "valuePanelTarget";
            this.valuePanelTarget.Size = new System.Drawing.Size(266, 24);
            this.valuePanelTarget.TabIndex = 9;
            this.valuePanelTarget.UnitWidth = 40;
            this.valuePanelTarget.ValueText = "";

            this.ClientSize = new System.Drawing.Size(426, 415);
            this.Controls.Add(this.valuePanelTarget);
            this.Controls.Add(this.comboPanelNext);
            this.Controls.Add(this.comboPanelCommand);
            this.Controls.Add(this.comboPanelProfile);
            this.Controls.Add(this.buttonShow);
            this.Controls.Add(this.groupBoxProfileGroup);
            this.Controls.Add(this.valuePanelComment);
            this.Controls.Add(this.labelPosition);
            this.Controls.Add(this.textBoxPosition);
            this.Controls.Add(this.labelPositionRange);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.GotoButtonVisible = true;
            this.HelpButton = true;
            this.HelpInfo.Bookmark = "PositionTableDetailsDialog";
            this.HelpInfo.HelpFile = "PositionTableDetailsDialog";
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PositionListEntryDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Controls.SetChildIndex(this.labelPositionRange, 0);
            this.Controls.SetChildIndex(this.textBoxPosition, 0);
            this.Controls.SetChildIndex(this.labelPosition, 0);
            this.Controls.SetChildIndex(this.valuePanelComment, 0);
            this.Controls.SetChildIndex(this.groupBoxProfileGroup, 0);
            this.Controls.SetChildIndex(this.buttonShow, 0);
            this.Controls.SetChildIndex(this.comboPanelProfile, 0);
            this.Controls.SetChildIndex(this.comboPanelCommand, 0);
            this.Controls.SetChildIndex(this.comboPanelNext, 0);
            this.Controls.SetChildIndex(this.valuePanelTarget, 0);
            this.groupBoxProfileGroup.ResumeLayout(false);
            this.groupBoxProfileGroup.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
		#endregion
	}
}
