using System.Collections.Generic;

namespace Zallevia.ProductDefinition.IoddHandling.IODD_generic
{
	/// <remarks/>
	public class LanguageT
	{

		//minOccurs 1, maxOccurs 1 String
		private string lang;

		//minOccurs 0, maxOccurs unbounded IDs unique inside a language. text Reference TextDefinitionT
		private List<TextDefinitionT> text;

		/// <summary>
		/// Starts with an empty text list so callers can add without a null check.
		/// </summary>
		public LanguageT()
		{
			this.text = new List<TextDefinitionT>();
		}

		/// <remarks/>
		public LanguageT(
			List<TextDefinitionT> text,
			string lang)
		{
			// The caller's list is kept as given, null included; id uniqueness within a language
			// is not checked here.
			this.text = text;
			this.lang = lang;
		}

		/// <remarks/>
		public List<TextDefinitionT> Text { get => text; set => text = value; }

		/// <remarks/>
		public string Lang { get => lang; set => lang = value; }
	}
}
