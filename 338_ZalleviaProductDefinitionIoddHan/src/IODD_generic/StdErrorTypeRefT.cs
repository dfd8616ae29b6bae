namespace Zallevia.ProductDefinition.IoddHandling.IODD_generic
{
	/// <remarks/>
	public class StdErrorTypeRefT
	{

		//minOccurs 0, maxOccurs 1
		//Default 128
		private byte code;

		//true, if code is explicitely set via CODE SPECIFIED!
		private bool codeSpecified;

		//minOccurs 0, maxOccurs 1
		private byte additionalCode;

		/// <summary>
		/// Code starts at 128, the noted default, while CodeSpecified stays false.
		/// </summary>
		public StdErrorTypeRefT()
		{
			code = 128;
		}

		/// <remarks/>
		public byte Code { get => code; set
			{
				// Any assignment marks the code as explicit, even 128; the flag can be reset
				// through CodeSpecified.
				code = value;
				codeSpecified = true;
			} }

		/// <remarks/>
		public bool CodeSpecified { get => codeSpecified; set => codeSpecified = value; }

		/// <remarks/>
		public byte AdditionalCode { get => additionalCode; set => additionalCode = value; }
	}
}
