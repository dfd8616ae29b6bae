/*
 * One unit: a code, an abbreviation and a text id of token type, all strings. Constructors and
 * setters validate none of them, so any may be null or empty. The TextId setter assigns only when
 * the new string differs in content, which string != checks by value.
 */
namespace Zallevia.ProductDefinition.IoddHandling.IODD_generic
{
	public class UnitCollectionTUnit
	{
		//minOccurs 1, maxOccurs 1
		private string code;

		//minOccurs 1, maxOccurs 1
		private string abbr;

		//type token, minOccurs 1, maxOccurs 1
		private string textId;

		/// <remarks/>
		public UnitCollectionTUnit()
		{
		}

		/// <remarks/>
		public UnitCollectionTUnit(
			string code,
			string abbr,
			string textId)
		{
			this.code = code;
			this.abbr = abbr;
			this.textId = textId;
		}

		/// <remarks/>
		public string Code { get => code; set => code = value; }

		/// <remarks/>
		public string Abbr { get => abbr; set => abbr = value; }

		/// <remarks/>
		public string TextId {
			get {
				return textId;
			}
			set {
				if (textId != value) {
					textId = value;
				}
			}
		}
	}
}
