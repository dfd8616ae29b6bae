#region Using directives

using System;
using System.Globalization;
using System.ComponentModel;
using System.Text;
using System.Collections.Specialized;
using Zallevia.EditorSDK.Forms;

#endregion

namespace Zallevia.EditorSDK.Data
{
	/// <summary>
	/// Format provider for variants: number base, precision, culture and special formats.
	/// </summary>
	[TypeConverter(typeof(VariantFormatConverter))]
    [EditorControl]
    [EditorFilterProperty("Filter")]
	public class VariantFormat :
		IFormatProvider, ICustomFormatter, ICloneable
	{
		#region Properties

		/// <summary>
		/// Default number format provider. Uses current culture decimal format.
		/// </summary>
		public static VariantFormat DefaultFormat
		{
			// The shared formats are created lazily with no locking, so two threads can each build
			// one; they are marked read-only so callers cannot change the shared instance.
			get
			{
				if (defaultFormat == null)
					defaultFormat = new VariantFormat(true);
				return defaultFormat;
			}
		}

		/// <summary>
		/// Binary number format provider. Uses binary format.
		/// </summary>
		public static VariantFormat BinFormat
		{
			get
			{
				if(binFormat == null)
					binFormat = new VariantFormat("CB", true);
				return binFormat;
			}
		}

		/// <summary>
		/// Octal number format provider. Uses octal format.
		/// </summary>
		public static VariantFormat OctFormat
		{
			get
			{
				if(octFormat == null)
					octFormat = new VariantFormat("CO", true);
				return octFormat;
			}
		}

		/// <summary>
		/// Decimal number format provider. Uses decimal format.
		/// </summary>
		public static VariantFormat DecFormat
		{
			get
			{
				if(decFormat == null)
					decFormat = new VariantFormat("CD", true);
				return decFormat;
			}
		}

		/// <summary>
		/// Hex number format provider. Uses hex format.
		/// </summary>
		public static VariantFormat HexFormat
		{
			get
			{
				if(hexFormat == null)
					hexFormat = new VariantFormat("CX", true);
				return hexFormat;
			}
		}

        /// <summary>
        /// Specifies the formatting of the language-independent culture that is obtained from
        /// CultureInfo.InvariantCulture. This field is read-only.
        /// </summary>
		public static VariantFormat InvariantFormat
		{
			get
			{
				if (invariantFormat == null)
				{
					// The culture is set before ReadOnly, because the Culture setter throws once
					// the instance is read-only.
					invariantFormat = new VariantFormat();
					invariantFormat.Culture = CultureType.Invariant;
					invariantFormat.ReadOnly = true;
				}
				return invariantFormat;
			}
		}

        /// <summary>
        /// Specifies the formatting for IP addresses. This field is read-only.
        /// </summary>
        public static VariantFormat IpFormat
        {
            get
            {
                if (ipFormat == null)
                {
                    // Like the invariant format, it is configured first and only then made
                    // read-only.
                    ipFormat = VariantFormat.Parse("IP");
                    ipFormat.ReadOnly = true;
                }
                return ipFormat;
            }
        }

        #endregion

        #region Fields

        private static VariantFormat defaultFormat;
		private static VariantFormat binFormat;
		private static VariantFormat decFormat;
		private static VariantFormat octFormat;
		private static VariantFormat hexFormat;
		private static VariantFormat invariantFormat;
        private static VariantFormat ipFormat;

		/// <summary>
		/// -1 means there is no fixed precision, and BuildFormatString then leaves the digits out.
		/// </summary>
		private int precision = -1;
		private NumberBase numBase = NumberBase.Dec;
		private CultureType culture;
        private string formatString;
        private SpecialFormats specialFormat = SpecialFormats.None;
        private string dateTimeFormat = null;
		private CultureInfo cultureInfo = CultureInfo.CurrentCulture;
		/// <summary>
		/// Bit flags: use-default-provider, read-only, a FormatString parse in progress, lower-case
		/// hex, and leading zeros.
		/// </summary>
		private BitVector32 flags = new BitVector32();

		private const int flagUseDefaultProvider = 0x01;
		private const int flagReadOnly = 0x02;
		private const int flagSetFormatString = 0x04;
		private const int flagLowerCase = 0x08;
        private const int flagLeadingZeros = 0x10;

		#endregion

        /// <summary>
        /// Creates a new VariantFormat.
        /// </summary>
        public VariantFormat()
        {
            // Builds the canonical string right away, so a default instance reads back as "CD".
            UpdateFormatString();
        }
        public VariantFormat(bool readOnly) : this()
        {
            ReadOnly = readOnly;
        }
        /// <summary>
		/// Creates a new VariantFormat.
		/// </summary>
		/// <param name="format"> format string, used to create this format object</param>
		public VariantFormat(string format)
		{
            // This constructor does not chain to this(), so the string is built only by the
            // FormatString parse.
            FormatString = format;
		}
		public VariantFormat(string format, bool readOnly) : this(format)
		{
			ReadOnly = readOnly;
		}
        public VariantFormat(int precision) : this("F" + precision.ToString(CultureInfo.InvariantCulture))
        {}

		/// <summary>
		/// Creates a new VariantFormat.
		/// </summary>
		/// <param name="precision">The precision of floating point values.</param>
		/// <param name="cultureInfo">CultureInfo object.</param>
		public VariantFormat(int precision, CultureInfo cultureInfo)
		{
			this.cultureInfo = cultureInfo;
			this.precision = precision;
            UpdateFormatString();
		}

        #region IFormatProvider

        /// <summary>
        /// GetFormat
        /// </summary>
        /// <param name="formatType"></param>
        /// <returns></returns>
        public object GetFormat(Type formatType)
        {
            // Also hands itself out as VariantFormat, which lets VariantFloat.GetInputValidator
            // read Precision from a plain IFormatProvider.
            if (formatType == typeof(ICustomFormatter) || formatType==typeof(VariantFormat))
                return this;
            else if (formatType == typeof(NumberFormatInfo))
                return cultureInfo.NumberFormat;
            else if (formatType == typeof(DateTimeFormatInfo))
                return cultureInfo.DateTimeFormat;
            else
                return null;
        }

        /// <summary>
        /// Formats the argument. Supports variants and conversion into all integral base types.
        /// </summary>
        /// <param name="format">format</param>
        /// <param name="arg">arg</param>
        /// <param name="formatProvider">provider</param>
        /// <returns>Formatted string.</returns>
        /// <summary>
        /// Formats the argument with this format (or the format given); other values as the current culture writes them.
        /// </summary>
        public string Format(string format, Object arg)
        {
            return Format(format, arg, System.Globalization.CultureInfo.CurrentCulture);
        }

        public string Format(string format, Object arg, IFormatProvider formatProvider)
        {
            if (arg == null)
                throw new ArgumentNullException("arg");

            VariantFormat f;
            // A non-null format string in a composite format item overrides this instance for that
            // one call.
            if (format != null)
                f = VariantFormat.Parse(format);
            else
                f = this;

            Variant v = arg as Variant;
            if (v != null)
                return v.ToString(f);
            else if (Variant.Factory.CanCreate(arg))
                return Variant.Factory.Create(arg).ToString(f);
            else if (arg is IFormattable)
            {
                IFormattable formattable = (IFormattable)arg;
                if(f.UseDefaultProvider)
                    return formattable.ToString(f.formatString, f);
                else
                    return formattable.ToString(null, f);
            }
            else
                return Convert.ToString(arg, formatProvider);
        }
        internal static string FormatIPAddress(uint value, VariantFormat varFormat)
        {
            StringBuilder builder = new StringBuilder(20);
            uint[] adrBytes = new uint[4];
            for (int listPtr = 3; listPtr >= 0; listPtr--)
            {
                adrBytes[listPtr] = value & 0xFF;
                value = value >> 8;
            }
            for (int j = 0; j < 4; j++)
            {
                builder.Append(adrBytes[j].ToString(varFormat.cultureInfo.NumberFormat));
                if (j < 3)
                    builder.Append('.');
            }
            return builder.ToString();
        }
        #endregion

        /// <summary>
        /// Sets the precision of floating point values.
        /// </summary>
        [Category("Format")]
        [EditorControl]
        [EditorFilter(4)]
        [RefreshProperties(RefreshProperties.All)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DefaultValue(-1)]
        public int Precision
        {
            get
            {
                return precision;
            }
            set
            {
                // Every setter checks ReadOnly first, so shared instances cannot be changed
                // through the property grid.
                if (ReadOnly)
                    throw new VarException("VariantFormat.Precision is marked as 'ReadOnly'");

                precision = value;
                UpdateFormatString();
            }
        }

        /// <summary>
        /// Gets or sets the number base.
        /// </summary>
        [Category("Format")]
        [EditorControl]
        [EditorFilter(0x01)]
        [RefreshProperties(RefreshProperties.All)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DefaultValue(NumberBase.Dec)]
        public NumberBase NumBase
        {
            get
            {
                return numBase;
            }
            set
            {
                if (ReadOnly)
                    throw new VarException("VariantFormat.NumBase is marked as 'ReadOnly'");

                numBase = value;
                UpdateFormatString();
            }
        }

        /// <summary>
        /// Culture type, determining the number and date & time display format.
        /// </summary>
        [Category("Format")]
        [EditorControl]
        [EditorFilter(2)]
        [RefreshProperties(RefreshProperties.All)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DefaultValue(CultureType.Current)]
        public CultureType Culture
        {
            get
            {
                return this.culture;
            }
            set
            {
                if (ReadOnly)
                    throw new VarException("VariantFormat.Culture is marked as 'ReadOnly'");

                culture = value;
                // Only Current and Invariant exist, so cultureInfo always follows the enum.
                switch (culture)
                {
                    case CultureType.Current:
                        cultureInfo = CultureInfo.CurrentCulture;
                        break;
                    case CultureType.Invariant:
                        cultureInfo = CultureInfo.InvariantCulture;
                        break;
                }
                UpdateFormatString();
            }
        }

        [Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool UseDefaultProvider
		{
			get {return flags[flagUseDefaultProvider];}
		}

        /// <summary>
        /// Gets a filter flags for the VariantFormat editor.
        /// </summary>
        [Browsable(false)]
        public PropertyFilter Filter
        {
            get 
            { 
                // Decides which properties the editor shows: IP, Unsigned and DateTime hide the
                // number-base options, and only hex shows LowerCase.
                if(UseDefaultProvider)
                    return PropertyFilter.HideAll;
                else if (IPAddress)
                    return PropertyFilter.ShowCulture | PropertyFilter.ShowIPAddress;
                else if (Unsigned)
                    return PropertyFilter.ShowCulture | PropertyFilter.ShowPrecision | 
                        PropertyFilter.ShowUnsigned | PropertyFilter.ShowLeadingZeros;
                else if (DateTime)
                    return PropertyFilter.ShowCulture | PropertyFilter.ShowDateTime | PropertyFilter.ShowDateTimeFormat;
                else if (NumBase == NumberBase.Hex)
                    return PropertyFilter.ShowAll;
                else
                    return PropertyFilter.ShowAllButLowerCase;
            }
        }

		/// <summary>
		/// Gets or sets the format string. The following custom format strings are supported:
		/// I[temp]CustomString
		/// 
		/// options in [temp] are:
		/// I: Invariant culture format
		/// C: Current culture format
		/// 
		/// [temp] may also contain any of the following:
		/// B: binary format
		/// o: octal format
		/// O: octal format
		/// D: decimal format
		/// x: hex format (lower characters)
		/// X: hex format
		/// F: float format
		/// f: float format
		/// u: unsigned base 10
		/// IP: ip address format
		/// T: DateTime format
		/// 
		/// Note that not all characters form sets of options supported by this format provider.
		/// Check the documentation for compatibility.
		/// </summary>
		[Category("Format")]
        [RefreshProperties(RefreshProperties.All)]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[DefaultValue("CD")]
		public string FormatString
		{
			get { return formatString; }
			set
			{
				if (ReadOnly)
					throw new VarException("VariantFormat.FormatString is marked as 'ReadOnly'");

				// While the parse runs, the property setters it calls skip UpdateFormatString, so
				// they do not rebuild formatString halfway through.
				SetFormatString = true;
				LeadingZeros   = false;
				LowerCase      = false;
			
				if (value == null)
					value = "";

				string format = value;
				int len = format.Length;
				bool useDefault = false;

                specialFormat = SpecialFormats.None;

                if (len > 1 && String.Compare(format.Substring(0, 2), "IP", true) == 0)
                {
                    IPAddress = true;
                }
                else
                {
                    if (len > 0)
                    {
                        switch (format.Substring(0, 1))
                        {
                            case "I":
                            case "i":
                                Culture = CultureType.Invariant;
                                break;
                            case "C":
                            case "c":
                                Culture = CultureType.Current;
                                break;
                            default:
                                useDefault = true;
                                break;
                        }
                    }

                    if (len > 1 && !useDefault)
                    {
                        switch (format.Substring(1, 1))
                        {
                            case "B":
                            case "b":
                                NumBase = NumberBase.Bin;
                                break;
                            case "O":
                            case "o":
                                NumBase = NumberBase.Oct;
                                break;
                            case "D":
                            case "d":
                                NumBase = NumberBase.Dec;
                                break;
                            case "x":
                                LowerCase = true;
                                NumBase = NumberBase.Hex;
                                LowerCase = true;
                                break;
                            case "X":
                                NumBase = NumberBase.Hex;
                                break;
                            case "F":
                            case "f":
                                NumBase = NumberBase.Float;
                                break;
                            case "U":
                            case "u":
                                Unsigned = true;
                                break;
                            case "T":
                            case "t":
                                DateTime = true;
                                break;
                            // An unknown second letter also switches to default-provider mode, but
                            // a culture set from the first letter is kept.
                            default:
                                useDefault = true;
                                break;
                        }
                    }

                    if (len > 2 && !useDefault)
                    {
                        // For T the rest is a date/time pattern; for every other letter it must be
                        // an integer. Example: "CX08" sets LeadingZeros and precision 8, while
                        // non-digits make Convert.ToInt32 throw.
                        if (DateTime)
                        {
                            DateTimeFormat = format.Substring(2, len - 2);
                        }
                        else
                        {
                            string tmp = format.Substring(2, len - 2);
                            LeadingZeros = tmp.StartsWith("0");
                            Precision = Convert.ToInt32(tmp, CultureInfo.InvariantCulture);
                        }
                    }
                }

				// The in-progress flag has to be cleared before UpdateFormatString, or that call
				// would return early and formatString would stay stale.
				SetFormatString = false;
				if (useDefault)
				{
					// This flag is set only here, and every later property change through
					// UpdateFormatString clears it again.
					flags[flagUseDefaultProvider] = true;
					formatString = format;
				}
				else
				{
					UpdateFormatString();
				}
			}
		}

        private void UpdateFormatString()
        {
            // Skipped while FormatString is parsing, so the string is rebuilt only once at the
            // end.
            if (SetFormatString)
                return;

            flags[flagUseDefaultProvider] = false;
            formatString = BuildFormatString();
        }

        private string BuildFormatString()
        {
            StringBuilder builder = new StringBuilder();
                
            if (IPAddress)
            {
                builder.Append("IP");
            }
            else
            {
                // check culture type
                if (Culture == CultureType.Current)
                {
                    builder.Append('C');
                }
                else
                {
                    builder.Append('I');
                }

                // check base
                if (Unsigned)
                {
                    builder.Append('U');
                }
                else if (DateTime)
                {
                    builder.Append('T');
                    // dateTimeFormat may be null; StringBuilder appends nothing in that case and
                    // the result is just "CT".
                    builder.Append(dateTimeFormat);
                }
                else
                {
                    switch (NumBase)
                    {
                        case NumberBase.Bin:
                            builder.Append('B');
                            break;
                        case NumberBase.Oct:
                            builder.Append('O');
                            break;
                        case NumberBase.Dec:
                            builder.Append('D');
                            break;
                        case NumberBase.Hex:
                            if (LowerCase)
                                builder.Append('x');
                            else
                                builder.Append('X');
                            break;
                        case NumberBase.Float:
                            builder.Append('F');
                            break;
                    }
                }
                if (LeadingZeros)
                    builder.Append('0');

                // check precision
                if ((!(Precision == -1 || LeadingZeros)) || (Precision > 0 && LeadingZeros))
                    builder.Append(precision.ToString(CultureInfo.CurrentCulture));
            }
            return builder.ToString();
        }

        /// <summary>
        /// Gets the CultureInfo for formatting values.
        /// </summary>
        [Browsable(false)]
		public CultureInfo CultureInfo
		{
			get {return cultureInfo;}
		}

        public bool ReadOnly
		{
			get {return flags[flagReadOnly];}
			// The setter itself is never checked, so any caller can turn read-only off again.
			set {flags[flagReadOnly] = value;}
		}

		public void SetWritable()
		{
			flags[flagReadOnly] = false;
		}

		public void SetReadOnly()
		{
			flags[flagReadOnly] = true;
		}

		private bool SetFormatString
		{
			get { return flags[flagSetFormatString]; }
			set { flags[flagSetFormatString] = value; }
		}

        /// <summary>
        /// Gets or sets whether the value is used to display IP Addresses
        /// </summary>
        [DefaultValue(false)]
        [EditorControl]
        [EditorFilter(8)]
        [RefreshProperties(RefreshProperties.All)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool IPAddress
        {
            get
            {
                return this.specialFormat == SpecialFormats.IP;
            }
            set
            {
                if (ReadOnly)
                    throw new VarException("VariantFormat is marked as 'ReadOnly'");

                if (value)
                {
                    specialFormat = VariantFormat.SpecialFormats.IP;
                    numBase = VariantFormat.NumberBase.Dec;
                    flags[flagLowerCase] = false;
                    flags[flagLeadingZeros] = false;
                    // The private fields are written directly, so the read-only checks and the
                    // extra rebuilds of the other setters are skipped.
                    precision = -1;
                }
                else if (specialFormat == VariantFormat.SpecialFormats.IP && !value)
                {
                    specialFormat = VariantFormat.SpecialFormats.None;
                }
                UpdateFormatString();
            }
        }

        /// <summary>
        /// Gets or sets whether hexadecimal base is in lower case characters. This property has no effect on other number bases.
        /// </summary>
        [DefaultValue(false)]
        [EditorControl]
        [EditorFilter(0x100)]
        [RefreshProperties(RefreshProperties.All)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool LowerCase
        {
            get
            {
                return flags[flagLowerCase];
            }
            set
            {
                if (ReadOnly)
                    throw new VarException("VariantFormat is marked as 'ReadOnly'");

                flags[flagLowerCase] = value;
                UpdateFormatString();
            }
        }

        /// <summary>
        /// Gets or sets whether numeric types are shown with leading zeros. Default is false.
        /// </summary>
        [DefaultValue(false)]
        [EditorControl]
        [EditorFilter(0x80)]
        [RefreshProperties(RefreshProperties.All)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool LeadingZeros
        {
            get
            {
                return flags[flagLeadingZeros];
            }
            set
            {
                if (ReadOnly)
                    throw new VarException("VariantFormat is marked as 'ReadOnly'");

                flags[flagLeadingZeros] = value;
                UpdateFormatString();
            }
        }

        /// <summary>
        /// Gets or sets whether the value is unsigned
        /// </summary>
        [DefaultValue(false)]
        [EditorControl]
        [EditorFilter(0x10)]
        [RefreshProperties(RefreshProperties.All)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool Unsigned
        {
            get
            {
                return specialFormat == SpecialFormats.Unsigned;
            }
            set
            {
                if (ReadOnly)
                    throw new VarException("VariantFormat is marked as 'ReadOnly'");

                if (value)
                {
                    specialFormat = VariantFormat.SpecialFormats.Unsigned;
                    // Unsigned forces base 10 but keeps precision and leading zeros, which match
                    // the options the Filter shows for it.
                    numBase = VariantFormat.NumberBase.Dec;
                }
                else if (specialFormat == VariantFormat.SpecialFormats.Unsigned && !value)
                {
                    specialFormat = VariantFormat.SpecialFormats.None;
                }
                UpdateFormatString();
            }
        }

        /// <summary>
        /// Gets or sets whether the value is a DateTime value.
        /// </summary>
        [DefaultValue(false)]
        [EditorControl]
        [EditorFilter(0x20)]
        [RefreshProperties(RefreshProperties.All)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool DateTime
        {
            get
            {
                return specialFormat == VariantFormat.SpecialFormats.DateTime;
            }
            set
            {
                if (ReadOnly)
                    throw new VarException("VariantFormat is marked as 'ReadOnly'");

                if (value)
                {
                    specialFormat = VariantFormat.SpecialFormats.DateTime;
                    flags[flagLowerCase] = false;
                    flags[flagLeadingZeros] = false;
                    numBase = VariantFormat.NumberBase.Dec;
                    precision = -1;
                }
                else if (specialFormat == VariantFormat.SpecialFormats.DateTime && !value)
                {
                    specialFormat = VariantFormat.SpecialFormats.None;
                }
                UpdateFormatString();
            }
        }

        /// <summary>
        /// Gets or sets the DateTime string format.
        /// </summary>
        [DefaultValue((string)null)]
        [EditorControl]
        [EditorFilter(0x40)]
        [RefreshProperties(RefreshProperties.All)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string DateTimeFormat
        {
            get
            {
                return dateTimeFormat;
            }
            set
            {
                if (ReadOnly)
                    throw new VarException("VariantFormat is marked as 'ReadOnly'");

                if (value != null)
                {
                    if (value.Length == 0)
                        value = null;
                }

                // An empty pattern is stored as null. The format string is rebuilt right away,
                // unless a FormatString parse is in progress.
                dateTimeFormat = value;
                UpdateFormatString();
            }
        }

        #region Nested enum SpecialFormats

        private enum SpecialFormats
        {
            None,
            IP,
            Unsigned,
            DateTime
        }

        #endregion

        /// <summary>
        /// Gets a string representation of this object.
        /// </summary>
        /// <returns>String representation.</returns>
        public override string ToString()
		{
			return FormatString;
		}

		/// <summary>
		/// Creates a new VariantFormat with the provided format string.
		/// </summary>
		/// <param name="format">New format string.</param>
		/// <returns>New VariantFormat object with <paramref name="format"/>.</returns>
		public static VariantFormat Parse(String format)
		{
            VariantFormat f = new VariantFormat();
			f.FormatString = format;
			return f;
		}

		#region ICloneable Members

		/// <summary>
		/// Performs a memberwise clone.
		/// </summary>
		/// <returns>New instance.</returns>
		public object Clone()
		{
			// A shallow copy whose read-only flag is copied too, so clones of the shared formats
			// stay read-only until SetWritable is called.
			return base.MemberwiseClone();
		}

		#endregion

        #region Nested enum NumberBase

        /// <summary>
        /// Enum NumberBase
        /// </summary>
        public enum NumberBase
        {
            /// <summary>Base 10</summary>
            Dec = 10,
            /// <summary>Base 16</summary>
            Hex = 16,
            /// <summary>Base 2</summary>
            Bin = 2,
            /// <summary>Base 8</summary>
            Oct = 8,
            /// <summary>Floating point number</summary>
            Float = 0
        };

        #endregion

        #region Nested enum CultureType

        /// <summary>
        /// Enum CultureType
        /// </summary>
        public enum CultureType
        {
			/// <summary>Current culture</summary>
            Current,
			/// <summary>Invariant culture</summary>
            Invariant
        };

        #endregion

        /// <summary>
        /// Property filter flags.
        /// </summary>
        [Flags]
        public enum PropertyFilter
        {
            /// <summary>HideAll</summary>
            HideAll = 0,
            /// <summary>Enables NumBase</summary>
            ShowNumBase = 0x01,
            /// <summary>Enables Culture</summary>
            ShowCulture = 0x02,
            /// <summary>Enables Precision</summary>
            ShowPrecision = 0x04,
            /// <summary>Enables IPAddress</summary>
            ShowIPAddress = 0x08,
            /// <summary>Enables Unsigned</summary>
            ShowUnsigned = 0x10,
            /// <summary>Enables DateTime</summary>
            ShowDateTime = 0x20,
            /// <summary>Enables DateTimeFormat</summary>
            ShowDateTimeFormat = 0x40,
            /// <summary>Enables LeadingZeros</summary>
            ShowLeadingZeros = 0x80,
            /// <summary>Enables LowerCase</summary>
            ShowLowerCase = 0x100,
            /// <summary>ShowAll</summary>
            ShowAll = 447,
            /// <summary>ShowAll but ShowLowerCase</summary>
            ShowAllButLowerCase = 191
        };
    }
}
