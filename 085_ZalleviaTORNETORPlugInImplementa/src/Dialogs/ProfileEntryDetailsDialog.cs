/*
 * Edits one entry of an axis's profile list, indices 0 to 7, in a modal details dialog built on
 * the position table details dialog. JumpToPosition copies the chosen list item into a working
 * ProfileDetailsEntry variable, InitSP binds the dialog's boxes to that working entry, and
 * CommitItemChanges copies it back into the list item at ActualPositionTableIndex. Velocity,
 * acceleration, deceleration and jerk percentage each carry a Default flag. The reset buttons set
 * the flag, typing in the box clears it, and a change of flag switches that box between an italic
 * and a regular font. The _initActive field keeps loading an item from counting as typing. InitSP
 * subscribes to the flag events and CleanupSP unsubscribes them.
 */
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Forms;
using Zallevia.TORNETOR.PlugInBase.Drives.Dialog;
using Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Managers;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Dialogs
{
    /// <summary>
    /// Summary description for ProfileEntryDetailsDialog.
    /// </summary>
    public class ProfileEntryDetailsDialog : DrivesPositionTableDetailsDialog
    {
        /// <summary>
        /// Private field for the axis index - Needed to open the HW-Dialog
        /// </summary>
        private readonly int _axisIndex;

        /// <summary>
        /// Flag for setting the init phase
        /// </summary>
        private bool _initActive;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private Container components = null;

        /// <summary>
        /// The four reset buttons share one bitmap set in the constructor, and their Click handlers
        /// are wired in InitializeComponent.
        /// </summary>
        private Button buttonResetAcceleration;
        private Button buttonResetDeceleration;
        private Button buttonResetSmoothing;
        private Button buttonResetVelocity;
        /// <summary>
        /// A drop-down list bound in InitSP to the working entry's StartDuringPositioning variable.
        /// </summary>
        private ComboPanel comboPanelStartCondition;
        private Label labelAcceleration;
        private Label labelDeceleration;
        private Label labelEndVelocity;
        /// <summary>
        /// The range labels only get translation keys in this class and are not bound to any
        /// variable.
        /// </summary>
        private Label labelRangeAcceleration;
        private Label labelRangeDeceleration;
        private Label labelRangeEndVelocity;
        private Label labelRangeSmoothing;
        private Label labelRangeStartDelay;
        private Label labelRangeTime;
        private Label labelRangeVelocity;
        /// <summary>
        /// This label and valuePanelSmoothing both use the jerk translation key, so they show the
        /// same caption.
        /// </summary>
        private Label labelSmoothingPercent;
        private Label labelStartDelay;
        private Label labelTime;
        private Label labelVelocity;
        /// <summary>
        /// The velocity, acceleration, deceleration and smoothing percent boxes get TextChanged
        /// handlers in InitSP that clear their Default flags.
        /// </summary>
        private TextBox textBoxAcceleration;
        private TextBox textBoxDeceleration;
        private TextBox textBoxEndVelocity;
        private TextBox textBoxSmoothingPercent;
        private TextBox textBoxStartDelay;
        private TextBox textBoxTime;
        private TextBox textBoxVelocity;
        /// <summary>
        /// Bound to the working entry's Comment. It shows no unit and is not translated, so the
        /// text appears as stored.
        /// </summary>
        private ValuePanel valuePanelComment;
        /// <summary>
        /// Set read-only and out of the tab order in the designer. It shows Jerk.DisplayValue,
        /// which is derived and never edited here.
        /// </summary>
        private ValuePanel valuePanelSmoothing;

        /// <summary>
        /// The steps in this constructor must stay in order. Translations must be set before
        /// SetTranslationKeys, the controls must exist before either Set method runs, and
        /// SetBookmarks copies the keys that SetTranslationKeys has just written.
        /// </summary>
        public ProfileEntryDetailsDialog(IEditorServiceProvider serviceProvider, int axisIndex, int index)
        {
            // The check comes before the cast of TransTable, so a missing provider fails here with
            // a clear parameter name rather than with a NullReferenceException.
            if (serviceProvider == null)
            {
                throw new ArgumentNullException("serviceProvider");
            }

            ////Set the Translation Table 
            Translations = (CMMXBaseTranslationTable)serviceProvider.TransTable;

            // Read only by the unit type lookups in InitSP, which choose the velocity and
            // acceleration units for this axis.
            _axisIndex = axisIndex;

            //
            // Required for Windows Form Designer support
            //
            _initActive = false;
            // Creates every control that the following calls touch, so no control may be used
            // before this line.
            InitializeComponent();

            // Uses Translations, which is assigned above, so the ArgumentNullException check and
            // that assignment must stay ahead of this call.
            SetTranslationKeys();

            // Depends on the translation keys written by SetTranslationKeys, because each bookmark
            // is copied from them.
            SetBookmarks();

            // Params, UpdateDialogTitle and JumpToPosition all read ServiceProvider, so none of
            // them can work before this assignment.
            ServiceProvider = serviceProvider;

            // Loads the reset arrow embedded in this assembly. If the resource is missing the
            // stream is null, and the buttons keep only their translated text.
            var arrowStream = System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream(
                "Zallevia.TORNETOR.PlugInImplementation.CmmxBase.EmbeddedResources.ResetArrow.bmp");
            // The Bitmap is decoded from the stream and is not copied, so the stream is left open
            // for the image's lifetime.
            if (arrowStream != null)
            {
                //Create a transparent bitmap and set the magenta color to transparent
                var image = (Bitmap)Image.FromStream(arrowStream);
                //Make magenta (255, 0, 255) transparent
                image.MakeTransparent(Color.Magenta);

                // All four buttons hold the same Bitmap object, so a change made to it, like the
                // transparency above, shows on every button.
                buttonResetAcceleration.Image = image;

                buttonResetVelocity.Image = image;

                buttonResetDeceleration.Image = image;

                buttonResetSmoothing.Image = image;
            }

            //Call for updating the display window
            ActualPositionTableIndex = index;

            //Hide Position Type Checkbox
            ShowPositionType = false;

            //Hide Goto Button
            GotoButtonVisible = false;
        }

        #region Properties

        /// <summary>
        /// Gets the parameter object.
        /// </summary>
        /// <value>The parameter object.</value>
        protected ICMMXBaseVarsT Params
        {
            // Cast again on each access and never cached, so a GlobalVariables object of another
            // type throws InvalidCastException on first use, not at construction.
            get { return (ICMMXBaseVarsT)ServiceProvider.GlobalVariables; }
        }

        /// <summary>
        /// Gets or sets the translations.
        /// </summary>
        /// <value>The translations.</value>
        protected CMMXBaseTranslationTable Translations { get; set; }

        #endregion Properties

        #region Public methods

        /// <summary>
        /// Shows the profile entry details dialog.
        /// </summary>
        /// <param name="serviceProvider">The service provider.</param>
        /// <param name="axisIndex">Index of the axis.</param>
        /// <param name="index">The index.</param>
        public static void ShowDialog(IEditorServiceProvider serviceProvider, int axisIndex, int index)
        {
            // A new dialog is built on every call. Nothing is kept between calls except what was
            // written into the global variables.
            var profileDetailsDialog = new ProfileEntryDetailsDialog(serviceProvider, axisIndex, index);
            // Sizes and places the base dialog's buttons before the form is shown.
            profileDetailsDialog.PositionAndSizeButtons();
            // Blocks until the user closes the modal dialog.
            profileDetailsDialog.ShowDialog();
            // A modal form is not disposed when it closes, so it is released explicitly here.
            profileDetailsDialog.Dispose();
        }
        #endregion Public methods

        #region Abstract methods

        /// <summary>
        /// Jumps to Position Table of selected Axis
        /// </summary>
        protected override void OnGotoButton()
        {
            //No gotobutton here
            return;
        }

        /// <summary>
        /// Nexts the position for the data display.
        /// </summary>
        protected override void NextPositionItem()
        {
            // No bounds check here. The 0 to 7 range is reported through IsFirstPosition,
            // IsLastPosition and IsPositionIndexValid.
            ActualPositionTableIndex = ActualPositionTableIndex + 1;
        }

        /// <summary>
        /// Previouses the position for the data display.
        /// </summary>
        protected override void PreviousPositionItem()
        {
            // Like NextPositionItem, this only moves the index. It relies on IsFirstPosition to
            // report index 0 as the lower end.
            ActualPositionTableIndex = ActualPositionTableIndex - 1;
        }

        /// <summary>
        /// Commits the position item changes.
        /// </summary>
        protected override void CommitItemChanges()
        {
            //get the profile item
            CMMXBaseVarsT.IProfileListItemT profListItem = Params.Cmmx.Axis.Controller.PositionTable.ProfileList[ActualPositionTableIndex];

            //set the data
            CopyVariable(Params.Cmmx.Axis.Plugin.PositionDetailsData.ProfileDetailsEntry.GetVar().FullName,
                profListItem.GetVar().FullName);
        }

        /// <summary>
        /// Jumps to position.
        /// </summary>
        /// <param name="pos">The pos.</param>
        protected override void JumpToPosition(int pos)
        {
            //Check the range of the position
            if (pos >= 0 && pos < 8)
            {
                //Copy the position table value to the copy method
                int index = pos;

                //writing of variable back to controller, no correction

                //Check if we have a service provider
                if (ServiceProvider != null)
                {
                    // Raised while the item is copied into the working entry. The TextChanged
                    // handlers then leave the Default flags alone, so the loaded flags are kept
                    // even when the bound boxes change their text during the copy.
                    _initActive = true;

                    //set displayed profile index (used for jogging, for example)
                    Params.Cmmx.Axis.Plugin.ProfileListIndex.Value = index;

                    //get the profile item
                    CMMXBaseVarsT.IProfileListItemT profListItem = Params.Cmmx.Axis.Controller.PositionTable.ProfileList[index];

                    //set the data
                    CopyVariable(profListItem.GetVar().FullName, Params.Cmmx.Axis.Plugin.PositionDetailsData.ProfileDetailsEntry.GetVar().FullName);

                    // Cleared again so that any later text change counts as a user edit and clears
                    // that field's Default flag.
                    _initActive = false;

                    #region Get Default Colours

                    // The ValueChanged handlers run only when a flag actually changes. These calls
                    // style the boxes for the loaded item even when its flags equal those of the
                    // item shown before, for example moving from entry 2 to entry 3 with
                    // DefaultVelocity true in both.
                    UpdateAccelerationColor();
                    UpdateDecelerationColor();
                    UpdateJerkColor();
                    UpdateVelocityColor();

                    #endregion Get Default Colours
                }
            }
        }

        /// <summary>
        /// Sets the translation keys.
        /// </summary>
        protected void SetTranslationKeys()
        {
            // The keys are written into the controls and are resolved to text elsewhere.
            // SetBookmarks reads them back afterwards.
            labelVelocity.TranslationKey = Translations.ProfileDialogVelocity.ID;
            labelAcceleration.TranslationKey = Translations.ProfileDialogAcceleration.ID;
            labelDeceleration.TranslationKey = Translations.ProfileDialogDeceleration.ID;
            labelSmoothingPercent.TranslationKey = Translations.ProfileDialogJerk.ID;
            labelTime.TranslationKey = Translations.ProfileDialogTime.ID;
            labelStartDelay.TranslationKey = Translations.ProfileDialogStartDelay.ID;
            labelEndVelocity.TranslationKey = Translations.ProfileDialogFinalVelocity.ID;
            // Shares the jerk caption key with labelSmoothingPercent, as the smoothing panel shows
            // the same quantity in a derived form.
            valuePanelSmoothing.LabelTranslationKey = Translations.ProfileDialogJerk.ID;
            comboPanelStartCondition.LabelTranslationKey = Translations.ProfileDialogStartDuringPositioning.ID;
            valuePanelComment.LabelTranslationKey = Translations.PositionDialogComment.ID;
            buttonResetAcceleration.TranslationKey = Translations.ProfileDialogResetAcceleration.ID;
            buttonResetVelocity.TranslationKey = Translations.ProfileDialogResetVelocity.ID;
            buttonResetDeceleration.TranslationKey = Translations.ProfileDialogResetAcceleration.ID;
            buttonResetSmoothing.TranslationKey = Translations.ProfileDialogResetJerk.ID;
            // The range labels only show translated text describing each field's allowed range.
            // Nothing in this class checks the entered values against these ranges.
            labelRangeVelocity.TranslationKey = Translations.ProfileDialogRangeVelocity.ID;
            labelRangeAcceleration.TranslationKey = Translations.ProfileDialogRangeAcceleration.ID;
            labelRangeDeceleration.TranslationKey = Translations.ProfileDialogRangeAcceleration.ID;
            labelRangeSmoothing.TranslationKey = Translations.ProfileDialogRangeJerk.ID;
            labelRangeTime.TranslationKey = Translations.ProfileDialogRangeCourseProgramTime.ID;
            labelRangeStartDelay.TranslationKey = Translations.ProfileDialogRangeStartDelay.ID;
            labelRangeEndVelocity.TranslationKey = Translations.ProfileDialogRangeEndVelocity.ID;
            // Gives the base dialog's navigation buttons tooltips that refer to profile entries
            // rather than positions.
            SetNextButtonToolTip(Translations.TooltipNextProfileEntry.ID);
            SetPreviousButtonToolTip(Translations.TooltipPreviousProfileEntry.ID);
        }

        /// <summary>
        /// Sets the bookmarks.
        /// </summary>
        protected void SetBookmarks()
        {
            // Overrides the designer's help file name with the runtime type name, so a subclass
            // would look up its own help file.
            HelpInfo.HelpFile = GetType().Name;

            // Each field's help bookmark is the translation key of its label. If
            // SetTranslationKeys did not run first, these would copy whatever key was there
            // before.
            textBoxVelocity.HelpInfo.Bookmark = labelVelocity.TranslationKey;
            textBoxAcceleration.HelpInfo.Bookmark = labelAcceleration.TranslationKey;
            textBoxDeceleration.HelpInfo.Bookmark = labelDeceleration.TranslationKey;
            textBoxSmoothingPercent.HelpInfo.Bookmark = labelSmoothingPercent.TranslationKey;
            textBoxTime.HelpInfo.Bookmark = labelTime.TranslationKey;
            textBoxStartDelay.HelpInfo.Bookmark = labelStartDelay.TranslationKey;
            textBoxEndVelocity.HelpInfo.Bookmark = labelEndVelocity.TranslationKey;
            valuePanelSmoothing.HelpInfo.Bookmark = valuePanelSmoothing.LabelTranslationKey;
            comboPanelStartCondition.HelpInfo.Bookmark = comboPanelStartCondition.LabelTranslationKey;
            valuePanelComment.HelpInfo.Bookmark = valuePanelComment.LabelTranslationKey;

            //ID GUI 302
            buttonResetAcceleration.HelpInfo.Bookmark = buttonResetAcceleration.TranslationKey;

            //ID GUI 302
            buttonResetVelocity.HelpInfo.Bookmark = buttonResetVelocity.TranslationKey;

            //ID GUI 302
            buttonResetDeceleration.HelpInfo.Bookmark = buttonResetDeceleration.TranslationKey;

            //ID GUI 302
            buttonResetSmoothing.HelpInfo.Bookmark = buttonResetSmoothing.TranslationKey;
        }

        /// <summary>
        /// Updates the dialog title.
        /// </summary>
        protected override void UpdateDialogTitle()
        {
            // Leaves the title unchanged when there is no service provider, since neither the
            // translation nor Params can be reached without one.
            if (ServiceProvider != null)
            {
                // The translated text is used as a composite format string for the index below.
                string tmpVal = ServiceProvider.TransTable.Translate(Translations.ProfileDetailsTitle.ID);
                // Reads the shared display index from the Drives variables rather than
                // ActualPositionTableIndex, so the title shows whatever that variable currently
                // holds.
                int tableIndex = Params.Drives.PositionTableDetailsDisplayIndex.Value;
                // The current culture formats the index. For example, a title format with {0} and
                // a display index of 3 yields that text with 3 in place of {0}.
                Text = string.Format(CultureInfo.CurrentCulture, tmpVal, tableIndex);
            }
        }

        /// <summary>
        /// Initialises the SP instance.
        /// </summary>
        protected override void InitSP()
        {
            //Init base method
            base.InitSP();

            //Link the fields to the display
            textBoxVelocity.ValueVarLink = Params.Cmmx.Axis.Plugin.PositionDetailsData.ProfileDetailsEntry.Velocity;
            // Every box is bound to the working ProfileDetailsEntry, not to the list item. Edits
            // stay in that entry until CommitItemChanges copies it back.
            textBoxAcceleration.ValueVarLink = Params.Cmmx.Axis.Plugin.PositionDetailsData.ProfileDetailsEntry.Acceleration;
            textBoxDeceleration.ValueVarLink = Params.Cmmx.Axis.Plugin.PositionDetailsData.ProfileDetailsEntry.Deceleration;
            textBoxSmoothingPercent.ValueVarLink = Params.Cmmx.Axis.Plugin.PositionDetailsData.ProfileDetailsEntry.Jerk.Percentage;
            textBoxTime.ValueVarLink = Params.Cmmx.Axis.Plugin.PositionDetailsData.ProfileDetailsEntry.CourseProgramTime;
            textBoxStartDelay.ValueVarLink = Params.Cmmx.Axis.Plugin.PositionDetailsData.ProfileDetailsEntry.StartDelay;
            textBoxEndVelocity.ValueVarLink = Params.Cmmx.Axis.Plugin.PositionDetailsData.ProfileDetailsEntry.FinalVelocity;
            // The smoothing panel shows Jerk.DisplayValue, while the editable percent box above is
            // bound to Jerk.Percentage.
            valuePanelSmoothing.ValueVarLink = Params.Cmmx.Axis.Plugin.PositionDetailsData.ProfileDetailsEntry.Jerk.DisplayValue;
            comboPanelStartCondition.ValueVarLink = Params.Cmmx.Axis.Plugin.PositionDetailsData.ProfileDetailsEntry.StartDuringPositioning;
            valuePanelComment.ValueVarLink = Params.Cmmx.Axis.Plugin.PositionDetailsData.ProfileDetailsEntry.Comment;

            //Set unit types of text boxes
            textBoxVelocity.UnitType = UnitTypeManager.GetVelocityUnitType(_axisIndex);
            // Acceleration and deceleration use the same acceleration unit type for this axis,
            // just as velocity and final velocity share the velocity unit type.
            textBoxAcceleration.UnitType = UnitTypeManager.GetAccelerationUnitType(_axisIndex);
            textBoxDeceleration.UnitType = UnitTypeManager.GetAccelerationUnitType(_axisIndex);
            // These unit types are fixed names and do not depend on the axis.
            textBoxSmoothingPercent.UnitType = "Percent";
            textBoxTime.UnitType = "Time";
            textBoxStartDelay.UnitType = "Time";
            textBoxEndVelocity.UnitType = UnitTypeManager.GetVelocityUnitType(_axisIndex);
            valuePanelSmoothing.UnitType = "Time";

            //Init the hashtable with the existing variable names
            DisplayedVariables = GetVariableNamesOfColumns();

            //Set the list variable name
            PositionListVariableName = Params.Cmmx.Axis.Controller.PositionTable.ProfileList.GetVar().FullName;

            //Link the fields to the display -> For init the destouched fonts
            Params.Cmmx.Axis.Plugin.PositionDetailsData.ProfileDetailsEntry.DefaultVelocity.ValueChanged += DefaultVelocityValueChanged;
            // Each Default flag change restyles its box. These four subscriptions must be matched
            // one for one by the removals in CleanupSP.
            Params.Cmmx.Axis.Plugin.PositionDetailsData.ProfileDetailsEntry.DefaultAcceleration.ValueChanged += DefaultAccelerationValueChanged;
            Params.Cmmx.Axis.Plugin.PositionDetailsData.ProfileDetailsEntry.DefaultDeceleration.ValueChanged += DefaultDecelerationValueChanged;
            Params.Cmmx.Axis.Plugin.PositionDetailsData.ProfileDetailsEntry.DefaultJerk.ValueChanged += DefaultJerkValueChanged;

            //Value Panel Changed
            textBoxVelocity.TextChanged += ValuePanelVelocityTextChanged;
            // Typing in one of these four boxes marks its value as no longer the default, unless
            // _initActive is raised during a load.
            textBoxAcceleration.TextChanged += ValuePanelAccelerationTextChanged;
            textBoxDeceleration.TextChanged += ValuePanelDecelerationTextChanged;
            textBoxSmoothingPercent.TextChanged += ValuePanelSmoothingPercentTextChanged;
        }

        /// <summary>
        /// Cleans the up the SP instances.
        /// </summary>
        protected override void CleanupSP()
        {
            // Removes the handlers added in InitSP. Otherwise the global variables would keep this
            // dialog's handlers, and through them the dialog, alive after it closes.
            Params.Cmmx.Axis.Plugin.PositionDetailsData.ProfileDetailsEntry.DefaultVelocity.ValueChanged -= DefaultVelocityValueChanged;
            Params.Cmmx.Axis.Plugin.PositionDetailsData.ProfileDetailsEntry.DefaultAcceleration.ValueChanged -= DefaultAccelerationValueChanged;
            Params.Cmmx.Axis.Plugin.PositionDetailsData.ProfileDetailsEntry.DefaultDeceleration.ValueChanged -= DefaultDecelerationValueChanged;
            Params.Cmmx.Axis.Plugin.PositionDetailsData.ProfileDetailsEntry.DefaultJerk.ValueChanged -= DefaultJerkValueChanged;

            //No properties but clean up the SP instances
            base.CleanupSP();
        }

        #endregion Abstract methods

        #region Event methods

        /// <summary>
        /// Buttons the reset velocity click.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
        private void ButtonResetVelocityClick(object sender, EventArgs e)
        {
            // Copies the axis's current default velocity into the working entry.
            Params.Cmmx.Axis.Plugin.PositionDetailsData.ProfileDetailsEntry.Velocity.Value = Params.Cmmx.Axis.Plugin.Defaults.Current.Velocity.Value;
            // The flag is set after the value. If writing the value changes the box's text, the
            // TextChanged handler first clears the flag, and this line then sets it back to true
            // and leaves the box italic.
            Params.Cmmx.Axis.Plugin.PositionDetailsData.ProfileDetailsEntry.DefaultVelocity.Value = true;
        }

        /// <summary>
        /// Buttons the reset acceleration click.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
        private void ButtonResetAccelerationClick(object sender, EventArgs e)
        {
            // Same order as the velocity reset: value first, then flag, so the flag ends true.
            Params.Cmmx.Axis.Plugin.PositionDetailsData.ProfileDetailsEntry.Acceleration.Value = Params.Cmmx.Axis.Plugin.Defaults.Current.Acceleration.Value;
            Params.Cmmx.Axis.Plugin.PositionDetailsData.ProfileDetailsEntry.DefaultAcceleration.Value = true;
        }

        /// <summary>
        /// Buttons the reset deceleration click.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
        private void ButtonResetDecelerationClick(object sender, EventArgs e)
        {
            Params.Cmmx.Axis.Plugin.PositionDetailsData.ProfileDetailsEntry.Deceleration.Value = Params.Cmmx.Axis.Plugin.Defaults.Current.Acceleration.Value;
            // Setting the flag raises DefaultDecelerationValueChanged when the value changes,
            // which sets the deceleration box to italic.
            Params.Cmmx.Axis.Plugin.PositionDetailsData.ProfileDetailsEntry.DefaultDeceleration.Value = true;
        }

        /// <summary>
        /// Buttons the reset smoothing click.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
        private void ButtonResetSmoothingClick(object sender, EventArgs e)
        {
            // Only the jerk percentage is reset. Jerk.DisplayValue is not written here.
            Params.Cmmx.Axis.Plugin.PositionDetailsData.ProfileDetailsEntry.Jerk.Percentage.Value = Params.Cmmx.Axis.Plugin.Defaults.Current.Jerk.Percentage.Value;
            // Written last, so a TextChanged raised by the write above cannot leave DefaultJerk
            // false.
            Params.Cmmx.Axis.Plugin.PositionDetailsData.ProfileDetailsEntry.DefaultJerk.Value = true;
        }

        /// <summary>
        /// Handles the TextChanged event of textBoxVelocity.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
        private void ValuePanelVelocityTextChanged(object sender, EventArgs e)
        {
            // Skipped while JumpToPosition copies an item, so loading an entry keeps its stored
            // flag.
            if (!_initActive)
            {
                // Clearing the flag raises DefaultVelocityValueChanged when it was true, which
                // switches the box to a regular font.
                Params.Cmmx.Axis.Plugin.PositionDetailsData.ProfileDetailsEntry.DefaultVelocity.Value = false;
            }
        }

        /// <summary>
        /// Handles the TextChanged event of textBoxAcceleration.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
        private void ValuePanelAccelerationTextChanged(object sender, EventArgs e)
        {
            // Same guard as for velocity. Only edits made outside a load clear the flag.
            if (!_initActive)
            {
                Params.Cmmx.Axis.Plugin.PositionDetailsData.ProfileDetailsEntry.DefaultAcceleration.Value = false;
            }
        }

        /// <summary>
        /// Handles the TextChanged event of textBoxDeceleration.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
        private void ValuePanelDecelerationTextChanged(object sender, EventArgs e)
        {
            // Same guard as for velocity, applied to the deceleration box.
            if (!_initActive)
            {
                Params.Cmmx.Axis.Plugin.PositionDetailsData.ProfileDetailsEntry.DefaultDeceleration.Value = false;
            }
        }

        /// <summary>
        /// Handles the TextChanged event of textBoxSmoothingPercent.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
        private void ValuePanelSmoothingPercentTextChanged(object sender, EventArgs e)
        {
            // Same guard, for the jerk percentage box.
            if (!_initActive)
            {
                Params.Cmmx.Axis.Plugin.PositionDetailsData.ProfileDetailsEntry.DefaultJerk.Value = false;
            }
        }

        /// <summary>
        /// Defaults the smoothing values changed.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
        private void DefaultJerkValueChanged(object sender, EventArgs e)
        {
            // Called whenever DefaultJerk changes, whether through a reset, an edit or a load.
            UpdateJerkColor();
        }

        /// <summary>
        /// Handles the DefaultDecerationValueChanged event of the Params control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
        private void DefaultDecelerationValueChanged(object sender, EventArgs e)
        {
            // Keeps the deceleration box's font in step with DefaultDeceleration.
            UpdateDecelerationColor();
        }

        /// <summary>
        /// Handles the DefaultAccelerationValueChanged event of the Params control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
        private void DefaultAccelerationValueChanged(object sender, EventArgs e)
        {
            // Keeps the acceleration box's font in step with DefaultAcceleration.
            UpdateAccelerationColor();
        }

        /// <summary>
        /// Handles the Default Value Changed event of the Params Control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
        private void DefaultVelocityValueChanged(object sender, EventArgs e)
        {
            // Keeps the velocity box's font in step with DefaultVelocity.
            UpdateVelocityColor();
        }

        /// <summary>
        /// Updates the velocity color.
        /// </summary>
        private void UpdateVelocityColor()
        {
            // A new Font is built from the current family and size, so only the style switches
            // between italic (the default is in use) and regular. The Font that is replaced is
            // disposed unless it is inherited from the parent.
            SetFontStyle(textBoxVelocity, Params.Cmmx.Axis.Plugin.PositionDetailsData.ProfileDetailsEntry.DefaultVelocity.Value
                ? FontStyle.Italic
                : FontStyle.Regular);
        }

        /// <summary>
        /// Updates the acceleration color.
        /// </summary>
        private void UpdateAccelerationColor()
        {
            // Italic while DefaultAcceleration is true, regular otherwise. The font is rebuilt in
            // the same way as for velocity.
            SetFontStyle(textBoxAcceleration, Params.Cmmx.Axis.Plugin.PositionDetailsData.ProfileDetailsEntry.DefaultAcceleration.Value
                ? FontStyle.Italic
                : FontStyle.Regular);
        }

        /// <summary>
        /// Updates the deceleration color.
        /// </summary>
        private void UpdateDecelerationColor()
        {
            // Italic while DefaultDeceleration is true, regular otherwise.
            SetFontStyle(textBoxDeceleration, Params.Cmmx.Axis.Plugin.PositionDetailsData.ProfileDetailsEntry.DefaultDeceleration.Value
                ? FontStyle.Italic
                : FontStyle.Regular);
        }

        /// <summary>
        /// Updates the jerk color.
        /// </summary>
        private void UpdateJerkColor()
        {
            // Italic while DefaultJerk is true, regular otherwise. Only the percent box changes;
            // the smoothing panel keeps its font.
            SetFontStyle(textBoxSmoothingPercent, Params.Cmmx.Axis.Plugin.PositionDetailsData.ProfileDetailsEntry.DefaultJerk.Value
                ? FontStyle.Italic
                : FontStyle.Regular);
        }

        /// <summary>
        /// Sets a new font with the given style and releases the replaced font if the box owned it.
        /// </summary>
        private static void SetFontStyle(System.Windows.Forms.Control box, FontStyle style)
        {
            // Read before the assignment, because afterwards box.Font returns the new font.
            Font oldFont = box.Font;
            // Keeps the family and size and replaces only the style. For example, a 9 point
            // regular font becomes a 9 point italic font of the same family.
            box.Font = new Font(oldFont.FontFamily, oldFont.Size, style);
            // An inherited font belongs to the parent and is left alone.
            if (box.Parent != null && !ReferenceEquals(oldFont, box.Parent.Font))
            {
                // Runs only when the box has a parent and the old font is not the parent's font
                // object. A box with no parent keeps its old font undisposed, and an inherited
                // font is never disposed.
                oldFont.Dispose();
            }
        }

        #endregion Event methods

        #region Private Methods

        /// <summary>
        /// Gets the full names of the variables displayed in the dialog.
        /// </summary>
        /// <returns>The full names of the displayed variables</returns>
        protected string[] GetVariableNamesOfColumns()
        {
            // Lists the 13 working entry variables the dialog shows. Besides the nine bound
            // fields, it holds the four Default flags, so they are tracked along with the values
            // they mark.
            return new string[]
            {
                //Velocity
                Params.Cmmx.Axis.Plugin.PositionDetailsData.ProfileDetailsEntry.Velocity.FullName,

                //Acceleration
                Params.Cmmx.Axis.Plugin.PositionDetailsData.ProfileDetailsEntry.Acceleration.FullName,

                //Deceleration
                Params.Cmmx.Axis.Plugin.PositionDetailsData.ProfileDetailsEntry.Deceleration.FullName,

                //Jerk percentage
                Params.Cmmx.Axis.Plugin.PositionDetailsData.ProfileDetailsEntry.Jerk.Percentage.FullName,

                //Course program time
                Params.Cmmx.Axis.Plugin.PositionDetailsData.ProfileDetailsEntry.CourseProgramTime.FullName,

                //Start delay
                Params.Cmmx.Axis.Plugin.PositionDetailsData.ProfileDetailsEntry.StartDelay.FullName,

                //Final velocity
                Params.Cmmx.Axis.Plugin.PositionDetailsData.ProfileDetailsEntry.FinalVelocity.FullName,

                //Start during positioning
                Params.Cmmx.Axis.Plugin.PositionDetailsData.ProfileDetailsEntry.StartDuringPositioning.FullName,

                //Comment
                Params.Cmmx.Axis.Plugin.PositionDetailsData.ProfileDetailsEntry.Comment.FullName,

                //Velocity default
                Params.Cmmx.Axis.Plugin.PositionDetailsData.ProfileDetailsEntry.DefaultVelocity.FullName,

                //Acceleration default
                Params.Cmmx.Axis.Plugin.PositionDetailsData.ProfileDetailsEntry.DefaultAcceleration.FullName,

                //Deceleration default
                Params.Cmmx.Axis.Plugin.PositionDetailsData.ProfileDetailsEntry.DefaultDeceleration.FullName,

                //Smoothing default
                Params.Cmmx.Axis.Plugin.PositionDetailsData.ProfileDetailsEntry.DefaultJerk.FullName
            };
        }

        /// <summary>
        /// Determines whether [is last position].
        /// </summary>
        /// <returns>
        ///   <c>true</c> if [is last position]; otherwise, <c>false</c>.
        /// </returns>
        protected override bool IsLastPosition()
        {
            // With entries 0 to 7, index 7 is the last one, and anything above 7 also counts as
            // last.
            return ActualPositionTableIndex >= 7;
        }

        /// <summary>
        /// Determines whether [is first position].
        /// </summary>
        /// <returns>
        ///   <c>true</c> if [is first position]; otherwise, <c>false</c>.
        /// </returns>
        protected override bool IsFirstPosition()
        {
            // Only index 0 counts as first. Negative values do not.
            return ActualPositionTableIndex == 0;
        }

        /// <summary>
        /// Determines whether [is position index valid].
        /// </summary>
        /// <param name="index">The index.</param>
        /// <returns>
        ///   <c>true</c> if [is position index valid]; otherwise, <c>false</c>.
        /// </returns>
        protected override bool IsPositionIndexValid(int index)
        {
            // Accepts exactly eight indices, 0 to 7, the same range that JumpToPosition accepts
            // with pos < 8.
            return index <= 7 && index >= 0;
        }

        #endregion Private Methods

        #region Skin
        /// <summary>
        /// Disposes the designer's component container, and always hands on to the base dialog for
        /// the rest of the cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // components is created in InitializeComponent, so it stays null only if disposal
                // happens before that method has run.
                if (components != null)
                {
                    components.Dispose();
                }
            }
            // Called for both disposing and finalizing paths, so the base dialog always gets its
            // own cleanup.
            base.Dispose(disposing);
        }

        #region Windows Forms Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.valuePanelComment = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.textBoxVelocity = new Zallevia.EditorSDK.Forms.TextBox();
            this.textBoxAcceleration = new Zallevia.EditorSDK.Forms.TextBox();
            this.textBoxDeceleration = new Zallevia.EditorSDK.Forms.TextBox();
            this.textBoxSmoothingPercent = new Zallevia.EditorSDK.Forms.TextBox();
            this.valuePanelSmoothing = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.comboPanelStartCondition = new Zallevia.EditorSDK.Forms.ComboPanel();
            this.textBoxTime = new Zallevia.EditorSDK.Forms.TextBox();
            this.textBoxStartDelay = new Zallevia.EditorSDK.Forms.TextBox();
            this.textBoxEndVelocity = new Zallevia.EditorSDK.Forms.TextBox();
            this.labelVelocity = new Zallevia.EditorSDK.Forms.Label();
            this.labelAcceleration = new Zallevia.EditorSDK.Forms.Label();
            this.labelDeceleration = new Zallevia.EditorSDK.Forms.Label();
            this.labelSmoothingPercent = new Zallevia.EditorSDK.Forms.Label();
            this.labelTime = new Zallevia.EditorSDK.Forms.Label();
            this.labelStartDelay = new Zallevia.EditorSDK.Forms.Label();
            this.labelEndVelocity = new Zallevia.EditorSDK.Forms.Label();
            this.buttonResetAcceleration = new Zallevia.EditorSDK.Forms.Button();
            this.buttonResetVelocity = new Zallevia.EditorSDK.Forms.Button();
            this.buttonResetDeceleration = new Zallevia.EditorSDK.Forms.Button();
            this.buttonResetSmoothing = new Zallevia.EditorSDK.Forms.Button();
            this.labelRangeVelocity = new Zallevia.EditorSDK.Forms.Label();
            this.labelRangeAcceleration = new Zallevia.EditorSDK.Forms.Label();
            this.labelRangeDeceleration = new Zallevia.EditorSDK.Forms.Label();
            this.labelRangeSmoothing = new Zallevia.EditorSDK.Forms.Label();
            this.labelRangeTime = new Zallevia.EditorSDK.Forms.Label();
            this.labelRangeStartDelay = new Zallevia.EditorSDK.Forms.Label();
            this.labelRangeEndVelocity = new Zallevia.EditorSDK.Forms.Label();
            this.SuspendLayout();
            // 
            // valuePanelComment
            // 
            this.valuePanelComment.Command = null;
            this.valuePanelComment.LabelText = "valuePanelComment";
            this.valuePanelComment.LabelWidth = 144;
            this.valuePanelComment.LinkedVar = null;
            this.valuePanelComment.Location = new System.Drawing.Point(16, 256);
            this.valuePanelComment.MaxValue = 0;
            this.valuePanelComment.MinValue = 0;
            this.valuePanelComment.Name = "valuePanelComment";
            this.valuePanelComment.ShowUnit = false;
            this.valuePanelComment.Size = new System.Drawing.Size(504, 20);
            this.valuePanelComment.TabIndex = 31;
            this.valuePanelComment.UnitWidth = 56;
            this.valuePanelComment.ValueText = "";
            this.valuePanelComment.ValueTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.valuePanelComment.ValueTranslate = false;
            // 
            // textBoxVelocity
            // 
            this.textBoxVelocity.Location = new System.Drawing.Point(160, 40);
            this.textBoxVelocity.Name = "textBoxVelocity";
            this.textBoxVelocity.Size = new System.Drawing.Size(60, 20);
            this.textBoxVelocity.TabIndex = 32;
            this.textBoxVelocity.ValueVarLink = null;
            // 
            // textBoxAcceleration
            // 
            this.textBoxAcceleration.Location = new System.Drawing.Point(160, 64);
            this.textBoxAcceleration.Name = "textBoxAcceleration";
            this.textBoxAcceleration.Size = new System.Drawing.Size(60, 20);
            this.textBoxAcceleration.TabIndex = 33;
            this.textBoxAcceleration.ValueVarLink = null;
            // 
            // textBoxDeceleration
            // 
            this.textBoxDeceleration.Location = new System.Drawing.Point(160, 88);
            this.textBoxDeceleration.Name = "textBoxDeceleration";
            this.textBoxDeceleration.Size = new System.Drawing.Size(60, 20);
            this.textBoxDeceleration.TabIndex = 34;
            this.textBoxDeceleration.ValueVarLink = null;
            // 
            // textBoxSmoothingPercent
            // 
            this.textBoxSmoothingPercent.Location = new System.Drawing.Point(160, 112);
            this.textBoxSmoothingPercent.Name = "textBoxSmoothingPercent";
            this.textBoxSmoothingPercent.Size = new System.Drawing.Size(60, 20);
            this.textBoxSmoothingPercent.TabIndex = 35;
            this.textBoxSmoothingPercent.ValueVarLink = null;
            // 
            // valuePanelSmoothing
            // 
            this.valuePanelSmoothing.Command = null;
            this.valuePanelSmoothing.Editable = false;
            this.valuePanelSmoothing.LabelText = "valuePanelSmoothing";
            this.valuePanelSmoothing.LabelWidth = 144;
            this.valuePanelSmoothing.LinkedVar = null;
            this.valuePanelSmoothing.Location = new System.Drawing.Point(16, 136);
            this.valuePanelSmoothing.MaxValue = 0;
            this.valuePanelSmoothing.MinValue = 0;
            this.valuePanelSmoothing.Name = "valuePanelSmoothing";
            this.valuePanelSmoothing.Size = new System.Drawing.Size(264, 20);
            this.valuePanelSmoothing.TabIndex = 36;
            this.valuePanelSmoothing.TabStop = false;
            this.valuePanelSmoothing.UnitWidth = 56;
            this.valuePanelSmoothing.ValueBackColor = System.Drawing.SystemColors.Control;
            this.valuePanelSmoothing.ValueText = "";
            // 
            // comboPanelStartCondition
            // 
            this.comboPanelStartCondition.ComboBoxFilter = null;
            this.comboPanelStartCondition.Command = null;
            this.comboPanelStartCondition.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboPanelStartCondition.LabelText = "comboPanelStartCondition";
            this.comboPanelStartCondition.LabelWidth = 144;
            this.comboPanelStartCondition.LinkedVar = null;
            this.comboPanelStartCondition.Location = new System.Drawing.Point(16, 232);
            this.comboPanelStartCondition.Name = "comboPanelStartCondition";
            this.comboPanelStartCondition.SelectedIndex = -1;
            this.comboPanelStartCondition.SelectedItem = null;
            this.comboPanelStartCondition.SelectedValue = null;
            this.comboPanelStartCondition.Size = new System.Drawing.Size(280, 24);
            this.comboPanelStartCondition.TabIndex = 37;
            // 
            // textBoxTime
            // 
            this.textBoxTime.Location = new System.Drawing.Point(160, 160);
            this.textBoxTime.Name = "textBoxTime";
            this.textBoxTime.Size = new System.Drawing.Size(60, 20);
            this.textBoxTime.TabIndex = 38;
            this.textBoxTime.ValueVarLink = null;
            // 
            // textBoxStartDelay
            // 
            this.textBoxStartDelay.Location = new System.Drawing.Point(160, 184);
            this.textBoxStartDelay.Name = "textBoxStartDelay";
            this.textBoxStartDelay.Size = new System.Drawing.Size(60, 20);
            this.textBoxStartDelay.TabIndex = 39;
            this.textBoxStartDelay.ValueVarLink = null;
            // 
            // textBoxEndVelocity
            // 
            this.textBoxEndVelocity.Location = new System.Drawing.Point(160, 208);
            this.textBoxEndVelocity.Name = "textBoxEndVelocity";
            this.textBoxEndVelocity.Size = new System.Drawing.Size(60, 20);
            this.textBoxEndVelocity.TabIndex = 40;
            this.textBoxEndVelocity.ValueVarLink = null;
            // 
            // labelVelocity
            // 
            this.labelVelocity.Location = new System.Drawing.Point(16, 40);
            this.labelVelocity.Name = "labelVelocity";
            this.labelVelocity.Size = new System.Drawing.Size(144, 20);
            this.labelVelocity.TabIndex = 47;
            this.labelVelocity.Text = "labelVelocity";
            this.labelVelocity.TextVarLink = null;
            // 
            // labelAcceleration
            // 
            this.labelAcceleration.Location = new System.Drawing.Point(16, 64);
            this.labelAcceleration.Name = "labelAcceleration";
            this.labelAcceleration.Size = new System.Drawing.Size(144, 20);
            this.labelAcceleration.TabIndex = 46;
            this.labelAcceleration.Text = "labelAcceleration";
            this.labelAcceleration.TextVarLink = null;
            // 
            // labelDeceleration
            // 
            this.labelDeceleration.Location = new System.Drawing.Point(16, 88);
            this.labelDeceleration.Name = "labelDeceleration";
            this.labelDeceleration.Size = new System.Drawing.Size(144, 20);
            this.labelDeceleration.TabIndex = 45;
            this.labelDeceleration.Text = "labelDeceleration";
            this.labelDeceleration.TextVarLink = null;
            // 
            // labelSmoothingPercent
            // 
            this.labelSmoothingPercent.Location = new System.Drawing.Point(16, 112);
            this.labelSmoothingPercent.Name = "labelSmoothingPercent";
            this.labelSmoothingPercent.Size = new System.Drawing.Size(144, 20);
            this.labelSmoothingPercent.TabIndex = 44;
            this.labelSmoothingPercent.Text = "labelSmoothingPercent";
            this.labelSmoothingPercent.TextVarLink = null;
            // 
            // labelTime
            // 
            this.labelTime.Location = new System.Drawing.Point(16, 160);
            this.labelTime.Name = "labelTime";
            this.labelTime.Size = new System.Drawing.Size(144, 20);
            this.labelTime.TabIndex = 43;
            this.labelTime.Text = "labelTime";
            this.labelTime.TextVarLink = null;
            // 
            // labelStartDelay
            // 
            this.labelStartDelay.Location = new System.Drawing.Point(16, 184);
            this.labelStartDelay.Name = "labelStartDelay";
            this.labelStartDelay.Size = new System.Drawing.Size(144, 20);
            this.labelStartDelay.TabIndex = 42;
            this.labelStartDelay.Text = "labelStartDelay";
            this.labelStartDelay.TextVarLink = null;
            // 
            // labelEndVelocity
            // 
            this.labelEndVelocity.Location = new System.Drawing.Point(16, 208);
            this.labelEndVelocity.Name = "labelEndVelocity";
            this.labelEndVelocity.Size = new System.Drawing.Size(144, 20);
            this.labelEndVelocity.TabIndex = 41;
            this.labelEndVelocity.Text = "labelEndVelocity";
            this.labelEndVelocity.TextVarLink = null;
            // 
            // buttonResetAcceleration
            // 
            this.buttonResetAcceleration.Command = null;
            this.buttonResetAcceleration.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonResetAcceleration.Location = new System.Drawing.Point(224, 64);
            this.buttonResetAcceleration.MouseDownCommand = null;
            this.buttonResetAcceleration.MouseUpCommand = null;
            this.buttonResetAcceleration.Name = "buttonResetAcceleration";
            this.buttonResetAcceleration.Size = new System.Drawing.Size(75, 20);
            this.buttonResetAcceleration.TabIndex = 48;
            this.buttonResetAcceleration.Text = "buttonResetAcceleration";
            this.buttonResetAcceleration.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonResetAcceleration.Click += new System.EventHandler(this.ButtonResetAccelerationClick);
            // 
            // buttonResetVelocity
            // 
            this.buttonResetVelocity.Command = null;
            this.buttonResetVelocity.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonResetVelocity.Location = new System.Drawing.Point(224, 40);
            this.buttonResetVelocity.MouseDownCommand = null;
            this.buttonResetVelocity.MouseUpCommand = null;
            this.buttonResetVelocity.Name = "buttonResetVelocity";
            this.buttonResetVelocity.Size = new System.Drawing.Size(75, 20);
            this.buttonResetVelocity.TabIndex = 49;
            this.buttonResetVelocity.Text = "buttonResetVelocity";
            this.buttonResetVelocity.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonResetVelocity.Click += new System.EventHandler(this.ButtonResetVelocityClick);
            // 
            // buttonResetDeceleration
            // 
            this.buttonResetDeceleration.Command = null;
            this.buttonResetDeceleration.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonResetDeceleration.Location = new System.Drawing.Point(224, 88);
            this.buttonResetDeceleration.MouseDownCommand = null;
            this.buttonResetDeceleration.MouseUpCommand = null;
            this.buttonResetDeceleration.Name = "buttonResetDeceleration";
            this.buttonResetDeceleration.Size = new System.Drawing.Size(75, 20);
            this.buttonResetDeceleration.TabIndex = 50;
            this.buttonResetDeceleration.Text = "buttonResetDeceleration";
            this.buttonResetDeceleration.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonResetDeceleration.Click += new System.EventHandler(this.ButtonResetDecelerationClick);
            // 
            // buttonResetSmoothing
            // 
            this.buttonResetSmoothing.Command = null;
            this.buttonResetSmoothing.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonResetSmoothing.Location = new System.Drawing.Point(224, 112);
            this.buttonResetSmoothing.MouseDownCommand = null;
            this.buttonResetSmoothing.MouseUpCommand = null;
            this.buttonResetSmoothing.Name = "buttonResetSmoothing";
            this.buttonResetSmoothing.Size = new System.Drawing.Size(75, 20);
            this.buttonResetSmoothing.TabIndex = 51;
            this.buttonResetSmoothing.Text = "buttonResetSmoothing";
            this.buttonResetSmoothing.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonResetSmoothing.Click += new System.EventHandler(this.ButtonResetSmoothingClick);
            // 
            // labelRangeVelocity
            // 
            this.labelRangeVelocity.Location = new System.Drawing.Point(312, 40);
            this.labelRangeVelocity.Name = "labelRangeVelocity";
            this.labelRangeVelocity.Size = new System.Drawing.Size(208, 20);
            this.labelRangeVelocity.TabIndex = 52;
            this.labelRangeVelocity.Text = "labelRangeVelocity";
            this.labelRangeVelocity.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelRangeVelocity.TextVarLink = null;
            // 
            // labelRangeAcceleration
            // 
            this.labelRangeAcceleration.Location = new System.Drawing.Point(312, 64);
            this.labelRangeAcceleration.Name = "labelRangeAcceleration";
            this.labelRangeAcceleration.Size = new System.Drawing.Size(208, 20);
            this.labelRangeAcceleration.TabIndex = 53;
            this.labelRangeAcceleration.Text = "labelRangeAcceleration";
            this.labelRangeAcceleration.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelRangeAcceleration.TextVarLink = null;
            // 
            // labelRangeDeceleration
            // 
            this.labelRangeDeceleration.Location = new System.Drawing.Point(312, 88);
            this.labelRangeDeceleration.Name = "labelRangeDeceleration";
            this.labelRangeDeceleration.Size = new System.Drawing.Size(208, 20);
            this.labelRangeDeceleration.TabIndex = 54;
            this.labelRangeDeceleration.Text = "labelRangeDeceleration";
            this.labelRangeDeceleration.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelRangeDeceleration.TextVarLink = null;
            // 
            // labelRangeSmoothing
            // 
            this.labelRangeSmoothing.Location = new System.Drawing.Point(312, 112);
            this.labelRangeSmoothing.Name = "labelRangeSmoothing";
            this.labelRangeSmoothing.Size = new System.Drawing.Size(208, 20);
            this.labelRangeSmoothing.TabIndex = 55;
            this.labelRangeSmoothing.Text = "labelRangeSmoothing";
            this.labelRangeSmoothing.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelRangeSmoothing.TextVarLink = null;
            // 
            // labelRangeTime
            // 
            this.labelRangeTime.Location = new System.Drawing.Point(312, 160);
            this.labelRangeTime.Name = "labelRangeTime";
            this.labelRangeTime.Size = new System.Drawing.Size(208, 20);
            this.labelRangeTime.TabIndex = 57;
            this.labelRangeTime.Text = "labelRangeTime";
            this.labelRangeTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelRangeTime.TextVarLink = null;
            // 
            // labelRangeStartDelay
            // 
            this.labelRangeStartDelay.Location = new System.Drawing.Point(312, 184);
            this.labelRangeStartDelay.Name = "labelRangeStartDelay";
            this.labelRangeStartDelay.Size = new System.Drawing.Size(208, 20);
            this.labelRangeStartDelay.TabIndex = 58;
            this.labelRangeStartDelay.Text = "labelRangeStartDelay";
            this.labelRangeStartDelay.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelRangeStartDelay.TextVarLink = null;
            // 
            // labelRangeEndVelocity
            // 
            this.labelRangeEndVelocity.Location = new System.Drawing.Point(312, 208);
            this.labelRangeEndVelocity.Name = "labelRangeEndVelocity";
            this.labelRangeEndVelocity.Size = new System.Drawing.Size(208, 20);
            this.labelRangeEndVelocity.TabIndex = 59;
            this.labelRangeEndVelocity.Text = "labelRangeEndVelocity";
            this.labelRangeEndVelocity.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelRangeEndVelocity.TextVarLink = null;
            // 
            // ProfileEntryDetailsDialog
            // 
            this.ClientSize = new System.Drawing.Size(530, 325);
            this.Controls.Add(this.labelRangeEndVelocity);
            this.Controls.Add(this.labelRangeStartDelay);
            this.Controls.Add(this.labelRangeTime);
            this.Controls.Add(this.labelRangeSmoothing);
            this.Controls.Add(this.labelRangeDeceleration);
            this.Controls.Add(this.labelRangeAcceleration);
            this.Controls.Add(this.labelRangeVelocity);
            this.Controls.Add(this.buttonResetSmoothing);
            this.Controls.Add(this.buttonResetDeceleration);
            this.Controls.Add(this.buttonResetVelocity);
            this.Controls.Add(this.buttonResetAcceleration);
            this.Controls.Add(this.textBoxEndVelocity);
            this.Controls.Add(this.textBoxStartDelay);
            this.Controls.Add(this.textBoxTime);
            this.Controls.Add(this.comboPanelStartCondition);
            this.Controls.Add(this.valuePanelSmoothing);
            this.Controls.Add(this.textBoxSmoothingPercent);
            this.Controls.Add(this.textBoxDeceleration);
            this.Controls.Add(this.textBoxAcceleration);
            this.Controls.Add(this.textBoxVelocity);
            this.Controls.Add(this.valuePanelComment);
            this.Controls.Add(this.labelEndVelocity);
            this.Controls.Add(this.labelStartDelay);
            this.Controls.Add(this.labelTime);
            this.Controls.Add(this.labelSmoothingPercent);
            this.Controls.Add(this.labelDeceleration);
            this.Controls.Add(this.labelAcceleration);
            this.Controls.Add(this.labelVelocity);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.GotoButtonVisible = true;
            this.HelpButton = true;
            this.HelpInfo.Bookmark = "PositionTableDetailsDialog";
            this.HelpInfo.HelpFile = "PositionTableDetailsDialog";
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ProfileEntryDetailsDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Controls.SetChildIndex(this.labelVelocity, 0);
            this.Controls.SetChildIndex(this.labelAcceleration, 0);
            this.Controls.SetChildIndex(this.labelDeceleration, 0);
            this.Controls.SetChildIndex(this.labelSmoothingPercent, 0);
            this.Controls.SetChildIndex(this.labelTime, 0);
            this.Controls.SetChildIndex(this.labelStartDelay, 0);
            this.Controls.SetChildIndex(this.labelEndVelocity, 0);
            this.Controls.SetChildIndex(this.valuePanelComment, 0);
            this.Controls.SetChildIndex(this.textBoxVelocity, 0);
            this.Controls.SetChildIndex(this.textBoxAcceleration, 0);
            this.Controls.SetChildIndex(this.textBoxDeceleration, 0);
            this.Controls.SetChildIndex(this.textBoxSmoothingPercent, 0);
            this.Controls.SetChildIndex(this.valuePanelSmoothing, 0);
            this.Controls.SetChildIndex(this.comboPanelStartCondition, 0);
            this.Controls.SetChildIndex(this.textBoxTime, 0);
            this.Controls.SetChildIndex(this.textBoxStartDelay, 0);
            this.Controls.SetChildIndex(this.textBoxEndVelocity, 0);
            this.Controls.SetChildIndex(this.buttonResetAcceleration, 0);
            this.Controls.SetChildIndex(this.buttonResetVelocity, 0);
            this.Controls.SetChildIndex(this.buttonResetDeceleration, 0);
            this.Controls.SetChildIndex(this.buttonResetSmoothing, 0);
            this.Controls.SetChildIndex(this.labelRangeVelocity, 0);
            this.Controls.SetChildIndex(this.labelRangeAcceleration, 0);
            this.Controls.SetChildIndex(this.labelRangeDeceleration, 0);
            this.Controls.SetChildIndex(this.labelRangeSmoothing, 0);
            this.Controls.SetChildIndex(this.labelRangeTime, 0);
            this.Controls.SetChildIndex(this.labelRangeStartDelay, 0);
            this.Controls.SetChildIndex(this.labelRangeEndVelocity, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
        #endregion Skin
    }
}
