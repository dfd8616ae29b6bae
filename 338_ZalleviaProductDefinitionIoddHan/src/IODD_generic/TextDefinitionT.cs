namespace Zallevia.ProductDefinition.IoddHandling.IODD_generic
{
	/// <summary>
	/// One text entry; the id should be unique within its language.
	/// </summary>
	public class TextDefinitionT
	{
		//minOccurs 1, maxOccurs 1
		private string id;

		//minOccurs 1, maxOccurs 1 String
		private string value;

		/// <remarks/>
		public TextDefinitionT()
		{
		}

		/// <remarks/>
		public TextDefinitionT(
		string id,
		string value)
		{
			// Both values stored without checks.
			this.id = id;
			this.value = value;
		}

		/// <remarks/>
		public string Id { get => id; set => id = value; }

		/// <remarks/>// minOccurs 1, maxOccurs 1 String
		public string Value { get => value; set => this.value = value; }
	}
}
