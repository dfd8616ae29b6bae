/*
 * Holds the full parameter list and a startup parameter size.
 */
using System.Collections.Generic;

namespace Zallevia.ProductDefinition.ApddHandling.APDDParser.Generic
{
    internal class Parameters
    {
        #region Constructors and Destructors

        /// <summary>
        /// StartupParameterSize is stored as passed and is not computed from the list. It can
        /// therefore disagree with the parameters whose FieldbusSettings mark them as startup
        /// parameters.
        /// </summary>
        public Parameters(IReadOnlyList<Parameter> parameterList,
            int startupParameterSize)
        {
            StartupParameterSize = startupParameterSize;
            ParameterList = parameterList;
        }

        #endregion

        #region Public Properties

        public int StartupParameterSize { get; }
        public IReadOnlyList<Parameter> ParameterList { get; }

        #endregion
    }
}
