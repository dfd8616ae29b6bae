/*
 * A float datatype node that adds nothing to NumberT but a parameterless constructor.
 */
namespace Zallevia.ProductDefinition.IoddHandling.IODD_generic
{
    public class Float32T : NumberT
    {
        public Float32T()
        {
        }
    }
}
