/*
 * Shows and edits the properties of a second encoder input, binding its radio buttons and value
 * panels to one of two parameter sets chosen by the encoder input selection. InitSP subscribes to
 * parameter change events and builds the first bindings and visibility, and CleanupSP removes the
 * same subscriptions. When the input, the X2B mode, the interface or either construction type
 * changes, the handlers refresh visibility. Unless the device is uploading or syncing, they also
 * write default values back into the parameters. A ValueChanging and ValueChanged pair on the
 * synchronization partition period keeps the reverse-direction flag unchanged across that edit.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using Zallevia.EditorSDK.Forms;
using Zallevia.EditorSDK.Helper;
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Controls;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.UI.Controls
{
	/// <summary>
	/// Fills in the InitSP, CleanupSP and Setup overrides of CmmpAsUserControl; all state except
	/// reverseDirection lives in Params, and the controls only mirror it.
	/// </summary>
	internal class EncoderPropertiesControl : CmmpAsUserControl
	{
		/// <summary>
		/// Snapshot of Synchronization.ReverseDirection, taken in PartitionPeriod_ValueChanging and
		/// written back in PartitionPeriod_ValueChanged; it only has meaning between those two
		/// events.
		/// </summary>
		private bool reverseDirection;

		private System.ComponentModel.IContainer components;
		private Zallevia.EditorSDK.Forms.Label labelConstructionType;
		private Zallevia.EditorSDK.Forms.Label labelPowerSupply;
		private Zallevia.EditorSDK.Forms.ValuePanel valuePanelLineCount;
		private Zallevia.EditorSDK.Forms.ValuePanel valuePanelPartitionPeriod;
		private Zallevia.EditorSDK.Forms.ValuePanel valuePanelVelocityFilter;
		private Zallevia.EditorSDK.Forms.ValuePanel valuePanelZeroPulseDistance;
		private Zallevia.EditorSDK.Forms.RadioButton radioButtonRotative;
		private Zallevia.EditorSDK.Forms.RadioButton radioButtonLinear;
		private Zallevia.EditorSDK.Forms.RadioButton radioButton12V;
		private Zallevia.EditorSDK.Forms.Panel panelPowerSupply;
		private Zallevia.EditorSDK.Forms.Panel panelConstructionType;
		private Zallevia.EditorSDK.Forms.RadioButton radioButton5V;

// ============================================================================

		public EncoderPropertiesControl() : base()
		{
			// Only builds the child controls; no Params access happens until InitSP.
			this.InitializeComponent();
		}

// ============================================================================

		protected override void InitSP()
		{
			// base.InitSP runs before this control's own setup, and CleanupSP mirrors that order
			// by calling the base last.
			base.InitSP();

			// assign change event handlers
			Params.CmmpAs.Controller.SecondEncoder.Input.ValueChanged						+= new EventHandler(Input_ValueChanged);
			// X2B mode changes reach EncoderType_ValueChanged, the only handler that calls
			// ResetProperties.
			Params.CmmpAs.Controller.SecondEncoder.X2B.Mode.ValueChanged					+= new EventHandler(EncoderType_ValueChanged);
			Params.CmmpAs.Controller.SecondEncoder.X2B.Interface.ValueChanged				+= new EventHandler(EncoderInterface_ValueChanged);
			Params.CmmpAs.Controller.SecondEncoder.X2B.Properties.ConstructionType.ValueChanged	+= new EventHandler(ConstructionType_ValueChanged);
			// Both construction type variables share one handler that ignores the sender; the
			// reset methods it calls choose the parameter set from the current input value
			// instead.
			Params.CmmpAs.Controller.Synchronization.ConstructionType.ValueChanged			+= new EventHandler(ConstructionType_ValueChanged);

			// The axis linear flag only drives the enabled state of the linear radio button, not
			// the bindings or visibility.
			Params.CmmpAs.Configuration.Axis.IsLinear.ValueChanged							+= new EventHandler(AxisLinear_ValueChanged);	                        

			// Only the synchronization partition period gets this pair; the X2B partition period
			// has no such handler.
			Params.CmmpAs.Controller.Synchronization.PartitionPeriod.ValueChanging			+= new Variable.VariableChangingEventHandler(PartitionPeriod_ValueChanging);
			Params.CmmpAs.Controller.Synchronization.PartitionPeriod.ValueChanged			+= new EventHandler(PartitionPeriod_ValueChanged);
            	
			// setup the data bindings
			UpdateDataBindings();
			// The first state is built in the same order as Input_ValueChanged: bindings first,
			// then visibility, then the linear button state from the axis setting.
			UpdateControls();
			UpdateConstructionType();
		}

// ============================================================================

		protected override void CleanupSP()
		{            
			// remove change event handlers
			Params.CmmpAs.Controller.SecondEncoder.Input.ValueChanged						-= new EventHandler(Input_ValueChanged);
			// Each removal creates a new delegate, which still detaches the earlier one because
			// delegates compare equal when they wrap the same method on the same target; this list
			// must match InitSP one for one, or events keep calling into a cleaned-up control.
			Params.CmmpAs.Controller.SecondEncoder.X2B.Mode.ValueChanged					-= new EventHandler(EncoderType_ValueChanged);
			Params.CmmpAs.Controller.SecondEncoder.X2B.Interface.ValueChanged				-= new EventHandler(EncoderInterface_ValueChanged);
			Params.CmmpAs.Controller.SecondEncoder.X2B.Properties.ConstructionType.ValueChanged	-= new EventHandler(ConstructionType_ValueChanged);
			Params.CmmpAs.Controller.Synchronization.ConstructionType.ValueChanged			-= new EventHandler(ConstructionType_ValueChanged);

			Params.CmmpAs.Configuration.Axis.IsLinear.ValueChanged							-= new EventHandler(AxisLinear_ValueChanged);	                        

			Params.CmmpAs.Controller.Synchronization.PartitionPeriod.ValueChanging			-= new Variable.VariableChangingEventHandler(PartitionPeriod_ValueChanging);
			Params.CmmpAs.Controller.Synchronization.PartitionPeriod.ValueChanged			-= new EventHandler(PartitionPeriod_ValueChanged);

			base.CleanupSP();
		}

// ============================================================================

		protected override void SetupHelp()
		{
			base.SetupHelp ();

			// Both buttons of a pair share one help bookmark.
			this.radioButtonRotative.HelpInfo.Bookmark	= "ConstructionType";
			this.radioButtonLinear.HelpInfo.Bookmark	= "ConstructionType";

			this.radioButton5V.HelpInfo.Bookmark		= "PowerSupply";
			this.radioButton12V.HelpInfo.Bookmark 		= "PowerSupply";

			this.valuePanelVelocityFilter.HelpInfo.Bookmark 	= "VelocityFilter";
			this.valuePanelLineCount.HelpInfo.Bookmark 			= "LineCount";
			this.valuePanelPartitionPeriod.HelpInfo.Bookmark	= "PartitionPeriod";
			this.valuePanelZeroPulseDistance.HelpInfo.Bookmark	= "ZeroPulseDistance";
		}

// ============================================================================

		protected override void SetupTranslations()
		{
			base.SetupTranslations();

			labelConstructionType.TranslationKey = "CmmpAs.UI.Controls.EncoderPropertiesControl.Text.Properties.ConstructionType";
			radioButtonRotative.TranslationKey	= "CmmpAs_Enum_TypeConstructionType_Rotative";
			radioButtonLinear.TranslationKey	= "CmmpAs_Enum_TypeConstructionType_Linear";

			labelPowerSupply.TranslationKey = "CmmpAs.UI.Controls.EncoderPropertiesControl.Text.Properties.PowerSupply";
			radioButton5V.TranslationKey	= "CmmpAs_Enum_TypeEncoderPowerSupply_Entry5V";
			radioButton12V.TranslationKey	= "CmmpAs_Enum_TypeEncoderPowerSupply_Entry12V";

			valuePanelVelocityFilter.LabelTranslationKey	= "CmmpAs.UI.Controls.EncoderPropertiesControl.Text.Properties.VelocityFilter";
			valuePanelLineCount.LabelTranslationKey			= "CmmpAs.UI.Controls.EncoderPropertiesControl.Text.Properties.LineCount";
			valuePanelPartitionPeriod.LabelTranslationKey	= "CmmpAs.UI.Controls.EncoderPropertiesControl.Text.Properties.PartitionPeriod";
			valuePanelZeroPulseDistance.LabelTranslationKey = "CmmpAs.UI.Controls.EncoderPropertiesControl.Text.Properties.ReferenceSignal";
		}

// ============================================================================

		protected override void SetupDataBinding()
		{
			base.SetupDataBinding();

			// set the radio button group indices
			this.radioButtonRotative.GroupIndex	= 1;
			// The two buttons of each pair share a GroupVar but get distinct GroupIndex values;
			// the construction type pair gets its GroupVar later in UpdateDataBindings, because
			// that variable depends on the input.
			this.radioButtonLinear.GroupIndex	= 0;

			this.radioButton5V.GroupIndex	= 0;
			this.radioButton12V.GroupIndex	= 16777216;

			// link the radio buttons to the group variables
			this.radioButton5V.GroupVar	= Params.CmmpAs.Controller.SecondEncoder.X2B.Properties.PowerSupply.FullName;
			// The power supply pair is always bound to the X2B variable, and the velocity filter
			// to the synchronization speed filter, whatever input is selected; both are bound once
			// here rather than in UpdateDataBindings.
			this.radioButton12V.GroupVar = Params.CmmpAs.Controller.SecondEncoder.X2B.Properties.PowerSupply.FullName;

			// link value panels to variables
			this.valuePanelVelocityFilter.ValueVar	= Params.CmmpAs.Controller.Synchronization.SpeedFilter.FullName;
		}

// ============================================================================

		protected override void SetupUnitTypes ()
		{
			base.SetupUnitTypes ();

			// set unit types
			this.valuePanelVelocityFilter.UnitType		= "TimeMilliSeconds";
			this.valuePanelPartitionPeriod.UnitType		= "PartitionPeriod";
			this.valuePanelZeroPulseDistance.UnitType 	= "ZeroPulseDistance";
		}

// ============================================================================

		private void Input_ValueChanged(object sender, EventArgs e)
		{
			// An input change rebinds first, since the construction type buttons and the line
			// count and partition period panels all switch to the other parameter set.
			UpdateDataBindings();
			UpdateControls();

			// Resets are skipped while the runtime device is uploading or syncing; ResetLineCount
			// also checks the plugin status flags, so both pairs of flags must be clear before it
			// writes anything.
			if ( !Params.Runtime.Device.State.Mode.Uploading.Value && !Params.Runtime.Device.State.Mode.Syncing.Value )
			{
				// Only the line count or partition period is reset here; the zero pulse distance
				// keeps its value, unlike in the interface and construction type handlers.
				ResetLineCount();
			}

		}

// ============================================================================

		private void EncoderType_ValueChanged(object sender, EventArgs e)
		{
			// A mode change does not rebind; only visibility depends on the X2B mode, through the
			// line count and zero pulse conditions in UpdateControls.
			UpdateControls();

			if ( !Params.Runtime.Device.State.Mode.Uploading.Value && !Params.Runtime.Device.State.Mode.Syncing.Value )
			{
				ResetProperties();
			}
		}

// ============================================================================

		private void EncoderInterface_ValueChanged(object sender, EventArgs e)
		{
			UpdateControls();

			if ( !Params.Runtime.Device.State.Mode.Uploading.Value && !Params.Runtime.Device.State.Mode.Syncing.Value )
			{
				// Interface and construction type changes reset both the line count or partition
				// period and the zero pulse distance.
				ResetLineCount();
				ResetZeroPulseDistance();
			}
		}

// ============================================================================

		private void ConstructionType_ValueChanged(object sender, EventArgs e)
		{
			UpdateControls();

			if ( !Params.Runtime.Device.State.Mode.Uploading.Value && !Params.Runtime.Device.State.Mode.Syncing.Value )
			{
				ResetLineCount();
				ResetZeroPulseDistance();
			}
		}

// ============================================================================

		private void AxisLinear_ValueChanged(object sender, EventArgs e)
		{
			// Only the linear button state is updated here; bindings and visibility are left to
			// the other handlers.
			UpdateConstructionType();
		}

// ============================================================================

		private void PartitionPeriod_ValueChanging(object sender, VariableChangingEventArgs e)
		{
			// Runs before the partition period takes its new value, so the flag read here is the
			// one in effect before the edit.
			reverseDirection = Params.CmmpAs.Controller.Synchronization.ReverseDirection.Value;
		}

// ============================================================================

		private void PartitionPeriod_ValueChanged(object sender, EventArgs e)
		{
			// Writes the saved flag back, undoing any change made to ReverseDirection while the
			// partition period was set: if it was true before and became false during the change,
			// it ends up true again.
			Params.CmmpAs.Controller.Synchronization.ReverseDirection.Value = reverseDirection;
		}

// ============================================================================

		private void UpdateDataBindings()
		{
			// set construction type and parameter variables
			switch ( Params.CmmpAs.Controller.SecondEncoder.Input.Value )
			{
				// Entry2B binds the construction type buttons, line count and partition period to
				// the X2B property set.
				case CMMPASVarsT.SecondEncoderInputEnum.Entry2B:
				{
					this.radioButtonRotative.GroupVar	= Params.CmmpAs.Controller.SecondEncoder.X2B.Properties.ConstructionType.FullName;
					this.radioButtonLinear.GroupVar		= Params.CmmpAs.Controller.SecondEncoder.X2B.Properties.ConstructionType.FullName;

					this.valuePanelLineCount.ValueVar		= Params.CmmpAs.Controller.SecondEncoder.X2B.Properties.LineCount.FullName;
					this.valuePanelPartitionPeriod.ValueVar	= Params.CmmpAs.Controller.SecondEncoder.X2B.Properties.PartitionPeriod.FullName;

					this.valuePanelZeroPulseDistance.ValueVar = Params.CmmpAs.Controller.SecondEncoder.ZeroPulseDistance.FullName;
					break;
				}
				// Entry10 binds the same controls to the synchronization set; the zero pulse
				// distance panel uses the same SecondEncoder variable in both cases.
				case CMMPASVarsT.SecondEncoderInputEnum.Entry10:
				{
					this.radioButtonRotative.GroupVar	= Params.CmmpAs.Controller.Synchronization.ConstructionType.FullName;
					this.radioButtonLinear.GroupVar		= Params.CmmpAs.Controller.Synchronization.ConstructionType.FullName;

					this.valuePanelLineCount.ValueVar		= Params.CmmpAs.Controller.Synchronization.LineCount.FullName;
					this.valuePanelPartitionPeriod.ValueVar	= Params.CmmpAs.Controller.Synchronization.PartitionPeriod.FullName;

					this.valuePanelZeroPulseDistance.ValueVar = Params.CmmpAs.Controller.SecondEncoder.ZeroPulseDistance.FullName;
					break;			
				}
				// Any other input unbinds these controls by setting their variables to null; power
				// supply and velocity filter keep the bindings from SetupDataBinding.
				default:
				{
					this.radioButtonRotative.GroupVar	= null;
					this.radioButtonLinear.GroupVar		= null;

					this.valuePanelLineCount.ValueVar		= null;
					this.valuePanelPartitionPeriod.ValueVar	= null;

					this.valuePanelZeroPulseDistance.ValueVar = null;
					break;
				}
			}
		}

// ============================================================================

		private void UpdateControls()
		{
			// The power supply label and panel are shown exactly when the velocity filter is
			// hidden, and Entry10 is the only input that flips them.
			CMMPASVarsT.SecondEncoderInputEnum pEncoderType = Params.CmmpAs.Controller.SecondEncoder.Input.Value;

			// hide power supply panel with motor encoder
			this.labelPowerSupply.Visible	= (pEncoderType != CMMPASVarsT.SecondEncoderInputEnum.Entry10);
			this.panelPowerSupply.Visible 	= (pEncoderType != CMMPASVarsT.SecondEncoderInputEnum.Entry10);

			this.valuePanelVelocityFilter.Visible = (pEncoderType == CMMPASVarsT.SecondEncoderInputEnum.Entry10);

			// For inputs other than Entry2B and Entry10, the line count, partition period and zero
			// pulse panels keep whatever visibility they had before.
			if ( pEncoderType == CMMPASVarsT.SecondEncoderInputEnum.Entry2B )
			{
				CMMPASVarsT.ConstructionTypeEnum pConstructionType = Params.CmmpAs.Controller.SecondEncoder.X2B.Properties.ConstructionType.Value;
				CMMPASVarsT.EncoderModeX2BEnum   pEncoderMode      = Params.CmmpAs.Controller.SecondEncoder.X2B.Mode.Value;

				// Line count shows only for a rotative X2B encoder in asynchronous or analogue
				// mode. Partition period needs linear, so it never shows together with line count.
				// Zero pulse distance needs linear plus digital mode.
				this.valuePanelLineCount.Visible 		= ( ( pEncoderMode == CMMPASVarsT.EncoderModeX2BEnum.Asynchronous ) || ( pEncoderMode == CMMPASVarsT.EncoderModeX2BEnum.Analogue ) ) && ( pConstructionType == CMMPASVarsT.ConstructionTypeEnum.Rotative );
				this.valuePanelPartitionPeriod.Visible	= ( pConstructionType == CMMPASVarsT.ConstructionTypeEnum.Linear );
				this.valuePanelZeroPulseDistance.Visible = ( pConstructionType == CMMPASVarsT.ConstructionTypeEnum.Linear && pEncoderMode == CMMPASVarsT.EncoderModeX2BEnum.Digital );
			}
			else if ( pEncoderType == CMMPASVarsT.SecondEncoderInputEnum.Entry10 )
			{
				CMMPASVarsT.ConstructionTypeEnum pConstructionType = Params.CmmpAs.Controller.Synchronization.ConstructionType.Value;
				
				this.panelConstructionType.Enabled			= true;
				// For Entry10 the mode is not consulted: rotative shows the line count, and linear
				// shows the partition period and zero pulse distance.
				this.valuePanelLineCount.Visible			= ( pConstructionType == CMMPASVarsT.ConstructionTypeEnum.Rotative );
				this.valuePanelPartitionPeriod.Visible		= ( pConstructionType == CMMPASVarsT.ConstructionTypeEnum.Linear );

				this.valuePanelZeroPulseDistance.Visible	= ( pConstructionType == CMMPASVarsT.ConstructionTypeEnum.Linear );
			}
		}

// ============================================================================

		/// <summary>
		/// Resets the line count to a valid value.
		/// </summary>
		private void ResetLineCount()
		{
			// These plugin status flags are checked apart from the runtime device flags the
			// handlers test, so this method guards itself whoever calls it.
			bool uploading_value		= Params.Drives.Plugin.Status.Uploading.Value;
			bool synchronizing_value	= Params.Drives.Plugin.Status.Syncing.Value;

			if ( !uploading_value && !synchronizing_value )
			{
				CMMPASVarsT.SecondEncoderInputEnum	pEncoderType		= Params.CmmpAs.Controller.SecondEncoder.Input.Value;
				CMMPASVarsT.ConstructionTypeEnum	pConstructionType;

				// Writes one value from the construction type of the active set. Linear writes the
				// application minimum partition period, and any other type writes a line count of
				// 1024. Inputs other than Entry2B and Entry10 write nothing.
				if ( pEncoderType == CMMPASVarsT.SecondEncoderInputEnum.Entry2B )
				{
					pConstructionType = Params.CmmpAs.Controller.SecondEncoder.X2B.Properties.ConstructionType.Value;
					if ( pConstructionType == CMMPASVarsT.ConstructionTypeEnum.Linear )
					{
						double pValue = Params.Limits.Application.PartitionPeriod.Minimum.Value;
						Params.CmmpAs.Controller.SecondEncoder.X2B.Properties.PartitionPeriod.Value = pValue;
					}
					else
					{
						Params.CmmpAs.Controller.SecondEncoder.X2B.Properties.LineCount.Value = 1024;
					}
				}
				else if ( pEncoderType == CMMPASVarsT.SecondEncoderInputEnum.Entry10 )
				{
					pConstructionType = Params.CmmpAs.Controller.Synchronization.ConstructionType.Value;
					if ( pConstructionType == CMMPASVarsT.ConstructionTypeEnum.Linear )
					{
						double pValue = Params.Limits.Application.PartitionPeriod.Minimum.Value;
						Params.CmmpAs.Controller.Synchronization.PartitionPeriod.Value = pValue;
					}
					else
					{
						Params.CmmpAs.Controller.Synchronization.LineCount.Value = 1024;
					}
				}
			}
		}

// ============================================================================

		private void ResetZeroPulseDistance()
		{
			// Always writes 5.0 to the shared SecondEncoder zero pulse distance, whichever input
			// is active, with no uploading or syncing check of its own.
			Params.CmmpAs.Controller.SecondEncoder.ZeroPulseDistance.Value = 5.0;
		}

// ============================================================================

		private void UpdateConstructionType()
		{
			// The linear option is enabled only for a linear axis; the check below reads the
			// button state, not the construction type variable.
			bool IsLinear_value = Params.CmmpAs.Configuration.Axis.IsLinear.Value;

			// en- / disable linear construction type
			this.radioButtonLinear.Enabled = IsLinear_value;

			// change construction type to rotative, when linear gets disabled
			if ( !IsLinear_value && this.radioButtonLinear.Checked )
			{
				// Moves the selection off a linear button that has just been disabled; nothing
				// happens when the axis is linear or rotative is already selected.
				this.radioButtonRotative.Checked = true;
			}
		}

// ============================================================================

		private void ResetProperties()
		{
			// set some default properties
			Params.CmmpAs.Controller.SecondEncoder.X2B.Properties.ConstructionType.Value	= CMMPASVarsT.ConstructionTypeEnum.Rotative;
			// This sets the X2B construction type but not the synchronization one, whatever input
			// is active. The synchronization construction type keeps its current value.
			Params.CmmpAs.Controller.SecondEncoder.X2B.Properties.PowerSupply.Value	= CMMPASVarsT.EncoderPowerSupplyEnum.Entry5V;

			// Runs after the construction type is set, so ResetLineCount picks rotative or linear
			// from the new value for Entry2B.
			ResetLineCount();
			// The zero pulse reset runs last, after the construction type, power supply and line
			// count defaults.
			ResetZeroPulseDistance();
		}


		#region Component Designer generated code

// ============================================================================
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.labelConstructionType = new Zallevia.EditorSDK.Forms.Label();
			this.labelPowerSupply = new Zallevia.EditorSDK.Forms.Label();
			this.valuePanelLineCount = new Zallevia.EditorSDK.Forms.ValuePanel();
			this.radioButtonRotative = new Zallevia.EditorSDK.Forms.RadioButton( this.components );
			this.radioButtonLinear = new Zallevia.EditorSDK.Forms.RadioButton( this.components );
			this.radioButton12V = new Zallevia.EditorSDK.Forms.RadioButton( this.components );
			this.radioButton5V = new Zallevia.EditorSDK.Forms.RadioButton( this.components );
			this.panelPowerSupply = new Zallevia.EditorSDK.Forms.Panel();
			this.panelConstructionType = new Zallevia.EditorSDK.Forms.Panel();
			this.valuePanelVelocityFilter = new Zallevia.EditorSDK.Forms.ValuePanel();
			this.valuePanelPartitionPeriod = new Zallevia.EditorSDK.Forms.ValuePanel();
			this.valuePanelZeroPulseDistance = new Zallevia.EditorSDK.Forms.ValuePanel();
			this.panelPowerSupply.SuspendLayout();
			this.panelConstructionType.SuspendLayout();
			this.SuspendLayout();
			// 
			// labelConstructionType
			// 
			this.labelConstructionType.DisplayFormat.ReadOnly = false;
			this.labelConstructionType.Location = new System.Drawing.Point( 0, 0 );
			this.labelConstructionType.Name = "labelConstructionType";
			this.labelConstructionType.Size = new System.Drawing.Size( 136, 23 );
			this.labelConstructionType.TabIndex = 0;
			this.labelConstructionType.Text = "Construction Type:";
			this.labelConstructionType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.labelConstructionType.TextVarLink = null;
			// 
			// labelPowerSupply
			// 
			this.labelPowerSupply.DisplayFormat.ReadOnly = false;
			this.labelPowerSupply.Location = new System.Drawing.Point( 0, 24 );
			this.labelPowerSupply.Name = "labelPowerSupply";
			this.labelPowerSupply.Size = new System.Drawing.Size( 136, 23 );
			this.labelPowerSupply.TabIndex = 1;
			this.labelPowerSupply.Text = "Power Supply:";
			this.labelPowerSupply.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.labelPowerSupply.TextVarLink = null;
			// 
			// valuePanelLineCount
			// 
			this.valuePanelLineCount.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left )
			            | System.Windows.Forms.AnchorStyles.Right ) ) );
			this.valuePanelLineCount.Command = null;
			this.valuePanelLineCount.DisplayFormat.FormatString = "CD0";
			this.valuePanelLineCount.DisplayFormat.ReadOnly = false;
			this.valuePanelLineCount.EditFormat.FormatString = "CD0";
			this.valuePanelLineCount.EditFormat.ReadOnly = false;
			this.valuePanelLineCount.LabelText = "Line Count:";
			this.valuePanelLineCount.LabelWidth = 144;
			this.valuePanelLineCount.LinkedVar = null;
			this.valuePanelLineCount.Location = new System.Drawing.Point( 0, 52 );
			this.valuePanelLineCount.MaxValue = 0;
			this.valuePanelLineCount.MinValue = 0;
			this.valuePanelLineCount.Name = "valuePanelLineCount";
			this.valuePanelLineCount.Size = new System.Drawing.Size( 240, 24 );
			this.valuePanelLineCount.TabIndex = 9;
			this.valuePanelLineCount.UnitWidth = 40;
			this.valuePanelLineCount.ValueMaxLength = 9;
			this.valuePanelLineCount.ValueText = "";
			// 
			// radioButtonRotative
			// 
			this.radioButtonRotative.Location = new System.Drawing.Point( 0, 0 );
			this.radioButtonRotative.Name = "radioButtonRotative";
			this.radioButtonRotative.Size = new System.Drawing.Size( 76, 24 );
			this.radioButtonRotative.TabIndex = 3;
			this.radioButtonRotative.Text = "Rotative";
			this.radioButtonRotative.TranslationKey = null;
			// 
			// radioButtonLinear
			// 
			this.radioButtonLinear.Location = new System.Drawing.Point( 76, 0 );
			this.radioButtonLinear.Name = "radioButtonLinear";
			this.radioButtonLinear.Size = new System.Drawing.Size( 76, 24 );
			this.radioButtonLinear.TabIndex = 4;
			this.radioButtonLinear.Text = "Linear";
			this.radioButtonLinear.TranslationKey = null;
			// 
			// radioButton12V
			// 
			this.radioButton12V.Location = new System.Drawing.Point( 76, 0 );
			this.radioButton12V.Name = "radioButton12V";
			this.radioButton12V.Size = new System.Drawing.Size( 76, 24 );
			this.radioButton12V.TabIndex = 6;
			this.radioButton12V.Text = "12 V";
			this.radioButton12V.TranslationKey = null;
			// 
			// radioButton5V
			// 
			this.radioButton5V.Location = new System.Drawing.Point( 0, 0 );
			this.radioButton5V.Name = "radioButton5V";
			this.radioButton5V.Size = new System.Drawing.Size( 76, 24 );
			this.radioButton5V.TabIndex = 5;
			this.radioButton5V.Text = "5 V";
			this.radioButton5V.TranslationKey = null;
			// 
			// panelPowerSupply
			// 
			this.panelPowerSupply.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right ) ) );
			this.panelPowerSupply.Controls.Add( this.radioButton12V );
			this.panelPowerSupply.Controls.Add( this.radioButton5V );
			this.panelPowerSupply.Location = new System.Drawing.Point( 136, 24 );
			this.panelPowerSupply.Name = "panelPowerSupply";
			this.panelPowerSupply.Size = new System.Drawing.Size( 152, 24 );
			this.panelPowerSupply.TabIndex = 7;
			// 
			// panelConstructionType
			// 
			this.panelConstructionType.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right ) ) );
			this.panelConstructionType.Controls.Add( this.radioButtonRotative );
			this.panelConstructionType.Controls.Add( this.radioButtonLinear );
			this.panelConstructionType.Location = new System.Drawing.Point( 136, 0 );
			this.panelConstructionType.Name = "panelConstructionType";
			this.panelConstructionType.Size = new System.Drawing.Size( 152, 24 );
			this.panelConstructionType.TabIndex = 8;
			// 
			// valuePanelVelocityFilter
			// 
			this.valuePanelVelocityFilter.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left )
			            | System.Windows.Forms.AnchorStyles.Right ) ) );
			this.valuePanelVelocityFilter.Command = null;
			this.valuePanelVelocityFilter.DisplayFormat.ReadOnly = false;
			this.valuePanelVelocityFilter.EditFormat.ReadOnly = false;
			this.valuePanelVelocityFilter.LabelText = "Velocity Filter:";
			this.valuePanelVelocityFilter.LabelWidth = 144;
			this.valuePanelVelocityFilter.LinkedVar = null;
			this.valuePanelVelocityFilter.Location = new System.Drawing.Point( 0, 26 );
			this.valuePanelVelocityFilter.MaxValue = 0;
			this.valuePanelVelocityFilter.MinValue = 0;
			this.valuePanelVelocityFilter.Name = "valuePanelVelocityFilter";
			this.valuePanelVelocityFilter.Size = new System.Drawing.Size( 240, 24 );
			this.valuePanelVelocityFilter.TabIndex = 10;
			this.valuePanelVelocityFilter.UnitWidth = 40;
			this.valuePanelVelocityFilter.ValueText = "";
			// 
			// valuePanelPartitionPeriod
			// 
			this.valuePanelPartitionPeriod.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left )
			            | System.Windows.Forms.AnchorStyles.Right ) ) );
			this.valuePanelPartitionPeriod.Command = null;
			this.valuePanelPartitionPeriod.DisplayFormat.FormatString = "CD0";
			this.valuePanelPartitionPeriod.DisplayFormat.ReadOnly = false;
			this.valuePanelPartitionPeriod.EditFormat.FormatString = "CD0";
			this.valuePanelPartitionPeriod.EditFormat.ReadOnly = false;
			this.valuePanelPartitionPeriod.LabelText = "Partition Period:";
			this.valuePanelPartitionPeriod.LabelWidth = 144;
			this.valuePanelPartitionPeriod.LinkedVar = null;
			this.valuePanelPartitionPeriod.Location = new System.Drawing.Point( 0, 52 );
			this.valuePanelPartitionPeriod.MaxValue = 0;
			this.valuePanelPartitionPeriod.MinValue = 0;
			this.valuePanelPartitionPeriod.Name = "valuePanelPartitionPeriod";
			this.valuePanelPartitionPeriod.Size = new System.Drawing.Size( 240, 24 );
			this.valuePanelPartitionPeriod.TabIndex = 11;
			this.valuePanelPartitionPeriod.UnitWidth = 40;
			this.valuePanelPartitionPeriod.ValueText = "";
			// 
			// valuePanelZeroPulseDistance
			// 
			this.valuePanelZeroPulseDistance.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left )
			            | System.Windows.Forms.AnchorStyles.Right ) ) );
			this.valuePanelZeroPulseDistance.Command = null;
			this.valuePanelZeroPulseDistance.DisplayFormat.FormatString = "CD0";
			this.valuePanelZeroPulseDistance.DisplayFormat.ReadOnly = false;
			this.valuePanelZeroPulseDistance.EditFormat.FormatString = "CD0";
			this.valuePanelZeroPulseDistance.EditFormat.ReadOnly = false;
			this.valuePanelZeroPulseDistance.LabelText = "Abstand Nullimpuls:";
			this.valuePanelZeroPulseDistance.LabelWidth = 144;
			this.valuePanelZeroPulseDistance.LinkedVar = null;
			this.valuePanelZeroPulseDistance.Location = new System.Drawing.Point( 0, 78 );
			this.valuePanelZeroPulseDistance.MaxValue = 0;
			this.valuePanelZeroPulseDistance.MinValue = 0;
			this.valuePanelZeroPulseDistance.Name = "valuePanelZeroPulseDistance";
			this.valuePanelZeroPulseDistance.Size = new System.Drawing.Size( 240, 24 );
			this.valuePanelZeroPulseDistance.TabIndex = 12;
			this.valuePanelZeroPulseDistance.UnitWidth = 40;
			this.valuePanelZeroPulseDistance.ValueText = "";
			// 
			// EncoderPropertiesControl
			// 
			this.Controls.Add( this.valuePanelZeroPulseDistance );
			this.Controls.Add( this.valuePanelPartitionPeriod );
			this.Controls.Add( this.valuePanelVelocityFilter );
			this.Controls.Add( this.panelConstructionType );
			this.Controls.Add( this.panelPowerSupply );
			this.Controls.Add( this.valuePanelLineCount );
			this.Controls.Add( this.labelPowerSupply );
			this.Controls.Add( this.labelConstructionType );
			this.Name = "EncoderPropertiesControl";
			this.Size = new System.Drawing.Size( 288, 102 );
			this.panelPowerSupply.ResumeLayout( false );
			this.panelConstructionType.ResumeLayout( false );
			this.ResumeLayout( false );
		}
		#endregion
	}
}
