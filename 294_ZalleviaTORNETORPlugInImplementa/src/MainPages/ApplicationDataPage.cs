/*
 * Binds one axis's application data to edit panels and a check box, and exposes those values for
 * upload, download and parameter export. The data covers the masses, supply pressure, fitting
 * position, stop ramp and the position- and force-control defaults. InitSP sets labels, units,
 * images and variable links, subscribes to parameter, language and mouse events, and then runs the
 * same update helpers the event handlers use, so the view starts in step with the current values.
 * CleanupSP removes every one of those subscriptions. CommunicationAdapter and PNUItems describe
 * which values travel between the page and the device.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Zallevia.Common;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Forms;
using Zallevia.TORNETOR.PlugInBase.Drives.Communication;
using Zallevia.TORNETOR.PlugInBase.Drives.Validation;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Controls;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Manager;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.MyEventArgs;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes.PNU;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.MainPages
{
	/// <summary>
	/// Anwenderdatenseite.
	/// </summary>
	public class ApplicationDataPage : AxisMainPage, IPNUExportable
	{
		#region Members

		/// <summary>
		/// Sichert Originalwert
		/// </summary>
		private int ipbApplicationDataOrginalHeight;

		/// <summary>
		/// Filled with eight designer images in InitializeComponent; nothing else in this class
		/// reads it.
		/// </summary>
		private PictureList PC_AxisTypes;
		private Zallevia.EditorSDK.Forms.GroupBox gbxForceControl;
		private Zallevia.EditorSDK.Forms.GroupBox gbxPositionControl;
		private Zallevia.EditorSDK.Forms.GroupBox gbxBaseData;
		/// <summary>
		/// Picture box whose PictureIndex follows the cylinder type and whose height grows while
		/// force control is disabled.
		/// </summary>
		private IndexedPictureBoxEx ipbApplicationData;
		private ValuePanel vpWorkPieceMass;
		private ValuePanel vpFittingPosition;
		private ValuePanel vpMassWithoutWorkPiece;
		private ValuePanel vpSupplyPressure;
		private ValuePanel vpPositionControlSpeed;
		private ValuePanel vpPositionControlAcceleration;
		private ValuePanel vpPositionControlDeceleration;
		private ValuePanel vpPositionControlTolerance;
		private ValuePanel vpForceControlSpeed;
		private ValuePanel vpForceControlForceRamp;
		private ValuePanel vpForceControlTolerance;
		private Zallevia.EditorSDK.Forms.CheckBox cbxWorkPieceLoadedAtPowerOn;
		private ValuePanel valuePanelStopRamp;
		private IndexedPictureEx indexedPictureEx1;
		/// <summary>
		/// Hint icon in the base-data group; OnMassInfoChanged decides its visibility and tooltip
		/// key.
		/// </summary>
		private InfoControl infoControl0;
		/// <summary>
		/// Container für Designer.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		#endregion
		#region Construction and Destruction

		/// <summary>
		/// Standardkonstruktor.
		/// </summary>
		public ApplicationDataPage()
		{
			// for Windows Forms Designer Support
			InitializeComponent();

			// Captured after InitializeComponent has applied the designed size (173), so
			// UpdateForceControls can restore it when force control is switched back on.
			ipbApplicationDataOrginalHeight = ipbApplicationData.Height;

			ContextMenu = MainContextMenu;

			// The page and each control below get their own help bookmark, so context help opens
			// the topic for the control under the mouse.
			HelpInfo.HelpFile = "ApplicationDataPage";
			HelpInfo.Bookmark = "ApplicationDataPage";

			vpMassWithoutWorkPiece.HelpInfo.Bookmark = "ApplicationDataPageMassWithoutWorkPiece";
			vpWorkPieceMass.HelpInfo.Bookmark = "ApplicationDataPageWorkPieceMass";
			vpSupplyPressure.HelpInfo.Bookmark = "ApplicationDataPageSupplyPressure";
			vpFittingPosition.HelpInfo.Bookmark = "ApplicationDataPageFittingPosition";
			cbxWorkPieceLoadedAtPowerOn.HelpInfo.Bookmark = "ApplicationDataPageWithWorkPiece";
			vpPositionControlSpeed.HelpInfo.Bookmark = "ApplicationDataPagePositionControlSpeed";
			vpPositionControlAcceleration.HelpInfo.Bookmark = "ApplicationDataPagePositionControlAcceleration";
			vpPositionControlDeceleration.HelpInfo.Bookmark = "ApplicationDataPagePositionControlDeceleration";
			vpPositionControlTolerance.HelpInfo.Bookmark = "ApplicationDataPagePositionControlTolerance";
			valuePanelStopRamp.HelpInfo.Bookmark = "ApplicationDataPagePositionControlStopRamp";
			vpForceControlSpeed.HelpInfo.Bookmark = "ApplicationDataPageForceControlSpeed";
			vpForceControlForceRamp.HelpInfo.Bookmark = "ApplicationDataPageForceControlForceRamp";
			vpForceControlTolerance.HelpInfo.Bookmark = "ApplicationDataPageForceControlTolerance";
		}

		#endregion
		#region Properties

		/// <summary>
		/// Read from the parameter on every access, so it always reflects the current value and
		/// nothing is cached.
		/// </summary>
		public override CMAXVarsT.MassInfoEnum MassInfo
		{
			get { return Params.CMAX.Axis[AxisIndex].ApplicationData.MassInfo.Value; }
		}

		/// <summary>
		/// Gibt den Kommunikationsadapter der Seite zurück.
		/// Er enthält alle Zuordnungen von Kommunikationselementen und Download-/Upload-Befehl.
		/// </summary>
		public override Zallevia.TORNETOR.PlugInBase.Drives.Communication.CommunicationAdapter CommunicationAdapter
		{
			// A new adapter and new synchronisation units are built on every read of this
			// property.
			get
			{
				// Collected untyped here and turned into a SynchronisationUnit array when the
				// adapter is created.
				ArrayList syncUnits = new ArrayList();
				// One one-element array object is passed to every SyncUnitExtended; only its
				// element is replaced before the position and force groups. The group box keys are
				// empty until InitSP sets them, so reading this earlier yields empty keys.
				string[] translationKeys = new string[] { gbxBaseData.TranslationKey };

				//	Gewicht ohne Werkstück m
				syncUnits.Add(new SynchronisationUnit(vpMassWithoutWorkPiece));
				//	Gewicht Werkstück mF
				syncUnits.Add(new SyncUnitExtended(vpWorkPieceMass, translationKeys));
				//	Werkstück mit Einschalten laden
				syncUnits.Add(new SynchronisationUnit(cbxWorkPieceLoadedAtPowerOn));
				//	Versorgungsdruck pS
				syncUnits.Add(new SynchronisationUnit(vpSupplyPressure));
				//	Einbaulage	
				syncUnits.Add(new SynchronisationUnit(vpFittingPosition));

				// From here on the extended units carry the position-control group's key. The stop
				// ramp is added as a plain unit without a group key.
				translationKeys[0] = gbxPositionControl.TranslationKey;
				//	Positionsregelung: Geschwindigkeit vxP
				syncUnits.Add(new SyncUnitExtended(vpPositionControlSpeed, translationKeys));
				//	Positionsregelung Beschleunigung aP
				syncUnits.Add(new SyncUnitExtended(vpPositionControlAcceleration, translationKeys));
				//	Positionsregelung Verzögerung dP
				syncUnits.Add(new SyncUnitExtended(vpPositionControlDeceleration, translationKeys));
				//	Positionsregelung Toleranz	PE
				syncUnits.Add(new SyncUnitExtended(vpPositionControlTolerance, translationKeys));
				//	Positionsregelung Stop-Rampe aS
				syncUnits.Add(new SynchronisationUnit(valuePanelStopRamp));

				// The force-control group's key replaces the position key in the same shared
				// array.
				translationKeys[0] = gbxForceControl.TranslationKey;
				//	Kraftregelung: Geschwindigkeit vxF
				syncUnits.Add(new SyncUnitExtended(vpForceControlSpeed, translationKeys));
				//	Kraftregelung: Kraftrampe FE/aF
				syncUnits.Add(new SyncUnitExtended(vpForceControlForceRamp, translationKeys));
				//	Kraftregelung: Toleranz FE
				syncUnits.Add(new SyncUnitExtended(vpForceControlTolerance, translationKeys));

				// One upload and one download method name are passed, with all units in the order
				// added and two flags set to true.
				CMAXCommunicationAdapter communicationAdapter = new CMAXCommunicationAdapter(
					Translations.ApplicationDataName.ID,
					new string[] { UploadMethod },
					new string[] { DownloadMethod },
					(SynchronisationUnit[]) syncUnits.ToArray(typeof(SynchronisationUnit)),
					true, true);

				return communicationAdapter;
			}
		}

		#endregion
		#region Methods

		/// <summary>
		/// Gibt an, ob die Seite frei von Fehlern ist.
		/// </summary>
		public override bool IsValid()
		{
			// The application-data variable as a whole must be valid before the base checks run;
			// if it is invalid the page is invalid whatever the base would report.
			if (Params.CMAX.Axis[AxisIndex].ApplicationData.GetVar().Valid)
				return base.IsValid();
			else
				return false;
		}

		#region Actions for SP

		/// <summary>
		/// Order matters: the base runs first, then the texts, units and variable links, then the
		/// subscriptions. The update helpers run last because the handlers fire only on later
		/// changes.
		/// </summary>
		protected override void InitSP()
		{
			base.InitSP();

			//	Texte initialiseren
			InfoLabelTranslationKey = Translations.ApplicationDataInfoTitle.ID;
			// The group box keys set here are the ones CommunicationAdapter later copies into its
			// extended units.
			gbxBaseData.TranslationKey = Translations.ApplicationDataBaseDataGroupBox.ID;
			vpMassWithoutWorkPiece.LabelTranslationKey = Translations.ApplicationDataMassWithoutWorkPieceValuePanel.ID;
			vpWorkPieceMass.LabelTranslationKey = Translations.ApplicationDataAuxiliaryMassValuePanel.ID;
			cbxWorkPieceLoadedAtPowerOn.TranslationKey = Translations.ApplicationDataWorkPieceLoadedAtPowerOnCheckBox.ID;
			vpSupplyPressure.LabelTranslationKey = Translations.ApplicationDataSupplyPressureValuePanel.ID;
			vpFittingPosition.LabelTranslationKey = Translations.ApplicationDataFittingPositionValuePanel.ID;
			valuePanelStopRamp.LabelTranslationKey = Translations.ApplicationDataPositionControlStopRampeValuePanel.ID;
			// Tooltip translation is switched off for the two mass panels only.
			vpMassWithoutWorkPiece.InnerToolTipProviderTranslate = false;
			vpWorkPieceMass.InnerToolTipProviderTranslate = false;

			//set the possible units
			vpMassWithoutWorkPiece.UnitType = UnitTypeManager.GetMassUnitType(AxisIndex);
			vpWorkPieceMass.UnitType = UnitTypeManager.GetMassUnitType(AxisIndex);
			vpSupplyPressure.UnitType = UnitTypeManager.GetPressureUnitType(AxisIndex);
			// A fixed unit type name is used rather than a per-axis lookup.
			vpFittingPosition.UnitType = "FittingPosition"; //see UnitType.xml
			// The stop ramp shares the acceleration unit type with the position-control
			// acceleration and deceleration panels.
			valuePanelStopRamp.UnitType = UnitTypeManager.GetAccelerationUnitType(AxisIndex);


			gbxPositionControl.TranslationKey = Translations.ApplicationDataPositionControlGroupBox.ID;
			vpPositionControlSpeed.LabelTranslationKey = Translations.ApplicationDataPositionControlSpeedValuePanel.ID;
			vpPositionControlAcceleration.LabelTranslationKey = Translations.ApplicationDataPositionControlAccelerationValuePanel.ID;
			vpPositionControlDeceleration.LabelTranslationKey = Translations.ApplicationDataPositionControlDecelerationValuePanel.ID;
			vpPositionControlTolerance.LabelTranslationKey = Translations.ApplicationDataPositionControlToleranceValuePanel.ID;

			//set the possible units
			vpPositionControlSpeed.UnitType = UnitTypeManager.GetVelocityUnitType(AxisIndex);
			vpPositionControlAcceleration.UnitType = UnitTypeManager.GetAccelerationUnitType(AxisIndex);
			vpPositionControlDeceleration.UnitType = UnitTypeManager.GetAccelerationUnitType(AxisIndex);
			vpPositionControlTolerance.UnitType = UnitTypeManager.GetPositionUnitType(AxisIndex);


			gbxForceControl.TranslationKey = Translations.ApplicationDataForceControlGroupBox.ID;
			vpForceControlSpeed.LabelTranslationKey = Translations.ApplicationDataForceControlSpeedValuePanel.ID;
			vpForceControlForceRamp.LabelTranslationKey = Translations.ApplicationDataForceControlForceRampValuePanel.ID;
			vpForceControlTolerance.LabelTranslationKey = Translations.ApplicationDataForceControlToleranceValuePanel.ID;

			//set the possible units
			vpForceControlSpeed.UnitType = UnitTypeManager.GetVelocityUnitType(AxisIndex);
			vpForceControlForceRamp.UnitType = UnitTypeManager.GetForceRampUnitType(AxisIndex);
			vpForceControlTolerance.UnitType = UnitTypeManager.GetForceUnitType(AxisIndex);

			// Bilder initialisieren


			vpMassWithoutWorkPiece.SetDescriptionLabelImage(
				Image.FromStream(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("Zallevia.TORNETOR.PlugInImplementation.CMAX.EmbeddedResources.1.jpg")),
				ContentAlignment.MiddleRight);

			// Both mass panels get a description image read from this assembly's manifest
			// resources. The resource names must match exactly, or loading fails while the page
			// initialises.
			vpWorkPieceMass.SetDescriptionLabelImage(
				Image.FromStream(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("Zallevia.TORNETOR.PlugInImplementation.CMAX.EmbeddedResources.2.jpg")),
				ContentAlignment.MiddleRight);



			#region Anwenderdaten
			// The mass without work piece, the check box, supply pressure, fitting position and
			// stop ramp link straight to ApplicationData. The work piece mass and the control
			// panels link to ApplicationData.Defaults.
			vpMassWithoutWorkPiece.ValueVarLink = Params.CMAX.Axis[AxisIndex].ApplicationData.MassWithoutWorkPiece;
			vpWorkPieceMass.ValueVarLink = Params.CMAX.Axis[AxisIndex].ApplicationData.Defaults.WorkPieceMass;
			cbxWorkPieceLoadedAtPowerOn.CheckedVarLink = Params.CMAX.Axis[AxisIndex].ApplicationData.WorkPieceLoadedAtPowerOn;
			vpSupplyPressure.ValueVarLink = Params.CMAX.Axis[AxisIndex].ApplicationData.SupplyPressure;
			vpFittingPosition.ValueVarLink = Params.CMAX.Axis[AxisIndex].ApplicationData.FittingPosition;
			valuePanelStopRamp.ValueVarLink = Params.CMAX.Axis[AxisIndex].ApplicationData.StopRamp;

			vpPositionControlSpeed.ValueVarLink = Params.CMAX.Axis[AxisIndex].ApplicationData.Defaults.PositionControl.Velocity;
			vpPositionControlAcceleration.ValueVarLink = Params.CMAX.Axis[AxisIndex].ApplicationData.Defaults.PositionControl.Acceleration;
			vpPositionControlDeceleration.ValueVarLink = Params.CMAX.Axis[AxisIndex].ApplicationData.Defaults.PositionControl.Deceleration;
			vpPositionControlTolerance.ValueVarLink = Params.CMAX.Axis[AxisIndex].ApplicationData.Defaults.PositionControl.Tolerance;

			vpForceControlSpeed.ValueVarLink = Params.CMAX.Axis[AxisIndex].ApplicationData.Defaults.ForceControl.Velocity;
			vpForceControlTolerance.ValueVarLink = Params.CMAX.Axis[AxisIndex].ApplicationData.Defaults.ForceControl.Tolerance;
			vpForceControlForceRamp.ValueVarLink = Params.CMAX.Axis[AxisIndex].ApplicationData.Defaults.ForceControl.ForceRamp;

			// Loads the selectable images into the picture box; OnCylinderTypeChanged later
			// chooses among them by index.
			this.LoadImages(ipbApplicationData, Params.Images.AppMassInfoTypes.FullName);

			//	Ereignisbehandlung anmelden
			Params.CMAX.Axis[AxisIndex].Configuration.Cylinder.Type.ValueChanged += new EventHandler(CylinderTypeChanged);
			// Turning force off disables the force group and resizes the picture through
			// UpdateForceControls.
			Params.CMAX.Axis[AxisIndex].DisableForce.ValueChanged += new EventHandler(DisableForceValueChanged);
			Params.CMAX.Axis[AxisIndex].SystemOfMeasurement.SystemOfUnitsTable.ValueChanged += new EventHandler(SystemOfUnitsTableChanged);
			Params.CMAX.Axis[AxisIndex].ApplicationData.MassInfo.ValueChanged += new EventHandler(MassInfoChanged);
			// Validity changes of both masses also go to MassInfoChanged, because the hint icon is
			// hidden while either mass is invalid.
			Params.CMAX.Axis[AxisIndex].ApplicationData.MassWithoutWorkPiece.ValidChanged += new EventHandler(MassInfoChanged);
			Params.CMAX.Axis[AxisIndex].ApplicationData.Defaults.WorkPieceMass.ValidChanged += new EventHandler(MassInfoChanged);
			// A language switch re-runs OnMassInfoChanged so the hint's translation key is set
			// again.
			ServiceProvider.TransTable.LanguageChanged += new EventHandler(TransTableLanguageChanged);

			// Each parameter panel routes MouseEnter to PnuMouseEnter.
			vpMassWithoutWorkPiece.MouseEnter += new EventHandler(PnuMouseEnter);
			vpWorkPieceMass.MouseEnter += new EventHandler(PnuMouseEnter);
			vpSupplyPressure.MouseEnter += new EventHandler(PnuMouseEnter);
			vpFittingPosition.MouseEnter += new EventHandler(PnuMouseEnter);
			valuePanelStopRamp.MouseEnter += new EventHandler(PnuMouseEnter);
			vpPositionControlSpeed.MouseEnter += new EventHandler(PnuMouseEnter);
			vpPositionControlAcceleration.MouseEnter += new EventHandler(PnuMouseEnter);
			vpPositionControlDeceleration.MouseEnter += new EventHandler(PnuMouseEnter);
			vpPositionControlTolerance.MouseEnter += new EventHandler(PnuMouseEnter);
			vpForceControlSpeed.MouseEnter += new EventHandler(PnuMouseEnter);
			vpForceControlTolerance.MouseEnter += new EventHandler(PnuMouseEnter);
			vpForceControlForceRamp.MouseEnter += new EventHandler(PnuMouseEnter);
			vpForceControlForceRamp.MouseEnter += new EventHandler(PnuMouseEnter);

			#endregion

			// These four calls bring the picture, the mass or moment labels, the hint icon and the
			// force group in line with the values present at init time.
			OnCylinderTypeChanged();
			OnSystemOfUnitsTableChanged();
			OnMassInfoChanged();
			UpdateForceControls();
		}

		/// <summary>
		/// Each subscription made in InitSP is removed here. Removing a freshly created
		/// EventHandler works because delegates are equal when they share target and method. The
		/// base cleanup runs last, mirroring InitSP, where the base runs first.
		/// </summary>
		protected override void CleanupSP()
		{
			//	Ereignisbehandlung abmelden
			Params.CMAX.Axis[AxisIndex].Configuration.Cylinder.Type.ValueChanged -= new EventHandler(CylinderTypeChanged);
			Params.CMAX.Axis[AxisIndex].DisableForce.ValueChanged -= new EventHandler(DisableForceValueChanged);
			Params.CMAX.Axis[AxisIndex].SystemOfMeasurement.SystemOfUnitsTable.ValueChanged -= new EventHandler(SystemOfUnitsTableChanged);
			Params.CMAX.Axis[AxisIndex].ApplicationData.MassInfo.ValueChanged -= new EventHandler(MassInfoChanged);
			Params.CMAX.Axis[AxisIndex].ApplicationData.MassWithoutWorkPiece.ValidChanged -= new EventHandler(MassInfoChanged);
			Params.CMAX.Axis[AxisIndex].ApplicationData.Defaults.WorkPieceMass.ValidChanged -= new EventHandler(MassInfoChanged);
			ServiceProvider.TransTable.LanguageChanged -= new EventHandler(TransTableLanguageChanged);

			vpMassWithoutWorkPiece.MouseEnter -= new EventHandler(PnuMouseEnter);
			vpWorkPieceMass.MouseEnter -= new EventHandler(PnuMouseEnter);
			vpSupplyPressure.MouseEnter -= new EventHandler(PnuMouseEnter);
			vpFittingPosition.MouseEnter -= new EventHandler(PnuMouseEnter);
			valuePanelStopRamp.MouseEnter -= new EventHandler(PnuMouseEnter);
			vpPositionControlSpeed.MouseEnter -= new EventHandler(PnuMouseEnter);
			vpPositionControlAcceleration.MouseEnter -= new EventHandler(PnuMouseEnter);
			vpPositionControlDeceleration.MouseEnter -= new EventHandler(PnuMouseEnter);
			vpPositionControlTolerance.MouseEnter -= new EventHandler(PnuMouseEnter);
			vpForceControlSpeed.MouseEnter -= new EventHandler(PnuMouseEnter);
			vpForceControlTolerance.MouseEnter -= new EventHandler(PnuMouseEnter);
			vpForceControlForceRamp.MouseEnter -= new EventHandler(PnuMouseEnter);
			vpForceControlForceRamp.MouseEnter -= new EventHandler(PnuMouseEnter);

			base.CleanupSP();
		}

		/// <summary>
		/// Resetting asks the host, through a command built for this axis, to reset the page's
		/// data; no arguments are passed.
		/// </summary>
		protected override void ResetPage()
		{
			ServiceProvider.SendCommand(CommandsManager.GetResetPageApplicationDataCommand(AxisIndex), CommandEventArgs.Empty);
		}

		#endregion
		#region Event Handling

		/// <summary>
		/// Only the mass hint is refreshed on a language change.
		/// </summary>
		private void TransTableLanguageChanged(object sender, EventArgs e)
		{
			OnMassInfoChanged();
		}

		private void DisableForceValueChanged(object sender, EventArgs e)
		{
			UpdateForceControls();
		}

		/// <summary>
		/// When force is disabled, the picture is stretched to end at the force group's bottom
		/// edge. With the designer values the height is 214 - 34 + 146 = 326, so its bottom lands
		/// at 360. Otherwise it returns to the saved 173.
		/// </summary>
		private void UpdateForceControls()
		{
			bool off = Params.CMAX.Axis[AxisIndex].DisableForce.Value;
			gbxForceControl.Enabled = !off;

			if (off)
				ipbApplicationData.Height = gbxForceControl.Top - ipbApplicationData.Top + gbxForceControl.Height;
			else
				ipbApplicationData.Height = ipbApplicationDataOrginalHeight;
		}

		private void MassInfoChanged(object sender, EventArgs e)
		{
			OnMassInfoChanged();
		}

		private void CylinderTypeChanged(object sender, EventArgs e)
		{
			OnCylinderTypeChanged();
		}

		private void SystemOfUnitsTableChanged(object sender, EventArgs e)
		{
			OnSystemOfUnitsTableChanged();
		}

		/// <summary>
		/// Wired to the force speed panel's Validated event in InitializeComponent. It warns
		/// through an asynchronous message box when the force velocity is zero. It stays silent
		/// during an upload or download, so transferred values raise no prompts.
		/// </summary>
		private void vpForceControlSpeed_Validated(object sender, EventArgs e)
		{
			if (!Params.Runtime.Mode.UpOrDownloading.Value &&
				Params.CMAX.Axis[AxisIndex].ApplicationData.Defaults.ForceControl.Velocity.Value == 0)
			{
				MessageBoxCommandEventArgs commandArgs =
					new MessageBoxCommandEventArgs(Translations.MessageBoxForceVelocityNullWarning.ID,
					Translations.MessageBoxForceVelocityNullWarningTitle.ID, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				ServiceProvider.SendCommand("ShowMessageBoxAsyncCommand", commandArgs);
			}
		}

		#endregion
		#region Others

		/// <summary>
		/// The icon shows only when both masses are valid and MassInfo is not Green. For example,
		/// if both are valid and MassInfo is Green it is hidden, and if either mass is invalid it
		/// is hidden whatever MassInfo holds. The tooltip key is updated even while the icon is
		/// hidden.
		/// </summary>
		private void OnMassInfoChanged()
		{
			CMAXVarsT.MassInfoEnum massInfoValue = Params.CMAX.Axis[AxisIndex].ApplicationData.MassInfo.Value;
			string massInfoTooltipTranslationKey = CMAXLogic.GetMassInfoToolTipTranslationKey(
				Params.CMAX.Axis[AxisIndex].ApplicationData.MassInfo.Value, Translations);
			bool valuesOk =
				Params.CMAX.Axis[AxisIndex].ApplicationData.MassWithoutWorkPiece.Valid &&
				Params.CMAX.Axis[AxisIndex].ApplicationData.Defaults.WorkPieceMass.Valid;

			infoControl0.Visible = valuesOk && massInfoValue != CMAXVarsT.MassInfoEnum.Green;
			infoControl0.TranslationKey = massInfoTooltipTranslationKey;
		}

		private void OnCylinderTypeChanged()
		{
			// Picture "0" is used for the linear types, "1" for the semi-rotatory types and "2"
			// for the rotatory type, following the case comments; any other type falls back to
			// "0".
			switch (Params.CMAX.Axis[AxisIndex].Configuration.Cylinder.Type.Value)
			{
				case CMAXVarsT.CylinderTypeEnum.KSL:
				case CMAXVarsT.CylinderTypeEnum.DGCI:
				case CMAXVarsT.CylinderTypeEnum.DDLI:
					//Linear drive
					ipbApplicationData.PictureIndex = "0";
					break;
				case CMAXVarsT.CylinderTypeEnum.KS:
				case CMAXVarsT.CylinderTypeEnum.DNCI:
				case CMAXVarsT.CylinderTypeEnum.DDPC:
					//Semi rotatory drive
					ipbApplicationData.PictureIndex = "1";
					break;
				case CMAXVarsT.CylinderTypeEnum.DSMI:
					//Rotatory drive
					ipbApplicationData.PictureIndex = "2";
					break;
				default:
					ipbApplicationData.PictureIndex = "0";
					break;
			}
		}

		/// <summary>
		/// Although it runs on units-table changes, the choice depends only on Cylinder.IsLinear.
		/// Linear cylinders get mass labels and all others get moment labels, overriding the mass
		/// labels InitSP set first.
		/// </summary>
		private void OnSystemOfUnitsTableChanged()
		{
			if (Params.CMAX.Axis[AxisIndex].Configuration.Cylinder.IsLinear.Value)
			{
				vpMassWithoutWorkPiece.LabelTranslationKey = Translations.ApplicationDataMassWithoutWorkPieceValuePanel.ID;
				vpWorkPieceMass.LabelTranslationKey = Translations.ApplicationDataAuxiliaryMassValuePanel.ID;
			}
			else
			{
				vpMassWithoutWorkPiece.LabelTranslationKey = Translations.ApplicationDataMomentWithoutWorkPieceValuePanel.ID;
				vpWorkPieceMass.LabelTranslationKey = Translations.ApplicationDataAuxiliaryMomentValuePanel.ID;
			}
		}
		#endregion

		#endregion

		#region PNU

		/// <summary>
		/// Liefert den Reiter/Seite.
		/// </summary>
		public string PageTranslationKey
		{
			// The same translation ID that CommunicationAdapter uses as the page name.
			get { return Translations.ApplicationDataName.ID; }
		}

		public int ExportNodeIndex
		{
			// A fixed export position of 2 for this page.
			get { return 2; }
		}

		/// <summary>
		/// Gibt die PNU-Werte als Key-Value Collection zurück.
		/// </summary>
		public override PNUItemCollection PNUItems
		{
			get
			{
				// The collection is built on the first read and reused afterwards. Each item pairs
				// a parameter number with a second argument of 1, and the trailing comments name
				// the variable each number maps to. MassInfo is exported although no panel on this
				// page edits it.
				if (pnuItems == null)
				{
					pnuItems = new PNUItemCollection();
					pnuItems.Add(new PNUItem(507, 1)); // Zallevia.CanOpen.SDO.VARS.CMAX.Axis(0).ApplicationData.MassInfo
					pnuItems.Add(new PNUItem(1140, 1));	//Zallevia.CanOpen.SDO.VARS.CMAX.Axis(0).ApplicationData.MassWithoutWorkPiece
					pnuItems.Add(new PNUItem(1141, 1));	//Zallevia.CanOpen.SDO.VARS.CMAX.Axis(0).ApplicationData.WorkPieceLoadedAtPowerOn
					pnuItems.Add(new PNUItem(1142, 1));	//Zallevia.CanOpen.SDO.VARS.CMAX.Axis(0).ApplicationData.SupplyPressure
					pnuItems.Add(new PNUItem(605, 1));	//Zallevia.CanOpen.SDO.VARS.CMAX.Axis(0).ApplicationData.FittingPosition
					pnuItems.Add(new PNUItem(1143, 1));	//Zallevia.CanOpen.SDO.VARS.CMAX.Axis(0).ApplicationData.StopRamp
					pnuItems.Add(new PNUItem(600, 1));	//Zallevia.CanOpen.SDO.VARS.CMAX.Axis(0).ApplicationData.Defaults.PositionControl.Velocity
					pnuItems.Add(new PNUItem(602, 1));	//Zallevia.CanOpen.SDO.VARS.CMAX.Axis(0).ApplicationData.Defaults.PositionControl.Acceleration
					pnuItems.Add(new PNUItem(603, 1));	//Zallevia.CanOpen.SDO.VARS.CMAX.Axis(0).ApplicationData.Defaults.PositionControl.Deceleration
					pnuItems.Add(new PNUItem(606, 1));	//Zallevia.CanOpen.SDO.VARS.CMAX.Axis(0).ApplicationData.Defaults.PositionControl.Tolerance
					pnuItems.Add(new PNUItem(601, 1));	//Zallevia.CanOpen.SDO.VARS.CMAX.Axis(0).ApplicationData.Defaults.ForceControl.Velocity
					pnuItems.Add(new PNUItem(607, 1));	//Zallevia.CanOpen.SDO.VARS.CMAX.Axis(0).ApplicationData.Defaults.ForceControl.Tolerance
					pnuItems.Add(new PNUItem(608, 1));	//Zallevia.CanOpen.SDO.VARS.CMAX.Axis(0).ApplicationData.Defaults.ForceControl.ForceRamp
				}

				return pnuItems;
			}
		}

		#endregion

		#region Components Designer generated code

		/// <summary>
		/// Wird beim Zerstören der Seite aufgerufen.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Designer-created components are released only on an explicit dispose; the base
			// dispose always runs.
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
		/// Wird von den Steuerelementen intern oder aber von der Basisklasse aufgerufen.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ApplicationDataPage));
			this.PC_AxisTypes = new Zallevia.EditorSDK.Forms.PictureList();
			this.gbxForceControl = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
			this.vpForceControlForceRamp = new Zallevia.EditorSDK.Forms.ValuePanel();
			this.vpForceControlTolerance = new Zallevia.EditorSDK.Forms.ValuePanel();
			this.vpForceControlSpeed = new Zallevia.EditorSDK.Forms.ValuePanel();
			this.gbxPositionControl = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
			this.valuePanelStopRamp = new Zallevia.EditorSDK.Forms.ValuePanel();
			this.vpPositionControlTolerance = new Zallevia.EditorSDK.Forms.ValuePanel();
			this.vpPositionControlDeceleration = new Zallevia.EditorSDK.Forms.ValuePanel();
			this.vpPositionControlAcceleration = new Zallevia.EditorSDK.Forms.ValuePanel();
			this.vpPositionControlSpeed = new Zallevia.EditorSDK.Forms.ValuePanel();
			this.gbxBaseData = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
			this.infoControl0 = new Zallevia.TORNETOR.PlugInImplementation.CMAX.Controls.InfoControl();
			this.vpWorkPieceMass = new Zallevia.EditorSDK.Forms.ValuePanel();
			this.vpFittingPosition = new Zallevia.EditorSDK.Forms.ValuePanel();
			this.vpMassWithoutWorkPiece = new Zallevia.EditorSDK.Forms.ValuePanel();
			this.vpSupplyPressure = new Zallevia.EditorSDK.Forms.ValuePanel();
			this.cbxWorkPieceLoadedAtPowerOn = new Zallevia.EditorSDK.Forms.CheckBox();
			this.ipbApplicationData = new Zallevia.EditorSDK.Forms.IndexedPictureBoxEx(this.components);
			this.indexedPictureEx1 = new Zallevia.EditorSDK.Forms.IndexedPictureEx();
			this.gbxForceControl.SuspendLayout();
			this.gbxPositionControl.SuspendLayout();
			this.gbxBaseData.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ipbApplicationData)).BeginInit();
			this.SuspendLayout();
			// 
			// PC_AxisTypes
			// 
			this.PC_AxisTypes.PictureNamespace = "Zallevia.TORNETOR.PlugInBase.EmbeddedResources.";
			this.PC_AxisTypes.Pictures.Add(((System.Drawing.Image)(resources.GetObject("PC_AxisTypes.Pictures"))));
			this.PC_AxisTypes.Pictures.Add(((System.Drawing.Image)(resources.GetObject("PC_AxisTypes.Pictures1"))));
			this.PC_AxisTypes.Pictures.Add(((System.Drawing.Image)(resources.GetObject("PC_AxisTypes.Pictures2"))));
			this.PC_AxisTypes.Pictures.Add(((System.Drawing.Image)(resources.GetObject("PC_AxisTypes.Pictures3"))));
			this.PC_AxisTypes.Pictures.Add(((System.Drawing.Image)(resources.GetObject("PC_AxisTypes.Pictures4"))));
			this.PC_AxisTypes.Pictures.Add(((System.Drawing.Image)(resources.GetObject("PC_AxisTypes.Pictures5"))));
			this.PC_AxisTypes.Pictures.Add(((System.Drawing.Image)(resources.GetObject("PC_AxisTypes.Pictures6"))));
			this.PC_AxisTypes.Pictures.Add(((System.Drawing.Image)(resources.GetObject("PC_AxisTypes.Pictures7"))));
			// 
			// gbxForceControl
			// 
			this.gbxForceControl.ComponentsEnabled = true;
			this.gbxForceControl.Controls.Add(this.vpForceControlForceRamp);
			this.gbxForceControl.Controls.Add(this.vpForceControlTolerance);
			this.gbxForceControl.Controls.Add(this.vpForceControlSpeed);
			this.gbxForceControl.Location = new System.Drawing.Point(336, 214);
			this.gbxForceControl.Name = "gbxForceControl";
			this.gbxForceControl.Size = new System.Drawing.Size(320, 146);
			this.gbxForceControl.TabIndex = 3;
			this.gbxForceControl.TabStop = false;
			this.gbxForceControl.TranslationKey = "";
			// 
			// vpForceControlForceRamp
			// 
			this.vpForceControlForceRamp.Command = null;
			this.vpForceControlForceRamp.DisplayFormat.FormatString = "CD2";
			this.vpForceControlForceRamp.DisplayFormat.ReadOnly = false;
			this.vpForceControlForceRamp.EditFormat.FormatString = "CD2";
			this.vpForceControlForceRamp.EditFormat.ReadOnly = false;
			this.vpForceControlForceRamp.LabelText = "Force ramp:";
			this.vpForceControlForceRamp.LabelWidth = 174;
			this.vpForceControlForceRamp.LinkedVar = null;
			this.vpForceControlForceRamp.Location = new System.Drawing.Point(8, 41);
			this.vpForceControlForceRamp.MaxValue = 0;
			this.vpForceControlForceRamp.MinValue = 0;
			this.vpForceControlForceRamp.Name = "vpForceControlForceRamp";
			this.vpForceControlForceRamp.Size = new System.Drawing.Size(304, 24);
			this.vpForceControlForceRamp.TabIndex = 2;
			this.vpForceControlForceRamp.Tag = "";
			this.vpForceControlForceRamp.UnitWidth = 60;
			this.vpForceControlForceRamp.ValueText = "";
			// 
			// vpForceControlTolerance
			// 
			this.vpForceControlTolerance.Command = null;
			this.vpForceControlTolerance.DisplayFormat.FormatString = "CD0";
			this.vpForceControlTolerance.DisplayFormat.ReadOnly = false;
			this.vpForceControlTolerance.EditFormat.FormatString = "CD0";
			this.vpForceControlTolerance.EditFormat.ReadOnly = false;
			this.vpForceControlTolerance.LabelText = "Tolerance:";
			this.vpForceControlTolerance.LabelWidth = 174;
			this.vpForceControlTolerance.LinkedVar = null;
			this.vpForceControlTolerance.Location = new System.Drawing.Point(8, 91);
			this.vpForceControlTolerance.MaxValue = 0;
			this.vpForceControlTolerance.MinValue = 0;
			this.vpForceControlTolerance.Name = "vpForceControlTolerance";
			this.vpForceControlTolerance.Size = new System.Drawing.Size(304, 24);
			this.vpForceControlTolerance.TabIndex = 3;
			this.vpForceControlTolerance.UnitWidth = 60;
			this.vpForceControlTolerance.ValueText = "";
			// 
			// vpForceControlSpeed
			// 
			this.vpForceControlSpeed.Command = null;
			this.vpForceControlSpeed.DisplayFormat.FormatString = "CD2";
			this.vpForceControlSpeed.DisplayFormat.ReadOnly = false;
			this.vpForceControlSpeed.EditFormat.FormatString = "CD2";
			this.vpForceControlSpeed.EditFormat.ReadOnly = false;
			this.vpForceControlSpeed.LabelText = "Speed:";
			this.vpForceControlSpeed.LabelWidth = 174;
			this.vpForceControlSpeed.LinkedVar = null;
			this.vpForceControlSpeed.Location = new System.Drawing.Point(8, 16);
			this.vpForceControlSpeed.MaxValue = 0;
			this.vpForceControlSpeed.MinValue = 0;
			this.vpForceControlSpeed.Name = "vpForceControlSpeed";
			this.vpForceControlSpeed.Size = new System.Drawing.Size(304, 24);
			this.vpForceControlSpeed.TabIndex = 0;
			this.vpForceControlSpeed.Tag = "";
			this.vpForceControlSpeed.UnitWidth = 60;
			this.vpForceControlSpeed.ValueText = "";
			this.vpForceControlSpeed.Validated += new System.EventHandler(this.vpForceControlSpeed_Validated);
			// 
			// gbxPositionControl
			// 
			this.gbxPositionControl.ComponentsEnabled = true;
			this.gbxPositionControl.Controls.Add(this.valuePanelStopRamp);
			this.gbxPositionControl.Controls.Add(this.vpPositionControlTolerance);
			this.gbxPositionControl.Controls.Add(this.vpPositionControlDeceleration);
			this.gbxPositionControl.Controls.Add(this.vpPositionControlAcceleration);
			this.gbxPositionControl.Controls.Add(this.vpPositionControlSpeed);
			this.gbxPositionControl.Location = new System.Drawing.Point(8, 214);
			this.gbxPositionControl.Name = "gbxPositionControl";
			this.gbxPositionControl.Size = new System.Drawing.Size(320, 146);
			this.gbxPositionControl.TabIndex = 2;
			this.gbxPositionControl.TabStop = false;
			this.gbxPositionControl.TranslationKey = "";
			// 
			// valuePanelStopRamp
			// 
			this.valuePanelStopRamp.Command = null;
			this.valuePanelStopRamp.DisplayFormat.FormatString = "CD2";
			this.valuePanelStopRamp.DisplayFormat.ReadOnly = false;
			this.valuePanelStopRamp.EditFormat.FormatString = "CD2";
			this.valuePanelStopRamp.EditFormat.ReadOnly = false;
			this.valuePanelStopRamp.LabelText = "Stop ramp:";
			this.valuePanelStopRamp.LabelWidth = 174;
			this.valuePanelStopRamp.LinkedVar = null;
			this.valuePanelStopRamp.Location = new System.Drawing.Point(8, 116);
			this.valuePanelStopRamp.MaxValue = 0;
			this.valuePanelStopRamp.MinValue = 0;
			this.valuePanelStopRamp.Name = "valuePanelStopRamp";
			this.valuePanelStopRamp.Size = new System.Drawing.Size(304, 24);
			this.valuePanelStopRamp.TabIndex = 6;
			this.valuePanelStopRamp.Tag = "";
			this.valuePanelStopRamp.UnitWidth = 60;
			this.valuePanelStopRamp.ValueText = "";
			// 
			// vpPositionControlTolerance
			// 
			this.vpPositionControlTolerance.Command = null;
			this.vpPositionControlTolerance.DisplayFormat.FormatString = "CD0";
			this.vpPositionControlTolerance.DisplayFormat.ReadOnly = false;
			this.vpPositionControlTolerance.EditFormat.FormatString = "CD0";
			this.vpPositionControlTolerance.EditFormat.ReadOnly = false;
			this.vpPositionControlTolerance.LabelText = "Tolerance:";
			this.vpPositionControlTolerance.LabelWidth = 174;
			this.vpPositionControlTolerance.LinkedVar = null;
			this.vpPositionControlTolerance.Location = new System.Drawing.Point(8, 91);
			this.vpPositionControlTolerance.MaxValue = 0;
			this.vpPositionControlTolerance.MinValue = 0;
			this.vpPositionControlTolerance.Name = "vpPositionControlTolerance";
			this.vpPositionControlTolerance.Size = new System.Drawing.Size(304, 24);
			this.vpPositionControlTolerance.TabIndex = 3;
			this.vpPositionControlTolerance.UnitWidth = 60;
			this.vpPositionControlTolerance.ValueText = "";
			// 
			// vpPositionControlDeceleration
			// 
			this.vpPositionControlDeceleration.Command = null;
			this.vpPositionControlDeceleration.DisplayFormat.FormatString = "CD2";
			this.vpPositionControlDeceleration.DisplayFormat.ReadOnly = false;
			this.vpPositionControlDeceleration.EditFormat.FormatString = "CD2";
			this.vpPositionControlDeceleration.EditFormat.ReadOnly = false;
			this.vpPositionControlDeceleration.LabelText = "Deceleration:";
			this.vpPositionControlDeceleration.LabelWidth = 174;
			this.vpPositionControlDeceleration.LinkedVar = null;
			this.vpPositionControlDeceleration.Location = new System.Drawing.Point(8, 66);
			this.vpPositionControlDeceleration.MaxValue = 0;
			this.vpPositionControlDeceleration.MinValue = 0;
			this.vpPositionControlDeceleration.Name = "vpPositionControlDeceleration";
			this.vpPositionControlDeceleration.Size = new System.Drawing.Size(304, 24);
			this.vpPositionControlDeceleration.TabIndex = 2;
			this.vpPositionControlDeceleration.Tag = "";
			this.vpPositionControlDeceleration.UnitWidth = 60;
			this.vpPositionControlDeceleration.ValueText = "";
			// 
			// vpPositionControlAcceleration
			// 
			this.vpPositionControlAcceleration.Command = null;
			this.vpPositionControlAcceleration.DisplayFormat.FormatString = "CD2";
			this.vpPositionControlAcceleration.DisplayFormat.ReadOnly = false;
			this.vpPositionControlAcceleration.EditFormat.FormatString = "CD2";
			this.vpPositionControlAcceleration.EditFormat.ReadOnly = false;
			this.vpPositionControlAcceleration.LabelText = "Acceleration:";
			this.vpPositionControlAcceleration.LabelWidth = 174;
			this.vpPositionControlAcceleration.LinkedVar = null;
			this.vpPositionControlAcceleration.Location = new System.Drawing.Point(8, 41);
			this.vpPositionControlAcceleration.MaxValue = 0;
			this.vpPositionControlAcceleration.MinValue = 0;
			this.vpPositionControlAcceleration.Name = "vpPositionControlAcceleration";
			this.vpPositionControlAcceleration.Size = new System.Drawing.Size(304, 24);
			this.vpPositionControlAcceleration.TabIndex = 1;
			this.vpPositionControlAcceleration.Tag = "";
			this.vpPositionControlAcceleration.UnitWidth = 60;
			this.vpPositionControlAcceleration.ValueText = "";
			// 
			// vpPositionControlSpeed
			// 
			this.vpPositionControlSpeed.Command = null;
			this.vpPositionControlSpeed.DisplayFormat.FormatString = "CD2";
			this.vpPositionControlSpeed.DisplayFormat.ReadOnly = false;
			this.vpPositionControlSpeed.EditFormat.FormatString = "CD2";
			this.vpPositionControlSpeed.EditFormat.ReadOnly = false;
			this.vpPositionControlSpeed.LabelText = "Speed:";
			this.vpPositionControlSpeed.LabelWidth = 174;
			this.vpPositionControlSpeed.LinkedVar = null;
			this.vpPositionControlSpeed.Location = new System.Drawing.Point(8, 16);
			this.vpPositionControlSpeed.MaxValue = 0;
			this.vpPositionControlSpeed.MinValue = 0;
			this.vpPositionControlSpeed.Name = "vpPositionControlSpeed";
			this.vpPositionControlSpeed.Size = new System.Drawing.Size(304, 24);
			this.vpPositionControlSpeed.TabIndex = 0;
			this.vpPositionControlSpeed.Tag = "";
			this.vpPositionControlSpeed.UnitWidth = 60;
			this.vpPositionControlSpeed.ValueText = "";
			// 
			// gbxBaseData
			// 
			this.gbxBaseData.ComponentsEnabled = true;
			this.gbxBaseData.Controls.Add(this.infoControl0);
			this.gbxBaseData.Controls.Add(this.vpWorkPieceMass);
			this.gbxBaseData.Controls.Add(this.vpFittingPosition);
			this.gbxBaseData.Controls.Add(this.vpMassWithoutWorkPiece);
			this.gbxBaseData.Controls.Add(this.vpSupplyPressure);
			this.gbxBaseData.Controls.Add(this.cbxWorkPieceLoadedAtPowerOn);
			this.gbxBaseData.Location = new System.Drawing.Point(8, 28);
			this.gbxBaseData.Name = "gbxBaseData";
			this.gbxBaseData.Size = new System.Drawing.Size(320, 180);
			this.gbxBaseData.TabIndex = 0;
			this.gbxBaseData.TabStop = false;
			this.gbxBaseData.TranslationKey = "";
			// 
			// infoControl0
			// 
			this.infoControl0.AutoSize = true;
			this.infoControl0.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("infoControl0.BackgroundImage")));
			this.infoControl0.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.infoControl0.Command = null;
			this.infoControl0.Cursor = System.Windows.Forms.Cursors.Hand;
			this.infoControl0.LinkedVar = null;
			this.infoControl0.Location = new System.Drawing.Point(296, 30);
			this.infoControl0.Name = "infoControl0";
			this.infoControl0.Size = new System.Drawing.Size(16, 16);
			this.infoControl0.TabIndex = 7;
			this.infoControl0.TranslationKey = null;
			// 
			// vpWorkPieceMass
			// 
			this.vpWorkPieceMass.Command = null;
			this.vpWorkPieceMass.DisplayFormat.FormatString = "CF1";
			this.vpWorkPieceMass.DisplayFormat.ReadOnly = false;
			this.vpWorkPieceMass.EditFormat.FormatString = "CF1";
			this.vpWorkPieceMass.EditFormat.ReadOnly = false;
			this.vpWorkPieceMass.LabelText = "Work piece mass:";
			this.vpWorkPieceMass.LabelWidth = 174;
			this.vpWorkPieceMass.LinkedVar = null;
			this.vpWorkPieceMass.Location = new System.Drawing.Point(8, 41);
			this.vpWorkPieceMass.MaxValue = 0;
			this.vpWorkPieceMass.MinValue = 0;
			this.vpWorkPieceMass.Name = "vpWorkPieceMass";
			this.vpWorkPieceMass.Size = new System.Drawing.Size(304, 24);
			this.vpWorkPieceMass.TabIndex = 1;
			this.vpWorkPieceMass.UnitWidth = 60;
			this.vpWorkPieceMass.ValueText = "";
			// 
			// vpFittingPosition
			// 
			this.vpFittingPosition.Command = null;
			this.vpFittingPosition.DisplayFormat.FormatString = "CD2";
			this.vpFittingPosition.DisplayFormat.ReadOnly = false;
			this.vpFittingPosition.EditFormat.FormatString = "CD2";
			this.vpFittingPosition.EditFormat.ReadOnly = false;
			this.vpFittingPosition.LabelText = "Fitting position:";
			this.vpFittingPosition.LabelWidth = 174;
			this.vpFittingPosition.LinkedVar = null;
			this.vpFittingPosition.Location = new System.Drawing.Point(8, 116);
			this.vpFittingPosition.MaxValue = 0;
			this.vpFittingPosition.MinValue = 0;
			this.vpFittingPosition.Name = "vpFittingPosition";
			this.vpFittingPosition.Size = new System.Drawing.Size(304, 24);
			this.vpFittingPosition.TabIndex = 4;
			this.vpFittingPosition.Tag = "";
			this.vpFittingPosition.UnitWidth = 60;
			this.vpFittingPosition.ValueText = "";
			// 
			// vpMassWithoutWorkPiece
			// 
			this.vpMassWithoutWorkPiece.Command = null;
			this.vpMassWithoutWorkPiece.DisplayFormat.FormatString = "CF1";
			this.vpMassWithoutWorkPiece.DisplayFormat.ReadOnly = false;
			this.vpMassWithoutWorkPiece.EditFormat.FormatString = "CF1";
			this.vpMassWithoutWorkPiece.EditFormat.ReadOnly = false;
			this.vpMassWithoutWorkPiece.LabelText = "Mass without work piece:";
			this.vpMassWithoutWorkPiece.LabelWidth = 174;
			this.vpMassWithoutWorkPiece.LinkedVar = null;
			this.vpMassWithoutWorkPiece.Location = new System.Drawing.Point(8, 16);
			this.vpMassWithoutWorkPiece.MaxValue = 0;
			this.vpMassWithoutWorkPiece.MinValue = 0;
			this.vpMassWithoutWorkPiece.Name = "vpMassWithoutWorkPiece";
			this.vpMassWithoutWorkPiece.Size = new System.Drawing.Size(304, 24);
			this.vpMassWithoutWorkPiece.TabIndex = 0;
			this.vpMassWithoutWorkPiece.UnitWidth = 60;
			this.vpMassWithoutWorkPiece.ValueText = "5,0";
			// 
			// vpSupplyPressure
			// 
			this.vpSupplyPressure.Command = null;
			this.vpSupplyPressure.DisplayFormat.FormatString = "CD2";
			this.vpSupplyPressure.DisplayFormat.ReadOnly = false;
			this.vpSupplyPressure.EditFormat.FormatString = "CD2";
			this.vpSupplyPressure.EditFormat.ReadOnly = false;
			this.vpSupplyPressure.LabelText = "Supply pressure:";
			this.vpSupplyPressure.LabelWidth = 174;
			this.vpSupplyPressure.LinkedVar = null;
			this.vpSupplyPressure.Location = new System.Drawing.Point(8, 91);
			this.vpSupplyPressure.MaxValue = 0;
			this.vpSupplyPressure.MinValue = 0;
			this.vpSupplyPressure.Name = "vpSupplyPressure";
			this.vpSupplyPressure.Size = new System.Drawing.Size(304, 24);
			this.vpSupplyPressure.TabIndex = 3;
			this.vpSupplyPressure.Tag = "";
			this.vpSupplyPressure.UnitWidth = 60;
			this.vpSupplyPressure.ValueText = "";
			// 
			// cbxWorkPieceLoadedAtPowerOn
			// 
			this.cbxWorkPieceLoadedAtPowerOn.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.cbxWorkPieceLoadedAtPowerOn.CheckedVarLink = null;
			this.cbxWorkPieceLoadedAtPowerOn.Location = new System.Drawing.Point(8, 66);
			this.cbxWorkPieceLoadedAtPowerOn.Name = "cbxWorkPieceLoadedAtPowerOn";
			this.cbxWorkPieceLoadedAtPowerOn.Size = new System.Drawing.Size(242, 24);
			this.cbxWorkPieceLoadedAtPowerOn.TabIndex = 2;
			this.cbxWorkPieceLoadedAtPowerOn.Text = "Workpiece loaded at power on";
			this.cbxWorkPieceLoadedAtPowerOn.TranslationKey = "WithWorkPiece";
			// 
			// ipbApplicationData
			// 
			this.ipbApplicationData.BackColor = System.Drawing.Color.White;
			this.ipbApplicationData.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.ipbApplicationData.Image = ((System.Drawing.Image)(resources.GetObject("ipbApplicationData.Image")));
			this.ipbApplicationData.Location = new System.Drawing.Point(336, 34);
			this.ipbApplicationData.Name = "ipbApplicationData";
			this.ipbApplicationData.PictureIndex = "";
			this.ipbApplicationData.Pictures = new Zallevia.EditorSDK.Forms.IndexedPictureEx[] {
        this.indexedPictureEx1};
			this.ipbApplicationData.Size = new System.Drawing.Size(320, 173);
			this.ipbApplicationData.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.ipbApplicationData.TabIndex = 49;
			this.ipbApplicationData.TabStop = false;
			// 
			// indexedPictureEx1
			// 
			this.indexedPictureEx1.PictureImage = ((System.Drawing.Image)(resources.GetObject("indexedPictureEx1.PictureImage")));
			this.indexedPictureEx1.Value = "";
			// 
			// ApplicationDataPage
			// 
			this.Controls.Add(this.ipbApplicationData);
			this.Controls.Add(this.gbxForceControl);
			this.Controls.Add(this.gbxPositionControl);
			this.Controls.Add(this.gbxBaseData);
			this.HelpInfo.Bookmark = "";
			this.HelpInfo.Events.GotFocusEvent = false;
			this.HelpInfo.Events.MouseDownEvent = true;
			this.HelpInfo.HelpFile = null;
			this.Name = "ApplicationDataPage";
			this.Size = new System.Drawing.Size(1251, 484);
			this.Controls.SetChildIndex(this.gbxBaseData, 0);
			this.Controls.SetChildIndex(this.gbxPositionControl, 0);
			this.Controls.SetChildIndex(this.gbxForceControl, 0);
			this.Controls.SetChildIndex(this.ipbApplicationData, 0);
			this.gbxForceControl.ResumeLayout(false);
			this.gbxPositionControl.ResumeLayout(false);
			this.gbxBaseData.ResumeLayout(false);
			this.gbxBaseData.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.ipbApplicationData)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
