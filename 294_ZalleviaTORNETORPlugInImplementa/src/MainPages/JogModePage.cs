/*
 * A settings page for one axis's jog-mode values. It binds six value panels to the axis's jog
 * data, listens for unit, mass-info and language changes, and tracks in a direct-mode control bit
 * whether the work-piece mass is still at its default. InitSP sets keys, units, variable links and
 * subscriptions, then refreshes the mass label and info icon; CleanupSP removes the same
 * subscriptions. The reset button clears the mass bit, typing into the focused mass panel sets it,
 * and UpdateLayout greys the mass value while the bit is clear. CommunicationAdapter and PNUItems
 * describe the fields for transfer and parameter export.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Forms;
using Zallevia.Common.Translation;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Events;
using Zallevia.FileFormats;

using Zallevia.TORNETOR.PlugInBase;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInBase.Drives.Communication;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Manager;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes.PNU;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Forms;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes.IO;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.MainPages
{
    /// <summary>
    /// Summary description for JogModePage.
    /// </summary>
    public partial class JogModePage : AxisMainPage, IPNUExportable
    {
        /// <summary>
        /// Created in InitSP for this axis in jog mode; reads and writes the direct-mode control
        /// bits that mark values as default or user-set.
        /// </summary>
        private DirectModeParameterManager directModeParameterManager;

        /// <summary>
        /// Builds the controls, then adds the images and help bookmarks that the designer does not
        /// set.
        /// </summary>
        public JogModePage()
        {
            // Required for Windows.Forms Class Composition Designer support
            InitializeComponent();

            Bitmap resetBitmap = (Bitmap)Image.FromStream(Assembly.GetExecutingAssembly().GetManifestResourceStream("Zallevia.TORNETOR.PlugInImplementation.CMAX.EmbeddedResources.ResetArrow.bmp"));
            // Magenta pixels in the reset arrow become transparent, so only the arrow shows on the
            // button.
            resetBitmap.MakeTransparent(Color.Magenta);
            btnResetWorkPieceMass.Image = resetBitmap;

            // The five motion panels each get one of the numbered description images 1 to 5, in
            // label order from low speed phase 1 to time phase 1; the mass panel gets none.
            vpJogCrawlingVelocity.SetDescriptionLabelImage(Image.FromStream(Assembly.GetExecutingAssembly().GetManifestResourceStream(@"Zallevia.TORNETOR.PlugInImplementation.CMAX.EmbeddedResources.1.jpg")), ContentAlignment.MiddleRight);
            vpJogMaxVelocity.SetDescriptionLabelImage(Image.FromStream(Assembly.GetExecutingAssembly().GetManifestResourceStream(@"Zallevia.TORNETOR.PlugInImplementation.CMAX.EmbeddedResources.2.jpg")), ContentAlignment.MiddleRight);
            vpJogAcceleration.SetDescriptionLabelImage(Image.FromStream(Assembly.GetExecutingAssembly().GetManifestResourceStream(@"Zallevia.TORNETOR.PlugInImplementation.CMAX.EmbeddedResources.3.jpg")), ContentAlignment.MiddleRight);
            vpJogDeceleration.SetDescriptionLabelImage(Image.FromStream(Assembly.GetExecutingAssembly().GetManifestResourceStream(@"Zallevia.TORNETOR.PlugInImplementation.CMAX.EmbeddedResources.4.jpg")), ContentAlignment.MiddleRight);
            vpJogSlowMovingTime.SetDescriptionLabelImage(Image.FromStream(Assembly.GetExecutingAssembly().GetManifestResourceStream(@"Zallevia.TORNETOR.PlugInImplementation.CMAX.EmbeddedResources.5.jpg")), ContentAlignment.MiddleRight);

            ContextMenu = MainContextMenu;

            // HelpInfo
            HelpInfo.HelpFile = "JogModePage";
            HelpInfo.Bookmark = "JogModePage";

            // Each panel and the reset button get their own bookmark inside the JogModePage help
            // file.
            vpJogCrawlingVelocity.HelpInfo.Bookmark = "JogModePageCrawlingVelocity";
            vpJogMaxVelocity.HelpInfo.Bookmark = "JogModePageMaxVelocity";
            vpJogAcceleration.HelpInfo.Bookmark = "JogModePageAcceleration";
            vpJogDeceleration.HelpInfo.Bookmark = "JogModePageDeceleration";
            vpJogSlowMovingTime.HelpInfo.Bookmark = "JogModePageSlowMovingTime";
            vpJogWorkPieceMass.HelpInfo.Bookmark = "JogModePageWorkPieceMass";
            btnResetWorkPieceMass.HelpInfo.Bookmark = "JogModeWorkPieceMassResetButton";
        }

        /// <summary>
        /// Gets mass info for the tooltip handling of the info control.
        /// </summary>
        public override CMAXVarsT.MassInfoEnum MassInfo
        {
            get
            {
                // Read fresh from the axis's jog data on every get, so it always reflects the
                // current mass state.
                return Params.CMAX.Axis[AxisIndex].JogData.MassInfo.Value;
            }
        }

        public override CommunicationAdapter CommunicationAdapter
        {
            get
            {
                // A new list is built on each get. The velocity and time panels use plain units,
                // acceleration and deceleration carry the jog-mode name key, and the mass panel
                // also carries its default flag and the full name of the default mass variable.
                System.Collections.ArrayList syncUnits = new System.Collections.ArrayList();
                
                string[] modeUserLevel = { Translations.JogModeName.ID };
                
                syncUnits.Add(new SynchronisationUnit(vpJogCrawlingVelocity));
                syncUnits.Add(new SynchronisationUnit(vpJogMaxVelocity));

                syncUnits.Add(new SyncUnitExtended(vpJogAcceleration, modeUserLevel));
                syncUnits.Add(new SyncUnitExtended(vpJogDeceleration, modeUserLevel));

                syncUnits.Add(new SynchronisationUnit(vpJogSlowMovingTime));
                syncUnits.Add(new SyncUnitDefaults(vpJogWorkPieceMass, Params.CMAX.Axis[AxisIndex].JogData.IsDefaultAuxiliaryMass, Params.CMAX.Axis[AxisIndex].ApplicationData.Defaults.WorkPieceMass.FullName, modeUserLevel));

                // ArrayList.ToArray with a type requires every element to be assignable to
                // SynchronisationUnit, or it throws InvalidCastException.
                return new CommunicationAdapter(Translations.JogModeName.ID, new string[] { this.UploadMethod }, new string[] { this.DownloadMethod }, (SynchronisationUnit[])syncUnits.ToArray(typeof(SynchronisationUnit)));
            }
        }

        /// <summary>
        /// Gets if the page content is valid.
        /// </summary>
        /// <returns>True if the page content is valid.</returns>
        public override bool IsValid()
        {
            // The page is invalid whenever the jog data variable itself is invalid; only then does
            // the base check decide.
            if (Params.CMAX.Axis[AxisIndex].JogData.GetVar().Valid)

                return base.IsValid();
            else
                return false;
        }

        /// <summary>
        /// Base setup runs first. The refresh calls at the end run after the subscriptions, so the
        /// mass label and info icon match the current state even if no change event ever fires.
        /// </summary>
        protected override void InitSP()
        {
            base.InitSP();

            InfoLabelTranslationKey = Translations.JogModeInfoTitle.ID;

            vpJogCrawlingVelocity.LabelTranslationKey = Translations.JogModeCrawlingVelocityValuePanel.ID;
            vpJogMaxVelocity.LabelTranslationKey = Translations.JogModeMaxVelocityValuePanel.ID;

            vpJogAcceleration.LabelTranslationKey = Translations.JogModeAccelerationValuePanel.ID;
            vpJogDeceleration.LabelTranslationKey = Translations.JogModeDecelerationValuePanel.ID;

            vpJogSlowMovingTime.LabelTranslationKey = Translations.JogModeSlowMovingTimeValuePanel.ID;

            vpJogWorkPieceMass.LabelTranslationKey = Translations.JogModeAuxiliaryMassValuePanel.ID;

            // Velocity, acceleration and mass units come from the axis's own settings; the time
            // panel uses the fixed "Time" unit type.
            vpJogCrawlingVelocity.UnitType = UnitTypeManager.GetVelocityUnitType(this.AxisIndex);
            vpJogMaxVelocity.UnitType = UnitTypeManager.GetVelocityUnitType(this.AxisIndex);
            vpJogAcceleration.UnitType = UnitTypeManager.GetAccelerationUnitType(this.AxisIndex);
            vpJogDeceleration.UnitType = UnitTypeManager.GetAccelerationUnitType(this.AxisIndex);
            vpJogSlowMovingTime.UnitType = "Time";
            vpJogWorkPieceMass.UnitType = UnitTypeManager.GetMassUnitType(this.AxisIndex);
            vpJogWorkPieceMass.InnerToolTipProviderTranslate = false;

            btnResetWorkPieceMass.TranslationKey = Translations.JogModeResetAuxiliaryMassButton.ID;
            // The tooltip is given as a translation key rather than as finished text.
            this.TooltipProvider.SetToolTip(this.btnResetWorkPieceMass, Translations.TooltipSetDefaultButton.ID);

            vpJogCrawlingVelocity.ValueVarLink = Params.CMAX.Axis[AxisIndex].JogData.CrawlingVelocity;
            vpJogMaxVelocity.ValueVarLink = Params.CMAX.Axis[AxisIndex].JogData.MaxVelocity;
            vpJogAcceleration.ValueVarLink = Params.CMAX.Axis[AxisIndex].JogData.Acceleration;
            vpJogDeceleration.ValueVarLink = Params.CMAX.Axis[AxisIndex].JogData.Deceleration;
            vpJogSlowMovingTime.ValueVarLink = Params.CMAX.Axis[AxisIndex].JogData.SlowMovingTime;
            vpJogWorkPieceMass.ValueVarLink = Params.CMAX.Axis[AxisIndex].JogData.AuxiliaryMass;

            // Every subscription here is removed again in CleanupSP. Removing with a new delegate
            // works because delegates compare equal when target and method match. Both mass events
            // lead to the same refresh.
            Params.CMAX.Axis[AxisIndex].JogData.DirectModeParameterControl.AsyncValueChanged += new EventHandler(DirectModeParameterControl_AsyncValueChanged);
            Params.CMAX.Axis[AxisIndex].SystemOfMeasurement.SystemOfUnitsTable.ValueChanged += new EventHandler(SystemOfUnitsTableChanged);
            Params.CMAX.Axis[AxisIndex].JogData.AuxiliaryMass.ValidChanged += new EventHandler(MassInfoChanged);
            Params.CMAX.Axis[AxisIndex].JogData.MassInfo.ValueChanged += new EventHandler(MassInfoChanged);
            this.ServiceProvider.TransTable.LanguageChanged += new EventHandler(TransTableLanguageChanged);

            // Must exist before UpdateLayout runs, because UpdateLayout reads the control bit
            // through it.
            this.directModeParameterManager = new DirectModeParameterManager(ServiceProvider, AxisIndex, DirectModeConstants.Mode.JogMode);

            // Fills the picture box from the jog-mode image variable; the designer leaves its
            // picture list empty.
            this.LoadImages(ipbJogMode, Params.Images.JogModeTypes.FullName);

            // For a rotary axis this replaces the mass label key set above with the moment key.
            this.OnSystemOfUnitsTableChanged();
            this.OnMassInfoChanged();

            //onMouseEnter-Event-Handler for selection of current PNU-Number:
            vpJogCrawlingVelocity.MouseEnter += new EventHandler(this.PnuMouseEnter);
            vpJogMaxVelocity.MouseEnter += new EventHandler(this.PnuMouseEnter);
            vpJogAcceleration.MouseEnter += new EventHandler(this.PnuMouseEnter);
            vpJogDeceleration.MouseEnter += new EventHandler(this.PnuMouseEnter);
            vpJogSlowMovingTime.MouseEnter += new EventHandler(this.PnuMouseEnter);
            vpJogWorkPieceMass.MouseEnter += new EventHandler(this.PnuMouseEnter);
        }

        /// <summary>
        /// Mirrors InitSP in reverse: the page's own handlers go first and base cleanup runs last.
        /// </summary>
        protected override void CleanupSP()
        {
            Params.CMAX.Axis[AxisIndex].JogData.DirectModeParameterControl.AsyncValueChanged -= new EventHandler(DirectModeParameterControl_AsyncValueChanged);
            Params.CMAX.Axis[AxisIndex].SystemOfMeasurement.SystemOfUnitsTable.ValueChanged -= new EventHandler(SystemOfUnitsTableChanged);
            Params.CMAX.Axis[AxisIndex].JogData.AuxiliaryMass.ValidChanged -= new EventHandler(MassInfoChanged);
            Params.CMAX.Axis[AxisIndex].JogData.MassInfo.ValueChanged -= new EventHandler(MassInfoChanged);
            this.ServiceProvider.TransTable.LanguageChanged -= new EventHandler(TransTableLanguageChanged);

            //onMouseEnter-Event-Handler for selection of current PNU-Number:
            vpJogCrawlingVelocity.MouseEnter -= new EventHandler(this.PnuMouseEnter);
            vpJogMaxVelocity.MouseEnter -= new EventHandler(this.PnuMouseEnter);
            vpJogAcceleration.MouseEnter -= new EventHandler(this.PnuMouseEnter);
            vpJogDeceleration.MouseEnter -= new EventHandler(this.PnuMouseEnter);
            vpJogSlowMovingTime.MouseEnter -= new EventHandler(this.PnuMouseEnter);
            vpJogWorkPieceMass.MouseEnter -= new EventHandler(this.PnuMouseEnter);
            
            base.CleanupSP();
        }

        /// <summary>
        /// Recolors the mass value each time the page is selected, so control-bit changes made
        /// while it was hidden show up.
        /// </summary>
        public override void OnSelection()
        {
            base.OnSelection();

            this.UpdateLayout();
        }

        /// <summary>
        /// Takes focus off any panel being edited before the page is uploaded.
        /// </summary>
        protected override void BeforeUploadPage()
        {
            btnResetWorkPieceMass.Focus();
        }

        /// <summary>
        /// Same focus move as before upload, here before the page is downloaded.
        /// </summary>
        protected override void BeforeDownloadPage()
        {
            btnResetWorkPieceMass.Focus();
        }

        /// <summary>
        /// Resetting is done by sending this axis's jog-mode reset command with empty arguments.
        /// </summary>
        protected override void ResetPage()
        {
            ServiceProvider.SendCommand(CommandsManager.GetResetPageJogModeCommand(this.AxisIndex), CommandEventArgs.Empty);
        }

        /// <summary>
        /// Writes false to the bit, then recolors; with the bit false, UpdateLayout shows the value
        /// in dark gray.
        /// </summary>
        private void SetDefault(DirectModeConstants.BitPosition bitPosition)
        {
            directModeParameterManager.SetDirectModeParameterControlBit(bitPosition, false);
            UpdateLayout();
        }

        /// <summary>
        /// Writes true only once the manager exists; a text change before InitSP has created it
        /// does nothing.
        /// </summary>
        private void SetNoDefault(DirectModeConstants.BitPosition bitPosition)
        {
            if (directModeParameterManager != null)
            {
                directModeParameterManager.SetDirectModeParameterControlBit(bitPosition, true);
                UpdateLayout();
            }
        }

        /// <summary>
        /// Only the mass panel is colored. With the bit false, DefValue is true and the text turns
        /// DarkGray; with the bit true it returns to WindowText.
        /// </summary>
        private void UpdateLayout()
        {
            SetDefaultColor(this.vpJogWorkPieceMass, !directModeParameterManager.GetDirectModeParameterControlBit(DirectModeConstants.BitPosition.WorkPieceMass));
        }

        /// <summary>
        /// DefValue true means the value is at its default and is drawn grey; false restores the
        /// normal window text color.
        /// </summary>
        private static void SetDefaultColor(ValuePanel val, bool DefValue)
        {
            if (DefValue)
            {
                val.ValueForeColor = Color.DarkGray;
            }
            else
            {
                val.ValueForeColor = SystemColors.WindowText;
            }
        }

        #region Event Handler
        /// <summary>
        /// The info tooltip key depends on Translations, so a language change recomputes it.
        /// </summary>
        private void TransTableLanguageChanged(object sender, EventArgs e)
        {
            this.OnMassInfoChanged();
        }

        private void MassInfoChanged(object sender, EventArgs e)
        {
            this.OnMassInfoChanged();
        }

        /// <summary>
        /// The icon shows only when the mass is valid and the info is not Green. For example, a
        /// valid mass with any non-Green info shows it. The key is updated even while the icon is
        /// hidden.
        /// </summary>
        private void OnMassInfoChanged()
        {
            CMAXVarsT.MassInfoEnum massInfo = Params.CMAX.Axis[AxisIndex].JogData.MassInfo.Value;
            string translationKey = CMAXLogic.GetMassInfoToolTipTranslationKey(Params.CMAX.Axis[AxisIndex].JogData.MassInfo.Value, this.Translations);
            bool valid = Params.CMAX.Axis[AxisIndex].JogData.AuxiliaryMass.Valid;

            this.infoControl0.Visible = valid && massInfo != CMAXVarsT.MassInfoEnum.Green;
            this.infoControl0.TranslationKey = translationKey;
        }

        /// <summary>
        /// Raised when the control bit changes outside this page's own calls; recolors the mass
        /// value to match.
        /// </summary>
        private void DirectModeParameterControl_AsyncValueChanged(object sender, EventArgs e)
        {
            this.UpdateLayout();
        }

        private void SystemOfUnitsTableChanged(object sender, EventArgs e)
        {
            this.OnSystemOfUnitsTableChanged();
        }

        /// <summary>
        /// Chooses the label from the axis's IsLinear flag: the mass label for a linear axis, the
        /// moment label otherwise.
        /// </summary>
        private void OnSystemOfUnitsTableChanged()
        {
            if (Params.CMAX.Axis[AxisIndex].Configuration.Cylinder.IsLinear.Value)
            {
                this.vpJogWorkPieceMass.LabelTranslationKey = Translations.JogModeAuxiliaryMassValuePanel.ID;
            }
            else
            {
                this.vpJogWorkPieceMass.LabelTranslationKey = Translations.JogModeAuxiliaryMomentValuePanel.ID;
            }
        }

        /// <summary>
        /// Marks the work-piece mass as default by clearing its control bit.
        /// </summary>
        private void btnResetWorkPieceMass_Click(object sender, EventArgs e)
        {
            SetDefault(DirectModeConstants.BitPosition.WorkPieceMass);
        }

        /// <summary>
        /// Attached only while the mass panel has focus, so only text the user types marks the mass
        /// as user-set; values written while the panel is unfocused leave the bit alone.
        /// </summary>
        private void vpJogWorkPieceMass_ValueTextChanged(object sender, EventArgs e)
        {
            SetNoDefault(DirectModeConstants.BitPosition.WorkPieceMass);
        }

        private void vpJogWorkPieceMass_TextGotFocus(object sender, System.EventArgs e)
        {
            // Attached on focus and removed again on lost focus, which limits the default-tracking
            // to the time the user is editing.
            vpJogWorkPieceMass.ValueTextChanged += new EventHandler(vpJogWorkPieceMass_ValueTextChanged);
        }

        private void vpJogWorkPieceMass_TextLostFocus(object sender, System.EventArgs e)
        {
            vpJogWorkPieceMass.ValueTextChanged -= new EventHandler(vpJogWorkPieceMass_ValueTextChanged);
        }
        #endregion
        #region IPNUExportable Member
        /// <summary>
        /// Same key as the one CommunicationAdapter uses for this page.
        /// </summary>
        public string PageTranslationKey
        {
            get
            {
                return Translations.JogModeName.ID;
            }
        }

        public int ExportNodeIndex
        {
            get
            {
                return 6;
            }
        }

        public override PNUItemCollection PNUItems
        {
            get
            {
                // Built once on first access into the inherited pnuItems field and reused after
                // that. It holds the six panel parameters plus the direct-mode parameter control
                // entry.
                if (pnuItems == null)
                {
                    pnuItems = new PNUItemCollection();

                    //jog mode page:
                    pnuItems.Add(new PNUItem(521, 1));//crawlingvelocity-phase 1
                    pnuItems.Add(new PNUItem(530, 1));//max velocity- phase 2
                    pnuItems.Add(new PNUItem(531, 1));//acceleration
                    pnuItems.Add(new PNUItem(532, 1));//deceleration
                    pnuItems.Add(new PNUItem(533, 1));//time phase 1
                    pnuItems.Add(new PNUItem(534, 1));//workpiece mass
                    pnuItems.Add(new PNUItem(536, 1));//direct mode parameter control
                }
                return pnuItems;
            }
        }
        #endregion
    }
}
