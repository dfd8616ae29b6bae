/*
 * Live view of one element in the application tree: identity, definition and version, parent and
 * children, and parameters. It also offers async lookups of a child by GUID and of a parameter by
 * string id, and an async export to a serializable CtrApplicationElementData snapshot.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Zallevia.ApplicationModel.Contract
{
    public interface ICtrApplicationElement
    {
        Guid Id { get; }

        string Name { get; }

        string UniqueInstanceName { get; }

        string DefinitionID { get; }

        Version DefinitionVersion { get; }

        ICtrApplicationElement Parent { get; }

        IEnumerable<ICtrApplicationElement> Children { get; }

        IEnumerable<ICtrParameter> Parameters { get; }

        Task<CtrApplicationElementData> ExportDataAsync();

        Task<ICtrApplicationElement> GetChildApplicationElementByIdAsync(Guid id);

        Task<ICtrParameter> GetParameterByIdAsync(string id);
    }
}
