namespace Zallevia.ProductDefinition.IoddHandling.IODD_generic
{
	/// <remarks/>
	public class ProcessDataInfoT
	{

		//minOccurs 0, maxOccurs 1
		//Default 0
		private int digitsAfterComma;

		//minOccurs 0, maxOccurs 1
		private TDisplayFormat displayFormat;

		//true, if gradient is explicitely set via GRADIENT SPECIFIED!
		private bool gradientSpecified;

		//minOccurs 0, maxOccurs 1
		private decimal offset;

		//true, if offset is explicitely set via OFFSET SPECIFIED!
		private bool offsetSpecified;

		//minOccurs 0, maxOccurs 1
		private string unitCode;

		/// <remarks/>
		public ProcessDataInfoT()
		{
		}

		/// <summary>
		/// Defaults to 1 so an unscaled value passes through a multiply unchanged; reading it does
		/// not mark it as specified.
		/// </summary>
		private decimal gradient = 1M;

		/// <remarks/>
		public bool IsScaled
		{
			// True once either Gradient or Offset has been assigned, even if assigned its default
			// such as 1 or 0.
			get
			{
				return this.GradientSpecified || this.OffsetSpecified;
			}
		}

		/// <remarks/>
		public int DigitsAfterComma { get => digitsAfterComma; set => digitsAfterComma = value; }

		/// <remarks/>
		//Default 1
		public decimal Gradient
		{
			get
			{
				return gradient;
			}
			set
			{
				// Assigning marks the value as explicit; there is no way to clear the flag again.
				gradient = value;
				gradientSpecified = true;

			}
		}
		/// <remarks/>
		public bool GradientSpecified {
			get
			{
				return gradientSpecified;
			}
		}

		/// <remarks/>
		//Default 0
		public decimal Offset
		{
			get
			{
				return offset;
			}
			set
			{
				// Setting Offset to 0 still counts as specified and makes IsScaled true.
				offset = value;
				offsetSpecified = true;
			}
		}

		/// <remarks/>
		public bool OffsetSpecified {
			get
			{
				return offsetSpecified;
			}
		}

		/// <remarks/>
		public string UnitCode { get => unitCode; set => unitCode = value; }

		/// <remarks/>
		public TDisplayFormat DisplayFormat { get => displayFormat; set => displayFormat = value; }
	}
}
