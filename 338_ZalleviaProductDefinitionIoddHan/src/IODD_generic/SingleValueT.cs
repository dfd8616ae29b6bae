namespace Zallevia.ProductDefinition.IoddHandling.IODD_generic
{
	/// <remarks/>
	public abstract class SingleValueT : AbstractValueT
	{
		/// <summary>
		/// Returns the interpreted value of this object.
		/// </summary>
		/// <returns>Interpreted value</returns>
		public abstract object GetValue();
		/// <remarks/>
		public SingleValueT()
		{
		}
	}
}
