/*
 * Holds a tool-suite project as a ComponentGraph of SuiteComponent vertices and SuiteConnection
 * edges, and loads and saves it through a SuiteProjectLoader. Load parses the stream into
 * SuiteProjectData and imports it into the graph with dirty tracking suppressed; Save exports the
 * graph, strips the excluded parameter sets and writes the data. The graph's events are re-raised
 * with the project as sender, and the project's IsDirty is the graph's flag. Queries delegate to
 * the graph and return empty sequences where it has none, while adding and removing are internal.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using Zallevia.ComponentData;
using Zallevia.ComponentData.Contract;
using Zallevia.ToolSuite.Core.ProjectManagement.Resources;
using Zallevia.ToolSuite.Core.Data;
using Zallevia.ToolSuite.Graph;
using Zallevia.Tool.ToolToToolContractAgreements;
using Connector = Zallevia.ComponentData.Connector;

namespace Zallevia.ToolSuite.Core.ProjectManagement
{
    public class ToolSuiteProject : ImportExportItem<SuiteProjectData>, INotifyPropertyChanged
    {
        private static readonly Log Logger = new Log("ToolSuiteProject");

        /// <summary>
        /// One loader per project handles the stream format for both Load and Save.
        /// </summary>
        private readonly SuiteProjectLoader _projectLoader = new SuiteProjectLoader();

        /// <summary>
        /// Parameter set names removed from every component's exported data before saving, so Save
        /// does not write these override notification values.
        /// </summary>
        private static readonly List<string> _excludedDataSets = new List<string>
        {
            ParameterName.OverrideNotificationStatus,
            ParameterName.OverrideNotificationStatusMessage
        };

        public ToolSuiteProject()
        {
            Init();
        }

        /// <summary>
        /// Init assigns a fresh random Id, so the given id is assigned again afterwards to take
        /// effect.
        /// </summary>
        public ToolSuiteProject(Guid id)
            : base(id)
        {
            Init();
            Id = id;
        }

        private void Init()
        {
            ComponentGraph = new ComponentGraph();

            // Set an id to allow other classes to register with this class on open event
            Id = Guid.NewGuid();

            // Each handler re-raises the graph's event with this project as sender; Cleared is
            // raised only through this forwarding, while Clearing is raised directly by Clear.
            ComponentGraph.Cleared += (sender, args) => Cleared?.Invoke(this, EventArgs.Empty);

            ComponentGraph.VertexAdding += component => ComponentAdding?.Invoke(this, component);
            ComponentGraph.VertexAdded += component => ComponentAdded?.Invoke(this, component);
            ComponentGraph.VertexRemoved += component => ComponentRemoved?.Invoke(this, component);
            ComponentGraph.VertexRemoving += component => ComponentRemoving?.Invoke(this, component);

            ComponentGraph.EdgeAdded += connection => ConnectionAdded?.Invoke(this, connection);
            ComponentGraph.EdgeRemoved += connection => ConnectionRemoved?.Invoke(this, connection);
            // Only IsDirty changes pass through, raised as this project's own IsDirty change,
            // whose getter reads the graph's flag.
            ComponentGraph.PropertyChanged += (sender, args) =>
            {
                if (args.PropertyName == nameof(IsDirty))
                {
                    OnPropertyChanged(args.PropertyName);
                }
            };
        }

        public event EventHandler<SuiteComponent> ComponentAdding;

        public event EventHandler<SuiteComponent> ComponentAdded;

        public event EventHandler<SuiteComponent> ComponentRemoving;

        public event EventHandler<SuiteComponent> ComponentRemoved;

        public event EventHandler<SuiteConnection> ConnectionAdded;

        public event EventHandler<SuiteConnection> ConnectionRemoved;

        public event EventHandler Clearing;

        public event EventHandler Cleared;

        public bool IsDirty => ComponentGraph.IsDirty;

        public IEnumerable<SuiteComponent> Components => ComponentGraph.Vertices;

        public IEnumerable<SuiteConnection> Connections => ComponentGraph.Edges;

        public ComponentGraph ComponentGraph { get; private set; }

        public void Load(Stream dataStream)
        {
            // One stopwatch times both phases, so the second logged value includes the first.
            var stp = Stopwatch.StartNew();
            // The loader parses the whole stream before the graph is touched, so a parse failure
            // leaves the current graph as it was.
            SuiteProjectData data = _projectLoader.Load(dataStream);
            Logger.Info(() => $"ToolSuiteProject loaded in {stp.ElapsedMilliseconds} ms (json only)");

            // Dirty tracking is suppressed during import so that filling the graph does not mark
            // it changed; the flag is then cleared explicitly after resuming. ResumeIsDirty
            // runs even if ImportData throws.
            ComponentGraph.SuppressIsDirty();
            try
            {
                ImportData(data);
            }
            finally
            {
                ComponentGraph.ResumeIsDirty();
            }
            // Reached only when the import succeeded; after a failed import the flag keeps
            // whatever value the graph holds.
            ComponentGraph.IsDirty = false;

            Logger.Info(() => $"ToolSuiteProject loaded in {stp.ElapsedMilliseconds} ms (json + graph import)");
        }

        public void Save(Stream dataStream)
        {
            var stp = Stopwatch.StartNew();
            SuiteProjectData data = ExportData(new Dictionary<object, object>());
            // Excluded parameter sets are stripped after export and before the loader writes the
            // data.
            RemoveExcludedDataSets(data);
            Logger.Info(() => $"ToolSuiteProject saved in {stp.ElapsedMilliseconds} ms (graph export)");
            _projectLoader.Save(dataStream, data);
            // IsDirty is cleared only once the loader has written without throwing.
            ComponentGraph.IsDirty = false;

            Logger.Info(() => $"ToolSuiteProject saved in {stp.ElapsedMilliseconds} ms (json + graph export)");
        }

        private static void RemoveExcludedDataSets(SuiteProjectData data)
        {
            // Returns without change when there is no data or no exported graph; components
            // without a parameter set are skipped by the null-conditional.
            if (data?.ComponentGraph == null)
            {
                return;
            }

            foreach (var component in data.ComponentGraph.Components)
            {
                component.ParameterSet?.RemoveAll(ps => _excludedDataSets.Contains(ps.Name));
            }
        }

        protected override void ExportDataImpl(SuiteProjectData data, Dictionary<object, object> exportCache)
        {
            // Only the graph is exported here; the project Id enters through CreateData.
            data.ComponentGraph = ComponentGraph.SuiteExportData(exportCache);
        }

        protected override SuiteProjectData CreateData()
        {
            return new SuiteProjectData(Id);
        }

        public void ImportData(SuiteProjectData data)
        {
            // Each call starts with an empty cache, so this overload always imports.
            ImportData(data, new Dictionary<object, object>());
        }

        public void ImportData(SuiteProjectData data, Dictionary<object, object> importCache)
        {
            // if data was already imported, no need to import again
            object existingContractData;
            // Skips the import only when the cache already maps this data to this same project; an
            // entry pointing at another object does not stop it and is overwritten afterwards. The
            // entry is written only after ImportDataImpl returns, so it does not cover the same
            // data being reached again while that import runs.
            if (importCache.TryGetValue(data, out existingContractData) && existingContractData == this)
            {
                return;
            }

            ImportDataImpl(data, importCache);
            importCache[data] = this;
        }

        protected virtual void ImportDataImpl(SuiteProjectData data, Dictionary<object, object> importCache)
        {
            // A missing Id is replaced by a new random Guid rather than keeping the current one.
            Id = data.Id ?? Guid.NewGuid();
            ComponentGraph.ImportData(data.ComponentGraph, importCache);
        }

        internal void Clear()
        {
            // Clearing fires before the graph is emptied, so its handlers still see the old
            // components.
            Clearing?.Invoke(this, EventArgs.Empty);
            ComponentGraph.Clear();
        }

        internal bool Contains(SuiteComponent component)
        {
            return ComponentGraph.ContainsVertex(component);
        }

        internal bool Contains(SuiteConnection connection)
        {
            return ComponentGraph.ContainsEdge(connection);
        }

        internal bool AddComponent(SuiteComponent component)
        {
            return ComponentGraph.AddVertex(component);
        }

        internal bool RemoveComponent(SuiteComponent component)
        {
            return ComponentGraph.RemoveVertex(component);
        }

        public bool ContainsComponent(SuiteComponent component)
        {
            return ComponentGraph.ContainsVertex(component);
        }

        public bool ContainsConnection(SuiteComponent source, SuiteComponent target)
        {
            return ComponentGraph.ContainsEdge(source, target);
        }

        public bool ContainsConnection(Connector sourceConnector, Connector targetConnector)
        {
            // True when any connection between the two connectors' components joins exactly these
            // connectors.
            return GetConnections(sourceConnector, targetConnector).Any();
        }

        public IEnumerable<SuiteConnection> GetConnections(SuiteComponent sourceComponent, SuiteComponent targetComponent)
        {
            ComponentGraph.TryGetEdges(sourceComponent, targetComponent, out var connections);
            // A null out value becomes an empty array, so callers can enumerate the result without
            // a null check; the in and out queries below do the same.
            return connections ?? Array.Empty<SuiteConnection>();
        }

        public IEnumerable<SuiteConnection> GetConnections(Connector sourceConnector, Connector targetConnector)
        {
            // Both connectors' Component values are cast to SuiteComponent, which throws
            // InvalidCastException for a non-null component of another type; the pair's
            // connections are then filtered to those whose connectors equal the given ones.
            return GetConnections((SuiteComponent)sourceConnector.Component, (SuiteComponent)targetConnector.Component)
                .Where(connection => connection.SourceConnector == sourceConnector && connection.TargetConnector == targetConnector);
        }

        public IEnumerable<SuiteConnection> GetOutConnections(SuiteComponent component)
        {
            ComponentGraph.TryGetOutEdges(component, out var connections);
            return connections ?? Array.Empty<SuiteConnection>();
        }

        public IEnumerable<SuiteConnection> GetInConnections(SuiteComponent component)
        {
            ComponentGraph.TryGetInEdges(component, out var connections);
            return connections ?? Array.Empty<SuiteConnection>();
        }

        public IEnumerable<SuiteConnection> GetOutConnections(Endpoint endPoint)
        {
            ComponentGraph.TryGetOutEdges(endPoint, out var connections);
            return connections ?? Array.Empty<SuiteConnection>();
        }

        public IEnumerable<SuiteConnection> GetInConnections(Endpoint endPoint)
        {
            ComponentGraph.TryGetInEdges(endPoint, out var connections);
            return connections ?? Array.Empty<SuiteConnection>();
        }

        public IEnumerable<SuiteConnection> GetConnections(Endpoint endPoint)
        {
            // Out-connections come first, then in-connections, lazily concatenated with no
            // de-duplication, so a connection listed in both appears twice; the component overload
            // below works the same way.
            return GetOutConnections(endPoint).Concat(GetInConnections(endPoint));
        }

        public IEnumerable<SuiteConnection> GetConnections(SuiteComponent component)
        {
            return GetOutConnections(component).Concat(GetInConnections(component));
        }

        internal bool AddConnection(SuiteConnection connection)
        {
            return ComponentGraph.AddEdge(connection);
        }

        internal bool RemoveConnection(SuiteConnection connection)
        {
            return ComponentGraph.RemoveEdge(connection);
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
