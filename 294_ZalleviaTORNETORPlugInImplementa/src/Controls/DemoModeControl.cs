/*
 * Builds and runs a demo sequence of position-table moves for axis 0. The list box mirrors the
 * sequence list variable of the assigned demo mode parameter. Add, remove and up/down moves edit
 * both the box and the variable, with the variable's change events muted during each edit, while
 * changes made elsewhere rebuild the box through LoadSequenceItems. Handlers for motion state,
 * drive enable, position-table selection and delay-time validity all lead to UpdateButtons, which
 * recomputes the enabled state of every button and the repeat box. Handlers are attached in InitSP
 * and OnSelection and detached in CleanupSP and OnDeselection, and DemoModeParameter must be set
 * before OnSelection runs.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Reflection;
using System.Resources;

//needed for using call of SourceGrid-Namespace
using SourceGrid2;

using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Forms;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.PlugIns;

using Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes;
using static Zallevia.TORNETOR.PlugInImplementation.CMAX.CMAXVarsT;

using Button = Zallevia.EditorSDK.Forms.Button;
using CheckBox = Zallevia.EditorSDK.Forms.CheckBox;
using GroupBox = Zallevia.EditorSDK.Forms.GroupBox;
using ListBox = Zallevia.EditorSDK.Forms.ListBox;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Controls
{
	/// <summary>
	/// Summary description for DemoModeControl.
	/// </summary>
	public class DemoModeControl : CMAXBaseUserControl
	{
		#region Properties
		// controls
		private OnlineValuePanel vpTargetPosition;
		private Button btnDown;
		private Button btnUp;
		private OnlineValuePanel vpActualPosition;
		private Button btnRunSequence;
		private CheckBox cbxRepeat;
		private ValuePanel vpDelayTime;
		private Button btnRemove;
		private ListBox lbxSequenceList;
		private Button btnAdd;
		private GroupBox gbxDemoMode;
		/// <summary>
		/// Holds the start image at index 0 and the stop image at index 1;
		/// btnRunSequence.ImageIndex is later read as a "sequence not running" flag (0) by
		/// UpdateButtons and UpdateCheckBox.
		/// </summary>
		private System.Windows.Forms.ImageList imlRunSequence;
		/// <summary>
		/// Holds the up arrow at index 0 and the down arrow at index 1, in the order the
		/// constructor loads them.
		/// </summary>
		private System.Windows.Forms.ImageList imlMoveIcons;
		private ToolTipProvider toolTipProvider;
		/// <summary>
		/// Owns the group box, both image lists and the tooltip provider, so disposing it in
		/// Dispose releases all of them.
		/// </summary>
		private System.ComponentModel.IContainer components;

		// demo mode parameters
		private ITypeDemoModeT demoModeParameter = null;
		// position table entry for which demo mode plugin is parametrized
		private ITypePositionTableItemT selectedPositionTableEntry = null;

		// delegate class used para update sequence list when command is received
		private delegate void UpdateSequenceListDelegate(int index);

		/// <summary>
		/// Assigning a new parameter moves the sequence-list subscription from the old object to
		/// the new one, relinks the repeat check box and reloads the list box.
		/// </summary>
		[Category("PlugIn")]
		[DefaultValue(null)]
		public ITypeDemoModeT DemoModeParameter
		{
			get { return demoModeParameter; }
			set
			{
				// Detaching from the old list first stops a replaced parameter's edits from still
				// reloading this control's list box.
				if(demoModeParameter != null)
				{
					TypeDemoModeT.SequenceListT oldList = demoModeParameter.SequenceList.GetVar();
					if(oldList != null)
						oldList.ValueChanged -= DemoModeSequenceList_ValueChanged;
				}
				demoModeParameter = value;

				// The assigned value is dereferenced without a null check, so a non-null parameter
				// is required; this overrides the axis-0 link set in InitSP.
				cbxRepeat.CheckedVarLink = (Variable)demoModeParameter.RepeatSequence;

				TypeDemoModeT.SequenceListT newList = demoModeParameter.SequenceList.GetVar();
				if(newList != null)
				{
					// Removing before adding leaves exactly one subscription even when the same
					// list object was already attached.
					newList.ValueChanged -= DemoModeSequenceList_ValueChanged;
					newList.ValueChanged += DemoModeSequenceList_ValueChanged;
				}

				// Rebuilds the box from the new parameter's sequence items and restores a valid
				// selection.
				LoadSequenceItems();
			}
		}
		#endregion Properties

		#region Methods
		//**********************************************************************
		// Default Constructor
		//**********************************************************************
		public DemoModeControl()
		{
			// The image lists must exist before the images below are added, so this call has to
			// come first.
			InitializeComponent();

			//Load button pictures
			imlRunSequence.Images.Add(Image.FromStream(Assembly.GetExecutingAssembly().
				GetManifestResourceStream("Zallevia.TORNETOR.PlugInImplementation.CMAX.EmbeddedResources.StartSmall.bmp")));
			// Order matters: StartSmall becomes index 0 and StopSmall index 1, matching the
			// indexes MotionMode_ValueChanged switches between.
			imlRunSequence.Images.Add(Image.FromStream(Assembly.GetExecutingAssembly().
				GetManifestResourceStream("Zallevia.TORNETOR.PlugInImplementation.CMAX.EmbeddedResources.StopSmall.bmp")));
			// Index 0 shows the start image, so the control opens in the "not running" state that
			// UpdateCheckBox and UpdateButtons test for.
			btnRunSequence.ImageIndex = 0;

			imlMoveIcons.Images.Add(Image.FromStream(Assembly.GetExecutingAssembly().
				GetManifestResourceStream("Zallevia.TORNETOR.PlugInImplementation.CMAX.EmbeddedResources.ArrowUp.bmp")));
			// ArrowUp becomes index 0 and ArrowDown index 1, which the two assignments below rely
			// on.
			imlMoveIcons.Images.Add(Image.FromStream(Assembly.GetExecutingAssembly().
				GetManifestResourceStream("Zallevia.TORNETOR.PlugInImplementation.CMAX.EmbeddedResources.ArrowDown.bmp")));
			btnUp.ImageIndex = 0;
			btnDown.ImageIndex = 1;

			// Both position panels and the delay panel get unit types here instead of in
			// InitializeComponent.
			vpTargetPosition.UnitType = "PositionOnline";
			vpActualPosition.UnitType = "PositionOnline";
			vpDelayTime.UnitType = "TimeSeconds";
		}

		//*********************************************************************
		// Clean up any resources being used.
		//*********************************************************************
		protected override void Dispose( bool disposing )
		{
			// Managed components are released only on an explicit Dispose call, not from a
			// finalizer.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		//*********************************************************************
		// ATTENTION: You should not modify this method. It contains the
		// code created by the visual designer and any changes you enter
		// may be deleted without warning.
		//
		// Required method for Designer support - do not modify
		// the contents of this method with the code editor.
		//*********************************************************************
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.gbxDemoMode = new GroupBox(this.components);
			this.vpTargetPosition = new OnlineValuePanel();
			this.btnDown = new Button();
			this.imlMoveIcons = new System.Windows.Forms.ImageList(this.components);
			this.btnUp = new Button();
			this.vpActualPosition = new OnlineValuePanel();
			this.btnRunSequence = new Button();
			this.imlRunSequence = new System.Windows.Forms.ImageList(this.components);
			this.cbxRepeat = new CheckBox();
			this.vpDelayTime = new ValuePanel();
			this.btnRemove = new Button();
			this.lbxSequenceList = new ListBox();
			this.btnAdd = new Button();
			this.toolTipProvider = new ToolTipProvider(this.components);
			this.gbxDemoMode.SuspendLayout();
			this.SuspendLayout();
			// 
			// gbxDemoMode
			// 
			this.gbxDemoMode.ComponentsEnabled = true;
			this.gbxDemoMode.Controls.Add(this.vpTargetPosition);
			this.gbxDemoMode.Controls.Add(this.btnDown);
			this.gbxDemoMode.Controls.Add(this.btnUp);
			this.gbxDemoMode.Controls.Add(this.vpActualPosition);
			this.gbxDemoMode.Controls.Add(this.btnRunSequence);
			this.gbxDemoMode.Controls.Add(this.cbxRepeat);
			this.gbxDemoMode.Controls.Add(this.vpDelayTime);
			this.gbxDemoMode.Controls.Add(this.btnRemove);
			this.gbxDemoMode.Controls.Add(this.lbxSequenceList);
			this.gbxDemoMode.Controls.Add(this.btnAdd);
			this.gbxDemoMode.Location = new System.Drawing.Point(0, 0);
			this.gbxDemoMode.Name = "gbxDemoMode";
			this.gbxDemoMode.Size = new System.Drawing.Size(220, 216);
			this.gbxDemoMode.TabIndex = 0;
			this.gbxDemoMode.TabStop = false;
			this.gbxDemoMode.Text = "Demo Mode";
			this.gbxDemoMode.TranslationKey = null;
			// 
			// vpTargetPosition
			// 
			this.vpTargetPosition.Command = null;
			this.vpTargetPosition.DisplayFormat.ReadOnly = false;
			this.vpTargetPosition.Editable = false;
			this.vpTargetPosition.EditFormat.ReadOnly = false;
			this.vpTargetPosition.HelpInfo.Bookmark = "TargetPosition";
			this.vpTargetPosition.LabelText = "Target Position:";
			this.vpTargetPosition.LabelWidth = 104;
			this.vpTargetPosition.LinkedVar = null;
			this.vpTargetPosition.Location = new System.Drawing.Point(8, 128);
			this.vpTargetPosition.MaxValue = 0;
			this.vpTargetPosition.MinValue = 0;
			this.vpTargetPosition.Name = "vpTargetPosition";
			this.vpTargetPosition.Size = new System.Drawing.Size(200, 24);
			this.vpTargetPosition.TabIndex = 23;
			this.vpTargetPosition.TabStop = false;
			this.vpTargetPosition.UnitText = "mm";
			this.vpTargetPosition.UnitWidth = 30;
			this.vpTargetPosition.ValueBackColor = SystemColors.Control;
			this.vpTargetPosition.ValueText = "";
			// 
			// btnDown
			// 
			this.btnDown.Command = null;
			this.btnDown.HelpInfo.Bookmark = "DownButton";
			this.btnDown.ImageList = this.imlMoveIcons;
			this.btnDown.Location = new System.Drawing.Point(196, 36);
			this.btnDown.MouseDownCommand = null;
			this.btnDown.MouseUpCommand = null;
			this.btnDown.Name = "btnDown";
			this.btnDown.Size = new System.Drawing.Size(16, 16);
			this.btnDown.TabIndex = 6;
			this.btnDown.Translate = false;
			this.btnDown.Click += new System.EventHandler(this.btnDown_Click);
			// 
			// imlMoveIcons
			// 
			this.imlMoveIcons.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
			this.imlMoveIcons.ImageSize = new System.Drawing.Size(16, 16);
			this.imlMoveIcons.TransparentColor = System.Drawing.Color.Magenta;
			// 
			// btnUp
			// 
			this.btnUp.Command = null;
			this.btnUp.HelpInfo.Bookmark = "UpButton";
			this.btnUp.ImageList = this.imlMoveIcons;
			this.btnUp.Location = new System.Drawing.Point(196, 16);
			this.btnUp.MouseDownCommand = null;
			this.btnUp.MouseUpCommand = null;
			this.btnUp.Name = "btnUp";
			this.btnUp.Size = new System.Drawing.Size(16, 16);
			this.btnUp.TabIndex = 5;
			this.btnUp.Translate = false;
			this.btnUp.Click += new System.EventHandler(this.btnUp_Click);
			// 
			// vpActualPosition
			// 
			this.vpActualPosition.Command = null;
			this.vpActualPosition.DisplayFormat.FormatString = "CD2";
			this.vpActualPosition.DisplayFormat.ReadOnly = false;
			this.vpActualPosition.Editable = false;
			this.vpActualPosition.EditFormat.FormatString = "CD2";
			this.vpActualPosition.EditFormat.ReadOnly = false;
			this.vpActualPosition.HelpInfo.Bookmark = "ActualPosition";
			this.vpActualPosition.LabelText = "Actual Position:";
			this.vpActualPosition.LabelWidth = 104;
			this.vpActualPosition.LinkedVar = null;
			this.vpActualPosition.Location = new System.Drawing.Point(8, 152);
			this.vpActualPosition.MaxValue = 0;
			this.vpActualPosition.MinValue = 0;
			this.vpActualPosition.Name = "vpActualPosition";
			this.vpActualPosition.Size = new System.Drawing.Size(200, 24);
			this.vpActualPosition.TabIndex = 20;
			this.vpActualPosition.TabStop = false;
			this.vpActualPosition.UnitText = "mm";
			this.vpActualPosition.UnitWidth = 30;
			this.vpActualPosition.ValueBackColor = SystemColors.Control;
			this.vpActualPosition.ValueText = "";
			// 
			// btnRunSequence
			// 
			this.btnRunSequence.Command = null;
			this.btnRunSequence.HelpInfo.Bookmark = "RunSequenceButton";
			this.btnRunSequence.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnRunSequence.ImageList = this.imlRunSequence;
			this.btnRunSequence.Location = new System.Drawing.Point(88, 184);
			this.btnRunSequence.MouseDownCommand = null;
			this.btnRunSequence.MouseUpCommand = null;
			this.btnRunSequence.Name = "btnRunSequence";
			this.btnRunSequence.Size = new System.Drawing.Size(124, 24);
			this.btnRunSequence.TabIndex = 8;
			this.btnRunSequence.Text = "Run Sequence";
			this.btnRunSequence.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnRunSequence.Click += new System.EventHandler(this.btnRunSequence_Click);
			// 
			// imlRunSequence
			// 
			this.imlRunSequence.ColorDepth = System.Windows.Forms.ColorDepth.Depth24Bit;
			this.imlRunSequence.ImageSize = new System.Drawing.Size(16, 16);
			this.imlRunSequence.TransparentColor = System.Drawing.Color.Lime;
			// 
			// cbxRepeat
			// 
			this.cbxRepeat.CheckedVarLink = null;
			this.cbxRepeat.HelpInfo.Bookmark = "RepeatDemo";
			this.cbxRepeat.Location = new System.Drawing.Point(8, 192);
			this.cbxRepeat.Name = "cbxRepeat";
			this.cbxRepeat.Size = new System.Drawing.Size(72, 16);
			this.cbxRepeat.TabIndex = 7;
			this.cbxRepeat.Text = "Repeat";
			// 
			// vpDelayTime
			// 
			this.vpDelayTime.Command = null;
			this.vpDelayTime.DisplayFormat.ReadOnly = false;
			this.vpDelayTime.EditFormat.ReadOnly = false;
			this.vpDelayTime.HelpInfo.Bookmark = "TestModeDelayTime";
			this.vpDelayTime.LabelText = "Delay time:";
			this.vpDelayTime.LabelWidth = 64;
			this.vpDelayTime.LinkedVar = null;
			this.vpDelayTime.Location = new System.Drawing.Point(8, 80);
			this.vpDelayTime.MaxValue = 0;
			this.vpDelayTime.MinValue = 0;
			this.vpDelayTime.Name = "vpDelayTime";
			this.vpDelayTime.Size = new System.Drawing.Size(100, 24);
			this.vpDelayTime.TabIndex = 3;
			this.vpDelayTime.UnitText = "s";
			this.vpDelayTime.UnitWidth = 10;
			this.vpDelayTime.ValueText = "";
			// 
			// btnRemove
			// 
			this.btnRemove.Command = null;
			this.btnRemove.HelpInfo.Bookmark = "RemoveFromListButton";
			this.btnRemove.Location = new System.Drawing.Point(8, 48);
			this.btnRemove.MouseDownCommand = null;
			this.btnRemove.MouseUpCommand = null;
			this.btnRemove.Name = "btnRemove";
			this.btnRemove.Size = new System.Drawing.Size(96, 24);
			this.btnRemove.TabIndex = 2;
			this.btnRemove.Text = "Remove";
			this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
			// 
			// lbxSequenceList
			// 
			this.lbxSequenceList.HelpInfo.Bookmark = "SequenceList";
			this.lbxSequenceList.IntegralHeight = false;
			this.lbxSequenceList.Location = new System.Drawing.Point(112, 16);
			this.lbxSequenceList.Name = "lbxSequenceList";
			this.lbxSequenceList.ServiceProvider = null;
			this.lbxSequenceList.Size = new System.Drawing.Size(80, 104);
			this.lbxSequenceList.TabIndex = 4;
			this.lbxSequenceList.SelectedIndexChanged += new System.EventHandler(this.lbxSequenceList_SelectedIndexChanged);
			// 
			// btnAdd
			// 
			this.btnAdd.Command = null;
			this.btnAdd.HelpInfo.Bookmark = "AddToListButton";
			this.btnAdd.Location = new System.Drawing.Point(8, 16);
			this.btnAdd.MouseDownCommand = null;
			this.btnAdd.MouseUpCommand = null;
			this.btnAdd.Name = "btnAdd";
			this.btnAdd.Size = new System.Drawing.Size(96, 24);
			this.btnAdd.TabIndex = 1;
			this.btnAdd.Text = "Add";
			this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
			// 
			// DemoModeControl
			// 
			this.AutoScaleMode = AutoScaleMode.Inherit;
			this.Controls.Add(this.gbxDemoMode);
			this.HelpInfo.HelpFile = "DemoModeUserControl";
			this.Name = "DemoModeControl";
			this.Size = new System.Drawing.Size(220, 216);
			this.gbxDemoMode.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
		#region SP Handling
		//*********************************************************************
        //
        //*********************************************************************
        protected override void InitSP()
        {
           	// The base setup runs first, since the variable links below read Params.
           	base.InitSP();

			// set multilanguage strings
			gbxDemoMode.TranslationKey = Translations.TestModeGroupBox.ID;
			cbxRepeat.TranslationKey = Translations.DemoModeControlRepeat.ID;
			btnRunSequence.TranslationKey = Translations.DemoModeControlRunSequence.ID;
			btnAdd.TranslationKey = Translations.AddToList.ID;
			btnRemove.TranslationKey = Translations.RemoveFromList.ID;
			vpDelayTime.LabelTranslationKey = Translations.DemoModeControlTestModeDelay.ID;
			vpTargetPosition.LabelTranslationKey = Translations.DemoModeControlTargetPositionValuePanel.ID;
			vpActualPosition.LabelTranslationKey = Translations.DemoModeControlActualPositionValuePanel.ID;
			toolTipProvider.SetToolTip(btnAdd, Translations.TooltipDemoModeAdd.ID);
			toolTipProvider.SetToolTip(btnRemove, Translations.TooltipDemoModeRemove.ID);
			toolTipProvider.SetToolTip(btnRunSequence, Translations.TooltipDemoModeRunSequence.ID);

			// link variables
			vpTargetPosition.ValueVarLink = (Variable)Params.Runtime.DynamicData.TargetPosition;
			vpActualPosition.ValueVarLink = (Variable)Params.Runtime.DynamicData.ActualPosition;
			vpDelayTime.ValueVarLink = (Variable)Params.Runtime.TestMode.DelayTime;
			// Links the check box to axis 0's repeat flag; assigning DemoModeParameter relinks it
			// to that parameter's own flag.
			cbxRepeat.CheckedVarLink = (Variable)Params.CMAX.Axis[0].DemoMode.RepeatSequence;

			// attach handlers
			((Variable)Params.Runtime.DeviceStatus.Motion.Moving).ValueChanged +=
				new EventHandler(Moving_ValueChanged);
			((Variable)Params.Runtime.DeviceStatus.Motion.Mode).ValueChanged +=
				new EventHandler(MotionMode_ValueChanged);
			((Variable)Params.Drives.Device.Status.TORNETORControlAndEnableOperation).ValueChanged +=
				new EventHandler(TORNETOROperationEnable_ValueChanged);
		}

		//*********************************************************************
        //
        //*********************************************************************
        protected override void CleanupSP()
        {
            // detach handlers
			((Variable)Params.Runtime.DeviceStatus.Motion.Moving).ValueChanged -=
				new EventHandler(Moving_ValueChanged);
			((Variable)Params.Runtime.DeviceStatus.Motion.Mode).ValueChanged -=
				new EventHandler(MotionMode_ValueChanged);
			((Variable)Params.Drives.Device.Status.TORNETORControlAndEnableOperation).ValueChanged -=
				new EventHandler(TORNETOROperationEnable_ValueChanged);
			// The position-entry handler is attached in IndexPositionTable_ValueChanged, so it is
			// detached here only if an entry was tracked.
			if(selectedPositionTableEntry != null)
				((Variable)selectedPositionTableEntry.GetVar()).ValueChanged -=
					new EventHandler(SelectedPositionTableEntry_ValueChanged);
			// The sequence-list subscription is taken in OnSelection and in the DemoModeParameter
			// setter, so it is removed here as well.
			if(demoModeParameter != null)
			{
				TypeDemoModeT.SequenceListT sequenceList = demoModeParameter.SequenceList.GetVar();
				if(sequenceList != null)
					sequenceList.ValueChanged -= DemoModeSequenceList_ValueChanged;
			}

            // Base cleanup runs last, after every handler that reads Params has been detached.
            base.CleanupSP();
        }

		//*********************************************************************
		// Handler for SelectionCommand.
		//*********************************************************************
		public void OnSelection()
		{
			// These subscriptions last only while the screen is selected; OnDeselection removes
			// each of them.
			ServiceProvider.TransTable.LanguageChanged +=
				new EventHandler(TransTable_LanguageChanged);

			// attach handlers
			((Variable)Params.CMAX.Axis[0].Plugin.IndexPositionTable).ValueChanged +=
				new EventHandler(IndexPositionTable_ValueChanged);
			((Variable)Params.CMAX.Axis[0].Plugin.PositionTableSelected).ValueChanged +=
				new EventHandler(PositionTableSelected_ValueChanged);
			((Variable)Params.Runtime.TestMode.DelayTime).ValidChanged +=
				new EventHandler(DelayTime_ValidChanged);

			// Lets the position table screen move this list box's selection by sending an index.
			ServiceProvider.RegCommandHandler("SetPositionFocusCommand",
				new CommandEventHandler(SetPositionFocus));

			// demoModeParameter is used without a null check, so the property must be set before
			// the screen is selected.
			TypeDemoModeT.SequenceListT sequenceList = demoModeParameter.SequenceList.GetVar();
			if(sequenceList != null)
			{
				// Remove-then-add keeps a single subscription, because the DemoModeParameter
				// setter may have attached the same handler already.
				sequenceList.ValueChanged -= DemoModeSequenceList_ValueChanged;
				sequenceList.ValueChanged += DemoModeSequenceList_ValueChanged;
			}

			// load sequence items from parameters
			LoadSequenceItems();
			// update controls state
			UpdateButtons();
		}
		#endregion

		//*********************************************************************
		// Handler for DeselectionCommand.
		//*********************************************************************
		public void OnDeselection()
		{
			// Mirrors OnSelection, detaching the same handlers it attached.
			ServiceProvider.TransTable.LanguageChanged -=
				new EventHandler(TransTable_LanguageChanged);

			// detach_handlers
			((Variable)Params.CMAX.Axis[0].Plugin.IndexPositionTable).ValueChanged -=
				new EventHandler(IndexPositionTable_ValueChanged);
			((Variable)Params.CMAX.Axis[0].Plugin.PositionTableSelected).ValueChanged -=
				new EventHandler(PositionTableSelected_ValueChanged);
			((Variable)Params.Runtime.TestMode.DelayTime).ValidChanged -=
				new EventHandler(DelayTime_ValidChanged);

			ServiceProvider.UnregCommandHandler("SetPositionFocusCommand",
				new CommandEventHandler(SetPositionFocus));

			// Unlike OnSelection, this checks for a null parameter before touching the list.
			if(demoModeParameter != null)
			{
				TypeDemoModeT.SequenceListT sequenceList = demoModeParameter.SequenceList.GetVar();
				if(sequenceList != null)
					sequenceList.ValueChanged -= DemoModeSequenceList_ValueChanged;
			}
		}

		//*********************************************************************
		// Gets item from sequence list box
		//*********************************************************************
		private DemoModeItem GetListBoxItem(int index)
		{
			// Returns null, not an exception, when the entry at the index is not a DemoModeItem;
			// an index outside the box still throws.
			return lbxSequenceList.Items[index] as DemoModeItem;
		}

		//*********************************************************************
		// Inserts item in sequence list box and sequenece list parameters
		//*********************************************************************
		private void InsertItem(DemoModeItem item, int index)
		{
			// Only an index from 0 to Count inclusive goes into both the box and the parameters;
			// up and down moves stay in this range.
			if(index >= 0 && index <= lbxSequenceList.Items.Count)
			{
				lbxSequenceList.Items.Insert(index, item);
				// Buttons are refreshed before the parameter edit so the new count and selection
				// are shown at once.
				UpdateButtons();

				// add sequence item element
				TypeDemoModeT.SequenceListT sequenceList = demoModeParameter.SequenceList.GetVar();
				if(sequenceList != null)
				{
					// The handler is detached and events suspended so the list edit below does not
					// fire DemoModeSequenceList_ValueChanged and rebuild the box that was just
					// updated by hand.
					try
					{
						// suspend changed events
						sequenceList.ValueChanged -= DemoModeSequenceList_ValueChanged;
						sequenceList.SuspendValueChangedEvents();

						// Each element gets a fresh unique name from
						// GenerateSequenceItemVariableName, and the item's values are written into
						// it before it is inserted.
						ITypeSequenceItemT sequenceItem =
							(ITypeSequenceItemT)sequenceList.
							CreateMember(GenerateSequenceItemVariableName());
						item.ToVariable(sequenceItem);
						sequenceList.Insert(index, sequenceItem.GetVar());
					}
					finally
					{
						// resume changed events
						sequenceList.ResumeValueChangedEvents();
						// The finally block restores events and the handler even if creating or
						// inserting the element throws.
						sequenceList.ValueChanged += DemoModeSequenceList_ValueChanged;
					}
				}
			}
			else
				lbxSequenceList.Items.Add(item);
		}

		//*********************************************************************
		// Adds item to sequence list box and sequenece list parameters
		//*********************************************************************
		private void AddItem(DemoModeItem item)
		{
			// The box is updated first and the parameter list second, so both hold the item at the
			// same last position.
			lbxSequenceList.Items.Add(item);
			// A count of 1 means the box was empty, so the new item is selected and Remove becomes
			// enabled.
			if(lbxSequenceList.Items.Count == 1)
			{
				// select first item if list box was empty before this add
				lbxSequenceList.SelectedIndex = 0;
			}
			UpdateButtons();

			// add sequence item element
			TypeDemoModeT.SequenceListT sequenceList = demoModeParameter.SequenceList.GetVar();
			if(sequenceList != null)
			{
				try
				{
					// suspend changed events
					sequenceList.ValueChanged -= DemoModeSequenceList_ValueChanged;
					// Suppressing the list's events here keeps the reload handler from clearing
					// and rebuilding the box during the add.
					sequenceList.SuspendValueChangedEvents();

					ITypeSequenceItemT sequenceItem =
						(ITypeSequenceItemT)sequenceList.
						CreateMember(GenerateSequenceItemVariableName());
					// Copies the item's position, delay and movement values into the new variable
					// element before appending it.
					item.ToVariable(sequenceItem);
					sequenceList.Add(sequenceItem.GetVar());
				}
				finally
				{
					// resume changed events
					sequenceList.ResumeValueChangedEvents();
					sequenceList.ValueChanged += DemoModeSequenceList_ValueChanged;
				}
			}
		}

		//*********************************************************************
		// Removes item from sequence list box and sequenece list parameters
		//*********************************************************************
		private void RemoveItem(int index)
		{
			// The list box is only edited inside this range, but the parameter list below is
			// edited whatever the index.
			if(index >= 0 && index <= lbxSequenceList.Items.Count)
			{
				// The selection is read before removal because removing an entry can change it.
				int i = lbxSequenceList.SelectedIndex;

				lbxSequenceList.Items.RemoveAt(index);

				if(i > 0)
				{
					// Moves selection to the previous entry; for example, with [A,B,C] and C (2)
					// selected, removing index 2 selects B (1).
					lbxSequenceList.SelectedIndex = i - 1;
				}
				else if(i == 0 && lbxSequenceList.Items.Count > 0)
				{
					// keep index 0 selected
					lbxSequenceList.SelectedIndex = 0;
				}
			}
			// Runs whether or not the box changed, so the buttons match the new count and
			// selection.
			UpdateButtons();

			TypeDemoModeT.SequenceListT sequenceList = demoModeParameter.SequenceList.GetVar();
			if(sequenceList != null)
			{
				try
				{
					//suspend changed events
					sequenceList.ValueChanged -= DemoModeSequenceList_ValueChanged;
					sequenceList.SuspendValueChangedEvents();

					// Removes the element at the same index as the box entry, keeping the box and
					// the parameter list in step.
					sequenceList.RemoveAt(index);
				}
				finally
				{
					// resume changed events
					sequenceList.ResumeValueChangedEvents();
					// Re-attached in finally so later changes made elsewhere still reload the box.
					sequenceList.ValueChanged += DemoModeSequenceList_ValueChanged;
				}
			}
		}

		//*********************************************************************
		// Updates check box repeat and delay time valu panel
		//*********************************************************************
		private void UpdateCheckBox()
		{
			// ImageIndex 0 means the start image is shown, meaning no demo sequence runs; delay
			// and repeat can only be edited then.
			vpDelayTime.Enabled = (btnRunSequence.ImageIndex == 0);
			cbxRepeat.Enabled = (lbxSequenceList.Items.Count > 0 && btnRunSequence.ImageIndex == 0);
		}

		//*********************************************************************
		// Updates buttons Add, Remove, Up, Down, Repeat and Run.
		//
		//*********************************************************************
		private void UpdateButtons()
		{
			// Returns early before Params is available, so the handlers can call this at any time.
			if (Params == null) return;

			// Moving and the DemoSequence mode are read together: a demo run counts as moving, but
			// the run button must still work to stop it.
			bool moving = Params.Runtime.DeviceStatus.Motion.Moving.Value;
			bool demoSequence = Params.Runtime.DeviceStatus.Motion.Mode.Value ==
				MotionModeEnum.DemoSequence;

			bool positionTableSelected = Params.CMAX.Axis[0].Plugin.PositionTableSelected.Value;
			int positionIndex = Params.CMAX.Axis[0].Plugin.IndexPositionTable.Value;

            // Add stays disabled unless a valid position-table row is chosen and no demo runs.
            bool addEnable = false;

            if ((positionIndex >= 0)
                && (!demoSequence)
                && positionTableSelected)
            {
                // The position index is already known to be non-negative, so the row lookup
                // happens only inside this block.
                bool positionValid = Params.CMAX.Axis[0].PositionTable[positionIndex].GetVar().Valid;
                bool displayEnable = Params.CMAX.Axis[0].PositionTable[positionIndex].DisplayEnable.Value;
                bool active = Params.CMAX.Axis[0].PositionTable[positionIndex].Active.Value;
                bool delayValid = Params.Runtime.TestMode.DelayTime.Valid;

                // All four must hold; for example, an active, displayed, valid row with an invalid
                // delay time still leaves Add disabled.
                addEnable = positionValid && displayEnable && active && delayValid;
            }

            btnAdd.Enabled = addEnable;

			// Selection -1 means nothing is selected, so there is nothing to remove.
			btnRemove.Enabled = lbxSequenceList.SelectedIndex != -1 && !demoSequence;
			// Up needs an entry above the selection, so index 0 disables it; with three items and
			// selection 2, Up is on and Down is off.
			btnUp.Enabled = lbxSequenceList.Items.Count > 0 &&
				lbxSequenceList.SelectedIndex > 0 && !demoSequence;
			// Down needs an entry below, so selection must be at most Count - 2, which also keeps
			// btnDown_Click's insert index within range.
			btnDown.Enabled = lbxSequenceList.Items.Count > 0 &&
				lbxSequenceList.SelectedIndex < lbxSequenceList.Items.Count - 1 && !demoSequence;

			// Repeat needs at least one item and no running sequence, the same rule UpdateCheckBox
			// applies.
			cbxRepeat.Enabled = lbxSequenceList.Items.Count > 0
				&& btnRunSequence.ImageIndex == 0;

			// Without drive control and operation enabled, neither start nor stop is offered.
			if(!Params.Drives.Device.Status.TORNETORControlAndEnableOperation.Value)
			{
				btnRunSequence.Enabled = false;
			}
			else
			{
				// While a demo runs, moving is true but demoSequence keeps the button on so it can
				// send Stop; any other motion disables it.
				btnRunSequence.Enabled = lbxSequenceList.Items.Count > 0 && (!moving ||
					demoSequence);
			}
		}

		//*********************************************************************
		// Loads sequence item from parameters and adds them to sequence list box
		//*********************************************************************
		private void LoadSequenceItems()
		{
			// remember selected item
			// HACK: necessary because of WINFORM bug - selection is reset to -1 after Items.Clear()
			int index = lbxSequenceList.SelectedIndex;

			// Clearing resets the selection to -1, which is why the index was saved above.
			lbxSequenceList.Items.Clear();

			// Each variable element becomes a new DemoModeItem, so the box always shows the
			// parameter list in its stored order.
			foreach (ITypeSequenceItemT vSequenceItem in demoModeParameter.SequenceList)
			{
				DemoModeItem sequenceItem = new DemoModeItem(vSequenceItem, ServiceProvider);
				lbxSequenceList.Items.Add(sequenceItem);
			}

			// restore selected item
			// HACK: necessary because of WINFORM bug - selection is reset to -1 after Items.Clear()
			if(lbxSequenceList.Items.Count > 0)
			{
				// A saved index beyond the reloaded list falls back to the first item; for
				// example, index 3 with two items selects index 0.
				if(index >= 0 && index < lbxSequenceList.Items.Count)
				{
					lbxSequenceList.SelectedIndex = index;
				}
				else
				{
					// select first item
					lbxSequenceList.SelectedIndex = 0;
				}
			}
			// The rebuilt count and selection change which buttons apply, so they are refreshed
			// here.
			UpdateButtons();
		}

		//*********************************************************************
		// Creates item from actual parameters in position table for add command
		//*********************************************************************
		private DemoModeItem CreateItem()
		{
			// The row index comes from the position table's current selection; Add is only enabled
			// when it is non-negative.
			int positionIndex = Params.CMAX.Axis[0].Plugin.IndexPositionTable.Value;

			DemoModeItem item = new DemoModeItem(ServiceProvider);
			// Stored one-based: table row 0 is entered as position 1.
			item.Position = positionIndex + 1;
			item.Name = Translations.Position.TranslatedMsg;
			// Each item keeps the delay time in force when Add is pressed, not a live link to it.
			item.DelayTime = Params.Runtime.TestMode.DelayTime.Value;

			// Only the Absolute reference marks the move as absolute; every other reference value
			// gives a relative move.
			if(Params.CMAX.Axis[0].PositionTable[positionIndex].Reference.Value == ReferenceEnum.Absolute)
			{
				item.AbsoluteMovement = true;
			}
			else
			{
				item.AbsoluteMovement = false;
			}

			return item;
		}

		//*********************************************************************
		// Runs actions on Add button click (adds new item to list box and
		// sequence list parameters based on position table parameters)
		//
		//*********************************************************************
		private void btnAdd_Click(object sender, EventArgs e)
		{
			// CreateItem reads the position table and delay time, and AddItem appends the result
			// to both the box and the parameters.
			AddItem(CreateItem());
		}

		//*********************************************************************
		// Runs actions on Remove button click (removes item from list box and
		// sequence list parameters)
		//
		//*********************************************************************
		private void btnRemove_Click(object sender, EventArgs e)
		{
			int selectedIndex = lbxSequenceList.SelectedIndex;
			// The Remove button is enabled only when a selection exists, so the index is not -1
			// here.
			RemoveItem(selectedIndex);
		}

		//*********************************************************************
		// Runs actions on Up button click (removes item from current position
		// in list box and sequence list parameters and inserts item to new
		// position
		//*********************************************************************
		private void btnUp_Click(object sender, EventArgs e)
		{
			// For example, with [A,B,C] and B (1) selected, B is inserted at 0 giving [B,A,B,C],
			// then index 2 is removed giving [B,A,C].
			int selectedIndex = lbxSequenceList.SelectedIndex;
			DemoModeItem item = GetListBoxItem(selectedIndex);

			// Inserting first shifts the old entry down by one, which is why the removal uses
			// selectedIndex + 1.
			InsertItem(item, selectedIndex - 1);
			RemoveItem(selectedIndex + 1);

			// Set explicitly because RemoveItem moves the selection on its own; this leaves the
			// moved item selected.
			lbxSequenceList.SelectedIndex = selectedIndex - 1;
			// Enter: To ensure that the up button keeps focus
			// as long as it is enabled
			if(btnUp.Enabled)
			{
				// Focus is kept only while the button stays enabled, so repeated clicks keep
				// moving the item until it reaches the top.
				btnUp.Focus();
			}
		}

		//*********************************************************************
		// Runs actions on Down button click (removes item from current  position
		// in list box and sequence list parameters and inserts item to new
		// position
		//*********************************************************************
		private void btnDown_Click(object sender, EventArgs e)
		{
			// For example, with [A,B,C] and B (1) selected, B is inserted at 3 giving [A,B,C,B],
			// then index 1 is removed giving [A,C,B].
			int selectedIndex = lbxSequenceList.SelectedIndex;
			DemoModeItem item = GetListBoxItem(selectedIndex);

			// Inserting after the next entry, at selectedIndex + 2, leaves the original at
			// selectedIndex, so it is removed without an offset.
			InsertItem(item, selectedIndex + 2);
			RemoveItem(selectedIndex);

			// Overrides the selection RemoveItem chose, so the moved item stays selected at its
			// new place.
			lbxSequenceList.SelectedIndex = selectedIndex + 1;
			// Enter: To ensure that the down button keeps focus
			// as long as it is enabled
			if(btnDown.Enabled)
			{
				// Focus stays on Down only while another move down is possible.
				btnDown.Focus();
			}
		}

		//*********************************************************************
		// Runs actions on Run/Stop button click (triggers sending Start/DemoSequence and
		// Stop commands)
		//*********************************************************************
		private void btnRunSequence_Click(object sender, System.EventArgs e)
		{
			// The same button acts as Stop while the motion mode is DemoSequence and as Start
			// otherwise.
			if(Params.Runtime.DeviceStatus.Motion.Mode.Value == MotionModeEnum.DemoSequence)
			{
				// demo sequence is running: send Stop command
				ServiceProvider.SendCommand("StopCommand",	CommandEventArgs.Empty);
			}
			else
			{
				// trigger start of sequence
				ServiceProvider.SendCommand("StartDemoSequenceCommand",
					new CommandEventArgs(cbxRepeat.Checked));
			}
		}

		//*********************************************************************
		// Runs actions on language change
		//*********************************************************************
		void TransTable_LanguageChanged(object sender, EventArgs e)
		{
			// Clearing first resets the selection to -1, so LoadSequenceItems picks item 0 and the
			// saved index is restored afterwards.
			int index = lbxSequenceList.SelectedIndex;
			lbxSequenceList.Items.Clear();
			// Rebuilds every DemoModeItem from the parameters after the language change.
			LoadSequenceItems();
			// An index no longer in range leaves the first item selected.
			if(index >= 0 && index < lbxSequenceList.Items.Count)
				lbxSequenceList.SelectedIndex = index;
		}

		//*********************************************************************
		// Runs actions on change of selected item in sequence list box - updates
		// buttons
		//*********************************************************************
		private void lbxSequenceList_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Selection decides Remove, Up and Down, so every change of it refreshes the buttons.
			UpdateButtons();
		}
		#region Groupbox state machine events
		//*********************************************************************
		// Runs actions on Moving value parameter change
		//*********************************************************************
		private void Moving_ValueChanged(object sender, EventArgs e)
		{
			// Moving gates the run button, so every change rechecks it.
			UpdateButtons();
		}

		//*********************************************************************
		// Runs actions on MotionMode value parameter change
		//*********************************************************************
		private void MotionMode_ValueChanged(object sender, EventArgs e)
		{
			// The mode decides whether the run button shows the stop or the start image, caption
			// and tooltip.
			bool demoSequence = Params.Runtime.DeviceStatus.Motion.Mode.Value ==
				MotionModeEnum.DemoSequence;

			if(demoSequence)
			{
				// Image index 1 is the stop image, and UpdateCheckBox then treats the sequence as
				// running.
				btnRunSequence.ImageIndex = 1;
				btnRunSequence.TranslationKey = Translations.DemoModeControlStopSequence.ID;
				toolTipProvider.SetToolTip(btnRunSequence, Translations.TooltipStop.ID);
			}
			else
			{
				btnRunSequence.ImageIndex = 0;
				btnRunSequence.TranslationKey = Translations.DemoModeControlRunSequence.ID;
				toolTipProvider.SetToolTip(btnRunSequence, Translations.TooltipDemoModeRunSequence.ID);
			}
			// Run before UpdateButtons so the new ImageIndex is already set when the delay, repeat
			// and run states are recomputed.
			UpdateCheckBox();
			UpdateButtons();
		}
		#endregion
		#region Params connection state machine events
		//*********************************************************************
		// Runs actions on TORNETORControlAndEnableOperation value parameter change
		//*********************************************************************
		private void TORNETOROperationEnable_ValueChanged(object sender, EventArgs e)
		{
			// Losing drive enable turns off the run button in UpdateButtons.
			UpdateButtons();
		}
		#endregion

		#region Position table handle state machine events
		//*********************************************************************
		// Runs actions on PositionTableSelected value parameter change
		//*********************************************************************
		private void PositionTableSelected_ValueChanged(object sender, EventArgs e)
		{
			// Add requires a selected position table, so the buttons are rechecked.
			UpdateButtons();
		}

		//*********************************************************************
		// On command SetPositionFocus from position table screen
		// event handler checks if command was issued for this screen and
		// posts UpdateSequenceList with selected index parameter
		//*********************************************************************
		void SetPositionFocus(string command, CommandEventArgs e)
		{
			// The command's parameter must be a boxed int; any other type makes this cast throw.
			int index = (int)e.Parameter;

			// The command can arrive on a thread other than the UI thread, so the selection change
			// is marshalled with Invoke before touching the list box.
			if(InvokeRequired)
				Invoke(new UpdateSequenceListDelegate(UpdateSequenceList), new object[] { index });
			else
				UpdateSequenceList(index);
		}
		#endregion

		#region Position table entry state machine events
		//*********************************************************************
		// Updates sequence list to selected index
		//*********************************************************************
		private void UpdateSequenceList(int index)
		{
			// Changing the selection raises SelectedIndexChanged, which refreshes the buttons.
			lbxSequenceList.SelectedIndex = index;
		}

		//*********************************************************************
		// Runs actions on IndexPositionTable value parameter change
		//*********************************************************************
		private void IndexPositionTable_ValueChanged(object sender, EventArgs e)
		{
			// update buttons
			UpdateButtons();

			// detach event handler from old selected position table item
			if(selectedPositionTableEntry != null)
				((Variable)selectedPositionTableEntry.GetVar()).ValueChanged -=
					new EventHandler(SelectedPositionTableEntry_ValueChanged);

			// attach handler for new selected position talbe item
			selectedPositionTableEntry = null;
			// A negative index means no row is selected, so no entry is tracked and CleanupSP has
			// nothing to detach.
			int positionIndex = Params.CMAX.Axis[0].Plugin.IndexPositionTable.Value;
			if(positionIndex >= 0)
			{
				// Tracking the row's variable lets later changes to its validity, display or
				// active flags re-enable or disable Add.
				selectedPositionTableEntry = Params.CMAX.Axis[0].PositionTable[positionIndex];
				((Variable)selectedPositionTableEntry.GetVar()).ValueChanged +=
					new EventHandler(SelectedPositionTableEntry_ValueChanged);
			}
		}

		//*********************************************************************
		// Runs actions on value parameter and valid property changes of selected
		// position table item
		//*********************************************************************
		private void SelectedPositionTableEntry_ValueChanged(object sender, EventArgs e)
		{
			// The row's valid, display-enable and active values feed the Add button check.
			UpdateButtons();
		}
		#endregion

		#region Demo mode delay time state machine events
		//*********************************************************************
		// Runs actions on changes of valid property of demo mode delay time
		//*********************************************************************
		private void DelayTime_ValidChanged(object sender, System.EventArgs e)
		{
			// An invalid delay time disables Add in UpdateButtons.
			UpdateButtons();
		}
		#endregion

		#region Demo mode sequence state machine events
		//*********************************************************************
		// Runs actions on change of array of demo mode sequence items
		// (reloads items in sequence items list box)
		//*********************************************************************
		void DemoModeSequenceList_ValueChanged(object sender, EventArgs e)
		{
			// Reached only for edits made elsewhere, since this control detaches the handler
			// around its own edits.
			LoadSequenceItems();
		}
		#endregion
		#endregion
		
		/// <summary>
		/// Virtual so a subclass can supply other naming rules for new sequence elements.
		/// </summary>
		protected virtual string GenerateSequenceItemVariableName()
		{
			// Each name is "Sequence_" plus the 32 hex digits of a new GUID without hyphens, 41
			// characters in total.
			string name;

			TypeDemoModeT.SequenceListT sequenceList = demoModeParameter.SequenceList.GetVar();
			
			// Loops until the name is not already in the sequence list, so no duplicate element
			// name can be created.
			do
			{
				// We don't know the naming constraints of the device at this point.
				// Therefore use a simple naming based on GUIDs, which are guaranteed 
				// to be unique.
				name = "Sequence_" + Guid.NewGuid().ToString().Replace("-", "");
			}
			while (sequenceList.Contains(name));

			// This name is passed to CreateMember by AddItem and InsertItem.
			return name;
		}
	}
}
