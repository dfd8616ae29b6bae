using System;
using System.Collections;
using System.Drawing;
using System.Reflection;
using Zallevia.EditorSDK;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.MainPages
{
public class DirectModePositionPage : AxisMainPage, Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes.PNU.IPNUExportable
{
	private Zallevia.TORNETOR.PlugInImplementation.CMAX.Manager.DirectModeParameterManager directModeParameterManager;
	private Zallevia.EditorSDK.Forms.ValuePanel vpPositionTolerance;
	private Zallevia.EditorSDK.Forms.ValuePanel vpPositionWorkPieceMass;
	private Zallevia.EditorSDK.Forms.ValuePanel vpPositionDeceleration;
	private Zallevia.EditorSDK.Forms.ValuePanel vpPositionAcceleration;
	private Zallevia.EditorSDK.Forms.GroupBox gbxPosition;
	private Zallevia.EditorSDK.Forms.Button btnResetPositionTolerance;
	private Zallevia.EditorSDK.Forms.Button btnResetPositionWorkPieceMass;
	private Zallevia.EditorSDK.Forms.Button btnResetPositionDeceleration;
	private Zallevia.EditorSDK.Forms.Button btnResetPositionAcceleration;
	private Zallevia.EditorSDK.Forms.ValuePanel vpPositionVelocity;
	private Zallevia.EditorSDK.Forms.Button btnResetPositionVelocity;
	private Zallevia.EditorSDK.Forms.IndexedPictureBoxEx ipbDirectModePosition;
	private Zallevia.TORNETOR.PlugInImplementation.CMAX.Controls.InfoControl infoControl0;

	///<summary>
	///Required designer variable.
	///</summary>
	private System.ComponentModel.IContainer components = null;
	
	///<summary>
	///Standardkonstruktor
	///</summary>
	public DirectModePositionPage()
	{
		//
		// Required for Windows Form Designer support.
		//	
		InitializeComponent();
		
		Bitmap bmp = (Bitmap)Bitmap.FromStream(Assembly.GetExecutingAssembly().GetManifestResourceStream("Zallevia.TORNETOR.PlugInImplementation.CMAX.EmbeddedResources.ResetArrow.bmp"));
		bmp.MakeTransparent(Color.Magenta);
		btnResetPositionVelocity.Image = bmp;
		btnResetPositionAcceleration.Image = bmp;
		btnResetPositionDeceleration.Image = bmp;
		btnResetPositionWorkPieceMass.Image = bmp;	
		btnResetPositionTolerance.Image = bmp;

		this.ContextMenu = MainContextMenu;	
				
		//Set ContextHelp.
		this.HelpInfo.HelpFile = "DirectModePage";
		this.HelpInfo.Bookmark = "DirectModePositionPage";
		vpPositionVelocity.HelpInfo.Bookmark = "DirectModePositionVelocity";
		vpPositionAcceleration.HelpInfo.Bookmark = "DirectModePositionAcceleration";
		vpPositionDeceleration.HelpInfo.Bookmark = "DirectModePositionDeceleration";
		vpPositionWorkPieceMass.HelpInfo.Bookmark = "DirectModePositionWorkPieceMass";
		vpPositionTolerance.HelpInfo.Bookmark = "DirectModePositionTolerance";
		btnResetPositionVelocity.HelpInfo.Bookmark = "DirectModePositionVelocityResetButton";
		btnResetPositionAcceleration.HelpInfo.Bookmark = "DirectModePositionAccelerationResetButton";
		btnResetPositionDeceleration.HelpInfo.Bookmark = "DirectModePositionDecelerationResetButton";
		btnResetPositionWorkPieceMass.HelpInfo.Bookmark = "DirectModePositionWorkPieceMassResetButton";
		btnResetPositionTolerance.HelpInfo.Bookmark = "DirectModePositionToleranceResetButton";
	}

	public override Zallevia.TORNETOR.PlugInBase.Drives.Communication.CommunicationAdapter CommunicationAdapter
	{
		get
		{
			ArrayList syncUnits = new ArrayList();
			//if none of the following units are default, then we have to synchronize them.
			string[] directModeAndPns = {Translations.DirectModeName.ID, Translations.DirectModePositionModeTabPage.ID };

			syncUnits.Add(new Classes.SyncUnitDefaults(vpPositionVelocity, Params.CMAX.Axis[AxisIndex].DirectData.PositionMode.IsDefaultVelocity,
				Params.CMAX.Axis[AxisIndex].ApplicationData.Defaults.PositionControl.Velocity.FullName, directModeAndPns));

			syncUnits.Add(new Classes.SyncUnitDefaults(vpPositionAcceleration, Params.CMAX.Axis[AxisIndex].DirectData.PositionMode.IsDefaultAcceleration,
				Params.CMAX.Axis[AxisIndex].ApplicationData.Defaults.PositionControl.Acceleration.FullName, directModeAndPns));

			syncUnits.Add(new Classes.SyncUnitDefaults(vpPositionDeceleration, Params.CMAX.Axis[AxisIndex].DirectData.PositionMode.IsDefaultDeceleration,
				Params.CMAX.Axis[AxisIndex].ApplicationData.Defaults.PositionControl.Deceleration.FullName, directModeAndPns));

			syncUnits.Add(new Classes.SyncUnitDefaults(vpPositionWorkPieceMass, Params.CMAX.Axis[AxisIndex].DirectData.PositionMode.IsDefaultAuxiliaryMass,
				Params.CMAX.Axis[AxisIndex].ApplicationData.Defaults.WorkPieceMass.FullName, directModeAndPns));

			syncUnits.Add(new Classes.SyncUnitDefaults(vpPositionTolerance, Params.CMAX.Axis[AxisIndex].DirectData.PositionMode.IsDefaultTolerance,
				Params.CMAX.Axis[AxisIndex].ApplicationData.Defaults.PositionControl.Tolerance.FullName, directModeAndPns));

			return new Classes.TabPageCommunicationAdapter(Translations.DirectModeName.ID, Translations.DirectModePositionModeTabPage.ID,
				new string[]{UploadMethod}, new string[]{DownloadMethod}, (Zallevia.TORNETOR.PlugInBase.Drives.Communication.SynchronisationUnit[])syncUnits.ToArray(typeof(Zallevia.TORNETOR.PlugInBase.Drives.Communication.SynchronisationUnit)));
		}
	}

	public override bool IsValid()
	{
		if (Params.CMAX.Axis[AxisIndex].DirectData.PositionMode.GetVar().Valid == true)
		{
			return base.IsValid();
		}
		return false;
	}

	protected override void InitSP()
	{
		base.InitSP();

		vpPositionVelocity.LabelTranslationKey = Translations.DirectModePositionModeSpeedValuePanel.ID;
		vpPositionAcceleration.LabelTranslationKey = Translations.DirectModePositionModeAccelerationValuePanel.ID;
		vpPositionDeceleration.LabelTranslationKey = Translations.DirectModePositionModeDecelerationValuePanel.ID;
		vpPositionWorkPieceMass.LabelTranslationKey = Translations.DirectModeAuxiliaryMassValuePanel.ID;
		vpPositionTolerance.LabelTranslationKey = Translations.DirectModeToleranceValuePanel.ID;

		vpPositionVelocity.UnitType = Manager.UnitTypeManager.GetVelocityUnitType(AxisIndex);
		vpPositionAcceleration.UnitType = Manager.UnitTypeManager.GetAccelerationUnitType(AxisIndex);
		vpPositionDeceleration.UnitType = Manager.UnitTypeManager.GetAccelerationUnitType(AxisIndex);
		vpPositionWorkPieceMass.UnitType = Manager.UnitTypeManager.GetMassUnitType(AxisIndex);
		vpPositionTolerance.UnitType = Manager.UnitTypeManager.GetPositionUnitType(AxisIndex);

		vpPositionWorkPieceMass.InnerToolTipProviderTranslate = false;

		btnResetPositionVelocity.TranslationKey = Translations.DirectModeResetPositionControlVelocityButton.ID;
		btnResetPositionAcceleration.TranslationKey = Translations.DirectModeResetPositionControlAccelerationButton.ID;
		btnResetPositionDeceleration.TranslationKey = Translations.DirectModeResetPositionControlDecelerationButton.ID;
		btnResetPositionWorkPieceMass.TranslationKey = Translations.DirectModeResetAuxiliaryMassButton.ID;
		btnResetPositionTolerance.TranslationKey = Translations.DirectModeResetPositionControlToleranceButton.ID;
		TooltipProvider.SetToolTip(btnResetPositionVelocity, Translations.TooltipSetDefaultButton.ID);
		TooltipProvider.SetToolTip(btnResetPositionAcceleration, Translations.TooltipSetDefaultButton.ID);
		TooltipProvider.SetToolTip(btnResetPositionDeceleration, Translations.TooltipSetDefaultButton.ID);
		TooltipProvider.SetToolTip(btnResetPositionWorkPieceMass, Translations.TooltipSetDefaultButton.ID);
		TooltipProvider.SetToolTip(btnResetPositionTolerance, Translations.TooltipSetDefaultButton.ID);

		vpPositionVelocity.UnitType = Manager.UnitTypeManager.GetVelocityUnitType(AxisIndex);
		vpPositionAcceleration.UnitType = Manager.UnitTypeManager.GetAccelerationUnitType(AxisIndex);
		vpPositionDeceleration.UnitType = Manager.UnitTypeManager.GetAccelerationUnitType(AxisIndex);
		vpPositionWorkPieceMass.UnitType = Manager.UnitTypeManager.GetMassUnitType(AxisIndex);
		vpPositionTolerance.UnitType = Manager.UnitTypeManager.GetPositionUnitType(AxisIndex);

		vpPositionVelocity.ValueVarLink = Params.CMAX.Axis[AxisIndex].DirectData.PositionMode.Velocity;
		vpPositionAcceleration.ValueVarLink = Params.CMAX.Axis[AxisIndex].DirectData.PositionMode.Acceleration;
		vpPositionDeceleration.ValueVarLink = Params.CMAX.Axis[AxisIndex].DirectData.PositionMode.Deceleration;
		vpPositionWorkPieceMass.ValueVarLink = Params.CMAX.Axis[AxisIndex].DirectData.PositionMode.AuxiliaryMass;
		vpPositionTolerance.ValueVarLink = Params.CMAX.Axis[AxisIndex].DirectData.PositionMode.Tolerance;
		
		vpPositionVelocity.SetDescriptionLabelImage(Image.FromStream(Assembly.GetExecutingAssembly().GetManifestResourceStream("Zallevia.TORNETOR.PlugInImplementation.CMAX.EmbeddedResources.1.jpg")), ContentAlignment.MiddleRight);
		vpPositionAcceleration.SetDescriptionLabelImage(Image.FromStream(Assembly.GetExecutingAssembly().GetManifestResourceStream("Zallevia.TORNETOR.PlugInImplementation.CMAX.EmbeddedResources.2.jpg")), ContentAlignment.MiddleRight);
		vpPositionDeceleration.SetDescriptionLabelImage(Image.FromStream(Assembly.GetExecutingAssembly().GetManifestResourceStream("Zallevia.TORNETOR.PlugInImplementation.CMAX.EmbeddedResources.3.jpg")), ContentAlignment.MiddleRight);

		//add Event Handlers
		Params.CMAX.Axis[AxisIndex].DirectData.PositionMode.DirectModeParameterControl.AsyncValueChanged += new EventHandler(this.DirectModeParameterControl_AsyncValueChanged);
		Params.CMAX.Axis[AxisIndex].SystemOfMeasurement.SystemOfUnitsTable.ValueChanged += new EventHandler(this.SystemOfUnitsTableChanged);
		
		Params.CMAX.Axis[AxisIndex].DirectData.PositionMode.AuxiliaryMass.ValidChanged += new EventHandler(MassInfoChanged);

		Params.CMAX.Axis[AxisIndex].DirectData.PositionMode.MassInfo.ValueChanged += new EventHandler(MassInfoChanged);
		ServiceProvider.TransTable.LanguageChanged += new EventHandler(this.TransTableLanguageChanged);

		directModeParameterManager = new Manager.DirectModeParameterManager(ServiceProvider, AxisIndex, DirectModeConstants.Mode.PositionMode);
		//Load Picture
		LoadImages(ipbDirectModePosition, Params.Images.DirectModePositionTypes.FullName);

		OnSystemOfUnitsTableChanged();
		OnMassInfoChanged();

		vpPositionVelocity.MouseEnter += new EventHandler(this.PnuMouseEnter);
		vpPositionAcceleration.MouseEnter += new EventHandler(this.PnuMouseEnter);
		vpPositionDeceleration.MouseEnter += new EventHandler(this.PnuMouseEnter);
		vpPositionWorkPieceMass.MouseEnter += new EventHandler(this.PnuMouseEnter);
		vpPositionTolerance.MouseEnter += new EventHandler(this.PnuMouseEnter);
	}

	///<summary>
	/// Clean up any resources being used.
	///</summary>
	protected override void CleanupSP()
	{
		Params.CMAX.Axis[AxisIndex].DirectData.PositionMode.DirectModeParameterControl.AsyncValueChanged -= new EventHandler(this.DirectModeParameterControl_AsyncValueChanged);
		Params.CMAX.Axis[AxisIndex].SystemOfMeasurement.SystemOfUnitsTable.ValueChanged -= new EventHandler(this.SystemOfUnitsTableChanged);
		Params.CMAX.Axis[AxisIndex].DirectData.PositionMode.AuxiliaryMass.ValidChanged -= new EventHandler(MassInfoChanged);
		Params.CMAX.Axis[AxisIndex].DirectData.PositionMode.MassInfo.ValueChanged -= new EventHandler(MassInfoChanged);
		ServiceProvider.TransTable.LanguageChanged -= new EventHandler(this.TransTableLanguageChanged);
		
		vpPositionVelocity.MouseEnter -= new EventHandler(this.PnuMouseEnter);
		vpPositionAcceleration.MouseEnter -= new EventHandler(this.PnuMouseEnter);
		vpPositionDeceleration.MouseEnter -= new EventHandler(this.PnuMouseEnter);
		vpPositionWorkPieceMass.MouseEnter -= new EventHandler(this.PnuMouseEnter);
		vpPositionTolerance.MouseEnter -= new EventHandler(this.PnuMouseEnter);
		
		base.CleanupSP();
	}

	///<summary>
	///Triggert ein Neuladen der Besonderen Eigenschaften vom Treiber
	///</summary>
	public override void OnSelection()
	{
		base.OnSelection();		
		UpdateLayout();
	}

	///<summary>
	/// Called before Upload of Page
	///</summary>
	protected override void BeforeUploadPage()
	{
		btnResetPositionVelocity.Focus();
	}

	///<summary>
	/// Called before Download of Page
	///</summary>
	protected override void BeforeDownloadPage()
	{
		btnResetPositionVelocity.Focus();
	}

	///<summary>
	/// Triggers the resetting of the Page
	///</summary>
	protected override void ResetPage()
	{
		ServiceProvider.SendCommand(Manager.CommandsManager.GetResetPageDirectModePositionCommand(AxisIndex), CommandEventArgs.Empty);
	}

	///<summary>
	/// Clears the corresponding bit so that the parameter uses its default.
	///</summary>
	private void SetDefault(DirectModeConstants.BitPosition bitPosition)
	{
		directModeParameterManager.SetDirectModeParameterControlBit(bitPosition, false);
		UpdateLayout();
	}

	///<summary>
	/// Sets the corresponding bit so that the parameter no longer uses its default.
	///</summary>
	/// <param name="bitPosition">the corresponding bit position</param>
	private void SetNoDefault(DirectModeConstants.BitPosition bitPosition)
	{
		if (directModeParameterManager != null)
		{		
			directModeParameterManager.SetDirectModeParameterControlBit(bitPosition, true);
			UpdateLayout();
		}
	}
	///<summary>
	/// Updates the controls of the page
	///</summary>
	private void UpdateLayout()
	{
		SetDefaultColor(vpPositionVelocity, !directModeParameterManager.GetDirectModeParameterControlBit(DirectModeConstants.BitPosition.VelocityPosition));
		SetDefaultColor(vpPositionAcceleration, !directModeParameterManager.GetDirectModeParameterControlBit(DirectModeConstants.BitPosition.Acceleration));
		SetDefaultColor(vpPositionDeceleration, !directModeParameterManager.GetDirectModeParameterControlBit(DirectModeConstants.BitPosition.Deceleration));
		SetDefaultColor(vpPositionWorkPieceMass, !directModeParameterManager.GetDirectModeParameterControlBit(DirectModeConstants.BitPosition.WorkPieceMass));
		SetDefaultColor(vpPositionTolerance, !directModeParameterManager.GetDirectModeParameterControlBit(DirectModeConstants.BitPosition.TolerancePosition));
	}

	///<summary>
	/// Sets the default color of the ValuePanel
	///</summary>
	private static void SetDefaultColor(Zallevia.EditorSDK.Forms.ValuePanel val, bool DefValue)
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
		
	///<summary>
	///occurs, when the tranlation has changed and the texts must be updated.
	///</summary>
	private void TransTableLanguageChanged(object sender, EventArgs e)
	{
		OnMassInfoChanged();
	}

	///<summary>
	///occurs, when the auxiliary mass has changed and needs to be calculated
	///</summary>
	///<param name="sender">sender</param>
	///<param name="e">Parameter der das gesetzte WertChanged-Ereignis beschreibt</param>
	private void MassInfoChanged(object sender, EventArgs e)
	{
		OnMassInfoChanged();
	}

	///<summary>
	///occurs, when the auxiliary mass has changed and needs to be calculated
	///</summary>
	private void OnMassInfoChanged()
	{
		CMAXVarsT.MassInfoEnum massinfo = Params.CMAX.Axis[AxisIndex].DirectData.PositionMode.MassInfo.Value;

		string infotext = Zallevia.TORNETOR.PlugInImplementation.CMAX.Manager.CMAXLogic.GetMassInfoToolTipTranslationKey(Params.CMAX.Axis[AxisIndex].DirectData.PositionMode.MassInfo.Value, Translations);

		bool massValid = Params.CMAX.Axis[AxisIndex].DirectData.PositionMode.AuxiliaryMass.Valid;
		infoControl0.Visible = massValid && !(massinfo == CMAXVarsT.MassInfoEnum.Green);
		infoControl0.TranslationKey = infotext;
	}

	///<summary>
	///wird aufgerufen, wenn asynchron die Force Bits geändert wurden
	///</summary>
	private void DirectModeParameterControl_AsyncValueChanged(object sender, EventArgs e)
	{
		// update layout
		UpdateLayout();
	}

	private void vpPositionVelocity_ValueTextChanged(object sender, EventArgs e)
	{
		SetNoDefault(DirectModeConstants.BitPosition.VelocityPosition);
	}

	private void vpPositionAcceleration_ValueTextChanged(object sender, EventArgs e)
	{
		SetNoDefault(DirectModeConstants.BitPosition.Acceleration);
	}

	private void vpPositionDeceleration_ValueTextChanged(object sender, EventArgs e)
	{
		SetNoDefault(DirectModeConstants.BitPosition.Deceleration);
	}

	private void vpPositionWorkPieceMass_ValueTextChanged(object sender, EventArgs e)
	{
		SetNoDefault(DirectModeConstants.BitPosition.WorkPieceMass);
	}

	private void vpPositionTolerance_ValueTextChanged(object sender, EventArgs e)
	{
		SetNoDefault(DirectModeConstants.BitPosition.TolerancePosition);
	}

	private void btnResetPositionVelocity_Click(object sender, EventArgs e)
	{
		SetDefault(DirectModeConstants.BitPosition.VelocityPosition);
	}

	private void btnResetPositionAcceleration_Click(object sender, EventArgs e)
	{
		SetDefault(DirectModeConstants.BitPosition.Acceleration);
	}

	private void btnResetPositionDeceleration_Click(object sender, EventArgs e)
	{
		SetDefault(DirectModeConstants.BitPosition.Deceleration);
	}

	private void btnResetPositionWorkPieceMass_Click(object sender, EventArgs e)
	{
		SetDefault(DirectModeConstants.BitPosition.WorkPieceMass);
	}

	private void btnResetPositionTolerance_Click(object sender, EventArgs e)
	{
		SetDefault(DirectModeConstants.BitPosition.TolerancePosition);
	}

	private void vpPositionVelocity_TextGotFocus(object sender, EventArgs e)
	{
		vpPositionVelocity.ValueTextChanged += new EventHandler(this.vpPositionVelocity_ValueTextChanged);
	}

	private void vpPositionVelocity_TextLostFocus(object sender, EventArgs e)
	{
		vpPositionVelocity.ValueTextChanged -= new EventHandler(this.vpPositionVelocity_ValueTextChanged);
	}

	private void vpPositionAcceleration_TextGotFocus(object sender, EventArgs e)
	{
		vpPositionAcceleration.ValueTextChanged += new EventHandler(this.vpPositionAcceleration_ValueTextChanged);
	}

	private void vpPositionAcceleration_TextLostFocus(object sender, EventArgs e)
	{
		vpPositionAcceleration.ValueTextChanged -= new EventHandler(this.vpPositionAcceleration_ValueTextChanged);
	}

	private void vpPositionDeceleration_TextGotFocus(object sender, EventArgs e)
	{
		vpPositionDeceleration.ValueTextChanged += new EventHandler(this.vpPositionDeceleration_ValueTextChanged);
	}

	private void vpPositionDeceleration_TextLostFocus(object sender, EventArgs e)
	{
		vpPositionDeceleration.ValueTextChanged -= new EventHandler(this.vpPositionDeceleration_ValueTextChanged);
	}

	private void vpPositionWorkPieceMass_TextGotFocus(object sender, EventArgs e)
	{
		vpPositionWorkPieceMass.ValueTextChanged += new EventHandler(this.vpPositionWorkPieceMass_ValueTextChanged);
	}

	private void vpPositionWorkPieceMass_TextLostFocus(object sender, EventArgs e)
	{
		vpPositionWorkPieceMass.ValueTextChanged -= new EventHandler(this.vpPositionWorkPieceMass_ValueTextChanged);
	}

	private void vpPositionTolerance_TextGotFocus(object sender, EventArgs e)
	{
		vpPositionTolerance.ValueTextChanged += new EventHandler(this.vpPositionTolerance_ValueTextChanged);
	}

	private void vpPositionTolerance_TextLostFocus(object sender, EventArgs e)
	{
		vpPositionTolerance.ValueTextChanged -= new EventHandler(this.vpPositionTolerance_ValueTextChanged);
	}

	///<summary>
	///Occurs when the system of units changed and updates the system of measurement
	///</summary>
	private void SystemOfUnitsTableChanged(object sender, EventArgs e)
	{
		OnSystemOfUnitsTableChanged();
	}

	/// <summary>
	/// If the type of the cylinder changes and the SystemOfMeasurement Changed.
	/// All other informations that do not depend on this type or the mass info changed event will be updated here.
	/// </summary>
	private void OnSystemOfUnitsTableChanged()
	{
		if (Params.CMAX.Axis[AxisIndex].Configuration.Cylinder.IsLinear.Value)
		{
			//Auxiliary Mass
			vpPositionWorkPieceMass.LabelTranslationKey = Translations.DirectModeAuxiliaryMassValuePanel.ID;
		}
		else
		{
			//Auxiliary Moment
			vpPositionWorkPieceMass.LabelTranslationKey = Translations.DirectModeAuxiliaryMomentValuePanel.ID;
		}
	}

	#region IPNUExportable Members

	public string PageTranslationKey
	{
		get
		{
			return "DirectModePositionPage";
		}
	}

	public int ExportNodeIndex
	{
		get
		{
			return 0;
		}
	}

	public override Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes.PNU.PNUItemCollection PNUItems
	{
		get
		{
			if (pnuItems == null)
			{
				pnuItems = new Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes.PNU.PNUItemCollection();
				pnuItems.Add(new Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes.PNU.PNUItem(521, 2));	// PosVelocity
				pnuItems.Add(new Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes.PNU.PNUItem(540, 1));	// PosAcceleration
				pnuItems.Add(new Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes.PNU.PNUItem(541, 1));	// PosDeceleration
				pnuItems.Add(new Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes.PNU.PNUItem(542, 1));	// PosAuxMass
				pnuItems.Add(new Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes.PNU.PNUItem(544, 1));	// PosTolerance
				pnuItems.Add(new Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes.PNU.PNUItem(545, 1));	// PosMassInfo
			}

			return pnuItems;
		}
	}

	#endregion

	#region Component Designer generierter Code
	
	///<summary>
	///Erforderliche Methode für die Designerunterstützung. 
	///Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
	///</summary>
	private void InitializeComponent()
	{
		this.components = new System.ComponentModel.Container();
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DirectModePositionPage));
		this.gbxPosition = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
		this.infoControl0 = new Zallevia.TORNETOR.PlugInImplementation.CMAX.Controls.InfoControl();
		this.btnResetPositionTolerance = new Zallevia.EditorSDK.Forms.Button();
		this.btnResetPositionWorkPieceMass = new Zallevia.EditorSDK.Forms.Button();
		this.btnResetPositionDeceleration = new Zallevia.EditorSDK.Forms.Button();
		this.btnResetPositionAcceleration = new Zallevia.EditorSDK.Forms.Button();
		this.vpPositionTolerance = new Zallevia.EditorSDK.Forms.ValuePanel();
		this.vpPositionWorkPieceMass = new Zallevia.EditorSDK.Forms.ValuePanel();
		this.vpPositionDeceleration = new Zallevia.EditorSDK.Forms.ValuePanel();
		this.vpPositionAcceleration = new Zallevia.EditorSDK.Forms.ValuePanel();
		this.vpPositionVelocity = new Zallevia.EditorSDK.Forms.ValuePanel();
		this.btnResetPositionVelocity = new Zallevia.EditorSDK.Forms.Button();
		this.ipbDirectModePosition = new Zallevia.EditorSDK.Forms.IndexedPictureBoxEx(this.components);
		this.gbxPosition.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.ipbDirectModePosition)).BeginInit();
		this.SuspendLayout();
		// 
		// gbxPosition
		// 
		this.gbxPosition.ComponentsEnabled = true;
		this.gbxPosition.Controls.Add(this.infoControl0);
		this.gbxPosition.Controls.Add(this.btnResetPositionTolerance);
		this.gbxPosition.Controls.Add(this.btnResetPositionWorkPieceMass);
		this.gbxPosition.Controls.Add(this.btnResetPositionDeceleration);
		this.gbxPosition.Controls.Add(this.btnResetPositionAcceleration);
		this.gbxPosition.Controls.Add(this.vpPositionTolerance);
		this.gbxPosition.Controls.Add(this.vpPositionWorkPieceMass);
		this.gbxPosition.Controls.Add(this.vpPositionDeceleration);
		this.gbxPosition.Controls.Add(this.vpPositionAcceleration);
		this.gbxPosition.Controls.Add(this.vpPositionVelocity);
		this.gbxPosition.Controls.Add(this.btnResetPositionVelocity);
		this.gbxPosition.Location = new System.Drawing.Point(8, 0);
		this.gbxPosition.Name = "gbxPosition";
		this.gbxPosition.Size = new System.Drawing.Size(496, 157);
		this.gbxPosition.TabIndex = 0;
		this.gbxPosition.TabStop = false;
		this.gbxPosition.Translate = false;
		this.gbxPosition.TranslationKey = "";
		// 
		// infoControl0
		// 
		this.infoControl0.AutoSize = true;
		this.infoControl0.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("infoControl0.BackgroundImage")));
		this.infoControl0.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
		this.infoControl0.Command = null;
		this.infoControl0.Cursor = System.Windows.Forms.Cursors.Hand;
		this.infoControl0.LinkedVar = null;
		this.infoControl0.Location = new System.Drawing.Point(296, 93);
		this.infoControl0.Name = "infoControl0";
		this.infoControl0.Size = new System.Drawing.Size(16, 16);
		this.infoControl0.TabIndex = 10;
		this.infoControl0.TranslationKey = null;
		// 
		// btnResetPositionTolerance
		// 
		this.btnResetPositionTolerance.Command = null;
		this.btnResetPositionTolerance.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
		this.btnResetPositionTolerance.Location = new System.Drawing.Point(320, 116);
		this.btnResetPositionTolerance.MouseDownCommand = null;
		this.btnResetPositionTolerance.MouseUpCommand = null;
		this.btnResetPositionTolerance.Name = "btnResetPositionTolerance";
		this.btnResetPositionTolerance.Size = new System.Drawing.Size(75, 20);
		this.btnResetPositionTolerance.TabIndex = 9;
		this.btnResetPositionTolerance.Text = "ResetTolerance";
		this.btnResetPositionTolerance.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		this.btnResetPositionTolerance.Click += new System.EventHandler(this.btnResetPositionTolerance_Click);
		// 
		// btnResetPositionWorkPieceMass
		// 
		this.btnResetPositionWorkPieceMass.Command = null;
		this.btnResetPositionWorkPieceMass.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
		this.btnResetPositionWorkPieceMass.Location = new System.Drawing.Point(320, 91);
		this.btnResetPositionWorkPieceMass.MouseDownCommand = null;
		this.btnResetPositionWorkPieceMass.MouseUpCommand = null;
		this.btnResetPositionWorkPieceMass.Name = "btnResetPositionWorkPieceMass";
		this.btnResetPositionWorkPieceMass.Size = new System.Drawing.Size(75, 20);
		this.btnResetPositionWorkPieceMass.TabIndex = 7;
		this.btnResetPositionWorkPieceMass.Text = "ResetAuxiliaryMass";
		this.btnResetPositionWorkPieceMass.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		this.btnResetPositionWorkPieceMass.Click += new System.EventHandler(this.btnResetPositionWorkPieceMass_Click);
		// 
		// btnResetPositionDeceleration
		// 
		this.btnResetPositionDeceleration.Command = null;
		this.btnResetPositionDeceleration.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
		this.btnResetPositionDeceleration.Location = new System.Drawing.Point(320, 66);
		this.btnResetPositionDeceleration.MouseDownCommand = null;
		this.btnResetPositionDeceleration.MouseUpCommand = null;
		this.btnResetPositionDeceleration.Name = "btnResetPositionDeceleration";
		this.btnResetPositionDeceleration.Size = new System.Drawing.Size(75, 20);
		this.btnResetPositionDeceleration.TabIndex = 5;
		this.btnResetPositionDeceleration.Text = "ResetDeceleration";
		this.btnResetPositionDeceleration.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		this.btnResetPositionDeceleration.Click += new System.EventHandler(this.btnResetPositionDeceleration_Click);
		// 
		// btnResetPositionAcceleration
		// 
		this.btnResetPositionAcceleration.Command = null;
		this.btnResetPositionAcceleration.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
		this.btnResetPositionAcceleration.Location = new System.Drawing.Point(320, 41);
		this.btnResetPositionAcceleration.MouseDownCommand = null;
		this.btnResetPositionAcceleration.MouseUpCommand = null;
		this.btnResetPositionAcceleration.Name = "btnResetPositionAcceleration";
		this.btnResetPositionAcceleration.Size = new System.Drawing.Size(75, 20);
		this.btnResetPositionAcceleration.TabIndex = 3;
		this.btnResetPositionAcceleration.Text = "ResetAcceleration";
		this.btnResetPositionAcceleration.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		this.btnResetPositionAcceleration.Click += new System.EventHandler(this.btnResetPositionAcceleration_Click);
		// 
		// vpPositionTolerance
		// 
		this.vpPositionTolerance.Command = null;
		this.vpPositionTolerance.DisplayFormat.FormatString = "CD0";
		this.vpPositionTolerance.DisplayFormat.ReadOnly = false;
		this.vpPositionTolerance.EditFormat.FormatString = "CD0";
		this.vpPositionTolerance.EditFormat.ReadOnly = false;
		this.vpPositionTolerance.LabelText = "Tolerance:";
		this.vpPositionTolerance.LabelWidth = 174;
		this.vpPositionTolerance.LinkedVar = null;
		this.vpPositionTolerance.Location = new System.Drawing.Point(8, 116);
		this.vpPositionTolerance.MaxValue = 0;
		this.vpPositionTolerance.MinValue = 0;
		this.vpPositionTolerance.Name = "vpPositionTolerance";
		this.vpPositionTolerance.Size = new System.Drawing.Size(304, 24);
		this.vpPositionTolerance.TabIndex = 8;
		this.vpPositionTolerance.UnitText = "mm";
		this.vpPositionTolerance.UnitWidth = 60;
		this.vpPositionTolerance.ValueText = "";
		this.vpPositionTolerance.TextGotFocus += new System.EventHandler(this.vpPositionTolerance_TextGotFocus);
		this.vpPositionTolerance.TextLostFocus += new System.EventHandler(this.vpPositionTolerance_TextLostFocus);
		// 
		// vpPositionWorkPieceMass
		// 
		this.vpPositionWorkPieceMass.Command = null;
		this.vpPositionWorkPieceMass.DisplayFormat.FormatString = "CD2";
		this.vpPositionWorkPieceMass.DisplayFormat.ReadOnly = false;
		this.vpPositionWorkPieceMass.EditFormat.FormatString = "CD2";
		this.vpPositionWorkPieceMass.EditFormat.ReadOnly = false;
		this.vpPositionWorkPieceMass.LabelText = "Auxiliary Mass:";
		this.vpPositionWorkPieceMass.LabelWidth = 174;
		this.vpPositionWorkPieceMass.LinkedVar = null;
		this.vpPositionWorkPieceMass.Location = new System.Drawing.Point(8, 91);
		this.vpPositionWorkPieceMass.MaxValue = 0;
		this.vpPositionWorkPieceMass.MinValue = 0;
		this.vpPositionWorkPieceMass.Name = "vpPositionWorkPieceMass";
		this.vpPositionWorkPieceMass.Size = new System.Drawing.Size(304, 24);
		this.vpPositionWorkPieceMass.TabIndex = 6;
		this.vpPositionWorkPieceMass.Tag = "";
		this.vpPositionWorkPieceMass.UnitText = "kg";
		this.vpPositionWorkPieceMass.UnitWidth = 60;
		this.vpPositionWorkPieceMass.ValueText = "";
		this.vpPositionWorkPieceMass.TextGotFocus += new System.EventHandler(this.vpPositionWorkPieceMass_TextGotFocus);
		this.vpPositionWorkPieceMass.TextLostFocus += new System.EventHandler(this.vpPositionWorkPieceMass_TextLostFocus);
		// 
		// vpPositionDeceleration
		// 
		this.vpPositionDeceleration.Command = null;
		this.vpPositionDeceleration.DisplayFormat.FormatString = "CD2";
		this.vpPositionDeceleration.DisplayFormat.ReadOnly = false;
		this.vpPositionDeceleration.EditFormat.FormatString = "CD2";
		this.vpPositionDeceleration.EditFormat.ReadOnly = false;
		this.vpPositionDeceleration.LabelText = "Deceleration:";
		this.vpPositionDeceleration.LabelWidth = 174;
		this.vpPositionDeceleration.LinkedVar = null;
		this.vpPositionDeceleration.Location = new System.Drawing.Point(8, 66);
		this.vpPositionDeceleration.MaxValue = 0;
		this.vpPositionDeceleration.MinValue = 0;
		this.vpPositionDeceleration.Name = "vpPositionDeceleration";
		this.vpPositionDeceleration.Size = new System.Drawing.Size(304, 24);
		this.vpPositionDeceleration.TabIndex = 4;
		this.vpPositionDeceleration.Tag = "";
		this.vpPositionDeceleration.UnitText = "m/s²";
		this.vpPositionDeceleration.UnitWidth = 60;
		this.vpPositionDeceleration.ValueText = "";
		this.vpPositionDeceleration.TextGotFocus += new System.EventHandler(this.vpPositionDeceleration_TextGotFocus);
		this.vpPositionDeceleration.TextLostFocus += new System.EventHandler(this.vpPositionDeceleration_TextLostFocus);
		// 
		// vpPositionAcceleration
		// 
		this.vpPositionAcceleration.Command = null;
		this.vpPositionAcceleration.DisplayFormat.FormatString = "CD2";
		this.vpPositionAcceleration.DisplayFormat.ReadOnly = false;
		this.vpPositionAcceleration.EditFormat.FormatString = "CD2";
		this.vpPositionAcceleration.EditFormat.ReadOnly = false;
		this.vpPositionAcceleration.LabelText = "Acceleration:";
		this.vpPositionAcceleration.LabelWidth = 174;
		this.vpPositionAcceleration.LinkedVar = null;
		this.vpPositionAcceleration.Location = new System.Drawing.Point(8, 41);
		this.vpPositionAcceleration.MaxValue = 0;
		this.vpPositionAcceleration.MinValue = 0;
		this.vpPositionAcceleration.Name = "vpPositionAcceleration";
		this.vpPositionAcceleration.Size = new System.Drawing.Size(304, 24);
		this.vpPositionAcceleration.TabIndex = 2;
		this.vpPositionAcceleration.Tag = "";
		this.vpPositionAcceleration.UnitText = "m/s²";
		this.vpPositionAcceleration.UnitWidth = 60;
		this.vpPositionAcceleration.ValueText = "";
		this.vpPositionAcceleration.TextGotFocus += new System.EventHandler(this.vpPositionAcceleration_TextGotFocus);
		this.vpPositionAcceleration.TextLostFocus += new System.EventHandler(this.vpPositionAcceleration_TextLostFocus);
		// 
		// vpPositionVelocity
		// 
		this.vpPositionVelocity.Command = null;
		this.vpPositionVelocity.DisplayFormat.FormatString = "CD2";
		this.vpPositionVelocity.DisplayFormat.ReadOnly = false;
		this.vpPositionVelocity.EditFormat.FormatString = "CD2";
		this.vpPositionVelocity.EditFormat.ReadOnly = false;
		this.vpPositionVelocity.LabelText = "Velocity:";
		this.vpPositionVelocity.LabelWidth = 174;
		this.vpPositionVelocity.LinkedVar = null;
		this.vpPositionVelocity.Location = new System.Drawing.Point(8, 16);
		this.vpPositionVelocity.MaxValue = 0;
		this.vpPositionVelocity.MinValue = 0;
		this.vpPositionVelocity.Name = "vpPositionVelocity";
		this.vpPositionVelocity.Size = new System.Drawing.Size(304, 24);
		this.vpPositionVelocity.TabIndex = 0;
		this.vpPositionVelocity.Tag = "";
		this.vpPositionVelocity.UnitText = "mm/s";
		this.vpPositionVelocity.UnitWidth = 60;
		this.vpPositionVelocity.ValueText = "";
		this.vpPositionVelocity.TextGotFocus += new System.EventHandler(this.vpPositionVelocity_TextGotFocus);
		this.vpPositionVelocity.TextLostFocus += new System.EventHandler(this.vpPositionVelocity_TextLostFocus);
		// 
		// btnResetPositionVelocity
		// 
		this.btnResetPositionVelocity.Command = null;
		this.btnResetPositionVelocity.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
		this.btnResetPositionVelocity.Location = new System.Drawing.Point(320, 16);
		this.btnResetPositionVelocity.MouseDownCommand = null;
		this.btnResetPositionVelocity.MouseUpCommand = null;
		this.btnResetPositionVelocity.Name = "btnResetPositionVelocity";
		this.btnResetPositionVelocity.Size = new System.Drawing.Size(75, 20);
		this.btnResetPositionVelocity.TabIndex = 1;
		this.btnResetPositionVelocity.Text = "ResetVelocity";
		this.btnResetPositionVelocity.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		this.btnResetPositionVelocity.Click += new System.EventHandler(this.btnResetPositionVelocity_Click);
		// 
		// ipbDirectModePosition
		// 
		this.ipbDirectModePosition.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
		this.ipbDirectModePosition.Location = new System.Drawing.Point(8, 165);
		this.ipbDirectModePosition.Name = "ipbDirectModePosition";
		this.ipbDirectModePosition.PictureIndex = "0";
		this.ipbDirectModePosition.Pictures = new Zallevia.EditorSDK.Forms.IndexedPictureEx[0];
		this.ipbDirectModePosition.Size = new System.Drawing.Size(496, 200);
		this.ipbDirectModePosition.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
		this.ipbDirectModePosition.TabIndex = 42;
		this.ipbDirectModePosition.TabStop = false;
		// 
		// DirectModePositionPage
		// 
		this.Controls.Add(this.ipbDirectModePosition);
		this.Controls.Add(this.gbxPosition);
		this.HelpInfo.Bookmark = "";
		this.HelpInfo.Events.GotFocusEvent = false;
		this.HelpInfo.Events.MouseDownEvent = true;
		this.HelpInfo.HelpFile = null;
		this.InfoLabelVisible = false;
		this.Name = "DirectModePositionPage";
		this.Size = new System.Drawing.Size(1300, 578);
		this.Controls.SetChildIndex(this.gbxPosition, 0);
		this.Controls.SetChildIndex(this.ipbDirectModePosition, 0);
		this.gbxPosition.ResumeLayout(false);
		this.gbxPosition.PerformLayout();
		((System.ComponentModel.ISupportInitialize)(this.ipbDirectModePosition)).EndInit();
		this.ResumeLayout(false);
	}

	#endregion Component Designer generierter Code

} // End Class
} // End Namespace
