/*
 * Builds a WinForms page that shows an axis's measurement values, gear factors and a picture, each
 * bound to a variable in the Params tree, and keeps their enabled state, labels, highlight colours
 * and image in step with configuration changes. InitSP binds the panels to their variables and
 * subscribes to axis id, homing method and validator flag changes until CleanupSP. OnSelection
 * adds subscriptions for gearbox, motor gear, limit and control interface changes, which
 * OnDeselection removes again. Most Update methods re-queue themselves on the UI thread through
 * the parent form and do nothing while ServiceProvider is null. Each read of CommunicationAdapter
 * builds a fresh adapter for upload and download.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Zallevia.TORNETOR.PlugInBase.Drives.Communication;
using Zallevia.TORNETOR.PlugInBase.Drives.DatabaseAccess.Domain;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Forms;
using Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Managers;
using Zallevia.Common.Translation;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Panels.Axis
{
    /// <summary>
    /// Implementiert die Seite für die Maße der Achse. Ausgewählte Optionen
    /// der Achse können eingesehen werden.
    /// </summary>
    public class MeasurePanel : AxisPage
    {
        /// <summary>
        /// Container created first in InitializeComponent and handed to the picture box; Dispose
        /// releases it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private Zallevia.TORNETOR.PlugInBase.Drives.Forms.GearboxPanel externalGear;
        /// <summary>
        /// Groups the ten value and gearbox panels; the picture box and validator warning sit
        /// outside it on the page.
        /// </summary>
        private Zallevia.EditorSDK.Forms.GhostBox ghostBox1;
        private Zallevia.TORNETOR.PlugInBase.Drives.Forms.GearboxPanel internalGear;
        /// <summary>
        /// Shows the measure image chosen by UpdateImage; a double click is also the hidden toggle
        /// for the validator flag.
        /// </summary>
        private IndexedPictureBox pictureBox;
        private ValuePanel valuePanelAxisName;
        private ValuePanel valuePanelAxisZero;
        private ValuePanel valuePanelFeedConstant;
        private ValuePanel valuePanelProjectZeroPoint;
        private ValuePanel valuePanelSwEndPointNeg;
        private ValuePanel valuePanelSwEndPointPos;
        private ValuePanel valuePanelUsableStroke;
        private ValuePanel valuePanelWorkingStroke;
        /// <summary>
        /// This label and the icon below are visible only while the DeactivateValidator flag is
        /// true, as set by UpdateValidatorInfo.
        /// </summary>
        private Zallevia.EditorSDK.Forms.Label labelDeactivateValidator;
        private Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.IconboxUserControl iconboxDeactivateValidator;

        /// <summary>
        /// Initialisiert eine neue Instanz der <see cref="T:MeasurePanel"/>-Klasse. 
        /// </summary>
        public MeasurePanel()
        {
            // Unlike the configuration constructor, this one sets no translation keys, bookmarks
            // or description images; it only builds the controls and sets the warning icon.
            this.InitializeComponent();
            this.iconboxDeactivateValidator.Icon = SystemIcons.Warning;
        }

        /// <summary>
        /// Initialisiert eine neue Instanz der <see cref="T:MeasurePanel"/>-Klasse.
        /// </summary>
        /// <param name="configuration">Die Konfiguration.</param>
        public MeasurePanel(AxisPageConfiguration configuration)
            : base(configuration)
        {
            // InitializeComponent must run first because the following calls dereference the
            // panels; SetBookmarks must follow SetTranslationKeys because it copies each panel's
            // LabelTranslationKey as its bookmark.
            this.InitializeComponent();
            this.SetTranslationKeys();
            this.SetBookmarks();

            //Define Images for ValuePanels
            this.valuePanelWorkingStroke.SetDescriptionLabelImage(Image.FromStream(Assembly.GetExecutingAssembly().
              GetManifestResourceStream("Zallevia.TORNETOR.PlugInImplementation.CmmxBase.EmbeddedResources.1.bmp")),
              ContentAlignment.MiddleRight);
            this.valuePanelAxisZero.SetDescriptionLabelImage(Image.FromStream(Assembly.GetExecutingAssembly().
              GetManifestResourceStream("Zallevia.TORNETOR.PlugInImplementation.CmmxBase.EmbeddedResources.2.bmp")),
              ContentAlignment.MiddleRight);
            this.valuePanelProjectZeroPoint.SetDescriptionLabelImage(Image.FromStream(Assembly.GetExecutingAssembly().
              GetManifestResourceStream("Zallevia.TORNETOR.PlugInImplementation.CmmxBase.EmbeddedResources.3.bmp")),
              ContentAlignment.MiddleRight);
            this.valuePanelSwEndPointPos.SetDescriptionLabelImage(Image.FromStream(Assembly.GetExecutingAssembly().
              GetManifestResourceStream("Zallevia.TORNETOR.PlugInImplementation.CmmxBase.EmbeddedResources.4.bmp")),
              ContentAlignment.MiddleRight);
            this.valuePanelSwEndPointNeg.SetDescriptionLabelImage(Image.FromStream(Assembly.GetExecutingAssembly().
              GetManifestResourceStream("Zallevia.TORNETOR.PlugInImplementation.CmmxBase.EmbeddedResources.5.bmp")),
              ContentAlignment.MiddleRight);
            this.valuePanelUsableStroke.SetDescriptionLabelImage(Image.FromStream(Assembly.GetExecutingAssembly().
              GetManifestResourceStream("Zallevia.TORNETOR.PlugInImplementation.CmmxBase.EmbeddedResources.6.bmp")),
              ContentAlignment.MiddleRight);
            // Only the external gearbox panel gets an image among the gearbox panels; the internal
            // gear, feed constant and axis name panels get none.
            this.externalGear.SetDescriptionLabelImage(Image.FromStream(Assembly.GetExecutingAssembly().
              GetManifestResourceStream("Zallevia.TORNETOR.PlugInImplementation.CmmxBase.EmbeddedResources.7.bmp")),
              ContentAlignment.MiddleRight);
        }

        /// <summary>
        /// Tabs erhalten die Aufgabe der <see cref="T:CommunicationAdapter"/>-Objectes
        /// und bearbeiten die Up- und Download Kommandos.
        /// </summary>
        public override Zallevia.TORNETOR.PlugInBase.Drives.Communication.CommunicationAdapter
            CommunicationAdapter
        {
            get
            {
                // The project zero point is always synchronised; the two software limits are added
                // only when the axis is limited.
                ArrayList units = new ArrayList();
                units.Add(new SynchronisationUnit(this.valuePanelProjectZeroPoint));
                // IsLimited is read on every access of the property, so an adapter fetched after
                // the flag changes includes or omits the limit units accordingly; with IsLimited
                // false the array holds one unit.
                if (this.Params.Cmmx.Axis.Configuration.Axis.IsLimited.Value)
                {
                    units.Add(new SynchronisationUnit(this.valuePanelSwEndPointNeg));
                    units.Add(new SynchronisationUnit(this.valuePanelSwEndPointPos));
                }

                // The adapter pairs the axis index and the measurement tree-view translation ID
                // with exactly one upload and one download method name for this axis; ToArray with
                // a type argument yields a typed array so the cast to SynchronisationUnit[]
                // succeeds.
                return new AxisCommunicationAdapter(this.AxisIndex,
                  Translations.TreeViewMeasurements.ID, new string[]
            {
            CommunicationMethodsManager.GetMethodUploadPageMeasure(
              this.AxisIndex) },
            new string[]{
            CommunicationMethodsManager.GetMethodDownloadPageMeasure(
              this.AxisIndex) },
              (SynchronisationUnit[])units.ToArray(
              typeof(SynchronisationUnit)));
            }
        }

        /// <summary>
        /// Called when [selection].
        /// </summary>
        public override void OnSelection()
        {
            // Base selection handling runs before the page wires its own handlers and refreshes.
            base.OnSelection();
            // Each subscription here is matched by a removal in OnDeselection; a second
            // OnSelection without a deselection in between would add the handler twice and run
            // each update twice per change.
            this.Params.Cmmx.Axis.Configuration.Axis.ExternalGear.Present.
              AsyncValueChanged += new EventHandler(
              this.ExternalGearboxValueChanged);
            this.Params.Cmmx.Axis.Configuration.Motor.Gear.GetVar().
              AsyncValueChanged += new EventHandler(
              this.MotorGearValueChanged);
            this.Params.Cmmx.Axis.Configuration.Axis.IsLimited.
              AsyncValueChanged += new EventHandler(
              this.SoftwareLimitsEnabledValueChanged);

            // Changes of the control interface decide whether the project zero point may be edited
            // and highlighted.
            this.Params.Cmmx.Axis.ApplicationData.Operation.ControlInterface
                .AsyncValueChanged += this.ControlInterfaceValueChanged;

            // Refreshes once on selection so the page reflects current values without waiting for
            // a change event. When these run synchronously, the ClearColors call inside
            // UpdateProjectZeroPoint sees the Deactivated states UpdateSoftwareLimits has just
            // set.
            this.UpdateExternalGear();
            this.UpdateSoftwareLimits();
            this.UpdateMotorGear();
            this.UpdateProjectZeroPoint();
        }

        /// <summary>
        /// Called when [deselection].
        /// </summary>
        public override void OnDeselection()
        {
            // Removes exactly the four handlers that OnSelection added, so no updates reach the
            // page while another one is shown.
            base.OnDeselection();
            this.Params.Cmmx.Axis.Configuration.Axis.ExternalGear.Present.
                AsyncValueChanged -= this.ExternalGearboxValueChanged;
            this.Params.Cmmx.Axis.Configuration.Motor.Gear.GetVar().
                AsyncValueChanged -= this.MotorGearValueChanged;
            this.Params.Cmmx.Axis.Configuration.Axis.IsLimited.
                AsyncValueChanged -= this.SoftwareLimitsEnabledValueChanged;
            this.Params.Cmmx.Axis.ApplicationData.Operation.ControlInterface
               .AsyncValueChanged -= this.ControlInterfaceValueChanged;
            // Tells the service provider that teach focus has left the page, then resets any cyan
            // highlight set by the focus handlers to the normal background.
            this.ServiceProvider.SendCommand("TeachLostFocus", null);
            this.ClearColors();
        }

        /// <summary>
        /// Zeigt an, ob der Inhalt der Seite gültig ist oder nicht.
        /// Wird verwendet, um die Seite vor "wild" oder falsch geschriebenen
        ///  Werte zu schützen.
        /// </summary>
        /// <returns>
        /// Value | Description </br>
        /// True  | Wenn der Inhalt gültig ist. </br>
        ///       |</br>
        /// False | Wenn der Inhalt ungültig ist.</br>
        /// </returns>
        public override bool IsValid()
        {
            // Validity is taken entirely from the Valid flag of the Measure variable group; no
            // panel value is checked here.
            return this.Params.Cmmx.Axis.Measure.GetVar().Valid;
        }

        #region Member functions (helper)

        /// <summary>
        /// Initializes the SP (service provider).
        /// </summary>
        protected override void InitSP()
        {
            // The base runs first; everything below reads this.Params and binds or subscribes for
            // the lifetime of the service provider, until CleanupSP.
            base.InitSP();
            // Value panels are bound to Variable objects, so each panel displays and edits the
            // value of that variable.
            this.valuePanelProjectZeroPoint.ValueVarLink =
              (Variable)this.Params.Cmmx.Axis.Measure.ProjectZeroPoint;
            this.valuePanelFeedConstant.ValueVarLink =
              (Variable)this.Params.Cmmx.Axis.Configuration.Axis.
              FeedConstant.DisplayRatio;
            this.valuePanelUsableStroke.ValueVarLink =
              (Variable)this.Params.Cmmx.Axis.Measure.UsableStroke;
            this.valuePanelSwEndPointNeg.ValueVarLink =
              (Variable)this.Params.Cmmx.Axis.Measure.
              SoftwareLimitNegative;
            this.valuePanelSwEndPointPos.ValueVarLink =
              (Variable)this.Params.Cmmx.Axis.Measure.
              SoftwareLimitPositive;
            this.valuePanelAxisZero.ValueVarLink =
              (Variable)this.Params.Cmmx.Axis.Homing.AxisZeroPoint;
            this.valuePanelWorkingStroke.ValueVarLink =
              (Variable)this.Params.Cmmx.Axis.Configuration.Axis.
              WorkingStroke;
            this.valuePanelAxisName.ValueVarLink =
              (Variable)this.Params.Cmmx.Axis.Configuration.Axis.Description;

            // Gearbox panels are bound by the full name string of the numerator and denominator
            // variables rather than by the variable objects.
            this.externalGear.NumeratorValueVar =
              this.Params.Cmmx.Axis.Configuration.Axis.
              ExternalGear.Factor.Numerator.FullName;
            this.externalGear.DenominatorValueVar =
              this.Params.Cmmx.Axis.Configuration.Axis.
              ExternalGear.Factor.Denominator.FullName;

            this.internalGear.NumeratorValueVar =
              this.Params.Cmmx.Axis.Configuration.Motor.Gear.
              Factor.Numerator.FullName;
            this.internalGear.DenominatorValueVar =
              this.Params.Cmmx.Axis.Configuration.Motor.Gear.
              Factor.Denominator.FullName;

            // The feed constant uses its own unit type, the six position-like panels share the
            // position unit type, and the axis name panel gets none.
            this.valuePanelProjectZeroPoint.UnitType = this.UnitTypePosition;
            this.valuePanelFeedConstant.UnitType = this.UnitTypeFeedConstant;
            this.valuePanelUsableStroke.UnitType = this.UnitTypePosition;
            this.valuePanelSwEndPointNeg.UnitType = this.UnitTypePosition;
            this.valuePanelSwEndPointPos.UnitType = this.UnitTypePosition;
            this.valuePanelAxisZero.UnitType = this.UnitTypePosition;
            this.valuePanelWorkingStroke.UnitType = this.UnitTypePosition;

            // These three subscriptions last until CleanupSP, unlike the ones made in OnSelection.
            // The validator flag uses ValueChanged rather than AsyncValueChanged, and its handler
            // does no thread marshalling.
            this.Params.Cmmx.Axis.Configuration.Axis.Id.AsyncValueChanged +=
                this.AxisValueChanged;
            this.Params.Cmmx.Axis.Homing.Method.AsyncValueChanged +=
                this.HomingMethodValueChanged;
            this.Params.Cmmx.Configuration.DeactivateValidator
                .ValueChanged += this.DeactivateValidator_ValueChanged;

            // Initial refresh of the feed constant state, image, working stroke label and
            // validator warning once the variables are available.
            this.UpdateFeedConstant();
            this.UpdateImage();
            this.UpdateControls();
            this.UpdateValidatorInfo();
        }

        /// <summary>
        /// Cleanups the SP (service provider).
        /// </summary>
        protected override void CleanupSP()
        {
            // Mirrors the subscriptions of InitSP; base.CleanupSP runs last so the handlers are
            // removed while Params is still reachable.
            this.Params.Cmmx.Axis.Configuration.Axis.Id.
                AsyncValueChanged -= this.AxisValueChanged;
            this.Params.Cmmx.Axis.Homing.Method.AsyncValueChanged -=
                this.HomingMethodValueChanged;

            this.Params.Cmmx.Configuration.DeactivateValidator
                .ValueChanged -= this.DeactivateValidator_ValueChanged;

            base.CleanupSP();
        }

        /// <summary>
        /// Setzt die Übersetzungsschlüssel.
        /// </summary>
        protected void SetTranslationKeys()
        {
            // The working stroke key set here is later replaced by UpdateControls according to
            // whether the axis is linear.
            this.valuePanelProjectZeroPoint.LabelTranslationKey =
              Translations.AxisProjectZeroPoint.ID;
            this.valuePanelFeedConstant.LabelTranslationKey =
              Translations.AxisFeedFactor.ID;
            this.valuePanelUsableStroke.LabelTranslationKey =
              Translations.AxisUsableStroke.ID;
            this.valuePanelSwEndPointNeg.LabelTranslationKey =
              Translations.AxisSoftwareLimitNegative.ID;
            this.valuePanelSwEndPointPos.LabelTranslationKey =
              Translations.AxisSoftwareLimitPositive.ID;
            this.valuePanelAxisZero.LabelTranslationKey =
              Translations.AxisAxisZeroPoint.ID;
            this.valuePanelWorkingStroke.LabelTranslationKey =
              Translations.AxisWorkingStroke.ID;
            this.valuePanelAxisName.LabelTranslationKey =
              Translations.AxisAxisSelector.ID;
            this.externalGear.LabelTranslationKey =
              Translations.AxisGearFactorExtern.ID;
            this.internalGear.LabelTranslationKey =
              Translations.AxisGearFactorIntern.ID;
            this.labelDeactivateValidator.TranslationKey =
                Translations.WarningValidator.ID;
        }

        /// <summary>
        /// Sets the bookmarks.
        /// </summary>
        protected void SetBookmarks()
        {
            // The help file is the runtime type name, so a derived page looks up its own help
            // file.
            this.HelpInfo.HelpFile = this.GetType().Name;
            // Bookmarks copy the label keys as they stand now, so a later label change by
            // UpdateControls does not change the working stroke bookmark.
            this.valuePanelProjectZeroPoint.HelpInfo.Bookmark =
              this.valuePanelProjectZeroPoint.LabelTranslationKey;
            this.valuePanelFeedConstant.HelpInfo.Bookmark =
              this.valuePanelFeedConstant.LabelTranslationKey;
            this.valuePanelUsableStroke.HelpInfo.Bookmark =
              this.valuePanelUsableStroke.LabelTranslationKey;
            this.valuePanelSwEndPointNeg.HelpInfo.Bookmark =
              this.valuePanelSwEndPointNeg.LabelTranslationKey;
            this.valuePanelSwEndPointPos.HelpInfo.Bookmark =
              this.valuePanelSwEndPointPos.LabelTranslationKey;
            this.valuePanelAxisZero.HelpInfo.Bookmark =
              this.valuePanelAxisZero.LabelTranslationKey;
            this.valuePanelWorkingStroke.HelpInfo.Bookmark =
              this.valuePanelWorkingStroke.LabelTranslationKey;
            this.valuePanelAxisName.HelpInfo.Bookmark =
              this.valuePanelAxisName.LabelTranslationKey;
            this.externalGear.HelpInfo.Bookmark =
              this.externalGear.LabelTranslationKey;
            this.internalGear.HelpInfo.Bookmark =
              this.internalGear.LabelTranslationKey;
        }

        #endregion

        #region Event handling

        /// <summary>
        /// Event is fired when the value of the control interface variable
        /// changed.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ControlInterfaceValueChanged(object sender, EventArgs e)
        {
            // Re-evaluates whether the project zero point is editable and resets colours to match.
            this.UpdateProjectZeroPoint();
        }

        /// <summary>
        /// Handles motor gear changes; UpdateMotorGear reactivates the internal gear panel whatever
        /// the new value is.
        /// </summary>
        private void MotorGearValueChanged(object sender, EventArgs e)
        {
            this.UpdateMotorGear();
        }

        /// <summary>
        /// Event is fired when a value of the software limits enabled variable
        /// changed.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing
        ///  the event data.</param>
        private void SoftwareLimitsEnabledValueChanged(object sender,
          EventArgs e)
        {
            this.UpdateSoftwareLimits();
        }

        /// <summary>
        /// Event is fired when a value of the external gearbox enabled variable 
        /// changed.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs"/>
        /// instance containing the event data.</param>
        private void ExternalGearboxValueChanged(object sender, EventArgs e)
        {
            this.UpdateExternalGear();
        }

        /// <summary>
        /// Method is called when selected axis changed.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs"/>
        /// instance containing the event data.</param>
        private void AxisValueChanged(object sender, EventArgs e)
        {
            // A different axis can change linearity, configuration state and image, so the feed
            // constant state, picture and working stroke label are all refreshed.
            this.UpdateFeedConstant();
            this.UpdateImage();
            this.UpdateControls();
        }

        /// <summary>
        /// Used to update the image with the action.
        /// </summary>
        /// <param name="sender">The object sender.</param>
        /// <param name="e">The object EventArgs.</param>
        private void HomingMethodValueChanged(object sender, EventArgs e)
        {
            // Homing changes can alter the direction that selects the measure image.
            this.UpdateImage();
        }

        /// <summary>
        /// Event is called when the project zero point got the focus.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ValProjectZeroPointTextGotFocus(object sender, EventArgs e)
        {

            // The command is sent and colours are cleared in every case; the cyan highlight is
            // applied only when the control interface is not DriveBus, which matches the case in
            // which UpdateProjectZeroPoint makes the panel editable.
            this.ServiceProvider.SendCommand("ProjectZeroPointGotFocus", null);
            this.ClearColors();

            if (this.Params.Cmmx.Axis.ApplicationData.Operation.ControlInterface
                .Value != CMMXBaseVarsT.ApplicationDataControlInterfaceEnum.DriveBus)
                {
                    CmmxBaseGuiManager.ChangeColorForValuePanel(
                        this.valuePanelProjectZeroPoint, Color.Cyan);
                }
        }

        /// <summary>
        /// Event is called when SoftwareLimits endpoint focus got the cursor.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SwEndPointPosValuePanelTextGotFocus(object sender, EventArgs e)
        {           
            // A deactivated limit panel neither sends the focus command nor changes colours; the
            // negative limit handler below follows the same rule.
            if (!this.valuePanelSwEndPointPos.Deactivated)
            {
                this.ServiceProvider.SendCommand("SoftwareLimitPositiveGotFocus", null);
                this.ClearColors();

                CmmxBaseGuiManager.ChangeColorForValuePanel(
                    this.valuePanelSwEndPointPos, Color.Cyan);
            }
        }

        /// <summary>
        /// Event is called when SoftwareLimits endpoint focus got the cursor.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SwEndPointNegValuePanelTextGotFocus(object sender, EventArgs e)
        {          
            if (!this.valuePanelSwEndPointNeg.Deactivated)
            {
                this.ServiceProvider.SendCommand("SoftwareLimitNegativeGotFocus", null);
                this.ClearColors();

                CmmxBaseGuiManager.ChangeColorForValuePanel(
                    this.valuePanelSwEndPointNeg, Color.Cyan);
            }
        }

        /// <summary>
        /// Event is fired when the value of the deactivate validator variable
        /// changed.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs"/>
        /// instance containing the event data.</param>
        private void DeactivateValidator_ValueChanged(object sender, EventArgs e)
        {
            // Shows or hides the validator warning to match the new flag value.
            this.UpdateValidatorInfo();
        }

        /// <summary>
        /// Event is fired when the picturebox was double clicked.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing
        /// the event data.</param>
        private void PictureBox_DoubleClick(object sender, EventArgs e)
        {
            // The toggle works only while the device is offline and only when Shift, Ctrl and Alt
            // are all held. For example, offline with all three held and the flag false, a double
            // click sets it true, and the ValueChanged handler then shows the warning icon and
            // label.
            if (this.Params.Drives.Device.Status.Offline.Value)
            {
                if ((ModifierKeys & Keys.Shift) == Keys.Shift &&
                    (ModifierKeys & Keys.Control) == Keys.Control &&
                    (ModifierKeys & Keys.Alt) == Keys.Alt)
                {
                    this.Params.Cmmx.Configuration.DeactivateValidator.Value =
                        !this.Params.Cmmx.Configuration.DeactivateValidator.Value;
                }
            }
        }

        #endregion

        /// <summary>
        /// Updates the external gear.
        /// </summary>
        private void UpdateExternalGear()
        {
            // Shared pattern of the Update methods: off the UI thread the method re-queues itself
            // with BeginInvoke and returns at once; on the UI thread, or with no parent form yet,
            // it runs directly but only while ServiceProvider is set.
            if (this.ParentForm != null && this.ParentForm.InvokeRequired)
            {
                this.ParentForm.BeginInvoke(
                  new MethodInvoker(this.UpdateExternalGear));
            }
            else if (this.ServiceProvider != null)
            {
                // The external gearbox panel is deactivated whenever no external gear is present.
                this.externalGear.Deactivated = !this.Params.Cmmx.Axis.
                  Configuration.Axis.ExternalGear.Present.Value;
            }
        }

        /// <summary>
        /// Updates the motor gear.
        /// </summary>
        private void UpdateMotorGear()
        {
            if (this.ParentForm != null && this.ParentForm.InvokeRequired)
            {
                this.ParentForm.BeginInvoke(
                  new MethodInvoker(this.UpdateMotorGear));
            }
            else if (this.ServiceProvider != null)
            {
                // The internal gear panel is set active on every call; the motor gear value itself
                // is not read.
                this.internalGear.Deactivated = false;
            }
        }

        /// <summary>
        /// Updates the software limits.
        /// </summary>
        private void UpdateSoftwareLimits()
        {
            if (this.ParentForm != null && this.ParentForm.InvokeRequired)
            {
                this.ParentForm.BeginInvoke(
                  new MethodInvoker(this.UpdateSoftwareLimits));
            }
            else if (this.ServiceProvider != null)
            {
                // The local holds IsLimited; when it is false all four panels below are
                // deactivated, including usable and working stroke, and when true all four are
                // active.
                bool deactivated = this.Params.Cmmx.Axis.Configuration.Axis.
                  IsLimited.Value;

                this.valuePanelSwEndPointNeg.Deactivated = !deactivated;
                this.valuePanelSwEndPointPos.Deactivated = !deactivated;
                this.valuePanelUsableStroke.Deactivated = !deactivated;
                this.valuePanelWorkingStroke.Deactivated = !deactivated;
            }
        }

        /// <summary>
        /// Update the Feedconstant
        /// </summary>
        private void UpdateFeedConstant()
        {
            if (this.ParentForm != null && this.ParentForm.InvokeRequired)
            {
                this.ParentForm.BeginInvoke(
                  new MethodInvoker(this.UpdateFeedConstant));
            }
            else if (this.ServiceProvider != null)
            {
                // The feed constant is active only for a linear axis and deactivated otherwise.
                this.valuePanelFeedConstant.Deactivated = !this.Params.Cmmx.
                  Axis.Configuration.Axis.IsLinear.Value;
            }
        }

        /// <summary>
        /// Updates the project zero point.
        /// </summary>
        private void UpdateProjectZeroPoint()
        {
            if (this.ParentForm != null && this.ParentForm.InvokeRequired)
            {
                this.ParentForm.BeginInvoke(
                  new MethodInvoker(this.UpdateProjectZeroPoint));
            }
            else if (this.ServiceProvider != null)
            {
                // Editable whenever the control interface is anything but DriveBus; ClearColors
                // then picks the matching background, ControlLightLight when editable and Control
                // when not.
                this.valuePanelProjectZeroPoint.Editable =
                    this.Params.Cmmx.Axis.ApplicationData.Operation.ControlInterface
                    .Value != CMMXBaseVarsT.ApplicationDataControlInterfaceEnum.DriveBus;

                this.ClearColors();
            }
        }

        /// <summary>
        /// Updates the image.
        /// </summary>
        private void UpdateImage()
        {
            if (this.ParentForm != null && this.ParentForm.InvokeRequired)
            {
                this.ParentForm.BeginInvoke(new MethodInvoker(this.UpdateImage));
            }
            else if (this.ServiceProvider != null)
            {
                // An unconfigured axis shows no picture at all.
                if (this.Params.Cmmx.Axis.Configuration.Axis.IsConfigured.Value)
                {
                    CMMXBaseVarsT.AxisHomingDirectionEnum direction =
                        this.Params.Cmmx.Axis.Homing.Direction.Value;
                    // Only Negative maps to the negative homing direction; every other enum value
                    // falls back to Positive.
                    HomingDirection homingdirection = (direction ==
                      CMMXBaseVarsT.AxisHomingDirectionEnum.Negative ?
                      HomingDirection.Negative :
                      HomingDirection.Positive);

                    // The image is looked up by axis id and homing direction in the axis
                    // repository of the page configuration, then handed to the image manager to
                    // replace the current one.
                    Image image = this.PageConfiguration.RepositoryFactory.
                      GetAxisRepository().GetMeasureImage(
                      this.Params.Cmmx.Axis.Configuration.Axis.Id.Value,
                      homingdirection);

                    CmmxBaseImageManager.ReplaceImage(this.pictureBox, image);
                }
                else
                {
                    this.pictureBox.Image = null;
                }
            }
        }

        /// <summary>
        /// Updates the working stroke/position range.
        /// </summary>
        private void UpdateControls()
        {
            if (this.ParentForm != null && this.ParentForm.InvokeRequired)
            {
                this.ParentForm.BeginInvoke(
                  new MethodInvoker(this.UpdateControls));
            }
            else if (this.ServiceProvider != null)
            {
                // A linear axis shows the working stroke label, any other the position range
                // label.
                this.valuePanelWorkingStroke.LabelTranslationKey =
                  this.Params.Cmmx.Axis.Configuration.Axis.IsLinear.Value ?
                  Translations.ConfigurationWorkingStroke.ID :
                  Translations.ConfigurationPositionRange.ID;
            }
        }

        /// <summary>
        /// Updates the validator information.
        /// </summary>
        private void UpdateValidatorInfo()
        {
            // Unlike the other Update methods this one has no InvokeRequired or ServiceProvider
            // check; it reads the flag directly on the calling thread.
            bool value = this.Params.Cmmx.Configuration.
                DeactivateValidator.Value;

            this.iconboxDeactivateValidator.Visible = value;
            this.labelDeactivateValidator.Visible = value;
        }

        /// <summary>
        /// Clears the colors.
        /// </summary>
        private void ClearColors()
        {
            // Undoes the cyan focus highlight: an editable or active panel gets the
            // ControlLightLight background, a read-only or deactivated one gets Control.
            if (valuePanelProjectZeroPoint.Editable)
            {
                CmmxBaseGuiManager.ChangeColorForValuePanel(
                    this.valuePanelProjectZeroPoint, SystemColors.ControlLightLight);
            }
            else
            {
                CmmxBaseGuiManager.ChangeColorForValuePanel(
                   this.valuePanelProjectZeroPoint, SystemColors.Control);
            }

            if (!this.valuePanelSwEndPointPos.Deactivated)
            {
                CmmxBaseGuiManager.ChangeColorForValuePanel(
                    this.valuePanelSwEndPointPos, SystemColors.ControlLightLight);
            }
            else
            {
                CmmxBaseGuiManager.ChangeColorForValuePanel(
                    this.valuePanelSwEndPointPos, SystemColors.Control);
            }

            if (!this.valuePanelSwEndPointNeg.Deactivated)
            {
                CmmxBaseGuiManager.ChangeColorForValuePanel(
                    this.valuePanelSwEndPointNeg, SystemColors.ControlLightLight);
            }
            else
            {
                CmmxBaseGuiManager.ChangeColorForValuePanel(
                    this.valuePanelSwEndPointNeg, SystemColors.Control);
            }          
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed;
        /// otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on an explicit dispose; the base always runs
            // afterwards.
            if (disposing)
            {
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support 
        /// do not modify the contents of this method with the 
        /// code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.valuePanelProjectZeroPoint = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.externalGear = new Zallevia.TORNETOR.PlugInBase.Drives.Forms.GearboxPanel();
            this.internalGear = new Zallevia.TORNETOR.PlugInBase.Drives.Forms.GearboxPanel();
            this.pictureBox = new Zallevia.EditorSDK.Forms.IndexedPictureBox(this.components);
            this.valuePanelFeedConstant = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.valuePanelUsableStroke = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.valuePanelSwEndPointNeg = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.valuePanelSwEndPointPos = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.valuePanelAxisZero = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.valuePanelWorkingStroke = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.valuePanelAxisName = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.labelDeactivateValidator = new Zallevia.EditorSDK.Forms.Label();
            this.iconboxDeactivateValidator = new Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.IconboxUserControl();
            this.ghostBox1 = new Zallevia.EditorSDK.Forms.GhostBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).BeginInit();
            this.ghostBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // valuePanelProjectZeroPoint
            // 
            this.valuePanelProjectZeroPoint.AutoHeight = true;
            this.valuePanelProjectZeroPoint.Command = null;
            this.valuePanelProjectZeroPoint.LabelText = "valuePanelProjectZeroPoint";
            this.valuePanelProjectZeroPoint.LabelWidth = 144;
            this.valuePanelProjectZeroPoint.LinkedVar = null;
            this.valuePanelProjectZeroPoint.Location = new System.Drawing.Point(8, 88);
            this.valuePanelProjectZeroPoint.MaxValue = 0D;
            this.valuePanelProjectZeroPoint.MinValue = 0D;
            this.valuePanelProjectZeroPoint.Name = "valuePanelProjectZeroPoint";
            this.valuePanelProjectZeroPoint.Size = new System.Drawing.Size(264, 20);
            this.valuePanelProjectZeroPoint.TabIndex = 3;
            this.valuePanelProjectZeroPoint.UnitWidth = 56;
            this.valuePanelProjectZeroPoint.ValueText = "";
            this.valuePanelProjectZeroPoint.TextGotFocus += new System.EventHandler(this.ValProjectZeroPointTextGotFocus);
            // 
            // externalGear
            // 
            this.externalGear.Command = null;
            this.externalGear.Deactivated = false;
            this.externalGear.LabelText = "externalGear";
            this.externalGear.LinkedVar = null;
            this.externalGear.Location = new System.Drawing.Point(304, 136);
            this.externalGear.Name = "externalGear";
            this.externalGear.ReadOnly = true;
            this.externalGear.Size = new System.Drawing.Size(269, 20);
            this.externalGear.TabIndex = 8;
            // 
            // internalGear
            // 
            this.internalGear.Command = null;
            this.internalGear.Deactivated = false;
            this.internalGear.LabelText = "internalGear";
            this.internalGear.LinkedVar = null;
            this.internalGear.Location = new System.Drawing.Point(304, 112);
            this.internalGear.Name = "internalGear";
            this.internalGear.ReadOnly = true;
            this.internalGear.Size = new System.Drawing.Size(269, 20);
            this.internalGear.TabIndex = 7;
            // 
            // pictureBox
            // 
            this.pictureBox.BackColor = System.Drawing.SystemColors.Window;
            this.pictureBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pictureBox.Location = new System.Drawing.Point(8, 168);
            this.pictureBox.Name = "pictureBox";
            this.pictureBox.Size = new System.Drawing.Size(584, 180);
            this.pictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox.TabIndex = 29;
            this.pictureBox.TabStop = false;
            this.pictureBox.DoubleClick += new System.EventHandler(this.PictureBox_DoubleClick);
            // 
            // valuePanelFeedConstant
            // 
            this.valuePanelFeedConstant.AutoHeight = true;
            this.valuePanelFeedConstant.Command = null;
            this.valuePanelFeedConstant.Editable = false;
            this.valuePanelFeedConstant.LabelText = "valuePanelFeedConstant";
            this.valuePanelFeedConstant.LabelWidth = 144;
            this.valuePanelFeedConstant.LinkedVar = null;
            this.valuePanelFeedConstant.Location = new System.Drawing.Point(304, 64);
            this.valuePanelFeedConstant.MaxValue = 0D;
            this.valuePanelFeedConstant.MinValue = 0D;
            this.valuePanelFeedConstant.Name = "valuePanelFeedConstant";
            this.valuePanelFeedConstant.Size = new System.Drawing.Size(264, 20);
            this.valuePanelFeedConstant.TabIndex = 9;
            this.valuePanelFeedConstant.TabStop = false;
            this.valuePanelFeedConstant.UnitWidth = 56;
            this.valuePanelFeedConstant.ValueBackColor = System.Drawing.SystemColors.Control;
            this.valuePanelFeedConstant.ValueText = "";
            // 
            // valuePanelUsableStroke
            // 
            this.valuePanelUsableStroke.AutoHeight = true;
            this.valuePanelUsableStroke.Command = null;
            this.valuePanelUsableStroke.Editable = false;
            this.valuePanelUsableStroke.LabelText = "valuePanelUsableStroke";
            this.valuePanelUsableStroke.LabelWidth = 144;
            this.valuePanelUsableStroke.LinkedVar = null;
            this.valuePanelUsableStroke.Location = new System.Drawing.Point(304, 40);
            this.valuePanelUsableStroke.MaxValue = 0D;
            this.valuePanelUsableStroke.MinValue = 0D;
            this.valuePanelUsableStroke.Name = "valuePanelUsableStroke";
            this.valuePanelUsableStroke.Size = new System.Drawing.Size(264, 20);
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
            this.valuePanelSwEndPointNeg.LabelText = "valuePanelSwEndPointNeg";
            this.valuePanelSwEndPointNeg.LabelWidth = 144;
            this.valuePanelSwEndPointNeg.LinkedVar = null;
            this.valuePanelSwEndPointNeg.Location = new System.Drawing.Point(8, 136);
            this.valuePanelSwEndPointNeg.MaxValue = 0D;
            this.valuePanelSwEndPointNeg.MinValue = 0D;
            this.valuePanelSwEndPointNeg.Name = "valuePanelSwEndPointNeg";
            this.valuePanelSwEndPointNeg.Size = new System.Drawing.Size(264, 20);
            this.valuePanelSwEndPointNeg.TabIndex = 5;
            this.valuePanelSwEndPointNeg.UnitWidth = 56;
            this.valuePanelSwEndPointNeg.ValueText = "";
            this.valuePanelSwEndPointNeg.TextGotFocus += new System.EventHandler(this.SwEndPointNegValuePanelTextGotFocus);
            // 
            // valuePanelSwEndPointPos
            // 
            this.valuePanelSwEndPointPos.AutoHeight = true;
            this.valuePanelSwEndPointPos.Command = null;
            this.valuePanelSwEndPointPos.LabelText = "valuePanelSwEndPointPos";
            this.valuePanelSwEndPointPos.LabelWidth = 144;
            this.valuePanelSwEndPointPos.LinkedVar = null;
            this.valuePanelSwEndPointPos.Location = new System.Drawing.Point(8, 112);
            this.valuePanelSwEndPointPos.MaxValue = 0D;
            this.valuePanelSwEndPointPos.MinValue = 0D;
            this.valuePanelSwEndPointPos.Name = "valuePanelSwEndPointPos";
            this.valuePanelSwEndPointPos.Size = new System.Drawing.Size(264, 20);
            this.valuePanelSwEndPointPos.TabIndex = 4;
            this.valuePanelSwEndPointPos.UnitWidth = 56;
            this.valuePanelSwEndPointPos.ValueText = "";
            this.valuePanelSwEndPointPos.TextGotFocus += new System.EventHandler(this.SwEndPointPosValuePanelTextGotFocus);
            // 
            // valuePanelAxisZero
            // 
            this.valuePanelAxisZero.AutoHeight = true;
            this.valuePanelAxisZero.Command = null;
            this.valuePanelAxisZero.Editable = false;
            this.valuePanelAxisZero.LabelText = "valuePanelAxisZero";
            this.valuePanelAxisZero.LabelWidth = 144;
            this.valuePanelAxisZero.LinkedVar = null;
            this.valuePanelAxisZero.Location = new System.Drawing.Point(8, 64);
            this.valuePanelAxisZero.MaxValue = 0D;
            this.valuePanelAxisZero.MinValue = 0D;
            this.valuePanelAxisZero.Name = "valuePanelAxisZero";
            this.valuePanelAxisZero.Size = new System.Drawing.Size(264, 20);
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
            this.valuePanelWorkingStroke.Editable = false;
            this.valuePanelWorkingStroke.LabelText = "valuePanelWorkingStroke";
            this.valuePanelWorkingStroke.LabelWidth = 144;
            this.valuePanelWorkingStroke.LinkedVar = null;
            this.valuePanelWorkingStroke.Location = new System.Drawing.Point(8, 40);
            this.valuePanelWorkingStroke.MaxValue = 0D;
            this.valuePanelWorkingStroke.MinValue = 0D;
            this.valuePanelWorkingStroke.Name = "valuePanelWorkingStroke";
            this.valuePanelWorkingStroke.Size = new System.Drawing.Size(264, 20);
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
            this.valuePanelAxisName.Editable = false;
            this.valuePanelAxisName.LabelText = "valuePanelAxisName";
            this.valuePanelAxisName.LabelWidth = 144;
            this.valuePanelAxisName.LinkedVar = null;
            this.valuePanelAxisName.Location = new System.Drawing.Point(8, 16);
            this.valuePanelAxisName.MaxValue = 0D;
            this.valuePanelAxisName.MinValue = 0D;
            this.valuePanelAxisName.Name = "valuePanelAxisName";
            this.valuePanelAxisName.ShowUnit = false;
            this.valuePanelAxisName.Size = new System.Drawing.Size(384, 20);
            this.valuePanelAxisName.TabIndex = 0;
            this.valuePanelAxisName.TabStop = false;
            this.valuePanelAxisName.UnitTranslate = false;
            this.valuePanelAxisName.UnitWidth = 40;
            this.valuePanelAxisName.ValueBackColor = System.Drawing.SystemColors.Control;
            this.valuePanelAxisName.ValueText = "";
            this.valuePanelAxisName.ValueTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.valuePanelAxisName.ValueTranslate = false;
            // 
            // ghostBox1
            // 
            this.ghostBox1.ComponentsEnabled = true;
            this.ghostBox1.Controls.Add(this.valuePanelProjectZeroPoint);
            this.ghostBox1.Controls.Add(this.externalGear);
            this.ghostBox1.Controls.Add(this.internalGear);
            this.ghostBox1.Controls.Add(this.valuePanelFeedConstant);
            this.ghostBox1.Controls.Add(this.valuePanelUsableStroke);
            this.ghostBox1.Controls.Add(this.valuePanelSwEndPointNeg);
            this.ghostBox1.Controls.Add(this.valuePanelSwEndPointPos);
            this.ghostBox1.Controls.Add(this.valuePanelAxisZero);
            this.ghostBox1.Controls.Add(this.valuePanelWorkingStroke);
            this.ghostBox1.Controls.Add(this.valuePanelAxisName);
            this.ghostBox1.Location = new System.Drawing.Point(8, 0);
            this.ghostBox1.Name = "ghostBox1";
            this.ghostBox1.Size = new System.Drawing.Size(584, 168);
            this.ghostBox1.TabIndex = 45;
            this.ghostBox1.TabStop = false;
            this.ghostBox1.Text = "GhostBox TM";
            this.ghostBox1.TranslationKey = null;
            // 
            // labelDeactivateValidator
            // 
            this.labelDeactivateValidator.AutoSize = true;
            this.labelDeactivateValidator.DisplayFormat.ReadOnly = false;
            this.labelDeactivateValidator.Location = new System.Drawing.Point(46, 364);
            this.labelDeactivateValidator.Name = "labelDeactivateValidator";
            this.labelDeactivateValidator.Size = new System.Drawing.Size(376, 13);
            this.labelDeactivateValidator.TabIndex = 58;
            this.labelDeactivateValidator.Text = "Die Grenzwert-Überprüfung des Zallevia Configuration Tool ist derzeit deaktiviert.";
            this.labelDeactivateValidator.TextVarLink = null;
            // 
            // iconboxDeactivateValidator
            // 
            this.iconboxDeactivateValidator.Command = null;
            this.iconboxDeactivateValidator.Icon = System.Drawing.SystemIcons.Warning;
            this.iconboxDeactivateValidator.LinkedVar = null;
            this.iconboxDeactivateValidator.Location = new System.Drawing.Point(8, 354);
            this.iconboxDeactivateValidator.Name = "iconboxDeactivateValidator";
            this.iconboxDeactivateValidator.Size = new System.Drawing.Size(32, 32);
            this.iconboxDeactivateValidator.TabIndex = 59;
            // 
            // MeasurePanel
            // 
            this.Controls.Add(this.ghostBox1);
            this.Controls.Add(this.pictureBox);
            this.Controls.Add(this.labelDeactivateValidator);
            this.Controls.Add(this.iconboxDeactivateValidator);
            this.HelpInfo.Bookmark = "";
            this.HelpInfo.HelpFile = null;
            this.Name = "MeasurePanel";
            this.Size = new System.Drawing.Size(745, 856);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).EndInit();
            this.ghostBox1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
