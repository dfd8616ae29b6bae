/*
 * Extends RecordItemT with a settable DefaultValue string that satisfies IHaveDefaultValue.
 */
namespace Zallevia.ProductDefinition.IoddHandling.IODD_11.Schemas
{
    using Zallevia.ProductDefinition.IoddHandling.IODD_11.Schemas.IODD_Classes;

    internal class DefaultedRecordItemT : RecordItemT, IHaveDefaultValue
    {
        public string DefaultValue { get; set; }
    }
}
