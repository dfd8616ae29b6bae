using System;
using System.IO;
using Zallevia.Common.Translation;

namespace Zallevia.EditorSDK.Translation
{
	/// <summary>
	/// Translation table of an editor: its items are EditorSDK translation items, whose parameters are
	/// formulas over the editor's variables (the table hands them its service provider).
	/// </summary>
	public class TranslationTable : Zallevia.Common.Translation.TranslationTable, IEditorService
	{
		private IEditorServiceProvider serviceProvider;

		public TranslationTable()
		{
		}

		public TranslationTable(string[] languages)
			: base(languages)
		{
		}

		public TranslationTable(string fileName)
		{
			Load(Read(null, new Zallevia.Common.Xml.Uri(Path.GetFullPath(fileName))));
		}

		public TranslationTable(Stream stream, Zallevia.Common.Xml.Uri uri)
		{
			Load(stream, uri);
		}

		/// <summary>The editor's table (null if the provider has none).</summary>
		public static new TranslationTable GetTranslationTable(IServiceProvider serviceProvider)
		{
			if (serviceProvider == null) return null;
			return serviceProvider.GetService(typeof(TranslationTable)) as TranslationTable;
		}

		public IEditorServiceProvider ServiceProvider
		{
			get { return serviceProvider; }
			set
			{
				serviceProvider = value;
				foreach (string key in Keys)
				{
					TranslationItem item = this[key] as TranslationItem;
					if (item != null && item.HasParameters)
						item.ServiceProvider = value;
				}
			}
		}

		protected override Zallevia.Common.Translation.TranslationItem CreateItem(string[] messages, ctTranslationItem item, bool esc)
		{
			TranslationItem result = new TranslationItem(messages, item, esc);
			if (serviceProvider != null && result.HasParameters)
				result.ServiceProvider = serviceProvider;
			return result;
		}

		/// <summary>
		/// Text of a key in the current language, with the item's parameters taken relative to a context
		/// variable; the key itself if the table doesn't know it.
		/// </summary>
		public string Translate(string key, Zallevia.EditorSDK.Data.Variable contextVar)
		{
			TranslationItem item = this[key] as TranslationItem;
			if (item == null || contextVar == null || !item.HasParameters)
				return Translate(key);
			TranslationItem copy = (TranslationItem)item.Clone();
			try
			{
				copy.ServiceProvider = serviceProvider;
				copy.ContextVar = contextVar;
				copy.TransTable = this;
				string translatedText = copy.TranslatedMsg;
				return translatedText != null ? translatedText : key;
			}
			finally
			{
				copy.Dispose();
			}
		}
	}
}
