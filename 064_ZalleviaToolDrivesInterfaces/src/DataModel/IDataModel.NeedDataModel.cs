namespace Zallevia.Tool.Drives.Interfaces.DataModel
{
    using Zallevia.Plugin.Contract.Annotations;
    using Zallevia.Tool.Drives.Interfaces.Factories;
    using Zallevia.Tool.Drives.Interfaces.ToolService;
    using Zallevia.Tool.XMLHandler.XMLInterpreter.Data.Associations.RecordSet;
    using Zallevia.Tool.XMLHandler.XMLInterpreter.Data.Associations.RecordSetGrouping;
    using Zallevia.Tool.XMLHandler.XMLInterpreter.Data.Associations.RecordSetTransition;
    using Zallevia.Tool.XMLHandler.XMLInterpreter.Data.Associations.TraceCommonSignals;
    using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
    using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Interfaces;

    /// <summary>
    /// Request to get a reference to the service of default data model.
    /// </summary>
    /// <returns>
    /// A reference to the default IDataModel service.
    /// </returns>
    public delegate IDataModel DataModelRequestDelegate();

    /// <summary>
    /// Interface which must be implemented by a service which is using data model.
    /// </summary>
    public interface INeedDataModel
    {
        /// <summary>
        /// Gets or sets the data model request delegate.
        /// </summary>
        DataModelRequestDelegate DataModelRequestDelegate { get; set; }
    }
}
