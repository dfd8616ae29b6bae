/*
 * Settings page for the cyclic I/O data of one axis: combo boxes choose what the primary and
 * secondary nominal and actual values carry for position and force, and a further group holds
 * brake activation and the live-bit interval. InitSP binds each control to the parameters of the
 * axis at AxisIndex and subscribes to six parameter change events. It then calls the Update
 * methods once so the controls match the current values; CleanupSP removes those subscriptions
 * again. The change handlers re-run the same Update methods, which hide the force controls,
 * deactivate the brake combo, switch a label's text or rewrite one entry of a shared enum list in
 * place. CommunicationAdapter packs the bound controls into synchronisation units in a fixed order
 * for upload and download, and PNUItems lists the items this page exports.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Collections;
using Zallevia.Common.Parameter;
using Zallevia.Common.Translation;
using Zallevia.TORNETOR.PlugInBase.Drives.Communication;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Interfaces;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Manager;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes.Filters;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes.PNU;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Forms;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.MainPages
{
	/// <summary>
	/// Page for the options of the cyclic I/O data.
	/// </summary>
	public class OptionsIODataPage : AxisMainPage, IPNUExportable
	{
		#region Designer variables

		/// <summary>
		/// Bound to BrakeActivation in InitSP; its enabled state comes from a runtime flag, while
		/// UpdateBrakeActivationControls sets Deactivated from the clamping-unit setting.
		/// </summary>
		private Zallevia.EditorSDK.Forms.ComboPanel comboPanelBrakeActivation;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Panel panel2;
		private Zallevia.EditorSDK.Forms.GroupBox groupBoxNominalValues;
		private Zallevia.EditorSDK.Forms.GroupBox groupBoxActualValues;
		/// <summary>
		/// UpdateSecondaryNominalForceEnums rewrites entry 0 of this combo's enum list and enables
		/// it only when the primary position value is not TwoForcePosition.
		/// </summary>
		private Zallevia.EditorSDK.Forms.ComboPanel comboPanelSecondaryNominalValueForce;
		/// <summary>
		/// UpdateSecondaryNominalValue rewrites entry 1 of this combo's enum list according to
		/// whether the cylinder is linear.
		/// </summary>
		private Zallevia.EditorSDK.Forms.ComboPanel comboPanelSecondaryNominalValuePosition;
		private Zallevia.EditorSDK.Forms.ComboPanel comboPanelPrimaryActualValuePosition;
		private Zallevia.EditorSDK.Forms.ComboPanel comboPanelPrimaryActualValueForce;
		/// <summary>
		/// The force-row labels and combos in both groups are hidden together by
		/// UpdateForceControls when force is disabled.
		/// </summary>
		private Zallevia.EditorSDK.Forms.Label lbControlBytesForce;
		private Zallevia.EditorSDK.Forms.Label lbControlBytesPosition;
		private Zallevia.EditorSDK.Forms.Label lbNominalForce;
		private Zallevia.EditorSDK.Forms.Label lbNominalPosition;
		private Zallevia.EditorSDK.Forms.Label lbNominalByte8;
		private Zallevia.EditorSDK.Forms.Label lbNominalByte7;
		private Zallevia.EditorSDK.Forms.Label lbNominalByte6;
		private Zallevia.EditorSDK.Forms.Label lbNominalByte5;
		private Zallevia.EditorSDK.Forms.Label lbNominalByte4;
		private Zallevia.EditorSDK.Forms.Label lbNominalByte3;
		private Zallevia.EditorSDK.Forms.Label lbNominalByte2;
		private Zallevia.EditorSDK.Forms.Label lbNominalByte1;
		private Zallevia.EditorSDK.Forms.Label lbStatusBytesForce;
		private Zallevia.EditorSDK.Forms.Label lbStatusBytesPosition;
		private Zallevia.EditorSDK.Forms.Label lbActualForce;
		private Zallevia.EditorSDK.Forms.Label lbActualPosition;
		private Zallevia.EditorSDK.Forms.Label lbActualByte8;
		private Zallevia.EditorSDK.Forms.Label lbActualByte7;
		private Zallevia.EditorSDK.Forms.Label lbActualByte6;
		private Zallevia.EditorSDK.Forms.Label lbActualByte5;
		private Zallevia.EditorSDK.Forms.Label lbActualByte4;
		private Zallevia.EditorSDK.Forms.Label lbActualByte3;
		private Zallevia.EditorSDK.Forms.Label lbActualByte2;
		private Zallevia.EditorSDK.Forms.Label lbActualByte1;
		private Zallevia.EditorSDK.Forms.Label lbSecondaryNominalValue;
		private Zallevia.EditorSDK.Forms.Label lbPrimaryNominalValue;
		private Zallevia.EditorSDK.Forms.Label lbSecondaryActualValue;
		private Zallevia.EditorSDK.Forms.Label lbPrimaryActualValue;
		private Zallevia.EditorSDK.Forms.ComboPanel comboPanelSecondaryActualValueForce;
		private Zallevia.EditorSDK.Forms.ComboPanel comboPanelSecondaryActualValuePosition;
		/// <summary>
		/// The four resolution panels are set to Editable = false in InitializeComponent, so they
		/// only display their linked values in the unit the axis provides.
		/// </summary>
		private Zallevia.EditorSDK.Forms.ValuePanel vpActualForceResolution;
		private Zallevia.EditorSDK.Forms.ValuePanel vpActualPositionResolution;
		/// <summary>
		/// Its translation key is switched by UpdateActualValueByte3 according to the selected
		/// secondary actual position value.
		/// </summary>
		private Zallevia.EditorSDK.Forms.Label lbIstwertByte3ValueText;
		private Zallevia.EditorSDK.Forms.Label lbIstwertByte3LabelText;
		private Zallevia.EditorSDK.Forms.ComboPanel comboPanelPrimaryNominalValueForce;
		private Zallevia.EditorSDK.Forms.ComboPanel comboPanelPrimaryNominalValuePosition;
		private Zallevia.EditorSDK.Forms.ValuePanel vpNominalForceResolution;
		private Zallevia.EditorSDK.Forms.ValuePanel vpNominalPositionResolution;
		private Zallevia.EditorSDK.Forms.GroupBox gbMoreSettings;
		/// <summary>
		/// Added to the synchronisation units only when the device reports live-bit support.
		/// </summary>
		private Zallevia.EditorSDK.Forms.ValuePanel vpLiveBitTime;
		/// <summary>
		/// Container handed to the three group boxes in InitializeComponent.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		#endregion

		#region Constructor distructor

		/// <summary>
		/// Constructor
		/// </summary>
		public OptionsIODataPage()
		{
			// Must run first: every later line dereferences controls that InitializeComponent
			// creates, and they are null before it.
			InitializeComponent();

			ContextMenu = this.MainContextMenu;
			ResetEnabled = true;

			// Each control gets its own bookmark so help can point to the setting under the
			// cursor; the page bookmark also equals PageTranslationKey.
			HelpInfo.HelpFile = "OptionsDiagnosisPage";
			HelpInfo.Bookmark = "OptionsIODataPage";
            comboPanelSecondaryNominalValuePosition.HelpInfo.Bookmark = "OptionsIODataPageSecondaryNominalValuePosition";
            comboPanelSecondaryNominalValueForce.HelpInfo.Bookmark = "OptionsIODataPageSecondaryNominalValueForce";
            comboPanelPrimaryNominalValuePosition.HelpInfo.Bookmark = "OptionsIODataPagePrimaryNominalValuePosition";
            comboPanelPrimaryNominalValueForce.HelpInfo.Bookmark = "OptionsIODataPagePrimaryNominalValueForce";
            comboPanelSecondaryActualValuePosition.HelpInfo.Bookmark = "OptionsIODataPageSecondaryActualValuePosition";
            comboPanelSecondaryActualValueForce.HelpInfo.Bookmark = "OptionsIODataPageSecondaryActualValueForce";
            comboPanelPrimaryActualValuePosition.HelpInfo.Bookmark = "OptionsIODataPagePrimaryActualValuePosition";
            comboPanelPrimaryActualValueForce.HelpInfo.Bookmark = "OptionsIODataPagePrimaryActualValueForce";
            comboPanelBrakeActivation.HelpInfo.Bookmark = "OptionsIODataPageBrakeActivation";
            vpNominalPositionResolution.HelpInfo.Bookmark = "OptionsIODataPageNominalPositionResolution";
            vpNominalForceResolution.HelpInfo.Bookmark = "OptionsIODataPageNominalForceResolution";
            vpActualPositionResolution.HelpInfo.Bookmark = "OptionsIODataPageActualPositionResolution";
            vpActualForceResolution.HelpInfo.Bookmark = "OptionsIODataPageActualForceResolution";
            vpLiveBitTime.HelpInfo.Bookmark = "OptionsIODataPageSignOfLifeIntervalTime";		}

		#endregion Constructor distructor

		#region Overrides

		/// <summary>
		/// InitSP
		/// </summary>
		protected override void InitSP()
		{
			// Base initialisation runs before this page reads AxisIndex and Params to bind its
			// controls.
			base.InitSP();

			// Translation keys replace the designer's fixed texts, so the visible captions follow
			// the current language.
			groupBoxNominalValues.TranslationKey = Translations.OptionsIODataNominalValuesGroupBox.ID;
			groupBoxActualValues.TranslationKey  = Translations.OptionsIODataActualValuesGroupBox.ID;
			gbMoreSettings.TranslationKey        = Translations.OptionsIODataMoreSettings.ID;

			comboPanelBrakeActivation.LabelTranslationKey = Translations.OptionsIODataBrakeActivationComboPanel.ID;
			vpLiveBitTime.LabelTranslationKey             = Translations.OptionsIODataLifeBitTime.ID;

            // language depending header texts:
            lbControlBytesForce.TranslationKey              = Translations.OptionsIODataNominalValuesForceControlBytes.ID;
            lbControlBytesPosition.TranslationKey           = Translations.OptionsIODataNominalValuesPositionControlBytes.ID;
            lbNominalForce.TranslationKey                   = Translations.OptionsIODataNominalValuesForce.ID;
            lbNominalPosition.TranslationKey                = Translations.OptionsIODataNominalValuesPosition.ID;
            lbNominalByte8.TranslationKey                   = Translations.OptionsIODataNominalValuesByte8.ID;
            lbNominalByte7.TranslationKey                   = Translations.OptionsIODataNominalValuesByte7.ID;
            lbNominalByte6.TranslationKey                   = Translations.OptionsIODataNominalValuesByte6.ID;
            lbNominalByte5.TranslationKey                   = Translations.OptionsIODataNominalValuesByte5.ID;
            lbNominalByte4.TranslationKey                   = Translations.OptionsIODataNominalValuesByte4.ID;
            lbNominalByte3.TranslationKey                   = Translations.OptionsIODataNominalValuesByte3.ID;
            lbNominalByte2.TranslationKey                   = Translations.OptionsIODataNominalValuesByte2.ID;
            lbNominalByte1.TranslationKey                   = Translations.OptionsIODataNominalValuesByte1.ID;
            lbSecondaryNominalValue.TranslationKey          = Translations.OptionsIODataSecondaryNominalValue.ID;
            lbPrimaryNominalValue.TranslationKey            = Translations.OptionsIODataPrimaryNominalValue.ID;

            lbStatusBytesForce.TranslationKey               = Translations.OptionsIODataActualValuesForceStatusBytes.ID;
            lbStatusBytesPosition.TranslationKey            = Translations.OptionsIODataActualValuesPositionStatusBytes.ID;
            lbActualForce.TranslationKey                    = Translations.OptionsIODataActualValuesForce.ID;
            lbActualPosition.TranslationKey                 = Translations.OptionsIODataActualValuesPosition.ID;
            lbActualByte8.TranslationKey                    = Translations.OptionsIODataActualValuesByte8.ID;
            lbActualByte7.TranslationKey                    = Translations.OptionsIODataActualValuesByte7.ID;
            lbActualByte6.TranslationKey                    = Translations.OptionsIODataActualValuesByte6.ID;
            lbActualByte5.TranslationKey                    = Translations.OptionsIODataActualValuesByte5.ID;
            lbActualByte4.TranslationKey                    = Translations.OptionsIODataActualValuesByte4.ID;
            lbActualByte3.TranslationKey                    = Translations.OptionsIODataActualValuesByte3.ID;
            lbActualByte2.TranslationKey                    = Translations.OptionsIODataActualValuesByte2.ID;
            lbActualByte1.TranslationKey                    = Translations.OptionsIODataActualValuesByte1.ID;
            lbSecondaryActualValue.TranslationKey           = Translations.OptionsIODataSecondaryActualValue.ID;
            lbPrimaryActualValue.TranslationKey             = Translations.OptionsIODataPrimaryActualValue.ID;

            vpNominalPositionResolution.LabelTranslationKey = Translations.OptionsIODataResolutionNominalPosition.ID;
            vpNominalForceResolution.LabelTranslationKey    = Translations.OptionsIODataResolutionNominalForce.ID;
            vpActualPositionResolution.LabelTranslationKey  = Translations.OptionsIODataResolutionActualPosition.ID;
            vpActualForceResolution.LabelTranslationKey     = Translations.OptionsIODataResolutionActualForce.ID;
            lbIstwertByte3LabelText.TranslationKey          = Translations.OptionsIODataActualValueByte3LabelText.ID;


			comboPanelSecondaryNominalValuePosition.LabelTranslationKey = Translations.OptionsIODataSecondaryNominalValuePositionMode.ID;
			comboPanelSecondaryNominalValueForce.LabelTranslationKey    = Translations.OptionsIODataSecondaryNominalValueForceMode.ID;

			comboPanelPrimaryNominalValuePosition.LabelTranslationKey = Translations.OptionsIODataPrimaryNominalValuePositionMode.ID;
			comboPanelPrimaryNominalValueForce.LabelTranslationKey    = Translations.OptionsIODataPrimaryNominalValueForceMode.ID;

			comboPanelSecondaryActualValuePosition.LabelTranslationKey = Translations.OptionsIODataSecondaryActualValuePositionMode.ID;
			comboPanelSecondaryActualValueForce.LabelTranslationKey    = Translations.OptionsIODataSecondaryActualValueForceMode.ID;

			comboPanelPrimaryActualValuePosition.LabelTranslationKey = Translations.OptionsIODataPrimaryActualValuePositionMode.ID;
			comboPanelPrimaryActualValueForce.LabelTranslationKey    = Translations.OptionsIODataPrimaryActualValueForceMode.ID;

            // Links every combo to the matching parameter of this axis; the two secondary nominal
            // combos are linked again by the Update calls below once their enum lists have been
            // rewritten.
            comboPanelSecondaryNominalValuePosition.ValueVarLink = Params.CMAX.Axis[AxisIndex].OptionsData.IOData.SecondaryNominalValuePosition;
            comboPanelSecondaryNominalValueForce.ValueVarLink = Params.CMAX.Axis[AxisIndex].OptionsData.IOData.SecondaryNominalValueForce;

            comboPanelPrimaryNominalValuePosition.ValueVarLink = Params.CMAX.Axis[AxisIndex].OptionsData.IOData.PrimaryNominalValuePosition;
            comboPanelPrimaryNominalValueForce.ValueVarLink = Params.CMAX.Axis[AxisIndex].OptionsData.IOData.PrimaryNominalValueForce;

            comboPanelSecondaryActualValuePosition.ValueVarLink = Params.CMAX.Axis[AxisIndex].OptionsData.IOData.SecondaryActualValuePosition;
            comboPanelSecondaryActualValueForce.ValueVarLink = Params.CMAX.Axis[AxisIndex].OptionsData.IOData.SecondaryActualValueForce;

            comboPanelPrimaryActualValuePosition.ValueVarLink = Params.CMAX.Axis[AxisIndex].OptionsData.IOData.PrimaryActualValuePosition;
            comboPanelPrimaryActualValueForce.ValueVarLink = Params.CMAX.Axis[AxisIndex].OptionsData.IOData.PrimaryActualValueForce;

            comboPanelBrakeActivation.ValueVarLink = Params.CMAX.Axis[AxisIndex].OptionsData.IOData.BrakeActivation;
            // The brake combo's enabled state follows the NoTORNETORControl runtime flag. Whether a
            // clamping unit is installed is handled separately through Deactivated in
            // UpdateBrakeActivationControls.
            comboPanelBrakeActivation.EnabledVarLink = Params.Runtime.DeviceStatus.NoTORNETORControl;

            // The live-bit value is shown as time in seconds, while the resolution panels take
            // their unit types from the axis's system of measurement.
            vpLiveBitTime.UnitType = "TimeSecondsWithDigits";
            vpLiveBitTime.ValueVarLink = Params.CMAX.Axis[AxisIndex].OptionsData.IOData.IntervalTimeOfLiveBit;

            // Nominal and actual panels ask the same manager calls, so nominal and actual position
            // always show the same unit type, and likewise for force.
            vpNominalPositionResolution.UnitType = Manager.UnitTypeManager.GetPositionUnitType(AxisIndex);
            vpNominalPositionResolution.ValueVarLink = Params.CMAX.Axis[AxisIndex].OptionsData.IOData.PrimaryNominalValueResolutionPosition;

            vpNominalForceResolution.UnitType = Manager.UnitTypeManager.GetForceUnitType(AxisIndex);
            vpNominalForceResolution.ValueVarLink = Params.CMAX.Axis[AxisIndex].OptionsData.IOData.PrimaryNominalValueResolutionForce;

            vpActualPositionResolution.UnitType = Manager.UnitTypeManager.GetPositionUnitType(AxisIndex);
            vpActualPositionResolution.ValueVarLink = Params.CMAX.Axis[AxisIndex].OptionsData.IOData.PrimaryActualValueResolutionPosition;

            vpActualForceResolution.UnitType = Manager.UnitTypeManager.GetForceUnitType(AxisIndex);
            vpActualForceResolution.ValueVarLink = Params.CMAX.Axis[AxisIndex].OptionsData.IOData.PrimaryActualValueResolutionForce;

            // Only three combos get a filter, each built for this axis; the other combos show
            // every entry of their enum list.
            comboPanelPrimaryNominalValuePosition.ComboBoxFilter = new PrimaryNominalValueFilter(AxisIndex);
            comboPanelPrimaryActualValuePosition.ComboBoxFilter = new PrimaryActualValueFilter(AxisIndex);
            comboPanelPrimaryActualValueForce.ComboBoxFilter = new PrimaryActualValueFilter(AxisIndex);		
			
			// subscribe for events
			Params.CMAX.Axis[AxisIndex].SystemOfMeasurement.SystemOfUnitsTable.ValueChanged      += new EventHandler(SystemOfUnitsTableChanged);
			Params.CMAX.Axis[AxisIndex].DisableForce.ValueChanged                                += new EventHandler(DisableForce_ValueChanged);
			Params.CMAX.Axis[AxisIndex].Configuration.InstalledClampingUnit.ValueChanged        += new EventHandler(InstalledClampingUnit_ValueChanged);
			Params.CMAX.Axis[AxisIndex].OptionsData.IOData.SecondaryActualValuePosition.ValueChanged += new EventHandler(SecondaryActualValuePosition_ValueChanged);
			Params.CMAX.Axis[AxisIndex].OptionsData.IOData.PrimaryActualValuePosition.ValueChanged += new EventHandler(PrimaryActualValuePosition_ValueChanged);
			Params.CMAX.Axis[AxisIndex].OptionsData.IOData.PrimaryNominalValuePosition.ValueChanged += new EventHandler(PrimaryNominalValuePosition_ValueChanged);

			// The handlers fire only on later changes, so each Update method is called once here
			// to bring the controls in line with the values already loaded.
			this.UpdateInfoByteOrder();
			this.UpdateForceControls();
			// Called after the links above are set; it unlinks and relinks the secondary nominal
			// force combo around its enum rewrite.
			this.UpdateSecondaryNominalForceEnums();
			this.UpdateBrakeActivationControls();
			this.UpdateSecondaryNominalValue();
			this.UpdateActualValueByte3();

            // enable mouse enter handler for all PNU items
            comboPanelPrimaryNominalValuePosition.MouseEnter                += new EventHandler(PnuMouseEnter);
            // Each of the ten PNU-backed controls sends mouse entry to the same handler; the
            // resolution panels are not in this list, and CleanupSP removes exactly the same ten.
            comboPanelPrimaryNominalValueForce.MouseEnter                   += new EventHandler(PnuMouseEnter);
            comboPanelSecondaryNominalValuePosition.MouseEnter              += new EventHandler(PnuMouseEnter);
            comboPanelSecondaryNominalValueForce.MouseEnter                 += new EventHandler(PnuMouseEnter);
            comboPanelPrimaryActualValuePosition.MouseEnter                 += new EventHandler(PnuMouseEnter);
            comboPanelPrimaryActualValueForce.MouseEnter                    += new EventHandler(PnuMouseEnter);
            comboPanelSecondaryActualValuePosition.MouseEnter               += new EventHandler(PnuMouseEnter);
            comboPanelSecondaryActualValueForce.MouseEnter                  += new EventHandler(PnuMouseEnter);
            comboPanelBrakeActivation.MouseEnter                            += new EventHandler(PnuMouseEnter);
            vpLiveBitTime.MouseEnter                                        += new EventHandler(PnuMouseEnter);

		}

		/// <summary>
		/// CleanupSP
		/// </summary>
		protected override void CleanupSP()
		{
			// unsubscribe events
			Params.CMAX.Axis[AxisIndex].SystemOfMeasurement.SystemOfUnitsTable.ValueChanged      -= new EventHandler(SystemOfUnitsTableChanged);
			// Removing a new delegate works because delegates compare equal when target and method
			// match, so this removes the one added in InitSP.
			Params.CMAX.Axis[AxisIndex].DisableForce.ValueChanged                                -= new EventHandler(DisableForce_ValueChanged);
			Params.CMAX.Axis[AxisIndex].Configuration.InstalledClampingUnit.ValueChanged        -= new EventHandler(InstalledClampingUnit_ValueChanged);
			Params.CMAX.Axis[AxisIndex].OptionsData.IOData.SecondaryActualValuePosition.ValueChanged -= new EventHandler(SecondaryActualValuePosition_ValueChanged);
			Params.CMAX.Axis[AxisIndex].OptionsData.IOData.PrimaryActualValuePosition.ValueChanged -= new EventHandler(PrimaryActualValuePosition_ValueChanged);
			Params.CMAX.Axis[AxisIndex].OptionsData.IOData.PrimaryNominalValuePosition.ValueChanged -= new EventHandler(PrimaryNominalValuePosition_ValueChanged);

			// disable mouse enter handler for all PNU items
			comboPanelPrimaryNominalValuePosition.MouseEnter    -= new EventHandler(PnuMouseEnter);
			// Same ten controls as in InitSP; adding a control there without removing it here
			// leaves a stale handler attached.
			comboPanelPrimaryNominalValueForce.MouseEnter       -= new EventHandler(PnuMouseEnter);
			comboPanelSecondaryNominalValuePosition.MouseEnter  -= new EventHandler(PnuMouseEnter);
			comboPanelSecondaryNominalValueForce.MouseEnter     -= new EventHandler(PnuMouseEnter);
			comboPanelPrimaryActualValuePosition.MouseEnter     -= new EventHandler(PnuMouseEnter);
			comboPanelPrimaryActualValueForce.MouseEnter        -= new EventHandler(PnuMouseEnter);
			comboPanelSecondaryActualValuePosition.MouseEnter   -= new EventHandler(PnuMouseEnter);
			comboPanelSecondaryActualValueForce.MouseEnter      -= new EventHandler(PnuMouseEnter);
			comboPanelBrakeActivation.MouseEnter                -= new EventHandler(PnuMouseEnter);
			vpLiveBitTime.MouseEnter                            -= new EventHandler(PnuMouseEnter);

			// Base cleanup runs last, mirroring InitSP where base initialisation runs first.
			base.CleanupSP();
		}

		/// <summary>
		/// OnSelection
		/// </summary>
		public override void OnSelection()
		{
			base.OnSelection ();
			// Gives initial focus to the nominal values group when the page is selected.
			this.ActiveControl = groupBoxNominalValues;
		}

		#endregion

		#region Properties

        /// <summary>
        /// CommunicationAdapter
        /// </summary>
        public override CommunicationAdapter CommunicationAdapter
        {
            // A new list is built on every read, so a change to live-bit support takes effect the
            // next time the adapter is requested.
            get
            {
                // ArrayList is used because the number of units depends on the device: nine units,
                // or ten when the live bit is supported.
                ArrayList syncUnits = new ArrayList();
                // nicht bewegen ! 
                // die Reihenfolge muss mit dem Lesen auf der Steuerung konsistent sein, da alles über where 
                // gelesen wird
                syncUnits.Add(new SynchronisationUnit(comboPanelPrimaryNominalValuePosition));
                syncUnits.Add(new SynchronisationUnit(comboPanelPrimaryNominalValueForce));
                syncUnits.Add(new SynchronisationUnit(comboPanelSecondaryNominalValuePosition));
                // for nominal values only SAME (1:mass, 2:workpiece), since SAME in CMAX100
                // are the same and in CMDO they shall have the same position on both units
                syncUnits.Add(new SyncUnitDiffEnums(comboPanelSecondaryNominalValueForce));
                // The actual-value units follow the four nominal-value units, and brake activation
                // follows them; the live-bit unit, when present, is always last.
                syncUnits.Add(new SynchronisationUnit(comboPanelPrimaryActualValuePosition));
                syncUnits.Add(new SynchronisationUnit(comboPanelPrimaryActualValueForce));
                syncUnits.Add(new SynchronisationUnit(comboPanelSecondaryActualValuePosition));
                syncUnits.Add(new SynchronisationUnit(comboPanelSecondaryActualValueForce));
                syncUnits.Add(new SynchronisationUnit(comboPanelBrakeActivation));
                if (Params.Runtime.DeviceSupports.LiveBit.Value)
                {
                    syncUnits.Add(new SynchronisationUnit(vpLiveBitTime));
                }

                // ToArray(typeof(SynchronisationUnit)) yields a typed array; every element added
                // must be assignable to SynchronisationUnit or ToArray throws.
                return new TabPageCommunicationAdapter(Translations.OptionsName.ID, Translations.OptionsIODataTabPage.ID,
                    new String[] { UploadMethod }, new String[] { DownloadMethod }, (SynchronisationUnit[])syncUnits.ToArray(typeof(SynchronisationUnit)), true, false);
            }
        }

		/// <summary>
		/// IsValid
		/// </summary>
		public override bool IsValid()
		{
			// When the axis's options data is flagged invalid the page is invalid without
			// consulting the base checks; only valid data reaches base.IsValid.
			if (Params.CMAX.Axis[AxisIndex].OptionsData.GetVar().Valid)
			{
				return base.IsValid();
			}
			else
				return false;
		}

		/// <summary>
		/// Resets this page to factory settings.
		/// </summary>
		protected override void ResetPage()
		{
			// The reset is done by a command built for this axis and sent through the service
			// provider, not by changing controls here.
			ServiceProvider.SendCommand(CommandsManager.GetResetPageOptionsIODataCommand(AxisIndex), CommandEventArgs.Empty);
		}

		#endregion

        #region IPNUExportable Members

		/// <summary>
		/// PageTranslationKey
		/// </summary>
		public string PageTranslationKey
		{
			get
			{
				// Fixed key; it equals the page help bookmark set in the constructor.
				return "OptionsIODataPage";
			}
		}

		/// <summary>
		/// Constant export node index for this page.
		/// </summary>
		public int ExportNodeIndex
		{
			get
			{
				return 0;
			}
		}

		public override PNUItemCollection PNUItems
		{
			get
			{
				// Built on first read and cached in pnuItems, so the eleven entries are created
				// once per page instance and the same collection is returned afterwards.
				if (pnuItems == null)
				{
					pnuItems = new PNUItemCollection();

                    pnuItems.Add(new PNUItem(522, 1));//Steuerbits 1
                    pnuItems.Add(new PNUItem(522, 2));//Steuerbits 2
                    pnuItems.Add(new PNUItem(523, 1));//Nominalwert 1
                    pnuItems.Add(new PNUItem(523, 2));//Nominalwert 2
                    pnuItems.Add(new PNUItem(523, 3));//Nominalwert 3
                    pnuItems.Add(new PNUItem(523, 4));//Nominalwert 4
                    pnuItems.Add(new PNUItem(523, 5));//Nominalwert 5
                    pnuItems.Add(new PNUItem(523, 6));//Nominalwert 6
                    pnuItems.Add(new PNUItem(523, 7));//Nominalwert 7
                    pnuItems.Add(new PNUItem(523, 8));//Nominalwert 8
                    pnuItems.Add(new PNUItem(1145, 1));//Betriebsart Byte 8
				}

				return pnuItems;
			}
		}

		#endregion

		#region Event Handling

		/// <summary>
		/// Reruns the secondary nominal position rewrite, which also rereads whether the cylinder
		/// is linear.
		/// </summary>
		private void SystemOfUnitsTableChanged(object sender, EventArgs e)
		{
			this.UpdateSecondaryNominalValue();
		}

		/// <summary>
		/// Shows or hides the force row when the axis's DisableForce setting changes.
		/// </summary>
		private void DisableForce_ValueChanged(object sender, EventArgs e)
		{
			this.UpdateForceControls();
		}

		/// <summary>
		/// Reapplies Deactivated on the brake combo when the installed clamping unit setting
		/// changes.
		/// </summary>
		private void InstalledClampingUnit_ValueChanged(object sender, EventArgs e)
		{
			this.UpdateBrakeActivationControls();
		}

        /// <summary>
        /// Switches the byte 3 text when the secondary actual position selection changes.
        /// </summary>
        private void SecondaryActualValuePosition_ValueChanged(object sender, EventArgs e)
        {
            this.UpdateActualValueByte3();
        }

        private void PrimaryActualValuePosition_ValueChanged(object sender, EventArgs e)
		{
			this.UpdateInfoByteOrder();
		}

		/// <summary>
		/// A change of the primary nominal position mode alters both the label of entry 0 in the
		/// secondary force list and whether the force combos are enabled.
		/// </summary>
		private void PrimaryNominalValuePosition_ValueChanged(object sender, EventArgs e)
		{
			this.UpdateSecondaryNominalForceEnums();
		}

		#endregion

		#region Private Members

		private void UpdateInfoByteOrder()
		{
		}

		/// <summary>
		/// shows/hides the force labels, comboboxes and resolution panels depending
		/// on the DisableForce setting
		/// </summary>
		private void UpdateForceControls()
		{
			// Ten controls are toggled by this one flag: the force labels and force combos of both
			// groups and the two force resolution panels. They are only hidden; their links and
			// synchronisation units stay in place.
			bool disableForce = Params.CMAX.Axis[AxisIndex].DisableForce.Value;

			lbNominalForce.Visible                                 = !disableForce;
			lbControlBytesForce.Visible                            = !disableForce;
			comboPanelSecondaryNominalValueForce.Visible           = !disableForce;
			comboPanelPrimaryNominalValueForce.Visible             = !disableForce;

			lbActualForce.Visible                                  = !disableForce;
			lbStatusBytesForce.Visible                             = !disableForce;
			comboPanelSecondaryActualValueForce.Visible            = !disableForce;
			comboPanelPrimaryActualValueForce.Visible              = !disableForce;

			vpNominalForceResolution.Visible                       = !disableForce;
			vpActualForceResolution.Visible                        = !disableForce;
		}

		private void UpdateBrakeActivationControls()
		{
          	// Deactivated is set independently of the enabled link set in InitSP, so the combo
          	// reflects both the runtime flag and the clamping-unit setting.
          	bool installedClampingUnit = Params.CMAX.Axis[AxisIndex].Configuration.InstalledClampingUnit.Value;
            comboPanelBrakeActivation.Deactivated = (!installedClampingUnit);
		}

        private void UpdateActualValueByte3()
        {
            // OperatingMode selects the function text; every other secondary actual position value
            // selects the progress text.
            if (Params.CMAX.Axis[AxisIndex].OptionsData.IOData.SecondaryActualValuePosition.Value == CMAXVarsT.SecondaryActualValueEnum.OperatingMode)
		    {
			    lbIstwertByte3ValueText.TranslationKey = Translations.OptionsIODataActualValueByte3Function.ID;
		    }
		    else
		    {
			    lbIstwertByte3ValueText.TranslationKey = Translations.OptionsIODataActualValueByte3Progress.ID;
		    }
        }

		private void UpdateSecondaryNominalValue()
		{
			// Without a service provider the page is not set up yet, so the enum list is left
			// unchanged.
			if (ServiceProvider != null)
			{
				// The combo is detached from the parameter before its shared enum list is edited,
				// and relinked at the end, so no combo is bound to the list while it is being
				// changed.
				comboPanelSecondaryNominalValuePosition.ValueVar = "";
				ParaEnum enumEntries = Params.CMAX.Axis[AxisIndex].OptionsData.IOData.SecondaryNominalValuePosition.EnumEntries;
				// Entry 1 is removed and re-added under the same value, so a stored selection of 1
				// stays valid and only its caption changes: linear cylinder gives the
				// workpiece-mass text, otherwise the workpiece-moment text.
				enumEntries.Remove(1);
				if (Params.CMAX.Axis[AxisIndex].Configuration.Cylinder.IsLinear.Value)
				{
					enumEntries.Add(Translations.OptionsIODataSecondaryNominalValueWorkpieceMass.ID, 1);
				}
				else
				{
					enumEntries.Add(Translations.OptionsIODataSecondaryNominalValueWorkpieceMoment.ID, 1);
				}
				// Relinking after the rewrite binds the combo to the list as it now stands.
				comboPanelSecondaryNominalValuePosition.ValueVarLink = Params.CMAX.Axis[AxisIndex].OptionsData.IOData.SecondaryNominalValuePosition;
			}
		}

		private void UpdateSecondaryNominalForceEnums()
		{
			if (ServiceProvider != null)
			{
				comboPanelSecondaryNominalValueForce.ValueVar = "";
				ParaEnum enumEntries = Params.CMAX.Axis[AxisIndex].OptionsData.IOData.SecondaryNominalValueForce.EnumEntries;
				// Entry 0 is replaced under the same value, as with entry 1 in
				// UpdateSecondaryNominalValue, so a stored selection of 0 keeps its value.
				int entryValueToRemove = 0;
				enumEntries.Remove(entryValueToRemove);
                // Example: primary nominal position set to TwoForcePosition gives entry 0 the
                // velocity caption and disables both nominal force combos; any other mode gives
                // the force-ramp caption and enables them.
                bool isTwoForcePosition = Params.CMAX.Axis[AxisIndex].OptionsData.IOData.PrimaryNominalValuePosition.Value == CMAXVarsT.PrimaryNominalValuePositionEnum.TwoForcePosition;
                if (isTwoForcePosition)
                {
                    enumEntries.Add(Translations.OptionsIODataSecondaryNominalValueVelocity.ID, entryValueToRemove);
                }
                else
                {
                    enumEntries.Add(Translations.OptionsIODataSecondaryNominalValueForceRamp.ID, entryValueToRemove);
                }
				comboPanelSecondaryNominalValueForce.ValueVarLink = Params.CMAX.Axis[AxisIndex].OptionsData.IOData.SecondaryNominalValueForce;
				// Both force combos are enabled or disabled together by the same result; the
				// enabled state is set after relinking.
				comboPanelSecondaryNominalValueForce.Enabled = !isTwoForcePosition;
				comboPanelPrimaryNominalValueForce.Enabled = !isTwoForcePosition;
			}
		}
		#endregion

		#region Component Designer generated code

		/// <summary>
		/// Creates and lays out the three group boxes: nominal and actual values each hold a panel
		/// with a byte header row, a position row and a force row, plus resolution panels below;
		/// the third holds brake activation and the live-bit interval. The fixed texts set here are
		/// replaced by the translation keys in InitSP.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.comboPanelBrakeActivation = new Zallevia.EditorSDK.Forms.ComboPanel();
			this.groupBoxNominalValues = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
			this.vpNominalForceResolution = new Zallevia.EditorSDK.Forms.ValuePanel();
			this.vpNominalPositionResolution = new Zallevia.EditorSDK.Forms.ValuePanel();
			this.panel1 = new System.Windows.Forms.Panel();
			this.comboPanelPrimaryNominalValueForce = new Zallevia.EditorSDK.Forms.ComboPanel();
			this.comboPanelPrimaryNominalValuePosition = new Zallevia.EditorSDK.Forms.ComboPanel();
			this.lbSecondaryNominalValue = new Zallevia.EditorSDK.Forms.Label();
			this.lbPrimaryNominalValue = new Zallevia.EditorSDK.Forms.Label();
			this.comboPanelSecondaryNominalValueForce = new Zallevia.EditorSDK.Forms.ComboPanel();
			this.comboPanelSecondaryNominalValuePosition = new Zallevia.EditorSDK.Forms.ComboPanel();
			this.lbControlBytesForce = new Zallevia.EditorSDK.Forms.Label();
			this.lbControlBytesPosition = new Zallevia.EditorSDK.Forms.Label();
			this.lbNominalForce = new Zallevia.EditorSDK.Forms.Label();
			this.lbNominalPosition = new Zallevia.EditorSDK.Forms.Label();
			this.lbNominalByte8 = new Zallevia.EditorSDK.Forms.Label();
			this.lbNominalByte7 = new Zallevia.EditorSDK.Forms.Label();
			this.lbNominalByte6 = new Zallevia.EditorSDK.Forms.Label();
			this.lbNominalByte5 = new Zallevia.EditorSDK.Forms.Label();
			this.lbNominalByte4 = new Zallevia.EditorSDK.Forms.Label();
			this.lbNominalByte3 = new Zallevia.EditorSDK.Forms.Label();
			this.lbNominalByte2 = new Zallevia.EditorSDK.Forms.Label();
			this.lbNominalByte1 = new Zallevia.EditorSDK.Forms.Label();
			this.groupBoxActualValues = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
			this.lbIstwertByte3ValueText = new Zallevia.EditorSDK.Forms.Label();
			this.lbIstwertByte3LabelText = new Zallevia.EditorSDK.Forms.Label();
			this.vpActualForceResolution = new Zallevia.EditorSDK.Forms.ValuePanel();
			this.vpActualPositionResolution = new Zallevia.EditorSDK.Forms.ValuePanel();
			this.panel2 = new System.Windows.Forms.Panel();
			this.comboPanelPrimaryActualValueForce = new Zallevia.EditorSDK.Forms.ComboPanel();
			this.comboPanelPrimaryActualValuePosition = new Zallevia.EditorSDK.Forms.ComboPanel();
			this.comboPanelSecondaryActualValueForce = new Zallevia.EditorSDK.Forms.ComboPanel();
			this.comboPanelSecondaryActualValuePosition = new Zallevia.EditorSDK.Forms.ComboPanel();
			this.lbSecondaryActualValue = new Zallevia.EditorSDK.Forms.Label();
			this.lbPrimaryActualValue = new Zallevia.EditorSDK.Forms.Label();
			this.lbStatusBytesForce = new Zallevia.EditorSDK.Forms.Label();
			this.lbStatusBytesPosition = new Zallevia.EditorSDK.Forms.Label();
			this.lbActualForce = new Zallevia.EditorSDK.Forms.Label();
			this.lbActualPosition = new Zallevia.EditorSDK.Forms.Label();
			this.lbActualByte8 = new Zallevia.EditorSDK.Forms.Label();
			this.lbActualByte7 = new Zallevia.EditorSDK.Forms.Label();
			this.lbActualByte6 = new Zallevia.EditorSDK.Forms.Label();
			this.lbActualByte5 = new Zallevia.EditorSDK.Forms.Label();
			this.lbActualByte4 = new Zallevia.EditorSDK.Forms.Label();
			this.lbActualByte3 = new Zallevia.EditorSDK.Forms.Label();
			this.lbActualByte2 = new Zallevia.EditorSDK.Forms.Label();
			this.lbActualByte1 = new Zallevia.EditorSDK.Forms.Label();
			this.gbMoreSettings = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
			this.vpLiveBitTime = new Zallevia.EditorSDK.Forms.ValuePanel();
			this.groupBoxNominalValues.SuspendLayout();
			this.panel1.SuspendLayout();
			this.groupBoxActualValues.SuspendLayout();
			this.panel2.SuspendLayout();
			this.gbMoreSettings.SuspendLayout();
			this.SuspendLayout();
			// 
			// comboPanelBrakeActivation
			// 
			this.comboPanelBrakeActivation.ComboBoxFilter = null;
			this.comboPanelBrakeActivation.Command = null;
			this.comboPanelBrakeActivation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboPanelBrakeActivation.LabelText = "Ansteuerung der Feststelleinheit:";
			this.comboPanelBrakeActivation.LabelWidth = 184;
			this.comboPanelBrakeActivation.LinkedVar = null;
			this.comboPanelBrakeActivation.Location = new System.Drawing.Point(8, 49);
			this.comboPanelBrakeActivation.Name = "comboPanelBrakeActivation";
			this.comboPanelBrakeActivation.SelectedIndex = -1;
			this.comboPanelBrakeActivation.SelectedItem = null;
			this.comboPanelBrakeActivation.SelectedValue = null;
			this.comboPanelBrakeActivation.Size = new System.Drawing.Size(664, 24);
			this.comboPanelBrakeActivation.TabIndex = 0;
			// 
			// groupBoxNominalValues
			// 
			this.groupBoxNominalValues.ComponentsEnabled = true;
			this.groupBoxNominalValues.Controls.Add(this.vpNominalForceResolution);
			this.groupBoxNominalValues.Controls.Add(this.vpNominalPositionResolution);
			this.groupBoxNominalValues.Controls.Add(this.panel1);
			this.groupBoxNominalValues.Location = new System.Drawing.Point(8, 8);
			this.groupBoxNominalValues.Name = "groupBoxNominalValues";
			this.groupBoxNominalValues.Size = new System.Drawing.Size(690, 164);
			this.groupBoxNominalValues.TabIndex = 35;
			this.groupBoxNominalValues.TabStop = false;
			this.groupBoxNominalValues.Text = "Nominal values";
			this.groupBoxNominalValues.TranslationKey = null;
			// 
			// vpNominalForceResolution
			// 
			this.vpNominalForceResolution.Command = null;
			this.vpNominalForceResolution.DisplayFormat.FormatString = "CD0";
			this.vpNominalForceResolution.DisplayFormat.ReadOnly = false;
			this.vpNominalForceResolution.Editable = false;
			this.vpNominalForceResolution.EditFormat.FormatString = "CD0";
			this.vpNominalForceResolution.EditFormat.ReadOnly = false;
			this.vpNominalForceResolution.LabelText = "Istkraft:";
			this.vpNominalForceResolution.LabelWidth = 128;
			this.vpNominalForceResolution.LinkedVar = null;
			this.vpNominalForceResolution.Location = new System.Drawing.Point(441, 134);
			this.vpNominalForceResolution.MaxValue = 0D;
			this.vpNominalForceResolution.MinValue = 0D;
			this.vpNominalForceResolution.Name = "vpNominalForceResolution";
			this.vpNominalForceResolution.Size = new System.Drawing.Size(240, 24);
			this.vpNominalForceResolution.TabIndex = 15;
			this.vpNominalForceResolution.TabStop = false;
			this.vpNominalForceResolution.UnitText = "mm";
			this.vpNominalForceResolution.UnitWidth = 60;
			this.vpNominalForceResolution.ValueBackColor = System.Drawing.SystemColors.Control;
			this.vpNominalForceResolution.ValueText = "";
			// 
			// vpNominalPositionResolution
			// 
			this.vpNominalPositionResolution.Command = null;
			this.vpNominalPositionResolution.DisplayFormat.FormatString = "CD0";
			this.vpNominalPositionResolution.DisplayFormat.ReadOnly = false;
			this.vpNominalPositionResolution.Editable = false;
			this.vpNominalPositionResolution.EditFormat.FormatString = "CD0";
			this.vpNominalPositionResolution.EditFormat.ReadOnly = false;
			this.vpNominalPositionResolution.LabelText = "Istposition:";
			this.vpNominalPositionResolution.LabelWidth = 128;
			this.vpNominalPositionResolution.LinkedVar = null;
			this.vpNominalPositionResolution.Location = new System.Drawing.Point(441, 110);
			this.vpNominalPositionResolution.MaxValue = 0D;
			this.vpNominalPositionResolution.MinValue = 0D;
			this.vpNominalPositionResolution.Name = "vpNominalPositionResolution";
			this.vpNominalPositionResolution.Size = new System.Drawing.Size(240, 24);
			this.vpNominalPositionResolution.TabIndex = 14;
			this.vpNominalPositionResolution.TabStop = false;
			this.vpNominalPositionResolution.UnitText = "mm";
			this.vpNominalPositionResolution.UnitWidth = 60;
			this.vpNominalPositionResolution.ValueBackColor = System.Drawing.SystemColors.Control;
			this.vpNominalPositionResolution.ValueText = "";
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.comboPanelPrimaryNominalValueForce);
			this.panel1.Controls.Add(this.comboPanelPrimaryNominalValuePosition);
			this.panel1.Controls.Add(this.lbSecondaryNominalValue);
			this.panel1.Controls.Add(this.lbPrimaryNominalValue);
			this.panel1.Controls.Add(this.comboPanelSecondaryNominalValueForce);
			this.panel1.Controls.Add(this.comboPanelSecondaryNominalValuePosition);
			this.panel1.Controls.Add(this.lbControlBytesForce);
			this.panel1.Controls.Add(this.lbControlBytesPosition);
			this.panel1.Controls.Add(this.lbNominalForce);
			this.panel1.Controls.Add(this.lbNominalPosition);
			this.panel1.Controls.Add(this.lbNominalByte8);
			this.panel1.Controls.Add(this.lbNominalByte7);
			this.panel1.Controls.Add(this.lbNominalByte6);
			this.panel1.Controls.Add(this.lbNominalByte5);
			this.panel1.Controls.Add(this.lbNominalByte4);
			this.panel1.Controls.Add(this.lbNominalByte3);
			this.panel1.Controls.Add(this.lbNominalByte2);
			this.panel1.Controls.Add(this.lbNominalByte1);
			this.panel1.Location = new System.Drawing.Point(8, 16);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(676, 88);
			this.panel1.TabIndex = 0;
			// 
			// comboPanelPrimaryNominalValueForce
			// 
			this.comboPanelPrimaryNominalValueForce.ComboBoxFilter = null;
			this.comboPanelPrimaryNominalValueForce.Command = null;
			this.comboPanelPrimaryNominalValueForce.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboPanelPrimaryNominalValueForce.LabelText = "";
			this.comboPanelPrimaryNominalValueForce.LabelWidth = 0;
			this.comboPanelPrimaryNominalValueForce.LinkedVar = null;
			this.comboPanelPrimaryNominalValueForce.Location = new System.Drawing.Point(428, 64);
			this.comboPanelPrimaryNominalValueForce.Name = "comboPanelPrimaryNominalValueForce";
			this.comboPanelPrimaryNominalValueForce.SelectedIndex = -1;
			this.comboPanelPrimaryNominalValueForce.SelectedItem = null;
			this.comboPanelPrimaryNominalValueForce.SelectedValue = null;
			this.comboPanelPrimaryNominalValueForce.Size = new System.Drawing.Size(248, 24);
			this.comboPanelPrimaryNominalValueForce.TabIndex = 43;
			// 
			// comboPanelPrimaryNominalValuePosition
			// 
			this.comboPanelPrimaryNominalValuePosition.ComboBoxFilter = null;
			this.comboPanelPrimaryNominalValuePosition.Command = null;
			this.comboPanelPrimaryNominalValuePosition.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboPanelPrimaryNominalValuePosition.LabelText = "";
			this.comboPanelPrimaryNominalValuePosition.LabelWidth = 0;
			this.comboPanelPrimaryNominalValuePosition.LinkedVar = null;
			this.comboPanelPrimaryNominalValuePosition.Location = new System.Drawing.Point(428, 40);
			this.comboPanelPrimaryNominalValuePosition.Name = "comboPanelPrimaryNominalValuePosition";
			this.comboPanelPrimaryNominalValuePosition.SelectedIndex = -1;
			this.comboPanelPrimaryNominalValuePosition.SelectedItem = null;
			this.comboPanelPrimaryNominalValuePosition.SelectedValue = null;
			this.comboPanelPrimaryNominalValuePosition.Size = new System.Drawing.Size(248, 24);
			this.comboPanelPrimaryNominalValuePosition.TabIndex = 42;
			// 
			// lbSecondaryNominalValue
			// 
			this.lbSecondaryNominalValue.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lbSecondaryNominalValue.DisplayFormat.ReadOnly = false;
			this.lbSecondaryNominalValue.Location = new System.Drawing.Point(264, 20);
			this.lbSecondaryNominalValue.Name = "lbSecondaryNominalValue";
			this.lbSecondaryNominalValue.Size = new System.Drawing.Size(164, 20);
			this.lbSecondaryNominalValue.TabIndex = 40;
			this.lbSecondaryNominalValue.Text = "Nebensollwert:";
			this.lbSecondaryNominalValue.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lbSecondaryNominalValue.TextVarLink = null;
			// 
			// lbPrimaryNominalValue
			// 
			this.lbPrimaryNominalValue.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lbPrimaryNominalValue.DisplayFormat.ReadOnly = false;
			this.lbPrimaryNominalValue.Location = new System.Drawing.Point(428, 20);
			this.lbPrimaryNominalValue.Name = "lbPrimaryNominalValue";
			this.lbPrimaryNominalValue.Size = new System.Drawing.Size(245, 20);
			this.lbPrimaryNominalValue.TabIndex = 39;
			this.lbPrimaryNominalValue.Text = "Hauptsollwert:";
			this.lbPrimaryNominalValue.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lbPrimaryNominalValue.TextVarLink = null;
			// 
			// comboPanelSecondaryNominalValueForce
			// 
			this.comboPanelSecondaryNominalValueForce.ComboBoxFilter = null;
			this.comboPanelSecondaryNominalValueForce.Command = null;
			this.comboPanelSecondaryNominalValueForce.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboPanelSecondaryNominalValueForce.LabelText = "";
			this.comboPanelSecondaryNominalValueForce.LabelWidth = 0;
			this.comboPanelSecondaryNominalValueForce.LinkedVar = null;
			this.comboPanelSecondaryNominalValueForce.Location = new System.Drawing.Point(264, 64);
			this.comboPanelSecondaryNominalValueForce.Name = "comboPanelSecondaryNominalValueForce";
			this.comboPanelSecondaryNominalValueForce.SelectedIndex = -1;
			this.comboPanelSecondaryNominalValueForce.SelectedItem = null;
			this.comboPanelSecondaryNominalValueForce.SelectedValue = null;
			this.comboPanelSecondaryNominalValueForce.Size = new System.Drawing.Size(180, 24);
			this.comboPanelSecondaryNominalValueForce.TabIndex = 38;
			// 
			// comboPanelSecondaryNominalValuePosition
			// 
			this.comboPanelSecondaryNominalValuePosition.ComboBoxFilter = null;
			this.comboPanelSecondaryNominalValuePosition.Command = null;
			this.comboPanelSecondaryNominalValuePosition.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboPanelSecondaryNominalValuePosition.LabelText = "";
			this.comboPanelSecondaryNominalValuePosition.LabelWidth = 0;
			this.comboPanelSecondaryNominalValuePosition.LinkedVar = null;
			this.comboPanelSecondaryNominalValuePosition.Location = new System.Drawing.Point(264, 40);
			this.comboPanelSecondaryNominalValuePosition.Name = "comboPanelSecondaryNominalValuePosition";
			this.comboPanelSecondaryNominalValuePosition.SelectedIndex = -1;
			this.comboPanelSecondaryNominalValuePosition.SelectedItem = null;
			this.comboPanelSecondaryNominalValuePosition.SelectedValue = null;
			this.comboPanelSecondaryNominalValuePosition.Size = new System.Drawing.Size(180, 24);
			this.comboPanelSecondaryNominalValuePosition.TabIndex = 37;
			// 
			// lbControlBytesForce
			// 
			this.lbControlBytesForce.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.lbControlBytesForce.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lbControlBytesForce.DisplayFormat.ReadOnly = false;
			this.lbControlBytesForce.Enabled = false;
			this.lbControlBytesForce.Location = new System.Drawing.Point(120, 64);
			this.lbControlBytesForce.Name = "lbControlBytesForce";
			this.lbControlBytesForce.Size = new System.Drawing.Size(144, 20);
			this.lbControlBytesForce.TabIndex = 12;
			this.lbControlBytesForce.Text = "Steuer-Bytes";
			this.lbControlBytesForce.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lbControlBytesForce.TextVarLink = null;
			// 
			// lbControlBytesPosition
			// 
			this.lbControlBytesPosition.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.lbControlBytesPosition.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lbControlBytesPosition.DisplayFormat.ReadOnly = false;
			this.lbControlBytesPosition.Enabled = false;
			this.lbControlBytesPosition.Location = new System.Drawing.Point(120, 40);
			this.lbControlBytesPosition.Name = "lbControlBytesPosition";
			this.lbControlBytesPosition.Size = new System.Drawing.Size(144, 20);
			this.lbControlBytesPosition.TabIndex = 11;
			this.lbControlBytesPosition.Text = "Steuer-Bytes";
			this.lbControlBytesPosition.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lbControlBytesPosition.TextVarLink = null;
			// 
			// lbNominalForce
			// 
			this.lbNominalForce.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lbNominalForce.DisplayFormat.ReadOnly = false;
			this.lbNominalForce.Location = new System.Drawing.Point(0, 64);
			this.lbNominalForce.Name = "lbNominalForce";
			this.lbNominalForce.Size = new System.Drawing.Size(120, 20);
			this.lbNominalForce.TabIndex = 10;
			this.lbNominalForce.Text = "Kraft";
			this.lbNominalForce.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lbNominalForce.TextVarLink = null;
			// 
			// lbNominalPosition
			// 
			this.lbNominalPosition.BackColor = System.Drawing.SystemColors.Control;
			this.lbNominalPosition.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lbNominalPosition.DisplayFormat.ReadOnly = false;
			this.lbNominalPosition.Location = new System.Drawing.Point(0, 40);
			this.lbNominalPosition.Name = "lbNominalPosition";
			this.lbNominalPosition.Size = new System.Drawing.Size(120, 20);
			this.lbNominalPosition.TabIndex = 9;
			this.lbNominalPosition.Text = "Position";
			this.lbNominalPosition.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lbNominalPosition.TextVarLink = null;
			// 
			// lbNominalByte8
			// 
			this.lbNominalByte8.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lbNominalByte8.DisplayFormat.ReadOnly = false;
			this.lbNominalByte8.Location = new System.Drawing.Point(613, 0);
			this.lbNominalByte8.Name = "lbNominalByte8";
			this.lbNominalByte8.Size = new System.Drawing.Size(60, 20);
			this.lbNominalByte8.TabIndex = 8;
			this.lbNominalByte8.Text = "Byte 8";
			this.lbNominalByte8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lbNominalByte8.TextVarLink = null;
			// 
			// lbNominalByte7
			// 
			this.lbNominalByte7.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lbNominalByte7.DisplayFormat.ReadOnly = false;
			this.lbNominalByte7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lbNominalByte7.Location = new System.Drawing.Point(551, 0);
			this.lbNominalByte7.Name = "lbNominalByte7";
			this.lbNominalByte7.Size = new System.Drawing.Size(60, 20);
			this.lbNominalByte7.TabIndex = 7;
			this.lbNominalByte7.Text = "Byte 7";
			this.lbNominalByte7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lbNominalByte7.TextVarLink = null;
			// 
			// lbNominalByte6
			// 
			this.lbNominalByte6.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lbNominalByte6.DisplayFormat.ReadOnly = false;
			this.lbNominalByte6.Location = new System.Drawing.Point(489, 0);
			this.lbNominalByte6.Name = "lbNominalByte6";
			this.lbNominalByte6.Size = new System.Drawing.Size(60, 20);
			this.lbNominalByte6.TabIndex = 6;
			this.lbNominalByte6.Text = "Byte 6";
			this.lbNominalByte6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lbNominalByte6.TextVarLink = null;
			// 
			// lbNominalByte5
			// 
			this.lbNominalByte5.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lbNominalByte5.DisplayFormat.ReadOnly = false;
			this.lbNominalByte5.Location = new System.Drawing.Point(428, 0);
			this.lbNominalByte5.Name = "lbNominalByte5";
			this.lbNominalByte5.Size = new System.Drawing.Size(60, 20);
			this.lbNominalByte5.TabIndex = 5;
			this.lbNominalByte5.Text = "Byte 5";
			this.lbNominalByte5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lbNominalByte5.TextVarLink = null;
			// 
			// lbNominalByte4
			// 
			this.lbNominalByte4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lbNominalByte4.DisplayFormat.ReadOnly = false;
			this.lbNominalByte4.Location = new System.Drawing.Point(264, 0);
			this.lbNominalByte4.Name = "lbNominalByte4";
			this.lbNominalByte4.Size = new System.Drawing.Size(164, 20);
			this.lbNominalByte4.TabIndex = 4;
			this.lbNominalByte4.Text = "Byte 4";
			this.lbNominalByte4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lbNominalByte4.TextVarLink = null;
			// 
			// lbNominalByte3
			// 
			this.lbNominalByte3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lbNominalByte3.DisplayFormat.ReadOnly = false;
			this.lbNominalByte3.Location = new System.Drawing.Point(216, 0);
			this.lbNominalByte3.Name = "lbNominalByte3";
			this.lbNominalByte3.Size = new System.Drawing.Size(48, 40);
			this.lbNominalByte3.TabIndex = 3;
			this.lbNominalByte3.Text = "Byte 3";
			this.lbNominalByte3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lbNominalByte3.TextVarLink = null;
			// 
			// lbNominalByte2
			// 
			this.lbNominalByte2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lbNominalByte2.DisplayFormat.ReadOnly = false;
			this.lbNominalByte2.Location = new System.Drawing.Point(168, 0);
			this.lbNominalByte2.Name = "lbNominalByte2";
			this.lbNominalByte2.Size = new System.Drawing.Size(48, 40);
			this.lbNominalByte2.TabIndex = 2;
			this.lbNominalByte2.Text = "Byte 2";
			this.lbNominalByte2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lbNominalByte2.TextVarLink = null;
			// 
			// lbNominalByte1
			// 
			this.lbNominalByte1.BackColor = System.Drawing.SystemColors.Control;
			this.lbNominalByte1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lbNominalByte1.DisplayFormat.ReadOnly = false;
			this.lbNominalByte1.Location = new System.Drawing.Point(120, 0);
			this.lbNominalByte1.Name = "lbNominalByte1";
			this.lbNominalByte1.Size = new System.Drawing.Size(48, 40);
			this.lbNominalByte1.TabIndex = 1;
			this.lbNominalByte1.Text = "Byte 1";
			this.lbNominalByte1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lbNominalByte1.TextVarLink = null;
			// 
			// groupBoxActualValues
			// 
			this.groupBoxActualValues.ComponentsEnabled = true;
			this.groupBoxActualValues.Controls.Add(this.lbIstwertByte3ValueText);
			this.groupBoxActualValues.Controls.Add(this.lbIstwertByte3LabelText);
			this.groupBoxActualValues.Controls.Add(this.vpActualForceResolution);
			this.groupBoxActualValues.Controls.Add(this.vpActualPositionResolution);
			this.groupBoxActualValues.Controls.Add(this.panel2);
			this.groupBoxActualValues.Location = new System.Drawing.Point(8, 178);
			this.groupBoxActualValues.Name = "groupBoxActualValues";
			this.groupBoxActualValues.Size = new System.Drawing.Size(690, 164);
			this.groupBoxActualValues.TabIndex = 36;
			this.groupBoxActualValues.TabStop = false;
			this.groupBoxActualValues.Text = "Actual values";
			this.groupBoxActualValues.TranslationKey = null;
			// 
			// lbIstwertByte3ValueText
			// 
			this.lbIstwertByte3ValueText.BackColor = System.Drawing.SystemColors.Control;
			this.lbIstwertByte3ValueText.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lbIstwertByte3ValueText.DisplayFormat.ReadOnly = false;
			this.lbIstwertByte3ValueText.Enabled = false;
			this.lbIstwertByte3ValueText.Location = new System.Drawing.Point(272, 110);
			this.lbIstwertByte3ValueText.Name = "lbIstwertByte3ValueText";
			this.lbIstwertByte3ValueText.Size = new System.Drawing.Size(163, 20);
			this.lbIstwertByte3ValueText.TabIndex = 15;
			this.lbIstwertByte3ValueText.Text = "Fortschritt/Teachziel";
			this.lbIstwertByte3ValueText.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lbIstwertByte3ValueText.TextVarLink = null;
			// 
			// lbIstwertByte3LabelText
			// 
			this.lbIstwertByte3LabelText.BackColor = System.Drawing.SystemColors.Control;
			this.lbIstwertByte3LabelText.DisplayFormat.ReadOnly = false;
			this.lbIstwertByte3LabelText.Location = new System.Drawing.Point(8, 110);
			this.lbIstwertByte3LabelText.Name = "lbIstwertByte3LabelText";
			this.lbIstwertByte3LabelText.Size = new System.Drawing.Size(264, 20);
			this.lbIstwertByte3LabelText.TabIndex = 14;
			this.lbIstwertByte3LabelText.Text = "Istwert Byte 3 Inbetriebnahme:";
			this.lbIstwertByte3LabelText.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.lbIstwertByte3LabelText.TextVarLink = null;
			// 
			// vpActualForceResolution
			// 
			this.vpActualForceResolution.Command = null;
			this.vpActualForceResolution.DisplayFormat.FormatString = "CD0";
			this.vpActualForceResolution.DisplayFormat.ReadOnly = false;
			this.vpActualForceResolution.Editable = false;
			this.vpActualForceResolution.EditFormat.FormatString = "CD0";
			this.vpActualForceResolution.EditFormat.ReadOnly = false;
			this.vpActualForceResolution.LabelText = "Istkraft:";
			this.vpActualForceResolution.LabelWidth = 128;
			this.vpActualForceResolution.LinkedVar = null;
			this.vpActualForceResolution.Location = new System.Drawing.Point(441, 134);
			this.vpActualForceResolution.MaxValue = 0D;
			this.vpActualForceResolution.MinValue = 0D;
			this.vpActualForceResolution.Name = "vpActualForceResolution";
			this.vpActualForceResolution.Size = new System.Drawing.Size(240, 24);
			this.vpActualForceResolution.TabIndex = 13;
			this.vpActualForceResolution.TabStop = false;
			this.vpActualForceResolution.UnitText = "mm";
			this.vpActualForceResolution.UnitWidth = 60;
			this.vpActualForceResolution.ValueBackColor = System.Drawing.SystemColors.Control;
			this.vpActualForceResolution.ValueText = "";
			// 
			// vpActualPositionResolution
			// 
			this.vpActualPositionResolution.Command = null;
			this.vpActualPositionResolution.DisplayFormat.FormatString = "CD0";
			this.vpActualPositionResolution.DisplayFormat.ReadOnly = false;
			this.vpActualPositionResolution.Editable = false;
			this.vpActualPositionResolution.EditFormat.FormatString = "CD0";
			this.vpActualPositionResolution.EditFormat.ReadOnly = false;
			this.vpActualPositionResolution.LabelText = "Istposition:";
			this.vpActualPositionResolution.LabelWidth = 128;
			this.vpActualPositionResolution.LinkedVar = null;
			this.vpActualPositionResolution.Location = new System.Drawing.Point(441, 110);
			this.vpActualPositionResolution.MaxValue = 0D;
			this.vpActualPositionResolution.MinValue = 0D;
			this.vpActualPositionResolution.Name = "vpActualPositionResolution";
			this.vpActualPositionResolution.Size = new System.Drawing.Size(240, 24);
			this.vpActualPositionResolution.TabIndex = 12;
			this.vpActualPositionResolution.TabStop = false;
			this.vpActualPositionResolution.UnitText = "mm";
			this.vpActualPositionResolution.UnitWidth = 60;
			this.vpActualPositionResolution.ValueBackColor = System.Drawing.SystemColors.Control;
			this.vpActualPositionResolution.ValueText = "";
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.comboPanelPrimaryActualValueForce);
			this.panel2.Controls.Add(this.comboPanelPrimaryActualValuePosition);
			this.panel2.Controls.Add(this.comboPanelSecondaryActualValueForce);
			this.panel2.Controls.Add(this.comboPanelSecondaryActualValuePosition);
			this.panel2.Controls.Add(this.lbSecondaryActualValue);
			this.panel2.Controls.Add(this.lbPrimaryActualValue);
			this.panel2.Controls.Add(this.lbStatusBytesForce);
			this.panel2.Controls.Add(this.lbStatusBytesPosition);
			this.panel2.Controls.Add(this.lbActualForce);
			this.panel2.Controls.Add(this.lbActualPosition);
			this.panel2.Controls.Add(this.lbActualByte8);
			this.panel2.Controls.Add(this.lbActualByte7);
			this.panel2.Controls.Add(this.lbActualByte6);
			this.panel2.Controls.Add(this.lbActualByte5);
			this.panel2.Controls.Add(this.lbActualByte4);
			this.panel2.Controls.Add(this.lbActualByte3);
			this.panel2.Controls.Add(this.lbActualByte2);
			this.panel2.Controls.Add(this.lbActualByte1);
			this.panel2.Location = new System.Drawing.Point(8, 16);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(676, 88);
			this.panel2.TabIndex = 0;
			// 
			// comboPanelPrimaryActualValueForce
			// 
			this.comboPanelPrimaryActualValueForce.ComboBoxFilter = null;
			this.comboPanelPrimaryActualValueForce.Command = null;
			this.comboPanelPrimaryActualValueForce.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboPanelPrimaryActualValueForce.LabelText = "";
			this.comboPanelPrimaryActualValueForce.LabelWidth = 0;
			this.comboPanelPrimaryActualValueForce.LinkedVar = null;
			this.comboPanelPrimaryActualValueForce.Location = new System.Drawing.Point(428, 64);
			this.comboPanelPrimaryActualValueForce.Name = "comboPanelPrimaryActualValueForce";
			this.comboPanelPrimaryActualValueForce.SelectedIndex = -1;
			this.comboPanelPrimaryActualValueForce.SelectedItem = null;
			this.comboPanelPrimaryActualValueForce.SelectedValue = null;
			this.comboPanelPrimaryActualValueForce.Size = new System.Drawing.Size(248, 24);
			this.comboPanelPrimaryActualValueForce.TabIndex = 38;
			// 
			// comboPanelPrimaryActualValuePosition
			// 
			this.comboPanelPrimaryActualValuePosition.ComboBoxFilter = null;
			this.comboPanelPrimaryActualValuePosition.Command = null;
			this.comboPanelPrimaryActualValuePosition.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboPanelPrimaryActualValuePosition.LabelText = "";
			this.comboPanelPrimaryActualValuePosition.LabelWidth = 0;
			this.comboPanelPrimaryActualValuePosition.LinkedVar = null;
			this.comboPanelPrimaryActualValuePosition.Location = new System.Drawing.Point(428, 40);
			this.comboPanelPrimaryActualValuePosition.Name = "comboPanelPrimaryActualValuePosition";
			this.comboPanelPrimaryActualValuePosition.SelectedIndex = -1;
			this.comboPanelPrimaryActualValuePosition.SelectedItem = null;
			this.comboPanelPrimaryActualValuePosition.SelectedValue = null;
			this.comboPanelPrimaryActualValuePosition.Size = new System.Drawing.Size(248, 24);
			this.comboPanelPrimaryActualValuePosition.TabIndex = 41;
			// 
			// comboPanelSecondaryActualValueForce
			// 
			this.comboPanelSecondaryActualValueForce.ComboBoxFilter = null;
			this.comboPanelSecondaryActualValueForce.Command = null;
			this.comboPanelSecondaryActualValueForce.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboPanelSecondaryActualValueForce.LabelText = "";
			this.comboPanelSecondaryActualValueForce.LabelWidth = 0;
			this.comboPanelSecondaryActualValueForce.LinkedVar = null;
			this.comboPanelSecondaryActualValueForce.Location = new System.Drawing.Point(264, 64);
			this.comboPanelSecondaryActualValueForce.Name = "comboPanelSecondaryActualValueForce";
			this.comboPanelSecondaryActualValueForce.SelectedIndex = -1;
			this.comboPanelSecondaryActualValueForce.SelectedItem = null;
			this.comboPanelSecondaryActualValueForce.SelectedValue = null;
			this.comboPanelSecondaryActualValueForce.Size = new System.Drawing.Size(164, 24);
			this.comboPanelSecondaryActualValueForce.TabIndex = 43;
			// 
			// comboPanelSecondaryActualValuePosition
			// 
			this.comboPanelSecondaryActualValuePosition.ComboBoxFilter = null;
			this.comboPanelSecondaryActualValuePosition.Command = null;
			this.comboPanelSecondaryActualValuePosition.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboPanelSecondaryActualValuePosition.LabelText = "";
			this.comboPanelSecondaryActualValuePosition.LabelWidth = 0;
			this.comboPanelSecondaryActualValuePosition.LinkedVar = null;
			this.comboPanelSecondaryActualValuePosition.Location = new System.Drawing.Point(264, 40);
			this.comboPanelSecondaryActualValuePosition.Name = "comboPanelSecondaryActualValuePosition";
			this.comboPanelSecondaryActualValuePosition.SelectedIndex = -1;
			this.comboPanelSecondaryActualValuePosition.SelectedItem = null;
			this.comboPanelSecondaryActualValuePosition.SelectedValue = null;
			this.comboPanelSecondaryActualValuePosition.Size = new System.Drawing.Size(164, 24);
			this.comboPanelSecondaryActualValuePosition.TabIndex = 42;
			// 
			// lbSecondaryActualValue
			// 
			this.lbSecondaryActualValue.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lbSecondaryActualValue.DisplayFormat.ReadOnly = false;
			this.lbSecondaryActualValue.Location = new System.Drawing.Point(264, 20);
			this.lbSecondaryActualValue.Name = "lbSecondaryActualValue";
			this.lbSecondaryActualValue.Size = new System.Drawing.Size(164, 20);
			this.lbSecondaryActualValue.TabIndex = 40;
			this.lbSecondaryActualValue.Text = "Nebenistwert:";
			this.lbSecondaryActualValue.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lbSecondaryActualValue.TextVarLink = null;
			// 
			// lbPrimaryActualValue
			// 
			this.lbPrimaryActualValue.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lbPrimaryActualValue.DisplayFormat.ReadOnly = false;
			this.lbPrimaryActualValue.Location = new System.Drawing.Point(428, 20);
			this.lbPrimaryActualValue.Name = "lbPrimaryActualValue";
			this.lbPrimaryActualValue.Size = new System.Drawing.Size(245, 20);
			this.lbPrimaryActualValue.TabIndex = 39;
			this.lbPrimaryActualValue.Text = "Hauptistwert:";
			this.lbPrimaryActualValue.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lbPrimaryActualValue.TextVarLink = null;
			// 
			// lbStatusBytesForce
			// 
			this.lbStatusBytesForce.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.lbStatusBytesForce.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lbStatusBytesForce.DisplayFormat.ReadOnly = false;
			this.lbStatusBytesForce.Enabled = false;
			this.lbStatusBytesForce.Location = new System.Drawing.Point(120, 64);
			this.lbStatusBytesForce.Name = "lbStatusBytesForce";
			this.lbStatusBytesForce.Size = new System.Drawing.Size(144, 20);
			this.lbStatusBytesForce.TabIndex = 12;
			this.lbStatusBytesForce.Text = "Status-Bytes";
			this.lbStatusBytesForce.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lbStatusBytesForce.TextVarLink = null;
			// 
			// lbStatusBytesPosition
			// 
			this.lbStatusBytesPosition.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.lbStatusBytesPosition.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lbStatusBytesPosition.DisplayFormat.ReadOnly = false;
			this.lbStatusBytesPosition.Enabled = false;
			this.lbStatusBytesPosition.Location = new System.Drawing.Point(120, 40);
			this.lbStatusBytesPosition.Name = "lbStatusBytesPosition";
			this.lbStatusBytesPosition.Size = new System.Drawing.Size(144, 20);
			this.lbStatusBytesPosition.TabIndex = 11;
			this.lbStatusBytesPosition.Text = "Status-Bytes";
			this.lbStatusBytesPosition.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lbStatusBytesPosition.TextVarLink = null;
			// 
			// lbActualForce
			// 
			this.lbActualForce.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lbActualForce.DisplayFormat.ReadOnly = false;
			this.lbActualForce.Location = new System.Drawing.Point(0, 64);
			this.lbActualForce.Name = "lbActualForce";
			this.lbActualForce.Size = new System.Drawing.Size(120, 20);
			this.lbActualForce.TabIndex = 10;
			this.lbActualForce.Text = "Kraft";
			this.lbActualForce.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lbActualForce.TextVarLink = null;
			// 
			// lbActualPosition
			// 
			this.lbActualPosition.BackColor = System.Drawing.SystemColors.Control;
			this.lbActualPosition.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lbActualPosition.DisplayFormat.ReadOnly = false;
			this.lbActualPosition.Location = new System.Drawing.Point(0, 40);
			this.lbActualPosition.Name = "lbActualPosition";
			this.lbActualPosition.Size = new System.Drawing.Size(120, 20);
			this.lbActualPosition.TabIndex = 9;
			this.lbActualPosition.Text = "Position";
			this.lbActualPosition.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lbActualPosition.TextVarLink = null;
			// 
			// lbActualByte8
			// 
			this.lbActualByte8.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lbActualByte8.DisplayFormat.ReadOnly = false;
			this.lbActualByte8.Location = new System.Drawing.Point(613, 0);
			this.lbActualByte8.Name = "lbActualByte8";
			this.lbActualByte8.Size = new System.Drawing.Size(60, 20);
			this.lbActualByte8.TabIndex = 8;
			this.lbActualByte8.Text = "Byte 8";
			this.lbActualByte8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lbActualByte8.TextVarLink = null;
			// 
			// lbActualByte7
			// 
			this.lbActualByte7.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lbActualByte7.DisplayFormat.ReadOnly = false;
			this.lbActualByte7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lbActualByte7.Location = new System.Drawing.Point(551, 0);
			this.lbActualByte7.Name = "lbActualByte7";
			this.lbActualByte7.Size = new System.Drawing.Size(60, 20);
			this.lbActualByte7.TabIndex = 7;
			this.lbActualByte7.Text = "Byte 7";
			this.lbActualByte7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lbActualByte7.TextVarLink = null;
			// 
			// lbActualByte6
			// 
			this.lbActualByte6.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lbActualByte6.DisplayFormat.ReadOnly = false;
			this.lbActualByte6.Location = new System.Drawing.Point(489, 0);
			this.lbActualByte6.Name = "lbActualByte6";
			this.lbActualByte6.Size = new System.Drawing.Size(60, 20);
			this.lbActualByte6.TabIndex = 6;
			this.lbActualByte6.Text = "Byte 6";
			this.lbActualByte6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lbActualByte6.TextVarLink = null;
			// 
			// lbActualByte5
			// 
			this.lbActualByte5.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lbActualByte5.DisplayFormat.ReadOnly = false;
			this.lbActualByte5.Location = new System.Drawing.Point(428, 0);
			this.lbActualByte5.Name = "lbActualByte5";
			this.lbActualByte5.Size = new System.Drawing.Size(60, 20);
			this.lbActualByte5.TabIndex = 5;
			this.lbActualByte5.Text = "Byte 5";
			this.lbActualByte5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lbActualByte5.TextVarLink = null;
			// 
			// lbActualByte4
			// 
			this.lbActualByte4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lbActualByte4.DisplayFormat.ReadOnly = false;
			this.lbActualByte4.Location = new System.Drawing.Point(264, 0);
			this.lbActualByte4.Name = "lbActualByte4";
			this.lbActualByte4.Size = new System.Drawing.Size(164, 20);
			this.lbActualByte4.TabIndex = 4;
			this.lbActualByte4.Text = "Byte 4";
			this.lbActualByte4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lbActualByte4.TextVarLink = null;
			// 
			// lbActualByte3
			// 
			this.lbActualByte3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lbActualByte3.DisplayFormat.ReadOnly = false;
			this.lbActualByte3.Location = new System.Drawing.Point(216, 0);
			this.lbActualByte3.Name = "lbActualByte3";
			this.lbActualByte3.Size = new System.Drawing.Size(48, 40);
			this.lbActualByte3.TabIndex = 3;
			this.lbActualByte3.Text = "Byte 3";
			this.lbActualByte3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lbActualByte3.TextVarLink = null;
			// 
			// lbActualByte2
			// 
			this.lbActualByte2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lbActualByte2.DisplayFormat.ReadOnly = false;
			this.lbActualByte2.Location = new System.Drawing.Point(168, 0);
			this.lbActualByte2.Name = "lbActualByte2";
			this.lbActualByte2.Size = new System.Drawing.Size(48, 40);
			this.lbActualByte2.TabIndex = 2;
			this.lbActualByte2.Text = "Byte 2";
			this.lbActualByte2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lbActualByte2.TextVarLink = null;
			// 
			// lbActualByte1
			// 
			this.lbActualByte1.BackColor = System.Drawing.SystemColors.Control;
			this.lbActualByte1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lbActualByte1.DisplayFormat.ReadOnly = false;
			this.lbActualByte1.Location = new System.Drawing.Point(120, 0);
			this.lbActualByte1.Name = "lbActualByte1";
			this.lbActualByte1.Size = new System.Drawing.Size(48, 40);
			this.lbActualByte1.TabIndex = 1;
			this.lbActualByte1.Text = "Byte 1";
			this.lbActualByte1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lbActualByte1.TextVarLink = null;
			// 
			// gbMoreSettings
			// 
			this.gbMoreSettings.ComponentsEnabled = true;
			this.gbMoreSettings.Controls.Add(this.comboPanelBrakeActivation);
			this.gbMoreSettings.Controls.Add(this.vpLiveBitTime);
			this.gbMoreSettings.Location = new System.Drawing.Point(8, 348);
			this.gbMoreSettings.Name = "gbMoreSettings";
			this.gbMoreSettings.Size = new System.Drawing.Size(690, 79);
			this.gbMoreSettings.TabIndex = 37;
			this.gbMoreSettings.TabStop = false;
			this.gbMoreSettings.Text = "Weitere Einstellungen";
			this.gbMoreSettings.TranslationKey = null;
			// 
			// vpLiveBitTime
			// 
			this.vpLiveBitTime.Command = null;
			this.vpLiveBitTime.DisplayFormat.FormatString = "CD5";
			this.vpLiveBitTime.DisplayFormat.ReadOnly = false;
			this.vpLiveBitTime.EditFormat.FormatString = "CD5";
			this.vpLiveBitTime.EditFormat.ReadOnly = false;
			this.vpLiveBitTime.LabelText = "Intervalzeit Lebensbit:";
			this.vpLiveBitTime.LabelWidth = 184;
			this.vpLiveBitTime.LinkedVar = null;
			this.vpLiveBitTime.Location = new System.Drawing.Point(8, 19);
			this.vpLiveBitTime.MaxValue = 0D;
			this.vpLiveBitTime.MinValue = 0D;
			this.vpLiveBitTime.Name = "vpLiveBitTime";
			this.vpLiveBitTime.Size = new System.Drawing.Size(330, 24);
			this.vpLiveBitTime.TabIndex = 12;
			this.vpLiveBitTime.UnitText = "ms";
			this.vpLiveBitTime.UnitWidth = 60;
			this.vpLiveBitTime.ValueText = "65535";
			// 
			// OptionsIODataPage
			// 
			this.Controls.Add(this.gbMoreSettings);
			this.Controls.Add(this.groupBoxActualValues);
			this.Controls.Add(this.groupBoxNominalValues);
			this.HelpInfo.Bookmark = "";
			this.HelpInfo.Events.GotFocusEvent = false;
			this.HelpInfo.Events.MouseDownEvent = true;
			this.HelpInfo.HelpFile = null;
			this.InfoLabelVisible = false;
			this.Name = "OptionsIODataPage";
			this.Size = new System.Drawing.Size(1320, 380);
			this.Controls.SetChildIndex(this.groupBoxNominalValues, 0);
			this.Controls.SetChildIndex(this.groupBoxActualValues, 0);
			this.Controls.SetChildIndex(this.gbMoreSettings, 0);
			this.groupBoxNominalValues.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.groupBoxActualValues.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			this.gbMoreSettings.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#endregion

	}
}
