/*
 * Abstract datatype base shared by the input and output process data subtypes; it adds no members.
 */
namespace Zallevia.ProductDefinition.IoddHandling.IODD_generic
{
	public abstract class ProcessDataUnionT : DatatypeT
	{
		

		/// <remarks/>
		public ProcessDataUnionT()
		{
		}
	}
}
