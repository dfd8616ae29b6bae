/*
 * Builds a combo-style control from a bordered panel that holds a drop-down button docked right
 * and an optional editor control filling the remaining space. A mouse press on the button, or
 * Return or Space, opens a popup that is created once and reused. The popup hosts dropDownEditor
 * and takes its font and colors from the editor, or from this control when there is no editor.
 * Every bounds change passes through the virtual CalcSize; handle creation, border changes and
 * editor font changes re-run it, guarded against re-entry by isResizing. Command keys from the
 * popup are re-raised as DropDownCmdKey.
 */
namespace Zallevia.EditorSDK.Forms
{
	using System;
	using System.Windows.Forms;
	using System.Drawing;
	using System.ComponentModel;

	/// <summary>
	/// Summary description for CustomCombo.
	/// </summary>
	public class CustomCombo : UserControl
	{
		private DropDownButton dropDownButton;
		private Panel panel;
		private DropDown dropDown;
		private Control editor;
		private Control dropDownEditor;
		/// <summary>
		/// True while DoResize applies a size; it tells SetBoundsCore the size is already computed
		/// and stops nested DoResize calls.
		/// </summary>
		private bool isResizing;
		private System.ComponentModel.IContainer components = null;

		public event CmdKeyEventHander DropDownCmdKey;

		/// <summary>
		/// Initializes a new instance of the <see cref="CustomCombo"/> class.
		/// </summary>
		public CustomCombo()
		{
			InitializeComponent();
			this.BackColor = SystemColors.Window;
		}

		protected CustomCombo(Control editor, Control dropDownEditor) : this()
		{
			// Only the popup content is required and editor may be null. DropDownEditor can be
			// assigned before any popup exists because ShowDropDown copies it when creating the
			// popup.
			if (dropDownEditor == null) throw new ArgumentNullException("dropDownEditor");
			DropDownEditor = dropDownEditor;
			Editor = editor;
		}

		#region Font Support
		protected override void OnHandleCreated(EventArgs e)
		{
			base.OnHandleCreated(e);
			// The size is recomputed once the control has a handle.
			DoResize();
		}
		#endregion

		#region Dispose, Designer
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// The popup is created outside InitializeComponent and never added to components,
				// so it is disposed separately.
				if(dropDown != null) dropDown.Dispose();
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose (disposing );
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.dropDownButton = new DropDownButton();
			this.panel = new Panel();
			this.panel.SuspendLayout();
			this.SuspendLayout();
			// 
			// dropDownButton
			// 
			this.dropDownButton.BackColor = Color.Transparent;
			this.dropDownButton.Dock = DockStyle.Right;
			this.dropDownButton.Location = new Point(292, 0);
			this.dropDownButton.Name = "dropDownButton";
			this.dropDownButton.Size = new Size(16, 28);
			this.dropDownButton.TabIndex = 0;
			this.dropDownButton.KeyDown += new KeyEventHandler(this.dropDownButton_KeyDown);
			this.dropDownButton.MouseDown += new MouseEventHandler(this.dropDownButton_MouseDown);
			// 
			// panel
			// 
			this.panel.BorderStyle = BorderStyle.Fixed3D;
			this.panel.Controls.Add(this.dropDownButton);
			this.panel.Dock = DockStyle.Fill;
			this.panel.Location = new System.Drawing.Point(0, 0);
			this.panel.Name = "panel";
			this.panel.Size = new System.Drawing.Size(312, 32);
			this.panel.TabIndex = 1;
			// 
			// CustomCombo
			// 
			this.Controls.Add(this.panel);
			this.Name = "CustomCombo";
			this.Size = new System.Drawing.Size(312, 32);
			this.panel.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		#region Layout-Props
		[DefaultValue(typeof(Color), "Window")]
		public new Color BackColor
		{
			get {
				return base.BackColor;
			}
			set {
				base.BackColor = value;
			}
		}

		[Category("Editor - Variable Link")]
		[DefaultValue(null)]
		public virtual string VarName
		{
			// The base class has no variable link: getters return null or false and setters
			// discard the value, leaving subclasses to override them.
			get { return null; }
			set { }
		}

		public virtual Zallevia.EditorSDK.Data.Variable VarLink
		{
			get { return null; }
			set { }
		}

		public virtual bool Translate
		{
			get { return false; }
			set {}
		}

		/// <summary>
		/// Gets or sets the dropdown dialog <see cref="Control"/>.
		/// </summary>
		/// <value>The dropdown dialog <see cref="Control"/>.</value>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Control DropDownEditor
		{
			get {
				return dropDownEditor;
			}
			set {
				dropDownEditor = value;
				// Pushed to an existing popup at once; otherwise ShowDropDown applies it when the
				// popup is first created.
				if (dropDown != null) dropDown.InnerControl = dropDownEditor;
			}
		}

		/// <summary>
		/// Gets or sets the <see cref="Control"/> that is displayed in the <see cref="CustomCombo"/>.
		/// This control is usually a <see cref="TextBox"/>.
		/// </summary>
		/// <value>The <see cref="Control"/> that is displayed in the <see cref="CustomCombo"/>.</value>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Control Editor
		{
			get {
				return editor;
			}
			set {
				// remove previously set editor
				if(editor != null) {
					// The old editor's font handler is removed so it no longer triggers resizing
					// of this control.
					editor.FontChanged -= new EventHandler(this.editor_FontChanged);
					panel.Controls.Remove(editor);
				}

				// store new editor
				editor = value;

				// initialize new editor
				if(editor != null) {
					SuspendLayout();

					panel.Controls.Add(editor);
					editor.Dock = DockStyle.Fill;
					editor.FontChanged += new EventHandler(this.editor_FontChanged);
					// Bringing the fill-docked editor to the front makes it dock after the
					// right-docked button, so it takes only the space the button leaves.
					editor.BringToFront();

					ResumeLayout();
				}
			}
		}

		public bool DroppedDown
		{
			get {
				// False until the popup has been created; setting false with no popup does
				// nothing.
				if (dropDown != null) return dropDown.Visible;
				else return false;
			}
			set {
				if (value) {
					ShowDropDown();
				} else {
					if(dropDown!=null)
						dropDown.CloseDropDown();
				}
			}
		}

		private void ShowDropDown()
		{
			// Create DropDown instance
			if (dropDown == null) {
				// The popup captures the parent form current at its first opening and is reused on
				// later openings.
				dropDown = new DropDown(null, this, this.ParentForm);
				dropDown.DropDownClosed += new EventHandler(this.dropDown_DropDownClosed);
				dropDown.InnerControl = dropDownEditor;
				dropDown.CmdKey += new DropDown.CmdKeyEventHander(dropDown_CmdKeyProcessing);
			}

			// Set UI props
			if (editor != null) {
				dropDown.Font = editor.Font;
				dropDown.ForeColor = editor.ForeColor;
				dropDown.BackColor = editor.BackColor;
			} else {
				dropDown.Font = this.Font;
				dropDown.ForeColor = this.ForeColor;
				dropDown.BackColor = this.BackColor;
			}

			// Show dropdown
			dropDown.ShowDropDown();
		}

		private void DoResize()
		{
			if (isResizing) return;
			isResizing = true;
			try
			{
				// The current size goes through CalcSize. The assignment re-enters SetBoundsCore,
				// which passes it through unchanged while isResizing is set.
				Size = CalcSize(Size.Width, Size.Height);
			}
			finally
			{
				isResizing = false;
			}

		}

		protected override void SetBoundsCore(int x, int y, int width, int height, BoundsSpecified specified)
		{
			// Outside DoResize, every requested width and height is adjusted by CalcSize before
			// being applied.
			if (!isResizing)
			{
				Size size = CalcSize(width, height);
				width = size.Width;
				height = size.Height;
			}
			base.SetBoundsCore(x, y, width, height, specified);
		}

		[Category("Appearance")]
		[DefaultValue(BorderStyle.Fixed3D)]
		public BorderStyle BorderStyle
		{
			get
			{
				return Panel.BorderStyle;
			}
			set
			{
				Panel.BorderStyle = value;
				// The size is recalculated after the border changes.
				DoResize();
			}
		}

		protected Panel Panel
		{
			get
			{
				return panel;
			}
		}

		protected virtual Size CalcSize(int defaultWidth, int defaultHeight)
		{
			// The base version accepts the requested size unchanged.
			return new Size(defaultWidth, defaultHeight);
		}

		private void dropDown_DropDownClosed(object sender, EventArgs e)
		{
			// Repaints the button once the popup has closed.
			dropDownButton.Invalidate();
		}

		private void dropDownButton_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Space) ShowDropDown();
		}

		private void dropDownButton_MouseDown(object sender, MouseEventArgs e)
		{
			// Any mouse button opens the popup.
			ShowDropDown();
		}

		private void editor_FontChanged(object sender, EventArgs e)
		{
			DoResize();
		}

		private void dropDown_CmdKeyProcessing(object sender, CmdKeyEventArgs e) {
			OnDropDownCmdKey(e);
		}

		protected virtual void OnDropDownCmdKey(CmdKeyEventArgs e) {
			if(DropDownCmdKey!=null) DropDownCmdKey(this,e);
		}
		#endregion

		#region In/Out
		[DefaultValue(true)]
		public override bool ComponentsEnabled {
			get { return base.ComponentsEnabled;}
			set { 
				// Editor may be null; the button and base state are updated in either case.
				if(Editor != null) Editor.Enabled = value;
				dropDownButton.Enabled = value; 
				base.ComponentsEnabled = value;
			}
		}
		#endregion

		#region HelpInfo
		public override IEditorServiceProvider ServiceProvider {
			get {
				return base.ServiceProvider;
			}
			set {
				// Help info goes to the panel and button before the base class stores the
				// provider.
				panel.SetHelpInfo(HelpInfo);
				dropDownButton.SetHelpInfo(HelpInfo);
				base.ServiceProvider = value;
			}
		}
		#endregion
	}
}
