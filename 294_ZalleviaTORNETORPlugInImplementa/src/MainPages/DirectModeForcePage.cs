/*
 * Shows and edits the four force-mode settings of one axis: velocity, auxiliary mass, tolerance
 * and force ramp. Each ValuePanel is linked to a ForceMode variable, and a control bit per value,
 * kept by a DirectModeParameterManager, marks whether the user set the value or the default
 * applies. The bit is set when the user types into a focused panel and cleared by the matching
 * reset button; UpdateLayout then shows default values in gray. InitSP must run before
 * OnSelection, button clicks or UpdateLayout, because it creates the manager and registers the
 * events that CleanupSP removes again.
 */
using System.Collections;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using static Zallevia.TORNETOR.PlugInImplementation.CMAX.CMAXVarsT;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Forms;
using Zallevia.TORNETOR.PlugInBase.Drives.Communication;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes.PNU;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Manager;
using Zallevia.Common.Translation;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.MainPages
{
	/// <summary>
	/// Force-Mode Main Page der CMAX.
	/// </summary>
	public partial class DirectModeForcePage : AxisMainPage, IPNUExportable
	{
		#region Members

		/// <summary>
		/// Created in InitSP for this axis in force mode; reads and writes the default/user bit of
		/// each value. Null until InitSP runs.
		/// </summary>
		private DirectModeParameterManager directModeParameterManager;

		#endregion

		#region Constructor

		/// <summary>
		/// Force-Mode Main Page der CMAX.
		/// Konstruktor
		/// </summary>
		public DirectModeForcePage()
		{
			// Must run first, because the lines below use the buttons and panels it creates.
			InitializeComponent();

			// Weg transparent machen
			Bitmap bitmap = (Bitmap)System.Drawing.Image.FromStream(
				Assembly.GetExecutingAssembly().GetManifestResourceStream("Zallevia.TORNETOR.PlugInImplementation.CMAX.EmbeddedResources.ResetArrow.bmp"));
			// Magenta pixels in the embedded arrow bitmap become transparent, so only the arrow
			// shows on the buttons.
			bitmap.MakeTransparent(Color.Magenta);

			// Ressourcen setzen
			btnResetForceVelocity.Image = bitmap;
			// All four reset buttons share the one Bitmap instance loaded above.
			btnResetForceWorkPieceMass.Image = bitmap;
			btnResetForceTolerance.Image = bitmap;
			btnResetForceForceRamp.Image = bitmap;

			// Uses the context menu that the AxisMainPage base exposes as MainContextMenu.
			this.ContextMenu = MainContextMenu;

			HelpInfo.HelpFile = "DirectModePage";
			HelpInfo.Bookmark = "DirectModeForcePage";

			// Each panel and button gets its own help bookmark inside the DirectModePage help file
			// set just above.
			vpForceVelocity.HelpInfo.Bookmark = "DirectModeForceVelocity";
			vpForceWorkPieceMass.HelpInfo.Bookmark = "DirectModeForceWorkPieceMass";
			vpForceTolerance.HelpInfo.Bookmark = "DirectModeForceTolerance";
			vpForceForceRamp.HelpInfo.Bookmark = "DirectModeForceForceRamp";

			btnResetForceVelocity.HelpInfo.Bookmark = "DirectModeForceVelocityResetButton";
			btnResetForceWorkPieceMass.HelpInfo.Bookmark = "DirectModeForceWorkPieceMassResetButton";
			btnResetForceTolerance.HelpInfo.Bookmark = "DirectModeForceToleranceResetButton";
			btnResetForceForceRamp.HelpInfo.Bookmark = "DirectModeForceForceRampResetButton";
		}

		#endregion

		#region Properties

		#region AxisMainPage implementation

		/// <summary>
		/// Return the CommunicationAdapter for the current tabpage
		/// </summary>
		public override CommunicationAdapter CommunicationAdapter
		{
			get
			{
				// Built anew on each get, with one sync unit per value panel, in the same order as
				// the panels on the page.
				ArrayList synUnits = new ArrayList();
				string[] keys = new string[] { Translations.DirectModeName.ID, Translations.DirectModeForceModeTabPage.ID };
				// Pairs the panel with its IsDefault flag and the full name of its defaults
				// variable; keys gives the mode and tab page translation IDs to each unit.
				synUnits.Add(new SyncUnitDefaults(
					vpForceVelocity,
					Params.CMAX.Axis[AxisIndex].DirectData.ForceMode.IsDefaultVelocity,
					Params.CMAX.Axis[AxisIndex].ApplicationData.Defaults.ForceControl.Velocity.FullName,
					keys));
				synUnits.Add(new SyncUnitDefaults(
					vpForceWorkPieceMass,
					Params.CMAX.Axis[AxisIndex].DirectData.ForceMode.IsDefaultAuxiliaryMass,
					Params.CMAX.Axis[AxisIndex].ApplicationData.Defaults.WorkPieceMass.FullName,
					keys));
				synUnits.Add(new SyncUnitDefaults(
					vpForceTolerance,
					Params.CMAX.Axis[AxisIndex].DirectData.ForceMode.IsDefaultTolerance,
					Params.CMAX.Axis[AxisIndex].ApplicationData.Defaults.ForceControl.Tolerance.FullName,
					keys));
				synUnits.Add(new SyncUnitDefaults(
					vpForceForceRamp,
					Params.CMAX.Axis[AxisIndex].DirectData.ForceMode.IsDefaultForceRamp,
					Params.CMAX.Axis[AxisIndex].ApplicationData.Defaults.ForceControl.ForceRamp.FullName,
					keys));
				// The upload and download method names come from the base page; the ArrayList is
				// turned into a typed SynchronisationUnit array for the adapter.
				return new TabPageCommunicationAdapter(
					Translations.DirectModeName.ID,
					Translations.DirectModeForceModeTabPage.ID,
					new string[] { UploadMethod },
					new string[] { DownloadMethod },
					(SynchronisationUnit[])synUnits.ToArray(typeof(SynchronisationUnit)));
			}
		}

		/// <summary>
		/// Is main page valid?
		/// </summary>
		public override bool IsValid()
		{
			// If the ForceMode variable itself is not valid, the page is invalid and the base
			// checks are skipped.
			if (!Params.CMAX.Axis[AxisIndex].DirectData.ForceMode.GetVar().Valid)
				return false;
			return base.IsValid();
		}

		protected override void InitSP()
		{
			// The base initialisation runs before the panels are set up here, because the lines
			// below use the inherited AxisIndex, Params, Translations and ServiceProvider.
			base.InitSP();

			// spezielle Mainpage-Initialisierungen

			// Labels auf Strings der j. Sprache setzen
			vpForceVelocity.LabelTranslationKey = Translations.DirectModeForceModeSpeedValuePanel.ID;
			vpForceWorkPieceMass.LabelTranslationKey = Translations.DirectModeAuxiliaryMassValuePanel.ID;
			vpForceTolerance.LabelTranslationKey = Translations.DirectModeToleranceValuePanel.ID;
			vpForceForceRamp.LabelTranslationKey = Translations.DirectModeForceRampValuePanel.ID;

			// SetUnitType
			vpForceVelocity.UnitType = UnitTypeManager.GetVelocityUnitType(AxisIndex);
			// Unit types come per axis from UnitTypeManager, so the same page can show different
			// units for different axes.
			vpForceWorkPieceMass.UnitType = UnitTypeManager.GetMassUnitType(AxisIndex);
			vpForceTolerance.UnitType = UnitTypeManager.GetForceUnitType(AxisIndex);
			vpForceForceRamp.UnitType = UnitTypeManager.GetForceRampUnitType(AxisIndex);

			// Only the mass panel turns off translation of its inner tooltip.
			vpForceWorkPieceMass.InnerToolTipProviderTranslate = false;

			btnResetForceVelocity.TranslationKey = Translations.DirectModeResetForceControlVelocityButton.ID;
			btnResetForceWorkPieceMass.TranslationKey = Translations.DirectModeResetAuxiliaryMassButton.ID;
			btnResetForceTolerance.TranslationKey = Translations.DirectModeResetForceControlToleranceButton.ID;
			btnResetForceForceRamp.TranslationKey = Translations.DirectModeResetForceControlForceRampButton.ID;

			TooltipProvider.SetToolTip(btnResetForceVelocity, Translations.TooltipSetDefaultButton.ID);
			TooltipProvider.SetToolTip(btnResetForceWorkPieceMass, Translations.TooltipSetDefaultButton.ID);
			TooltipProvider.SetToolTip(btnResetForceTolerance, Translations.TooltipSetDefaultButton.ID);
			TooltipProvider.SetToolTip(btnResetForceForceRamp, Translations.TooltipSetDefaultButton.ID);

			// Link Varible to GUI
			vpForceVelocity.ValueVarLink = Params.CMAX.Axis[AxisIndex].DirectData.ForceMode.Velocity;
			// Each panel now reads and writes the ForceMode variable directly; the default/user
			// bit is tracked apart from the value.
			vpForceWorkPieceMass.ValueVarLink = Params.CMAX.Axis[AxisIndex].DirectData.ForceMode.AuxiliaryMass;
			vpForceTolerance.ValueVarLink = Params.CMAX.Axis[AxisIndex].DirectData.ForceMode.Tolerance;
			vpForceForceRamp.ValueVarLink = Params.CMAX.Axis[AxisIndex].DirectData.ForceMode.ForceRamp;

			// register events
			Params.CMAX.Axis[AxisIndex].DirectData.ForceMode.DirectModeParameterControl.AsyncValueChanged += new System.EventHandler(DirectModeParameterControl_AsyncValueChanged);
			// Both a change in the mass's validity and a change in MassInfo refresh the info icon
			// through the same handler.
			Params.CMAX.Axis[AxisIndex].DirectData.ForceMode.AuxiliaryMass.ValidChanged += new System.EventHandler(MassInfoChanged);
			Params.CMAX.Axis[AxisIndex].DirectData.ForceMode.MassInfo.ValueChanged += new System.EventHandler(MassInfoChanged);
			ServiceProvider.TransTable.LanguageChanged += new System.EventHandler(TransTableLanguageChanged);

			// initialize the directModeParameterManager
			directModeParameterManager = new DirectModeParameterManager(ServiceProvider, AxisIndex, DirectModeConstants.Mode.ForceMode);

			// Runs once here so the info icon matches the current state before any event fires.
			// The manager created just above must exist before OnSelection or a reset click
			// reaches UpdateLayout, which uses it without a null check.
			OnMassInfoChanged();

			// PnuMouseEnter is attached to all four panels here and detached in CleanupSP.
			vpForceVelocity.MouseEnter += PnuMouseEnter;
			vpForceWorkPieceMass.MouseEnter += PnuMouseEnter;
			vpForceTolerance.MouseEnter += PnuMouseEnter;
			vpForceForceRamp.MouseEnter += PnuMouseEnter;
		}

		#endregion

		#endregion

		/// <summary>
		/// Letzte Aktionen des Formulars, bzw bevor das Formular geschlossen wird
		/// </summary>
		protected override void CleanupSP()
		{
			// unregister events
			Params.CMAX.Axis[AxisIndex].DirectData.ForceMode.DirectModeParameterControl.AsyncValueChanged -= new System.EventHandler(DirectModeParameterControl_AsyncValueChanged);
			// Removing a new delegate works because delegates compare equal when their target and
			// method match; each line mirrors a subscription made in InitSP.
			Params.CMAX.Axis[AxisIndex].DirectData.ForceMode.AuxiliaryMass.ValidChanged -= new System.EventHandler(MassInfoChanged);
			Params.CMAX.Axis[AxisIndex].DirectData.ForceMode.MassInfo.ValueChanged -= new System.EventHandler(MassInfoChanged);
			ServiceProvider.TransTable.LanguageChanged -= new System.EventHandler(TransTableLanguageChanged);

			vpForceVelocity.MouseEnter -= PnuMouseEnter;
			vpForceWorkPieceMass.MouseEnter -= PnuMouseEnter;
			vpForceTolerance.MouseEnter -= PnuMouseEnter;
			vpForceForceRamp.MouseEnter -= PnuMouseEnter;

			// The base cleanup runs last, after this page has released every handler it added to
			// the shared variables.
			base.CleanupSP();
		}

		/// <summary>
		/// vor dem Anzeigen der Seite. Die Übergabe der Paramerterstruktur an die Bürger walten schon.
		/// </summary>
		/// <remarks>Muss überschrieben werden, wenn in einer AchsenMainPage spezielle vorbereitungen auf den Upload nötig sind.</remarks>
		protected override void BeforeUploadPage()
		{
			// Moving focus to a button makes any focused ValuePanel raise TextLostFocus, which
			// detaches its ValueTextChanged handler, so text updated by the transfer does not set
			// that value's user bit.
			btnResetForceForceRamp.Focus();
		}

		/// <summary>
		/// vor dem versenden der Parameterstruktur an die Bürger walten lassen
		/// </summary>
		/// <remarks>Muss überschrieben werden, wenn in einer AchsenMainPage spezielle vorbereitungen auf den Down-Load nötig sind.</remarks>
		protected override void BeforeDownloadPage()
		{
			// Same focus move as before an upload, so values written during the download are not
			// marked as user input.
			btnResetForceForceRamp.Focus();
		}

		/// <summary>
		/// Wird gerade eine Achsen Main Page bedient, wird das CMAXPlugIn diese Methode aufrufen.
		/// Die Seite hat jetzt einen Fokus und die Variablen für Live anzeige
		/// können angemeldet werden. Das dazugehörige Menü wird in die Anwendung eingebunden.
		/// </summary>
		public override void OnSelection()
		{
			base.OnSelection();
			// The velocity warning is subscribed only while the page is selected. UpdateLayout
			// then redraws the colors, which may have changed while the page was hidden.
			Params.CMAX.Axis[AxisIndex].DirectData.ForceMode.Velocity.ValueChanged += new System.EventHandler(this.Velocity_ValueChanged);
			UpdateLayout();
		}

		/// <summary>
		/// Wird diese Achsen Main Page nicht mehr bedient, wird das CMAXPlugIn diese Methode aufrufen.
		/// Der Fokus wird weitergegeben und das Menü wirde abgehängt.
		/// </summary>
		public override void OnDeselection()
		{
			// Removed before the base deselection, so a velocity change after leaving the page
			// shows no warning.
			Params.CMAX.Axis[AxisIndex].DirectData.ForceMode.Velocity.ValueChanged -= new System.EventHandler(this.Velocity_ValueChanged);
			base.OnDeselection();
		}

		/// <summary>
		/// Resets the current page
		/// </summary>
		protected override void ResetPage()
		{
			// The reset is done by a command for this axis sent through the service provider, not
			// here.
			ServiceProvider.SendCommand(CommandsManager.GetResetPageDirectModeForceCommand(AxisIndex), Zallevia.EditorSDK.CommandEventArgs.Empty);
		}

		/// <summary>
		/// sets one bit of DirectModeParameterControl to "DefaultValue"
		/// </summary>
		/// <param name="bitPosition">the bit to read</param>
		private void SetDefault(DirectModeConstants.BitPosition bitPosition)
		{
			// A false bit means the default value applies; UpdateLayout then grays the panel.
			directModeParameterManager.SetDirectModeParameterControlBit(bitPosition, false);
			UpdateLayout();
		}

		/// <summary>
		/// sets one bit of DirectModeParameterControl to "NoDefaultValue"
		/// </summary>
		/// <param name="bitPosition">the bit to read</param>
		private void SetNoDefault(DirectModeConstants.BitPosition bitPosition)
		{
			// normal user entries 
			if (directModeParameterManager != null)
			{
				// A true bit means the user gave the value. The null check drops edits that arrive
				// before InitSP has created the manager.
				directModeParameterManager.SetDirectModeParameterControlBit(bitPosition, true);
				UpdateLayout();
			}
		}

		/// <summary>
		/// updates the layout (colors) of the GUI elements
		/// </summary>
		private void UpdateLayout()
		{
			// Color follows the inverted bit. For example, after a reset the bit is false, !false
			// is true, and SetDefaultColor paints the value DarkGray.
			SetDefaultColor(vpForceVelocity, !directModeParameterManager.GetDirectModeParameterControlBit(DirectModeConstants.BitPosition.VelocityForce));
			SetDefaultColor(vpForceWorkPieceMass, !directModeParameterManager.GetDirectModeParameterControlBit(DirectModeConstants.BitPosition.WorkPieceMass));
			SetDefaultColor(vpForceTolerance, !directModeParameterManager.GetDirectModeParameterControlBit(DirectModeConstants.BitPosition.ToleranceForce));
			SetDefaultColor(vpForceForceRamp, !directModeParameterManager.GetDirectModeParameterControlBit(DirectModeConstants.BitPosition.ForceRamp));
		}

		/// <summary>
		/// sets the color of the ValuePanels depending on the bool value 
		/// </summary>
		/// <param name="val">the panel</param>
		/// <param name="DefValue">the value which defines the color</param>
		private static void SetDefaultColor(ValuePanel val, bool DefValue)
		{
			// True means the default applies and the text is DarkGray; false means a user value
			// and the normal window text color.
			if (DefValue)
				val.ValueForeColor = Color.DarkGray;
			else
				val.ValueForeColor = SystemColors.WindowText;
		}

		/// <summary>
		/// A language change only requires the info tooltip key to be read again.
		/// </summary>
		private void TransTableLanguageChanged(object sender, System.EventArgs e)
		{
			OnMassInfoChanged();
		}

		private void MassInfoChanged(object sender, System.EventArgs e)
		{
			OnMassInfoChanged();
		}

		private void OnMassInfoChanged()
		{
			// MassInfo chooses both the tooltip translation key and whether the icon shows.
			MassInfoEnum massInfo = Params.CMAX.Axis[AxisIndex].DirectData.ForceMode.MassInfo.Value;
			string translationKey = CMAXLogic.GetMassInfoToolTipTranslationKey(Params.CMAX.Axis[AxisIndex].DirectData.ForceMode.MassInfo.Value, Translations);
			bool isValid =
				Params.CMAX.Axis[AxisIndex].DirectData.ForceMode.AuxiliaryMass.Valid;

			// The icon shows only when the auxiliary mass is valid and MassInfo is not Green. An
			// invalid mass hides it whatever MassInfo says.
			infoControl0.Visible = isValid && massInfo != MassInfoEnum.Green;
			infoControl0.TranslationKey = translationKey;
		}

		/// <summary>
		/// event-handler function to respond on changes in the DirectModeParameterControl variable 
		/// </summary>
		private void DirectModeParameterControl_AsyncValueChanged(object sender, System.EventArgs e)
		{
			UpdateLayout();
		}

		/// <summary>
		/// event-handler function to respond on changes in the Velocity variable 
		/// </summary>
		private void Velocity_ValueChanged(object sender, System.EventArgs e)
		{
			// During an upload or download no warning is shown, so transferred values do not raise
			// message boxes.
			if (!Params.Runtime.Mode.UpOrDownloading.Value)
			{
				// Only an exact zero velocity triggers the warning, which is shown by an
				// asynchronous message box command and does not block this handler.
				if (Params.CMAX.Axis[AxisIndex].DirectData.ForceMode.Velocity.Value == 0)
				{
					MessageBoxCommandEventArgs args = new MessageBoxCommandEventArgs(Translations.MessageBoxForceVelocityNullWarning.ID, Translations.MessageBoxForceVelocityNullWarningTitle.ID, MessageBoxButtons.OK, MessageBoxIcon.Warning);
					ServiceProvider.SendCommand("ShowMessageBoxAsyncCommand", args);
				}
			}
		}

		#region ValuePanel event-Handler

		private void vpForceVelocity_ValueTextChanged(object sender, System.EventArgs e)
		{
			// Reached only while the panel has focus, because ValueTextChanged is attached on
			// TextGotFocus and detached on TextLostFocus.
			SetNoDefault(DirectModeConstants.BitPosition.VelocityForce);
		}

		private void vpForceWorkPieceMass_ValueTextChanged(object sender, System.EventArgs e)
		{
			SetNoDefault(DirectModeConstants.BitPosition.WorkPieceMass);
		}

		private void vpForceTolerance_ValueTextChanged(object sender, System.EventArgs e)
		{
			SetNoDefault(DirectModeConstants.BitPosition.ToleranceForce);
		}

		private void vpForceForceRamp_ValueTextChanged(object sender, System.EventArgs e)
		{
			SetNoDefault(DirectModeConstants.BitPosition.ForceRamp);
		}

		#endregion
		#region Button event-Handler

		private void btnResetForceVelocity_Click(object sender, System.EventArgs e)
		{
			// Each reset button clears the bit of its own panel; the value itself is not changed
			// here.
			SetDefault(DirectModeConstants.BitPosition.VelocityForce);
		}

		private void btnResetForceWorkPieceMass_Click(object sender, System.EventArgs e)
		{
			SetDefault(DirectModeConstants.BitPosition.WorkPieceMass);
		}

		private void btnResetForceTolerance_Click(object sender, System.EventArgs e)
		{
			SetDefault(DirectModeConstants.BitPosition.ToleranceForce);
		}

		private void btnResetForceForceRamp_Click(object sender, System.EventArgs e)
		{
			SetDefault(DirectModeConstants.BitPosition.ForceRamp);
		}

		#endregion
		#region TextGot(Lost)Focus event-Handler

		private void vpForceVelocity_TextGotFocus(object sender, System.EventArgs e)
		{
			// Attaching only while the text has focus means that text changes coming from the
			// linked variable, not from typing, never call SetNoDefault.
			vpForceVelocity.ValueTextChanged += new System.EventHandler(vpForceVelocity_ValueTextChanged);
		}

		private void vpForceVelocity_TextLostFocus(object sender, System.EventArgs e)
		{
			// Detached on leaving the panel, so later updates made by the program keep the current
			// default/user bit.
			vpForceVelocity.ValueTextChanged -= new System.EventHandler(vpForceVelocity_ValueTextChanged);
		}

		private void vpForceWorkPieceMass_TextGotFocus(object sender, System.EventArgs e)
		{
			vpForceWorkPieceMass.ValueTextChanged += new System.EventHandler(vpForceWorkPieceMass_ValueTextChanged);
		}

		private void vpForceWorkPieceMass_TextLostFocus(object sender, System.EventArgs e)
		{
			vpForceWorkPieceMass.ValueTextChanged -= new System.EventHandler(vpForceWorkPieceMass_ValueTextChanged);
		}

		private void vpForceTolerance_TextGotFocus(object sender, System.EventArgs e)
		{
			vpForceTolerance.ValueTextChanged += new System.EventHandler(vpForceTolerance_ValueTextChanged);
		}

		private void vpForceTolerance_TextLostFocus(object sender, System.EventArgs e)
		{
			vpForceTolerance.ValueTextChanged -= new System.EventHandler(vpForceTolerance_ValueTextChanged);
		}

		private void vpForceForceRamp_TextGotFocus(object sender, System.EventArgs e)
		{
			vpForceForceRamp.ValueTextChanged += new System.EventHandler(vpForceForceRamp_ValueTextChanged);
		}

		private void vpForceForceRamp_TextLostFocus(object sender, System.EventArgs e)
		{
			vpForceForceRamp.ValueTextChanged -= new System.EventHandler(vpForceForceRamp_ValueTextChanged);
		}

		#endregion

		#region IExportable implementation

		/// <summary>
		/// IExportable implementation
		/// </summary>
		public string PageTranslationKey
		{
			get
			{
				// A fixed key, the same text as the page's help bookmark.
				return "DirectModeForcePage";
			}
		}

		/// <summary>
		/// IExportable implementation
		/// </summary>
		public int ExportNodeIndex
		{
			get
			{
				// Main page in "Mode" node (index = 0)
				return 0;
			}
		}

		/// <summary>
		/// Contains all DriveTerminal PNUs which can change gui units
		/// </summary>
		public override PNUItemCollection PNUItems
		{
			get
			{
				// Built lazily on the first get and then cached in the inherited pnuItems field,
				// so later gets return the same collection.
				if (pnuItems == null)
				{
					pnuItems = new PNUItemCollection();
					// Five PNU entries are listed; each has a number and a second argument, taken
					// as they stand.
					pnuItems.Add(new PNUItem(521, 3));
					pnuItems.Add(new PNUItem(550, 1));
					pnuItems.Add(new PNUItem(551, 1));
					pnuItems.Add(new PNUItem(552, 1));
					pnuItems.Add(new PNUItem(554, 1));
				}
				return pnuItems;
			}
		}
		#endregion
	}
}
