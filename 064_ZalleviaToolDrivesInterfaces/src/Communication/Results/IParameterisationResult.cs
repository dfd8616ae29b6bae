/*
 * Parameterisation result with a byte AckCode and a dictionary keyed by IToolParameter; the
 * dictionary can't be replaced, but its entries can still be changed.
 */
namespace Zallevia.Tool.Drives.Interfaces.Communication.Results
{
    using System.Collections.Generic;

    using Zallevia.Tool.Drives.Interfaces.DataModel;

    public interface IParameterisationResult
    {
        byte AckCode { get; set; }

        Dictionary<IToolParameter, IParameterisationElementResult> Parameters { get; }
    }
}
