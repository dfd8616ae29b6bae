#region Using Directives

using System;
using System.Drawing;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Collections.Specialized;
using Zallevia.EditorSDK.Data;
using System.Text.RegularExpressions;
using Zallevia.EditorSDK.Unit;
using Zallevia.EditorSDK.HelpSupport;

#endregion

namespace Zallevia.EditorSDK.Forms
{
	#region Class TextBox
	/// <summary>
	/// Summary description for TextBox.
	/// </summary>
	[ComVisible(false),
	ToolboxBitmap(typeof(TextBox)),
	TypeConverter(typeof(ExpandableObjectConverter))]
	public class TextBox : System.Windows.Forms.TextBox, IEditorService, IToolTipSupport, IHelpSupport, IDataView
	{
		#region Declaration Section

		private System.ComponentModel.Container components;
		private VariantFormat editFormat;
		private VariantFormat displayFormat;
		private VariantFormat currentFormat;
		private Regex inputRegex;
		private string unitType;
		/// <summary>
		/// Setting this only matters through its setter, which unlinks the unit type and help
		/// support from the old provider before linking the new one.
		/// </summary>
		private IEditorServiceProvider serviceProvider;
		private VarBinding textBinding;
		private TextBoxProperties editProperties;
		private bool textChanged;
		private UnitTypeTable unitTypeTable;
		private ErrorProvider unitErrorProvider;
		private Color focusBackColor;
		private Color backColor;

		// Flags - do update BitVector32
		private BitVector32 flags = new BitVector32();
		private const int flagTranslate = 0x01;
		private const int flagEditing = 0x02;
		private const int flagEnumBinding = 0x04;
		private const int flagDeactivated = 0x08;
		private const int flagSavedReadOnly = 0x10;
		private const int flagImmediateVarUpdate = 0x20;
		private const int flagIgnoreTranslationError = 0x40;

		// Windows message ID's
		private const int WM_KEYDOWN = 0x100;
		private const int WM_CHAR = 0x102;

		// VK VirtualKey Codes
		private const int VK_BACK = 0x08;
		private const int VK_TAB = 0x09;
		private const int VK_CLEAR = 0x0C;
		private const int VK_RETURN = 0x0D;

		// TextBox (0x0006)
		private const int WM_PASTE = 0x0302;
		private const int WM_CUT = 0x0300;
		private const int WM_CONTEXTMENU = 0x007B;


		// Tool Tip support
		ToolTip toolTip;
		string toolTipText;
		private bool tabOnReturn = true;
		private ReturnToTabKey returnToTabKey = new ReturnToTabKey();

		// HelpInfo support
		HelpInfo helpInfo;

		#endregion // Declarations

		#region Constructor

		public TextBox()
		{
			InitializeComponent();
		}

		protected override void Dispose (bool disposing)
		{
			if (disposing)
			{
				ServiceProvider = null;

				if(components != null)
					components.Dispose();

				if (unitErrorProvider != null)
				{
					unitErrorProvider.SetError(this, null);
					unitErrorProvider.Dispose();
				}

				if (textBinding != null)
					textBinding.Dispose();

				if (toolTip != null)
					toolTip.Dispose();
			}
			base.Dispose (disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}

		#endregion // Constructor / Destructor

		#region Overrides

		protected override void OnPaint(PaintEventArgs pe)
		{
			base.OnPaint (pe);
		}

		#endregion // Overrides

		#region Events

		/// <summary>
		/// Raised by the linked unit type when its precision changes, and called once right after
		/// linking. Both formats get the unit's precisions, then the binding is switched to
		/// whichever format fits the current focus state.
		/// </summary>
		private void UnitType_UnitChanged(object sender, EventArgs e)
		{
			UnitType t = (UnitType) sender;

			this.DisplayFormat.Precision = t.DisplayPrecision;
			this.EditFormat.Precision = t.EditPrecision;

			// Update Bindings if necessary
			if (textBinding != null)
			{
				if (this.Focused)
					SetCurrentFormat (InnerEditFormat);
				else
					SetCurrentFormat (InnerDisplayFormat);
			}
		}

		#endregion // Events

		#region Properties with no effect

		public override string Text
		{
			get { return base.Text; }
			set
			{
				// Writes are dropped while deactivated, so the box stays empty. They are also
				// dropped while the user is typing with ImmediateVarUpdate on, so the binding's
				// echo of the variable cannot overwrite the text being typed.
				if (!Deactivated && (!ImmediateVarUpdate || !Editing))
				{
					base.Text = (string)value;
				}
			}
		}

		/// <summary>
		/// Text with the current selection removed, which is what an insertion at SelectionStart
		/// works on. For example, "12345" with start 1 and length 2 gives "145".
		/// </summary>
		public string UnselectedText 
		{
			get {	
				string text = base.Text;
				if ((SelectionStart < 0) || (SelectionLength <= 0))
					return text;
				else
					return text.Remove (SelectionStart, SelectionLength);
			}
		}

		/// <summary>Same as Text, but won't throw any exception if we don't
		///          have a valid Var attached.
		/// </summary>
		private bool SetText(string text)
		{
			if (text != null)
			{
				// Callers reach this only while inputRegex is set, because the paste path checks
				// it first.
				if (!inputRegex.IsMatch (text)) 
					return false;

				if (ValueVarLink != null)
				{
					try
					{
						// The parse is only a trial, and its result is thrown away. A failure
						// rejects the paste without touching the variable.
						Variant.Parse (text, InnerEditFormat, ValueVarLink.Value.GetType());
					}
					catch
					{
						return false;
					}
				}
			}

			base.Text = text;
			return true;
		}
		
		#endregion // Properties with no effect

		#region Protected

		/// <summary> Return the Binding for our Text property, lazy initialize it
		///           if we don't have one right now.
		/// </summary>
		protected VarBinding TextBinding
		{
			get
			{
				if (textBinding == null)
				{
					textBinding = new VarBinding(this, "Text");
					textBinding.Translate = Translate;
					textBinding.IgnoreTranslationError = IgnoreTranslationError;
					textBinding.EnumBinding = EnumBinding;
					textBinding.ServiceProvider = serviceProvider;
				}

				return textBinding;
			}
		}

		/// <summary>Set whether entered text has changed.</summary>
		protected bool TextHasChanged 
		{
			get { return textChanged; }
			// The assigned value is stored as the pending-change flag.
			set { textChanged = value; }
		}
		
		#endregion // Protected

		#region IToolTipSupport Members

		string IToolTipSupport.ToolTipText
		{
			get	{ return toolTipText; }
		}

		bool IToolTipSupport.Translate
		{
			get	{ return Translate; }
		}

		IEditorServiceProvider IToolTipSupport.ServiceProvider
		{
			get	{ return serviceProvider; }
		}
		
		#endregion // IToolTipSupport Members

		#region Public Properties (visible)

		/// <summary>
		/// </summary>
		[Category("Editor"),
		DefaultValue(null),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Visible),
		Browsable(true)]
		public string ToolTipText
		{
			get { return toolTipText; }
			set 
			{
				// An empty string is stored as null, so "" and null count as the same "no tooltip"
				// value.
				if (value != null && value.Length == 0)
					value = null;

				if (toolTipText != value)
				{
					toolTipText = value;
					toolTip = ToolTip.UpdateToolTip(this, toolTip);
				}
			}
		}
		
		/// <summary>Properties like edit and display format, translation</summary>
		[Browsable(false)]
		public TextBoxProperties EditProperties 
		{
			get	{ return editProperties ?? (editProperties = new TextBoxProperties(this)); }
		}

		/// <summary>The variable name used to update/read the value</summary>
		[Category("Editor - Variable Link"),
		DefaultValue(null)]
		public string ValueVar 
		{
			get { return TextBinding.VarName; }
			set
			{ 
				if (value != null && value.Length == 0)
					value = null;

				TextBinding.VarName = value;
				UpdateBindingFormat();
			}
		}

		/// <summary>Set whether the text binding uses enumeration binding</summary>
		[Category("Editor - Variable Link"),
		DefaultValue(false)]
		public bool EnumBinding
		{
			get { return flags[flagEnumBinding]; }
			set 
			{
				flags[flagEnumBinding] = value;
				TextBinding.EnumBinding = value;
				UpdateBindingFormat();
			}
		}

		/// <summary>Deactivated indicates whether the Data Model is available and the
		///          data is valid.
		/// </summary>
		[Category("Behavior"),
		DefaultValue(false)]
		public bool Deactivated
		{
			get { return flags[flagDeactivated]; }
			set 
			{ 	
				// The ReadOnly state is captured only on the way into the deactivated state.
				// Deactivating twice therefore keeps the user's original value rather than the
				// forced true.
				if (!Deactivated) SavedReadOnly = ReadOnly;
				
				flags[flagDeactivated] = value;
				TextBinding.Enabled = !Deactivated;
				
				if (value) 
				{
					this.ReadOnly = true;
					// base.Text is used because the Text override ignores writes once Deactivated
					// is set.
					base.Text = string.Empty;
				}
				else 
					this.ReadOnly = SavedReadOnly;
			}
		}

		/// <summary>Save current ReadOnly setting while deactivated</summary>
		private bool SavedReadOnly
		{
			get { return flags[flagSavedReadOnly]; }
			set { flags[flagSavedReadOnly] = value; }
		}

		/// <summary>The Variable used to update/read the value</summary>
		public Variable ValueVarLink
		{
			// Returns null on a binding type error, so every caller treats a mistyped variable
			// like an unbound one.
			get { return TextBinding.VarTypeError ? null : TextBinding.Var; }
			set 
			{
				TextBinding.Var = value;
				
				if (this.Focused) 
					SetCurrentFormat (InnerEditFormat);
				else
					SetCurrentFormat (InnerDisplayFormat);
			}
		}

		/// <summary> Update our text binding. </summary>
		private void UpdateBindingFormat()
		{
			if (textBinding != null)
			{
				if (this.Focused) 
					SetCurrentFormat (InnerEditFormat);
				else
					SetCurrentFormat (InnerDisplayFormat);
			}
		}

		/// <summary>Unit type which defines the units that are accepted for input/shown.</summary>
		[Category("Editor"),
		DefaultValue(null)]
		public string UnitType	
		{
			get { return unitType; }
			set
			{
				if (value != null && value.Length == 0)
					value = null;

				// The handler is unlinked under the old name before unitType changes. Otherwise
				// the old UnitType would keep calling into this control.
				UnlinkUnitType();
				unitType = value;
				LinkUnitType();
			}
		}

		/// <summary>Set whether variable values should be translated before displaying them.</summary>
		[Category("Editor"),
		DefaultValue(false)]
		public bool Translate
		{
			get { return flags[flagTranslate]; }
			set
			{
				if (value != Translate)
				{
					flags[flagTranslate] = value;
					TextBinding.Translate = Translate;
					toolTip = ToolTip.UpdateToolTip (this, toolTip);
				}
			}
		}

		/// <summary>Set whether a variable translation error will throws an exception</summary>
		[Category("Editor"),
		DefaultValue(false)]
		public bool IgnoreTranslationError
		{
			get { return flags[flagIgnoreTranslationError]; }
			set
			{
				if (value != IgnoreTranslationError)
				{
					flags[flagIgnoreTranslationError] = value;
					TextBinding.IgnoreTranslationError = IgnoreTranslationError;
				}
			}
		}
		/// <summary> Same as EditFormat but do not create a new instance if it hasn't 
		///           been done yet. Instead we return the DefaultFormat.
		/// </summary>
		private VariantFormat InnerEditFormat
		{
			get { return editFormat ?? VariantFormat.DefaultFormat; }
		}

		/// <summary> Same as DisplayFormat but do not create a new instance if it hasn't 
		///           been done yet. Instead we return the DefaultFormat.
		/// </summary>
		private VariantFormat InnerDisplayFormat
		{
			get { return displayFormat ?? VariantFormat.DefaultFormat; }
		}

		/// <summary>Format used when editing values</summary>
		[Category("Editor-Format"),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		RefreshPropertiesAttribute (RefreshProperties.Repaint)]
		public VariantFormat EditFormat
		{
			// The first read creates a writable format object (for the designer or unit precision)
			// and rebinds it. Before that, the shared DefaultFormat is used through
			// InnerEditFormat.
			get 
			{ 
				if (editFormat == null)
				{ 
					editFormat = new VariantFormat();
					UpdateBindingFormat();
				}
				
				return editFormat; 
			}
			set 
			{ 
				editFormat = value; 
				UpdateBindingFormat();
			}
		}

		/// <summary>Format used while viewing a variable's value</summary>
		[Category("Editor-Format"),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		RefreshPropertiesAttribute (RefreshProperties.Repaint)]
		public VariantFormat DisplayFormat
		{
			get 
			{ 
				if (displayFormat == null)
				{
					displayFormat = new VariantFormat(); 
					UpdateBindingFormat();
				}
				
				return displayFormat; 
			}
			set 
			{ 
				displayFormat = value; 
				UpdateBindingFormat();
			}
		}

		/// <summary>Set whether variable should be changed when each character is added/removed.
		///          Default is to change when we are validating the TextBox.
		/// </summary>
		[Category("Editor - Variable Link"),
		DefaultValue(false)]
		public bool ImmediateVarUpdate
		{
			get { return flags[flagImmediateVarUpdate]; }
			set 
			{ 
				flags[flagImmediateVarUpdate] = value; 
			}
		}

		/// <summary>Control whether the Return key must be caught (eg to move the focus instead).</summary>
		[Category("Behavior"),
		DefaultValue(true)]
		public bool TabOnReturn
		{
			get { return tabOnReturn; }
			set { tabOnReturn = value; }
		}

		protected override bool ProcessDialogKey(System.Windows.Forms.Keys keyData)
		{
			if (tabOnReturn) 
				returnToTabKey.ProcessDialogKey(ref keyData);

			return base.ProcessDialogKey(keyData);
		}

		public override bool PreProcessMessage(ref System.Windows.Forms.Message msg)
		{
			if (tabOnReturn) 
				returnToTabKey.PreProcessMessage(ref msg);

			return base.PreProcessMessage(ref msg);
		}
		#endregion // Public Properties (visible)

		#region Message processing

		[System.Security.Permissions.PermissionSet(System.Security.Permissions.SecurityAction.Demand, Name="FullTrust")]
		protected override void WndProc(ref System.Windows.Forms.Message message)
		{
			string oldText = null;

			// Prevent context menu when read-only
			if (message.Msg == WM_CONTEXTMENU && ReadOnly)
				return;

			// just handle input validation messages if inputRegex is set
			if (inputRegex != null) 
			{
				if (message.Msg == WM_CUT)
				{
					// A cut is allowed only if the text left after removing the selection still
					// matches the input pattern.
					if (!inputRegex.IsMatch (UnselectedText))
						return;

					oldText = Text;
					base.WndProc (ref message);
				}
				else if (message.Msg == WM_PASTE)
				{
					if (ReadOnly) return;

					string clipboardText;
					int selectStart = SelectionStart;
					oldText = Text;

					// synthesize paste operation
					IDataObject iData = Clipboard.GetDataObject();
					if (iData != null)
					{
						clipboardText = (string) iData.GetData(DataFormats.Text, true); 
						if (clipboardText != null)
						{
							if (SelectionStart >= 0)
							{
								string newText = UnselectedText.Insert (SelectionStart, clipboardText);
								if (SetText (newText))
								{
									this.SelectionStart = selectStart + clipboardText.Length;
									this.SelectionLength = 0;
								}
							}
							else
							{
								if (SetText (clipboardText))
								{
									// move cursor to end
									this.SelectionStart = Text.Length;
									this.SelectionLength = 0;
								}
							}
						}
					}
				}
				else if (message.Msg == WM_CHAR)
				{
					// truncate first in order to get out lower 8 bits fast
					char charValue = (char) (int) message.WParam;
					oldText = Text;

					// printable character?
					if (charValue >= 32) 
					{
						// Check if the character is valid.  If not, bail
						string charString = charValue.ToString (System.Globalization.CultureInfo.InvariantCulture);
						string newText = UnselectedText.Insert (SelectionStart, charString);
						if (!inputRegex.IsMatch (newText))
							return;

						// In hex edit mode, letters are folded to the configured case before the
						// native control inserts them.
						if (InnerEditFormat.NumBase == VariantFormat.NumberBase.Hex)
						{
							if (InnerEditFormat.LowerCase)
								message.WParam = (IntPtr) (int) Char.ToLower (charValue, editFormat.CultureInfo); 
							else	
								message.WParam = (IntPtr) (int) Char.ToUpper (charValue, editFormat.CultureInfo); 
						}
					}
					else if (charValue == VK_BACK)
					{
						// A plain backspace deletes the character before the caret, for example
						// "1.5" with the caret at 2 becomes "15". If there is a selection, the
						// selection is deleted instead.
						if (SelectionStart > 0 && SelectionLength == 0)
						{
							string newText = base.Text.Remove (this.SelectionStart-1, 1);
							if (!inputRegex.IsMatch (newText))
								return;
						}
						else
						{
							if (!inputRegex.IsMatch (UnselectedText))
								return;
						}
					}

					// run base OnKeyPress
					base.WndProc (ref message);
				}
				else
				{
					// run base OnKeyPress
					base.WndProc (ref message);
				}
			}
			else
			{
				// run base OnKeyPress
				base.WndProc (ref message);
			}

			// ValueChanged is raised only for cut, paste and char messages that actually changed
			// the text. Other messages leave oldText null.
			if (oldText != null && Text != oldText)
				OnValueChanged (new DataViewEventArgs (this, ValueVarLink));
		}
        #endregion // Message processing

		#region ProcessDialogKey

		protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, System.Windows.Forms.Keys keyData)
		{
			if (inputRegex != null)
			{
				if (keyData == Keys.Delete)
				{
				
					// Delete is checked the same way as backspace, but it removes the character at
					// the caret. Returning true swallows the key.
					if (SelectionStart < Text.Length && SelectionLength == 0)
					{
						string newText = base.Text.Remove (this.SelectionStart, 1);
						if (!inputRegex.IsMatch (newText))
							return true;
					}
					else
					{
						// if the (selected) text ain't valid anymore
						if (!inputRegex.IsMatch (UnselectedText))
							return true;
					}
				}
			}
			if (keyData == Keys.Escape) 
			{
				// Escape throws away the pending-change flag, so losing focus will not write the
				// typed text back.
				textChanged = false;
			}

			return base.ProcessCmdKey(ref msg, keyData);
		}
		#endregion // ProcessDialogKey

		#region Event Handling

		/// <summary>
		/// Returns true when the text cannot be parsed or the resulting value is invalid, and false
		/// when no variable is bound. A parse failure leaves the variable unchanged.
		/// </summary>
		private bool ParseText()
		{
			// Parse Text and update our VarLink
			if (ValueVarLink != null)
			{
				// use currentFormat instead of InnerEditFormat because we always want to be in edit
				// mode while typing in the control and parse it using the current format.
				string value = Text;
				Variant variant;
				try
				{
					variant = Variant.Parse (value, currentFormat, ValueVarLink.Value.GetType());
				}
				catch
				{
					return true;
				}

				ValueVarLink.Value = variant;	

				// Error when changed variable is no longer valid
				return !ValueVarLink.Valid;		
			}
			else
				return false;
		}

		protected override void OnTextChanged(EventArgs e)
		{
			if (ImmediateVarUpdate && Editing)
			{
				// With ImmediateVarUpdate, textChanged becomes the error state instead of a dirty
				// flag. Focus loss and validation then parse again only if the last parse failed.
				textChanged = ParseText();
			}
			else
			{
				textChanged = true;
			}
			base.OnTextChanged (e);
		}

		private void OnValueChanged (DataViewEventArgs e)
		{
			// Raise ValueChanged event
			if (ValueChanged != null) 
				ValueChanged (this, e);
		}

		protected override void OnEnter(EventArgs e)
		{
			// Make sure we use the current edit format
			if (textBinding != null && !Object.ReferenceEquals (currentFormat, InnerEditFormat))
				SetCurrentFormat (InnerEditFormat);

			// Reset flag
			textChanged = false;
			Editing = true;
			base.OnEnter (e);
		}

		protected override void OnGotFocus(EventArgs e)
		{
			// Make sure we use the current edit format
			if (textBinding != null && !Object.ReferenceEquals (currentFormat, InnerEditFormat))
				SetCurrentFormat (InnerEditFormat);

			// The input pattern is rebuilt on each focus from the variable's value type and the
			// edit format. With no variable bound, every keystroke is accepted.
			if (ValueVarLink != null)
				inputRegex = ValueVarLink.Value.GetInputValidator (InnerEditFormat);
			else
				inputRegex = null;

			// Reset flag
			textChanged = false;
			Editing = true;
			base.OnGotFocus (e);

			if (!focusBackColor.IsEmpty) 
				base.BackColor = focusBackColor;
		}
		
		protected override void OnLeave(EventArgs e)
		{
			base.OnLeave (e);
		}

		protected override void OnLostFocus(EventArgs e)
		{
			// The variable is written here too, not only in OnValidating, because validation does
			// not run in every focus change. The Editing flag makes sure only one of the two
			// parses the text.
			base.OnLostFocus(e);

			if (Editing)
			{
				Editing = false;

				// Parse Text and update our VarLink
				if (textChanged)
				{
					// Reset flag
					textChanged = false;
					ParseText();
				}

				// Make sure we use the current display format
				SetCurrentFormat (InnerDisplayFormat);
			}

			base.BackColor = backColor;
		}

		protected override void OnValidating(System.ComponentModel.CancelEventArgs e)
		{
			if (Editing)
			{
				Editing = false;

				// Parse Text and update our VarLink
				if (textChanged)
				{
					// Reset flag
					textChanged = false;
					// A deactivated control never blocks focus. Otherwise, bad input cancels
					// validation and keeps the focus in the box.
					if (!Deactivated && ParseText())
					{
						// Cancel the valid process
						e.Cancel = true;
						
						// Select all text to force user to provide a valid input
						this.SelectAll();
						
						// Enable edit mode, otherwise after the user has enter a value,
						// we could be in display format mode and we have to click twice on the TextBox
						// to enable edit format mode.
						Editing = true;
						base.OnValidating (e);
						return;
					}
				}
			}
			
			// Make sure we use the current display format
			SetCurrentFormat (InnerDisplayFormat);
			
			base.OnValidating (e);
		}

		/// <summary>Change the Text format now. This method is similar to the EditFormat/DisplayFormat 
		///          but will not survive a focus change (there is no way to change the format again
		///          after the last focus change happened until the next focus change).
		/// </summary>
		protected void SetCurrentFormat (VariantFormat format)
		{
			currentFormat = format;

			// Update Bindings if necessary
			if (textBinding != null)
				textBinding.FormatProvider = format;
		}

		/// <summary>Return the Current Format that is used to format/parse the text in the TextBox.</summary>
		/// <value>This will be one of the formats, either DisplayFormat or EditFormat or the default format.</value>
		public VariantFormat CurrentFormat
		{
			get { return currentFormat ?? VariantFormat.DefaultFormat; }
		}

		private void UnlinkUnitType()
		{
			// unlink service
			if (unitTypeTable != null && unitType != null && unitTypeTable.Contains (unitType))
			{
				// The table is looked up again by name, so the handler is removed only if the name
				// still resolves in the table that was linked.
				unitTypeTable[unitType].UnitChanged -= new EventHandler (UnitType_UnitChanged);
			}
		}

		private void LinkUnitType()
		{
			// link unit type
			if (serviceProvider != null && unitType != null)
			{
				unitTypeTable = (UnitTypeTable) serviceProvider.GetService(typeof (UnitTypeTable));
				if (unitTypeTable != null)
				{
					if (unitTypeTable.Contains (unitType))
					{
						unitTypeTable[unitType].UnitChanged += new EventHandler (UnitType_UnitChanged);
						// Called once right away so the formats take the unit's precision without
						// waiting for the next change.
						UnitType_UnitChanged (unitTypeTable[unitType], null);
					}
					else
					{
						if (unitErrorProvider == null)
							unitErrorProvider = new ErrorProvider();

						unitErrorProvider.SetError (this, "Unable to link unit type '" + unitType + "'!");
					}
				}
				else
				{
					if (unitErrorProvider == null)
						unitErrorProvider = new ErrorProvider();

					unitErrorProvider.SetError (this, "Service Provider has no unit support!");
				}
			}
		}
		#endregion // Event Handling

		#region IEditorService Members

		[Browsable(false), 
		DefaultValue(null)]
		public IEditorServiceProvider ServiceProvider
		{
			get	{ return serviceProvider; }

			set	
			{
				if (value != serviceProvider)
				{
					UnlinkUnitType();

					// Remove Help Support
					EditorHelp.RemoveHelpSupport(this, serviceProvider);

					serviceProvider = value;
					TextBinding.ServiceProvider = value;
					UpdateBindingFormat();
					LinkUnitType();

					// Update tooltip
					toolTip = ToolTip.UpdateToolTip (this, toolTip);

					// Setup Helpinfo ( not in design, otherwise the serviceProvider is overwritten always )
					if (HelpInfoAvail && HelpInfo.Bookmark != null && HelpInfo.Bookmark.Length > 0)
						EditorHelp.AddHelpSupport(this, serviceProvider);
				}
			}
		}

		#endregion // IEditorService Members

		#region Private Definitions
		
		private bool Editing
		{
			get	{ return flags[flagEditing]; }
			set	{ flags[flagEditing] = value; }
		}
		#endregion	// Private

		#region IHelpSupport Members

		[Browsable(true), 
		Category("Editor - Help"), 
		DesignerSerializationVisibility (DesignerSerializationVisibility.Content),
		DefaultValue(null)]
		public HelpInfo HelpInfo
		{
			get { return helpInfo ?? (helpInfo = new HelpInfo (this, DesignMode)); }
		}

		[Browsable(false)]
		public bool HelpInfoAvail
		{
			get { return helpInfo != null; }
		}

		#endregion

		#region ReadOnlyChanged event handling

		protected override void OnReadOnlyChanged(EventArgs e)
		{
			// Setting ReadOnly back to true raises this event again, and that second call takes
			// the else branch.
			if (Deactivated && !ReadOnly)
			{
				// Keep control always read only while deactivated
				ReadOnly = true;
			}
			else
			{
				base.OnReadOnlyChanged(e);

				if (ReadOnly)
				{
					// Read-only boxes drop out of the tab order, and editable ones are always put
					// back in.
					TabStop = false;

				}
				else
				{
					TabStop = true;
				}
			}
		}
		#endregion // ReadOnlyChanged event handling

		#region IDataView Members

		public event DataViewEventHandler ValueChanged;
		
		public void UpdateDataModel() 
		{
			// A pending edit is pushed to the variable only while the user is in edit mode on a
			// bound variable.
			if (textBinding != null && textBinding.Var != null && Editing)
				ParseText();
		}

		#endregion // IDataView Members


		/// <summary>
		/// Gets or Sets the focused back color.
		/// </summary>
		[Browsable(true), 
		Category("Appearance"),
		DefaultValue (typeof (Color), "Window")]
		public Color FocusBackColor
		{
			get	{ return focusBackColor.IsEmpty ? SystemColors.Window : focusBackColor; }
			set	{ focusBackColor = value; }
		}
		
		/// <summary>
		/// Overridden for disabling background color changing on click
		/// </summary>
		[Browsable(true), 
		Category("Appearance"),
		DefaultValue (typeof(Color), "Window")]
		public override Color BackColor
		{
			get	{ return base.BackColor; }
			set	
			{
				// Remember value and set new color
				backColor = value;
				base.BackColor = value;
			}
		}
	}
	#endregion // Class TextBox
}
