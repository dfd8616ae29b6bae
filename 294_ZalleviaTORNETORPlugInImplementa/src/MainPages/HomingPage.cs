/*
 * Lets the user edit the homing settings of one axis. The constructor loads embedded images;
 * InitSP binds the panels to the axis's HomingData variables and subscribes to parameter, online
 * and language events, which CleanupSP removes again. Whether the work-piece mass is at its
 * default is held as a bit by a DirectModeParameterManager: editing the focused mass field sets
 * it, the reset button clears it, and UpdateLayout greys the value while it is at default.
 * UpdateInfoControl decides whether the info icon shows and with which text, while
 * CommunicationAdapter and PNUItems describe what this page transfers and exports.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Forms;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInBase.Drives.Communication;
using Zallevia.TORNETOR.PlugInImplementation.CMAX;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes.PNU;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Controls;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Manager;


namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.MainPages
{
    public partial class HomingPage : TORNETOR.PlugInImplementation.CMAX.MainPages.AxisMainPage, IPNUExportable
    {
        public HomingPage()
        {
            InitializeComponent();

            // Each homing image comes from a manifest resource of this assembly; a wrong resource
            // name makes GetManifestResourceStream return null and the load fails.
            Bitmap homingRefActualPosBitmap = (Bitmap)Image.FromStream(
                Assembly.GetExecutingAssembly().GetManifestResourceStream(
                @"Zallevia.TORNETOR.PlugInImplementation.CMAX.EmbeddedResources.Homing.DGC.RefActualPos.jpg"));

            // Each picture carries a Value string; InitSP later links the box's index to the
            // homing method variable, so these strings are the keys the selected method is matched
            // against.
            ipbHoming.Pictures = new IndexedPictureEx[] {
                new IndexedPictureEx {
                    PictureImage = homingRefActualPosBitmap, 
                    Value = "35"},
                new IndexedPictureEx {
                    PictureImage = Image.FromStream(Assembly.GetExecutingAssembly().GetManifestResourceStream(
                    @"Zallevia.TORNETOR.PlugInImplementation.CMAX.EmbeddedResources.Homing.DGC.RefLowerEnd.jpg")),
                    Value = "-17"},
                new IndexedPictureEx {
                    PictureImage = Image.FromStream(Assembly.GetExecutingAssembly().GetManifestResourceStream(
                    @"Zallevia.TORNETOR.PlugInImplementation.CMAX.EmbeddedResources.Homing.DGC.RefUpperEnd.jpg")),
                    Value = "-18"}
            };
            vpOffsetAxisZeroPoint.SetDescriptionLabelImage(
                Image.FromStream(Assembly.GetExecutingAssembly().GetManifestResourceStream(
                @"Zallevia.TORNETOR.PlugInImplementation.CMAX.EmbeddedResources.2.jpg")), ContentAlignment.MiddleRight);

            Bitmap bmp = (Bitmap)Image.FromStream(Assembly.GetExecutingAssembly().GetManifestResourceStream(@"Zallevia.TORNETOR.PlugInImplementation.CMAX.EmbeddedResources.ResetArrow.bmp"));
            // Magenta pixels of the arrow bitmap become transparent, so the icon blends with the
            // button background.
            bmp.MakeTransparent(Color.Magenta);
            btnResetWorkPieceMass.Image = bmp;

            // Every axis page shares MainContextMenu, whose reset entry ends up in this class's
            // ResetPage override.
            this.ContextMenu = MainContextMenu;

            HelpInfo.HelpFile = "HomingPage";
            HelpInfo.Bookmark = "HomingPage";
            cpHomingMethod.HelpInfo.Bookmark = "HomingPageMethod";
            vpOffsetAxisZeroPoint.HelpInfo.Bookmark = "HomingPageOffsetAxisZeroPoint";
            vpHomingVelocity.HelpInfo.Bookmark = "HomingPageVelocity";
        }

        /// <summary>
        /// Reads the mass status straight from the current axis's homing data on every access;
        /// nothing is cached.
        /// </summary>
        public override CMAXVarsT.MassInfoEnum MassInfo
        {
            get
            {
                return Params.CMAX.Axis[AxisIndex].HomingData.MassInfo.Value;
            }
        }

        /// <summary>
        /// Builds a new adapter on each get, so a change in device support is picked up the next
        /// time it is read.
        /// </summary>
        public override CommunicationAdapter CommunicationAdapter
        {
            get
            {
                ArrayList syncUnits = new ArrayList();
                string[] downloadKeys = {this.Translations.HomingName.ID};

                syncUnits.Add(new SynchronisationUnit(cpHomingMethod));
                syncUnits.Add(new SynchronisationUnit(vpOffsetAxisZeroPoint));
                syncUnits.Add(new SynchronisationUnit(vpHomingVelocity));
                // The mass panel takes part in transfers only when the device supports it. Its
                // SyncUnitDefaults also gets the IsDefaultAuxiliaryMass flag, the full name of the
                // default work-piece mass variable and this page's download key.
                if (Params.Runtime.DeviceSupports.HomingWorkPieceMass.Value)
                { syncUnits.Add(new SyncUnitDefaults(vpHomingWorkPieceMass, Params.CMAX.Axis[AxisIndex].HomingData.IsDefaultAuxiliaryMass, Params.CMAX.Axis[AxisIndex].ApplicationData.Defaults.WorkPieceMass.FullName, downloadKeys)); }

                // ArrayList.ToArray with the element type yields a typed SynchronisationUnit
                // array, which the adapter constructor needs; a plain object array would not cast.
                SynchronisationUnit[] syncAxis = (SynchronisationUnit[])syncUnits.ToArray(typeof(SynchronisationUnit));
                // The page's translation ID names the adapter, and the same upload and download
                // method names from the base page are passed for the single transfer step.
                CMAXCommunicationAdapter cca = new CMAXCommunicationAdapter(this.Translations.HomingName.ID, new string[] { UploadMethod }, new string[] { DownloadMethod }, syncAxis, true, false);
                return cca;
            }
        }

        /// <summary>
        /// Prüft die Gültigkeit der Daten.
        /// </summary>
        /// <returns>Gültigkeit der Daten.-Wert</returns>
        public override bool IsValid()
        {
            // The base checks run only when the whole homing data variable is valid; otherwise the
            // page is invalid at once.
            if (Params.CMAX.Axis[AxisIndex].HomingData.GetVar().Valid)
            {
                return base.IsValid();
            }
            return false;
        }

        protected override void InitSP()
        {
            // The lines below read Params, Translations and ServiceProvider, so they stay after
            // the base call.
            base.InitSP();

            // SetDefault and UpdateLayout use this manager without a null check, so they must not
            // run before InitSP has created it.
            directModeParameterManager = new DirectModeParameterManager(this.ServiceProvider,
                AxisIndex, DirectModeConstants.Mode.HomingMode);

            this.InfoLabelTranslationKey = Translations.HomingInfoTitle.ID;

            cpHomingMethod.LabelTranslationKey = Translations.HomingMethodComboPanel.ID;
            vpOffsetAxisZeroPoint.LabelTranslationKey = Translations.HomingOffsetAxisZeroPointValuePanel.ID;
            vpHomingVelocity.LabelTranslationKey = Translations.HomingVelocityValuePanel.ID;
            vpHomingWorkPieceMass.LabelTranslationKey = Translations.HomingAuxiliaryMassValuePanel.ID;

            // Unit types come from the axis configuration, so values show in that axis's position,
            // velocity and mass units.
            vpOffsetAxisZeroPoint.UnitType = UnitTypeManager.GetPositionUnitType(AxisIndex);
            vpHomingVelocity.UnitType = UnitTypeManager.GetVelocityUnitType(AxisIndex);
            vpHomingWorkPieceMass.UnitType = UnitTypeManager.GetMassUnitType(AxisIndex);

            vpHomingWorkPieceMass.InnerToolTipProviderTranslate = false;
            // This label key is always the mass key at this point; only
            // OnSystemOfUnitsTableChanged switches it to the moment key for a non-linear cylinder.
            btnResetWorkPieceMass.TranslationKey = Translations.HomingResetAuxiliaryMassButton.ID;

            cpHomingMethod.ValueVarLink = Params.CMAX.Axis[AxisIndex].HomingData.Method;
            vpOffsetAxisZeroPoint.ValueVarLink = Params.CMAX.Axis[AxisIndex].HomingData.OffsetAxisZeroPoint;
            vpHomingVelocity.ValueVarLink = Params.CMAX.Axis[AxisIndex].HomingData.Velocity;
            vpHomingWorkPieceMass.ValueVarLink = Params.CMAX.Axis[AxisIndex].HomingData.AuxiliaryMass;

            // The picture box is given the homing method variable's full name, so the shown image
            // follows the selected method.
            ipbHoming.PictureIndexVar = Params.CMAX.Axis[AxisIndex].HomingData.Method.FullName;

            // Each handler added here has a matching removal in CleanupSP; a new subscription
            // needs both, or the page stays referenced by the parameter objects.
            this.Params.CMAX.Axis[AxisIndex].HomingData.DirectModeParameterControl.AsyncValueChanged += new EventHandler(this.DirectModeParameterControl_AsyncValueChanged);
            this.Params.CMAX.Axis[AxisIndex].SystemOfMeasurement.SystemOfUnitsTable.ValueChanged += new EventHandler(this.SystemOfUnitsTableChanged);
            // Both a change in the mass's validity and a change in the mass status trigger the
            // same info refresh.
            this.Params.CMAX.Axis[AxisIndex].HomingData.AuxiliaryMass.ValidChanged += new EventHandler(this.MassInfoChanged);
            this.Params.CMAX.Axis[AxisIndex].HomingData.MassInfo.ValueChanged += new EventHandler(this.MassInfoChanged);
            this.Params.Drives.Device.Status.Online.ValueChanged += new EventHandler(this.OnlineValueChanged);
            this.ServiceProvider.TransTable.LanguageChanged += new EventHandler(this.TransTableLanguageChanged);
            
            this.cpHomingMethod.MouseEnter += new EventHandler(PnuMouseEnter);
            this.vpHomingVelocity.MouseEnter += new EventHandler(PnuMouseEnter);
            this.vpHomingWorkPieceMass.MouseEnter += new EventHandler(PnuMouseEnter);

            // The info icon is set once here because the events above fire only on later changes.
            UpdateInfoControl();
        }

        protected override void CleanupSP()
        {
            // Removing a freshly created delegate works because delegates to the same method on
            // the same instance compare equal.
            this.Params.CMAX.Axis[AxisIndex].HomingData.DirectModeParameterControl.AsyncValueChanged -= new EventHandler(this.DirectModeParameterControl_AsyncValueChanged);
            this.Params.CMAX.Axis[AxisIndex].SystemOfMeasurement.SystemOfUnitsTable.ValueChanged -= new EventHandler(this.SystemOfUnitsTableChanged);
            this.Params.CMAX.Axis[AxisIndex].HomingData.AuxiliaryMass.ValidChanged -= new EventHandler(this.MassInfoChanged);
            this.Params.CMAX.Axis[AxisIndex].HomingData.MassInfo.ValueChanged -= new EventHandler(this.MassInfoChanged);
            this.Params.Drives.Device.Status.Online.ValueChanged -= new EventHandler(this.OnlineValueChanged);
            this.ServiceProvider.TransTable.LanguageChanged -= new EventHandler(this.TransTableLanguageChanged);
            
            this.cpHomingMethod.MouseEnter -= new EventHandler(PnuMouseEnter);
            this.vpHomingVelocity.MouseEnter -= new EventHandler(PnuMouseEnter);
            this.vpHomingWorkPieceMass.MouseEnter -= new EventHandler(PnuMouseEnter);

            base.CleanupSP();
        }

        /// <summary>
        /// Wird aufgerufen wenn diese Karteikarte ausgewählt wird.
        /// </summary>
        public override void OnSelection()
        {
            base.OnSelection();
            UpdateLayout();
        }

        protected override void BeforeUploadPage()
        {
            // Moving focus to the button makes the mass panel lose focus if it had it, which
            // detaches its ValueTextChanged handler before values are transferred.
            this.btnResetWorkPieceMass.Focus();
        }

        protected override void BeforeDownloadPage()
        {
            this.btnResetWorkPieceMass.Focus();
        }

        /// <summary>
        /// Findet Anwendung in der MainContextMenue
        /// </summary>
        protected override void ResetPage()
        {
            // The reset goes out as a command for this axis rather than changing the panels
            // directly.
            this.ServiceProvider.SendCommand(CommandsManager.GetResetPageHomingCommand(AxisIndex), CommandEventArgs.Empty);
        }

        private void TransTableLanguageChanged(object sender, EventArgs e)
        {
            this.UpdateInfoControl();
        }

        private void DirectModeParameterControl_AsyncValueChanged(object sender, EventArgs e)
        {
            UpdateLayout();
        }

        private void OnlineValueChanged(object sender, EventArgs e)
        {
            this.UpdateInfoControl();
        }

        private void MassInfoChanged(object sender, EventArgs e)
        {
            this.UpdateInfoControl();
        }

        private void UpdateInfoControl()
        {
            // True when the firmware check is active and the device lacks homing work-piece mass
            // support; then the icon always shows the not-supported text.
            bool doesFirmwareSupportGravitationCompensation = Params.Runtime.CheckFirmwareCompatibility.Value && !Params.Runtime.DeviceSupports.HomingWorkPieceMass.Value;

            if (doesFirmwareSupportGravitationCompensation)
            {
                infoControl0.Visible = true;
                infoControl0.TranslationKey = Translations.NotSupportedByFirmwareVersion.ID;
            }
            else
            {
                CMAXVarsT.MassInfoEnum massInfo = Params.CMAX.Axis[AxisIndex].HomingData.MassInfo.Value;
                string infoKey = CMAXLogic.GetMassInfoToolTipTranslationKey(Params.CMAX.Axis[AxisIndex].HomingData.MassInfo.Value, Translations);
                bool valid = Params.CMAX.Axis[AxisIndex].HomingData.AuxiliaryMass.Valid;

                // Example: valid mass with a non-Green status shows the icon; Green or an invalid
                // mass hides it, though its text key is still updated.
                infoControl0.Visible = valid && !(massInfo == CMAXVarsT.MassInfoEnum.Green);
                infoControl0.TranslationKey = infoKey;
            }
        }

        private void SystemOfUnitsTableChanged(object sender, EventArgs e)
        {
            this.OnSystemOfUnitsTableChanged();
        }

        private void OnSystemOfUnitsTableChanged()
        {
            // Linear cylinders label the field as mass, all others as moment; the linked variable
            // stays the same.
            if (Params.CMAX.Axis[AxisIndex].Configuration.Cylinder.IsLinear.Value)
            {
                this.vpHomingWorkPieceMass.LabelTranslationKey = Translations.HomingAuxiliaryMassValuePanel.ID;
            }
            else
            {
                this.vpHomingWorkPieceMass.LabelTranslationKey = Translations.HomingAuxiliaryMomentValuePanel.ID;
            }
        }

        private void btnResetWorkPieceMass_Click(object sender, System.EventArgs e)
        {
            // Clearing the bit marks the mass as default, so UpdateLayout then greys it.
            this.SetDefault(DirectModeConstants.BitPosition.WorkPieceMass);
        }

        private void vpHomingWorkPieceMass_ValueTextChanged(object sender, System.EventArgs e)
        {
            this.SetNoDefault(DirectModeConstants.BitPosition.WorkPieceMass);
        }

        private void vpHomingWorkPieceMass_TextGotFocus(object sender, System.EventArgs e)
        {
            // The handler is attached only while the mass field has focus, so only text changed
            // during editing marks the mass as non-default; changes arriving without focus leave
            // the bit alone.
            this.vpHomingWorkPieceMass.ValueTextChanged += new System.EventHandler(this.vpHomingWorkPieceMass_ValueTextChanged);
        }

        private void vpHomingWorkPieceMass_TextLostFocus(object sender, System.EventArgs e)
        {
            this.vpHomingWorkPieceMass.ValueTextChanged -= new System.EventHandler(this.vpHomingWorkPieceMass_ValueTextChanged);
        }

        private void SetDefault(DirectModeConstants.BitPosition bitPosition)
        {
            // Example: bit false means default, UpdateLayout passes true to SetDefaultColor and
            // the value turns DarkGray.
            directModeParameterManager.SetDirectModeParameterControlBit(bitPosition, false);
            this.UpdateLayout();
        }

        private void SetNoDefault(DirectModeConstants.BitPosition bitPosition)
        {
            // This can run before InitSP has created the manager; in that case the edit changes no
            // bit and no colour.
            if (directModeParameterManager != null)
            {
                directModeParameterManager.SetDirectModeParameterControlBit(bitPosition, true);
                this.UpdateLayout();
            }
        }

        private void UpdateLayout()
        {
            // The bit is inverted because a set bit means non-default while SetDefaultColor
            // expects true for default.
            SetDefaultColor(vpHomingWorkPieceMass, !directModeParameterManager.GetDirectModeParameterControlBit(DirectModeConstants.BitPosition.WorkPieceMass));
        }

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

        public string PageTranslationKey
        {
            get { return Translations.HomingName.ID; }
        }

        public int ExportNodeIndex
        {
            // The fixed index gives this page's node position when PNU data is exported.
            get { return 3; }
        }

        public override PNUItemCollection PNUItems
        {
            get
            {
                // The list is built on first access and then kept in pnuItems, so later reads
                // return the same collection.
                if (pnuItems == null)
                {
                    pnuItems = new PNUItemCollection();

                    pnuItems.Add(new PNUItem(1130, 1));
                    pnuItems.Add(new PNUItem(1131, 1));
                    pnuItems.Add(new PNUItem(1132, 1));
                    pnuItems.Add(new PNUItem(1134, 1));
                }

                return pnuItems;
            }
        }
    }
}
