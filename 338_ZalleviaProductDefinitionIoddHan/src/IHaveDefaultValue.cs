namespace Zallevia.ProductDefinition.IoddHandling
{
    // Implemented by DefaultedRecordItemT (IODD 1.1), a record item that carries a default value.

    internal interface IHaveDefaultValue
    {
        string DefaultValue { get; set; }
    }
}
