using System;
using System.Collections;
using System.Collections.Specialized;
using System.IO;
using System.Xml.Schema;

namespace Zallevia.Common.Translation
{
	/// <summary>
	/// Table of translation items by key, with the list of languages and the current language.
	/// Loaded from a TranslationTable XML document (namespace http://Zallevia.Common.Translation).
	/// </summary>
	public class TranslationTable
	{
		private static Zallevia.Common.Xml.XmlSerializer serializer;

		private readonly StringCollection languages = new StringCollection();
		private readonly StringCollection languageDescriptions = new StringCollection();
		private readonly Hashtable items = new Hashtable();
		private int currentLanguage;
		private string version;

		public event EventHandler LanguageChanged;

		static TranslationTable()
		{
			serializer = new Zallevia.Common.Xml.XmlSerializer(null, typeof(ctTranslationTable), new TranslationTableSerializer());
		}

		public TranslationTable()
		{
		}

		public TranslationTable(string[] languages)
		{
			if (languages == null) throw new ArgumentNullException("languages");
			this.languages.AddRange(languages);
			foreach (string l in languages) languageDescriptions.Add(l);
		}

		public TranslationTable(string fileName)
		{
			Load((ctTranslationTable)serializer.Deserialize(fileName));
		}

		public TranslationTable(Stream stream, Zallevia.Common.Xml.Uri uri)
		{
			Load(Read(stream, uri));
		}

		public TranslationTable(Zallevia.Common.Xml.Uri uri)
			: this(null, uri)
		{
		}

		/// <summary>Table registered at a service provider (null if none).</summary>
		public static TranslationTable GetTranslationTable(IServiceProvider serviceProvider)
		{
			if (serviceProvider == null) return null;
			return serviceProvider.GetService(typeof(TranslationTable)) as TranslationTable;
		}

		public static ctTranslationTable Read(Stream stream, Zallevia.Common.Xml.Uri uri)
		{
			return (ctTranslationTable)(stream == null ? serializer.Deserialize(uri) : serializer.Deserialize(stream, uri));
		}

		public static Zallevia.Common.Xml.XmlSerializer Serializer
		{
			get { return serializer; }
		}

		public string Version
		{
			get { return version; }
		}

		/// <summary>Language ids in table order (the index is the language number).</summary>
		public StringCollection Languages
		{
			get { return languages; }
		}

		public StringCollection LanguageDescriptions
		{
			get { return languageDescriptions; }
		}

		public int CurrentLanguage
		{
			get { return currentLanguage; }
			set
			{
				if (value < 0 || (languages.Count > 0 && value >= languages.Count))
					throw new ArgumentOutOfRangeException("value", value, "No such language in the translation table");
				if (value == currentLanguage) return;
				currentLanguage = value;
				OnLanguageChanged(EventArgs.Empty);
			}
		}

		public string CurrentLanguageName
		{
			get { return currentLanguage < languages.Count ? languages[currentLanguage] : null; }
			set
			{
				int index = languages.IndexOf(value);
				if (index < 0) throw new TransException("No such language in the translation table: " + value, "value");
				CurrentLanguage = index;
			}
		}

		/// <summary>The table's first language, used when a wanted language is missing.</summary>
		public string DefaultLanguageName
		{
			get { return languages.Count > 0 ? languages[0] : null; }
		}

		/// <summary>Makes a language (by id, e.g. "EN") the current one.</summary>
		public void SetLanguage(string language)
		{
			CurrentLanguageName = language;
		}

		public int Count
		{
			get { return items.Count; }
		}

		public ICollection Keys
		{
			get { return items.Keys; }
		}

		/// <summary>Item of a key, null if the table doesn't know the key.</summary>
		public TranslationItem this[string key]
		{
			get { return key == null ? null : (TranslationItem)items[key]; }
		}

		/// <summary>The items of the table (foreach over the table).</summary>
		public IEnumerator GetEnumerator()
		{
			return items.Values.GetEnumerator();
		}

		public bool Contains(string key)
		{
			return key != null && items.ContainsKey(key);
		}

		/// <summary>Text of a key in the current language; the key itself if the table doesn't know it.</summary>
		public virtual string Translate(string key)
		{
			TranslationItem item = this[key];
			if (item == null) return key;
			string translatedText = item.TranslatedMsg;
			return translatedText != null ? translatedText : key;
		}

		/// <summary>Text of a key with its {0}, {1}... placeholders filled from args.</summary>
		public string Translate(string key, params object[] args)
		{
			string translatedText = Translate(key);
			if (args == null || args.Length == 0 || translatedText == null) return translatedText;
			return string.Format(System.Globalization.CultureInfo.CurrentCulture, translatedText, args);
		}

		public void Add(TranslationItem item)
		{
			if (item == null) throw new ArgumentNullException("item");
			if (item.ID == null) throw new ArgumentException("Translation item without ID", "item");
			if (items.ContainsKey(item.ID)) throw new ArgumentException("Translation item '" + item.ID + "' is already in the table", "item");
			items.Add(item.ID, item);
			item.TransTable = this;
		}

		public void Remove(string key)
		{
			TranslationItem item = this[key];
			if (item == null) return;
			items.Remove(key);
			item.TransTable = null;
		}

		/// <summary>Adds the items of another table document; items already known get its texts (patch).</summary>
		public void Load(Stream stream, Zallevia.Common.Xml.Uri uri)
		{
			Load(Read(stream, uri));
		}

		public void Load(ctTranslationTable table)
		{
			if (table == null) throw new ArgumentNullException("table");
			if (version == null) version = table.Version;
			if (table.Language != null)
			{
				foreach (ctLanguage language in table.Language)
				{
					if (!languages.Contains(language.ID))
					{
						languages.Add(language.ID);
						languageDescriptions.Add(language.Description != null ? language.Description : language.ID);
					}
				}
			}
			bool tableEsc = table.EscSpecified && table.Esc;
			if (table.Item == null) return;
			foreach (ctTranslationItem ctItem in table.Item)
			{
				if (ctItem.ID == null) continue;
				string[] messages = new string[languages.Count];
				if (ctItem.Translation != null)
				{
					foreach (ctTranslation translation in ctItem.Translation)
					{
						int index = languages.IndexOf(translation.Language);
						if (index < 0)
							throw new XmlSchemaException("Translation item '" + ctItem.ID + "': language '" + translation.Language + "' is not declared in the table", null);
						messages[index] = translation.Content;
					}
				}
				bool esc = ctItem.EscSpecified ? ctItem.Esc : tableEsc;
				TranslationItem existing = this[ctItem.ID];
				if (existing != null)
					existing.Patch(esc ? TranslationItem.Unescape(messages) : messages);
				else
					Add(CreateItem(messages, ctItem, esc));
			}
		}

		/// <summary>Makes the item for an entry of a loaded document.</summary>
		protected virtual TranslationItem CreateItem(string[] messages, ctTranslationItem item, bool esc)
		{
			return new TranslationItem(messages, item, esc);
		}

		/// <summary>The table as a document (languages and the items of this table).</summary>
		public ctTranslationTable ToDocument()
		{
			ctTranslationTable doc = new ctTranslationTable();
			doc.Version = version;
			doc.Language = new ctLanguage[languages.Count];
			for (int i = 0; i < languages.Count; i++)
			{
				doc.Language[i] = new ctLanguage();
				doc.Language[i].ID = languages[i];
				doc.Language[i].Description = languageDescriptions.Count > i ? languageDescriptions[i] : languages[i];
			}
			ArrayList documentItems = new ArrayList();
			foreach (TranslationItem item in items.Values)
			{
				ctTranslationItem ct = new ctTranslationItem();
				ct.ID = item.ID;
				ArrayList translations = new ArrayList();
				for (int i = 0; i < languages.Count; i++)
				{
					string msg = item.GetMessage(i);
					if (msg == null) continue;
					ctTranslation t = new ctTranslation();
					t.Language = languages[i];
					t.Content = msg;
					translations.Add(t);
				}
				ct.Translation = (ctTranslation[])translations.ToArray(typeof(ctTranslation));
				if (item.HasParameters)
				{
					TransParameter[] ps = item.GetParameters();
					ct.Parameter = new ctParameter[ps.Length];
					for (int i = 0; i < ps.Length; i++)
					{
						ct.Parameter[i] = new ctParameter();
						ct.Parameter[i].Index = ps[i].Index;
						ct.Parameter[i].Ref = ps[i].Reference;
						ct.Parameter[i].Format = ps[i].Format;
						ct.Parameter[i].Translate = ps[i].Translate;
						ct.Parameter[i].TranslateSpecified = ps[i].Translate;
					}
				}
				documentItems.Add(ct);
			}
			doc.Item = (ctTranslationItem[])documentItems.ToArray(typeof(ctTranslationItem));
			return doc;
		}

		public void Save(Stream stream)
		{
			serializer.Serialize(stream, ToDocument());
		}

		protected virtual void OnLanguageChanged(EventArgs e)
		{
			if (LanguageChanged != null)
				LanguageChanged(this, e);
		}
	}
}
