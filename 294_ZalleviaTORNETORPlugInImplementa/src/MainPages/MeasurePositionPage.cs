/*
 * Shows and edits one axis's measurement position values: working stroke, axis zero point offset,
 * project zero point, the lower and upper software end positions, usable stroke and the right/left
 * additional slide distances, each panel bound to a variable under
 * Params.CMAX.Axis[AxisIndex].MeasureData.Position. InitSP binds the panels and subscribes to
 * parameter change events, whose handlers recompute which panels are editable or visible, and
 * CleanupSP removes those subscriptions again. Focusing a teachable panel sets the shared
 * Params.Runtime.TeachMode, whose change event highlights that panel, and leaving the page resets
 * the mode to None. CommunicationAdapter builds the upload/download synchronisation set from the
 * current panel state, and PNUItems lists the parameters for export.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Forms;
using Zallevia.TORNETOR.PlugInImplementation.CMAX;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Controls;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Manager;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes.PNU;
using Zallevia.TORNETOR.PlugInBase.Drives.Communication;
using Zallevia.TORNETOR.PlugInBase.Communication.CIProtocol;
using Zallevia.Common.Translation;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.MainPages
{
	/// <summary>
	/// Summary description for MeasurePositionPage.
	/// </summary>
	public class MeasurePositionPage : AxisMainPage, IPNUExportable
	{
		private Zallevia.EditorSDK.Forms.GroupBox gbxMeasure;
		private System.ComponentModel.IContainer components = null;
		private ValuePanel vpUpperSoftwareEndPosition;
		private ValuePanel vpProjectZeroPoint;
		private ValuePanel vpOffsetAxisZeroPoint;
		private ValuePanel vpWorkingStroke;
		private ValuePanel vpUsableStroke;
		private ValuePanel vpLowerSoftwareEndPosition;
		/// <summary>
		/// Its picture follows the cylinder's MeasurePictureIndex variable, wired up in InitSP.
		/// </summary>
		private IndexedPictureBoxEx ipbMeasure;
		/// <summary>
		/// Like vpDistanceKR, shown only for a DGCI cylinder whose matching additional slide is
		/// configured; see UpdateAdditionalSlideDistance.
		/// </summary>
		private ValuePanel vpDistanceKL;
		private ValuePanel vpDistanceKR;
		/// <summary>
		/// infoControl1 goes with the right slide (KR) and infoControl2 with the left (KL); each is
		/// shown only when its distance panel is visible, firmware compatibility checking is on and
		/// the device lacks DGCIOptions support.
		/// </summary>
		private Zallevia.TORNETOR.PlugInImplementation.CMAX.Controls.InfoControl infoControl2;
		private Zallevia.TORNETOR.PlugInImplementation.CMAX.Controls.InfoControl infoControl1;
		/// <summary>
		/// The label's visibility is copied from its distance panel, so both appear and disappear
		/// together.
		/// </summary>
		private Zallevia.EditorSDK.Forms.Label lbDistanceKL;
		private Zallevia.EditorSDK.Forms.Label lbDistanceKR;

		public MeasurePositionPage()
		{	
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
	
			// declarate a context menu for this page
			this.ContextMenu = this.MainContextMenu;

			//help context
			this.HelpInfo.HelpFile = "MeasurePage";
			// These assignments must follow InitializeComponent, which resets the page's HelpFile
			// to null and Bookmark to an empty string.
			this.HelpInfo.Bookmark = "MeasurePositionPage";
			this.vpWorkingStroke.HelpInfo.Bookmark = "MeasurePageWorkingStroke";
			this.vpOffsetAxisZeroPoint.HelpInfo.Bookmark = "MeasurePageOffsetAxisZeroPoint";
			this.vpProjectZeroPoint.HelpInfo.Bookmark = "MeasurePageProjectZeroPoint";
			this.vpUpperSoftwareEndPosition.HelpInfo.Bookmark = "MeasurePageUpperSoftwareEndPosition";
			this.vpLowerSoftwareEndPosition.HelpInfo.Bookmark = "MeasurePageLowerSoftwareEndPosition";
			this.vpUsableStroke.HelpInfo.Bookmark = "MeasurePageUsableStroke";
			this.vpDistanceKR.HelpInfo.Bookmark = "MeasurePageAdditionalSlideOnRight";
			this.vpDistanceKL.HelpInfo.Bookmark = "MeasurePageAdditionalSlideOnLeft";
		}

		#region protected methods
		/// <summary>
		/// A new adapter is built on every read, so it reflects the panel visibility at that
		/// moment.
		/// </summary>
		public override CommunicationAdapter CommunicationAdapter
		{
			get
			{
				//all units separately (without XML definition)
				ArrayList syncunits = new ArrayList();
				// The four position panels are always synchronised, and the two stroke panels
				// never are. For example, a DGCI axis with only a right slide, on a device with
				// DGCIOptions, gives five units.
				syncunits.Add(new SynchronisationUnit(vpOffsetAxisZeroPoint));
				syncunits.Add(new SynchronisationUnit(vpProjectZeroPoint));
				syncunits.Add(new SynchronisationUnit(vpUpperSoftwareEndPosition));
				syncunits.Add(new SynchronisationUnit(vpLowerSoftwareEndPosition));
				
				// Slide distances are synchronised only if the device supports DGCI options and
				// UpdateAdditionalSlideDistance has made the panel visible. Without DGCIOptions
				// they are left out even while shown with the info icon.
				if (Params.Runtime.DeviceSupports.DGCIOptions.Value)
				{
					//show only values for existing devices
					if (vpDistanceKR.Visible) syncunits.Add(new SynchronisationUnit(vpDistanceKR));
					if (vpDistanceKL.Visible) syncunits.Add(new SynchronisationUnit(vpDistanceKL));
				}

				// UploadMethod and DownloadMethod come from the base page, and the translation IDs
				// name the measure group and this tab.
				return new TabPageCommunicationAdapter(
					Translations.MeasureName.ID,
					Translations.MeasurePositionControlTabPage.ID,
					new string[] {UploadMethod}, new string[] {DownloadMethod}, (SynchronisationUnit[])syncunits.ToArray(typeof(SynchronisationUnit)), true, false);
			}
		}

		/// <summary>
		/// The Position variable group is checked first, so base.IsValid is not evaluated when that
		/// group is already invalid.
		/// </summary>
		public override bool IsValid()
		{
			return Params.CMAX.Axis[AxisIndex].MeasureData.Position.GetVar().Valid && base.IsValid();
		}

		/// <summary>
		/// Runs in a fixed order: base setup, then labels, units, images and variable bindings,
		/// then event subscriptions, and last the two update calls. That final step puts
		/// editability and visibility in line with the current parameters before any change event
		/// arrives.
		/// </summary>
		protected override void InitSP()
		{
			base.InitSP();
			this.vpWorkingStroke.LabelTranslationKey = Translations.MeasureWorkingStrokeValuePanel.ID;
			this.vpOffsetAxisZeroPoint.LabelTranslationKey = Translations.MeasureOffsetAxisZeroPointValuePanel.ID;
			this.vpProjectZeroPoint.LabelTranslationKey = Translations.MeasureProjectZeroPointValuePanel.ID;
			this.vpUpperSoftwareEndPosition.LabelTranslationKey = Translations.MeasureUpperSoftwareEndPositionValuePanel.ID;
			this.vpLowerSoftwareEndPosition.LabelTranslationKey = Translations.MeasureLowerSoftwareEndPositionValuePanel.ID;
			this.vpUsableStroke.LabelTranslationKey = Translations.MeasureUsableStrokeValuePanel.ID;
			this.vpDistanceKR.LabelTranslationKey = Translations.MeasureDistanceKRValuePanel.ID;
			this.vpDistanceKL.LabelTranslationKey = Translations.MeasureDistanceKLValuePanel.ID;
			this.lbDistanceKR.TranslationKey = Translations.MeasureDistanceKRValuePanel.ID;
			this.lbDistanceKL.TranslationKey = Translations.MeasureDistanceKLValuePanel.ID;
			this.infoControl1.TranslationKey = Translations.NotSupportedByFirmwareVersion.ID;
			this.infoControl2.TranslationKey = Translations.NotSupportedByFirmwareVersion.ID;

			// All eight panels use the same position unit type for this axis.
			this.vpWorkingStroke.UnitType = UnitTypeManager.GetPositionUnitType(AxisIndex);
			this.vpOffsetAxisZeroPoint.UnitType = UnitTypeManager.GetPositionUnitType(AxisIndex);
			this.vpProjectZeroPoint.UnitType = UnitTypeManager.GetPositionUnitType(AxisIndex);
			this.vpUpperSoftwareEndPosition.UnitType = UnitTypeManager.GetPositionUnitType(AxisIndex);
			this.vpLowerSoftwareEndPosition.UnitType = UnitTypeManager.GetPositionUnitType(AxisIndex);
			this.vpUsableStroke.UnitType = UnitTypeManager.GetPositionUnitType(AxisIndex);
			this.vpDistanceKR.UnitType = UnitTypeManager.GetPositionUnitType(AxisIndex);
			this.vpDistanceKL.UnitType = UnitTypeManager.GetPositionUnitType(AxisIndex);

			// Description images are embedded resources numbered 1 to 8 in panel order.
			// GetManifestResourceStream returns null for a missing name, so Image.FromStream would
			// throw here if a resource were renamed.
			this.vpWorkingStroke.SetDescriptionLabelImage(Image.FromStream(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("Zallevia.TORNETOR.PlugInImplementation.CMAX.EmbeddedResources.1.jpg")), ContentAlignment.MiddleRight);
			this.vpOffsetAxisZeroPoint.SetDescriptionLabelImage(Image.FromStream(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("Zallevia.TORNETOR.PlugInImplementation.CMAX.EmbeddedResources.2.jpg")), ContentAlignment.MiddleRight);
			this.vpProjectZeroPoint.SetDescriptionLabelImage(Image.FromStream(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("Zallevia.TORNETOR.PlugInImplementation.CMAX.EmbeddedResources.3.jpg")), ContentAlignment.MiddleRight);
			this.vpUpperSoftwareEndPosition.SetDescriptionLabelImage(Image.FromStream(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("Zallevia.TORNETOR.PlugInImplementation.CMAX.EmbeddedResources.4.jpg")), ContentAlignment.MiddleRight);
			this.vpLowerSoftwareEndPosition.SetDescriptionLabelImage(Image.FromStream(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("Zallevia.TORNETOR.PlugInImplementation.CMAX.EmbeddedResources.5.jpg")), ContentAlignment.MiddleRight);
			this.vpUsableStroke.SetDescriptionLabelImage(Image.FromStream(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("Zallevia.TORNETOR.PlugInImplementation.CMAX.EmbeddedResources.6.jpg")), ContentAlignment.MiddleRight);
			this.vpDistanceKR.SetDescriptionLabelImage(Image.FromStream(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("Zallevia.TORNETOR.PlugInImplementation.CMAX.EmbeddedResources.7.jpg")), ContentAlignment.MiddleRight);
			this.vpDistanceKL.SetDescriptionLabelImage(Image.FromStream(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("Zallevia.TORNETOR.PlugInImplementation.CMAX.EmbeddedResources.8.jpg")), ContentAlignment.MiddleRight);

			// The upper end position panel binds to SoftwareLimitPositive and the lower one to
			// SoftwareLimitNegative.
			this.vpWorkingStroke.ValueVarLink = Params.CMAX.Axis[AxisIndex].MeasureData.Position.WorkingStroke;
			this.vpOffsetAxisZeroPoint.ValueVarLink = Params.CMAX.Axis[AxisIndex].MeasureData.Position.OffsetAxisZeroPoint;
			this.vpProjectZeroPoint.ValueVarLink = Params.CMAX.Axis[AxisIndex].MeasureData.Position.ProjectZeroPoint;
			this.vpUpperSoftwareEndPosition.ValueVarLink = Params.CMAX.Axis[AxisIndex].MeasureData.Position.SoftwareLimitPositive;
			this.vpLowerSoftwareEndPosition.ValueVarLink = Params.CMAX.Axis[AxisIndex].MeasureData.Position.SoftwareLimitNegative;
			this.vpUsableStroke.ValueVarLink = Params.CMAX.Axis[AxisIndex].MeasureData.Position.UsableStroke;
			this.vpDistanceKR.ValueVarLink = Params.CMAX.Axis[AxisIndex].MeasureData.Position.DistanceKR;
			this.vpDistanceKL.ValueVarLink = Params.CMAX.Axis[AxisIndex].MeasureData.Position.DistanceKL;

			// The picture box receives the variable's full name rather than the variable itself,
			// and its images come from the MeasureTypes image list.
			ipbMeasure.PictureIndexVar = Params.CMAX.Axis[AxisIndex].Configuration.Cylinder.MeasurePictureIndex.FullName;
			this.LoadImages(ipbMeasure, Params.Images.MeasureTypes.FullName);

			// Each subscription here needs a matching removal in CleanupSP. Removing with a fresh
			// delegate works because delegates compare equal by target and method.
			Params.CMAX.Axis[AxisIndex].Configuration.Cylinder.Type.ValueChanged += new EventHandler(this.CylinderTypeChanged);
			Params.CMAX.Axis[AxisIndex].Configuration.AdditionalSlideOnLeft.ValueChanged += new EventHandler(this.AdditionalSlideValueChanged);
			Params.CMAX.Axis[AxisIndex].Configuration.AdditionalSlideOnRight.ValueChanged += new EventHandler(this.AdditionalSlideValueChanged);
			Params.CMAX.Axis[AxisIndex].HomingData.Enable.ValueChanged += new System.EventHandler(this.HomingDataEnable_ValueChanged);
			Params.Runtime.TeachMode.ValueChanged += new EventHandler(this.TeachMode_ValueChanged);
			// A change in the device's online state only re-runs the slide visibility logic, which
			// reads the firmware-related runtime flags.
			Params.Drives.Device.Status.Online.ValueChanged += new System.EventHandler(this.OnlineValueChanged);

			// All eight panels share the base page's PnuMouseEnter handler.
			this.vpWorkingStroke.MouseEnter += new EventHandler(PnuMouseEnter);
			this.vpOffsetAxisZeroPoint.MouseEnter += new EventHandler(PnuMouseEnter);
			this.vpProjectZeroPoint.MouseEnter += new EventHandler(PnuMouseEnter);
			this.vpUpperSoftwareEndPosition.MouseEnter += new EventHandler(PnuMouseEnter);
			this.vpLowerSoftwareEndPosition.MouseEnter += new EventHandler(PnuMouseEnter);
			this.vpUsableStroke.MouseEnter += new EventHandler(PnuMouseEnter);
			this.vpDistanceKR.MouseEnter += new EventHandler(PnuMouseEnter);
			this.vpDistanceKL.MouseEnter += new EventHandler(PnuMouseEnter);

			// The offset editability and slide visibility are computed from the current
			// parameters.
			UpdateOffsetAxisZeroPoint();
			UpdateAdditionalSlideDistance();
		}

		/// <summary>
		/// This is the reverse of InitSP: it detaches the same handlers from the same variables and
		/// calls base cleanup last, whereas InitSP calls base setup first.
		/// </summary>
		protected override void CleanupSP()
		{
			Params.CMAX.Axis[AxisIndex].Configuration.Cylinder.Type.ValueChanged -= new EventHandler(this.CylinderTypeChanged);
			Params.CMAX.Axis[AxisIndex].Configuration.AdditionalSlideOnLeft.ValueChanged -= new EventHandler(this.AdditionalSlideValueChanged);
			Params.CMAX.Axis[AxisIndex].Configuration.AdditionalSlideOnRight.ValueChanged -= new EventHandler(this.AdditionalSlideValueChanged);
			Params.CMAX.Axis[AxisIndex].HomingData.Enable.ValueChanged -= new System.EventHandler(this.HomingDataEnable_ValueChanged);
			Params.Runtime.TeachMode.ValueChanged -= new EventHandler(this.TeachMode_ValueChanged);
			Params.Drives.Device.Status.Online.ValueChanged -= new System.EventHandler(this.OnlineValueChanged);

			this.vpWorkingStroke.MouseEnter -= new EventHandler(PnuMouseEnter);
			this.vpOffsetAxisZeroPoint.MouseEnter -= new EventHandler(PnuMouseEnter);
			this.vpProjectZeroPoint.MouseEnter -= new EventHandler(PnuMouseEnter);
			this.vpUpperSoftwareEndPosition.MouseEnter -= new EventHandler(PnuMouseEnter);
			this.vpLowerSoftwareEndPosition.MouseEnter -= new EventHandler(PnuMouseEnter);
			this.vpUsableStroke.MouseEnter -= new EventHandler(PnuMouseEnter);
			this.vpDistanceKR.MouseEnter -= new EventHandler(PnuMouseEnter);
			this.vpDistanceKL.MouseEnter -= new EventHandler(PnuMouseEnter);

			base.CleanupSP();
		}

		/// <summary>
		/// Leaving the page clears teach mode, which in turn triggers TeachMode_ValueChanged and
		/// removes any aqua highlight. The null check skips this on a page that has no service
		/// provider.
		/// </summary>
		public override void OnDeselection()
		{
			base.OnDeselection();

			if (ServiceProvider != null)
			{
				Params.Runtime.TeachMode.Value = CMAXVarsT.TeachModeEnum.None;
			}
		}

		public override void OnSelection()
		{
			base.OnSelection();

			if (ServiceProvider != null)
			{
			}
		}

		/// <summary>
		/// Delegates the reset to a command that CommandsManager builds for this axis index, sent
		/// without arguments.
		/// </summary>
		protected override void ResetPage()
		{
			ServiceProvider.SendCommand(CommandsManager.GetResetPageMeasurePositionCommand(AxisIndex), CommandEventArgs.Empty);
		}
		#endregion

		#region private methods
		/// <summary>
		/// First returns all three teachable panels to the window colour, then marks the one
		/// matching TeachMode in aqua. For example, SoftwareLimitNegative highlights only the lower
		/// end position panel, and None or any other mode leaves all three plain.
		/// </summary>
		private void UpdateBackColors()
		{
			vpProjectZeroPoint.ValueBackColor = SystemColors.Window;
			vpLowerSoftwareEndPosition.ValueBackColor = SystemColors.Window;
			vpUpperSoftwareEndPosition.ValueBackColor = SystemColors.Window;
			switch (Params.Runtime.TeachMode.Value)
			{
				case CMAXVarsT.TeachModeEnum.ProjectZeroPoint:
					vpProjectZeroPoint.ValueBackColor = Color.Aqua;
					break;
				case CMAXVarsT.TeachModeEnum.SoftwareLimitNegative:
					vpLowerSoftwareEndPosition.ValueBackColor = Color.Aqua;
					break;
				case CMAXVarsT.TeachModeEnum.SoftwareLimitPositive:
					vpUpperSoftwareEndPosition.ValueBackColor = Color.Aqua;
					break;
			}
		}
		/// <summary>
		/// For DGCI and DDLI cylinders the axis zero point offset is always read-only. For any
		/// other type it can be edited only while homing is disabled, so enabling homing locks the
		/// field.
		/// </summary>
		private void UpdateOffsetAxisZeroPoint()
		{
			CMAXVarsT.CylinderTypeEnum type = Params.CMAX.Axis[AxisIndex].Configuration.Cylinder.Type.Value;

			if ((type == CMAXVarsT.CylinderTypeEnum.DGCI) || (type == CMAXVarsT.CylinderTypeEnum.DDLI))
			{
				vpOffsetAxisZeroPoint.Editable = false;
			}
			else
			{
				// you can only modify the axis zero point if homing has not been done
				vpOffsetAxisZeroPoint.Editable = !Params.CMAX.Axis[AxisIndex].HomingData.Enable.Value;
			}
		}

		/// <summary>
		/// For example, a DGCI cylinder with a right slide but no left slide, with compatibility
		/// checking on and DGCIOptions unsupported, shows the KR panel, its label and infoControl1,
		/// and hides the KL panel, its label and infoControl2. For any other type all six controls
		/// are hidden, while the panels' Enabled state is left as it was.
		/// </summary>
		private void UpdateAdditionalSlideDistance()
		{
			CMAXVarsT.CylinderTypeEnum type = Params.CMAX.Axis[AxisIndex].Configuration.Cylinder.Type.Value;

			// don't forget to change TabPageCommunicationAdapter.InitSyncUnits !!!
			if (type == CMAXVarsT.CylinderTypeEnum.DGCI)
			{
				vpDistanceKR.Visible = Params.CMAX.Axis[AxisIndex].Configuration.AdditionalSlideOnRight.Value;
				vpDistanceKL.Visible = Params.CMAX.Axis[AxisIndex].Configuration.AdditionalSlideOnLeft.Value;
				lbDistanceKR.Visible = vpDistanceKR.Visible;
				lbDistanceKL.Visible = vpDistanceKL.Visible;
				vpDistanceKR.Enabled = vpDistanceKR.Visible;
				vpDistanceKL.Enabled = vpDistanceKL.Visible;
				infoControl1.Visible = vpDistanceKR.Visible && Params.Runtime.CheckFirmwareCompatibility.Value && !Params.Runtime.DeviceSupports.DGCIOptions.Value;
				infoControl2.Visible = vpDistanceKL.Visible && Params.Runtime.CheckFirmwareCompatibility.Value && !Params.Runtime.DeviceSupports.DGCIOptions.Value;
			}
			else
			{
				lbDistanceKR.Visible = false;
				lbDistanceKL.Visible = false;
				vpDistanceKR.Visible = false;
				vpDistanceKL.Visible = false;
				infoControl1.Visible = false;
				infoControl2.Visible = false;
			}
		}

		/// <summary>
		/// Sets both software end positions equal to the matching hardware limits, negative first
		/// and then positive, which changes the bound parameters and not only the display.
		/// </summary>
		private void UpdateSoftwareLimits()
		{
			Params.CMAX.Axis[AxisIndex].MeasureData.Position.SoftwareLimitNegative.Value =
				Params.CMAX.Axis[AxisIndex].MeasureData.Position.HardwareLimitNegative.Value;
			Params.CMAX.Axis[AxisIndex].MeasureData.Position.SoftwareLimitPositive.Value =
				Params.CMAX.Axis[AxisIndex].MeasureData.Position.HardwareLimitPositive.Value;
		}
		#endregion

		#region event handler
		private void OnlineValueChanged(object sender, System.EventArgs e)
		{
			UpdateAdditionalSlideDistance();
		}

		/// <summary>
		/// Attached to the Enter event of all eight panels. Only the project zero point panel and
		/// the two software end position panels select a teach mode, and focusing any other panel
		/// sets None.
		/// </summary>
		private void EnterControlEventHandler(object sender, System.EventArgs e)
		{
			if (sender == vpProjectZeroPoint)
			{
				Params.Runtime.TeachMode.Value = CMAXVarsT.TeachModeEnum.ProjectZeroPoint;
			}
			else 
				if (sender == vpLowerSoftwareEndPosition)
			{
				Params.Runtime.TeachMode.Value = CMAXVarsT.TeachModeEnum.SoftwareLimitNegative;
			}
				else 
				if (sender == vpUpperSoftwareEndPosition)
			{
				Params.Runtime.TeachMode.Value = CMAXVarsT.TeachModeEnum.SoftwareLimitPositive;
			}
				else 
			{
				Params.Runtime.TeachMode.Value = CMAXVarsT.TeachModeEnum.None;
			}
		}

		/// <summary>
		/// The cylinder type affects both the offset editability and the slide panels, so both
		/// updates run.
		/// </summary>
		private void CylinderTypeChanged(object sender, System.EventArgs e)
		{
			UpdateOffsetAxisZeroPoint();
			UpdateAdditionalSlideDistance();
		}

		/// <summary>
		/// Shared by the left and right slide flags, because one recompute covers both sides.
		/// </summary>
		private void AdditionalSlideValueChanged(object sender, System.EventArgs e)
		{
			UpdateAdditionalSlideDistance();
		}

		/// <summary>
		/// The homing enable flag affects only whether the axis zero point offset can be edited.
		/// </summary>
		private void HomingDataEnable_ValueChanged(object sender, System.EventArgs e)
		{
			UpdateOffsetAxisZeroPoint();
		}

		/// <summary>
		/// TeachMode can be set here or elsewhere, and each change recolours the three teachable
		/// panels.
		/// </summary>
		void TeachMode_ValueChanged(object sender, System.EventArgs e)
		{
			UpdateBackColors();
		}
		#endregion

		#region IPNUExportable Members

		public string PageTranslationKey
		{
			// A fixed key that does not depend on the axis index.
			get { return "MeasurePositionPage"; }
		}

		public int ExportNodeIndex
		{
			// Always 0 for this page.
			get { return 0; }
		}

		/// <summary>
		/// Built once and cached in the inherited pnuItems field, so later reads return the same
		/// collection. It holds six entries, each a parameter number with a subindex, and always
		/// includes both slide entries whatever the cylinder type.
		/// </summary>
		public override PNUItemCollection PNUItems
		{
			get
			{
				if (pnuItems == null)
				{
					//don't forget to change TabPageCommunicationAdapter.InitSyncUnits !!!

					pnuItems = new PNUItemCollection();
					pnuItems.Add(new PNUItem(500, 1)); //Equipped measuring system
					pnuItems.Add(new PNUItem(501, 1)); //Lower software end position
					pnuItems.Add(new PNUItem(501, 2)); //Upper software end position
					pnuItems.Add(new PNUItem(1130, 1)); //Axis zero point
					pnuItems.Add(new PNUItem(1104, 5)); //Additional slide KR
					pnuItems.Add(new PNUItem(1104, 6)); //Additional slide KL
				}
				return pnuItems;
			}
		}

		#endregion

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MeasurePositionPage));
			this.gbxMeasure = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
			this.lbDistanceKL = new Zallevia.EditorSDK.Forms.Label();
			this.lbDistanceKR = new Zallevia.EditorSDK.Forms.Label();
			this.infoControl2 = new Zallevia.TORNETOR.PlugInImplementation.CMAX.Controls.InfoControl();
			this.infoControl1 = new Zallevia.TORNETOR.PlugInImplementation.CMAX.Controls.InfoControl();
			this.vpUsableStroke = new Zallevia.EditorSDK.Forms.ValuePanel();
			this.vpLowerSoftwareEndPosition = new Zallevia.EditorSDK.Forms.ValuePanel();
			this.vpUpperSoftwareEndPosition = new Zallevia.EditorSDK.Forms.ValuePanel();
			this.vpDistanceKL = new Zallevia.EditorSDK.Forms.ValuePanel();
			this.vpDistanceKR = new Zallevia.EditorSDK.Forms.ValuePanel();
			this.vpProjectZeroPoint = new Zallevia.EditorSDK.Forms.ValuePanel();
			this.vpOffsetAxisZeroPoint = new Zallevia.EditorSDK.Forms.ValuePanel();
			this.vpWorkingStroke = new Zallevia.EditorSDK.Forms.ValuePanel();
			this.ipbMeasure = new Zallevia.EditorSDK.Forms.IndexedPictureBoxEx(this.components);
			this.gbxMeasure.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ipbMeasure)).BeginInit();
			this.SuspendLayout();
			// 
			// gbxMeasure
			// 
			this.gbxMeasure.ComponentsEnabled = true;
			this.gbxMeasure.Controls.Add(this.lbDistanceKL);
			this.gbxMeasure.Controls.Add(this.lbDistanceKR);
			this.gbxMeasure.Controls.Add(this.infoControl2);
			this.gbxMeasure.Controls.Add(this.infoControl1);
			this.gbxMeasure.Controls.Add(this.vpUsableStroke);
			this.gbxMeasure.Controls.Add(this.vpLowerSoftwareEndPosition);
			this.gbxMeasure.Controls.Add(this.vpUpperSoftwareEndPosition);
			this.gbxMeasure.Controls.Add(this.vpDistanceKL);
			this.gbxMeasure.Controls.Add(this.vpDistanceKR);
			this.gbxMeasure.Controls.Add(this.vpProjectZeroPoint);
			this.gbxMeasure.Controls.Add(this.vpOffsetAxisZeroPoint);
			this.gbxMeasure.Controls.Add(this.vpWorkingStroke);
			this.gbxMeasure.Location = new System.Drawing.Point(8, 0);
			this.gbxMeasure.Name = "gbxMeasure";
			this.gbxMeasure.Size = new System.Drawing.Size(648, 124);
			this.gbxMeasure.TabIndex = 0;
			this.gbxMeasure.TabStop = false;
			this.gbxMeasure.Translate = false;
			this.gbxMeasure.TranslationKey = null;
			// 
			// lbDistanceKL
			// 
			this.lbDistanceKL.BackColor = System.Drawing.SystemColors.Control;
			this.lbDistanceKL.DisplayFormat.ReadOnly = false;
			this.lbDistanceKL.Location = new System.Drawing.Point(342, 88);
			this.lbDistanceKL.Name = "lbDistanceKL";
			this.lbDistanceKL.Size = new System.Drawing.Size(160, 32);
			this.lbDistanceKL.TabIndex = 36;
			this.lbDistanceKL.Text = "Montageabstand zwischen Schlitten und Zusatzschlitten KL:";
			this.lbDistanceKL.TextVarLink = null;
			this.lbDistanceKL.TextWrap = true;
			// 
			// lbDistanceKR
			// 
			this.lbDistanceKR.BackColor = System.Drawing.SystemColors.Control;
			this.lbDistanceKR.DisplayFormat.ReadOnly = false;
			this.lbDistanceKR.Location = new System.Drawing.Point(8, 88);
			this.lbDistanceKR.Name = "lbDistanceKR";
			this.lbDistanceKR.Size = new System.Drawing.Size(160, 32);
			this.lbDistanceKR.TabIndex = 35;
			this.lbDistanceKR.Text = "Montageabstand zwischen Schlitten und Zusatzschlitten KR:";
			this.lbDistanceKR.TextVarLink = null;
			this.lbDistanceKR.TextWrap = true;
			// 
			// infoControl2
			// 
			this.infoControl2.AutoSize = true;
			this.infoControl2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("infoControl2.BackgroundImage")));
			this.infoControl2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.infoControl2.Command = null;
			this.infoControl2.Cursor = System.Windows.Forms.Cursors.Hand;
			this.infoControl2.LinkedVar = null;
			this.infoControl2.Location = new System.Drawing.Point(626, 92);
			this.infoControl2.Name = "infoControl2";
			this.infoControl2.Size = new System.Drawing.Size(16, 16);
			this.infoControl2.TabIndex = 7;
			this.infoControl2.TranslationKey = null;
			// 
			// infoControl1
			// 
			this.infoControl1.AutoSize = true;
			this.infoControl1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("infoControl1.BackgroundImage")));
			this.infoControl1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.infoControl1.Command = null;
			this.infoControl1.Cursor = System.Windows.Forms.Cursors.Hand;
			this.infoControl1.LinkedVar = null;
			this.infoControl1.Location = new System.Drawing.Point(282, 92);
			this.infoControl1.Name = "infoControl1";
			this.infoControl1.Size = new System.Drawing.Size(16, 16);
			this.infoControl1.TabIndex = 6;
			this.infoControl1.TranslationKey = null;
			// 
			// vpUsableStroke
			// 
			this.vpUsableStroke.Command = null;
			this.vpUsableStroke.DisplayFormat.FormatString = "CF2";
			this.vpUsableStroke.DisplayFormat.ReadOnly = false;
			this.vpUsableStroke.Editable = false;
			this.vpUsableStroke.EditFormat.FormatString = "CF2";
			this.vpUsableStroke.EditFormat.ReadOnly = false;
			this.vpUsableStroke.LabelText = "Usable stroke:";
			this.vpUsableStroke.LabelWidth = 182;
			this.vpUsableStroke.LinkedVar = null;
			this.vpUsableStroke.Location = new System.Drawing.Point(342, 64);
			this.vpUsableStroke.MaxValue = 0;
			this.vpUsableStroke.MinValue = 0;
			this.vpUsableStroke.Name = "vpUsableStroke";
			this.vpUsableStroke.Size = new System.Drawing.Size(300, 24);
			this.vpUsableStroke.TabIndex = 5;
			this.vpUsableStroke.TabStop = false;
			this.vpUsableStroke.Tag = "";
			this.vpUsableStroke.UnitWidth = 48;
			this.vpUsableStroke.ValueBackColor = System.Drawing.SystemColors.Control;
			this.vpUsableStroke.ValueText = "";
			this.vpUsableStroke.Enter += new System.EventHandler(this.EnterControlEventHandler);
			// 
			// vpLowerSoftwareEndPosition
			// 
			this.vpLowerSoftwareEndPosition.Command = null;
			this.vpLowerSoftwareEndPosition.DisplayFormat.FormatString = "CF2";
			this.vpLowerSoftwareEndPosition.DisplayFormat.ReadOnly = false;
			this.vpLowerSoftwareEndPosition.EditFormat.FormatString = "CF2";
			this.vpLowerSoftwareEndPosition.EditFormat.ReadOnly = false;
			this.vpLowerSoftwareEndPosition.LabelText = "Lower software end position:";
			this.vpLowerSoftwareEndPosition.LabelWidth = 182;
			this.vpLowerSoftwareEndPosition.LinkedVar = null;
			this.vpLowerSoftwareEndPosition.Location = new System.Drawing.Point(342, 40);
			this.vpLowerSoftwareEndPosition.MaxValue = 0;
			this.vpLowerSoftwareEndPosition.MinValue = 0;
			this.vpLowerSoftwareEndPosition.Name = "vpLowerSoftwareEndPosition";
			this.vpLowerSoftwareEndPosition.Size = new System.Drawing.Size(300, 24);
			this.vpLowerSoftwareEndPosition.TabIndex = 4;
			this.vpLowerSoftwareEndPosition.Tag = "";
			this.vpLowerSoftwareEndPosition.UnitWidth = 48;
			this.vpLowerSoftwareEndPosition.ValueText = "";
			this.vpLowerSoftwareEndPosition.Enter += new System.EventHandler(this.EnterControlEventHandler);
			// 
			// vpUpperSoftwareEndPosition
			// 
			this.vpUpperSoftwareEndPosition.Command = null;
			this.vpUpperSoftwareEndPosition.DisplayFormat.FormatString = "CF2";
			this.vpUpperSoftwareEndPosition.DisplayFormat.ReadOnly = false;
			this.vpUpperSoftwareEndPosition.EditFormat.FormatString = "CF2";
			this.vpUpperSoftwareEndPosition.EditFormat.ReadOnly = false;
			this.vpUpperSoftwareEndPosition.LabelText = "Upper software end position:";
			this.vpUpperSoftwareEndPosition.LabelWidth = 182;
			this.vpUpperSoftwareEndPosition.LinkedVar = null;
			this.vpUpperSoftwareEndPosition.Location = new System.Drawing.Point(342, 16);
			this.vpUpperSoftwareEndPosition.MaxValue = 0;
			this.vpUpperSoftwareEndPosition.MinValue = 0;
			this.vpUpperSoftwareEndPosition.Name = "vpUpperSoftwareEndPosition";
			this.vpUpperSoftwareEndPosition.Size = new System.Drawing.Size(300, 24);
			this.vpUpperSoftwareEndPosition.TabIndex = 3;
			this.vpUpperSoftwareEndPosition.Tag = "";
			this.vpUpperSoftwareEndPosition.UnitWidth = 48;
			this.vpUpperSoftwareEndPosition.ValueText = "";
			this.vpUpperSoftwareEndPosition.Enter += new System.EventHandler(this.EnterControlEventHandler);
			// 
			// vpDistanceKL
			// 
			this.vpDistanceKL.Command = null;
			this.vpDistanceKL.DisplayFormat.FormatString = "CF2";
			this.vpDistanceKL.DisplayFormat.ReadOnly = false;
			this.vpDistanceKL.EditFormat.FormatString = "CF2";
			this.vpDistanceKL.EditFormat.ReadOnly = false;
			this.vpDistanceKL.LabelText = "";
			this.vpDistanceKL.LabelTranslate = false;
			this.vpDistanceKL.LabelWidth = 182;
			this.vpDistanceKL.LinkedVar = null;
			this.vpDistanceKL.Location = new System.Drawing.Point(342, 88);
			this.vpDistanceKL.MaxValue = 0;
			this.vpDistanceKL.MinValue = 0;
			this.vpDistanceKL.Name = "vpDistanceKL";
			this.vpDistanceKL.Size = new System.Drawing.Size(300, 24);
			this.vpDistanceKL.TabIndex = 2;
			this.vpDistanceKL.Tag = "";
			this.vpDistanceKL.UnitWidth = 48;
			this.vpDistanceKL.ValueText = "";
			this.vpDistanceKL.Enter += new System.EventHandler(this.EnterControlEventHandler);
			// 
			// vpDistanceKR
			// 
			this.vpDistanceKR.Command = null;
			this.vpDistanceKR.DisplayFormat.FormatString = "CF2";
			this.vpDistanceKR.DisplayFormat.ReadOnly = false;
			this.vpDistanceKR.EditFormat.FormatString = "CF2";
			this.vpDistanceKR.EditFormat.ReadOnly = false;
			this.vpDistanceKR.LabelText = "";
			this.vpDistanceKR.LabelTranslate = false;
			this.vpDistanceKR.LabelWidth = 182;
			this.vpDistanceKR.LinkedVar = null;
			this.vpDistanceKR.Location = new System.Drawing.Point(8, 88);
			this.vpDistanceKR.MaxValue = 0;
			this.vpDistanceKR.MinValue = 0;
			this.vpDistanceKR.Name = "vpDistanceKR";
			this.vpDistanceKR.Size = new System.Drawing.Size(300, 24);
			this.vpDistanceKR.TabIndex = 2;
			this.vpDistanceKR.Tag = "";
			this.vpDistanceKR.UnitText = "mm";
			this.vpDistanceKR.UnitWidth = 48;
			this.vpDistanceKR.ValueText = "";
			this.vpDistanceKR.Enter += new System.EventHandler(this.EnterControlEventHandler);
			// 
			// vpProjectZeroPoint
			// 
			this.vpProjectZeroPoint.Command = null;
			this.vpProjectZeroPoint.DisplayFormat.FormatString = "CF2";
			this.vpProjectZeroPoint.DisplayFormat.ReadOnly = false;
			this.vpProjectZeroPoint.EditFormat.FormatString = "CF2";
			this.vpProjectZeroPoint.EditFormat.ReadOnly = false;
			this.vpProjectZeroPoint.LabelText = "Project zero point:";
			this.vpProjectZeroPoint.LabelWidth = 182;
			this.vpProjectZeroPoint.LinkedVar = null;
			this.vpProjectZeroPoint.Location = new System.Drawing.Point(8, 64);
			this.vpProjectZeroPoint.MaxValue = 0;
			this.vpProjectZeroPoint.MinValue = 0;
			this.vpProjectZeroPoint.Name = "vpProjectZeroPoint";
			this.vpProjectZeroPoint.Size = new System.Drawing.Size(300, 24);
			this.vpProjectZeroPoint.TabIndex = 2;
			this.vpProjectZeroPoint.Tag = "";
			this.vpProjectZeroPoint.UnitWidth = 48;
			this.vpProjectZeroPoint.ValueText = "";
			this.vpProjectZeroPoint.Enter += new System.EventHandler(this.EnterControlEventHandler);
			// 
			// vpOffsetAxisZeroPoint
			// 
			this.vpOffsetAxisZeroPoint.Command = null;
			this.vpOffsetAxisZeroPoint.DisplayFormat.FormatString = "CF2";
			this.vpOffsetAxisZeroPoint.DisplayFormat.ReadOnly = false;
			this.vpOffsetAxisZeroPoint.EditFormat.FormatString = "CF2";
			this.vpOffsetAxisZeroPoint.EditFormat.ReadOnly = false;
			this.vpOffsetAxisZeroPoint.LabelText = "Axis zero point:";
			this.vpOffsetAxisZeroPoint.LabelWidth = 182;
			this.vpOffsetAxisZeroPoint.LinkedVar = null;
			this.vpOffsetAxisZeroPoint.Location = new System.Drawing.Point(8, 40);
			this.vpOffsetAxisZeroPoint.MaxValue = 0;
			this.vpOffsetAxisZeroPoint.MinValue = 0;
			this.vpOffsetAxisZeroPoint.Name = "vpOffsetAxisZeroPoint";
			this.vpOffsetAxisZeroPoint.Size = new System.Drawing.Size(300, 24);
			this.vpOffsetAxisZeroPoint.TabIndex = 1;
			this.vpOffsetAxisZeroPoint.Tag = "";
			this.vpOffsetAxisZeroPoint.UnitWidth = 48;
			this.vpOffsetAxisZeroPoint.ValueText = "";
			this.vpOffsetAxisZeroPoint.Enter += new System.EventHandler(this.EnterControlEventHandler);
			// 
			// vpWorkingStroke
			// 
			this.vpWorkingStroke.Command = null;
			this.vpWorkingStroke.DisplayFormat.FormatString = "CF2";
			this.vpWorkingStroke.DisplayFormat.ReadOnly = false;
			this.vpWorkingStroke.Editable = false;
			this.vpWorkingStroke.EditFormat.FormatString = "CF2";
			this.vpWorkingStroke.EditFormat.ReadOnly = false;
			this.vpWorkingStroke.LabelText = "Working stroke:";
			this.vpWorkingStroke.LabelWidth = 182;
			this.vpWorkingStroke.LinkedVar = null;
			this.vpWorkingStroke.Location = new System.Drawing.Point(8, 16);
			this.vpWorkingStroke.MaxValue = 0;
			this.vpWorkingStroke.MinValue = 0;
			this.vpWorkingStroke.Name = "vpWorkingStroke";
			this.vpWorkingStroke.Size = new System.Drawing.Size(300, 24);
			this.vpWorkingStroke.TabIndex = 0;
			this.vpWorkingStroke.TabStop = false;
			this.vpWorkingStroke.Tag = "";
			this.vpWorkingStroke.UnitWidth = 48;
			this.vpWorkingStroke.ValueBackColor = System.Drawing.SystemColors.Control;
			this.vpWorkingStroke.ValueText = "";
			this.vpWorkingStroke.Enter += new System.EventHandler(this.EnterControlEventHandler);
			// 
			// ipbMeasure
			// 
			this.ipbMeasure.BackColor = System.Drawing.Color.White;
			this.ipbMeasure.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.ipbMeasure.Location = new System.Drawing.Point(8, 126);
			this.ipbMeasure.Name = "ipbMeasure";
			this.ipbMeasure.PictureIndex = "";
			this.ipbMeasure.Pictures = new Zallevia.EditorSDK.Forms.IndexedPictureEx[0];
			this.ipbMeasure.Size = new System.Drawing.Size(648, 300);
			this.ipbMeasure.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.ipbMeasure.TabIndex = 0;
			this.ipbMeasure.TabStop = false;
			// 
			// MeasurePositionPage
			// 
			this.Controls.Add(this.ipbMeasure);
			this.Controls.Add(this.gbxMeasure);
			this.HelpInfo.Bookmark = "";
			this.HelpInfo.Events.GotFocusEvent = false;
			this.HelpInfo.Events.MouseDownEvent = true;
			this.HelpInfo.HelpFile = null;
			this.InfoLabelVisible = false;
			this.Name = "MeasurePositionPage";
			this.Size = new System.Drawing.Size(1187, 584);
			this.Controls.SetChildIndex(this.gbxMeasure, 0);
			this.Controls.SetChildIndex(this.ipbMeasure, 0);
			this.gbxMeasure.ResumeLayout(false);
			this.gbxMeasure.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.ipbMeasure)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion
	}
}
