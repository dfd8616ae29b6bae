using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Drawing;
using System.Linq;
using System.Reflection.Emit;
using System.Windows.Forms;

namespace Zallevia.EditorSDK.Forms
{
	/// <summary>
	/// Editor label control.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	[PropertyTab(typeof(EditorPropertyTab), PropertyTabScope.Component)]
	[EditorFilterProperty("Mode")]
	public class Label : System.Windows.Forms.Label, IEditorService
	{
        private string unitTypeName = null;
		private string textVar = null;
		private Data.VarBinding textBinding = null;
		private Translation.Translator textTranslator = null;
		private Translation.Translator prefixTranslator = null;
		private Translation.Translator postfixTranslator = null;
		private Translation.Translator unitTranslator = null;
		private ErrorIconAlignment errorIconAlignment = ErrorIconAlignment.MiddleLeft;
		private Data.VariantFormat displayFormat;
		private IEditorServiceProvider serviceProvider = null;
		private ErrorProvider errorProvider = null;
        private Unit.UnitTypeTable unitTypeTable = null;
		private Unit.UnitType unitType = null;
		private Translation.TranslationTable transTable = null;
		private string translationKey = null, prefixKey = null, postfixKey = null;
		private string translatedText = null, translatedUnitText = null;
		private string prefixText = null, postfixText = null;
		private ControlMode mode = ControlMode.AutoMode;
		private BitVector32 flags = new BitVector32();
		/// <summary>
		/// Bits in flags; each property reads and writes one of them, so values must stay distinct
		/// powers of two.
		/// </summary>
		private const int flagTextWrap = 0x1;               // textwrapping enabled
		private const int flagTranslate = 0x2;              // translation eneabled
		private const int flagDeactivated = 0x4;            // deactivated

		/// <summary>
		/// Control mode.
		/// <seealso cref="Mode"/>
		/// </summary>
		[Flags]
		public enum ControlMode
		{
			/// <summary>
			/// Mode is set implicitly.
			/// </summary>
			AutoMode =			1,
			/// <summary>
			/// Attached output variable is ignored. Use static translation
			/// from VarLink or TranslationKey properties.
			/// </summary>
			StaticText =		2,
			/// <summary>
			/// Use string representation of attached variable as output.
			/// </summary>
			VariableBinding =	4,
			/// <summary>
			/// Combines unit translation and variable valuation. The
			/// translation text is prepend/append to the variable value.
			/// </summary>
			VariableUnitBinding =8,
			/// <summary>
			/// Use attached unit's name as output. Attached variable is ignored.
			/// </summary>
			UnitNameBinding =	16,
			/// <summary>
			/// Selects enum text depending on attached variable value when
			/// variable contains enum entries. Otherwise the variable's value
			/// is displayed.
			/// </summary>
			EnumBinding =		32
		}

		/// <summary>
		/// Bit masks used to map a ContentAlignment onto StringAlignment: each mask covers the
		/// three values sharing one column or row.
		/// </summary>
		static readonly ContentAlignment anyRight = ContentAlignment.TopRight |
			ContentAlignment.MiddleRight | ContentAlignment.BottomRight;

		static readonly ContentAlignment anyCenter = ContentAlignment.TopCenter |
			ContentAlignment.MiddleCenter | ContentAlignment.BottomCenter;

		static readonly ContentAlignment anyBottom = ContentAlignment.BottomRight | 
			ContentAlignment.BottomCenter | ContentAlignment.BottomLeft;

		static readonly ContentAlignment anyMiddle = ContentAlignment.MiddleRight | 
			ContentAlignment.MiddleCenter | ContentAlignment.MiddleLeft;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Default constructor.
		/// </summary>
		public Label() : base()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			displayFormat = new Data.VariantFormat();
			// Translation is on by default, matching the DefaultValue(true) on Translate.
			flags[flagTranslate] = true;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if ( disposing )
			{
				// Setting ServiceProvider to null unlinks the unit type and its UnitChanged
				// handler before the control goes away.
				ServiceProvider = null;
				// Clears the error icon this control may have set on a shared ErrorProvider.
				if (errorProvider != null)
					errorProvider.SetError(this, null);
				if (components != null) 
					components.Dispose();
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
		/// Paints the control.
		/// </summary>
		/// <param name="e">A PaintEventArgs that contains information about the control to paint.</param>
		protected override void OnPaint(PaintEventArgs e)
		{
			// if text wrapping is enabled let the default class handle it
			// because we would duplicate code doing that for ourselves.
			if (TextWrap)
			{
				// The base Label handles wrapping; the custom path below always draws without
				// wrapping.
				base.OnPaint(e);
			}
			else
			{
				// The disabled color comes from the first non-transparent background up the parent
				// chain, so disabled text gets a color drawn from an opaque background.
				Color foreColor = e.Graphics.GetNearestColor(
					Enabled ? ForeColor : DisabledColor);

				using (StringFormat format = CreateStringFormat())
				{
					if (Enabled)
					{
						using (Brush brush = new SolidBrush(foreColor))
							e.Graphics.DrawString(Text, Font, brush, ClientRectangle, format);
					}
					else
						ControlPaint.DrawStringDisabled(e.Graphics, Text, Font, 
							foreColor, ClientRectangle, format);
				}

				Image image = this.Image;

				if (image != null)
				{
					// The image is drawn after the text, so it paints over text that overlaps it.
					DrawImage(e.Graphics, image, ClientRectangle, RtlTranslateAlignment(
						this.ImageAlign));
				}
			}
		}

		private StringFormat CreateStringFormat()
		{
			StringFormat format = StringFormatForAlignment(TextAlign);

			if (RightToLeft == RightToLeft.Yes)
				format.FormatFlags |= StringFormatFlags.DirectionRightToLeft;

			// Otherwise it doesn't look too good.
			if (!UseMnemonic)
				format.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.None;
			else if (ShowKeyboardCues)
				format.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.Show;
			else
				format.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.Hide;

			// When AutoSize is set, trailing spaces are measured too, so they are counted in the
			// text size.
			if (AutoSize)
				format.FormatFlags |= StringFormatFlags.MeasureTrailingSpaces;
			// Necessary as ContentAlignment.TopLeft is the default which actually
			// means NO wrap - what not documented I might add!
			if (!TextWrap)
				format.FormatFlags |= StringFormatFlags.NoWrap;
			
			// Text that doesn't fit ends in an ellipsis instead of being clipped mid-character.
			format.Trimming = StringTrimming.EllipsisCharacter;

			return format;
		}

		internal static StringFormat StringFormatForAlignment(ContentAlignment align)
		{
			StringFormat format = new StringFormat();

			format.Alignment = TranslateAlignment(align);
			format.LineAlignment = TranslateLineAlignment(align);

			return format;
		}

		internal static StringAlignment TranslateAlignment(ContentAlignment align)
		{
			// Horizontal bits are tested before center; an alignment with no right or center bit
			// falls back to Near (left).
			if ((align & anyRight) != 0)
				return StringAlignment.Far;
			else if ((align & anyCenter) != 0)
				return StringAlignment.Center;

			return StringAlignment.Near;
		}

		internal static StringAlignment TranslateLineAlignment(ContentAlignment align)
		{
			// A bottom row maps to Far and a middle row to Center; top or no match gives Near.
			if ((align & anyBottom) != 0)
				return StringAlignment.Far;
			else if ((align & anyMiddle) != 0)
				return StringAlignment.Center;

			return StringAlignment.Near;
		}

		internal Color DisabledColor
		{
			get
			{
				Color color = BackColor;

				// look upwards until we find a color which isn't transparent.
				if (color.A == 0)
				{
					Control ctrl = Parent;

					// Walks up parents while the color is fully transparent; with no parent left,
					// it falls back to SystemColors.Control.
					while (color.A == 0)
					{
						if (ctrl == null)
						{
							color = System.Drawing.SystemColors.Control;
							break;
						}
						color = ctrl.BackColor;
						ctrl = ctrl.Parent;
					}
				}
				return color;
			}
		}

		/// <summary>
		/// Determines whether text wraps at the end of lines.
		/// </summary>
		[Category("Appearance"), DefaultValue(false)]
		public bool TextWrap
		{
			get
			{
				return this.flags[flagTextWrap];
			}
			set
			{
				flags[flagTextWrap] = value;
			}
		}

		/// <summary>
		/// Controlmode.
		/// <seealso cref="ControlMode"/>
		/// </summary>
		[Category("Editor - Mode"), Browsable(true), DefaultValue(ControlMode.AutoMode),
		RefreshProperties(RefreshProperties.All), EditorControl]
		public ControlMode Mode
		{
			get { return mode; }
			set
			{
				mode = value;
			}
		}

		/// <summary>
		/// Bind a variable for automatic updates.
		/// </summary>
		[Category("Editor - Properties"), Browsable(true), DefaultValue(null),
		EditorControl, EditorFilter(Data.VariantType.String)]
		public string TextVar
		{
			get { return textVar; }
			set
			{
				// An empty string is stored as null so that "no variable" has a single
				// representation.
				if (value != null && value.Length == 0)
					value = null;

				textVar = value;
				UpdateBinding();
			}
		}

		/// <summary>
		/// Gets the attached variable.
		/// </summary>
		public Zallevia.EditorSDK.Data.Variable TextVarLink
		{
			get
			{
				if (textBinding != null && !textBinding.VarTypeError)
					return textBinding.Var;
				else
					return null;
			}
			set
			{
				if (value == null)
				{
					// Clearing the link keeps the binding object and only detaches its variable.
					if (textBinding != null)
						textBinding.Var = value;
				}
				else
				{
					if (textBinding == null)
					{
						textBinding = new Data.VarBinding(this, "VariableText");
						// Settings are changed between BeginInit and EndInit so the binding
						// applies them together.
						textBinding.BeginInit();
						textBinding.Translate = Translate;
						textBinding.FormatProvider = DisplayFormat;
						textBinding.ServiceProvider = serviceProvider;
					}
					else
						textBinding.BeginInit();
                
					Data.SimpleVar simpleVar = value as Data.SimpleVar;
                    
					textBinding.Var = value;
					// && binds tighter than ||, so EnumBinding mode always enables enum binding;
					// in AutoMode it needs a SimpleVar with enum entries.
					if (simpleVar != null && simpleVar.EnumEntries != null &&
						mode == ControlMode.AutoMode || mode == ControlMode.EnumBinding)
						textBinding.EnumBinding = true;
					else
						textBinding.EnumBinding = false;

					textBinding.EndInit();
				}
			}
		}

		/// <summary>
		/// If translation is disabled no translations will take place.
		/// </summary>
		[EditorControl, DefaultValue(true),
		EditorFilter(Translation.Translator.EditorFilter),
		Category("Editor - Properties")]
		public bool Translate
		{
			get
			{
				return flags[flagTranslate];
			}
			set
			{
				flags[flagTranslate] = value;
				// All translators follow this flag; null translators are passed as they are to
				// SetEnabled.
				Zallevia.Common.Translation.Translator.SetEnabled(prefixTranslator, value);
				Zallevia.Common.Translation.Translator.SetEnabled(textTranslator, value);
				Zallevia.Common.Translation.Translator.SetEnabled(postfixTranslator, value);
				Zallevia.Common.Translation.Translator.SetEnabled(unitTranslator, value);
                
				if (textBinding != null)
				{
					textBinding.Translate = value;
				}
			}
		}

		/// <summary>
		/// Deactivated control will not show any text.
		/// </summary>
		[Category("Behavior"), DefaultValue(false)]
		public bool Deactivated
		{
			get
			{
				return flags[flagDeactivated];
			}
			set
			{
				flags[flagDeactivated] = value;
				if (textBinding != null)
					textBinding.Enabled = !Deactivated;
				if (value == false)
				{
					// On reactivation every translator is updated again so the text is rebuilt
					// from current translations.
					if (prefixTranslator != null)
						prefixTranslator.Update();
					if (textTranslator != null)
						textTranslator.Update();
					if (postfixTranslator != null)
						postfixTranslator.Update();
					if (unitTranslator != null)
						unitTranslator.Update();
				}
				else
				{
					// Deactivating clears the text at once; SetConcatenatedText does nothing while
					// deactivated.
					Text = string.Empty;
				}
			}
		}

		/// <summary>
		/// Key to use for static translations.
		/// </summary>
		[EditorControl, EditorFilter(Translation.Translator.EditorFilterKey),
		Category("Editor - StaticText"), DefaultValue(null)]
		public string TranslationKey
		{
			get
			{
				return translationKey;
			}
			set
			{
				if (value != null && value.Length == 0)
					value = null;
				
				translationKey = value;
				// A translator exists only while its key is non-null; clearing the key disposes it
				// and drops the cached text.
				if (value != null)
				{
					if (textTranslator == null)
						textTranslator = new Translation.Translator(this, "TranslatedText");
				}
				else
				{
					if (textTranslator != null)
					{
						textTranslator.Dispose();
						textTranslator = null;
						translatedText = null;
					}
				}
                
				// Reapplies keys and the mode-dependent enabled state to all translators.
				UpdateTranslator();
			}
		}

		/// <summary>
		/// Key to use for static translations as the prefix of a text. Used in static text/unit mode.
		/// <seealso cref="Mode"/>
		/// </summary>
		[EditorControl, EditorFilter(Translation.Translator.EditorFilterKey),
		Category("Editor - StaticText"), DefaultValue(null)]
		public string PrefixKey
		{
			get
			{
				return prefixKey;
			}
			set
			{
				if (value != null && value.Length == 0)
					value = null;

				prefixKey = value;
				if (value != null)
				{
					if (prefixTranslator == null)
						prefixTranslator = new Translation.Translator(this, "PrefixText");
				}
				else
				{
					if (prefixTranslator != null)
					{
						prefixTranslator.Dispose();
						prefixTranslator = null;
						prefixText = null;
					}
				}
                
				UpdateTranslator();
			}
		}

		/// <summary>
		/// Key to use for static translations as the postfix of a text. Used in static text/unit mode.
		/// <seealso cref="Mode"/>
		/// </summary>
		[EditorControl, EditorFilter(Translation.Translator.EditorFilterKey),
		Category("Editor - StaticText"), DefaultValue(null)]
		public string PostfixKey
		{
			get
			{
				return postfixKey;
			}
			set
			{
				if (value != null && value.Length == 0)
					value = null;

				postfixKey = value;
				if (value != null)
				{
					if (postfixTranslator == null)
						postfixTranslator = new Translation.Translator(this, "PostfixText");
				}
				else
				{
					if (postfixTranslator != null)
					{
						postfixTranslator.Dispose();
						postfixTranslator = null;
						postfixText = null;
					}
				}
                
				UpdateTranslator();
			}
		}

		/// <summary>
		/// Gets or sets the errorprovider instance used to display
		/// translation and binding errors.
		/// </summary>
		[Category("Editor"), Browsable(false)]
		public ErrorProvider ErrorProvider
		{
			get
			{
				if (errorProvider == null)
					errorProvider = new ErrorProvider(components);
				return errorProvider;
			}
			set
			{
				// Clears this control's error on the previous provider before replacing it.
				if (errorProvider != null)
					errorProvider.SetError(this, "");
				errorProvider = value;
			}
		}

		/// <summary>
		/// Gets or sets the alignment of the errorprovider icon on this control.
		/// </summary>
		[Category("Editor - Properties"), DefaultValue(ErrorIconAlignment.MiddleLeft),
		EditorControl]
		public ErrorIconAlignment ErrorIconAlignment
		{
			get
			{
				return errorIconAlignment;
			}
			set
			{
				errorIconAlignment = value;
			}
		}


		/// <summary>
		/// Gets or sets the number format when used with a variable binding.
		/// </summary>
		[Category("Editor - Properties"), EditorControl, EditorFilter(Data.VariantType.Format)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[RefreshProperties(RefreshProperties.Repaint)]
		public Zallevia.EditorSDK.Data.VariantFormat DisplayFormat
		{
			get
			{
				return displayFormat;
			}
			set
			{
				displayFormat = value;
				UpdateBinding();
			}
		}

		/// <summary>
		/// Gets or sets the unit binding.
		/// </summary>
		[Category("Editor - Properties"), DefaultValue(null), EditorControl,
        EditorFilter(Data.VariantType.Unit)]
		public string UnitType
		{
			get
			{
				return unitTypeName;
			}
			set
			{
				if (value != null && value.Length == 0)
					value = null;

				// The old unit is unlinked first so its UnitChanged handler and translator don't
				// linger.
				UnlinkUnitType();
				unitTypeName = value;
				LinkUnitType();
				UpdateTranslator();
				SetConcatenatedText();
			}
		}

		/// <summary>
		/// Unlinks currently attached unit.
		/// </summary>
		private void UnlinkUnitType()
		{
			if (unitTranslator != null)
			{
				unitTranslator.Dispose();
				unitTranslator = null;
			}
			if (unitType != null)
			{
				unitType.UnitChanged -= this.UnitChanged;
				unitType = null;
			}
		}

		/// <summary>
		/// Links unit with a given unit name. Call this method after the service
		/// provider and the unit name has been set.
		/// </summary>
		private void LinkUnitType()
		{
			// Linking needs both a service provider and a unit name, so it is repeated whenever
			// either one changes.
			if (serviceProvider != null && unitTypeName != null)
			{
                unitTypeTable = (Unit.UnitTypeTable)serviceProvider.GetService(typeof(Unit.UnitTypeTable));
                if (unitTypeTable != null)
				{
					if (unitTypeTable.Contains(unitTypeName))
					{
						unitType = unitTypeTable[unitTypeName];
						unitType.UnitChanged += new EventHandler(UnitChanged);
						unitTranslator = new Zallevia.EditorSDK.Translation.Translator(this, "UnitText");
						unitTranslator.TransTable = transTable;
						unitTranslator.ErrorIconAlignment = errorIconAlignment;
						UpdateUnit();
					}
					else
					{
						// A missing unit is reported through the error icon; no exception is
						// thrown.
						if (errorProvider == null)
							errorProvider = new ErrorProvider(components);
						errorProvider.SetIconAlignment(this, errorIconAlignment);
						errorProvider.SetError(this, "Unable to link unit type '" + unitTypeName + "'!");
					}
				}
				else
				{
					if (errorProvider == null)
						errorProvider = new ErrorProvider(components);
					errorProvider.SetIconAlignment(this, errorIconAlignment);
					errorProvider.SetError(this, "Service Provider has no unit support!");
				}
			}
		}

		/// <summary>
		/// Called when the linked unit has changed.
		/// </summary>
		private void UnitChanged(Object sender, EventArgs e)
		{
			UpdateUnit();
		}

		/// <summary>
		/// Updates all unit relevant settings.
		/// </summary>
		private void UpdateUnit()
		{
			if (unitType != null)
			{
				// For AutoMode and VariableBinding use display format from unit settings
				if ((mode == ControlMode.VariableUnitBinding ||
					mode == ControlMode.AutoMode) &&
					textBinding != null)
				{
					// In AutoMode and VariableUnitBinding the unit's precision overrides the
					// display format of the bound value.
					DisplayFormat.Precision = unitType.DisplayPrecision;
					textBinding.FormatProvider = DisplayFormat;
				}

				unitTranslator.BeginInit();
				unitTranslator.Enabled = Translate;
				unitTranslator.TranslationKey = unitType.UnitItem.Text;
				unitTranslator.EndInit();
				// With translation off, the raw unit text is shown directly, since the translator
				// won't supply it.
				if (!Translate)
					UnitText = unitType.UnitItem.Text;

			}
		}

		private string VariableText
		{
			get { return Text; }
			set
			{
				// Values from the binding are dropped in StaticText and UnitNameBinding modes,
				// where the text comes from translations.
				switch(mode)
				{
					default: return;
					case ControlMode.AutoMode:
					case ControlMode.VariableBinding:
					case ControlMode.VariableUnitBinding:
					case ControlMode.EnumBinding:
						Text = value;
						break;
				}
			}
		}

		/// <summary>
		/// Sets text from translation engine for unit type.
		/// </summary>
		private string UnitText
		{
			get { return Text; }
			set
			{
				translatedUnitText = value;
				SetConcatenatedText();
			}
		}

		/// <summary>
		/// Sets translated text for static controls.
		/// </summary>
		private string TranslatedText
		{
			get { return translatedText; }
			set
			{
				translatedText = value;
				SetConcatenatedText();
			}
		}

		/// <summary>
		/// Sets prefix text from translation engine.
		/// </summary>
		private string PrefixText
		{
			get { return prefixText; }
			set
			{
				prefixText = value;
				SetConcatenatedText();
			}
		}

		/// <summary>
		/// Sets postfix text from translation engine.
		/// </summary>
		private string PostfixText
		{
			get { return postfixText; }
			set
			{
				postfixText = value;
				SetConcatenatedText();
			}
		}

		/// <summary>
		/// Concatenates given text pieces according to css label semantic and
		/// sets it as text property.
		/// </summary>
		private void SetConcatenatedText()
		{
			if (Deactivated)
				return;

			// In AutoMode the text is built here only without a bound variable; a unit wins over
			// prefix+text+postfix. Example: prefix "Max ", text "Speed", postfix ":" gives "Max
			// Speed:".
			switch(mode)
			{
				case ControlMode.AutoMode:
					if (textBinding == null || textBinding.Var == null)
					{
						if (unitType != null)
							Text = translatedUnitText;
						else
							Text = prefixText + translatedText + postfixText;
					}
					break;
				case ControlMode.StaticText:
					Text = prefixText + translatedText + postfixText;
					break;
				case ControlMode.UnitNameBinding:
					Text = translatedUnitText;
					break;
			}
		}

		private void UpdateBinding()
		{
			// May create, replace or release textBinding, depending on textVar and the service
			// provider.
			Data.VarBinding.UpdateBinding(ref textBinding, textVar, this,
				"VariableText", false, serviceProvider, DisplayFormat);
			if (textBinding != null)
			{
				Data.SimpleVar simpleVar = textBinding.Var as Data.SimpleVar;
				
				// Unlike TextVarLink, EnumBinding is never set back to false here.
				if (simpleVar != null && simpleVar.EnumEntries != null &&
					mode == ControlMode.AutoMode || mode == ControlMode.EnumBinding)
					textBinding.EnumBinding = true;
				textBinding.Translate = Translate;
			}
		}


		/// <summary>
		/// Sets a service provider which is needed for querying various services, e.g. for unit
		/// and translation support.
		/// </summary>
		[Browsable(false), DefaultValue(null)]
		public IEditorServiceProvider ServiceProvider
		{
			get
			{
				return serviceProvider;
			}
			set
			{
				if (value != serviceProvider)
				{
					// Order matters: unit unlinked, then the new translation table loaded, then
					// bindings and translators rebuilt before the unit is linked again against the
					// new provider.
					UnlinkUnitType();
					serviceProvider = value;
					transTable = Translation.TranslationTable.GetTranslationTable(serviceProvider);
					UpdateBinding();
					UpdateTranslator();
					LinkUnitType();
					// if there are not texts set, use controls standard text as default key
					// this is a helpful default for editor DLLs
					if (mode == ControlMode.AutoMode && transTable != null && Translate &&
						TranslationKey == null && PrefixKey == null && PostfixKey == null)
					{
						// Only a purely static label with no unit uses its design-time Text as the
						// translation key.
						if ( textBinding == null && unitTranslator == null)
							TranslationKey = this.Text;
					}
				}
			}
		}

		private void UpdateTranslator()
		{
			UpdateTranslator(prefixTranslator, prefixKey);
			UpdateTranslator(textTranslator, translationKey);
			UpdateTranslator(postfixTranslator, postfixKey);

			// Mode decides which translators stay active; in AutoMode a bound variable leaves all
			// of them disabled.
			switch(mode)
			{
				case ControlMode.AutoMode:
					if (textBinding == null || textBinding.Var == null)
					{
						if (unitType != null)
							EnableUnitTranslator();
						else
							EnableTextTranslators();
					}
					break;
				case ControlMode.StaticText:
					EnableTextTranslators();
					break;
				case ControlMode.UnitNameBinding:
					EnableUnitTranslator();
					break;
				default:
					DisableTranslators();
					break;
			}
		}

		private void DisableTranslators()
		{
			if (prefixTranslator != null)
				prefixTranslator.Enabled = false;
			if (textTranslator != null)
				textTranslator.Enabled = false;
			if (postfixTranslator != null)
				postfixTranslator.Enabled = false;
			if (unitTranslator != null)
				unitTranslator.Enabled = false;
		}

		private void EnableTextTranslators()
		{
			if (prefixTranslator != null)
				prefixTranslator.Enabled = Translate;
			if (textTranslator != null)
				textTranslator.Enabled = Translate;
			if (postfixTranslator != null)
				postfixTranslator.Enabled = Translate;
			if (unitTranslator != null)
				unitTranslator.Enabled = false;

		}

		private void EnableUnitTranslator()
		{
			if (prefixTranslator != null)
				prefixTranslator.Enabled = false;
			if (textTranslator != null)
				textTranslator.Enabled = false;
			if (postfixTranslator != null)
				postfixTranslator.Enabled = false;
			if (unitTranslator != null)
				unitTranslator.Enabled = Translate;
		}

		private void UpdateTranslator(Translation.Translator translator, string key)
		{
			if (translator != null)
			{
				translator.BeginInit();
				// Disabled here; the caller's Enable* methods re-enable the translators that the
				// mode needs.
				translator.Enabled = false;
				translator.TranslationKey = key;
				translator.ErrorProvider = errorProvider;
				translator.TransTable = transTable;
				translator.EndInit();
			}
		}
	}
}
