/*
 * Edits the drive's message parameters, which are grouped as following error, tolerance window,
 * motor velocity, drive halted and comparable torque, by binding each value panel and check box to
 * a parameter variable through its full name. The base page's setup overrides then assign unit
 * types, translation keys and help bookmarks. Focusing a field shows a matching embedded bitmap in
 * the shared picture box. InitSP and CleanupSP attach and detach the range checks for the two
 * following-error distances, and OnSelection and OnDeselection do the same for an axis listener
 * that relabels the torque group as force on linear axes. CommunicationAdapter packs the controls
 * into synchronisation units for upload and download, and Dispose frees the container and the
 * bitmaps.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Forms;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInBase.Drives.Communication;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Calculator.Position;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.SynchronisationUnits;


namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Panels.ApplicationData
{
    internal partial class MessagesPanel : CmmpAsMainPage
    {
        /// <summary>
        /// Container handed to the group boxes and the picture box in InitializeComponent, so
        /// disposing it in Dispose also frees those components.
        /// </summary>
        private IContainer components;
        private Zallevia.EditorSDK.Forms.GroupBox groupBoxFollowingError;
        private Zallevia.EditorSDK.Forms.GroupBox groupBoxTolerance;
        private Zallevia.EditorSDK.Forms.GroupBox groupBoxMotorSpeedMessage;
        private Zallevia.EditorSDK.Forms.ValuePanel valuePanelMessageError;
        private ValuePanel valuePanelFollowingErrorDistancePositive;
        private ValuePanel valuePanelDampingTime;
        private ValuePanel valuePanelAxisType;
        private ValuePanel valuePanelFollowingErrorDistanceNegative;
        private ValuePanel valuePanelMessageWindow;
        private ValuePanel valuePanelTolerancePositive;
        private ValuePanel valuePanelToleranceNegative;
        private ValuePanel valuePanelResponseDelay;
        private ValuePanel valuePanelDeclaredVelocity;
        private Zallevia.EditorSDK.Forms.CheckBox checkBoxToleranceDifferent;
        private Zallevia.EditorSDK.Forms.CheckBox checkBoxFollowingDifferent;
        /// <summary>
        /// Single preview area shared by every field; the Enter handlers swap its Image, and it
        /// stays empty until the first field with a handler gets focus.
        /// </summary>
        private Zallevia.EditorSDK.Forms.IndexedPictureBox pictureBox;
        /// <summary>
        /// The eight Image fields are filled in the constructor and released in Dispose. Each field
        /// holds its own instance, even where two fields load the same resource.
        /// </summary>
        private Image imageToleranceTime;
        private Image imageSpeedWindowSpeed;
        private Image imageSpeedWindowMessage;
        private Image imageFollowingErrorTargetWindow;
        private Image imageFollowingErrorTime;
        private Image imageToleranceTargetWindow;
        private Zallevia.EditorSDK.Forms.ValuePanel valuePanelQuietTimeDeviceHalted;
        private Zallevia.EditorSDK.Forms.ValuePanel valuePanelTargetWindowDeviceHalted;
        private Zallevia.EditorSDK.Forms.GroupBox groupBoxDriveHalted;
        private Zallevia.EditorSDK.Forms.GroupBox groupBoxComparableTorqueReached;
        private ValuePanel valuePanelComparableTorque;
        private ValuePanel valuePanelQuietTimeTorque;
        private Image imageDeviceHaltedWindow;
        private ValuePanel valuePanelComparableTorqueMessageWindow;
        private Image imageComparableTorque;



        /// <summary>
        /// InitializeComponent must run first, because it creates the controls and wires their
        /// Enter events to the handlers below; the bitmaps are loaded afterwards.
        /// </summary>
        public MessagesPanel()
        {
            this.InitializeComponent();

            // The resource name must match the embedded resource's full manifest name exactly. If
            // it does not, the stream is null and Image.FromStream throws, so the panel cannot be
            // constructed. This field and the next load the same bitmap into two separate objects,
            // so disposing one leaves the other usable.
            imageFollowingErrorTargetWindow = Image.FromStream(Assembly.GetExecutingAssembly().GetManifestResourceStream("Zallevia.TORNETOR.PlugInImplementation.CmmpAs.EmbeddedResources.ApplicationData.FollowingError.bmp"));
            imageFollowingErrorTime = Image.FromStream(Assembly.GetExecutingAssembly().GetManifestResourceStream("Zallevia.TORNETOR.PlugInImplementation.CmmpAs.EmbeddedResources.ApplicationData.FollowingError.bmp"));
            // The tolerance distance fields and the damping time field each get their own copy of
            // the same target-window bitmap.
            imageToleranceTargetWindow = Image.FromStream(Assembly.GetExecutingAssembly().GetManifestResourceStream("Zallevia.TORNETOR.PlugInImplementation.CmmpAs.EmbeddedResources.ApplicationData.TargetWindow.bmp"));
            imageToleranceTime = Image.FromStream(Assembly.GetExecutingAssembly().GetManifestResourceStream("Zallevia.TORNETOR.PlugInImplementation.CmmpAs.EmbeddedResources.ApplicationData.TargetWindow.bmp"));
            // The speed-window bitmap is loaded twice. One copy is shown for the declared velocity
            // field; the other is shared by the message window and response delay fields.
            imageSpeedWindowSpeed = Image.FromStream(Assembly.GetExecutingAssembly().GetManifestResourceStream("Zallevia.TORNETOR.PlugInImplementation.CmmpAs.EmbeddedResources.ApplicationData.SpeedWindow.bmp"));
            imageSpeedWindowMessage = Image.FromStream(Assembly.GetExecutingAssembly().GetManifestResourceStream("Zallevia.TORNETOR.PlugInImplementation.CmmpAs.EmbeddedResources.ApplicationData.SpeedWindow.bmp"));
            // One instance serves both drive-halted fields.
            imageDeviceHaltedWindow = Image.FromStream(Assembly.GetExecutingAssembly().GetManifestResourceStream("Zallevia.TORNETOR.PlugInImplementation.CmmpAs.EmbeddedResources.ApplicationData.DeviceHaltedWindow.bmp"));
            // One instance serves all three comparable-torque fields.
            imageComparableTorque = Image.FromStream(Assembly.GetExecutingAssembly().GetManifestResourceStream("Zallevia.TORNETOR.PlugInImplementation.CmmpAs.EmbeddedResources.ApplicationData.ComparableTorque.bmp"));
        }

        #region SP
        /// <summary>
        /// Runs the base setup before attaching anything, and registers the handlers that CleanupSP
        /// later removes one for one.
        /// </summary>
        protected override void InitSP()
        {
            base.InitSP();

            // Ties the enabled state of each negative-distance panel to the same variable its
            // "different" check box edits (see SetupDataBinding). Whether the negative limit can
            // be edited therefore follows that check box.
            this.valuePanelToleranceNegative.EnabledVar = Params.CmmpAs.ApplicationData.Messages.ToleranceWindow.NegativeDifferent.FullName;
            this.valuePanelFollowingErrorDistanceNegative.EnabledVar = Params.CmmpAs.ApplicationData.Messages.FollowingError.NegativeDifferent.FullName;
            // These handlers run whenever the variable validates and can only raise an error,
            // never clear one. They read the variable's current value rather than anything in the
            // event arguments.
            Params.CmmpAs.ApplicationData.Messages.FollowingError.DistancePositive.Validating += new Variable.ValdiatingEventHandler(this.DistancePositive_Validating);
            Params.CmmpAs.ApplicationData.Messages.FollowingError.DistanceNegative.Validating += new Variable.ValdiatingEventHandler(this.DistanceNegative_Validating);

            // The allowed following-error range depends on the working stroke, so a stroke change
            // must trigger revalidation of both distances.
            Params.CmmpAs.Configuration.Axis.WorkingStroke.ValueChanged += new EventHandler(this.WorkingStroke_ValueChanged);

            // Sets the torque or force labels once for the axis that is loaded now. Later axis
            // changes are handled only while the page is selected.
            this.UpdateControls();

            // Runs both checks once at startup so values loaded before the handlers were attached
            // get flagged immediately. The variables validate themselves, and the handlers set
            // the error fields only when a value is out of range.
            Params.CmmpAs.ApplicationData.Messages.FollowingError.DistancePositive.Validate();
            Params.CmmpAs.ApplicationData.Messages.FollowingError.DistanceNegative.Validate();
        }
        #endregion

        #region CleanupSP
        /// <summary>
        /// Removes exactly what InitSP added. Removing through a new delegate instance works
        /// because delegates compare equal when their target and method match. Without this, the
        /// parameter variables would keep the panel alive and keep calling into it.
        /// </summary>
        protected override void CleanupSP()
        {
            Params.CmmpAs.ApplicationData.Messages.FollowingError.DistancePositive.Validating -= new Variable.ValdiatingEventHandler(this.DistancePositive_Validating);
            Params.CmmpAs.ApplicationData.Messages.FollowingError.DistanceNegative.Validating -= new Variable.ValdiatingEventHandler(this.DistanceNegative_Validating);
            Params.CmmpAs.Configuration.Axis.WorkingStroke.ValueChanged -= new EventHandler(this.WorkingStroke_ValueChanged);
            
            // The base cleanup runs last, mirroring InitSP, where the base setup runs first.
            base.CleanupSP();
        }
        #endregion

        #region SetupDataBinding
        /// <summary>
        /// Binds each control by variable full name. SetupTranslations, SetupUnitTypes and
        /// CommunicationAdapter all refer to these same controls, so a renamed or removed panel has
        /// to be changed in all of them.
        /// </summary>
        protected override void SetupDataBinding()
        {
            this.valuePanelMessageError.ValueVar = Params.CmmpAs.ApplicationData.Messages.FollowingError.MessageDelay.FullName;
            this.valuePanelFollowingErrorDistancePositive.ValueVar = Params.CmmpAs.ApplicationData.Messages.FollowingError.DistancePositive.FullName;
            this.valuePanelDampingTime.ValueVar = Params.CmmpAs.ApplicationData.Messages.ToleranceWindow.DampingTime.FullName;
            // Shown read only, since InitializeComponent marks it not editable and gives it no tab
            // stop or unit.
            this.valuePanelAxisType.ValueVar = Params.CmmpAs.Configuration.Axis.Description.FullName;
            this.valuePanelFollowingErrorDistanceNegative.ValueVar = Params.CmmpAs.ApplicationData.Messages.FollowingError.DistanceNegative.FullName;
            this.valuePanelMessageWindow.ValueVar = Params.CmmpAs.ApplicationData.Messages.MotorVelocity.MessageWindow.FullName;
            this.valuePanelTolerancePositive.ValueVar = Params.CmmpAs.ApplicationData.Messages.ToleranceWindow.DistancePositive.FullName;
            this.valuePanelToleranceNegative.ValueVar = Params.CmmpAs.ApplicationData.Messages.ToleranceWindow.DistanceNegative.FullName;
            this.valuePanelResponseDelay.ValueVar = Params.CmmpAs.ApplicationData.Messages.MotorVelocity.ResponseDelay.FullName;
            this.valuePanelDeclaredVelocity.ValueVar = Params.CmmpAs.ApplicationData.Messages.MotorVelocity.DeclaredVelocity.FullName;
            // These check boxes write the same NegativeDifferent variables that InitSP uses as
            // EnabledVar for the negative panels.
            this.checkBoxToleranceDifferent.CheckedVar = Params.CmmpAs.ApplicationData.Messages.ToleranceWindow.NegativeDifferent.FullName;
            this.checkBoxFollowingDifferent.CheckedVar = Params.CmmpAs.ApplicationData.Messages.FollowingError.NegativeDifferent.FullName;
            this.valuePanelQuietTimeDeviceHalted.ValueVar = Params.CmmpAs.ApplicationData.Messages.DriveHalted.QuietTime.FullName;
            this.valuePanelTargetWindowDeviceHalted.ValueVar = Params.CmmpAs.ApplicationData.Messages.DriveHalted.TargetWindow.FullName;
            this.valuePanelComparableTorque.ValueVar = Params.CmmpAs.ApplicationData.Messages.ComparableTorqueReached.ComparableTorque.FullName;
            this.valuePanelComparableTorqueMessageWindow.ValueVar = Params.CmmpAs.ApplicationData.Messages.ComparableTorqueReached.MessageWindow.FullName;
            this.valuePanelQuietTimeTorque.ValueVar = Params.CmmpAs.ApplicationData.Messages.ComparableTorqueReached.QuietTime.FullName;
        }
        #endregion

        #region SetupUnitTypes
        /// <summary>
        /// Each unit type name picks how a panel converts and labels its value. The help file is
        /// named after the runtime class, which gives "MessagesPanel" here.
        /// </summary>
        protected override void SetupUnitTypes()
        {
            this.HelpInfo.HelpFile = GetType().Name;
            this.valuePanelMessageError.UnitType = "Time";
            this.valuePanelFollowingErrorDistancePositive.UnitType = "Position";
            this.valuePanelDampingTime.UnitType = "Time";
            this.valuePanelFollowingErrorDistanceNegative.UnitType = "Position";
            this.valuePanelMessageWindow.UnitType = "Velocity";
            this.valuePanelTolerancePositive.UnitType = "Position";
            this.valuePanelToleranceNegative.UnitType = "Position";
            this.valuePanelResponseDelay.UnitType = "Time";
            this.valuePanelDeclaredVelocity.UnitType = "Velocity";
            this.valuePanelQuietTimeDeviceHalted.UnitType = "Time";
            // The drive-halted target window is entered as a velocity, not a position.
            this.valuePanelTargetWindowDeviceHalted.UnitType = "Velocity";
            // Both comparable-torque values use percent, so the same units apply whether the group
            // is labelled torque or force.
            this.valuePanelComparableTorque.UnitType = "Percent";
            this.valuePanelComparableTorqueMessageWindow.UnitType = "Percent";
            this.valuePanelQuietTimeTorque.UnitType = "Time";
        }
        #endregion

        #region SetupTranslations
        /// <summary>
        /// Fixed keys for all labels. The comparable-torque group and label keys set here are only
        /// the rotary defaults, and UpdateControls swaps them for force keys on linear axes.
        /// </summary>
        protected override void SetupTranslations()
        {
            this.groupBoxFollowingError.TranslationKey = Translations.ApplicationDataFollowingErrorGroup.ID;
            this.groupBoxTolerance.TranslationKey = Translations.ApplicationDataToleranceGroup.ID;
            this.groupBoxMotorSpeedMessage.TranslationKey = Translations.ApplicationDataMotorSpeedMessage.ID;
            this.valuePanelMessageError.LabelTranslationKey = Translations.ApplicationDataFollowingErrorMessageDelay.ID;
            this.valuePanelFollowingErrorDistancePositive.LabelTranslationKey = Translations.ApplicationDataFollowingErrorDistancePositive.ID;
            this.valuePanelDampingTime.LabelTranslationKey = Translations.ApplicationDataToleranceMessageDelay.ID;
            this.valuePanelAxisType.LabelTranslationKey = Translations.ApplicationDataAxisType.ID;
            this.valuePanelFollowingErrorDistanceNegative.LabelTranslationKey = Translations.ApplicationDataFollowingErrorDistanceNegative.ID;
            this.valuePanelMessageWindow.LabelTranslationKey = Translations.ApplicationDataMotorSpeedMessageMessageWindow.ID;
            this.valuePanelTolerancePositive.LabelTranslationKey = Translations.ApplicationDataToleranceDistancePositiveValue.ID;
            this.valuePanelToleranceNegative.LabelTranslationKey = Translations.ApplicationDataToleranceDistanceNegativeValue.ID;
            this.valuePanelResponseDelay.LabelTranslationKey = Translations.ApplicationDataMotorSpeedMessageResponseDelay.ID;
            this.valuePanelDeclaredVelocity.LabelTranslationKey = Translations.ApplicationDataMotorSpeedMessageDeclaredVelocity.ID;
            // Both check boxes share one text key because they ask the same
            // positive-versus-negative question for their own group.
            this.checkBoxToleranceDifferent.TranslationKey = Translations.ApplicationDataMessagesIsDifferentPosNeg.ID;
            this.checkBoxFollowingDifferent.TranslationKey = Translations.ApplicationDataMessagesIsDifferentPosNeg.ID;
            this.groupBoxDriveHalted.TranslationKey = Translations.ApplicationDataDriveHaltedGroup.ID;
            this.valuePanelQuietTimeDeviceHalted.LabelTranslationKey = Translations.ApplicationDataQuietTimeDeviceHaltedDelay.ID;
            this.valuePanelTargetWindowDeviceHalted.LabelTranslationKey = Translations.ApplicationDataDeviceHaltedMessageWindow.ID;
            this.groupBoxComparableTorqueReached.TranslationKey = Translations.ApplicationDataComparableTorqueReachedGroup.ID;
            this.valuePanelComparableTorque.LabelTranslationKey = Translations.ApplicationDataComparableTorque.ID;
            this.valuePanelComparableTorqueMessageWindow.LabelTranslationKey = Translations.ApplicationDataComparableTorqueMessageWindow.ID;
            this.valuePanelQuietTimeTorque.LabelTranslationKey = Translations.ApplicationDataQuietTimeTorqueDelay.ID;
        }
        #endregion

        #region SetupHelp
        /// <summary>
        /// Each bookmark copies the label or text key held at call time, so this method needs the
        /// translation keys to be set already. On a linear axis, the comparable-torque bookmark
        /// keeps whichever key was current when this ran, even if UpdateControls later changes the
        /// label.
        /// </summary>
        protected override void SetupHelp()
        {
            this.valuePanelMessageError.HelpInfo.Bookmark = valuePanelMessageError.LabelTranslationKey;
            this.valuePanelFollowingErrorDistancePositive.HelpInfo.Bookmark = valuePanelFollowingErrorDistancePositive.LabelTranslationKey;
            this.valuePanelDampingTime.HelpInfo.Bookmark = valuePanelDampingTime.LabelTranslationKey;
            this.valuePanelAxisType.HelpInfo.Bookmark = valuePanelAxisType.LabelTranslationKey;
            this.valuePanelFollowingErrorDistanceNegative.HelpInfo.Bookmark = valuePanelFollowingErrorDistanceNegative.LabelTranslationKey;
            this.valuePanelMessageWindow.HelpInfo.Bookmark = valuePanelMessageWindow.LabelTranslationKey;
            this.valuePanelTolerancePositive.HelpInfo.Bookmark = valuePanelTolerancePositive.LabelTranslationKey;
            this.valuePanelToleranceNegative.HelpInfo.Bookmark = valuePanelToleranceNegative.LabelTranslationKey;
            this.valuePanelResponseDelay.HelpInfo.Bookmark = valuePanelResponseDelay.LabelTranslationKey;
            this.valuePanelDeclaredVelocity.HelpInfo.Bookmark = valuePanelDeclaredVelocity.LabelTranslationKey;
            this.checkBoxToleranceDifferent.HelpInfo.Bookmark = checkBoxToleranceDifferent.TranslationKey;
            this.checkBoxFollowingDifferent.HelpInfo.Bookmark = checkBoxFollowingDifferent.TranslationKey;
            this.valuePanelQuietTimeDeviceHalted.HelpInfo.Bookmark = valuePanelQuietTimeDeviceHalted.LabelTranslationKey;
            this.valuePanelTargetWindowDeviceHalted.HelpInfo.Bookmark = valuePanelTargetWindowDeviceHalted.LabelTranslationKey;
            this.valuePanelComparableTorque.HelpInfo.Bookmark = valuePanelComparableTorque.LabelTranslationKey;
            this.valuePanelComparableTorqueMessageWindow.HelpInfo.Bookmark = valuePanelComparableTorqueMessageWindow.LabelTranslationKey;
            this.valuePanelQuietTimeTorque.HelpInfo.Bookmark = valuePanelQuietTimeTorque.LabelTranslationKey;
        }
        #endregion


        #region OnSelection
        /// <summary>
        /// The axis listener is attached only while the page is visible. UpdateControls runs
        /// immediately to catch any axis change made while the page was hidden.
        /// </summary>
        public override void OnSelection()
        {
            base.OnSelection();

            Params.CmmpAs.Configuration.Axis.Id.AsyncValueChanged += new EventHandler(this.AxisType_AsyncValueChanged);

            this.UpdateControls();
        }
        #endregion

        #region OnDeselection
        /// <summary>
        /// Detaches the listener added in OnSelection, so a hidden page stops relabeling itself.
        /// </summary>
        public override void OnDeselection()
        {
            base.OnDeselection();

            Params.CmmpAs.Configuration.Axis.Id.AsyncValueChanged -= new EventHandler(this.AxisType_AsyncValueChanged);
        }
        #endregion

        #region CommunicationAdapter
        /// <summary>
        /// Builds a new adapter on every read. Plain units cover the time and velocity panels. The
        /// two comparable-torque panels use the read-only variant. Each pair of distance panels
        /// goes into one positive/negative unit together with its "different" check box, so the
        /// pair and the flag travel together.
        /// </summary>
        public override Zallevia.TORNETOR.PlugInBase.Drives.Communication.CommunicationAdapter CommunicationAdapter
        {
            get
            {
                System.Collections.ArrayList subUnits = new System.Collections.ArrayList();

                subUnits.Add(new Zallevia.TORNETOR.PlugInBase.Drives.Communication.SynchronisationUnit(this.valuePanelDampingTime));
                subUnits.Add(new Zallevia.TORNETOR.PlugInBase.Drives.Communication.SynchronisationUnit(this.valuePanelMessageError));
                subUnits.Add(new Zallevia.TORNETOR.PlugInBase.Drives.Communication.SynchronisationUnit(this.valuePanelDeclaredVelocity));
                subUnits.Add(new Zallevia.TORNETOR.PlugInBase.Drives.Communication.SynchronisationUnit(this.valuePanelMessageWindow));
                subUnits.Add(new Zallevia.TORNETOR.PlugInBase.Drives.Communication.SynchronisationUnit(this.valuePanelResponseDelay));
                subUnits.Add(new Zallevia.TORNETOR.PlugInBase.Drives.Communication.SynchronisationUnit(this.valuePanelQuietTimeDeviceHalted));
                subUnits.Add(new Zallevia.TORNETOR.PlugInBase.Drives.Communication.SynchronisationUnit(this.valuePanelTargetWindowDeviceHalted));
                // Only the comparable-torque value and its message window use the read-only unit
                // type; the torque quiet time below uses a plain unit.
                subUnits.Add(new Zallevia.TORNETOR.PlugInImplementation.CmmpAs.SynchronisationUnits.SynchronisationUnitReadOnly(this.valuePanelComparableTorque));
                subUnits.Add(new Zallevia.TORNETOR.PlugInImplementation.CmmpAs.SynchronisationUnits.SynchronisationUnitReadOnly(this.valuePanelComparableTorqueMessageWindow));
                subUnits.Add(new Zallevia.TORNETOR.PlugInBase.Drives.Communication.SynchronisationUnit(this.valuePanelQuietTimeTorque));

                subUnits.Add(new SynchronisationUnitPositveNegative(this.checkBoxToleranceDifferent, valuePanelTolerancePositive, valuePanelToleranceNegative));
                subUnits.Add(new SynchronisationUnitPositveNegative(this.checkBoxFollowingDifferent, valuePanelFollowingErrorDistancePositive, valuePanelFollowingErrorDistanceNegative));


                // ToArray with a type argument throws if any element is not a SynchronisationUnit
                // or a subclass of it, so every added unit must derive from that class. The two
                // page-name arrays select the upload and download operations for this page.
                return new Zallevia.TORNETOR.PlugInBase.Drives.Communication.CommunicationAdapter(
                    Translations.TreeViewApplicationData.ID,
                    new string[] { "UploadPageApplicationDataMessages" },
                    new string[] { "DownloadPageApplicationDataMessages" },
                    (Zallevia.TORNETOR.PlugInBase.Drives.Communication.SynchronisationUnit[])subUnits.ToArray(typeof(Zallevia.TORNETOR.PlugInBase.Drives.Communication.SynchronisationUnit)));

            }
        }
        #endregion

        #region IsValid
        /// <summary>
        /// Validity comes from the whole Messages parameter group, not from the controls on this
        /// panel alone.
        /// </summary>
        public override bool IsValid()
        {
            return Params.CmmpAs.ApplicationData.Messages.GetVar().Valid;
        }
        #endregion


        #region private
        /// <summary>
        /// Sets an error when the positive following-error distance is negative or, in device
        /// units, above the allowed maximum. The TempData values it writes feed the limit message
        /// shown with the error.
        /// </summary>
        private void DistancePositive_Validating(object sender, ValidatingEventArgs e)
        {
            // Without a configuration there is no axis or stroke to check against, so every value
            // is accepted.
            if (!Params.CmmpAs.Configuration.Exists.Value)
            {
                return;
            }

            // The fixed upper bound is in device units. On a limited axis, Math.Min lets the
            // working stroke only lower it, never raise it.
            decimal maxRange = 429490000000M;
            decimal workStrokeMaxRange;
            if (Params.CmmpAs.Configuration.Axis.IsLimited.Value)
            {
                // The stroke is converted into device units so that it compares directly with the
                // converted distance below.
                workStrokeMaxRange = MapPosition.CalculateDeviceValue(this.ServiceProvider, Params.CmmpAs.Configuration.Axis.WorkingStroke.Value);
                maxRange = Math.Min(maxRange, workStrokeMaxRange);
            }

            double newValueDistancePositive = Params.CmmpAs.ApplicationData.Messages.FollowingError.DistancePositive.Value;
            decimal devPosition = MapPosition.CalculateDeviceValue(this.ServiceProvider, newValueDistancePositive);

            // The sign is checked on the display value and the upper bound on the device value.
            // For example, -1 fails on its sign alone, before the range matters.
            if ((newValueDistancePositive < 0) || (devPosition > maxRange))
            {
                //outside allowed region
                double deltaPosition = 1 * Math.Pow(10, -this.ServiceProvider.UnitTable["Position"].DisplayPrecision);
                Params.Runtime.Device.TempData.MessagesFollowingErrorPositive.Value = newValueDistancePositive;
                Params.Runtime.Device.TempData.MessagesFollowingErrorPositiveMin.Value = 0;
                // The maximum shown is the bound converted back to display units, minus one
                // display step. For example, a bound mapping to 200 with precision 2 is reported
                // as 199.99.
                Params.Runtime.Device.TempData.MessagesFollowingErrorPositiveMax.Value = MapPosition.CalculateDisplayValue(this.ServiceProvider, maxRange) - deltaPosition;
                // The message ID selects a text that uses the value, minimum and maximum stored
                // just above, so these three must be written before the error is raised.
                e.ValidationError = true;
                e.ValidationErrorMsg = Translations.LimitFollowingErrorPositiveMinMax.ID;
            }
        }

        /// <summary>
        /// Mirrors the positive check for the negative distance. The allowed range runs from a
        /// negative bound up to zero, and the reported limits are written into the negative
        /// TempData variables.
        /// </summary>
        private void DistanceNegative_Validating(object sender, ValidatingEventArgs e)
        {
            if (!Params.CmmpAs.Configuration.Exists.Value)
            {
                return;
            }

            // The fixed lower bound is in device units. On a limited axis, the stroke is negated,
            // and Math.Max keeps whichever bound is closer to zero.
            decimal minRange = -429490000000M;
            decimal workStrokeMinRange;
            if (Params.CmmpAs.Configuration.Axis.IsLimited.Value)
            {
                workStrokeMinRange = MapPosition.CalculateDeviceValue(this.ServiceProvider, -Params.CmmpAs.Configuration.Axis.WorkingStroke.Value);
                minRange = Math.Max(minRange, workStrokeMinRange);
            }

            double newValueDistanceNegative = Params.CmmpAs.ApplicationData.Messages.FollowingError.DistanceNegative.Value;
            decimal devPosition = MapPosition.CalculateDeviceValue(this.ServiceProvider, newValueDistanceNegative);
            // A positive value fails on its sign; a device value below the minimum fails on range.
            if ((newValueDistanceNegative > 0) || (devPosition < minRange))
            {
                //outside allowed region
                double deltaPosition = 1 * Math.Pow(10, -this.ServiceProvider.UnitTable["Position"].DisplayPrecision);
                Params.Runtime.Device.TempData.MessagesFollowingErrorNegative.Value = newValueDistanceNegative;
                // The minimum shown is one display step above the bound. For example, a bound
                // mapping to -200 with precision 2 is reported as -199.99.
                Params.Runtime.Device.TempData.MessagesFollowingErrorNegativeMin.Value = MapPosition.CalculateDisplayValue(this.ServiceProvider, minRange) + deltaPosition;
                Params.Runtime.Device.TempData.MessagesFollowingErrorNegativeMax.Value = 0;
                e.ValidationError = true;
                e.ValidationErrorMsg = Translations.LimitFollowingErrorNegativeMinMax.ID;
            }
        }

        /// <summary>
        /// Both distances are revalidated because their limits depend on the stroke. The new stroke
        /// only matters when the axis is limited.
        /// </summary>
        private void WorkingStroke_ValueChanged(object sender, EventArgs e)
        {
            Params.CmmpAs.ApplicationData.Messages.FollowingError.DistancePositive.Validate();
            Params.CmmpAs.ApplicationData.Messages.FollowingError.DistanceNegative.Validate();
        }

        /// <summary>
        /// The Enter handlers are wired in InitializeComponent. Each one only swaps the preview
        /// bitmap; the check boxes and the axis type panel have none, so they leave the last
        /// picture in place.
        /// </summary>
        private void DampingTime_Enter(object sender, EventArgs e)
        {
            this.pictureBox.Image = this.imageToleranceTime;
        }
        
        /// <summary>
        /// Shared by the positive and the negative following-error distance panels.
        /// </summary>
        private void FEDistance_Enter(object sender, EventArgs e)
        {
            this.pictureBox.Image = this.imageFollowingErrorTargetWindow;
        }

        private void FEMessageTime_Enter(object sender, EventArgs e)
        {
            this.pictureBox.Image = this.imageFollowingErrorTime;
        }

        private void DeclaredVelocity_Enter(object sender, EventArgs e)
        {
            this.pictureBox.Image = this.imageSpeedWindowSpeed;
        }

        private void MessageWindow_Enter(object sender, EventArgs e)
        {
            this.pictureBox.Image = this.imageSpeedWindowMessage;
        }

        /// <summary>
        /// Reuses the message-window bitmap instance rather than the separate speed copy.
        /// </summary>
        private void ResponseDelay_Enter(object sender, EventArgs e)
        {
            this.pictureBox.Image = this.imageSpeedWindowMessage;
        }

        /// <summary>
        /// Shared by the positive and the negative tolerance distance panels.
        /// </summary>
        private void toleranceDistancePanel_Enter(object sender, EventArgs e)
        {
            this.pictureBox.Image = this.imageToleranceTargetWindow;
        }

        private void TargetWindowDeviceHalted_Enter(object sender, EventArgs e)
        {
            this.pictureBox.Image = this.imageDeviceHaltedWindow;
        }

        /// <summary>
        /// The drive-halted target window and quiet time show the same bitmap instance.
        /// </summary>
        private void QuietTimeDeviceHalted_Enter(object sender, EventArgs e)
        {
            this.pictureBox.Image = this.imageDeviceHaltedWindow;
        }

        private void ComparableTorque_Enter(object sender, EventArgs e)
        {
            this.pictureBox.Image = this.imageComparableTorque;
        }

        private void ComparableTorqueMessageWindow_Enter(object sender, EventArgs e)
        {
            this.pictureBox.Image = this.imageComparableTorque;
        }

        /// <summary>
        /// All three comparable-torque fields show the same bitmap, whether the axis is labelled
        /// for torque or for force.
        /// </summary>
        private void QuietTimeTorque_Enter(object sender, EventArgs e)
        {
            this.pictureBox.Image = this.imageComparableTorque;
        }

        /// <summary>
        /// AsyncValueChanged may be raised on a thread other than the UI thread, so this handler
        /// defers to UpdateControls, which marshals the work when needed.
        /// </summary>
        private void AxisType_AsyncValueChanged(object sender, EventArgs e)
        {
            this.UpdateControls();
        }

        /// <summary>
        /// Relabels the comparable group for linear or rotary axes. It is safe to call from any
        /// thread once the panel sits in a form.
        /// </summary>
        private void UpdateControls()
        {
            // When called off the UI thread, BeginInvoke queues the same method on the form's
            // thread and returns at once. On the queued call InvokeRequired is false, so the work
            // runs there. With no parent form, the method runs directly on the caller's thread.
            if (this.ParentForm != null && this.ParentForm.InvokeRequired)
            {
                this.ParentForm.BeginInvoke(new MethodInvoker(this.UpdateControls));
                return;
            }

            // The relabeling is skipped while no service provider has been assigned.
            if (this.ServiceProvider != null)
            {
                // Both branches set both keys, so switching the axis back and forth always
                // restores a matching pair.
                if (Params.CmmpAs.Configuration.Axis.IsLinear.Value)
                {
                    this.groupBoxComparableTorqueReached.TranslationKey = Translations.ApplicationDataComparableForceReachedGroup.ID;
                    this.valuePanelComparableTorque.LabelTranslationKey = Translations.ApplicationDataComparableForce.ID;
                }
                else
                {
                    this.groupBoxComparableTorqueReached.TranslationKey = Translations.ApplicationDataComparableTorqueReachedGroup.ID;
                    this.valuePanelComparableTorque.LabelTranslationKey = Translations.ApplicationDataComparableTorque.ID;
                }
            }
        }
        
        #endregion

        #region Dipose
        /// <summary>
        /// Managed resources are freed only when disposing is true; the base class is called in
        /// both cases.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    // Frees the group boxes and the picture box created with this container.
                    components.Dispose();
                }
                // The bitmaps were loaded outside the container, so they are freed here one by
                // one. The null check covers fields that were never assigned, for example when the
                // constructor failed partway through loading.
                foreach (Image image in new Image[] { imageToleranceTime, imageSpeedWindowSpeed, imageSpeedWindowMessage, imageFollowingErrorTargetWindow, imageFollowingErrorTime, imageToleranceTargetWindow, imageDeviceHaltedWindow, imageComparableTorque })
                {
                    if (image != null)
                    {
                        image.Dispose();
                    }
                }
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
