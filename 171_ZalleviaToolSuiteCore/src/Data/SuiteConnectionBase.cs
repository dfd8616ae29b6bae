/*
 * Connection between two connectors that also records the suite component and engineering
 * component on each side. Through explicit IEdge implementations, one object can serve as an edge
 * in graphs whose vertices are components, engineering components or connectors. The
 * connector-pair constructor derives the component and engineering-component sides from the
 * connectors themselves. The import constructor fills the object through ImportData. The
 * parameterless constructor leaves all four side properties null.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using Zallevia.Common.Contract;
using Zallevia.ComponentData;
using Zallevia.ComponentData.Contract;
using QuickGraph;

namespace Zallevia.ToolSuite.Core.Data
{
    [DebuggerDisplay("{DebuggerDisplay,nq}")]
    public class SuiteConnectionBase : Connection, IEdge<SuiteComponent>, IEdge<EngineeringComponent>, IEdge<Connector>
    {
        #region Constructors

        public SuiteConnectionBase()
        {
        }

        /// <summary>
        /// A null SourceComponent or TargetComponent falls back to the connector's own Component
        /// name, giving output such as "Comp/Out=&gt;Comp2/In".
        /// </summary>
        protected virtual string DebuggerDisplay => string.Format(
            "{0}/{1}=>{2}/{3}",
            SourceComponent?.Name ?? SourceConnector.Component?.Name,
            SourceConnector.Name,
            TargetComponent?.Name ?? TargetConnector.Component?.Name,
            TargetConnector.Name);

        public SuiteConnectionBase(Connector sourceConnector, Connector targetConnector) : base(sourceConnector,
            targetConnector)
        {
            // Each connector's Component must be a SuiteComponent, otherwise the cast throws
            // InvalidCastException.
            SourceComponent = (SuiteComponent) sourceConnector.Component;
            SourceEngineeringComponent = sourceConnector.EngineeringComponent;
            TargetEngineeringComponent = targetConnector.EngineeringComponent;
            TargetComponent = (SuiteComponent) targetConnector.Component;
        }

        public SuiteConnectionBase(ConnectionData connectionData,
            Dictionary<object, object> importCache,
            Func<ItemData, Guid> idOverrideFunc)
        {
            ImportData(connectionData, importCache, idOverrideFunc);
        }

        #endregion

        #region properties

        /// <summary>
        /// A new Endpoint is built on every read from the current component, engineering component
        /// and connector of that side.
        /// </summary>
        public Endpoint SourceEndpoint => new Endpoint(SourceComponent, SourceEngineeringComponent, SourceConnector);

        public Endpoint TargetEndpoint => new Endpoint(TargetComponent, TargetEngineeringComponent, TargetConnector);

        public SuiteComponent SourceComponent { get; set; }

        public EngineeringComponent SourceEngineeringComponent { get; set; }

        public SuiteComponent TargetComponent { get; set; }

        public EngineeringComponent TargetEngineeringComponent { get; set; }

        #endregion

        #region IEdge<SuiteComponent,EngineeringComponent,Connector> implementation

        /// <summary>
        /// Each interface maps Source and Target to the side property of its vertex type, so the
        /// same edge object works in any of these three graph views.
        /// </summary>
        SuiteComponent IEdge<SuiteComponent>.Source => SourceComponent;

        EngineeringComponent IEdge<EngineeringComponent>.Source => SourceEngineeringComponent;

        Connector IEdge<Connector>.Source => SourceConnector;

        SuiteComponent IEdge<SuiteComponent>.Target => TargetComponent;

        EngineeringComponent IEdge<EngineeringComponent>.Target => TargetEngineeringComponent;

        Connector IEdge<Connector>.Target => TargetConnector;

        #endregion

        #region methods

        /// <inheritdoc />
        public override string ToString()
        {
            return string.Format("{0}->{1}", SourceEndpoint, TargetEndpoint);
        }

        #endregion
    }
}
