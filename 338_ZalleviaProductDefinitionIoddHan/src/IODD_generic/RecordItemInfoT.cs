/*
 * Per-subindex settings for a record item: a byte subindex, an optional default value held as a
 * string, and flags for modifying other variables and for exclusion from data storage.
 */
namespace Zallevia.ProductDefinition.IoddHandling.IODD_generic
{
	public class RecordItemInfoT
	{
		public RecordItemInfoT()
		{
			// Both flags already start false as bool fields; setting them here keeps the
			// documented default, so an optional flag that was never given reads as false.
			modifiesOtherVariables = false;
			excludedFromDataStorage = false;
		}

		//minOccurs 1, maxOccurs 1
		private byte subindex;

		//minOccurs 0, maxOccurs 1
		private string defaultValue;

		//minOccurs 0, maxOccurs 1
		//Default false
		private bool modifiesOtherVariables;

		//minOccurs 0, maxOccurs 1
		//Default false
		private bool excludedFromDataStorage;

		/// <remarks/>
		public byte Subindex { get => subindex; set => subindex = value; }

		/// <remarks/>
		public string DefaultValue { get => defaultValue; set => defaultValue = value; }

		/// <remarks/>
		public bool ModifiesOtherVariables { get => modifiesOtherVariables; set => modifiesOtherVariables = value; }

		/// <remarks/>
		public bool ExcludedFromDataStorage { get => excludedFromDataStorage; set => excludedFromDataStorage = value; }
	}
}
