/*
 * A readable signal: the data model and address it comes from, its name, description, category and
 * safety flag, and a text match that search code can use.
 */
using System.Diagnostics.CodeAnalysis;
using Zallevia.Commissioning.DataModel.Interfaces.DataModel;
using Zallevia.ProductDefinition.Interfaces.Addresses;

namespace Zallevia.Commissioning.DataModel.Modules.Interfaces.Signals
{
    [SuppressMessage("Style", "IDE1006:Naming.Styles", Justification = "OrgModelManager must stay as it is for compatability reasons")]
    public interface ISignal
    {
        IDataModel DataModel { get; }

        IAddress Address { get; }

        string Name { get; }

        string Description { get; }

        string SignalCategory { get; }

        bool IsSafety { get; }
        bool ContainsText(string searchText);
    }
}
