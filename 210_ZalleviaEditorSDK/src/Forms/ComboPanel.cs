/*
 * Combines a label and a combo box into one labelled field. Most properties are forwarded to one
 * child or the other, and the combo box's SelectedIndexChanged is re-raised with the panel as
 * sender. The label takes the left LabelWidth pixels and the combo box fills the rest of the
 * client width minus 16 pixels, recomputed on every layout pass. The panel's own TabStop follows
 * the combo box: the value set from outside is remembered in a flag, and TabStop is forced to
 * false while the combo box is disabled. Deactivated can be driven by a named variable through a
 * VarBinding that follows the panel's ServiceProvider.
 */
namespace Zallevia.EditorSDK.Forms
{
	using System;
	using System.Collections.Specialized;
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;
	using Zallevia.EditorSDK.Data;
	using Message = System.Windows.Forms.Message;

	/// <summary>
	/// Summary description for ComboPanel.
	/// </summary>
	public class ComboPanel : UserControl
	{
		private Label textLabel;
		private System.ComponentModel.IContainer components = null;
		private ComboBox comboBox;

		private ToolTipProvider toolTipProvider;

		/// <summary>
		/// Exists only while DeactivatedVar holds a name; it targets this panel's Deactivated
		/// property and gets the same ServiceProvider as the panel.
		/// </summary>
		private VarBinding deactivatedBinding;

		private const int flagAutoHeight = 0x0001;
		/// <summary>
		/// flagInnerTabStop holds the TabStop value chosen from outside; flagTabStopLock is set
		/// while UpdateTabStop writes TabStop itself.
		/// </summary>
		private const int flagInnerTabStop = 0x0002;
		private const int flagTabStopLock = 0x0004;

		private BitVector32 flags = new BitVector32();
		/// <summary>
		/// Starts at 144, the label width and combo box Left set in InitializeComponent, so the
		/// first layout pass keeps the designed positions.
		/// </summary>
		private int labelWidth = 144;

		/// <summary>
		/// Initializes a new instance of the <see cref="ComboPanel"/> class.
		/// </summary>
		public ComboPanel()
		{
			// Get inner value.
			InnerTabStop = TabStop;

			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		#region Dispose, Designer
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if( disposing )
			{
				// Goes through the ServiceProvider override, which also hands null to the
				// deactivation binding if one exists.
				ServiceProvider = null;
				comboBox.SelectedIndexChanged -= new System.EventHandler(this.comboBox_SelectedIndexChanged);
				if(components != null)
				{
					components.Dispose();
				}

				// The provider is only created on demand, so it may still be null here.
				if(toolTipProvider!=null)
					toolTipProvider.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.textLabel = new Label();
			this.comboBox = new ComboBox();
			this.SuspendLayout();
			// 
			// textLabel
			// 
			this.textLabel.Location = new System.Drawing.Point(0, 4);
			this.textLabel.Name = "textLabel";
			this.textLabel.Size = new System.Drawing.Size(144, 16);
			this.textLabel.TabIndex = 0;
			this.textLabel.Text = "label1";
			// 
			// comboBox
			// 
			this.comboBox.Location = new System.Drawing.Point(144, 0);
			this.comboBox.Name = "comboBox";
			this.comboBox.Size = new System.Drawing.Size(240, 21);
			this.comboBox.TabIndex = 1;
			this.comboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox.SelectedIndexChanged += new System.EventHandler(this.comboBox_SelectedIndexChanged);
			// 
			// ComboPanel
			// 
			this.Controls.Add(this.comboBox);
			this.Controls.Add(this.textLabel);
			this.Name = "ComboPanel";
			this.Size = new System.Drawing.Size(384, 24);
			this.ResumeLayout(false);
		}
		#endregion

		#region Tool-Tip-Handling
		[EditorControl]
		[Category("Editor - ToolTip")]
		[Browsable(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public ToolTipProvider InnerToolTipProvider
		{
			get {
				// Created on first access and reused afterwards; the tool-tip setters below can
				// also create it.
				if(toolTipProvider==null) {
					toolTipProvider = new ToolTipProvider(components);
				}
				return toolTipProvider;
			}
		}

		[EditorControl]
		[Category("Editor - ToolTip")]
		[DefaultValue(null)]
		public string LabelToolTip {
			get {
				return ToolTipProvider.GetToolTip(toolTipProvider,textLabel);
			}
			set {
				// SetToolTip takes the field by reference and may create the provider, so the null
				// check comes after it; the label's icon is then aligned to its middle right.
				ToolTipProvider.SetToolTip(ref toolTipProvider,components,textLabel,value);
				if(toolTipProvider!=null)
					toolTipProvider.SetErrorIconAlignment(textLabel,ErrorIconAlignment.MiddleRight);
			}
		}

		[EditorControl]
		[Category("Editor - ToolTip")]
		[DefaultValue(null)]
		public string ValueToolTip {
			get {
				return ToolTipProvider.GetToolTip(toolTipProvider,comboBox);
			}
			set {
				ToolTipProvider.SetToolTip(ref toolTipProvider,components,comboBox,value);
			}
		}
		#endregion

		#region Text-Properties
		[EditorControl]
		[Category("Editor")]
		[DefaultValue(true)]
		public bool LabelTranslate {
			get { return textLabel.Translate; }
			set { textLabel.Translate = value; }
		}

		[EditorControl]
		[Category("Editor")]
		[DefaultValue(null)]
		public string LabelText {
			get { return textLabel.Text; }
			set {
				// An empty string is stored as null, so clearing the text matches
				// DefaultValue(null); the three key properties below do the same.
				if (value != null && value.Length == 0) value = null;
				textLabel.Text = value;
			}
		}

		[EditorControl]
		[Category("Editor")]
		[DefaultValue(null)]
		public string LabelTranslationKey {
			get { return textLabel.TranslationKey; }
			set {
				if (value != null && value.Length == 0) value = null;
				textLabel.TranslationKey = value;
			}
		}

		[EditorControl]
		[Category("Editor")]
		[DefaultValue(null)]
		public string LabelPrefixKey {
			get { return textLabel.PrefixKey; }
			set {
				if (value != null && value.Length == 0) value = null;
				textLabel.PrefixKey = value;
			}
		}

		[EditorControl]
		[Category("Editor")]
		[DefaultValue(null)]
		public string LabelPostfixKey {
			get { return textLabel.PostfixKey; }
			set {
				if (value != null && value.Length == 0) value = null;
				textLabel.PostfixKey = value;
			}
		}

		[EditorControl]
		[Category("Editor - Layout")]
		public int LabelWidth {
			get { return labelWidth; }
			set {
				labelWidth = value;
				// The new width is applied at once instead of waiting for the next layout pass.
				UpdateLayout();
			}
		}
		#endregion

		#region Variable-Linking-Properties
		[EditorControl]
		[Category("Editor - Variable Link")]
		[DefaultValue(null)]
		public string LabelVar {
			get { return textLabel.TextVar; }
			set { textLabel.TextVar = value; }
		}

		[EditorControl]
		[Category("Editor - Variable Link")]
		[DefaultValue(null)]
		public Variable LabelVarLink {
			get { return textLabel.TextVarLink; }
			set { textLabel.TextVarLink = value; }
		}

		[EditorControl]
		[Category("Editor - Variable Link")]
		[DefaultValue(null)]
		public string ValueVar {
			get { return comboBox.ValueVar; }
			set { comboBox.ValueVar = value; }
		}

		[EditorControl]
		[Category("Editor - Variable Link")]
		[DefaultValue(null)]
		public SimpleVar ValueVarLink {
			get { return comboBox.ValueVarLink; }
			set { comboBox.ValueVarLink = value; }
		}
		#endregion

		#region TabStop-Handling
		public override bool ComponentsEnabled {
			get { return comboBox.Enabled; }
			set { 
				// We catch this, as it is important to synchronize the combobox' TabStop property.
				comboBox.Enabled = value;
				// UpdateTabStop reads comboBox.Enabled, so it must run after the assignment above.
				UpdateTabStop();
				UpdateLayout();
			}
		}

		[EditorControl]
		[Category("Editor")]
		[DefaultValue(true)]
		public bool ValueTranslate
		{
			get {
				return comboBox.Translate;
			}
			set {
				comboBox.Translate = value;
			}
		}

		[EditorControl]
		[Category("Editor")]
		[DefaultValue(false)]
		public bool ValueIgnoreTranslationError
		{
			get {
				return comboBox.IgnoreTranslationError;
			}
			set {
				comboBox.IgnoreTranslationError = value;
			}
		}

		[Category("Editor - Variable Link")]
		[DefaultValue(false)]
		public bool DynamicallyEnumerated
		{
			get {
				return comboBox.DynamicallyEnumerated;
			}
			set {
				comboBox.DynamicallyEnumerated = value;
			}
		}

		public int SelectedIndex
		{
			get {
				return comboBox.SelectedIndex;
			}
			set {
				comboBox.SelectedIndex = value;
			}
		}

		public object SelectedItem
		{
			get {
				return comboBox.SelectedItem;
			}
			set {
				comboBox.SelectedItem = value;
			}
		}

		public object SelectedValue
		{
			get {
				return comboBox.SelectedValue;
			}
			set {
				comboBox.SelectedValue = value;
			}
		}

		public ComboBoxStyle DropDownStyle
		{
			get {
				return comboBox.DropDownStyle;
			}
			set {
				comboBox.DropDownStyle = value;
			}
		}

		public event EventHandler SelectedIndexChanged;

		private void comboBox_SelectedIndexChanged(object sender, EventArgs e) {
			// Handlers see the panel, not the inner combo box, as sender.
			OnSelectedIndexChanged(e);
		}

		protected virtual void OnSelectedIndexChanged(EventArgs e) {
			if(SelectedIndexChanged!=null) {
				SelectedIndexChanged(this,e);
			}
		}

		protected override void OnTabStopChanged(EventArgs e) {
			// While UpdateTabStop changes TabStop the lock is set, so only outside changes are
			// remembered. For example, a panel with TabStop true that is then disabled gets
			// TabStop false, but InnerTabStop stays true, so enabling it again restores true.
			if(!TabStopLock)
				InnerTabStop = TabStop;
			base.OnTabStopChanged (e);
		}

		public ComboBoxFilter ComboBoxFilter
		{
			get {
				return comboBox.ComboBoxFilter;
			}
			set {
				comboBox.ComboBoxFilter = value;
			}
		}
		#endregion

		#region Layout
		private void UpdateLayout() {
			// Does nothing until both children exist, so a call made before InitializeComponent
			// has run is ignored.
			if(comboBox!=null && textLabel!=null) {
				SuspendLayout();
				textLabel.Width = labelWidth;
				comboBox.Left = labelWidth;
				// With a 384-pixel client width and LabelWidth 144, the combo box gets 384 - 144 -
				// 16 = 224 pixels.
				comboBox.Width = ClientSize.Width - labelWidth - 16;
				ResumeLayout();
			}
		}

		protected override void OnLayout(LayoutEventArgs levent)
		{
			// Running UpdateLayout on each layout pass keeps the combo box width tied to the
			// panel's current client width.
			UpdateLayout();
			base.OnLayout (levent);
		}
		#endregion

		#region ServiceProvider
		[Browsable(false)]
		[DefaultValue(null)]
		public override IEditorServiceProvider ServiceProvider {
			get {
				return base.ServiceProvider;
			}
			set {
				// The combo box takes this panel's help bookmark before the provider is passed on
				// to the base class.
				comboBox.HelpInfo.Bookmark=HelpInfo.Bookmark;
				base.ServiceProvider = value;
				// The deactivation binding resolves its variable through the same provider, so it
				// is updated too.
				if(deactivatedBinding!=null)
					deactivatedBinding.ServiceProvider = value;
			}
		}
		#endregion

		#region Deactivated
		[Category("Behavior")]
		[DefaultValue(false)]
		public bool Deactivated
		{
			get {
				return comboBox.Deactivated;
			}
			set {
				// The label is only disabled while the combo box is deactivated, and the tab stop
				// is re-evaluated afterwards.
				textLabel.Enabled = !value;
				comboBox.Deactivated = value;
				UpdateTabStop();
			}
		}

		[Category("Editor - Variable Link")]
		[DefaultValue(null)]
		public string DeactivatedVar
		{
			get {
				return deactivatedBinding!=null ? deactivatedBinding.VarName : null;
			}
			set {
				// Empty and null both mean no variable, and the binding is disposed and dropped.
				// Any other name creates the binding on first use and reconfigures it between
				// BeginInit and EndInit with the current provider.
				if (value != null && value.Length == 0) value = null;
				if(value!=null) {
					if(deactivatedBinding==null)
						deactivatedBinding = new VarBinding(this,"Deactivated");
					deactivatedBinding.BeginInit();
					deactivatedBinding.VarName = value;
					deactivatedBinding.ServiceProvider = ServiceProvider;
					deactivatedBinding.EndInit();
				} else {
					if(deactivatedBinding!=null) {
						deactivatedBinding.Dispose();
						deactivatedBinding = null;
					}
				}
			}
		}
		#endregion

		#region Inner-Prop-Bag
		private bool TabStopLock
		{
			get {return flags[flagTabStopLock];}
			set {flags[flagTabStopLock] = value;}
		}

		private bool InnerTabStop
		{
			get {return flags[flagInnerTabStop];}
			set {flags[flagInnerTabStop] = value;}
		}
		#endregion

		#region Private-Stuff
		private void UpdateTabStop()
		{
			// The lock keeps OnTabStopChanged from storing these forced values in InnerTabStop. A
			// disabled combo box always takes the panel out of the tab order, and an enabled one
			// restores the remembered value.
			TabStopLock = true;
				if(comboBox.Enabled)
					TabStop = InnerTabStop;
				else
					TabStop = false;
			TabStopLock = false;
		}
		#endregion
	}
}
