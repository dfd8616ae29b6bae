namespace Zallevia.ProductDefinition.IoddHandling.IODD_generic
{
	/// <remarks/>
	public class TimeT : SimpleDatatypeT
	{
		/// <remarks/>
		public TimeT()
		{
		}

	}
}
