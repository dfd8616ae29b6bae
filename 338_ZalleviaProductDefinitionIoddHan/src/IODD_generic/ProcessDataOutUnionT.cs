/*
 * Output-side concrete subtype of ProcessDataUnionT that adds no members.
 */
namespace Zallevia.ProductDefinition.IoddHandling.IODD_generic
{
	public class ProcessDataOutUnionT : ProcessDataUnionT
	{
		public ProcessDataOutUnionT()
		{
		}
	}
}
