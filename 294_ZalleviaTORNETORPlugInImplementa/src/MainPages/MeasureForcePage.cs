/*
 * A per-axis settings page shows the measured maximum and permissible force for the positive and
 * negative direction, next to read-only base data (masses, supply pressure, fitting position), all
 * bound to the parameter branch picked by AxisIndex. The constructor builds the controls, loads
 * the embedded images and sets help bookmarks. InitSP then binds translations, units and variables
 * and subscribes handlers. CleanupSP must later remove exactly those subscriptions. When the
 * validity of either maximum force changes, both permissible forces are revalidated. The page also
 * supplies an upload/download adapter holding only the two permissible-force panels, and exports
 * two PNU items.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Reflection;
using Zallevia.Common.Translation;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Forms;
using Zallevia.TORNETOR.PlugInBase.Drives.Communication;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes.PNU;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Manager;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.MainPages
{
	public class MeasureForcePage : AxisMainPage, 
		IPNUExportable
	{		
		#region Designer code
		private GroupBox groupBoxPositiveDirection;
		private GroupBox groupBoxNegativeDirection;
		private ValuePanel vpMaximumForcePositiveDirection;
		private ValuePanel vpPermissibleForcePositiveDirection;
		private ValuePanel vpMaximumForceNegativeDirection;
		private ValuePanel vpPermissibleForceNegativeDirection;
		private System.Windows.Forms.PictureBox pictureBoxDiagram;
		private GroupBox gbxBaseData;
		private ValuePanel vpWorkPieceMass;
		private ValuePanel vpFittingPosition;
		private ValuePanel vpMassWithoutWorkPiece;
		private ValuePanel vpSupplyPressure;
		private Label lblMaximumForceDescription;
		private Label lblPermissibleForceDescription;
		private System.Windows.Forms.PictureBox pb1;
		private System.Windows.Forms.PictureBox pb2;
		private System.ComponentModel.IContainer components;

		#endregion

		#region Construction and Initializing
		public MeasureForcePage() 
		{
			this.InitializeComponent();

			// The resource name must match the embedded resource path exactly, because
			// GetManifestResourceStream returns null for an unknown name and no image can then be
			// read.
			pictureBoxDiagram.Image = Image.FromStream(Assembly.GetExecutingAssembly().GetManifestResourceStream("Zallevia.TORNETOR.PlugInImplementation.CMAX.EmbeddedImages.ForceControlDiagram.jpg"));

			this.ContextMenu = MainContextMenu;

			// help for the main page
			HelpInfo.HelpFile = "MeasurePage";
			// The page-level bookmark is set after InitializeComponent, which blanks
			// HelpInfo.Bookmark and HelpFile, so the order here matters.
			HelpInfo.Bookmark = "MeasureForcePage";

			// help for the parts of the main page
			vpMaximumForcePositiveDirection.HelpInfo.Bookmark = "MeasurePageMaximumForcePositiveDirection";
			vpPermissibleForcePositiveDirection.HelpInfo.Bookmark = "MeasurePagePermissibleForcePositiveDirection";

			vpPermissibleForceNegativeDirection.HelpInfo.Bookmark = "MeasurePagePermissibleForceNegativeDirection";
			vpMaximumForceNegativeDirection.HelpInfo.Bookmark = "MeasurePageMaximumForceNegativeDirection";

			vpMassWithoutWorkPiece.HelpInfo.Bookmark = "MeasurePageMassWithoutWorkPiece";
			vpWorkPieceMass.HelpInfo.Bookmark = "MeasurePageWorkPieceMass";
			vpSupplyPressure.HelpInfo.Bookmark = "MeasurePageSupplyPressure";
			vpFittingPosition.HelpInfo.Bookmark = "MeasurePageFittingPosition";
		}

		/// <summary>
		/// The base initialisation runs first. Everything below reads AxisIndex, so each binding
		/// and handler targets the same axis.
		/// </summary>
		protected override void InitSP() 
		{
			base.InitSP();
			groupBoxPositiveDirection.TranslationKey = Translations.MeasurePositiveDirectionGroupBox.ID;
			groupBoxNegativeDirection.TranslationKey = Translations.MeasureNegativeDirectionGroupBox.ID;
			vpMaximumForcePositiveDirection.LabelTranslationKey = Translations.MeasureMaximumForceValuePanel.ID;
			vpPermissibleForcePositiveDirection.LabelTranslationKey = Translations.MeasurePermissibleForceValuePanel.ID;
			vpMaximumForceNegativeDirection.LabelTranslationKey = Translations.MeasureMaximumForceValuePanel.ID;
			vpPermissibleForceNegativeDirection.LabelTranslationKey = Translations.MeasurePermissibleForceValuePanel.ID;

			gbxBaseData.TranslationKey = Translations.ApplicationDataBaseDataGroupBox.ID;
			vpMassWithoutWorkPiece.LabelTranslationKey = Translations.ApplicationDataMassWithoutWorkPieceValuePanel.ID;
			vpWorkPieceMass.LabelTranslationKey = Translations.ApplicationDataAuxiliaryMassValuePanel.ID;
			vpSupplyPressure.LabelTranslationKey = Translations.ApplicationDataSupplyPressureValuePanel.ID;
			vpFittingPosition.LabelTranslationKey = Translations.ApplicationDataFittingPositionValuePanel.ID;

			// Each force panel asks the unit manager for the axis's force unit, so all four show
			// the same unit for this axis.
			vpMaximumForcePositiveDirection.UnitType = UnitTypeManager.GetForceUnitType(AxisIndex);
			vpPermissibleForcePositiveDirection.UnitType = UnitTypeManager.GetForceUnitType(AxisIndex);
			vpMaximumForceNegativeDirection.UnitType = UnitTypeManager.GetForceUnitType(AxisIndex);
			vpPermissibleForceNegativeDirection.UnitType = UnitTypeManager.GetForceUnitType(AxisIndex);

			vpMassWithoutWorkPiece.UnitType = UnitTypeManager.GetMassUnitType(AxisIndex);
			vpWorkPieceMass.UnitType = UnitTypeManager.GetMassUnitType(AxisIndex);
			vpSupplyPressure.UnitType = UnitTypeManager.GetPressureUnitType(AxisIndex);
			// Unlike the other panels, the fitting position takes a fixed unit type name rather
			// than one looked up per axis.
			vpFittingPosition.UnitType = "FittingPosition";

			// link variables
			vpMaximumForcePositiveDirection.ValueVarLink = Params.CMAX.Axis[AxisIndex].MeasureData.Force.PositiveDirection.MaximumForce;
			// Only the two permissible-force panels are left editable by the designer. The two
			// maximum-force panels are display-only.
			vpPermissibleForcePositiveDirection.ValueVarLink = Params.CMAX.Axis[AxisIndex].MeasureData.Force.PositiveDirection.PermissibleForce;
			vpMaximumForceNegativeDirection.ValueVarLink = Params.CMAX.Axis[AxisIndex].MeasureData.Force.NegativeDirection.MaximumForce;
			vpPermissibleForceNegativeDirection.ValueVarLink = Params.CMAX.Axis[AxisIndex].MeasureData.Force.NegativeDirection.PermissibleForce;

			// The work piece mass comes from the Defaults sub-branch, while the other three base
			// values are read directly from ApplicationData.
			vpMassWithoutWorkPiece.ValueVarLink = Params.CMAX.Axis[AxisIndex].ApplicationData.ValidMassWithoutWorkPiece;
			vpWorkPieceMass.ValueVarLink = Params.CMAX.Axis[AxisIndex].ApplicationData.Defaults.ValidWorkPieceMass;
			vpSupplyPressure.ValueVarLink = Params.CMAX.Axis[AxisIndex].ApplicationData.ValidSupplyPressure;
			vpFittingPosition.ValueVarLink = Params.CMAX.Axis[AxisIndex].ApplicationData.ValidFittingPosition;
			
			pb1.Image = Image.FromStream(Assembly.GetExecutingAssembly().GetManifestResourceStream("Zallevia.TORNETOR.PlugInImplementation.CMAX.EmbeddedResources.1.jpg"));
			pb2.Image = Image.FromStream(Assembly.GetExecutingAssembly().GetManifestResourceStream("Zallevia.TORNETOR.PlugInImplementation.CMAX.EmbeddedResources.2.jpg"));

			lblMaximumForceDescription.TranslationKey = Translations.MeasureMaximumForceDescription.ID;
			lblPermissibleForceDescription.TranslationKey = Translations.MeasurePermissibleForceDescription.ID;

			// Both directions' maximum forces feed one handler, which revalidates both permissible
			// forces, so a change on either side rechecks both.
			Params.CMAX.Axis[AxisIndex].MeasureData.Force.PositiveDirection.MaximumForce.ValidChanged+=new EventHandler(MaximumForceValidChanged);
			Params.CMAX.Axis[AxisIndex].MeasureData.Force.NegativeDirection.MaximumForce.ValidChanged+=new EventHandler(MaximumForceValidChanged);

			// All eight value panels share one MouseEnter handler. CleanupSP removes each one
			// again.
			vpMaximumForcePositiveDirection.MouseEnter+=new EventHandler(PnuMouseEnter);
			vpPermissibleForcePositiveDirection.MouseEnter+=new EventHandler(PnuMouseEnter);
			vpMaximumForceNegativeDirection.MouseEnter+=new EventHandler(PnuMouseEnter);
			vpPermissibleForceNegativeDirection.MouseEnter+=new EventHandler(PnuMouseEnter);
			vpMassWithoutWorkPiece.MouseEnter+=new EventHandler(PnuMouseEnter);
			vpWorkPieceMass.MouseEnter+=new EventHandler(PnuMouseEnter);
			vpSupplyPressure.MouseEnter+=new EventHandler(PnuMouseEnter);
			vpFittingPosition.MouseEnter+=new EventHandler(PnuMouseEnter);
		}
		/// <summary>
		/// This mirrors InitSP in reverse: the handlers are detached first and the base cleanup
		/// runs last. A new EventHandler on the same instance method compares equal to the one
		/// added earlier, so the -= calls remove it.
		/// </summary>
		protected override void CleanupSP()
		{
			Params.CMAX.Axis[AxisIndex].MeasureData.Force.PositiveDirection.MaximumForce.ValidChanged-=new EventHandler(MaximumForceValidChanged);
			Params.CMAX.Axis[AxisIndex].MeasureData.Force.NegativeDirection.MaximumForce.ValidChanged-=new EventHandler(MaximumForceValidChanged);

			vpMaximumForcePositiveDirection.MouseEnter-=new EventHandler(PnuMouseEnter);
			vpPermissibleForcePositiveDirection.MouseEnter-=new EventHandler(PnuMouseEnter);
			vpMaximumForceNegativeDirection.MouseEnter-=new EventHandler(PnuMouseEnter);
			vpPermissibleForceNegativeDirection.MouseEnter-=new EventHandler(PnuMouseEnter);
			vpMassWithoutWorkPiece.MouseEnter-=new EventHandler(PnuMouseEnter);
			vpWorkPieceMass.MouseEnter-=new EventHandler(PnuMouseEnter);
			vpSupplyPressure.MouseEnter-=new EventHandler(PnuMouseEnter);
			vpFittingPosition.MouseEnter-=new EventHandler(PnuMouseEnter);

			base.CleanupSP ();
		}
		#endregion

		#region Methods
		/// <summary>
		/// A new adapter is built on every read. It carries one upload and one download method
		/// name, plus a sync unit for each direction's permissible force, each tagged with its
		/// direction group's translation key.
		/// </summary>
		public override CommunicationAdapter CommunicationAdapter
		{
			get
			{
				ArrayList arrayList = new ArrayList();
				string[] groupNames = new string[]{Translations.MeasurePositiveDirectionGroupBox.ID};
				arrayList.Add(new SyncUnitExtended(vpPermissibleForcePositiveDirection, groupNames));
				groupNames[0] = Translations.MeasureNegativeDirectionGroupBox.ID;
				arrayList.Add(new SyncUnitExtended(vpPermissibleForceNegativeDirection, groupNames));
				// ArrayList.ToArray(Type) needs every element to be assignable to
				// SynchronisationUnit, or the conversion fails at runtime.
				return new TabPageCommunicationAdapter(
					Translations.MeasureName.ID,
					Translations.MeasureForceControlTabPage.ID,
					new string[]{UploadMethod},
					new string[]{DownloadMethod},
					(SynchronisationUnit[])arrayList.ToArray(typeof(SynchronisationUnit))
					);
			}
		}

		/// <summary>
		/// Is page valid
		/// </summary>
		/// <returns>true if all fields on main page valid</returns>
		public override bool IsValid()
		{
			// If the Force branch as a whole is invalid, the method returns false without asking
			// the base. Otherwise the base decides.
			if(Params.CMAX.Axis[AxisIndex].MeasureData.Force.GetVar().Valid)
				return base.IsValid();
			else
				return false;
		}
		/// <summary>
		/// Sends the command to reset the page
		/// </summary>
		protected override void ResetPage() 
		{
			// The reset is sent as an axis-specific command with empty arguments. The page does
			// not change the values itself here.
			ServiceProvider.SendCommand(CommandsManager.GetResetPageMeasureForceCommand(AxisIndex), Zallevia.EditorSDK.CommandEventArgs.Empty); 
		}

		/// <summary>
		/// The sender is ignored. Whichever maximum force changed validity, both the positive and
		/// negative permissible forces are revalidated.
		/// </summary>
		private void MaximumForceValidChanged(object sender, EventArgs e)
		{
			// check the permissible force
			Params.CMAX.Axis[AxisIndex].MeasureData.Force.PositiveDirection.PermissibleForce.Validate();
			Params.CMAX.Axis[AxisIndex].MeasureData.Force.NegativeDirection.PermissibleForce.Validate();
		}		
		#endregion

		#region IPNUExportable members
		public string PageTranslationKey
		{
			get
			{
				// This is a fixed key and does not depend on AxisIndex.
				return "MeasureForcePage";
			}
		}

		public int ExportNodeIndex
		{
			get
			{
				// The export node index is always zero for this page.
				return 0x0000;
			}
		}

		public override PNUItemCollection PNUItems
		{
			get 
			{
				// The collection is built once and cached in pnuItems, so later reads return the
				// same two items instead of adding duplicates.
				if(pnuItems == null)
				{
					pnuItems = new PNUItemCollection();
					pnuItems.Add(new PNUItem(0x01FF, 0x01));
					pnuItems.Add(new PNUItem(0x0200, 0x01));
				}
				return pnuItems;
			}
		}
		#endregion		

		#region Component Designer generated code
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only an explicit dispose releases the components container, which owns the three
			// group boxes created with it. The base dispose runs in both cases.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.groupBoxPositiveDirection = new Zallevia.EditorSDK.Forms.GroupBox(components);
			this.vpPermissibleForcePositiveDirection = new Zallevia.EditorSDK.Forms.ValuePanel();
			this.vpMaximumForcePositiveDirection = new Zallevia.EditorSDK.Forms.ValuePanel();
			this.groupBoxNegativeDirection = new Zallevia.EditorSDK.Forms.GroupBox(components);
			this.vpPermissibleForceNegativeDirection = new Zallevia.EditorSDK.Forms.ValuePanel();
			this.vpMaximumForceNegativeDirection = new Zallevia.EditorSDK.Forms.ValuePanel();
			this.pictureBoxDiagram = new System.Windows.Forms.PictureBox();
			this.gbxBaseData = new Zallevia.EditorSDK.Forms.GroupBox(components);
			this.vpWorkPieceMass = new Zallevia.EditorSDK.Forms.ValuePanel();
			this.vpFittingPosition = new Zallevia.EditorSDK.Forms.ValuePanel();
			this.vpMassWithoutWorkPiece = new Zallevia.EditorSDK.Forms.ValuePanel();
			this.vpSupplyPressure = new Zallevia.EditorSDK.Forms.ValuePanel();
			this.lblMaximumForceDescription = new Zallevia.EditorSDK.Forms.Label();
			this.lblPermissibleForceDescription = new Zallevia.EditorSDK.Forms.Label();
			this.pb1 = new System.Windows.Forms.PictureBox();
			this.pb2 = new System.Windows.Forms.PictureBox();
			this.groupBoxPositiveDirection.SuspendLayout();
			this.groupBoxNegativeDirection.SuspendLayout();
			this.gbxBaseData.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBoxPositiveDirection
			// 
			this.groupBoxPositiveDirection.ComponentsEnabled = true;
			this.groupBoxPositiveDirection.Controls.Add(this.vpPermissibleForcePositiveDirection);
			this.groupBoxPositiveDirection.Controls.Add(this.vpMaximumForcePositiveDirection);
			this.groupBoxPositiveDirection.Location = new System.Drawing.Point(8, 8);
			this.groupBoxPositiveDirection.Name = "groupBoxPositiveDirection";
			this.groupBoxPositiveDirection.Size = new System.Drawing.Size(320, 72);
			this.groupBoxPositiveDirection.TabIndex = 0;
			this.groupBoxPositiveDirection.TabStop = false;
			this.groupBoxPositiveDirection.Text = "groupBoxPositiveDirection";
			this.groupBoxPositiveDirection.TranslationKey = null;
			// 
			// vpPermissibleForcePositiveDirection
			// 
			this.vpPermissibleForcePositiveDirection.Command = null;
			this.vpPermissibleForcePositiveDirection.LabelText = "vpPermissibleForcePositiveDirection";
			this.vpPermissibleForcePositiveDirection.LabelWidth = 174;
			this.vpPermissibleForcePositiveDirection.LinkedVar = null;
			this.vpPermissibleForcePositiveDirection.Location = new System.Drawing.Point(8, 40);
			this.vpPermissibleForcePositiveDirection.MaxValue = 0;
			this.vpPermissibleForcePositiveDirection.MinValue = 0;
			this.vpPermissibleForcePositiveDirection.Name = "vpPermissibleForcePositiveDirection";
			this.vpPermissibleForcePositiveDirection.Size = new System.Drawing.Size(304, 24);
			this.vpPermissibleForcePositiveDirection.TabIndex = 1;
			this.vpPermissibleForcePositiveDirection.UnitWidth = 60;
			this.vpPermissibleForcePositiveDirection.ValueText = "";
			// 
			// vpMaximumForcePositiveDirection
			// 
			this.vpMaximumForcePositiveDirection.Command = null;
			this.vpMaximumForcePositiveDirection.Editable = false;
			this.vpMaximumForcePositiveDirection.LabelText = "vpMaximumForcePositiveDirection";
			this.vpMaximumForcePositiveDirection.LabelWidth = 174;
			this.vpMaximumForcePositiveDirection.LinkedVar = null;
			this.vpMaximumForcePositiveDirection.Location = new System.Drawing.Point(8, 16);
			this.vpMaximumForcePositiveDirection.MaxValue = 0;
			this.vpMaximumForcePositiveDirection.MinValue = 0;
			this.vpMaximumForcePositiveDirection.Name = "vpMaximumForcePositiveDirection";
			this.vpMaximumForcePositiveDirection.Size = new System.Drawing.Size(304, 24);
			this.vpMaximumForcePositiveDirection.TabIndex = 0;
			this.vpMaximumForcePositiveDirection.TabStop = false;
			this.vpMaximumForcePositiveDirection.UnitWidth = 60;
			this.vpMaximumForcePositiveDirection.ValueText = "";
			// 
			// groupBoxNegativeDirection
			// 
			this.groupBoxNegativeDirection.ComponentsEnabled = true;
			this.groupBoxNegativeDirection.Controls.Add(this.vpPermissibleForceNegativeDirection);
			this.groupBoxNegativeDirection.Controls.Add(this.vpMaximumForceNegativeDirection);
			this.groupBoxNegativeDirection.Location = new System.Drawing.Point(8, 88);
			this.groupBoxNegativeDirection.Name = "groupBoxNegativeDirection";
			this.groupBoxNegativeDirection.Size = new System.Drawing.Size(320, 72);
			this.groupBoxNegativeDirection.TabIndex = 1;
			this.groupBoxNegativeDirection.TabStop = false;
			this.groupBoxNegativeDirection.Text = "groupBoxNegativeDirection";
			this.groupBoxNegativeDirection.TranslationKey = null;
			// 
			// vpPermissibleForceNegativeDirection
			// 
			this.vpPermissibleForceNegativeDirection.Command = null;
			this.vpPermissibleForceNegativeDirection.LabelText = "vpPermissibleForceNegativeDirection";
			this.vpPermissibleForceNegativeDirection.LabelWidth = 174;
			this.vpPermissibleForceNegativeDirection.LinkedVar = null;
			this.vpPermissibleForceNegativeDirection.Location = new System.Drawing.Point(8, 40);
			this.vpPermissibleForceNegativeDirection.MaxValue = 0;
			this.vpPermissibleForceNegativeDirection.MinValue = 0;
			this.vpPermissibleForceNegativeDirection.Name = "vpPermissibleForceNegativeDirection";
			this.vpPermissibleForceNegativeDirection.Size = new System.Drawing.Size(304, 24);
			this.vpPermissibleForceNegativeDirection.TabIndex = 0;
			this.vpPermissibleForceNegativeDirection.UnitWidth = 60;
			this.vpPermissibleForceNegativeDirection.ValueText = "";
			// 
			// vpMaximumForceNegativeDirection
			// 
			this.vpMaximumForceNegativeDirection.Command = null;
			this.vpMaximumForceNegativeDirection.Editable = false;
			this.vpMaximumForceNegativeDirection.LabelText = "vpMaximumForceNegativeDirection";
			this.vpMaximumForceNegativeDirection.LabelWidth = 174;
			this.vpMaximumForceNegativeDirection.LinkedVar = null;
			this.vpMaximumForceNegativeDirection.Location = new System.Drawing.Point(8, 16);
			this.vpMaximumForceNegativeDirection.MaxValue = 0;
			this.vpMaximumForceNegativeDirection.MinValue = 0;
			this.vpMaximumForceNegativeDirection.Name = "vpMaximumForceNegativeDirection";
			this.vpMaximumForceNegativeDirection.Size = new System.Drawing.Size(304, 24);
			this.vpMaximumForceNegativeDirection.TabIndex = 1;
			this.vpMaximumForceNegativeDirection.TabStop = false;
			this.vpMaximumForceNegativeDirection.UnitWidth = 60;
			this.vpMaximumForceNegativeDirection.ValueText = "";
			// 
			// pictureBoxDiagram
			// 
			this.pictureBoxDiagram.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.pictureBoxDiagram.Location = new System.Drawing.Point(336, 8);
			this.pictureBoxDiagram.Name = "pictureBoxDiagram";
			this.pictureBoxDiagram.Size = new System.Drawing.Size(295, 246);
			this.pictureBoxDiagram.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureBoxDiagram.TabIndex = 3;
			this.pictureBoxDiagram.TabStop = false;
			// 
			// gbxBaseData
			// 
			this.gbxBaseData.ComponentsEnabled = true;
			this.gbxBaseData.Controls.Add(this.vpWorkPieceMass);
			this.gbxBaseData.Controls.Add(this.vpFittingPosition);
			this.gbxBaseData.Controls.Add(this.vpMassWithoutWorkPiece);
			this.gbxBaseData.Controls.Add(this.vpSupplyPressure);
			this.gbxBaseData.Location = new System.Drawing.Point(8, 184);
			this.gbxBaseData.Name = "gbxBaseData";
			this.gbxBaseData.Size = new System.Drawing.Size(320, 120);
			this.gbxBaseData.TabIndex = 2;
			this.gbxBaseData.TabStop = false;
			this.gbxBaseData.TranslationKey = "";
			// 
			// vpWorkPieceMass
			// 
			this.vpWorkPieceMass.Command = null;
			this.vpWorkPieceMass.DisplayFormat.FormatString = "CF1";
			this.vpWorkPieceMass.Editable = false;
			this.vpWorkPieceMass.EditFormat.FormatString = "CF1";
			this.vpWorkPieceMass.LabelText = "Work piece mass:";
			this.vpWorkPieceMass.LabelWidth = 174;
			this.vpWorkPieceMass.LinkedVar = null;
			this.vpWorkPieceMass.Location = new System.Drawing.Point(8, 40);
			this.vpWorkPieceMass.MaxValue = 0;
			this.vpWorkPieceMass.MinValue = 0;
			this.vpWorkPieceMass.Name = "vpWorkPieceMass";
			this.vpWorkPieceMass.Size = new System.Drawing.Size(304, 24);
			this.vpWorkPieceMass.TabIndex = 1;
			this.vpWorkPieceMass.TabStop = false;
			this.vpWorkPieceMass.UnitWidth = 60;
			this.vpWorkPieceMass.ValueText = "";
			// 
			// vpFittingPosition
			// 
			this.vpFittingPosition.Command = null;
			this.vpFittingPosition.DisplayFormat.FormatString = "CD2";
			this.vpFittingPosition.Editable = false;
			this.vpFittingPosition.EditFormat.FormatString = "CD2";
			this.vpFittingPosition.LabelText = "Fitting position:";
			this.vpFittingPosition.LabelWidth = 174;
			this.vpFittingPosition.LinkedVar = null;
			this.vpFittingPosition.Location = new System.Drawing.Point(8, 88);
			this.vpFittingPosition.MaxValue = 0;
			this.vpFittingPosition.MinValue = 0;
			this.vpFittingPosition.Name = "vpFittingPosition";
			this.vpFittingPosition.Size = new System.Drawing.Size(304, 24);
			this.vpFittingPosition.TabIndex = 3;
			this.vpFittingPosition.TabStop = false;
			this.vpFittingPosition.Tag = "";
			this.vpFittingPosition.UnitWidth = 60;
			this.vpFittingPosition.ValueText = "";
			// 
			// vpMassWithoutWorkPiece
			// 
			this.vpMassWithoutWorkPiece.Command = null;
			this.vpMassWithoutWorkPiece.DisplayFormat.FormatString = "CF1";
			this.vpMassWithoutWorkPiece.Editable = false;
			this.vpMassWithoutWorkPiece.EditFormat.FormatString = "CF1";
			this.vpMassWithoutWorkPiece.LabelText = "Mass without work piece:";
			this.vpMassWithoutWorkPiece.LabelWidth = 174;
			this.vpMassWithoutWorkPiece.LinkedVar = null;
			this.vpMassWithoutWorkPiece.Location = new System.Drawing.Point(8, 16);
			this.vpMassWithoutWorkPiece.MaxValue = 0;
			this.vpMassWithoutWorkPiece.MinValue = 0;
			this.vpMassWithoutWorkPiece.Name = "vpMassWithoutWorkPiece";
			this.vpMassWithoutWorkPiece.Size = new System.Drawing.Size(304, 24);
			this.vpMassWithoutWorkPiece.TabIndex = 0;
			this.vpMassWithoutWorkPiece.TabStop = false;
			this.vpMassWithoutWorkPiece.UnitWidth = 60;
			this.vpMassWithoutWorkPiece.ValueText = "";
			// 
			// vpSupplyPressure
			// 
			this.vpSupplyPressure.Command = null;
			this.vpSupplyPressure.DisplayFormat.FormatString = "CD2";
			this.vpSupplyPressure.Editable = false;
			this.vpSupplyPressure.EditFormat.FormatString = "CD2";
			this.vpSupplyPressure.LabelText = "Supply pressure:";
			this.vpSupplyPressure.LabelWidth = 174;
			this.vpSupplyPressure.LinkedVar = null;
			this.vpSupplyPressure.Location = new System.Drawing.Point(8, 64);
			this.vpSupplyPressure.MaxValue = 0;
			this.vpSupplyPressure.MinValue = 0;
			this.vpSupplyPressure.Name = "vpSupplyPressure";
			this.vpSupplyPressure.Size = new System.Drawing.Size(304, 24);
			this.vpSupplyPressure.TabIndex = 2;
			this.vpSupplyPressure.TabStop = false;
			this.vpSupplyPressure.Tag = "";
			this.vpSupplyPressure.UnitWidth = 60;
			this.vpSupplyPressure.ValueText = "";
			// 
			// lblMaximumForceDescription
			// 
			this.lblMaximumForceDescription.Location = new System.Drawing.Point(360, 264);
			this.lblMaximumForceDescription.Name = "lblMaximumForceDescription";
			this.lblMaximumForceDescription.Size = new System.Drawing.Size(248, 16);
			this.lblMaximumForceDescription.TabIndex = 36;
			this.lblMaximumForceDescription.Text = "= Description";
			this.lblMaximumForceDescription.TextVarLink = null;
			// 
			// lblPermissibleForceDescription
			// 
			this.lblPermissibleForceDescription.Location = new System.Drawing.Point(360, 288);
			this.lblPermissibleForceDescription.Name = "lblPermissibleForceDescription";
			this.lblPermissibleForceDescription.Size = new System.Drawing.Size(248, 16);
			this.lblPermissibleForceDescription.TabIndex = 37;
			this.lblPermissibleForceDescription.Text = "= Description";
			this.lblPermissibleForceDescription.TextVarLink = null;
			// 
			// pb1
			// 
			this.pb1.Location = new System.Drawing.Point(344, 264);
			this.pb1.Name = "pb1";
			this.pb1.Size = new System.Drawing.Size(16, 16);
			this.pb1.TabIndex = 38;
			this.pb1.TabStop = false;
			// 
			// pb2
			// 
			this.pb2.Location = new System.Drawing.Point(344, 288);
			this.pb2.Name = "pb2";
			this.pb2.Size = new System.Drawing.Size(16, 16);
			this.pb2.TabIndex = 39;
			this.pb2.TabStop = false;
			// 
			// MeasureForcePage
			// 
			this.Controls.Add(this.pb2);
			this.Controls.Add(this.pb1);
			this.Controls.Add(this.lblPermissibleForceDescription);
			this.Controls.Add(this.lblMaximumForceDescription);
			this.Controls.Add(this.gbxBaseData);
			this.Controls.Add(this.pictureBoxDiagram);
			this.Controls.Add(this.groupBoxNegativeDirection);
			this.Controls.Add(this.groupBoxPositiveDirection);
			this.HelpInfo.Bookmark = "";
			this.HelpInfo.Events.GotFocusEvent = false;
			this.HelpInfo.Events.MouseDownEvent = true;
			this.HelpInfo.HelpFile = null;
			this.InfoLabelVisible = false;
			this.Name = "MeasureForcePage";
			this.Size = new System.Drawing.Size(920, 750);
			this.Controls.SetChildIndex(this.groupBoxPositiveDirection, 0);
			this.Controls.SetChildIndex(this.groupBoxNegativeDirection, 0);
			this.Controls.SetChildIndex(this.pictureBoxDiagram, 0);
			this.Controls.SetChildIndex(this.gbxBaseData, 0);
			this.Controls.SetChildIndex(this.lblMaximumForceDescription, 0);
			this.Controls.SetChildIndex(this.lblPermissibleForceDescription, 0);
			this.Controls.SetChildIndex(this.pb1, 0);
			this.Controls.SetChildIndex(this.pb2, 0);
			this.groupBoxPositiveDirection.ResumeLayout(false);
			this.groupBoxNegativeDirection.ResumeLayout(false);
			this.gbxBaseData.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
