namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.OutputPages.Controls
{
    public partial class PersDataDiagControl
    {
        /// <summary>The columns of the diagnosis grid, in the order of its column styles.</summary>
        private enum enDiagColumn
        {
            Id,
            FaultText,
            AdditionalInformation,
            Timestamp,
            EntryType
        }
    }
}
