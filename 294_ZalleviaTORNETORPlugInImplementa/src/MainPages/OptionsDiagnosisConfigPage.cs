/*
 * Shows one axis's diagnosis fault configuration list in a grid, where each fault row is marked as
 * a fault or a warning through two radio-button columns bound to the same IsWarning field. InitSP
 * translates captions, binds the grid and subscribes to three value-changed events, which
 * CleanupSP unsubscribes again. Each of those events calls UpdateAddDataEntries, which rebinds the
 * grid and then drops rows depending on the online state, fault 58 support and the axis 0
 * DisableForce flag. The communication adapter builds one synchronisation unit per fault entry for
 * upload and download, and PNUItems lazily exposes one PNU item for export.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using Zallevia.Common;
using Zallevia.Common.Translation;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Forms;
using Zallevia.EditorSDK.Forms.Grid;
using Zallevia.EditorSDK.Forms.Grid.ColumnStyles;
using Zallevia.TORNETOR.PlugInBase;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInBase.Drives.Communication;
using Zallevia.TORNETOR.PlugInBase.Drives.Forms;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes.PNU;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Manager;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.MainPages
{
	/// <summary>
	/// Displays the main options diagnosis configuration page.
	/// </summary>
	public class OptionsDiagnosisConfigPage : AxisMainPage, IPNUExportable
	{
		private Zallevia.EditorSDK.Forms.Grid.LabelColumnStyle labelColumnStyleFaultMessage;
		private Zallevia.EditorSDK.Forms.Grid.LabelColumnStyle labelColumnStyleNumber;
		/// <summary>
		/// Both radio-button columns map to IsWarning; the warning column sets GroupIndex 1, while
		/// the fault column keeps its default group.
		/// </summary>
		private RadioButtonColumnStyle radioButtonColumnStyleDiagnosisWarning;
		private RadioButtonColumnStyle radioButtonColumnStyleDiagnosisFault;
		private Zallevia.EditorSDK.Forms.GroupBox gbxDiagnosisConfiguration;
		private Zallevia.EditorSDK.Forms.Label lblConfigurationDescription;
		private DrivesTable grdDiagnosisConfiguration;

		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Initializes a new instance of the <see cref="OptionsDiagnosisConfigPage"/> class.
		/// </summary>
		public OptionsDiagnosisConfigPage()
			:
			base()
		{
			InitializeComponent();

			ContextMenu = MainContextMenu;
			HelpInfo.HelpFile = "OptionsDiagnosisPage";
			HelpInfo.Bookmark = "OptionsDiagnosisConfigPage";
			grdDiagnosisConfiguration.HelpInfo.Bookmark = "OptionsDiagnosisPageConfigurationGrid";
		}

		/// <summary>
		/// Gets the communication adapter.
		/// </summary>
		public override CommunicationAdapter CommunicationAdapter
		{
			get
			{
				// The list is rebuilt on every access, so the number of units follows the fault
				// list's current count; an empty list gives an adapter with no units.
				ArrayList synchronisationUnitList = new ArrayList();

				int faultsCount = Params.CMAX.Axis[AxisIndex].OptionsData.Diagnosis.DiagnosisFaultConfigurationList.GetCount();
				for (int faultIndex = 0; faultIndex < faultsCount; faultIndex++)
				{
					synchronisationUnitList.Add(new SyncUnitDiagnosisConfiguration(ServiceProvider, AxisIndex, faultIndex));
				}

				// The adapter gets exactly one upload method name and one download method name,
				// plus the synchronisation units as a typed array.
				TabPageCommunicationAdapter communicationAdapter =
					new TabPageCommunicationAdapter(Translations.OptionsName.ID, Translations.OptionsDiagnosisConfigTabPage.ID,
													new string[] { UploadMethod }, new string[] { DownloadMethod },
													(SynchronisationUnit[]) synchronisationUnitList.ToArray(typeof(SynchronisationUnit)));

				return communicationAdapter;
			}
		}

		/// <summary>
		/// Determines whether this instance is valid.
		/// </summary>
		/// <returns>
		/// 	<c>true</c> if this instance is valid; otherwise, <c>false</c>.
		/// </returns>
		public override bool IsValid()
		{
			//Anything wrong on this page?
			if (Params.CMAX.Axis[AxisIndex].OptionsData.GetVar().Valid == false)
				return false;

			// Invalid options data returns false at once, without consulting the base checks.
			return base.IsValid();
		}

		/// <summary>
		/// Inits this instance.
		/// </summary>
		protected override void InitSP()
		{
			base.InitSP();
			InfoLabelTranslationKey = Translations.OptionsInfoTitle.ID;

			radioButtonColumnStyleDiagnosisWarning.Caption = Translations.OptionsDiagnosisConfigurationWarningCaption.ID;
			radioButtonColumnStyleDiagnosisFault.Caption = Translations.OptionsDiagnosisConfigurationFaultCaption.ID;
			lblConfigurationDescription.TranslationKey = Translations.DiagnosisConfigurationDescription.ID;
			gbxDiagnosisConfiguration.TranslationKey = Translations.DiagnosisConfigurationGroupBox.ID;

			// Bind data
			grdDiagnosisConfiguration.DataSource = Params.CMAX.Axis[AxisIndex].OptionsData.Diagnosis.DiagnosisFaultConfigurationList.GetVar().FullName;
			grdDiagnosisConfiguration.HighlightSelColHeader = false;

			// DisableForce is watched on axis 0 whatever AxisIndex this page shows, matching the
			// axis 0 flag that UpdateAddDataEntries reads.
			Params.CMAX.Axis[0].DisableForce.ValueChanged += new EventHandler(DisableForce_ValueChanged);
			Params.Drives.Device.Status.Online.ValueChanged += new EventHandler(Online_ValueChanged);

			Params.Runtime.DeviceSupports.DiagnosisOptionsFaultNumber58.ValueChanged += new EventHandler(DiagnosisOptionsFaultNumber58_ValueChanged);

			// Applies the row removals for the current state as soon as the page is initialised,
			// not only when one of the watched values changes later.
			UpdateAddDataEntries();
		}

		/// <summary>
		/// Cleanups this instance.
		/// </summary>
		protected override void CleanupSP()
		{
			// Unsubscribing with a new delegate works because delegates compare equal when they
			// share the same target and method.
			Params.CMAX.Axis[0].DisableForce.ValueChanged -= new EventHandler(DisableForce_ValueChanged);
			Params.Drives.Device.Status.Online.ValueChanged -= new EventHandler(Online_ValueChanged);
			Params.Runtime.DeviceSupports.DiagnosisOptionsFaultNumber58.ValueChanged -= new EventHandler(DiagnosisOptionsFaultNumber58_ValueChanged);

			base.CleanupSP();
		}

		/// <summary>
		/// Resets the page to the default values.
		/// </summary>
		protected override void ResetPage()
		{
			// The reset is not done locally; it is sent as this axis's reset command through the
			// service provider.
			ServiceProvider.SendCommand(CommandsManager.GetResetPageOptionsDiagnosisConfigurationCommand(AxisIndex), CommandEventArgs.Empty);
		}

		/// <summary>
		/// Each of the three handlers only calls UpdateAddDataEntries, so any change re-evaluates
		/// all removal conditions together.
		/// </summary>
		private void Online_ValueChanged(object sender, EventArgs e)
		{
			UpdateAddDataEntries();
		}

		private void DiagnosisOptionsFaultNumber58_ValueChanged(object sender, EventArgs e)
		{
			UpdateAddDataEntries();
		}

		private void DisableForce_ValueChanged(object sender, EventArgs e)
		{
			UpdateAddDataEntries();
		}

		private void UpdateAddDataEntries()
		{
			// Every call rebinds first, and the removals below then act on the rows from this
			// binding.
			grdDiagnosisConfiguration.DataSource = Params.CMAX.Axis[AxisIndex].OptionsData.Diagnosis.DiagnosisFaultConfigurationList.GetVar().FullName;

			// Remove entries according to device status (online or offline):
			//  if device is online and the function 58 is not supported -> remove its entry
			if (Params.Drives.Device.Status.Online.Value && !Params.Runtime.DeviceSupports.DiagnosisOptionsFaultNumber58.Value)
			{
				// Index 8 is removed before index 3, so it still refers to the row that was bound
				// at position 8. If index 3 were removed first, that row would shift to index 7.
				grdDiagnosisConfiguration.Rows.Remove(8);
			}

			if (Params.CMAX.Axis[0].DisableForce.Value)
			{
				// This removal is independent of the online state and applies whenever the axis 0
				// DisableForce value is true.
				grdDiagnosisConfiguration.Rows.Remove(3);
			}
		}


		#region IPNUExportable Members

		/// <summary>
		/// Gets the page translation key.
		/// </summary>
		/// <value>The name of the page.</value>
		public string PageTranslationKey
		{
			get
			{
				// A fixed key that equals the page's Name and help bookmark string.
				return "OptionsDiagnosisConfigPage";
			}
		}

		/// <summary>
		/// Gets the export node index.
		/// </summary>
		/// <value>The export node index.</value>
		public int ExportNodeIndex
		{
			get
			{
				// Always 0 for this page.
				return 0;
			}
		}

		/// <summary>
		/// Gets the read/write PNU items.
		/// </summary>
		public override PNUItemCollection PNUItems
		{
			get
			{
				// The collection is created on the first access and reused afterwards; it holds a
				// single item.
				if (pnuItems == null)
				{
					pnuItems = new PNUItemCollection();
					pnuItems.Add(new PNUItem(228, 3));
				}

				return pnuItems;
			}
		}

		#endregion

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            this.gbxDiagnosisConfiguration = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
            this.lblConfigurationDescription = new Zallevia.EditorSDK.Forms.Label();
            this.grdDiagnosisConfiguration = new Zallevia.TORNETOR.PlugInBase.Drives.Forms.DrivesTable();
            this.labelColumnStyleNumber = new Zallevia.EditorSDK.Forms.Grid.LabelColumnStyle();
            this.labelColumnStyleFaultMessage = new Zallevia.EditorSDK.Forms.Grid.LabelColumnStyle();
            this.radioButtonColumnStyleDiagnosisFault = new Zallevia.EditorSDK.Forms.Grid.ColumnStyles.RadioButtonColumnStyle();
            this.radioButtonColumnStyleDiagnosisWarning = new Zallevia.EditorSDK.Forms.Grid.ColumnStyles.RadioButtonColumnStyle();
            this.gbxDiagnosisConfiguration.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdDiagnosisConfiguration)).BeginInit();
            this.SuspendLayout();
            // 
            // gbxDiagnosisConfiguration
            // 
            this.gbxDiagnosisConfiguration.ComponentsEnabled = true;
            this.gbxDiagnosisConfiguration.Controls.Add(this.lblConfigurationDescription);
            this.gbxDiagnosisConfiguration.Controls.Add(this.grdDiagnosisConfiguration);
            this.gbxDiagnosisConfiguration.Location = new System.Drawing.Point(8, 8);
            this.gbxDiagnosisConfiguration.Name = "gbxDiagnosisConfiguration";
            this.gbxDiagnosisConfiguration.Size = new System.Drawing.Size(690, 292);
            this.gbxDiagnosisConfiguration.TabIndex = 0;
            this.gbxDiagnosisConfiguration.TabStop = false;
            this.gbxDiagnosisConfiguration.TranslationKey = "";
            // 
            // lblConfigurationDescription
            // 
            this.lblConfigurationDescription.DisplayFormat.ReadOnly = false;
            this.lblConfigurationDescription.Location = new System.Drawing.Point(8, 16);
            this.lblConfigurationDescription.Name = "lblConfigurationDescription";
            this.lblConfigurationDescription.Size = new System.Drawing.Size(674, 40);
            this.lblConfigurationDescription.TabIndex = 0;
            this.lblConfigurationDescription.Text = "Description";
            this.lblConfigurationDescription.TextVarLink = null;
            this.lblConfigurationDescription.TextWrap = true;
            // 
            // grdDiagnosisConfiguration
            // 
            this.grdDiagnosisConfiguration.Autosort = false;
            this.grdDiagnosisConfiguration.BackColor = System.Drawing.SystemColors.Window;
            this.grdDiagnosisConfiguration.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.grdDiagnosisConfiguration.ColumnScaleMode = Zallevia.EditorSDK.Forms.Grid.ColScaleModes.AutoScaleToGrid;
            this.grdDiagnosisConfiguration.ColumnStyles.AddRange(new Zallevia.EditorSDK.Forms.Grid.ColumnStyle[] {
            this.labelColumnStyleNumber,
            this.labelColumnStyleFaultMessage,
            this.radioButtonColumnStyleDiagnosisFault,
            this.radioButtonColumnStyleDiagnosisWarning});
            this.grdDiagnosisConfiguration.ContextMenu = this.mainContextMenu;
            this.grdDiagnosisConfiguration.ContextMenuStyle = SourceGrid2.ContextMenuStyle.None;
            this.grdDiagnosisConfiguration.DistanceBorderBottom = 5;
            this.grdDiagnosisConfiguration.DistanceBorderRight = 5;
            this.grdDiagnosisConfiguration.EnableClearRow = true;
            this.grdDiagnosisConfiguration.EnableDefaults = false;
            this.grdDiagnosisConfiguration.GridToolTipActive = true;
            this.grdDiagnosisConfiguration.HighlightSelColHeader = true;
            this.grdDiagnosisConfiguration.HighlightSelRowHeader = true;
            this.grdDiagnosisConfiguration.Location = new System.Drawing.Point(8, 56);
            this.grdDiagnosisConfiguration.Name = "grdDiagnosisConfiguration";
            this.grdDiagnosisConfiguration.PositionTableNumbersOffset = 1;
            // 
            // 
            // 
            this.grdDiagnosisConfiguration.RowHeaderColumn.Comparer = null;
            this.grdDiagnosisConfiguration.RowHeaderColumn.DataStyle.AllowResizeHeight = true;
            this.grdDiagnosisConfiguration.RowHeaderColumn.HeaderStyle.AllowResizeHeight = true;
            this.grdDiagnosisConfiguration.RowHeaderColumn.Width = 0;
            this.grdDiagnosisConfiguration.SelectedRowIndexVarName = null;
            this.grdDiagnosisConfiguration.ShowRowHeader = false;
            this.grdDiagnosisConfiguration.Size = new System.Drawing.Size(674, 228);
            this.grdDiagnosisConfiguration.SizeMode = Zallevia.TORNETOR.PlugInBase.Drives.Forms.DrivesTable.SizeModeType.ExpandToFit;
            this.grdDiagnosisConfiguration.SmallImageList = null;
            this.grdDiagnosisConfiguration.SpecialKeys = SourceGrid2.GridSpecialKeys.Default;
            this.grdDiagnosisConfiguration.TabIndex = 1;
            // 
            // labelColumnStyleNumber
            // 
            this.labelColumnStyleNumber.Caption = "DiagnosisFaultNumber";
            this.labelColumnStyleNumber.Comparer = null;
            // 
            // 
            // 
            this.labelColumnStyleNumber.DataStyle.TextAlignment = SourceLibrary.Drawing.ContentAlignment.MiddleRight;
            this.labelColumnStyleNumber.Editable = false;
            this.labelColumnStyleNumber.MappingName = "FaultNumber";
            this.labelColumnStyleNumber.Width = 40;
            // 
            // labelColumnStyleFaultMessage
            // 
            this.labelColumnStyleFaultMessage.Caption = "DiagnosisFaultText";
            this.labelColumnStyleFaultMessage.Comparer = null;
            this.labelColumnStyleFaultMessage.Editable = false;
            this.labelColumnStyleFaultMessage.MappingName = "Name";
            this.labelColumnStyleFaultMessage.Translate = true;
            this.labelColumnStyleFaultMessage.Width = 490;
            // 
            // radioButtonColumnStyleDiagnosisFault
            // 
            this.radioButtonColumnStyleDiagnosisFault.Caption = "DiagnosisFault";
            this.radioButtonColumnStyleDiagnosisFault.Comparer = null;
            this.radioButtonColumnStyleDiagnosisFault.MappingName = "IsWarning";
            this.radioButtonColumnStyleDiagnosisFault.Width = 70;
            // 
            // radioButtonColumnStyleDiagnosisWarning
            // 
            this.radioButtonColumnStyleDiagnosisWarning.Caption = "DiagnosisWarning";
            this.radioButtonColumnStyleDiagnosisWarning.Comparer = null;
            this.radioButtonColumnStyleDiagnosisWarning.GroupIndex = 1;
            this.radioButtonColumnStyleDiagnosisWarning.MappingName = "IsWarning";
            this.radioButtonColumnStyleDiagnosisWarning.Width = 70;
            // 
            // OptionsDiagnosisConfigPage
            // 
            this.Controls.Add(this.gbxDiagnosisConfiguration);
            this.HelpInfo.Bookmark = "";
            this.HelpInfo.Events.GotFocusEvent = false;
            this.HelpInfo.Events.MouseDownEvent = true;
            this.HelpInfo.HelpFile = null;
            this.InfoLabelVisible = false;
            this.Name = "OptionsDiagnosisConfigPage";
            this.Size = new System.Drawing.Size(1243, 494);
            this.Controls.SetChildIndex(this.gbxDiagnosisConfiguration, 0);
            this.gbxDiagnosisConfiguration.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdDiagnosisConfiguration)).EndInit();
            this.ResumeLayout(false);

		}

		#endregion
	}
}
