using System;
using System.Collections.Generic;
using Zallevia.Commissioning.DataModel.Interfaces.Parameters.Parameter;

namespace Zallevia.Commissioning.DataModel.Modules.Interfaces
{
    /// <summary>
    /// Implemented at manager, data model plug and data model level, so results are gathered up
    /// through those levels.
    /// </summary>
    public interface IGetAllParameters
    {
        /// <summary>
        ///  The value is raised whenever the collection of all parameters has changed, i.e. whenever a parameter was added or removed
        ///  Individual properties of a parameter do NOT trigger this event.
        /// </summary>
        event EventHandler ParametersChanged;

        /// <summary>
        /// Returns all parameters that belong to the class that directly or indirectly implements this interface
        /// If the class is a manager, it returns all parameters of all data model plugs it manages
        /// If the class is a data model plug, it returns all parameters of all data models it manages.
        /// If the class is a data model, it returns all parameters contained in it.
        /// </summary>
        IEnumerable<IParameter> GetAllParameters();
    }
}
