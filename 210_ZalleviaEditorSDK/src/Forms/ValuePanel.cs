/*
 * Builds a single-row editor field: a caption label on the left, a text box for the value, and a
 * unit label on the right, with most public properties passed straight through to those three
 * children. UpdateLayout positions the children from labelWidth, unitWidth and separatorSpace, and
 * UpdateUnit fills the unit label with either a plain unit or a computed "min .. max" range. While
 * a service provider is present, the Link/Unlink methods subscribe to change events of the named
 * unit type and of the range variables, so the range text refreshes itself. Setters that change
 * one of these names always unlink the old name, store the new one, relink and refresh, in that
 * order. Three packed flags keep the tab stop chosen by the user apart from the tab stop forced
 * while the value cannot be edited.
 */
#region ***** Using directives *****
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Collections.Specialized;
using System.Runtime.InteropServices;

using Zallevia.EditorSDK.Data;
#endregion
 
namespace Zallevia.EditorSDK.Forms
{
	[ComVisible(false)]
	public class ValuePanel : UserControl
	{
		/// <summary>
		/// Child controls created in InitializeComponent; layout, text and tooltips are applied to
		/// them rather than to the panel itself.
		/// </summary>
		private Label lblLabel;
		private TextBox txtValue;
		private Label lblUnit;

		/// <summary>
		/// Created on demand by the InnerToolTipProvider getter or by ToolTipProvider.SetToolTip
		/// through its ref argument, and disposed in Dispose.
		/// </summary>
		private ToolTipProvider toolTipProvider;
		/// <summary>
		/// Exists only while DeactivatedVar holds a name; it is handed every new service provider
		/// assigned to the panel.
		/// </summary>
		private VarBinding deactivatedBinding;

		/// <summary>
		/// Three booleans packed as bit masks, one distinct bit each; all start cleared, so
		/// AutoHeight is off until it is set.
		/// </summary>
		private System.Collections.Specialized.BitVector32 flags;
		private const int flagAutoHeight = 0x1;
		private const int flagInnerTabStop = 0x2;
		private const int flagTabStopLock = 0x4;

		private DisplayMode displayMode = DisplayMode.Default;
		private bool showUnit = true;
		private VerticalAlign verticalAlign;

		/// <summary>
		/// Used as given in Default mode, and as the unit suffix in Ranged mode when no unit type
		/// resolves.
		/// </summary>
		private string unitText;
		private string unitType;
		private string minValueVar;
		private string maxValueVar;
		/// <summary>
		/// Fallback range bounds, used in Ranged mode only when the matching variable name is null
		/// or not found.
		/// </summary>
		private double minValue = 0;
		private double maxValue = 0;
		/// <summary>
		/// Created only on the first failed link and shared by all three link methods.
		/// </summary>
		private ErrorProvider errorProvider;

		/// <summary>
		/// Pixel widths; unitWidth includes separatorSpace, so with these values the unit label
		/// itself is 36 wide.
		/// </summary>
		private int unitWidth = 40;
		private int labelWidth = 96;
		private int separatorSpace = 4;

		private System.ComponentModel.IContainer components = null;
		#region Constructors, Destructors

		public ValuePanel()
		{
			// Must run first, because the property setters below forward to child controls that it
			// creates.
			InitializeComponent();
			LabelTranslate = true;
			ValueTranslate = true;
			UnitTranslate = true;
			// Captures the initial TabStop as the user's choice; OnTabStopChanged keeps it current
			// afterwards.
			InnerTabStop = TabStop;
			UpdateLayout();
		}
		#endregion

		#region "Public Properties"
		
		#region Variable Linkage
		[EditorControl]
		[Category("Editor - Variable Link")]
		[DefaultValue(null)]
		public string ValueVar
		{
			get
			{
				return txtValue.ValueVar;
			}
			set
			{
				txtValue.ValueVar = value;
			}
		}

		[EditorControl]
		[Category("Editor - Variable Link")]
		[DefaultValue(null)]
		public Variable ValueVarLink
		{
			get
			{
				return txtValue.ValueVarLink;
			}
			set
			{
				txtValue.ValueVarLink = value;
			}
		}

		[Category("Editor - Variable Link")]
		[DefaultValue(false)]
		public bool ImmediateVarUpdate
		{
			get
			{
				return txtValue.ImmediateVarUpdate;
			}
			set
			{
				txtValue.ImmediateVarUpdate = value;
			}
		}

		[EditorControl]
		[Category("Editor - Variable Link")]
		[DefaultValue(null)]
		public string LabelVar
		{
			get
			{
				return lblLabel.TextVar;
			}
			set
			{
				lblLabel.TextVar = value;
			}
		}

		[EditorControl]
		[Category("Editor - Variable Link")]
		[DefaultValue(null)]
		public Variable LabelVarLink
		{
			get
			{
				return lblLabel.TextVarLink;
			}
			set
			{
				lblLabel.TextVarLink = value;
			}
		}
		#endregion
		
		#region Editor - Layout
		[EditorControl]
		[Category("Editor - Layout")]
		[DefaultValue(true)]
		public bool Editable
		{
			get
			{
				return !txtValue.ReadOnly;
			}
			set
			{
				// A read-only value drops the panel out of the tab order through UpdateTabStop.
				txtValue.ReadOnly = !value;
				UpdateTabStop();
				UpdateLayout();
			}
		}

		[EditorControl]
		[Category("Editor - Layout")]
		[DefaultValue(false)]
		public bool EnumBinding
		{
			get
			{
				return txtValue.EnumBinding;
			}
			set
			{
				txtValue.EnumBinding = value;
			}
		}
		#endregion
		
		#region Editor - Variable Link
		[EditorControl]
		[Category("Editor - Variable Link")]
		[DefaultValue(null)]
		public string UnitVar
		{
			get
			{
				return lblUnit.TextVar;
			}
			set
			{
				lblUnit.TextVar = value;
			}
		}
		#endregion
		
		#region Editor	
		[EditorControl]
		[Category("Editor")]
		[DefaultValue(true)]
		public bool LabelTranslate
		{
			get
			{
				return lblLabel.Translate;
			}
			set
			{
				lblLabel.Translate = value;
			}
		}

		[EditorControl]
		[Category("Editor")]
		[DefaultValue(true)]
		public bool InnerToolTipProviderTranslate
		{
			get
			{
				return InnerToolTipProvider.Translate;
			}
			set
			{
				InnerToolTipProvider.Translate = value;
			}
		}

		[EditorControl]
		[Category("Editor")]
		[DefaultValue(true)]
		public bool ValueTranslate
		{
			get
			{
				return txtValue.Translate;
			}
			set
			{
				txtValue.Translate = value;
			}
		}

		[EditorControl]
		[Category("Editor")]
		[DefaultValue(false)]
		public bool ValueIgnoreTranslationError
		{
			get
			{
				return txtValue.IgnoreTranslationError;
			}
			set
			{
				txtValue.IgnoreTranslationError = value;
			}
		}

		[EditorControl]
		[Category("Editor")]
		[DefaultValue(true)]
		public bool UnitTranslate
		{
			get
			{
				return lblUnit.Translate;
			}
			set
			{
				lblUnit.Translate = value;
			}
		}

		[EditorControl]
		[Category("Editor - ToolTip")]
		[Browsable(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public ToolTipProvider InnerToolTipProvider
		{
			get
			{
				// Placed in the components container, so the container and Dispose both release
				// it.
				if (toolTipProvider == null)
				{
					toolTipProvider = new ToolTipProvider(components);
				}
				return toolTipProvider;
			}
		}

		[EditorControl]
		[Category("Editor")]
		[DefaultValue(null)]
		public string LabelText
		{
			get
			{
				return lblLabel.Text;
			}
			set
			{
				// Empty strings are stored as null, so both forms match DefaultValue(null); the
				// other string setters follow the same rule.
				if(value != null && value.Length == 0) value = null;
				lblLabel.Text = value;
			}
		}

		[EditorControl]
		[Category("Editor")]
		[DefaultValue(null)]
		public string LabelTranslationKey
		{
			get
			{
				return lblLabel.TranslationKey;
			}
			set
			{
				if(value != null && value.Length == 0) value = null;
				lblLabel.TranslationKey = value;
			}
		}

		[EditorControl]
		[Category("Editor")]
		[DefaultValue(null)]
		public string LabelPrefixKey
		{
			get
			{
				return lblLabel.PrefixKey;
			}
			set
			{
				if(value != null && value.Length == 0) value = null;
				lblLabel.PrefixKey = value;
			}
		}

		[EditorControl]
		[Category("Editor")]
		[DefaultValue(null)]
		public string LabelPostfixKey
		{
			get
			{
				return lblLabel.PostfixKey;
			}
			set
			{
				if(value != null && value.Length == 0) value = null;
				lblLabel.PostfixKey = value;
			}
		}

		[EditorControl]
		[Category("Editor")]
		[DefaultValue(32767)]
		public int ValueMaxLength
		{
			get
			{
				return txtValue.MaxLength;
			}
			set
			{
				txtValue.MaxLength = value;
			}
		}

		[EditorControl]
		[Category("Editor")]
		[DefaultValue(null)]
		public string ValueText
		{
			get
			{
				return txtValue.Text;
			}
			set
			{
				if(value != null && value.Length == 0) value = null;
				txtValue.Text = value;
			}
		}

		[EditorControl]
		[Category("Editor")]
		[DefaultValue(HorizontalAlignment.Right)]
		public HorizontalAlignment ValueTextAlign
		{
			get
			{
				return txtValue.TextAlign;
			}
			set
			{
				txtValue.TextAlign = value;
			}
		}

		[EditorControl]
		[Category("Editor")]
		[DefaultValue(typeof(Color), "Window")]
		public Color ValueBackColor
		{
			get
			{
				return txtValue.BackColor;
			}
			set
			{
				txtValue.BackColor = value;
			}
		}

		[EditorControl]
		[Category("Editor")]
		[DefaultValue(typeof(Color), "WindowText")]
		public Color ValueForeColor
		{
			get
			{
				return txtValue.ForeColor;
			}
			set
			{
				txtValue.ForeColor = value;
			}
		}

		[EditorControl]
		[Category("Editor")]
		[DefaultValue(null)]
		public string UnitText
		{
			get
			{
				return this.unitText;
			}
			set
			{
				if(value != null && value.Length == 0) value = null;
				this.unitText = value;
				UpdateUnit();
			}
		}

		[EditorControl]
		[Category("Editor")]
		[DefaultValue(null)]
		public string UnitType
		{
			get
			{
				return this.unitType;
			}
			set
			{
				if(value != null && value.Length == 0) value = null;
				// The old name must be unlinked before unitType is replaced, because
				// UnlinkUnitType finds the event source through the current unitType. Any earlier
				// link error is cleared before the new name is tried.
				UnlinkUnitType();
				if(errorProvider != null) errorProvider.SetError(this, null);
				this.unitType = value;
				LinkUnitType();
				txtValue.UnitType = value;
				UpdateUnit();
			}
		}

		[EditorControl]
		[Category("Editor - ToolTip")]
		[DefaultValue(null)]
		public string LabelToolTip
		{
			get
			{
				// GetToolTip is given the field itself, which may still be null if no tooltip was
				// ever set.
				return ToolTipProvider.GetToolTip(toolTipProvider, lblLabel);
			}
			set
			{
				// The provider may have been created by SetToolTip through the ref argument, hence
				// the null check after the call.
				ToolTipProvider.SetToolTip(ref toolTipProvider, components, lblLabel, value);
				if (toolTipProvider != null) toolTipProvider.SetErrorIconAlignment(lblLabel, ErrorIconAlignment.MiddleRight);
			}
		}

		[EditorControl]
		[Category("Editor - ToolTip")]
		[DefaultValue(null)]
		public string ValueToolTip
		{
			get
			{
				return ToolTipProvider.GetToolTip(toolTipProvider, txtValue);
			}
			set
			{
				ToolTipProvider.SetToolTip(ref toolTipProvider, components, txtValue, value);
			}
		}

		[EditorControl]
		[Category("Editor - ToolTip")]
		[DefaultValue(null)]
		public string UnitToolTip
		{
			get
			{
				return ToolTipProvider.GetToolTip(toolTipProvider, lblUnit);
			}
			set
			{
				ToolTipProvider.SetToolTip(ref toolTipProvider, components, lblUnit, value);
			}
		}

		[EditorControl]
		[Category("Editor - Layout")]
		public int LabelWidth
		{
			get
			{
				return labelWidth;
			}
			set
			{
				// No range check is made; UpdateLayout uses the value as given.
				labelWidth = value;
				UpdateLayout();
			}
		}

		[EditorControl]
		[Category("Editor - Layout")]
		public int UnitWidth
		{
			get
			{
				return unitWidth;
			}
			set
			{
				unitWidth = value;
				UpdateLayout();
			}
		}

		[EditorControl]
		[Category("Editor - Layout")]
		[DefaultValue(true)]
		public bool ShowUnit
		{
			get
			{
				return showUnit;
			}
			set
			{
				showUnit = value;
				// Hiding the label alone is not enough; UpdateLayout then hands its width to the
				// text box.
				lblUnit.Visible = value;
				UpdateLayout();
			}
		}

		public override Font Font
		{
			get
			{
				return base.Font;
			}
			set
			{
				base.Font = value;
				UpdateLayout();
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Font ValueFont
		{
			get
			{
				return txtValue.Font;
			}
			set
			{
				txtValue.Font = value;
				UpdateLayout();
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[EditorControl]
		[Category("Editor-Format")]
		public Zallevia.EditorSDK.Data.VariantFormat EditFormat
		{
			get
			{
				return txtValue.EditFormat;
			}
			set
			{
				txtValue.EditFormat = value;
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[EditorControl]
		[Category("Editor-Format")]
		public Zallevia.EditorSDK.Data.VariantFormat DisplayFormat
		{
			get
			{
				return txtValue.DisplayFormat;
			}
			set
			{
				txtValue.DisplayFormat = value;
			}
		}
		#endregion

		#region Behavior
		[Category("Behavior")]
		[DefaultValue(false)]
		public bool AutoHeight
		{
			get
			{
				return flags[flagAutoHeight];
			}
			set
			{
				flags[flagAutoHeight] = value;
				// Only switching the flag on forces a relayout; switching it off keeps the current
				// height.
				if(value) UpdateLayout();
			}
		}
		#endregion
		
		#region Appearance
		[Category("Appearance")]
		[DefaultValue(VerticalAlign.Top)]
		public VerticalAlign VerticalAlign
		{
			get
			{
				return verticalAlign;
			}
			set
			{
				verticalAlign = value;
				UpdateLayout();
			}
		}

		[Category("Appearance")]
		[DefaultValue(DisplayMode.Default)]
		public DisplayMode DisplayMode
		{
			get
			{
				return displayMode;
			}
			set
			{
				displayMode = value;				
				UpdateUnit();
			}
		}

		[Category("Appearance")]
		[DefaultValue(null)]
		public string MinValueVar
		{
			get
			{
				return minValueVar;
			}
			set
			{
				if(value != null && value.Length == 0)
				{
					value = null;
				}

				// Same unlink, clear, store, link order as UnitType, so the handler is removed
				// from the old variable.
				UnlinkMinValue();
				if(errorProvider != null) errorProvider.SetError(this, null);
				minValueVar = value;
				LinkMinValue();
				UpdateUnit();
			}
		}

		[Category("Appearance")]
		[DefaultValue(null)]
		public string MaxValueVar
		{
			get
			{
				return maxValueVar;
			}
			set
			{
				if(value != null && value.Length == 0)
				{
					value = null;
				}

				UnlinkMaxValue();
				if(errorProvider != null) errorProvider.SetError(this, null);
				maxValueVar = value;
				LinkMaxValue();
				UpdateUnit();
			}
		}

		[Category("Appearance")]
		[DefaultValue(0)]
		public double MinValue
		{
			get
			{
				return minValue;
			}
			set
			{
				minValue = value;
				UpdateUnit();
			}
		}

		[Category("Appearance")]
		[DefaultValue(0)]
		public double MaxValue
		{
			get
			{
				return maxValue;
			}
			set
			{
				maxValue = value;
				UpdateUnit();
			}
		}

		private void UpdateLayout()
		{
			// Does nothing until all three children exist.
			if(txtValue != null && lblLabel != null && lblUnit != null)
			{
				this.SuspendLayout();
				// With AutoHeight the panel shrinks or grows to exactly the text box height.
				if(AutoHeight) ClientSize = new Size(ClientSize.Width, txtValue.Height);
				int tmp;
				// The label fills the left labelWidth pixels, and the text box starts right where
				// the label ends.
				txtValue.Left = lblLabel.Width = labelWidth;
				// Example with the designer size of 232 wide and the default widths: the unit
				// label gets 40 - 4 = 36, the text box gets 232 - 96 - 4 - 40 = 92 (from x 96 to
				// 188), and the unit label starts at 192.
				tmp = unitWidth - separatorSpace;
				if(tmp < 0) tmp = 0;
				lblUnit.Width = tmp;
				// If the unit is hidden or unitWidth is no larger than separatorSpace, the text
				// box takes every pixel right of the label; lblUnit.Left is then left unchanged.
				if(showUnit && tmp > 0)
				{
					txtValue.Width = ClientSize.Width - labelWidth - separatorSpace - unitWidth;
					lblUnit.Left = ClientSize.Width - unitWidth;
				}
				else
				{
					txtValue.Width = ClientSize.Width - labelWidth;
				}
				if(AutoHeight)
				{
					txtValue.Top = 0;
				}
				else
				{
					switch(verticalAlign)
					{
						case VerticalAlign.Top:
							txtValue.Top = 0;
							break;
						case VerticalAlign.Middle:
							// Example: a client height of 24 with a 20 pixel text box gives a top
							// of 2; integer division rounds odd gaps down.
							txtValue.Top = (ClientSize.Height - txtValue.Height) / 2;
							break;
						case VerticalAlign.Bottom:
							txtValue.Top = ClientSize.Height - txtValue.Height;
							break;
					}
				}
				// Both labels take the text box row exactly, so their middle-aligned text lines up
				// with the value; tmp is only scratch here.
				lblLabel.Top = lblUnit.Top = tmp = txtValue.Top;
				lblLabel.Height = lblUnit.Height = tmp = txtValue.Height;
				this.ResumeLayout();
			}
		}

		#endregion

		private void UpdateUnit()
		{
			// Default mode passes the stored unit text and unit type to the label unchanged.
			// Ranged mode builds the text itself from the bounds.
			switch(displayMode)
			{
				case DisplayMode.Default:
					lblUnit.Text = unitText;
					lblUnit.UnitType = unitType;
					break;
				case DisplayMode.Ranged:
					// Clears the label's variable link and turns off its translation before
					// writing the computed text; neither setting is restored when the mode goes
					// back to Default.
					lblUnit.TextVar = "";
					UnitTranslate = false;
					// Without a provider the label keeps its previous text; InitSP calls
					// UpdateUnit again once a provider is set up.
					if(ServiceProvider != null)
					{
						double min = minValue;
						double max = maxValue;
						// A variable that resolves replaces the numeric fallback; one that does
						// not resolve silently keeps minValue.
						if(minValueVar != null && ServiceProvider.GlobalVariables.Contains(minValueVar))
						{
							min = ServiceProvider.GlobalVariables[minValueVar].Value.DoubleValue;
						}

						if(maxValueVar != null && ServiceProvider.GlobalVariables.Contains(maxValueVar))
						{
							max = ServiceProvider.GlobalVariables[maxValueVar].Value.DoubleValue;
						}

						// The unit type's own display format and translated text are used when the
						// name resolves. Example: bounds 0 and 100 with unit "mm" give " 0 mm ..
						// 100 mm".
						if(unitType != null && ServiceProvider.UnitTable.Contains(unitType))
						{
							Zallevia.EditorSDK.Unit.UnitType ut = ServiceProvider.UnitTable[unitType];
							string minStr = ut.DisplayFormat.Format(null, min, null);
							string maxStr = ut.DisplayFormat.Format(null, max, null);
							lblUnit.Text = string.Format(" {0} {2} .. {1} {2}", minStr, maxStr, ut.TranslatedText);
						}
						else
						{
							// Current-culture formatting, so 1.5 appears as "1,5" under a
							// comma-decimal culture; without unit text the result is " 0 .. 100".
							string minStr = Convert.ToString(min, System.Globalization.CultureInfo.CurrentCulture);
							string maxStr = Convert.ToString(max, System.Globalization.CultureInfo.CurrentCulture);
							if(unitText != null)
							{
								lblUnit.Text = string.Format(" {0} {2} .. {1} {2}", minStr, maxStr, unitText);
							}
							else
							{
								lblUnit.Text = string.Format(" {0} .. {1}", minStr, maxStr);
							}
						}
					}
					break;
			}
		}

		protected override void InitSP()
		{
			// Subscriptions are made after the base initialization, and CleanupSP removes them
			// before its base call, because the Unlink methods act only while ServiceProvider is
			// non-null.
			base.InitSP ();
			LinkUnitType();
			LinkMinValue();
			LinkMaxValue();
			UpdateUnit();
		}

		protected override void CleanupSP()
		{
			UnlinkUnitType();
			UnlinkMinValue();
			UnlinkMaxValue();
			base.CleanupSP ();
		}

		private void UpdateTabStop()
		{
			// The lock stops OnTabStopChanged from recording this forced value as the user's
			// choice. Example: the user sets TabStop true, then Editable false gives TabStop
			// false, and Editable true restores true from InnerTabStop.
			TabStopLock = true;
			if(txtValue.Enabled && !txtValue.ReadOnly) TabStop = InnerTabStop;
			else TabStop = false;
			TabStopLock = false;
		}

		protected override void OnFontChanged(EventArgs e)
		{
			base.OnFontChanged (e);
			UpdateLayout();
		}

		protected override void OnLayout(LayoutEventArgs levent)
		{
			// Children are positioned before the base layout logic runs.
			UpdateLayout();
			base.OnLayout (levent);
		}

		public override bool ComponentsEnabled
		{
			get
			{
				return txtValue.Enabled;
			}
			set
			{
				// Only the text box is enabled or disabled; the labels keep their state, unlike
				// with Deactivated.
				txtValue.Enabled = value;
				UpdateTabStop();
				UpdateLayout();
			}
		}
		#endregion

		#region other members
		/// <summary>
		/// Set an description image in front of description label
		/// </summary>
		public void SetDescriptionLabelImage(Image image, ContentAlignment align)
		{
			lblLabel.Image = image;
			lblLabel.ImageAlign = align;
		}

		#endregion

		#region IServiceProvider Members

		[Browsable(false)]
		[DefaultValue(null)]
		public override IEditorServiceProvider ServiceProvider
		{
			get
			{
				return base.ServiceProvider;
			}
			set
			{
				// The text box inherits the panel's help bookmark on each provider assignment, and
				// the deactivation binding follows the same provider.
				txtValue.HelpInfo.Bookmark = HelpInfo.Bookmark;
				if(deactivatedBinding != null)
					deactivatedBinding.ServiceProvider = value;
				base.ServiceProvider = value;
			}
		}

		#endregion
		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.lblLabel = new Label();
			this.txtValue = new TextBox();
			this.lblUnit = new Label();
			this.SuspendLayout();
			// 
			// lblLabel
			// 
			this.lblLabel.Location = new System.Drawing.Point(0, 0);
			this.lblLabel.Name = "lblLabel";
			this.lblLabel.Size = new System.Drawing.Size(48, 20);
			this.lblLabel.TabIndex = 1;
			this.lblLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblLabel.TextVarLink = null;
			// 
			// txtValue
			// 
			this.txtValue.Location = new System.Drawing.Point(72, 0);
			this.txtValue.Name = "txtValue";
			this.txtValue.Size = new System.Drawing.Size(40, 20);
			this.txtValue.TabIndex = 2;
			this.txtValue.Text = "";
			this.txtValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtValue.ValueVarLink = null;
			this.txtValue.LostFocus += new System.EventHandler(this.txtValue_LostFocus);
			this.txtValue.GotFocus += new System.EventHandler(this.txtValue_GotFocus);
			// 
			// lblUnit
			// 
			this.lblUnit.Location = new System.Drawing.Point(192, 0);
			this.lblUnit.Name = "lblUnit";
			this.lblUnit.Size = new System.Drawing.Size(40, 20);
			this.lblUnit.TabIndex = 3;
			this.lblUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblUnit.TextVarLink = null;
			// 
			// ValuePanel
			// 
			this.Controls.Add(this.txtValue);
			this.Controls.Add(this.lblLabel);
			this.Controls.Add(this.lblUnit);
			this.Name = "ValuePanel";
			this.Size = new System.Drawing.Size(232, 24);
			this.ResumeLayout(false);

		}
		#endregion

		protected override void Dispose(bool disposing)
		{
			// The error is cleared before its provider is disposed; deactivatedBinding is nulled
			// so DeactivatedVar reads null afterwards.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
				if(errorProvider != null)
				{
					errorProvider.SetError(this, null);
					errorProvider.Dispose();
				}
				if(toolTipProvider != null) toolTipProvider.Dispose();
				if(deactivatedBinding != null)
				{
					deactivatedBinding.Dispose();
					deactivatedBinding = null;
				}
			}
			base.Dispose( disposing );
		}

		#region Zallevia Extensions (Deactivation, Events)

		/// <summary>
		/// Both events are raised with the panel, not the inner text box, as sender.
		/// </summary>
		public event EventHandler TextGotFocus;
		public event EventHandler TextLostFocus;

		[Category("Appearance")]
		[DefaultValue(typeof(Color), "Window")]
		public Color FocusBackColor
		{
			get
			{
				return txtValue.FocusBackColor;
			}
			set
			{
				txtValue.FocusBackColor = value;
			}
		}

		[Category("Behavior")]
		[DefaultValue(false)]
		public bool Deactivated 
		{
			get
			{
				return txtValue.Deactivated;
			}
			set
			{
				// The labels are disabled to match the deactivated text box; UpdateTabStop then
				// recomputes the tab stop.
				lblLabel.Enabled = !value;
				lblUnit.Enabled = !value;
				txtValue.Deactivated = value;
				UpdateTabStop();
			}
		}

		private bool TabStopLock
		{
			get
			{
				return flags[flagTabStopLock];
			}
			set
			{
				flags[flagTabStopLock] = value;
			}
		}

		private bool InnerTabStop
		{
			get
			{
				return flags[flagInnerTabStop];
			}
			set
			{
				flags[flagInnerTabStop] = value;
			}
		}

		protected override void OnTabStopChanged(EventArgs e)
		{
			// Only changes made outside UpdateTabStop are kept as the user's tab stop choice.
			if(!TabStopLock) InnerTabStop = this.TabStop;
			base.OnTabStopChanged (e);
		}

		[Category("Editor - Variable Link")]
		[DefaultValue(null)]
		public string DeactivatedVar 
		{
			get
			{
				return deactivatedBinding != null
					? deactivatedBinding.VarName
					: null;
			}
			set
			{
				if(value != null && value.Length == 0) 
					value = null;
				// The binding is created once and targets the "Deactivated" property by name;
				// BeginInit and EndInit bracket changing the name and the provider together. A
				// null name disposes it.
				if(value != null)
				{
					if(deactivatedBinding == null)
						deactivatedBinding = new VarBinding(this, "Deactivated");
					deactivatedBinding.BeginInit();
					deactivatedBinding.VarName = value;
					deactivatedBinding.ServiceProvider = ServiceProvider;
					deactivatedBinding.EndInit();
				}
				else
				{
					if(deactivatedBinding != null)
					{
						deactivatedBinding.Dispose();
						deactivatedBinding = null;
					}
				}
			}
		}

		private void txtValue_GotFocus(object sender, EventArgs e)
		{
			if(TextGotFocus != null) TextGotFocus(this, e);
		}

		private void txtValue_LostFocus(object sender, EventArgs e)
		{
			if(TextLostFocus != null) TextLostFocus(this, e);
		}

		#endregion

		#region Zallevia Extensions (Dynamic Units)

		private void UnitChanged(object sender, EventArgs e)
		{
			// Unit, minimum and maximum change events are ignored in Default mode, where the label
			// text does not depend on them.
			if(displayMode == DisplayMode.Ranged)
			{
				UpdateUnit();
			}
		}

		private void MinValue_Changed(object sender, EventArgs e)
		{
			if(displayMode == DisplayMode.Ranged)
			{
				UpdateUnit();
			}
		}

		private void MaxValue_Changed(object sender, EventArgs e)
		{
			if(displayMode == DisplayMode.Ranged)
			{
				UpdateUnit();
			}
		}

		private void UnlinkUnitType()
		{
			if(ServiceProvider != null && unitType != null)
			{
				if(ServiceProvider.UnitTable.Contains(unitType))
				{
					// Removal works with a new delegate because delegates with the same target and
					// method compare equal.
					ServiceProvider.UnitTable[unitType].UnitChanged -= new EventHandler(UnitChanged);
				}
			}
		}

		private void LinkUnitType()
		{
			if(ServiceProvider != null && unitType != null)
			{
				if(ServiceProvider.UnitTable.Contains(unitType))
				{
					ServiceProvider.UnitTable[unitType].UnitChanged += new EventHandler(UnitChanged);
				}
				else
				{
					// The control holds one error message, so a later failed link overwrites an
					// earlier one; the setters clear it before relinking.
					if(errorProvider == null) 
					{
						errorProvider = new ErrorProvider();
					}
					// An unknown unit type is reported only through this error icon; no exception
					// is thrown.
					errorProvider.SetError(this, "Unable to link to unit type '" + unitType + "'!");
				}
			}
		}

		private void UnlinkMinValue()
		{
			if(ServiceProvider != null && minValueVar != null)
			{
				if(ServiceProvider.GlobalVariables.Contains(minValueVar))
				{
					ServiceProvider.GlobalVariables[minValueVar].ValueChanged -= new EventHandler(this.MinValue_Changed);
				}
			}
		}

		private void LinkMinValue()
		{
			if(ServiceProvider != null && minValueVar != null)
			{
				if(ServiceProvider.GlobalVariables.Contains(minValueVar))
				{
					ServiceProvider.GlobalVariables[minValueVar].ValueChanged += new EventHandler(this.MinValue_Changed);
				}
				else
				{
					if(errorProvider == null) 
					{
						errorProvider = new ErrorProvider();
					}
					// A missing variable is reported the same way; UpdateUnit then falls back to
					// minValue.
					errorProvider.SetError(this, "Unable to link to variable '" + minValueVar + "'!");
				}
			}
		}

		private void UnlinkMaxValue()
		{
			if(ServiceProvider != null && maxValueVar != null)
			{
				if(ServiceProvider.GlobalVariables.Contains(maxValueVar))
				{
					ServiceProvider.GlobalVariables[maxValueVar].ValueChanged -= new EventHandler(this.MaxValue_Changed);
				}
			}
		}

		private void LinkMaxValue()
		{
			if(ServiceProvider != null && maxValueVar != null)
			{
				if(ServiceProvider.GlobalVariables.Contains(maxValueVar))
				{
					ServiceProvider.GlobalVariables[maxValueVar].ValueChanged += new EventHandler(this.MaxValue_Changed);
				}
				else
				{
					if(errorProvider == null) 
					{
						errorProvider = new ErrorProvider();
					}
					errorProvider.SetError(this, "Unable to link to variable '" + maxValueVar + "'!");
				}
			}
		}

		#endregion

		private EventHandler valueTextChanged;
		public event EventHandler ValueTextChanged 
		{
			add
			{
				// The text box TextChanged event is hooked only when the first handler is added
				// and unhooked when the last one is removed, so there is never more than one inner
				// subscription.
				if(value != null && valueTextChanged == null) txtValue.TextChanged += new EventHandler(txtValue_TextChanged);
				valueTextChanged += value;
			}
			remove 
			{
				valueTextChanged -= value;
				if(valueTextChanged == null) txtValue.TextChanged -= new EventHandler(txtValue_TextChanged);
			}
		}

		private void txtValue_TextChanged(object sender, EventArgs e)
		{
			// Forwards the change with the panel as sender.
			if(valueTextChanged != null) valueTextChanged(this, e);
		}
	}
}
