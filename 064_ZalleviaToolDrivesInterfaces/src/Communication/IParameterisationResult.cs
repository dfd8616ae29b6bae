/*
 * Result of a parameterisation: an acknowledge byte plus a dictionary from each tool parameter to
 * its element result; the dictionary property is get-only, but its entries can still change.
 */
using Zallevia.Tool.Drives.Interfaces.DataModel;
using System.Collections.Generic;

namespace Zallevia.Tool.Drives.Interfaces.Communication
{
    public interface IParameterisationResult
    {
        #region Public Properties

        /// <summary>
        /// Required for the parameter interface tool (FPIT)
        /// </summary>
        byte AckCode { get; set; }

        Dictionary<IToolParameter, IParameterisationElementResult> Parameters { get; }

        #endregion Public Properties
    }
}
