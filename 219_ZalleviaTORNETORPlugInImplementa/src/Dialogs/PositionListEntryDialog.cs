/*
 * Builds and runs a modal editor for one row of a position table. Every control is bound by
 * variable name to one temporary position entry; JumpToPosition loads a row into that entry and
 * CommitItemChanges writes it back to the list. Panel limits come from axis and limit variables,
 * and the position range is recalculated whenever the entry's mode changes. A default mask on the
 * entry marks the fields that still hold defaults: those panels show an italic value font, and
 * editing a field clears its bit. Device-state events, subscribed in InitSP and removed in
 * CleanupSP, keep the go button current, and the edit, set and help buttons and closing the dialog
 * first stop any running positioning.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Forms;
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.PresentationLogic;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Helper;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInBase.Drives.Dialog;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Dialogs;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Managers;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Dialogs
{
    /// <summary>
    /// Standard dialog which appears when the position table entry gets selected
    /// In difference to normal dialogs this one is a kind of a base dialog which gets extended in the CMMP-AS.
    /// So it's located under the PlugInImplementation.CmmpAs/Dialogs folder 
    /// </summary>
    public class PositionListEntryDialog : DrivesPositionTableDetailsDialog
    {
        #region private fields

        /// <summary>
        /// Container passed to the two group boxes when they are created in InitializeComponent, so
        /// they are registered with it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Position target of the entry; its limits are set by UpdatePositionLimits and depend on
        /// the axis type and the positioning mode.
        /// </summary>
        private Zallevia.EditorSDK.Forms.ValuePanel valuePanelPosition;
        private Zallevia.EditorSDK.Forms.ValuePanel valuePanelComment;
        private Zallevia.EditorSDK.Forms.ValuePanel valuePanelStartDelay;
        private Zallevia.EditorSDK.Forms.ValuePanel valuePanelTorqueLimitation;
        /// <summary>
        /// Bound to the entry's torque feed forward value; its range comes from the application
        /// torque feed forward minimum and maximum variables.
        /// </summary>
        private Zallevia.EditorSDK.Forms.ValuePanel valuePanelTorqueFeedForward;
        /// <summary>
        /// Bound to the remaining distance; its maximum is fixed once in the constructor from the
        /// axis type and is not recalculated later.
        /// </summary>
        private Zallevia.EditorSDK.Forms.ValuePanel valuePanelRemainingDistance;
        /// <summary>
        /// Shows the smoothing display value, limited to 0 to 100 percent in the constructor.
        /// </summary>
        private Zallevia.EditorSDK.Forms.ValuePanel valuePanelSmoothing;
        private Zallevia.EditorSDK.Forms.ValuePanel valuePanelDeceleration;
        private Zallevia.EditorSDK.Forms.ValuePanel valuePanelAcceleration;
        private Zallevia.EditorSDK.Forms.ValuePanel valuePanelEndVelocity;
        private Zallevia.EditorSDK.Forms.ValuePanel valuePanelVelocity;
        private Zallevia.EditorSDK.Forms.GroupBox groupBoxSequence;
        /// <summary>
        /// Bound through CheckedVar rather than ValueVar; it is disabled, not deactivated, when the
        /// course program is not used.
        /// </summary>
        private Zallevia.EditorSDK.Forms.CheckBox checkBoxIgnoreStopCheck;
        /// <summary>
        /// Sequence controls in this group (this combo, both next panels and end velocity) are
        /// deactivated together by UpdateSequenceGroup.
        /// </summary>
        private Zallevia.EditorSDK.Forms.ComboPanel comboPanelSequenceControl;
        private Zallevia.EditorSDK.Forms.ValuePanel valuePanelNext2;
        private Zallevia.EditorSDK.Forms.ValuePanel valuePanelNext1;
        private Zallevia.EditorSDK.Forms.GroupBox groupBoxDefault;
        /// <summary>
        /// Overwrites the temporary entry with the current defaults through SetToDefaults.
        /// </summary>
        private Zallevia.EditorSDK.Forms.Button buttonSet;
        /// <summary>
        /// Opens the separate defaults dialog; it does not change the entry directly.
        /// </summary>
        private Zallevia.EditorSDK.Forms.Button buttonEdit;
        /// <summary>
        /// Enabled only when the flying saw operation mode is used.
        /// </summary>
        private Zallevia.EditorSDK.Forms.ComboPanel comboPanelSynchronizationMode;
        /// <summary>
        /// Bound to the jerk-free part of the smoothing structure; it is made read-only and left
        /// out of the tab order in InitializeComponent.
        /// </summary>
        private Zallevia.EditorSDK.Forms.ValuePanel valuePanelJerk;
        /// <summary>
        /// Text comes from a translation key chosen from the entry's mode value in
        /// UpdatePositionTypeLabel.
        /// </summary>
        private Zallevia.EditorSDK.Forms.Label labelPositionType;
        private Zallevia.EditorSDK.Forms.Button buttonHelp;
        private Zallevia.EditorSDK.Forms.ComboPanel comboPanelDirection;
        private Zallevia.EditorSDK.Forms.ComboPanel comboPanelStartOption;
        /// <summary>
        /// Created on first need in UpdateControl from the first panel's font and then shared by
        /// every panel that shows a default value; disposed in Dispose.
        /// </summary>
        private Font italicValueFont;
        /// <summary>
        /// Shared regular counterpart of italicValueFont for panels whose value was changed by the
        /// user; created lazily and disposed the same way.
        /// </summary>
        private Font regularValueFont;

        #endregion

        #region public constructor

        /// <summary>
        /// Standard constructor
        /// </summary>
        /// <param name="provider">EditorServiceProvider which is required to initialize the position details group</param>
        /// <param name="index">Index of the Position</param>
        public PositionListEntryDialog(IEditorServiceProvider provider, int index)
        {
            // Check params
            if (provider == null)
            {
                // Checked before anything else because the Translations and Params properties both
                // read through the provider and would fail later without it.
                throw new ArgumentNullException("provider");
            }

            // Set before InitializeComponent so the fixed pixel locations and sizes set there are
            // used as written, without automatic scaling.
            AutoScaleMode = AutoScaleMode.None;
            InitializeComponent();

            // GetType returns the runtime type, so a derived dialog gets a help file named after
            // itself rather than after this class.
            HelpInfo.HelpFile = GetType().Name;
            valuePanelPosition.HelpInfo.Bookmark = @"PositionDialogPosition";
            valuePanelComment.HelpInfo.Bookmark = @"PositionDialogComment";
            valuePanelStartDelay.HelpInfo.Bookmark = @"PositionDialogStartDelay";
            valuePanelTorqueLimitation.HelpInfo.Bookmark = @"PositionDialogTorqueLimitation";
            valuePanelTorqueFeedForward.HelpInfo.Bookmark = @"PositionDialogTorqueFeedForward";
            valuePanelRemainingDistance.HelpInfo.Bookmark = @"PositionDialogRemainingDistance";
            valuePanelSmoothing.HelpInfo.Bookmark = @"PositionDialogSmoothing";
            valuePanelDeceleration.HelpInfo.Bookmark = @"PositionDialogDeceleration";
            valuePanelAcceleration.HelpInfo.Bookmark = @"PositionDialogAcceleration";
            valuePanelEndVelocity.HelpInfo.Bookmark = @"PositionDialogEndVelocity";
            valuePanelVelocity.HelpInfo.Bookmark = @"PositionDialogVelocity";
            checkBoxIgnoreStopCheck.HelpInfo.Bookmark = @"PositionDialogSeqIgnoreStop";
            comboPanelSequenceControl.HelpInfo.Bookmark = @"PositionDialogSeqControl";
            valuePanelNext2.HelpInfo.Bookmark = @"PositionDialogSeqNext2";
            valuePanelNext1.HelpInfo.Bookmark = @"PositionDialogSeqNext1";
            buttonSet.HelpInfo.Bookmark = @"PositionDialogDefSetButton";
            buttonEdit.HelpInfo.Bookmark = @"PositionDialogDefEditButton";
            comboPanelSynchronizationMode.HelpInfo.Bookmark = @"PositionDialogSynchronisation";
            valuePanelJerk.HelpInfo.Bookmark = @"PositionDialogJerk";
            comboPanelStartOption.HelpInfo.Bookmark = @"PositionDialogStartOption";
            comboPanelDirection.HelpInfo.Bookmark = @"PositionDialogDirection";
            buttonHelp.HelpInfo.Bookmark = @"PositionDetailsHelp";

            // Must come before the lines below, since every Translations and Params access reads
            // from ServiceProvider.
            ServiceProvider = provider;
            valuePanelPosition.LabelTranslationKey = Translations.PositionDialogPosition.ID;
            valuePanelComment.LabelTranslationKey = Translations.PositionDialogComment.ID;
            valuePanelStartDelay.LabelTranslationKey = Translations.PositionDialogStartDelay.ID;
            valuePanelTorqueLimitation.LabelTranslationKey = Translations.PositionDialogTorqueLimitation.ID;
            valuePanelTorqueFeedForward.LabelTranslationKey = Translations.PositionDialogTorqueFeedForward.ID;
            valuePanelRemainingDistance.LabelTranslationKey = Translations.PositionDialogRemainingDistance.ID;
            valuePanelSmoothing.LabelTranslationKey = Translations.PositionDialogSmoothing.ID;
            valuePanelDeceleration.LabelTranslationKey = Translations.PositionDialogDeceleration.ID;
            valuePanelAcceleration.LabelTranslationKey = Translations.PositionDialogAcceleration.ID;
            valuePanelEndVelocity.LabelTranslationKey = Translations.PositionDialogEndVelocity.ID;
            valuePanelVelocity.LabelTranslationKey = Translations.PositionDialogVelocity.ID;
            groupBoxSequence.TranslationKey = Translations.PositionDialogSequenceGroup.ID;
            checkBoxIgnoreStopCheck.TranslationKey = Translations.PositionDialogSeqIgnoreStop.ID;
            comboPanelSequenceControl.LabelTranslationKey = Translations.PositionDialogSeqControl.ID;
            valuePanelNext2.LabelTranslationKey = Translations.PositionDialogSeqNext2.ID;
            valuePanelNext1.LabelTranslationKey = Translations.PositionDialogSeqNext1.ID;
            groupBoxDefault.TranslationKey = Translations.PositionDialogDefGroup.ID;
            buttonSet.TranslationKey = Translations.PositionDialogDefSetButton.ID;
            buttonEdit.TranslationKey = Translations.PositionDialogDefEditButton.ID;
            comboPanelSynchronizationMode.LabelTranslationKey = Translations.PositionDialogSynchronisation.ID;
            valuePanelJerk.LabelTranslationKey = Translations.PositionDialogJerk.ID;
            comboPanelStartOption.LabelTranslationKey = Translations.PositionDialogStartOption.ID;
            comboPanelDirection.LabelTranslationKey = Translations.PositionDialogDirection.ID;
            buttonHelp.TranslationKey = Translations.PositionDetailsHelp.ID;

            // Every panel is bound to a field of the same temporary entry, not to a row of the
            // position list; rows reach the panels only through the copies in JumpToPosition and
            // CommitItemChanges.
            valuePanelPosition.ValueVar = Params.Runtime.Plugin.Configuration.PositionDetailsData.PositionDetailsEntry.Position.FullName;
            valuePanelComment.ValueVar = Params.Runtime.Plugin.Configuration.PositionDetailsData.PositionDetailsEntry.Comment.FullName;
            valuePanelStartDelay.ValueVar = Params.Runtime.Plugin.Configuration.PositionDetailsData.PositionDetailsEntry.StartDelay.FullName;
            valuePanelTorqueLimitation.ValueVar = Params.Runtime.Plugin.Configuration.PositionDetailsData.PositionDetailsEntry.TorqueLimitation.FullName;
            valuePanelTorqueFeedForward.ValueVar = Params.Runtime.Plugin.Configuration.PositionDetailsData.PositionDetailsEntry.TorqueFeedForward.FullName;
            valuePanelRemainingDistance.ValueVar = Params.Runtime.Plugin.Configuration.PositionDetailsData.PositionDetailsEntry.RemainingDistance.FullName;
            valuePanelSmoothing.ValueVar = Params.Runtime.Plugin.Configuration.PositionDetailsData.PositionDetailsEntry.Smoothing.DisplayValue.FullName;
            valuePanelDeceleration.ValueVar = Params.Runtime.Plugin.Configuration.PositionDetailsData.PositionDetailsEntry.Deceleration.FullName;
            valuePanelAcceleration.ValueVar = Params.Runtime.Plugin.Configuration.PositionDetailsData.PositionDetailsEntry.Acceleration.FullName;
            valuePanelEndVelocity.ValueVar = Params.Runtime.Plugin.Configuration.PositionDetailsData.PositionDetailsEntry.EndVelocity.FullName;
            valuePanelVelocity.ValueVar = Params.Runtime.Plugin.Configuration.PositionDetailsData.PositionDetailsEntry.Velocity.FullName;
            checkBoxIgnoreStopCheck.CheckedVar = Params.Runtime.Plugin.Configuration.PositionDetailsData.PositionDetailsEntry.IgnoreStop.FullName;
            comboPanelSequenceControl.ValueVar = Params.Runtime.Plugin.Configuration.PositionDetailsData.PositionDetailsEntry.SequenceControl.FullName;
            valuePanelNext2.ValueVar = Params.Runtime.Plugin.Configuration.PositionDetailsData.PositionDetailsEntry.Next2.FullName;
            valuePanelNext1.ValueVar = Params.Runtime.Plugin.Configuration.PositionDetailsData.PositionDetailsEntry.Next1.FullName;
            comboPanelSynchronizationMode.ValueVar = Params.Runtime.Plugin.Configuration.PositionDetailsData.PositionDetailsEntry.SynchronizationMode.FullName;
            valuePanelJerk.ValueVar = Params.Runtime.Plugin.Configuration.PositionDetailsData.PositionDetailsEntry.Smoothing.Jerkfree.FullName;
            comboPanelStartOption.ValueVar = Params.Runtime.Plugin.Configuration.PositionDetailsData.PositionDetailsEntry.StartOption.FullName;
            comboPanelDirection.ValueVar = Params.Runtime.Plugin.Configuration.PositionDetailsData.PositionDetailsEntry.RotatingDirection.FullName;
            
            valuePanelPosition.UnitType = @"Position"; // Initialized to mm unit
            valuePanelStartDelay.UnitType = @"Time";
            valuePanelTorqueLimitation.UnitType = @"Percent";
            valuePanelTorqueFeedForward.UnitType = @"TorqueFeedForward";
            valuePanelRemainingDistance.UnitType = @"Position";
            valuePanelSmoothing.UnitType = @"Percent";
            valuePanelDeceleration.UnitType = @"Acceleration";
            valuePanelAcceleration.UnitType = @"Acceleration";
            valuePanelEndVelocity.UnitType = @"Velocity";
            valuePanelVelocity.UnitType = @"Velocity";
            valuePanelJerk.UnitType = @"TimeMilliSeconds";

            // Read once here and used only for the remaining distance maximum;
            // UpdatePositionLimits reads the same flag again on every call.
            bool cmmpAsHasInfinityAxis = Params.CmmpAs.Configuration.Axis.IsUnlimited.Value;
            valuePanelPosition.DisplayMode = DisplayMode.UnitOnly;
            // Called after DisplayMode is set but before any mode change can arrive, so the
            // position panel starts with limits that match the entry's current mode.
            UpdatePositionLimits();
            valuePanelVelocity.DisplayMode = DisplayMode.UnitOnly;
            // Velocity range runs from the application minimum up to the axis's positive velocity
            // limit, not the application maximum.
            valuePanelVelocity.MinValueVar = Params.Limits.Application.Velocity.Minimum.FullName;
            valuePanelVelocity.MaxValueVar = Params.CmmpAs.Axis.LimitSettings.GeneralLimitations.VelocityPositive.FullName;

            valuePanelAcceleration.DisplayMode = DisplayMode.UnitOnly;
            valuePanelAcceleration.MinValueVar = Params.Limits.Application.Acceleration.Minimum.FullName;
            valuePanelAcceleration.MaxValueVar = Params.Limits.Application.Acceleration.Maximum.FullName;

            valuePanelDeceleration.DisplayMode = DisplayMode.UnitOnly;
            // Deceleration uses the same limit variables as acceleration.
            valuePanelDeceleration.MinValueVar = Params.Limits.Application.Acceleration.Minimum.FullName;
            valuePanelDeceleration.MaxValueVar = Params.Limits.Application.Acceleration.Maximum.FullName;

            valuePanelSmoothing.DisplayMode = DisplayMode.UnitOnly;
            valuePanelSmoothing.MinValue = 0;
            valuePanelSmoothing.MaxValue = 100;

            valuePanelRemainingDistance.DisplayMode = DisplayMode.UnitOnly;
            valuePanelRemainingDistance.MinValue = 0;
            /*
               Max Wert für Restweg ist nun
               wenn infinity->HW-Limit
               sonst -> historische Berechnung
            */
            if (cmmpAsHasInfinityAxis)
                valuePanelRemainingDistance.MaxValue = Params.Limits.Technical.PositionUnsigned.Maximum.Value;
            else
            valuePanelRemainingDistance.MaxValue = Math.Min(Params.CmmpAs.Configuration.Axis.WorkingStroke.Value, Params.Limits.Technical.PositionUnsigned.Maximum.Value);

            // Ranges set through MinValueVar and MaxValueVar name variables and so track them;
            // ranges set through MinValue and MaxValue are fixed numbers taken once here.
            valuePanelTorqueFeedForward.DisplayMode= DisplayMode.UnitOnly;
            valuePanelTorqueFeedForward.MinValueVar = Params.Limits.Application.TorqueFeedForward.Minimum.FullName;
            valuePanelTorqueFeedForward.MaxValueVar = Params.Limits.Application.TorqueFeedForward.Maximum.FullName;

            valuePanelTorqueLimitation.DisplayMode= DisplayMode.UnitOnly;
            // Torque limitation has a fixed lower bound of 0 but a variable upper bound.
            valuePanelTorqueLimitation.MinValue = 0;
            valuePanelTorqueLimitation.MaxValueVar = Params.Limits.Application.Torque.Maximum.FullName;

            valuePanelStartDelay.DisplayMode = DisplayMode.UnitOnly;
            valuePanelStartDelay.MinValue = 0;
            // Start delay is capped at the fixed value 25000 in the panel's Time unit.
            valuePanelStartDelay.MaxValue = 25000;
            // Tells the base which variable holds the entry's position type.
            PositionTypeValueVar = Params.Runtime.Plugin.Configuration.PositionDetailsData.PositionDetailsEntry.Mode.FullName;

            // The array size 18 must equal the number of initializers or the code does not
            // compile; adding or removing an entry field means changing both.
            DisplayedVariables = new string[18]{
                Params.Runtime.Plugin.Configuration.PositionDetailsData.PositionDetailsEntry.Mode.FullName,
                Params.Runtime.Plugin.Configuration.PositionDetailsData.PositionDetailsEntry.Position.FullName,
                Params.Runtime.Plugin.Configuration.PositionDetailsData.PositionDetailsEntry.Velocity.FullName,
                Params.Runtime.Plugin.Configuration.PositionDetailsData.PositionDetailsEntry.EndVelocity.FullName,
                Params.Runtime.Plugin.Configuration.PositionDetailsData.PositionDetailsEntry.Acceleration.FullName,
                Params.Runtime.Plugin.Configuration.PositionDetailsData.PositionDetailsEntry.Deceleration.FullName,
                Params.Runtime.Plugin.Configuration.PositionDetailsData.PositionDetailsEntry.Smoothing.DisplayValue.FullName,
                Params.Runtime.Plugin.Configuration.PositionDetailsData.PositionDetailsEntry.StartOption.FullName,
                Params.Runtime.Plugin.Configuration.PositionDetailsData.PositionDetailsEntry.SequenceControl.FullName,
                Params.Runtime.Plugin.Configuration.PositionDetailsData.PositionDetailsEntry.Next1.FullName,
                Params.Runtime.Plugin.Configuration.PositionDetailsData.PositionDetailsEntry.Next2.FullName,
                Params.Runtime.Plugin.Configuration.PositionDetailsData.PositionDetailsEntry.IgnoreStop.FullName,
                Params.Runtime.Plugin.Configuration.PositionDetailsData.PositionDetailsEntry.RemainingDistance.FullName,
                Params.Runtime.Plugin.Configuration.PositionDetailsData.PositionDetailsEntry.TorqueFeedForward.FullName,
                Params.Runtime.Plugin.Configuration.PositionDetailsData.PositionDetailsEntry.TorqueLimitation.FullName,
                Params.Runtime.Plugin.Configuration.PositionDetailsData.PositionDetailsEntry.StartDelay.FullName,
                Params.Runtime.Plugin.Configuration.PositionDetailsData.PositionDetailsEntry.SynchronizationMode.FullName,
                Params.Runtime.Plugin.Configuration.PositionDetailsData.PositionDetailsEntry.Comment.FullName};

            // Fixed position item at first position (so that the new position list offset is only 1-based)
            PositionListVariableName = Params.CmmpAs.Controller.PositionTable.PositionList.GetVar().FullName;
            // The base works with a 1-based index while callers pass a 0-based row;
            // CommitItemChanges subtracts the 1 again, so row 0 becomes index 1 here and maps back
            // to list element 0.
            ActualPositionTableIndex = index + 1;
            // The update calls below run after all bindings are in place, and UpdateControls runs
            // last so the fonts reflect the entry's default mask.
            PositionAndSizeButtons();
            UpdateDirection();
            UpdateSequenceGroup();
            UpdateControls();
        }

        #endregion

        #region protected properties

        /// <summary>
        /// The translation items
        /// </summary>
        protected CMMPASTranslationTable Translations
        {
            // Casts the provider's translation table; the cast throws if the provider supplies a
            // table of a different type.
            get
            {
                return (CMMPASTranslationTable)ServiceProvider.TransTable;
            }
        }

        /// <summary>
        /// The variables
        /// </summary>
        protected ICMMPASVarsT Params
        {
            // Casts the provider's global variables to the CMMP-AS variable interface; the cast
            // throws if the provider holds another type.
            get
            {
                return (ICMMPASVarsT)ServiceProvider.GlobalVariables;
            }
        }

        #endregion

        #region private method initialize component

        /// <summary>
        /// Initialize component method not comparable to initialize component methods of "normal" dialogs!
        /// this dialog is a base dialog which gets extended in the Editor. So it's located under the PlugInImplementation
        /// folder
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.valuePanelPosition = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.valuePanelComment = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.valuePanelStartDelay = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.valuePanelTorqueLimitation = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.valuePanelTorqueFeedForward = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.valuePanelRemainingDistance = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.valuePanelSmoothing = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.valuePanelDeceleration = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.valuePanelAcceleration = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.valuePanelEndVelocity = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.valuePanelVelocity = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.groupBoxSequence = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
            this.checkBoxIgnoreStopCheck = new Zallevia.EditorSDK.Forms.CheckBox();
            this.comboPanelSequenceControl = new Zallevia.EditorSDK.Forms.ComboPanel();
            this.valuePanelNext2 = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.valuePanelNext1 = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.comboPanelSynchronizationMode = new Zallevia.EditorSDK.Forms.ComboPanel();
            this.groupBoxDefault = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
            this.buttonEdit = new Zallevia.EditorSDK.Forms.Button();
            this.buttonSet = new Zallevia.EditorSDK.Forms.Button();
            this.comboPanelStartOption = new Zallevia.EditorSDK.Forms.ComboPanel();
            this.valuePanelJerk = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.labelPositionType = new Zallevia.EditorSDK.Forms.Label();
            this.buttonHelp = new Zallevia.EditorSDK.Forms.Button();
            this.comboPanelDirection = new Zallevia.EditorSDK.Forms.ComboPanel();
            this.groupBoxSequence.SuspendLayout();
            this.groupBoxDefault.SuspendLayout();
            this.SuspendLayout();
            // 
            // valuePanelPosition
            // 
            this.valuePanelPosition.Command = null;
            this.valuePanelPosition.LabelText = "valuePanelPosition";
            this.valuePanelPosition.LabelWidth = 144;
            this.valuePanelPosition.LinkedVar = null;
            this.valuePanelPosition.Location = new System.Drawing.Point(16, 64);
            this.valuePanelPosition.MaxValue = 0;
            this.valuePanelPosition.MinValue = 0;
            this.valuePanelPosition.Name = "valuePanelPosition";
            this.valuePanelPosition.Size = new System.Drawing.Size(448, 20);
            this.valuePanelPosition.TabIndex = 5;
            this.valuePanelPosition.UnitWidth = 222;
            this.valuePanelPosition.ValueText = "";
            // 
            // valuePanelComment
            // 
            this.valuePanelComment.Command = null;
            this.valuePanelComment.LabelText = "valuePanelComment";
            this.valuePanelComment.LabelWidth = 144;
            this.valuePanelComment.LinkedVar = null;
            this.valuePanelComment.Location = new System.Drawing.Point(16, 528);
            this.valuePanelComment.MaxValue = 0;
            this.valuePanelComment.MinValue = 0;
            this.valuePanelComment.Name = "valuePanelComment";
            this.valuePanelComment.ShowUnit = false;
            this.valuePanelComment.Size = new System.Drawing.Size(448, 20);
            this.valuePanelComment.TabIndex = 19;
            this.valuePanelComment.UnitWidth = 40;
            this.valuePanelComment.ValueText = "";
            this.valuePanelComment.ValueTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.valuePanelComment.ValueTranslate = false;
            // 
            // valuePanelStartDelay
            // 
            this.valuePanelStartDelay.Command = null;
            this.valuePanelStartDelay.LabelText = "valuePanelStartDelay";
            this.valuePanelStartDelay.LabelWidth = 144;
            this.valuePanelStartDelay.LinkedVar = null;
            this.valuePanelStartDelay.Location = new System.Drawing.Point(16, 504);
            this.valuePanelStartDelay.MaxValue = 0;
            this.valuePanelStartDelay.MinValue = 0;
            this.valuePanelStartDelay.Name = "valuePanelStartDelay";
            this.valuePanelStartDelay.Size = new System.Drawing.Size(448, 20);
            this.valuePanelStartDelay.TabIndex = 18;
            this.valuePanelStartDelay.UnitWidth = 222;
            this.valuePanelStartDelay.ValueText = "";
            this.valuePanelStartDelay.ValueChanged += new Zallevia.EditorSDK.Forms.DataViewEventHandler(this.vpStartDelay_ValueChanged);
            this.valuePanelStartDelay.Validating += new System.ComponentModel.CancelEventHandler(this.valuePanel_Validating);
            // 
            // valuePanelTorqueLimitation
            // 
            this.valuePanelTorqueLimitation.Command = null;
            this.valuePanelTorqueLimitation.LabelText = "valuePanelTorqueLimitation";
            this.valuePanelTorqueLimitation.LabelWidth = 144;
            this.valuePanelTorqueLimitation.LinkedVar = null;
            this.valuePanelTorqueLimitation.Location = new System.Drawing.Point(16, 480);
            this.valuePanelTorqueLimitation.MaxValue = 0;
            this.valuePanelTorqueLimitation.MinValue = 0;
            this.valuePanelTorqueLimitation.Name = "valuePanelTorqueLimitation";
            this.valuePanelTorqueLimitation.Size = new System.Drawing.Size(448, 20);
            this.valuePanelTorqueLimitation.TabIndex = 17;
            this.valuePanelTorqueLimitation.UnitWidth = 222;
            this.valuePanelTorqueLimitation.ValueText = "";
            this.valuePanelTorqueLimitation.ValueChanged += new Zallevia.EditorSDK.Forms.DataViewEventHandler(this.vpTorqueLimitation_ValueChanged);
            this.valuePanelTorqueLimitation.Validating += new System.ComponentModel.CancelEventHandler(this.valuePanel_Validating);
            this.valuePanelTorqueLimitation.Validated += new System.EventHandler(this.valuePanelTorqueLimitation_Validated);
            // 
            // valuePanelTorqueFeedForward
            // 
            this.valuePanelTorqueFeedForward.Command = null;
            this.valuePanelTorqueFeedForward.LabelText = "valuePanelTorqueFeedForward";
            this.valuePanelTorqueFeedForward.LabelWidth = 144;
            this.valuePanelTorqueFeedForward.LinkedVar = null;
            this.valuePanelTorqueFeedForward.Location = new System.Drawing.Point(16, 456);
            this.valuePanelTorqueFeedForward.MaxValue = 0;
            this.valuePanelTorqueFeedForward.MinValue = 0;
            this.valuePanelTorqueFeedForward.Name = "valuePanelTorqueFeedForward";
            this.valuePanelTorqueFeedForward.Size = new System.Drawing.Size(448, 20);
            this.valuePanelTorqueFeedForward.TabIndex = 16;
            this.valuePanelTorqueFeedForward.UnitWidth = 222;
            this.valuePanelTorqueFeedForward.ValueText = "";
            this.valuePanelTorqueFeedForward.ValueChanged += new Zallevia.EditorSDK.Forms.DataViewEventHandler(this.vpTorqueFeedForward_ValueChanged);
            this.valuePanelTorqueFeedForward.Validating += new System.ComponentModel.CancelEventHandler(this.valuePanel_Validating);
            // 
            // valuePanelRemainingDistance
            // 
            this.valuePanelRemainingDistance.Command = null;
            this.valuePanelRemainingDistance.LabelText = "valuePanelRemainingDistance";
            this.valuePanelRemainingDistance.LabelWidth = 144;
            this.valuePanelRemainingDistance.LinkedVar = null;
            this.valuePanelRemainingDistance.Location = new System.Drawing.Point(16, 432);
            this.valuePanelRemainingDistance.MaxValue = 0;
            this.valuePanelRemainingDistance.MinValue = 0;
            this.valuePanelRemainingDistance.Name = "valuePanelRemainingDistance";
            this.valuePanelRemainingDistance.Size = new System.Drawing.Size(448, 20);
            this.valuePanelRemainingDistance.TabIndex = 15;
            this.valuePanelRemainingDistance.UnitWidth = 222;
            this.valuePanelRemainingDistance.ValueText = "";
            this.valuePanelRemainingDistance.ValueChanged += new Zallevia.EditorSDK.Forms.DataViewEventHandler(this.vpRemainingDistance_ValueChanged);
            this.valuePanelRemainingDistance.Validating += new System.ComponentModel.CancelEventHandler(this.valuePanel_Validating);
            // 
            // valuePanelSmoothing
            // 
            this.valuePanelSmoothing.Command = null;
            this.valuePanelSmoothing.LabelText = "valuePanelSmoothing";
            this.valuePanelSmoothing.LabelWidth = 144;
            this.valuePanelSmoothing.LinkedVar = null;
            this.valuePanelSmoothing.Location = new System.Drawing.Point(16, 160);
            this.valuePanelSmoothing.MaxValue = 0;
            this.valuePanelSmoothing.MinValue = 0;
            this.valuePanelSmoothing.Name = "valuePanelSmoothing";
            this.valuePanelSmoothing.Size = new System.Drawing.Size(448, 20);
            this.valuePanelSmoothing.TabIndex = 9;
            this.valuePanelSmoothing.UnitWidth = 222;
            this.valuePanelSmoothing.ValueText = "";
            this.valuePanelSmoothing.ValueChanged += new Zallevia.EditorSDK.Forms.DataViewEventHandler(this.vpSmoothing_ValueChanged);
            this.valuePanelSmoothing.Validating += new System.ComponentModel.CancelEventHandler(this.valuePanel_Validating);
            // 
            // valuePanelDeceleration
            // 
            this.valuePanelDeceleration.Command = null;
            this.valuePanelDeceleration.LabelText = "valuePanelDeceleration";
            this.valuePanelDeceleration.LabelWidth = 144;
            this.valuePanelDeceleration.LinkedVar = null;
            this.valuePanelDeceleration.Location = new System.Drawing.Point(16, 136);
            this.valuePanelDeceleration.MaxValue = 0;
            this.valuePanelDeceleration.MinValue = 0;
            this.valuePanelDeceleration.Name = "valuePanelDeceleration";
            this.valuePanelDeceleration.Size = new System.Drawing.Size(448, 20);
            this.valuePanelDeceleration.TabIndex = 8;
            this.valuePanelDeceleration.UnitWidth = 222;
            this.valuePanelDeceleration.ValueText = "";
            this.valuePanelDeceleration.ValueChanged += new Zallevia.EditorSDK.Forms.DataViewEventHandler(this.vpDeceleration_ValueChanged);
            this.valuePanelDeceleration.Validating += new System.ComponentModel.CancelEventHandler(this.valuePanel_Validating);
            // 
            // valuePanelAcceleration
            // 
            this.valuePanelAcceleration.Command = null;
            this.valuePanelAcceleration.LabelText = "valuePanelAcceleration";
            this.valuePanelAcceleration.LabelWidth = 144;
            this.valuePanelAcceleration.LinkedVar = null;
            this.valuePanelAcceleration.Location = new System.Drawing.Point(16, 112);
            this.valuePanelAcceleration.MaxValue = 0;
            this.valuePanelAcceleration.MinValue = 0;
            this.valuePanelAcceleration.Name = "valuePanelAcceleration";
            this.valuePanelAcceleration.Size = new System.Drawing.Size(448, 20);
            this.valuePanelAcceleration.TabIndex = 7;
            this.valuePanelAcceleration.UnitWidth = 222;
            this.valuePanelAcceleration.ValueText = "";
            this.valuePanelAcceleration.ValueChanged += new Zallevia.EditorSDK.Forms.DataViewEventHandler(this.vpAcceleration_ValueChanged);
            this.valuePanelAcceleration.Validating += new System.ComponentModel.CancelEventHandler(this.valuePanel_Validating);
            // 
            // valuePanelEndVelocity
            // 
            this.valuePanelEndVelocity.Command = null;
            this.valuePanelEndVelocity.LabelText = "valuePanelEndVelocity";
            this.valuePanelEndVelocity.LabelWidth = 144;
            this.valuePanelEndVelocity.LinkedVar = null;
            this.valuePanelEndVelocity.Location = new System.Drawing.Point(8, 88);
            this.valuePanelEndVelocity.MaxValue = 0;
            this.valuePanelEndVelocity.MinValue = 0;
            this.valuePanelEndVelocity.Name = "valuePanelEndVelocity";
            this.valuePanelEndVelocity.Size = new System.Drawing.Size(296, 20);
            this.valuePanelEndVelocity.TabIndex = 3;
            this.valuePanelEndVelocity.UnitWidth = 70;
            this.valuePanelEndVelocity.ValueText = "";
            this.valuePanelEndVelocity.ValueChanged += new Zallevia.EditorSDK.Forms.DataViewEventHandler(this.vpEndVelocity_ValueChanged);
            this.valuePanelEndVelocity.Validating += new System.ComponentModel.CancelEventHandler(this.valuePanel_Validating);
            // 
            // valuePanelVelocity
            // 
            this.valuePanelVelocity.Command = null;
            this.valuePanelVelocity.LabelText = "valuePanelVelocity";
            this.valuePanelVelocity.LabelWidth = 144;
            this.valuePanelVelocity.LinkedVar = null;
            this.valuePanelVelocity.Location = new System.Drawing.Point(16, 88);
            this.valuePanelVelocity.MaxValue = 0;
            this.valuePanelVelocity.MinValue = 0;
            this.valuePanelVelocity.Name = "valuePanelVelocity";
            this.valuePanelVelocity.Size = new System.Drawing.Size(448, 20);
            this.valuePanelVelocity.TabIndex = 6;
            this.valuePanelVelocity.UnitWidth = 222;
            this.valuePanelVelocity.ValueText = "";
            this.valuePanelVelocity.ValueChanged += new Zallevia.EditorSDK.Forms.DataViewEventHandler(this.vpVelocity_ValueChanged);
            this.valuePanelVelocity.Validating += new System.ComponentModel.CancelEventHandler(this.valuePanel_Validating);
            // 
            // groupBoxSequence
            // 
            this.groupBoxSequence.ComponentsEnabled = true;
            this.groupBoxSequence.Controls.Add(this.checkBoxIgnoreStopCheck);
            this.groupBoxSequence.Controls.Add(this.comboPanelSequenceControl);
            this.groupBoxSequence.Controls.Add(this.valuePanelNext2);
            this.groupBoxSequence.Controls.Add(this.valuePanelNext1);
            this.groupBoxSequence.Controls.Add(this.valuePanelEndVelocity);
            this.groupBoxSequence.Controls.Add(this.comboPanelSynchronizationMode);
            this.groupBoxSequence.Location = new System.Drawing.Point(8, 256);
            this.groupBoxSequence.Name = "groupBoxSequence";
            this.groupBoxSequence.Size = new System.Drawing.Size(312, 168);
            this.groupBoxSequence.TabIndex = 12;
            this.groupBoxSequence.TabStop = false;
            this.groupBoxSequence.Text = "groupBoxSequence";
            this.groupBoxSequence.TranslationKey = null;
            // 
            // checkBoxIgnoreStopCheck
            // 
            this.checkBoxIgnoreStopCheck.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBoxIgnoreStopCheck.CheckedVarLink = null;
            this.checkBoxIgnoreStopCheck.Location = new System.Drawing.Point(8, 112);
            this.checkBoxIgnoreStopCheck.Name = "checkBoxIgnoreStopCheck";
            this.checkBoxIgnoreStopCheck.Size = new System.Drawing.Size(160, 24);
            this.checkBoxIgnoreStopCheck.TabIndex = 4;
            this.checkBoxIgnoreStopCheck.Text = "checkBoxIgnoreStopCheck";
            // 
            // comboPanelSequenceControl
            // 
            this.comboPanelSequenceControl.ComboBoxFilter = null;
            this.comboPanelSequenceControl.Command = null;
            this.comboPanelSequenceControl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboPanelSequenceControl.LabelText = "comboPanelSequenceControl";
            this.comboPanelSequenceControl.LabelWidth = 144;
            this.comboPanelSequenceControl.LinkedVar = null;
            this.comboPanelSequenceControl.Location = new System.Drawing.Point(8, 16);
            this.comboPanelSequenceControl.Name = "comboPanelSequenceControl";
            this.comboPanelSequenceControl.SelectedIndex = -1;
            this.comboPanelSequenceControl.SelectedItem = null;
            this.comboPanelSequenceControl.SelectedValue = null;
            this.comboPanelSequenceControl.Size = new System.Drawing.Size(280, 24);
            this.comboPanelSequenceControl.TabIndex = 0;
            // 
            // valuePanelNext2
            // 
            this.valuePanelNext2.Command = null;
            this.valuePanelNext2.LabelText = "valuePanelNext2";
            this.valuePanelNext2.LabelWidth = 144;
            this.valuePanelNext2.LinkedVar = null;
            this.valuePanelNext2.Location = new System.Drawing.Point(8, 64);
            this.valuePanelNext2.MaxValue = 0;
            this.valuePanelNext2.MinValue = 0;
            this.valuePanelNext2.Name = "valuePanelNext2";
            this.valuePanelNext2.Size = new System.Drawing.Size(296, 20);
            this.valuePanelNext2.TabIndex = 2;
            this.valuePanelNext2.UnitWidth = 70;
            this.valuePanelNext2.ValueText = "";
            // 
            // valuePanelNext1
            // 
            this.valuePanelNext1.Command = null;
            this.valuePanelNext1.LabelText = "valuePanelNext1";
            this.valuePanelNext1.LabelWidth = 144;
            this.valuePanelNext1.LinkedVar = null;
            this.valuePanelNext1.Location = new System.Drawing.Point(8, 40);
            this.valuePanelNext1.MaxValue = 0;
            this.valuePanelNext1.MinValue = 0;
            this.valuePanelNext1.Name = "valuePanelNext1";
            this.valuePanelNext1.Size = new System.Drawing.Size(296, 20);
            this.valuePanelNext1.TabIndex = 1;
            this.valuePanelNext1.UnitWidth = 70;
            this.valuePanelNext1.ValueText = "";
            // 
            // comboPanelSynchronizationMode
            // 
            this.comboPanelSynchronizationMode.ComboBoxFilter = null;
            this.comboPanelSynchronizationMode.Command = null;
            this.comboPanelSynchronizationMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboPanelSynchronizationMode.LabelText = "comboPanelSynchronizationMode";
            this.comboPanelSynchronizationMode.LabelWidth = 144;
            this.comboPanelSynchronizationMode.LinkedVar = null;
            this.comboPanelSynchronizationMode.Location = new System.Drawing.Point(8, 136);
            this.comboPanelSynchronizationMode.Name = "comboPanelSynchronizationMode";
            this.comboPanelSynchronizationMode.SelectedIndex = -1;
            this.comboPanelSynchronizationMode.SelectedItem = null;
            this.comboPanelSynchronizationMode.SelectedValue = null;
            this.comboPanelSynchronizationMode.Size = new System.Drawing.Size(280, 24);
            this.comboPanelSynchronizationMode.TabIndex = 14;
            // 
            // groupBoxDefault
            // 
            this.groupBoxDefault.ComponentsEnabled = true;
            this.groupBoxDefault.Controls.Add(this.buttonEdit);
            this.groupBoxDefault.Controls.Add(this.buttonSet);
            this.groupBoxDefault.Location = new System.Drawing.Point(336, 256);
            this.groupBoxDefault.Name = "groupBoxDefault";
            this.groupBoxDefault.Size = new System.Drawing.Size(128, 144);
            this.groupBoxDefault.TabIndex = 13;
            this.groupBoxDefault.TabStop = false;
            this.groupBoxDefault.Text = "groupBoxDefault";
            this.groupBoxDefault.TranslationKey = null;
            // 
            // buttonEdit
            // 
            this.buttonEdit.Command = null;
            this.buttonEdit.Location = new System.Drawing.Point(8, 56);
            this.buttonEdit.MouseDownCommand = null;
            this.buttonEdit.MouseUpCommand = null;
            this.buttonEdit.Name = "buttonEdit";
            this.buttonEdit.Size = new System.Drawing.Size(112, 23);
            this.buttonEdit.TabIndex = 1;
            this.buttonEdit.Text = "buttonEdit";
            this.buttonEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // buttonSet
            // 
            this.buttonSet.Command = null;
            this.buttonSet.Location = new System.Drawing.Point(8, 24);
            this.buttonSet.MouseDownCommand = null;
            this.buttonSet.MouseUpCommand = null;
            this.buttonSet.Name = "buttonSet";
            this.buttonSet.Size = new System.Drawing.Size(112, 24);
            this.buttonSet.TabIndex = 0;
            this.buttonSet.Text = "buttonSet";
            this.buttonSet.Click += new System.EventHandler(this.btnSet_Click);
            // 
            // comboPanelStartOption
            // 
            this.comboPanelStartOption.ComboBoxFilter = null;
            this.comboPanelStartOption.Command = null;
            this.comboPanelStartOption.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboPanelStartOption.LabelText = "comboPanelStartOption";
            this.comboPanelStartOption.LabelWidth = 144;
            this.comboPanelStartOption.LinkedVar = null;
            this.comboPanelStartOption.Location = new System.Drawing.Point(16, 208);
            this.comboPanelStartOption.Name = "comboPanelStartOption";
            this.comboPanelStartOption.SelectedIndex = -1;
            this.comboPanelStartOption.SelectedItem = null;
            this.comboPanelStartOption.SelectedValue = null;
            this.comboPanelStartOption.Size = new System.Drawing.Size(280, 24);
            this.comboPanelStartOption.TabIndex = 11;
            // 
            // valuePanelJerk
            // 
            this.valuePanelJerk.Command = null;
            this.valuePanelJerk.Editable = false;
            this.valuePanelJerk.LabelText = "valuePanelJerk";
            this.valuePanelJerk.LabelWidth = 144;
            this.valuePanelJerk.LinkedVar = null;
            this.valuePanelJerk.Location = new System.Drawing.Point(16, 184);
            this.valuePanelJerk.MaxValue = 0;
            this.valuePanelJerk.MinValue = 0;
            this.valuePanelJerk.Name = "valuePanelJerk";
            this.valuePanelJerk.Size = new System.Drawing.Size(448, 20);
            this.valuePanelJerk.TabIndex = 10;
            this.valuePanelJerk.TabStop = false;
            this.valuePanelJerk.UnitWidth = 222;
            this.valuePanelJerk.ValueBackColor = System.Drawing.SystemColors.Control;
            this.valuePanelJerk.ValueText = "";
            // 
            // labelPositionType
            // 
            this.labelPositionType.Location = new System.Drawing.Point(248, 45);
            this.labelPositionType.Name = "labelPositionType";
            this.labelPositionType.Size = new System.Drawing.Size(216, 16);
            this.labelPositionType.TabIndex = 23;
            this.labelPositionType.Text = "labelPositionType";
            this.labelPositionType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelPositionType.TextVarLink = null;
            // 
            // buttonHelp
            // 
            this.buttonHelp.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.buttonHelp.Command = null;
            this.buttonHelp.Location = new System.Drawing.Point(8, 562);
            this.buttonHelp.MouseDownCommand = null;
            this.buttonHelp.MouseUpCommand = null;
            this.buttonHelp.Name = "buttonHelp";
            this.buttonHelp.Size = new System.Drawing.Size(75, 25);
            this.buttonHelp.TabIndex = 24;
            this.buttonHelp.Text = "buttonHelp";
            this.buttonHelp.Click += new System.EventHandler(this.buttonHelp_Click);
            // 
            // comboPanelDirection
            // 
            this.comboPanelDirection.ComboBoxFilter = null;
            this.comboPanelDirection.Command = null;
            this.comboPanelDirection.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboPanelDirection.LabelText = "comboPanelDirection";
            this.comboPanelDirection.LabelWidth = 144;
            this.comboPanelDirection.LinkedVar = null;
            this.comboPanelDirection.Location = new System.Drawing.Point(16, 232);
            this.comboPanelDirection.Name = "comboPanelDirection";
            this.comboPanelDirection.SelectedIndex = -1;
            this.comboPanelDirection.SelectedItem = null;
            this.comboPanelDirection.SelectedValue = null;
            this.comboPanelDirection.Size = new System.Drawing.Size(280, 24);
            this.comboPanelDirection.TabIndex = 25;
            // 
            // PositionListEntryDialog
            // 
            this.ClientSize = new System.Drawing.Size(474, 596);
            this.ControlBox = false;
            this.Controls.Add(this.comboPanelDirection);
            this.Controls.Add(this.buttonHelp);
            this.Controls.Add(this.valuePanelJerk);
            this.Controls.Add(this.comboPanelStartOption);
            this.Controls.Add(this.groupBoxDefault);
            this.Controls.Add(this.groupBoxSequence);
            this.Controls.Add(this.valuePanelVelocity);
            this.Controls.Add(this.valuePanelAcceleration);
            this.Controls.Add(this.valuePanelDeceleration);
            this.Controls.Add(this.valuePanelSmoothing);
            this.Controls.Add(this.valuePanelRemainingDistance);
            this.Controls.Add(this.valuePanelTorqueFeedForward);
            this.Controls.Add(this.valuePanelTorqueLimitation);
            this.Controls.Add(this.valuePanelStartDelay);
            this.Controls.Add(this.valuePanelComment);
            this.Controls.Add(this.valuePanelPosition);
            this.Controls.Add(this.labelPositionType);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.GotoButtonVisible = true;
            this.Name = "PositionListEntryDialog";
            this.ShowInTaskbar = false;
            this.Closing += new System.ComponentModel.CancelEventHandler(this.PositionListEntryDialog_Closing);
            this.Controls.SetChildIndex(this.labelPositionType, 0);
            this.Controls.SetChildIndex(this.valuePanelPosition, 0);
            this.Controls.SetChildIndex(this.valuePanelComment, 0);
            this.Controls.SetChildIndex(this.valuePanelStartDelay, 0);
            this.Controls.SetChildIndex(this.valuePanelTorqueLimitation, 0);
            this.Controls.SetChildIndex(this.valuePanelTorqueFeedForward, 0);
            this.Controls.SetChildIndex(this.valuePanelRemainingDistance, 0);
            this.Controls.SetChildIndex(this.valuePanelSmoothing, 0);
            this.Controls.SetChildIndex(this.valuePanelDeceleration, 0);
            this.Controls.SetChildIndex(this.valuePanelAcceleration, 0);
            this.Controls.SetChildIndex(this.valuePanelVelocity, 0);
            this.Controls.SetChildIndex(this.groupBoxSequence, 0);
            this.Controls.SetChildIndex(this.groupBoxDefault, 0);
            this.Controls.SetChildIndex(this.comboPanelStartOption, 0);
            this.Controls.SetChildIndex(this.valuePanelJerk, 0);
            this.Controls.SetChildIndex(this.buttonHelp, 0);
            this.Controls.SetChildIndex(this.comboPanelDirection, 0);
            this.groupBoxSequence.ResumeLayout(false);
            this.groupBoxDefault.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        #region protected methods

        /// <summary>
        /// Is called when ever a reference drive command is needed
        /// </summary>
        protected override void StopPositioning()
        {
            // Sends the stop command only while the device reports positioning, so calling this
            // from every button and from closing is harmless when nothing is moving.
            if (Params.Runtime.Device.State.Mode.Positioning.Value)
            {
                ServiceProvider.SendCommand("StopCommand", new CommandEventArgs(null)); // Stop action
            }
        }

        /// <summary>
        /// Is called when ever the go to button was pressed (if this button is edited)
        /// </summary>
        protected override void OnGotoButton()
        {
            // The go button stops a running positioning; otherwise it starts one only for a
            // non-empty entry, so an empty entry makes the button do nothing.
            if (Params.Runtime.Device.State.Mode.Positioning.Value)
            {
                StopPositioning(); // Stop the current positioning
            }
            else if (!IsEmptyPositionListEntry())
            {
                // Sends a temporary positioning command with no argument; the target is taken from
                // the device-side data, not passed here.
                ServiceProvider.SendCommand(CmmpAs.Commands.PositioningTemporary, new CommandEventArgs(null));
            }
        }

        /// <summary>
        /// This item moves the list one item further and gets called e.g.
        /// through the base code if the down-key gets pressed.
        /// </summary>
        protected override void NextPositionItem()
        {
            // The setter on the base property handles loading the next row; only the torque colour
            // is refreshed here because it depends on the new text.
            ActualPositionTableIndex++; // send update-index event
            UpdateTorqueLimitColor();
        }

        /// <summary>
        /// This item jumps one entry back and gets called e.g.
        /// throught the base when the top-key gets pressed
        /// </summary>
        protected override void PreviousPositionItem()
        {
            // Mirrors NextPositionItem for the previous row.
            ActualPositionTableIndex--;
            UpdateTorqueLimitColor();
        }



        /// <summary>
        /// Is called by the base to determine whether the data in the current table position is valid
        /// this value is then beeing used to enable/disable the goto button.
        /// </summary>
        /// <returns>True if the data is valid, false otherwise</returns>
        protected override bool IsDataValid()
        {
            // Delegates to CheckIfDataIsValid, which treats an empty entry as valid.
            return this.CheckIfDataIsValid();
        }

        /// <summary>
        /// Is called when the position table gets updated/updateItem gets called and e.g. if the dialog gets closed
        /// This item copies the temporary position details variables to the position list
        /// </summary>
        protected override void CommitItemChanges()
        {
            // Converts the base's 1-based index back to the 0-based list position.
            var index = ActualPositionTableIndex - 1;
            var file = Params.CmmpAs.Controller.PositionTable.PositionList[index].GetVar().FullName;
            // Copies the whole temporary entry onto the list row; the argument order is the
            // reverse of the one used in JumpToPosition.
            CopyVariable(Params.Runtime.Plugin.Configuration.PositionDetailsData.PositionDetailsEntry.GetVar().FullName, file);
            // Marks the row as displayed after the copy, so a row that was empty before becomes
            // non-empty once committed.
            Params.CmmpAs.Controller.PositionTable.PositionList[index].DisplayEnable.Value = true;
        }

        /// <summary>
        /// Is called when the user jumps to a position table entry (with a dialog) 
        /// </summary>
        /// <param name="pos">position</param>
        protected override void JumpToPosition(int pos)
        {
            // Only positions 1 to 255 are loaded; any other value leaves the temporary entry
            // unchanged, though the torque colour is still refreshed below.
            if ((pos > 0) && (pos <= 255))
            {
                int item = pos - 1;

                if (ServiceProvider != null)
                {
                    // Stores the 0-based row, so a requested position 5 is stored as 4 and list
                    // element 4 is copied into the temporary entry.
                    Params.Runtime.Plugin.Configuration.PositionListIndex.Value = item;
                    var file = Params.CmmpAs.Controller.PositionTable.PositionList[item].GetVar().FullName;
                    CopyVariable(file, Params.Runtime.Plugin.Configuration.PositionDetailsData.PositionDetailsEntry.GetVar().FullName);
                }
            }

            UpdateTorqueLimitColor();
        }

        /// <summary>
        /// Is called when ever the apply all edit control gets changed
        /// </summary>
        /// <param name="sourceVariable">Variable which should be applied to all</param>
        protected override void ApplyDefaults(string sourceVariable)
        {
            // Maps the applied variable to a column offset from 1 to 17; any other variable,
            // including the comment, returns without changes.
            int offset;
            if (sourceVariable == Params.Runtime.Plugin.Configuration.PositionDetailsData.PositionDetailsEntry.Mode.FullName)
            {
                offset = 1;
            }
            else if (sourceVariable == Params.Runtime.Plugin.Configuration.PositionDetailsData.PositionDetailsEntry.Position.FullName)
            {
                offset = 2;
            }
            else if (sourceVariable == Params.Runtime.Plugin.Configuration.PositionDetailsData.PositionDetailsEntry.Velocity.FullName)
            {
                offset = 3;
            }
            else if (sourceVariable == Params.Runtime.Plugin.Configuration.PositionDetailsData.PositionDetailsEntry.Acceleration.FullName)
            {
                offset = 4;
            }
            else if (sourceVariable == Params.Runtime.Plugin.Configuration.PositionDetailsData.PositionDetailsEntry.Deceleration.FullName)
            {
                offset = 5;
            }
            else if (sourceVariable == Params.Runtime.Plugin.Configuration.PositionDetailsData.PositionDetailsEntry.Smoothing.DisplayValue.FullName)
            {
                offset = 6;
            }
            else if (sourceVariable == Params.Runtime.Plugin.Configuration.PositionDetailsData.PositionDetailsEntry.StartOption.FullName)
            {
                offset = 7;
            }
            else if (sourceVariable == Params.Runtime.Plugin.Configuration.PositionDetailsData.PositionDetailsEntry.SequenceControl.FullName)
            {
                offset = 8;
            }
            else if (sourceVariable == Params.Runtime.Plugin.Configuration.PositionDetailsData.PositionDetailsEntry.Next1.FullName)
            {
                offset = 9;
            }
            else if (sourceVariable == Params.Runtime.Plugin.Configuration.PositionDetailsData.PositionDetailsEntry.Next2.FullName)
            {
                offset = 10;
            }
            else if (sourceVariable == Params.Runtime.Plugin.Configuration.PositionDetailsData.PositionDetailsEntry.IgnoreStop.FullName)
            {
                offset = 11;
            }
            else if (sourceVariable == Params.Runtime.Plugin.Configuration.PositionDetailsData.PositionDetailsEntry.EndVelocity.FullName)
            {
                offset = 12;
            }
            else if (sourceVariable == Params.Runtime.Plugin.Configuration.PositionDetailsData.PositionDetailsEntry.SynchronizationMode.FullName)
            {
                offset = 13;
            }
            else if (sourceVariable == Params.Runtime.Plugin.Configuration.PositionDetailsData.PositionDetailsEntry.RemainingDistance.FullName)
            {
                offset = 14;
            }
            else if (sourceVariable == Params.Runtime.Plugin.Configuration.PositionDetailsData.PositionDetailsEntry.TorqueFeedForward.FullName)
            {
                offset = 15;
            }
            else if (sourceVariable == Params.Runtime.Plugin.Configuration.PositionDetailsData.PositionDetailsEntry.TorqueLimitation.FullName)
            {
                offset = 16;
            }
            else if (sourceVariable == Params.Runtime.Plugin.Configuration.PositionDetailsData.PositionDetailsEntry.StartDelay.FullName)
            {
                offset = 17;
            }
            else
            {
                return;
            }

            // Both mode flags are read on every call, so the offset always follows the current
            // operation mode settings.
            var courseProgramEnabled = Params.CmmpAs.ApplicationData.Operation.OperationModeData.CourseProgram.Used.Value;
            var flyingSawEnabled = Params.CmmpAs.ApplicationData.Operation.OperationModeData.FlyingSaw.Used.Value;
            // Offsets up to 7 are never shifted. Without the course program, higher offsets drop
            // by 4 when the flying saw is used and by 5 otherwise: remaining distance, offset 14,
            // becomes 10 with the flying saw and 9 without it.
            if (!courseProgramEnabled)
            {
                if (offset > 7)
                {
                    if (flyingSawEnabled)
                    {
                        offset -= 4;
                    }
                    else
                    {
                        offset -= 5;
                    }
                }
            }

            // Passes the 0-based row, the temporary entry and the adjusted offset to the data
            // manager.
            CmmpAsDataManager.SetDefaultsForRowIfRequired(Params, ActualPositionTableIndex - 1, Params.Runtime.Plugin.Configuration.PositionDetailsData.PositionDetailsEntry, offset);
            // After defaults are applied the entry counts as non-empty, and the fonts are
            // refreshed from the mask.
            UpdateDisplayEnable();
            UpdateControls();
        }

        /// <summary>
        /// Init of the dialog. Init all value panel and variable links
        /// </summary>
        protected override void InitSP()
        {
            // The base runs first and the handlers are added afterwards; CleanupSP removes them in
            // the same order and then calls the base last.
            base.InitSP();

            // Each device-state handler only calls UpdateGotoButton, so all five state changes
            // refresh the same button.
            Params.Drives.Device.Status.Stop.ValueChanged += new EventHandler(Stop_ValueChanged);
            Params.Runtime.Plugin.Configuration.PositionDetailsData.PositionDetailsEntry.Mode.ValueChanged += new EventHandler(Mode_ValueChanged);
            Params.Runtime.Device.State.TornetorControlAndOperationEnabled.ValueChanged += new EventHandler(TornetorControlAndOperationEnabled_ValueChanged);
            Params.Runtime.Device.State.Mode.Moving.ValueChanged += new EventHandler(Moving_ValueChanged);
            Params.Runtime.Plugin.Configuration.PositionDetailsData.GetVar().ValidChanged += new EventHandler(PositionDetailsData_ValidChanged);
            Params.Runtime.Device.State.HomingValid.ValidChanged += new EventHandler(HomingValid_ValidChanged);

            // Runs before the label update so the helper's work on the mode variable comes first;
            // it is given whether analog positioning is used.
            PositionTableHelper.UpdateAnalogEnums(ServiceProvider, Params.CmmpAs.ApplicationData.Operation.OperationModeData.AnalogPositioning.Used.Value, Params.Runtime.Plugin.Configuration.PositionDetailsData.PositionDetailsEntry.Mode);

            // These calls set the initial state that the event handlers later keep current.
            UpdateGotoButton();
            UpdatePositionTypeLabel();
            UpdateTorqueLimitColor();
        }

        /// <summary>
        /// Here should be the update event handler unregistered
        /// </summary>
        protected override void CleanupSP()
        {
            // Removing with a new delegate works because delegates with the same target and method
            // compare equal.
            Params.Drives.Device.Status.Stop.ValueChanged -= new EventHandler(Stop_ValueChanged);
            Params.Runtime.Plugin.Configuration.PositionDetailsData.PositionDetailsEntry.Mode.ValueChanged -= new EventHandler(Mode_ValueChanged);
            Params.Runtime.Device.State.TornetorControlAndOperationEnabled.ValueChanged -= new EventHandler(TornetorControlAndOperationEnabled_ValueChanged);
            Params.Runtime.Device.State.Mode.Moving.ValueChanged -= new EventHandler(Moving_ValueChanged);
            Params.Runtime.Plugin.Configuration.PositionDetailsData.GetVar().ValidChanged -= new EventHandler(PositionDetailsData_ValidChanged);
            Params.Runtime.Device.State.HomingValid.ValidChanged -= new EventHandler(HomingValid_ValidChanged);

            base.CleanupSP();
        }

        /// <summary>
        /// Releases the shared value fonts after the controls are disposed
        /// </summary>
        /// <param name="disposing">True when called from Dispose</param>
        protected override void Dispose(bool disposing)
        {
            // Fonts are freed only after the base has disposed the controls that use them, and
            // only when disposing is true.
            base.Dispose(disposing);
            if (disposing)
            {
                // Setting the fields to null makes a second Dispose call skip the fonts.
                if (italicValueFont != null) { italicValueFont.Dispose(); italicValueFont = null; }
                if (regularValueFont != null) { regularValueFont.Dispose(); regularValueFont = null; }
            }
        }

        #endregion

        #region public static methods

        /// <summary>
        /// Static call to show this dialog
        /// </summary>
        /// <param name="parent">Parent dialog</param>
        /// <param name="provider">EditorServiceProvider is needed to initialize the dialug</param>
        /// <param name="index">Position</param>
        public static void ShowDialog(IWin32Window parent, IEditorServiceProvider provider, int index)
        {
            // The using block disposes the dialog, and with it the shared fonts, once the modal
            // call returns.
            using (PositionListEntryDialog dialog = new PositionListEntryDialog(provider, index))
            {
                dialog.ShowDialog(parent);
            }
        }
        #endregion

        #region private methods

        /// <summary>
        /// Check if the current position item(must not be an empty one) - important that the lib-internal data objects
        /// shouldn't be invalid
        /// If the current item is empty -> return true anyway
        /// </summary>
        /// <returns>True if the data is valid, false otherwise</returns>
        private bool CheckIfDataIsValid()
        {
            // Checks validity of the temporary entry object as a whole, not of individual fields.
            var temporaryItem = Params.Runtime.Plugin.Configuration.PositionDetailsData.PositionDetailsEntry.GetVar();
            var itemValid = temporaryItem.Valid;

            // Invalid item which is not empty
            if (!this.IsEmptyPositionListEntry() && !itemValid)
            {
                return false;
            }

            // Empty item or valid item
            return true;
        }

        /// <summary>
        /// Is the current position list entry empty?
        /// </summary>
        /// <returns>True if position entry empty, false otherwise</returns>
        private bool IsEmptyPositionListEntry()
        {
            // Item display enable is not active -> empty
            return Params.Runtime.Plugin.Configuration.PositionDetailsData.PositionDetailsEntry.DisplayEnable.Value == false;
        }

        /// <summary>
        /// Sets the entry's display-enable flag when it is off, turning an empty entry into a
        /// non-empty one; it never turns the flag off.
        /// </summary>
        private void UpdateDisplayEnable()
        {
            if (Params.Runtime.Plugin.Configuration.PositionDetailsData.PositionDetailsEntry.DisplayEnable.Value == false)
            {
                Params.Runtime.Plugin.Configuration.PositionDetailsData.PositionDetailsEntry.DisplayEnable.Value = true;
            }
        }

        /// <summary>
        /// Enables the direction combo exactly when CmmpAsLogic.IsDirectionVisible returns true;
        /// the combo stays visible either way.
        /// </summary>
        private void UpdateDirection()
        {
            var directionVisible = CmmpAsLogic.IsDirectionVisible(ServiceProvider);

            if (directionVisible)
            {
                comboPanelDirection.Enabled = true;

            }
            else
            {
                comboPanelDirection.Enabled = false;
            }
        }

        /// <summary>
        /// Called once from the constructor, so the sequence controls keep the state they had when
        /// the dialog opened even if the operation mode changes later.
        /// </summary>
        private void UpdateSequenceGroup()
        {
            var courseProgramEnabled = Params.CmmpAs.ApplicationData.Operation.OperationModeData.CourseProgram.Used.Value;
            comboPanelSequenceControl.Deactivated = !courseProgramEnabled;
            valuePanelNext1.Deactivated = !courseProgramEnabled;
            valuePanelNext2.Deactivated = !courseProgramEnabled;
            // The check box is disabled instead of deactivated, unlike the other sequence
            // controls.
            checkBoxIgnoreStopCheck.Enabled = courseProgramEnabled;
            valuePanelEndVelocity.Deactivated = !courseProgramEnabled;

            var flyingSawEnabled = Params.CmmpAs.ApplicationData.Operation.OperationModeData.FlyingSaw.Used.Value;
            comboPanelSynchronizationMode.Enabled = flyingSawEnabled;
        }

        /// <summary>
        /// reset the Defaultmask
        /// </summary>
        /// <param name="mask">Mask to clear</param>
        private void ClearDefaultMask(CMMPASVarsT.DefaultMaskEnum mask)
        {
            // Clears only the given bit and keeps the others; with a mask of 7 and a bit of 2 the
            // result is 5.
            int oldMask = (int)Params.Runtime.Plugin.Configuration.PositionDetailsData.PositionDetailsEntry.DefaultMask.Value;
            Params.Runtime.Plugin.Configuration.PositionDetailsData.PositionDetailsEntry.DefaultMask.Value = (CMMPASVarsT.DefaultMaskEnum)(oldMask & ~(int)mask);
        }

        /// <summary>
        /// Update the different controls
        /// </summary>
        private void UpdateControls()
        {
            // Refreshes only these nine panels; position, comment, jerk, the next panels and the
            // combos never change font here.
            UpdateControl(this.valuePanelVelocity, CMMPASVarsT.DefaultMaskEnum.Velocity);
            UpdateControl(this.valuePanelEndVelocity, CMMPASVarsT.DefaultMaskEnum.EndVelocity);
            UpdateControl(this.valuePanelAcceleration, CMMPASVarsT.DefaultMaskEnum.Acceleration);
            UpdateControl(this.valuePanelDeceleration, CMMPASVarsT.DefaultMaskEnum.Deceleration);

            UpdateControl(this.valuePanelSmoothing, CMMPASVarsT.DefaultMaskEnum.Smoothing);

            UpdateControl(this.valuePanelRemainingDistance, CMMPASVarsT.DefaultMaskEnum.RemainingDistance);
            UpdateControl(this.valuePanelTorqueFeedForward, CMMPASVarsT.DefaultMaskEnum.TorqueFeedForward);
            UpdateControl(this.valuePanelTorqueLimitation, CMMPASVarsT.DefaultMaskEnum.TorqueLimitation);
            UpdateControl(this.valuePanelStartDelay, CMMPASVarsT.DefaultMaskEnum.StartDelay);
        }

        /// <summary>
        /// Update one special control
        /// </summary>
        /// <param name="valuePanel">The value panel</param>
        /// <param name="bit">Bit to check in the mask value</param>
        private void UpdateControl(ValuePanel valuePanel, CMMPASVarsT.DefaultMaskEnum bit)
        {
            // The mask is read again on every call so the font always follows the entry's current
            // state.
            int mask = (int)Params.Runtime.Plugin.Configuration.PositionDetailsData.PositionDetailsEntry.DefaultMask.Value;

            // A set bit means the field still holds its default, so the panel gets the shared
            // italic font.
            if ((mask & (int)bit) > 0)
            {
                if (italicValueFont == null)
                {
                    // Created from whichever panel first needs it, so all panels share that
                    // panel's font family and size.
                    italicValueFont = new Font(valuePanel.Font.FontFamily, valuePanel.Font.Size, FontStyle.Italic);
                }
                valuePanel.ValueFont = italicValueFont;
                // Trims trailing spaces and appends a single one, so repeated calls do not keep
                // lengthening the text.
                valuePanel.ValueText = valuePanel.ValueText.TrimEnd(' ') + " "; // Forse that the italic is shown
            }
            else
            {
                // The shared regular font is applied on every call, even if the style did not change.
                if (regularValueFont == null)
                {
                    // Built lazily like the italic font, from the panel that first needs it.
                    regularValueFont = new Font(valuePanel.Font.FontFamily, valuePanel.Font.Size, FontStyle.Regular);
                }
                valuePanel.ValueFont = regularValueFont;
            }
        }

        /// <summary>
        /// Update the go to button
        /// </summary>
        private void UpdateGotoButton()
        {
            // All five states are read on every call, so any single handler can call this without
            // extra context.
            bool homingValid = Params.Runtime.Device.State.HomingValid.Value;
            bool operationEnable = Params.Runtime.Device.State.TornetorControlAndOperationEnabled.Value;
            bool moving = Params.Runtime.Device.State.Mode.Moving.Value;
            // Uses validity of the whole position details data, not the entry-level check in
            // CheckIfDataIsValid.
            bool temporaryItem = Params.Runtime.Plugin.Configuration.PositionDetailsData.GetVar().Valid;
            bool driveStopped = Params.Drives.Device.Status.Stop.Value;

            // The go button is only usable while TORNETOR control and operation are enabled and the
            // stop status is set. While the drive is moving, the button shows image 1 and stays
            // enabled. When idle, it shows image 0 and needs both valid entry data and a valid
            // homing.
            if (operationEnable && driveStopped)
            {
                // Show repeat button if motor is positioning
                if (moving)
                {
                    GotoButtonImageIndex = 1; // repeat
                    GotoButtonEnabled = true;
                }
                else
                {
                    GotoButtonImageIndex = 0; // go to
                    GotoButtonEnabled = temporaryItem && homingValid;
                }
            }
            else
            {
                // Only the enabled state is changed here; the image index keeps its last value.
                GotoButtonEnabled = false;
            }
        }

        /// <summary>
        /// Maps exact mode values to description keys; any other value, including a combination not
        /// listed, gets the empty key.
        /// </summary>
        private void UpdatePositionTypeLabel()
        {
            // Update lable according to chosen position type
            switch ((int)Params.Runtime.Plugin.Configuration.PositionDetailsData.PositionDetailsEntry.Mode.Value)
            {
                case 0:
                    labelPositionType.TranslationKey = Translations.AbsoluteDescription.ID;
                    break;

                case 0x40:
                    labelPositionType.TranslationKey = Translations.RelativeActualDescription.ID;
                    break;

                case 0x80:
                    labelPositionType.TranslationKey = Translations.RelativeNominalDescription.ID;
                    break;

                case 0x20000:
                    labelPositionType.TranslationKey = Translations.AnalogueAbsoluteDescription.ID;
                    break;
                case 0x20080:
                    labelPositionType.TranslationKey = Translations.AnalogueRelativeNominalDescription.ID;
                    break;
                case 0x20040:
                    labelPositionType.TranslationKey = Translations.AnalogueRelativeActualDescription.ID;
                    break;

                case 0x1020000:
                    labelPositionType.TranslationKey = Translations.AnalogueAbsolueContinuousDescription.ID;
                    break;

                default:
                    labelPositionType.TranslationKey = "";
                    break;
            }
        }

        /// <summary>
        /// Called from the constructor and on every mode change, so the position range always
        /// matches the current mode.
        /// </summary>
        private void UpdatePositionLimits()
        {
            double actPrgZero = Params.CmmpAs.Axis.Measure.ProjectZeroPoint.Value;
            var unlimited = Params.CmmpAs.Configuration.Axis.IsUnlimited.Value;
            // An unlimited axis uses the technical position limits whatever the mode.
            if (unlimited)
            {
                valuePanelPosition.MinValue = Params.Limits.Technical.Position.Minimum.Value;
                valuePanelPosition.MaxValue = Params.Limits.Technical.Position.Maximum.Value;
            }
            else
            {
                var posMode = Params.Runtime.Plugin.Configuration.PositionDetailsData.PositionDetailsEntry.Mode.Value;

                if (posMode == CMMPASVarsT.PositioningModeEnum.Absolute)
                {
                    // Absolute targets are limited by the software limits shifted by the project
                    // zero point: limits of -10 and 500 with a zero point of 100 give a range of
                    // -110 to 400.
                    valuePanelPosition.MinValue = Params.CmmpAs.Axis.Measure.SoftwareLimitNegative.Value - actPrgZero;
                    valuePanelPosition.MaxValue = Params.CmmpAs.Axis.Measure.SoftwareLimitPositive.Value - actPrgZero;
                }
                else
                {
                    // Every non-absolute mode is limited symmetrically by the usable stroke: a
                    // stroke of 300 gives -300 to 300.
                    valuePanelPosition.MinValue = -Params.CmmpAs.Axis.Measure.UsableStroke.Value;
                    valuePanelPosition.MaxValue = Params.CmmpAs.Axis.Measure.UsableStroke.Value;
                }
            }
        }

        /// <summary>
        /// Greys the torque limitation value when its trimmed text is exactly "0", so a value shown
        /// as "0.0" stays black; called after row changes, jumps, InitSP and validation.
        /// </summary>
        private void UpdateTorqueLimitColor()
        {
            //MINT_41632
            if (valuePanelTorqueLimitation.ValueText.Trim() == @"0")
            {
                valuePanelTorqueLimitation.ValueForeColor = Color.LightGray;
            }
            else
            {
                valuePanelTorqueLimitation.ValueForeColor = Color.Black;
            }
        }

        #region event handler

        /// <summary>
        /// A mode change updates the label, recalculates the position limits and then hands the
        /// position panel to the helper, along with the velocity panel's foreground colour.
        /// </summary>
        void Mode_ValueChanged(object sender, EventArgs e)
        {
            UpdatePositionTypeLabel();
            UpdatePositionLimits();
            PositionTableHelper.UpdatePositionPanel(ServiceProvider, valuePanelPosition, this.valuePanelVelocity.ForeColor);
        }

        /// <summary>
        /// Stops positioning before the defaults dialog opens modally.
        /// </summary>
        private void btnEdit_Click(object sender, System.EventArgs e)
        {
            StopPositioning();
            PositionListEntryDefaultsDialog.ShowDialog(Parent, ServiceProvider);
        }

        /// <summary>
        /// Stops positioning before the entry is overwritten.
        /// </summary>
        private void btnSet_Click(object sender, System.EventArgs e)
        {
            StopPositioning();

            // Update now
            SetToDefaults();
        }

        /// <summary>
        /// Copies the current defaults into the temporary entry and then sets every mask bit, so
        /// all nine tracked panels switch to italic.
        /// </summary>
        private void SetToDefaults()
        {
            Params.Runtime.Plugin.Configuration.PositionDetailsData.PositionDetailsEntry.GetVar().GetValueFrom(Params.Runtime.Plugin.Defaults.Current.GetVar(), false);
            Params.Runtime.Plugin.Configuration.PositionDetailsData.PositionDetailsEntry.DefaultMask.Value = CMMPASVarsT.DefaultMaskEnum.All;
            // Marks the entry non-empty and refreshes fonts after both the copy and the mask have
            // been written.
            UpdateDisplayEnable();
            UpdateControls();
        }

        private void TornetorControlAndOperationEnabled_ValueChanged(object sender, EventArgs e)
        {
            this.UpdateGotoButton();
        }

        private void Stop_ValueChanged(object sender, EventArgs e)
        {
            this.UpdateGotoButton();
        }

        private void Moving_ValueChanged(object sender, EventArgs e)
        {
            this.UpdateGotoButton();
        }

        void PositionDetailsData_ValidChanged(object sender, EventArgs e)
        {
            this.UpdateGotoButton();
        }

        /// <summary>
        /// Subscribed to the validity change of HomingValid, while UpdateGotoButton reads its
        /// value.
        /// </summary>
        private void HomingValid_ValidChanged(object sender, EventArgs e)
        {
            this.UpdateGotoButton();
        }

        /// <summary>
        /// Each value handler clears only its own field's bit and refreshes only its own panel, so
        /// one edit turns one panel from italic to regular.
        /// </summary>
        private void vpVelocity_ValueChanged(object sender, DataViewEventArgs e)
        {
            this.ClearAndUpdate(this.valuePanelVelocity, CMMPASVarsT.DefaultMaskEnum.Velocity);
        }

        private void vpEndVelocity_ValueChanged(object sender, DataViewEventArgs e)
        {
            this.ClearAndUpdate(this.valuePanelEndVelocity, CMMPASVarsT.DefaultMaskEnum.EndVelocity);
        }

        private void vpAcceleration_ValueChanged(object sender, DataViewEventArgs e)
        {
            this.ClearAndUpdate(this.valuePanelAcceleration, CMMPASVarsT.DefaultMaskEnum.Acceleration);
        }

        private void vpDeceleration_ValueChanged(object sender, DataViewEventArgs e)
        {
            this.ClearAndUpdate(this.valuePanelDeceleration, CMMPASVarsT.DefaultMaskEnum.Deceleration);
        }

        private void vpSmoothing_ValueChanged(object sender, DataViewEventArgs e)
        {
            this.ClearAndUpdate(this.valuePanelSmoothing, CMMPASVarsT.DefaultMaskEnum.Smoothing);
        }

        private void vpRemainingDistance_ValueChanged(object sender, DataViewEventArgs e)
        {
            this.ClearAndUpdate(this.valuePanelRemainingDistance, CMMPASVarsT.DefaultMaskEnum.RemainingDistance);
        }

        private void vpTorqueFeedForward_ValueChanged(object sender, DataViewEventArgs e)
        {
            this.ClearAndUpdate(this.valuePanelTorqueFeedForward, CMMPASVarsT.DefaultMaskEnum.TorqueFeedForward);
        }

        private void vpTorqueLimitation_ValueChanged(object sender, DataViewEventArgs e)
        {
            this.ClearAndUpdate(this.valuePanelTorqueLimitation, CMMPASVarsT.DefaultMaskEnum.TorqueLimitation);
        }

        private void vpStartDelay_ValueChanged(object sender, DataViewEventArgs e)
        {
            this.ClearAndUpdate(this.valuePanelStartDelay, CMMPASVarsT.DefaultMaskEnum.StartDelay);
        }

        /// <summary>
        /// Shared by the nine tracked panels; it re-applies fonts to all of them and never cancels
        /// the validation.
        /// </summary>
        private void valuePanel_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            this.UpdateControls();
        }

        /// <summary>
        /// Clears the bit first so UpdateControl sees the new mask and picks the regular font.
        /// </summary>
        private void ClearAndUpdate(ValuePanel valuePanel, CMMPASVarsT.DefaultMaskEnum defaultMask)
        {
            this.ClearDefaultMask(defaultMask);
            this.UpdateControl(valuePanel, defaultMask);
        }

        /// <summary>
        /// Closing is never cancelled here; it only stops a running positioning.
        /// </summary>
        private void PositionListEntryDialog_Closing(object sender, CancelEventArgs e)
        {
            this.StopPositioning();
        }

        /// <summary>
        /// Stops positioning before the help window is shown for this dialog.
        /// </summary>
        private void buttonHelp_Click(object sender, EventArgs e)
        {
            this.StopPositioning();

            this.ServiceProvider.Help.ShowHelp(this);
        }

        /// <summary>
        /// Runs after validation has finished, so the colour check sees the panel's final text.
        /// </summary>
        private void valuePanelTorqueLimitation_Validated(object sender, EventArgs e)
        {
            UpdateTorqueLimitColor();
        }

        #endregion

        #endregion
    }
}
