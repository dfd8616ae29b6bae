namespace Zallevia.ProductDefinition.IoddHandling.IODD_generic
{
	/// <remarks/>
	public class TimeSpanT : SimpleDatatypeT
	{

		/// <remarks/>
		public TimeSpanT()
		{
		}
	}
}
