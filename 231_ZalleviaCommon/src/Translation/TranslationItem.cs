using System;
using System.Collections;
using System.Text;

namespace Zallevia.Common.Translation
{
	/// <summary>
	/// A parameter of a translated message: placeholder {Index} of the message is filled from the value
	/// that Reference names (formatted with Format, translated itself when Translate is set).
	/// </summary>
	public class TransParameter
	{
		private readonly int index;
		private readonly string reference;
		private readonly string format;
		private readonly bool translate;

		public TransParameter(int index, string reference, string format, bool translate)
		{
			this.index = index;
			this.reference = reference;
			this.format = format;
			this.translate = translate;
		}

		public TransParameter(ctParameter parameter)
			: this(parameter.Index, parameter.Ref, parameter.Format, parameter.TranslateSpecified && parameter.Translate)
		{
		}

		public int Index { get { return index; } }
		public string Reference { get { return reference; } }
		public string Format { get { return format; } }
		public bool Translate { get { return translate; } }
	}

	/// <summary>
	/// One translatable text: its messages (one per language of the table, in the table's language order),
	/// its key and its parameters. TranslatedMsg gives the message of the table's current language.
	/// </summary>
	public class TranslationItem : ICloneable, IDisposable
	{
		private string[] messages;
		private string id;
		private TransParameter[] parameters;
		private TranslationTable transTable;
		private bool cloned;
		private bool disposed;

		public event EventHandler TextChanged;

		#region constructors

		public TranslationItem(string[] messages)
			: this(messages, (string)null, (TransParameter[])null)
		{
		}

		public TranslationItem(string[] messages, ctTranslationItem item)
			: this(messages, item, false)
		{
		}

		public TranslationItem(string[] messages, ctTranslationItem item, bool esc)
			: this(esc ? Unescape(messages) : messages, item != null ? item.ID : null, GetParameters(item))
		{
		}

		public TranslationItem(string[] messages, string id, TransParameter[] parameters)
		{
			if (messages == null) throw new ArgumentNullException("messages");
			this.messages = messages;
			this.id = id;
			this.parameters = parameters != null && parameters.Length > 0 ? parameters : null;
		}

		public TranslationItem(string[] messages, string id, string[] parameters)
			: this(messages, id, ToParameters(parameters))
		{
		}

		public TranslationItem(string[] messages, string id)
			: this(messages, id, (TransParameter[])null)
		{
		}

		public TranslationItem(string[] messages, string[] parameters)
			: this(messages, null, ToParameters(parameters))
		{
		}

		#endregion

		private static TransParameter[] GetParameters(ctTranslationItem item)
		{
			if (item == null || item.Parameter == null || item.Parameter.Length == 0) return null;
			TransParameter[] result = new TransParameter[item.Parameter.Length];
			foreach (ctParameter p in item.Parameter)
			{
				if (p.Index < 0 || p.Index >= result.Length || result[p.Index] != null)
					throw new ArgumentException("Translation item '" + item.ID + "': parameter index " + p.Index + " is out of range or given twice");
				result[p.Index] = new TransParameter(p);
			}
			return result;
		}

		private static TransParameter[] ToParameters(string[] references)
		{
			if (references == null) return null;
			TransParameter[] result = new TransParameter[references.Length];
			for (int i = 0; i < references.Length; i++)
				result[i] = new TransParameter(i, references[i], null, false);
			return result;
		}

		/// <summary>Replaces the escape sequences \n \r \t \\ of each message.</summary>
		public static string[] Unescape(string[] messages)
		{
			if (messages == null) return null;
			string[] result = new string[messages.Length];
			for (int i = 0; i < messages.Length; i++)
				result[i] = Unescape(messages[i]);
			return result;
		}

		public static string Unescape(string message)
		{
			if (message == null || message.IndexOf('\\') < 0) return message;
			StringBuilder sb = new StringBuilder(message.Length);
			for (int i = 0; i < message.Length; i++)
			{
				char c = message[i];
				if (c == '\\' && i + 1 < message.Length)
				{
					char n = message[++i];
					switch (n)
					{
						case 'n': sb.Append('\n'); break;
						case 'r': sb.Append('\r'); break;
						case 't': sb.Append('\t'); break;
						case '\\': sb.Append('\\'); break;
						default: sb.Append(c).Append(n); break;
					}
				}
				else
					sb.Append(c);
			}
			return sb.ToString();
		}

		public string ID
		{
			get { return id; }
		}

		public bool Cloned
		{
			get { return cloned; }
		}

		public bool HasParameters
		{
			get { return parameters != null; }
		}

		public TransParameter[] GetParameters()
		{
			return parameters;
		}

		public string[] GetMessages()
		{
			return messages;
		}

		/// <summary>Current language of the table (0 without table).</summary>
		public int CurrentLanguage
		{
			get { return transTable != null ? transTable.CurrentLanguage : 0; }
		}

		public TranslationTable TransTable
		{
			get { return transTable; }
			set
			{
				if (transTable == value) return;
				if (transTable != null) transTable.LanguageChanged -= new EventHandler(transTable_LanguageChanged);
				transTable = value;
				if (transTable != null) transTable.LanguageChanged += new EventHandler(transTable_LanguageChanged);
				OnTransTableSet();
			}
		}

		private void transTable_LanguageChanged(object sender, EventArgs e)
		{
			OnLanguageChanged();
		}

		/// <summary>The message of the current language.</summary>
		public virtual string TranslatedMsg
		{
			get { return Translate(CurrentLanguage); }
		}

		/// <summary>The message of a language; the first language's message where a language has none.</summary>
		protected virtual string Translate(int language)
		{
			if (language >= 0 && language < messages.Length && messages[language] != null)
				return messages[language];
			return messages.Length > 0 ? messages[0] : null;
		}

		/// <summary>Message of one language (null if the language has none).</summary>
		public string GetMessage(int language)
		{
			return language >= 0 && language < messages.Length ? messages[language] : null;
		}

		/// <summary>
		/// Replaces the messages (e.g. with those of a patch table); languages the patch has no text
		/// for keep their message.
		/// </summary>
		public void Patch(string[] newMessages)
		{
			if (newMessages == null) return;
			string old = TranslatedMsg;
			string[] merged = new string[Math.Max(messages.Length, newMessages.Length)];
			for (int i = 0; i < merged.Length; i++)
				merged[i] = i < newMessages.Length && newMessages[i] != null ? newMessages[i] : (i < messages.Length ? messages[i] : null);
			messages = merged;
			OnTranslationPatched();
			if (old != TranslatedMsg) OnTextChanged(EventArgs.Empty);
		}

		protected virtual void OnTransTableSet()
		{
		}

		protected virtual void OnLanguageChanged()
		{
			OnTextChanged(EventArgs.Empty);
		}

		protected virtual void OnTranslationPatched()
		{
		}

		protected virtual void OnTextChanged(EventArgs e)
		{
			if (TextChanged != null)
				TextChanged(this, e);
		}

		public virtual object Clone()
		{
			TranslationItem copy = (TranslationItem)MemberwiseClone();
			copy.TextChanged = null;
			copy.transTable = null;
			copy.cloned = true;
			copy.disposed = false;
			return copy;
		}

		public override string ToString()
		{
			return TranslatedMsg;
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		protected virtual void Dispose(bool disposing)
		{
			if (disposed) return;
			disposed = true;
			if (disposing)
			{
				TransTable = null;
				TextChanged = null;
			}
		}
	}
}
