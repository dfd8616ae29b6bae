namespace Zallevia.ProductDefinition.IoddHandling.IODD_generic
{
	/// <remarks/>
	public class SupportedAccessLocksT
	{

		//minOccurs 0, maxOccurs 1
		private bool parameter;

		//minOccurs 0, maxOccurs 1
		private bool dataStorage;

		//minOccurs 0, maxOccurs 1
		private bool localParameterization;

		//minOccurs 0, maxOccurs 1
		private bool localUserInterface;

		/// <remarks/>
		public SupportedAccessLocksT()
		{
		}

		/// <remarks/>
		public bool Parameter { get => parameter; set => parameter = value; }

		/// <remarks/>
		public bool DataStorage { get => dataStorage; set => dataStorage = value; }

		/// <remarks/>
		public bool LocalParameterization { get => localParameterization; set => localParameterization = value; }

		/// <remarks/>
		public bool LocalUserInterface { get => localUserInterface; set => localUserInterface = value; }
	}
}
