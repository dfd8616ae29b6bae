/*
 * A WinForms combo box that ties its selection to a SimpleVar taken from the editor service
 * provider's global variables and writes user choices back to it. The item list comes from the
 * variable's enum entries (or False/True for a bool, or the box's own items), optionally
 * translated through a TranslationTable. A ComboBoxFilter subclass can hide enum entries and asks
 * the box to refresh when variables it depends on change. Most setters run the same order: unlink
 * translation, relink the variable, relink translation, then UpdateItems, UpdateText and
 * UpdateError. translationKeys stays index-aligned with Items, so a selected index maps straight
 * to its untranslated key.
 */
namespace Zallevia.EditorSDK.Forms
{
	using System;
	using System.Collections;
	using System.Collections.Specialized;
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;
	using Zallevia.Common.Parameter;
	using Zallevia.Common.Translation;
	using Zallevia.EditorSDK.Data;
	using Zallevia.EditorSDK.HelpSupport;

	/// <summary>
	/// Summary description for CmdKeyEventArgs.
	/// </summary>
	public class CmdKeyEventArgs : EventArgs
	{
		private Message msg;
		private Keys keyData;
		/// <summary>
		/// Latching result flag: starts false and, once set true, stays true for the life of these
		/// event args.
		/// </summary>
		private bool ret; 

		/// <summary>
		/// Initializes a new instance of the CmdKeyEventArgs class.
		/// </summary>
		public CmdKeyEventArgs(Message msg, Keys keydata)
		{
			this.msg = msg;
			this.keyData = keydata;
		}
		/// <summary>
		/// Gets the Message property.
		/// </summary>
		public Message Msg
		{
			get
			{
				return msg;
			}

		}
		/// <summary>
		/// Gets the key data property.
		/// </summary>
		public Keys Keydata
		{
			get
			{
				return keyData;
			}
		}
        /// <summary>
        /// Gets and sets the Ret value.
        /// </summary>
		public bool Ret
		{
			get
			{
				return ret;
			}
			set
			{
				// Later writes are ignored once true, so a handler that set true cannot be undone
				// by a later handler setting false; setting true then false leaves it true.
				if ( !ret ) 
					ret = value;
			}
		}

	}

	/// <summary>
	/// Summary description for ComboBoxFilter.
	/// </summary>
	public abstract class ComboBoxFilter
	{
        /// <summary>
        /// Dependencies held by name; each is resolved through the provider's GlobalVariables
        /// whenever handlers are added or removed.
        /// </summary>
        private StringCollection variables = new StringCollection();
        /// <summary>
        /// Dependencies held as Variable objects; these are subscribed directly, without a name
        /// lookup.
        /// </summary>
        private VariableCollection variableCollection = new VariableCollection();
        private IEditorServiceProvider serviceProvider;
        /// <summary>
        /// Box that receives UpdateSelection when any dependency changes; set by AttachComboBox and
        /// cleared by DetachComboBox.
        /// </summary>
        private ComboBox attachedComboBox;

		/// <summary>
		/// Called by the box's LinkTranslation for each enum entry; returning false leaves the
		/// entry out of the list, so indexes then refer to the filtered list.
		/// </summary>
		public abstract bool EnumEntryVisible(ParaEnumEntry enumEntry);

		/// <summary>
		/// Duplicate names are ignored; without a provider the name is only stored, and InitPsp
		/// subscribes it once a provider is assigned.
		/// </summary>
		public void AddVariableDependency(string variableName)
		{
			if (!this.variables.Contains(variableName))
			{
				this.variables.Add(variableName);
				if (this.serviceProvider != null)
				{
					this.serviceProvider.GlobalVariables[variableName].ValueChanged +=new EventHandler(this.VariableDependency_ValueChanged);
				}
			}			
		}

        /// <summary>
        /// As with names, the handler is hooked now only if a provider is already set; otherwise
        /// InitPsp hooks it later.
        /// </summary>
        public void AddVariableDependency(Variable variable)
		{
			if ( !variableCollection.Contains( variable ) )
			{
				variableCollection.Add( variable );
				if ( serviceProvider != null )
					variable.ValueChanged += new EventHandler( VariableDependency_ValueChanged );
			}
		}

		/// <summary>
		/// Gets/ sets the service provider property.
		/// </summary>
		public IEditorServiceProvider ServiceProvider
		{
			get
			{
				return this.serviceProvider;
			}
			set
			{
				// Handlers under the old provider are removed before the swap so they do not
				// stack, then re-added under the new one.
				if (this.serviceProvider != null)
				{
					this.CleanupPsp();
				}
				this.serviceProvider = value;
				if (this.serviceProvider != null)
				{
					this.InitPsp();
				}
			}
		}


		/// <summary>
		/// Takes over the box's provider, which subscribes all dependencies, then refreshes the box
		/// so the filter applies at once.
		/// </summary>
		internal void AttachComboBox(ComboBox comboBox )
		{
			attachedComboBox = comboBox;
			ServiceProvider = comboBox.ServiceProvider;

			comboBox.UpdateSelection();
		}

		internal void DetachComboBox()
		{
			attachedComboBox = null;
			// Assigning null runs CleanupPsp through the setter, unhooking every dependency
			// handler.
			ServiceProvider = null;
		}

		/// <summary>
		/// Subscribes every stored dependency; called by the ServiceProvider setter only when the
		/// new provider is non-null.
		/// </summary>
		protected virtual void InitPsp()
		{
			if (this.serviceProvider != null)
			{
				foreach(string s in this.variables)
				{
					this.serviceProvider.GlobalVariables[s].ValueChanged +=new EventHandler(this.VariableDependency_ValueChanged);
				}
			}
			foreach(Variable var in variableCollection)
			{
				var.ValueChanged += new EventHandler( VariableDependency_ValueChanged );
			}
		}
		
		/// <summary>
		/// Mirror of InitPsp; must see the same provider and lists so each handler added there is
		/// removed here.
		/// </summary>
		protected virtual void CleanupPsp()
		{
			if (this.serviceProvider != null)
			{
				foreach(string s in this.variables)
				{
					this.serviceProvider.GlobalVariables[s].ValueChanged -=new EventHandler(this.VariableDependency_ValueChanged);
				}
			}		
    
			foreach( Variable var in variableCollection )
			{
				var.ValueChanged -= new EventHandler( VariableDependency_ValueChanged );
			}
		}

		private void VariableDependency_ValueChanged(object sender, EventArgs e)
		{
			// A filter not attached to any box ignores changes.
			if (this.attachedComboBox != null)
			{
				this.attachedComboBox.UpdateSelection();
			}
		}

	}

	/// <summary>
	/// Summary description for ComboBox.
	/// </summary>
	public class ComboBox : System.Windows.Forms.ComboBox, IEditorService, IToolTipSupport, IHelpSupport, IEnabledBinding
	{
		private VarBinding enabledBinding;
		private bool translate = true;
		private bool ignoreTranslationError = false;
		private TranslationTable transTable;
		private string valueVar;
		private SimpleVar valueVarLink;
		/// <summary>
		/// Created lazily by UpdateError on the first non-empty message; once it exists, an empty
		/// message clears the shown error.
		/// </summary>
		private ErrorProvider numberErrorProvider;
		/// <summary>
		/// Untranslated keys in the same order as Items, so Items[i] is the display text of
		/// translationKeys[i].
		/// </summary>
		private ArrayList translationKeys;
		/// <summary>
		/// TranslationItems whose TextChanged is hooked; only translatable keys appear here, so it
		/// is not index-aligned with translationKeys.
		/// </summary>
		private ArrayList translationItems;
		/// <summary>
		/// When true, UpdateSelection rebuilds the key and item lists on every variable change.
		/// </summary>
		private bool dynamicallyEnumerated;
		/// <summary>
		/// Set by OnTextChanged and cleared whenever code sets the text; UpdateVarValue writes back
		/// only while it is set.
		/// </summary>
		private bool textChanged;
		private ComboBoxFilter comboBoxFilter;
		/// <summary>
		/// Set while code changes the selection so OnSelectedIndexChanged neither writes to the
		/// variable nor raises the event.
		/// </summary>
		private bool lockOnSelectedIndexChanged;

		/// <summary>
		/// Bit masks for the BitVector32 indexer; each value is a distinct single bit.
		/// </summary>
		const int flagLinkError = 1;
		const int flagTranslationError = 2;
		const int flagDeactivated = 4;
		const int flagSavedEnable = 8;

		private BitVector32 flags;

		/// <summary>
		/// Items stashed while Deactivated is true and restored on reactivation.
		/// </summary>
		private object[] savedItems;

		private IEditorServiceProvider serviceProvider;
		private HelpInfo helpInfo;
		private ToolTip toolTip; 
		private string toolTipText; 

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public ComboBox() : base()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			translationKeys = new ArrayList();
			translationItems = new ArrayList();
			flags = new BitVector32();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Clearing ServiceProvider first goes through the setter's unlink path for variable,
			// translation and help handlers before the owned components are disposed.
			if ( disposing )
			{
				ServiceProvider = null;
                if ( enabledBinding != null )
					enabledBinding.Dispose();

				if (this.numberErrorProvider != null)
				{
					this.numberErrorProvider.Dispose();
				}
				if( this.toolTip != null )
					this.toolTip.Dispose();
				if( components != null )
					components.Dispose();
				if ( this.comboBoxFilter != null )
				{
					this.comboBoxFilter.DetachComboBox();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}
		#endregion

		/// <summary>
		/// Widens the drop-down to the widest item text, plus the scroll bar width when more items
		/// than MaxDropDownItems exist; it starts from the current width, so it never shrinks.
		/// </summary>
		protected override void OnDropDown(EventArgs e)
		{
			int vertScrollBarWidth = 0;
			if (Items.Count > MaxDropDownItems) {
				vertScrollBarWidth = SystemInformation.VerticalScrollBarWidth;
			}
			using (Graphics g = CreateGraphics()) {
				int maxWidth = DropDownWidth;
				foreach (object o in Items) {
					string itemText = o.ToString();
					// Example: width 120, items measuring 90 and 150, 10 items with
					// MaxDropDownItems 8 and a 17-pixel scroll bar gives 167.
					int itemWidth = (int) g.MeasureString(itemText, Font).Width + vertScrollBarWidth;
					if (maxWidth < itemWidth) {
						maxWidth = itemWidth;
					}
				}
				DropDownWidth = maxWidth;
			}
			base.OnDropDown(e);
		}
	
		protected override void OnEnabledChanged(EventArgs e)
		{
            // Attempts to enable while deactivated, or while the bound enable variable is false,
            // are turned back to false; that assignment raises the event again with Enabled false,
            // which then reaches base.
            if ( Deactivated && Enabled )
                Enabled = false;
            else if ( enabledBinding != null && Enabled && enabledBinding.Var != null && !enabledBinding.Var.Value.BoolValue )
                Enabled = false;
            else
                base.OnEnabledChanged(e);
		}


		/// <summary>
		/// Only the link and its handlers are dropped; the stored variable name remains for a later
		/// LinkValueVar.
		/// </summary>
		private void UnlinkValueVar()
		{
			if (valueVarLink != null)
			{
                valueVarLink.ValueChanged -= new EventHandler(ValueVar_ValueChanged);
                valueVarLink.ValidChanged -= new EventHandler(ValueVarLink_ValidChanged);
				this.valueVarLink = null;
			}
		}


		[Browsable(false),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public SimpleVar ValueVarLink
		{
			get
			{
				return valueVarLink;
			}
			// Links to a variable object directly, skipping the name lookup; the name becomes the
			// variable's FullName so later relinks by name find it again.
			set
			{
				UnlinkTranslation();
				valueVar = null;
				if (this.valueVarLink != null) {
					this.valueVarLink.ValueChanged -= new EventHandler(this.ValueVar_ValueChanged);
					this.valueVarLink.ValidChanged -= new EventHandler(this.ValueVarLink_ValidChanged);
				}
				this.valueVarLink = value;
				if (valueVarLink != null) {
					this.valueVarLink.ValueChanged += new EventHandler(this.ValueVar_ValueChanged);
					this.valueVarLink.ValidChanged += new EventHandler(this.ValueVarLink_ValidChanged);
					this.valueVar = valueVarLink.FullName;
				}
				// A link by object cannot fail a lookup, so any earlier link error is cleared.
				LinkError = false;
				LinkTranslation();
				UpdateItems();
				UpdateText();
				UpdateError();
			}
		}

		private bool LinkError
		{
			get { return flags[ flagLinkError ]; }
			set { flags[ flagLinkError ] = value; }
		}

		private bool TranslationError
		{
			get { return flags[ flagTranslationError ]; }
			set { flags[ flagTranslationError ] = value; }
		}

		/// <summary>
		/// Gets or sets the text. Setting is ignored while the control
		/// is deactivated.
		/// </summary>
		public override string Text
		{
			get
			{
				return base.Text;
			}
			set
			{
				if ( !Deactivated )
					base.Text = value;
			}
		}

		/// <summary>
		/// Deactivates the control. If Deactivated is set to true the
		/// control:
		/// - Disables itself
		/// - Clears its content
		/// - Ignores all forms of validation
		/// </summary>
		[Category("Behavior"),
		DefaultValue(false)]
		public bool Deactivated
		{
			get
			{
				return flags[ flagDeactivated ];
			}
			// Only real transitions act; setting the same value twice does nothing.
			set
			{
				bool oldValue = Deactivated;
				flags[flagDeactivated] = value;
				if ( !oldValue && value )
				{
					// De-Activate
					SavedEnable = ReflectControl.GetInnerEnable(this);
					savedItems = new object[ Items.Count ];
					Items.CopyTo( savedItems, 0 );
					Items.Clear();
					
					// base.Text is needed because the flag is already set and the overridden Text
					// setter would ignore the assignment.
					base.Text = String.Empty;
					textChanged = false;

					// OnEnabledChanged keeps the box disabled for as long as the flag stays set.
					this.Enabled = false;
					UpdateError();
				}
				else if ( oldValue && !value )
				{
					// Re-Activate
					Items.AddRange( savedItems );
					savedItems = null;

					// The flag is already cleared here, so OnEnabledChanged lets this value
					// through.
					this.Enabled = SavedEnable;
					UpdateItems();
					UpdateText();
					UpdateError();
				}
			}
		}

		private bool SavedEnable
		{
			get { return flags[ flagSavedEnable ]; }
			set { flags[ flagSavedEnable ] = value; }
		}

		/// <summary>
		/// Needs both a provider and a name. A missing variable, or one that is not a SimpleVar,
		/// leaves the link null and sets LinkError; a SimpleVar that is neither int nor bool throws
		/// VarException.
		/// </summary>
		private void LinkValueVar()
		{
				if (this.serviceProvider != null && this.valueVar != null)
				{
					if (this.serviceProvider.GlobalVariables.Contains(this.valueVar))
						this.valueVarLink = this.serviceProvider.GlobalVariables[this.valueVar] as SimpleVar;
					else
						this.valueVarLink = null;
					if (valueVarLink != null && !(this.valueVarLink.Value.IsInt || this.valueVarLink.Value.IsBool))
						throw new VarException("Cannot link a combobox to a variable of type '" + this.valueVarLink.Value.TypeName + "'");
					LinkError = (this.valueVarLink == null);
					if (!LinkError)
					{
						this.valueVarLink.ValueChanged += new EventHandler(this.ValueVar_ValueChanged);
						this.valueVarLink.ValidChanged += new EventHandler(this.ValueVarLink_ValidChanged);
					}
				}
		}

		/// <summary>
		/// Picks one message by priority: link error, then the variable's validation message, then
		/// a translation error unless ignored. While deactivated the message stays empty, clearing
		/// any shown error.
		/// </summary>
		private void UpdateError()
		{
			string message = String.Empty;
			if ( !Deactivated) {
				if (this.LinkError)
					message = "Unable to link to Variable '" + this.valueVar + "' !!!";
				else if (this.valueVarLink != null && !this.valueVarLink.Valid)
				{
					string transmessage = null;
					if (Translate && transTable != null)
                        transmessage = transTable.Translate(this.valueVarLink.ValidationErrorMsg);
					// Falls back to the untranslated message when no table is used or Translate
					// returns null.
					message = transmessage ?? this.valueVarLink.ValidationErrorMsg;
				} 
				else if (this.TranslationError && !this.IgnoreTranslationError)
					message = "Unable to translate the ComboBox items !!!";

				if (message != null &&  message.Length > 0 && this.numberErrorProvider == null)
				{
					this.numberErrorProvider = new ErrorProvider();
				}
			}
			if (this.numberErrorProvider != null)
			{
				this.numberErrorProvider.SetError(this, message);
			}
		}

		/// <summary>
		/// Rebuilds Items from translationKeys, translating string keys the table knows. With no
		/// keys the current items are left untouched.
		/// </summary>
		private void UpdateItems()
		{
			if ( Deactivated )
				return;
			if (this.translationKeys.Count > 0)
			{
				this.TranslationError = false;
				int selectedIndex = this.SelectedIndex;
				this.Items.Clear();
				foreach (object item in this.translationKeys)
				{
					string itemAsString = item as string;
					if (translate && transTable != null && 
                        itemAsString != null && transTable.Contains(itemAsString))
					{
                        Items.Add(this.transTable[itemAsString].TranslatedMsg);
					}
					else
					{
						Items.Add(item);
						// An untranslated key marks a translation error only when translation is
						// on and a provider is present.
						TranslationError = (translate && serviceProvider != null);
					}
				}
				// The lock keeps restoring the previous index from being written back to the
				// variable; if the list is now shorter, the restore is skipped.
				lockOnSelectedIndexChanged = true;
				if (selectedIndex < this.Items.Count) this.SelectedIndex = selectedIndex;
				lockOnSelectedIndexChanged = false;
			}
		}
		
		/// <summary>
		/// Shows the variable's current value, using the translated text when the table has one.
		/// </summary>
		private void UpdateText()
		{
			if ( Deactivated )
				return;

			if (this.valueVarLink != null)
			{
				string displayValue = this.valueVarLink.TextValue;
				lockOnSelectedIndexChanged = true;
				try 
				{
					if (translate && transTable != null && transTable.Contains(displayValue))
					{
						displayValue = transTable[displayValue].TranslatedMsg;
					}
					// if there is no enum text available, but an integer value, we can display the enum
					// number instead
					else if ((this.valueVarLink.EnumEntries == null) && (this.valueVarLink.Value.IsInt)) {
						int index = (int) this.valueVarLink.Value;
						if ((index >= 0) && (index < this.Items.Count))
							displayValue = this.Items[index].ToString();
					}
					// Text not in the list clears the selection first, so it is shown as free text
					// rather than as a stale item.
					if (!this.Items.Contains(displayValue)) this.SelectedIndex = -1;
					this.Text = displayValue;
					// Code-set text must not count as a user edit, or validation would write it
					// back.
					textChanged = false;
				}
				finally
				{
					// The finally block releases the lock even if a lookup throws.
					lockOnSelectedIndexChanged = false;
				}
			}
		}

		private void ValueVar_ValueChanged(object sender, EventArgs e)
		{
			UpdateSelection();
		}

		private void ValueVarLink_ValidChanged(object sender, EventArgs e)
		{
			UpdateSelection();
			UpdateError();
		}

        /// <summary>
        /// Calls from another thread are posted to the control's UI thread with BeginInvoke.
        /// </summary>
        internal void UpdateSelection()
		{
			if (this.InvokeRequired)
			{
				this.BeginInvoke(new MethodInvoker(UpdateSelection));
			}
			else
			{
				// Enum lists can change under a filter or dynamic enumeration, so keys and items
				// are rebuilt before the text.
				if (this.dynamicallyEnumerated || comboBoxFilter != null)
				{
					this.UnlinkTranslation();
					this.LinkTranslation();
					this.UpdateItems();
				}
				UpdateText();
			}
		}
	
		/// <summary>
		/// Keeps a displayed item in step when its translation text changes, found by the key's
		/// position in translationKeys.
		/// </summary>
		private void TransItem_TextChanged(object sender, EventArgs e)
		{
			TranslationItem item = (TranslationItem) sender;
			int index = this.translationKeys.IndexOf(item.ID);
			if (index < this.Items.Count) Items[index] = item.TranslatedMsg;
		}

		[Category("Editor - Variable Link"),
		DefaultValue(null)]
		public string ValueVar
		{
			get
			{
				return (valueVar);
			}
			set
			{
				// An empty name is treated as null, meaning no link.
				if (value != null && value.Length == 0) value = null;
				this.UnlinkTranslation();
				this.UnlinkValueVar();
				this.valueVar = value;
				// The variable must be linked before LinkTranslation, because the keys come from
				// its enum entries.
				this.LinkValueVar();
				this.LinkTranslation();
				this.UpdateItems();
				this.UpdateText();
				this.UpdateError();
			}
		}

		/// <summary>
		/// Get and sets the Translation value.
		/// </summary>
		[Category("Editor"),
		DefaultValue(true)]
		public bool Translate
		{
			get
			{
				return (translate);
			}
			// Relinks translation and rebuilds items, error and tooltip; the displayed text is
			// refreshed only on the next UpdateText.
			set
			{
				this.UnlinkTranslation();
				this.translate = value;
				this.LinkTranslation();
				this.UpdateItems();
				this.UpdateError();
				this.toolTip = ToolTip.UpdateToolTip(this, this.toolTip);
			}
		}

		/// <summary>
		/// Gets and sets the IgnoreTranslationError value.
		/// </summary>
		[Category("Editor"),
		DefaultValue(false)]
		public bool IgnoreTranslationError
		{
			get
			{
				return (this.ignoreTranslationError);
			}
			set
			{
				this.ignoreTranslationError = value;
				this.UpdateError();
			}
		}

		[Category("Editor - Variable Link"),
		DefaultValue(false)]
		public bool DynamicallyEnumerated
		{
			get
			{
				return this.dynamicallyEnumerated;
			}
			set
			{
				// Only stored; UpdateSelection reads it.
				this.dynamicallyEnumerated = value;
			}
		}

		/// <summary>
		/// Fills translationKeys from filtered enum entries, or False then True for a bool (so
		/// index 0 means false), or else the current items. Must follow UnlinkTranslation, or keys
		/// duplicate and handlers stack.
		/// </summary>
		private void LinkTranslation()
		{
			this.transTable = this.translate ? TranslationTable.GetTranslationTable(this.serviceProvider) : null;
			if (this.transTable != null) this.transTable.LanguageChanged += new EventHandler(this.TransTable_LanguageChanged);
			if (this.valueVarLink != null && this.valueVarLink.EnumEntries != null)
			{
				foreach (ParaEnumEntry entry in this.valueVarLink.EnumEntries)
				{
					if (comboBoxFilter == null || comboBoxFilter.EnumEntryVisible(entry))
					{
						this.AddTranslationKey(entry.Text);
					}
				}
			}
			else if (valueVarLink != null && valueVarLink.Value.IsBool)
			{
				AddTranslationKey("False");
				AddTranslationKey("True");
			}
			else
			{
				foreach (object item in this.Items) this.AddTranslationKey(item);
			}
		}

		/// <summary>
		/// Every key is added, but TextChanged is hooked only for string keys the table contains.
		/// </summary>
		private void AddTranslationKey(object item)
		{
			this.translationKeys.Add(item);
			string itemAsString = item as string;
			if (this.transTable != null && 
                itemAsString != null && transTable.Contains(itemAsString))
			{
				TranslationItem transItem = transTable[itemAsString];
				this.translationItems.Add(transItem);
				transItem.TextChanged += new EventHandler(this.TransItem_TextChanged);
			}
		}

		/// <summary>
		/// Undoes LinkTranslation: unhooks the language and item handlers and empties both lists.
		/// </summary>
		private void UnlinkTranslation()
		{
			if (this.transTable != null) this.transTable.LanguageChanged -= new EventHandler(this.TransTable_LanguageChanged);
			this.transTable = null;
			foreach (TranslationItem transItem in this.translationItems) transItem.TextChanged -= new EventHandler(this.TransItem_TextChanged);
			this.translationItems.Clear();
			this.translationKeys.Clear();
		}

		/// <summary>
		/// Gets and sets the serviceProvider value.
		/// </summary>
		[Browsable(false),
		DefaultValue(null)]
		public IEditorServiceProvider ServiceProvider
		{
			get
			{
				return (this.serviceProvider);
			}
			// Everything is unhooked under the old provider first; help, tooltip, filter,
			// variable, translation and enable binding are then rebuilt for the new one before the
			// display is refreshed.
			set
			{
				UnlinkTranslation();
				UnlinkValueVar();
				EditorHelp.RemoveHelpSupport(this, this.serviceProvider);
				this.serviceProvider = value;
				this.toolTip = ToolTip.UpdateToolTip(this, this.toolTip);
				// HelpInfoAvail is checked first so the HelpInfo getter does not create an empty
				// HelpInfo.
				if (this.HelpInfoAvail && (this.HelpInfo.Bookmark != null) && (this.HelpInfo.Bookmark.Length > 0))
					EditorHelp.AddHelpSupport(this, this.serviceProvider);
				this.transTable = this.translate ? TranslationTable.GetTranslationTable(this.serviceProvider) : null;
				// Forwarding the provider makes the filter re-subscribe its dependencies under the
				// new provider.
				if ( this.comboBoxFilter != null ) 
					this.comboBoxFilter.ServiceProvider = value;
				this.LinkValueVar();
				this.LinkTranslation();
                if ( enabledBinding != null )
                    enabledBinding.ServiceProvider = value;

				this.UpdateItems();
				this.UpdateText();
				this.UpdateError();
			}
		}

        /// <summary>
        /// Gets and sets the HelpInfo value.
        /// </summary>
		[Browsable(true),
		Category("Editor - Help"),
		DefaultValue(null),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public HelpInfo HelpInfo
		{
			get
			{
				// Created lazily on first access; HelpInfoAvail reports whether that has happened.
				if (this.helpInfo == null) this.helpInfo = new HelpInfo(this, this.DesignMode);
				return (this.helpInfo);
			}
		}

		/// <summary>
		/// Gets the HelpInfoAvail property value.
		/// </summary>
		[Browsable(false)]
		public bool HelpInfoAvail
		{
			get
			{
				return (this.helpInfo != null);
			}
		}

        #region IToolTipSupport Members

		string IToolTipSupport.ToolTipText
        {
            get
            {
                return this.toolTipText;
            }
        }

		bool IToolTipSupport.Translate
        {
            get
            {
                return translate; 
            }
        }

		IEditorServiceProvider IToolTipSupport.ServiceProvider
        {
            get
            {
                return this.serviceProvider; 
            }
        }

		/// <summary>
		/// Gets and sets the ToolTipText value.
		/// </summary>
		[Category("Editor"),
		DefaultValue(null),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Visible),
		Browsable(true)]
		public string ToolTipText
		{
			get
			{
				return (this.toolTipText);
			}
			set
			{
				// Empty text is stored as null, and the tooltip is rebuilt only when the value
				// really changes.
				if (value != null && value.Length == 0) value = null;
				if (this.toolTipText != value)
				{
					this.toolTipText = value;
					this.toolTip = ToolTip.UpdateToolTip(this, this.toolTip);
				}
			}
		}

		public ComboBoxFilter ComboBoxFilter
		{
			get
			{
				return comboBoxFilter;
			}
			// The old filter is detached before the new one attaches; attaching triggers
			// UpdateSelection, which rebuilds the list through the new filter.
			set
			{
				if ( comboBoxFilter != null )
				{
					comboBoxFilter.DetachComboBox();
				}
				comboBoxFilter = value;
				if ( comboBoxFilter != null )
				{
					comboBoxFilter.AttachComboBox( this );
				}
			}
		}

		#endregion

		protected override void OnSelectedIndexChanged(EventArgs e)
		{
			// While the lock is set the change is swallowed entirely, including the base event.
			if (!lockOnSelectedIndexChanged)
			{
				if (this.valueVarLink != null)
				{
					if ((this.SelectedIndex >= 0) && (this.SelectedIndex < this.translationKeys.Count))
					{
						if ( this.valueVarLink.Value.IsBool )
						{
							// For a bool, index 0 (False) gives false and any other index gives
							// true.
							valueVarLink.Value = this.SelectedIndex != 0;
						}
						else 
						{
							string newValue = this.translationKeys[this.SelectedIndex].ToString();
							
							// Enum keys are written as text, others as the index; example: enum
							// keys Off, On and index 1 sets TextValue "On".
							if (this.valueVarLink.EnumEntries != null 
								&& this.valueVarLink.EnumEntries.Contains(newValue))
								this.valueVarLink.TextValue = newValue;
							else this.valueVarLink.Value = this.SelectedIndex;
							// If the variable holds a value other than the one chosen, the box
							// resyncs; an invalid variable has its value redisplayed instead.
							if (this.valueVarLink.Valid)
							{
								bool valueChanged;
								if (this.valueVarLink.EnumEntries != null 
									&& this.valueVarLink.EnumEntries.Contains(newValue))
									valueChanged = this.valueVarLink.TextValue != newValue;
								else valueChanged = this.valueVarLink.Value != this.SelectedIndex;
								if (valueChanged) UpdateSelection();
							}
							else
							{
								this.UpdateText();
							}
						}
						
					}
				}
				base.OnSelectedIndexChanged(e);
			}
		}
		
		/// <summary>
		/// A failed write-back cancels validation and drops the pending edit; on success the text
		/// is reset to the variable's canonical display.
		/// </summary>
		protected override void OnValidating(CancelEventArgs e)
		{
			if (!UpdateVarValue())
			{
				e.Cancel = true;
				textChanged = false;
			}
			if (!e.Cancel) UpdateText();
			base.OnValidating(e);
		}

		/// <summary>
		/// Maps the typed text back to a key: a translated message is replaced by its key ID, a
		/// known key is written as text (enum or bool) or as its index, and unknown text is parsed
		/// via TextValue. Returns true when there is no link or no pending edit.
		/// </summary>
		public bool UpdateVarValue()
		{
			if (this.valueVarLink != null && textChanged)
			{
                
                string msg = this.Text;
                bool exceptionOccurred = false;
                // Example: key "On" shown as a translated "Ein"; typing "Ein" yields msg "On",
                // which is then found in translationKeys.
                foreach (TranslationItem item in this.translationItems)
                {
                    if (item.TranslatedMsg == this.Text)
                    {
                        msg = item.ID;
                        break;
                    }
                }
                int itemIndex = translationKeys.IndexOf(msg);
                if (itemIndex >= 0)
                {
                    if (this.valueVarLink.EnumEntries != null || valueVarLink.Value.IsBool)
                        this.valueVarLink.TextValue = msg;
                    else
                        this.valueVarLink.Value = itemIndex;
                }
                else
                {
                    try
                    {
                        this.valueVarLink.TextValue = msg;
                    }
                    catch (Exception) 
                    {
                        // A parse failure only marks the result false; the exception is not
                        // rethrown.
                        exceptionOccurred = true; ;
                    }
                }
				if (exceptionOccurred || !this.valueVarLink.Valid)
				{
					return false;
				}
			}
			return true;
		}
		
		protected override void OnTextChanged(EventArgs e)
		{
			// Marks a possible user edit; every code path that sets the text clears it again
			// afterwards.
			textChanged = true;
			base.OnTextChanged(e);
		}

		[System.Security.Permissions.SecurityPermission( System.Security.Permissions.SecurityAction.LinkDemand, UnmanagedCode=true)]
		protected override void WndProc(ref Message m)
		{
			// work around .NET 1.1 problem - SelectedText != ""
			if ((m.Msg == 0xF) && (!this.Focused) && (this.SelectionLength > 0))
				this.Select(0, 0);
			base.WndProc(ref m);
		}

		/// <summary>
		/// Only the error message is refreshed here; item texts follow through each
		/// TranslationItem's TextChanged handler.
		/// </summary>
		private void TransTable_LanguageChanged(object sender, EventArgs e)
		{
			this.UpdateError();
		}

        #region Enable/Disable control binding

        /// <summary>
        /// Created on first use, bound to the Enabled property with the current provider and
        /// Translate setting.
        /// </summary>
        private VarBinding EnabledBinding
        {
            get
            {
                if ( enabledBinding == null )
                {
                    enabledBinding = new VarBinding( this, "Enabled" );
                    enabledBinding.ServiceProvider = this.ServiceProvider;
                    enabledBinding.Translate = Translate;
                }
                return enabledBinding;
            }
        }

        /// <summary>
        /// Gets and sets the EnabledVar value.
        /// </summary>
        [Category("Editor - Variable Link"),
         DefaultValue(null)]
        public string EnabledVar
        {
            get
            {
                return EnabledBinding.VarName;
            }
            set
            {
                // Empty names are stored as null, meaning no binding variable.
                if (value != null && value.Length == 0) 
                    value = null;
                EnabledBinding.VarName = value;
            }
        }

        [Browsable(false),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public BoolVar EnabledVarLink
        {
            get
            {
                // Returns null when the binding reports a type error, so a variable of the wrong
                // type is never cast.
                if ( !EnabledBinding.VarTypeError ) 
                    return (BoolVar)EnabledBinding.Var;
                else 
                    return null;
            }
            set
            {
                EnabledBinding.Var = value;
            }
        }

        #endregion
    }
}
