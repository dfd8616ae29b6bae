using System;
using System.Collections;
using System.Globalization;
using System.Text;

namespace Zallevia.Common.Parameter
{
	/// <summary>
	/// One entry of a parameter enumeration: a text and its value (for a flag enumeration the value is the bit offset).
	/// </summary>
	public class ParaEnumEntry
	{
		private string text;
		private int value;

		public ParaEnumEntry(string text, int value)
		{
			this.text = text;
			this.value = value;
		}

		public string Text
		{
			get { return text; }
			set { text = value; }
		}

		public int Value
		{
			get { return value; }
			set { this.value = value; }
		}

		public override string ToString()
		{
			return text;
		}
	}

	/// <summary>
	/// Enumeration of an int/bool parameter. With Flags set each entry names one bit (its value is the
	/// bit offset) and a value is shown as the texts of its set bits; otherwise each entry names one value.
	/// </summary>
	public class ParaEnum : IEnumerable, ICloneable
	{
		private const string FlagSeparator = ", ";

		private readonly ArrayList entries = new ArrayList();
		private bool flags;

		/// <summary>An empty enumeration of values (no flags).</summary>
		public ParaEnum()
			: this(false)
		{
		}

		public ParaEnum(bool flags)
		{
			this.flags = flags;
		}

		public ParaEnum(ctEnum def)
			: this(def == null || def.Flags)
		{
			if (def != null && def.Item != null)
			{
				foreach (ctEnumEntry item in def.Item)
					Add(item.Text, ParseValue(item.Value));
			}
		}

		private static int ParseValue(string value)
		{
			value = value.Trim();
			if (value.StartsWith("0x", StringComparison.OrdinalIgnoreCase))
				return Convert.ToInt32(value.Substring(2), 16);
			return Convert.ToInt32(value, CultureInfo.InvariantCulture);
		}

		public bool Flags
		{
			get { return flags; }
			set { flags = value; }
		}

		public int Count
		{
			get { return entries.Count; }
		}

		/// <summary>The texts of the entries, in order.</summary>
		public string[] Texts
		{
			get
			{
				string[] texts = new string[entries.Count];
				for (int i = 0; i < entries.Count; i++) texts[i] = ((ParaEnumEntry)entries[i]).Text;
				return texts;
			}
		}

		/// <summary>Entry at a position (0 .. Count-1).</summary>
		public ParaEnumEntry this[int index]
		{
			get { return (ParaEnumEntry)entries[index]; }
		}

		public void Add(string text, int value)
		{
			Add(new ParaEnumEntry(text, value));
		}

		public void Add(ParaEnumEntry entry)
		{
			if (entry == null) throw new ArgumentNullException("entry");
			if (GetEnumEntry(entry.Value) != null)
				throw new ParaException("ParaEnum.Add(): value " + entry.Value + " is already in the enumeration!");
			entries.Add(entry);
		}

		public void Remove(ParaEnumEntry entry)
		{
			entries.Remove(entry);
		}

		/// <summary>Removes the entry of the value (if there is one).</summary>
		public void Remove(int value)
		{
			ParaEnumEntry entry = GetEnumEntry(value);
			if (entry != null) entries.Remove(entry);
		}

		public void Remove(string text)
		{
			ParaEnumEntry entry = GetEnumEntry(text);
			if (entry != null) entries.Remove(entry);
		}

		public void Clear()
		{
			entries.Clear();
		}

		public ParaEnumEntry GetEnumEntry(int value)
		{
			foreach (ParaEnumEntry entry in entries)
				if (entry.Value == value) return entry;
			return null;
		}

		public ParaEnumEntry GetEnumEntry(string text)
		{
			foreach (ParaEnumEntry entry in entries)
				if (entry.Text == text) return entry;
			return null;
		}

		public bool Contains(int value)
		{
			if (!flags) return GetEnumEntry(value) != null;
			// every set bit must be named
			return GetText(value) != null || value == 0;
		}

		public bool Contains(string text)
		{
			if (text == null) return false;
			if (GetEnumEntry(text) != null) return true;
			if (!flags) return false;
			foreach (string part in text.Split(new string[] { FlagSeparator }, StringSplitOptions.RemoveEmptyEntries))
				if (GetEnumEntry(part) == null) return false;
			return text.Length > 0;
		}

		/// <summary>
		/// Text of a value: the entry text, or for flags the texts of all set bits; null if no text fits.
		/// </summary>
		public string GetText(int value)
		{
			string[] errors;
			return GetTranslatedText(value, null, out errors);
		}

		/// <summary>Like GetText, with each text translated by the table (untranslated texts are kept).</summary>
		public string GetTranslatedText(int value, Zallevia.Common.Translation.TranslationTable table)
		{
			string[] untranslated;
			return GetTranslatedText(value, table, out untranslated);
		}

		/// <summary>
		/// Like GetText, with each text translated by the table; texts the table doesn't know are kept
		/// and returned in untranslated (null if all were translated).
		/// </summary>
		public string GetTranslatedText(int value, Zallevia.Common.Translation.TranslationTable table, out string[] untranslated)
		{
			ArrayList missing = null;
			string result = null;
			if (!flags)
			{
				ParaEnumEntry entry = GetEnumEntry(value);
				if (entry != null) result = Translate(entry.Text, table, ref missing);
			}
			else
			{
				StringBuilder sb = new StringBuilder();
				int rest = value;
				foreach (ParaEnumEntry entry in entries)
				{
					if (entry.Value < 0 || entry.Value > 31) continue;
					int bit = 1 << entry.Value;
					if ((value & bit) == 0) continue;
					rest &= ~bit;
					if (sb.Length > 0) sb.Append(FlagSeparator);
					sb.Append(Translate(entry.Text, table, ref missing));
				}
				if (sb.Length > 0 && rest == 0) result = sb.ToString();
			}
			untranslated = missing == null ? null : (string[])missing.ToArray(typeof(string));
			return result;
		}

		private static string Translate(string text, Zallevia.Common.Translation.TranslationTable table, ref ArrayList missing)
		{
			if (table == null || text == null) return text;
			if (table.Contains(text)) return table.Translate(text);
			if (missing == null) missing = new ArrayList();
			missing.Add(text);
			return text;
		}

		/// <summary>
		/// Value of a text: the entry value, or for flags the bits of all texts; throws if a text is unknown.
		/// </summary>
		public int GetValue(string text)
		{
			ParaEnumEntry entry = GetEnumEntry(text);
			if (!flags)
			{
				if (entry == null) throw new ParaException("ParaEnum.GetValue(): '" + text + "' is no entry of the enumeration!");
				return entry.Value;
			}
			int value = 0;
			foreach (string part in text.Split(new string[] { FlagSeparator }, StringSplitOptions.RemoveEmptyEntries))
			{
				entry = GetEnumEntry(part);
				if (entry == null) throw new ParaException("ParaEnum.GetValue(): '" + part + "' is no entry of the enumeration!");
				value |= 1 << entry.Value;
			}
			return value;
		}

		public IEnumerator GetEnumerator()
		{
			return entries.GetEnumerator();
		}

		public object Clone()
		{
			ParaEnum copy = new ParaEnum(flags);
			foreach (ParaEnumEntry entry in entries)
				copy.entries.Add(new ParaEnumEntry(entry.Text, entry.Value));
			return copy;
		}
	}

	/// <summary>
	/// A validator of a simple parameter: a boolean expression, an enable expression and the message shown when it fails.
	/// </summary>
	public class ParaValidator
	{
		private string expression;
		private string enable;
		private string message;

		public ParaValidator(ctValidator def)
		{
			if (def == null) throw new ArgumentNullException("def");
			expression = def.Expression;
			enable = def.Enable;
			message = def.Message;
		}

		public string Expression { get { return expression; } }
		public string Enable { get { return enable; } }
		public string Message { get { return message; } }
	}
}
