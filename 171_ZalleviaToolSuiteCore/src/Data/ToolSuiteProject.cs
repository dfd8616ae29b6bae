/*
 * Wraps a component graph as a project that is loaded from and saved to indented JSON through a
 * SuiteProjectData snapshot. Load deserializes the data, imports it into the graph with dirty
 * tracking suspended, then marks the graph clean. Save exports the graph into fresh data, writes
 * it and also marks it clean. Graph events are re-raised with the project as sender, and of the
 * graph's property changes only IsDirty is forwarded. Load and Save both lock on this instance's
 * serializer, so on one project they never overlap. Query methods turn a missing graph result into
 * an empty sequence.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using Zallevia.ComponentData;
using Zallevia.ComponentData.Contract;
using Zallevia.ComponentData.Json;
using Zallevia.ToolSuite.Core.Annotations;
using Zallevia.ToolSuite.Graph;
using Newtonsoft.Json;
using QuickGraph;
using VertexAction = QuickGraph.VertexAction<Zallevia.ToolSuite.Core.Data.SuiteComponent>;
using EdgeAction = QuickGraph.EdgeAction<Zallevia.ToolSuite.Core.Data.SuiteComponent, Zallevia.ToolSuite.Core.Data.SuiteConnection>;

namespace Zallevia.ToolSuite.Core.Data
{
    /// <summary>
    /// Represents the internal ToolSuite-Project format
    /// </summary>
    public class ToolSuiteProject : ImportExportItem<SuiteProjectData>, INotifyPropertyChanged
    {
        private static readonly Log Logger = new Log("ToolSuiteProject");

        public ToolSuiteProject()
        {
            Init();
        }

        public ToolSuiteProject(Guid id) : base(id)
        {
            Init();
            Id = id;
        }

        /// <summary>
        /// Creates the graph and hooks its events before any data is imported, so changes made
        /// during ImportData already reach project subscribers. Each lambda reads the project's
        /// event field when it fires, so handlers added after construction are still called.
        /// </summary>
        private void Init()
        {
            ComponentGraph = new ComponentGraph();
            // Init gives Id a fresh Guid; the Guid constructor then restores the id passed to it,
            // and ImportData may replace it later.
            Id = Guid.NewGuid();

            ComponentGraph.Cleared += (sender, args) => Cleared?.Invoke(this, EventArgs.Empty);
            ComponentGraph.VertexAdded += component => ComponentAdded?.Invoke(this, component);
            ComponentGraph.VertexRemoved += component => ComponentRemoved?.Invoke(this, component);
            ComponentGraph.EdgeAdded += connection => ConnectionAdded?.Invoke(this, connection);
            ComponentGraph.EdgeRemoved += connection => ConnectionRemoved?.Invoke(this, connection);
            ComponentGraph.PropertyChanged += (sender, args) =>
            {
                // Other graph property changes are dropped; IsDirty is passed on under the same
                // name, matching this class's own IsDirty property.
                if (args.PropertyName == nameof(ComponentGraph.IsDirty))
                {
                    OnPropertyChanged(args.PropertyName);
                }
            };
        }

        public event EventHandler<SuiteComponent> ComponentAdded;
        public event EventHandler<SuiteComponent> ComponentRemoved;
        public event EventHandler<SuiteConnection> ConnectionAdded;
        public event EventHandler<SuiteConnection> ConnectionRemoved;
        public event EventHandler Clearing;
        public event EventHandler Cleared;

        /// <summary>
        /// Built once per project from the static settings, and also used as the lock object that
        /// serializes Load and Save on this instance.
        /// </summary>
        private readonly JsonSerializer _serializer =
            JsonSerializer.Create(SerializerSettings);

        public bool IsDirty => ComponentGraph.IsDirty;

        public IEnumerable<SuiteComponent> Components => ComponentGraph.Vertices;

        public IEnumerable<SuiteConnection> Connections => ComponentGraph.Edges;

        public ComponentGraph ComponentGraph { get; private set; }

        /// <summary>
        /// The caller keeps ownership of dataStream; the readers wrapped around it are not disposed
        /// here, so the stream is left open.
        /// </summary>
        public void Load(Stream dataStream)
        {
            lock (_serializer)
            {
                var stp = new System.Diagnostics.Stopwatch();
                stp.Start();
                var projectData = _serializer.Deserialize<SuiteProjectData>(
                    new JsonTextReader(new StreamReader(dataStream))
                );
                // Both log lines read the same running stopwatch, so the second figure includes
                // the first.
                Logger.Info(() => $"ToolSuiteProject loaded in {stp.ElapsedMilliseconds} ms (json only)");
                // Suspends dirty tracking while the graph is rebuilt; the finally resumes it even
                // if the import throws, in which case the reset below is skipped.
                ComponentGraph.SuppressIsDirty();
                try
                {
                    ImportData(projectData);
                }
                finally
                {
                    ComponentGraph.ResumeIsDirty();
                }

                // Set explicitly after resuming, so a freshly loaded project reports clean
                // whatever its state was before.
                ComponentGraph.IsDirty = false;
                Logger.Info(() => $"ToolSuiteProject loaded in {stp.ElapsedMilliseconds} ms (json + graph import)");
            }
        }

        public void Save(Stream dataStream)
        {
            lock (_serializer)
            {
                var stp = new System.Diagnostics.Stopwatch();
                stp.Start();
                // A new empty cache is passed, so each save walks the whole graph afresh.
                var projectData = ExportData(new Dictionary<object, object>());
                Logger.Info(() => $"ToolSuiteProject saved in {stp.ElapsedMilliseconds} ms (graph export)");
                var jsonWriter = new JsonTextWriter(new StreamWriter(dataStream));
                _serializer.Serialize(
                    jsonWriter,
                    projectData
                );
                // Flushing pushes the buffered text through the StreamWriter into dataStream
                // without closing it; without it the data could stay in the writer's buffer.
                jsonWriter.Flush();
                // Reached only if serialization succeeded, so a failed save leaves the project
                // dirty.
                ComponentGraph.IsDirty = false;
                Logger.Info(() => $"ToolSuiteProject saved in {stp.ElapsedMilliseconds} ms (json + graph export)");
            }
        }

        protected override void ExportDataImpl(
            SuiteProjectData data,
            Dictionary<object, object> exportCache)
        {
            // Only the graph is filled in here; the project id comes from CreateData.
            data.ComponentGraph = ComponentGraph.SuiteExportData(exportCache);
        }

        protected override SuiteProjectData CreateData()
        {
            // Seeds the export data with the current Id, so a saved file carries the project's
            // identity.
            return new SuiteProjectData(Id);
        }

        public void ImportData(SuiteProjectData data)
        {
            ImportData(data, new Dictionary<object, object>());
        }

        public void ImportData(SuiteProjectData data, Dictionary<object, object> importCache)
        {
            // The cache maps each data object to the object built from it. If this data was
            // already imported into this very project the call returns at once; if it maps to
            // another object, the import runs and the entry is overwritten. The entry is written
            // only after ImportDataImpl returns.
            if (importCache.TryGetValue(data, out var cached) &&
                cached == this)
            {
                return;
            }

            ImportDataImpl(data, importCache);
            importCache[data] = this;
        }

        protected virtual void ImportDataImpl(
            SuiteProjectData data,
            Dictionary<object, object> importCache)
        {
            // A missing Id in the data yields a new Guid, so the project always ends up with an
            // id.
            Id = data.Id ?? Guid.NewGuid();
            ComponentGraph.ImportData(data.ComponentGraph, importCache);
        }

        internal void Clear()
        {
            // Raised before the graph empties, so handlers can still read the components; Cleared
            // follows from the graph's own event.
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
            // True when at least one edge between the two components joins exactly this connector
            // pair.
            return GetConnections(sourceConnector, targetConnector).Any();
        }

        public IEnumerable<SuiteConnection> GetConnections(SuiteComponent sourceComponent,
            SuiteComponent targetComponent)
        {
            // The success flag is ignored; a null result becomes an empty array so callers can
            // enumerate without checks.
            ComponentGraph.TryGetEdges(sourceComponent, targetComponent, out var connections);
            return connections ?? Array.Empty<SuiteConnection>();
        }

        public IEnumerable<SuiteConnection> GetConnections(Connector sourceConnector,
            Connector targetConnector)
        {
            // The double cast needs each connector's component to be a SuiteComponent at run time.
            // For two edges A to B, one from out1 to in1 and one from out2 to in1, asking for out1
            // and in1 keeps only the first.
            return GetConnections((SuiteComponent)(object)sourceConnector.Component, (SuiteComponent)(object)targetConnector.Component)
                .Where(connection => connection.SourceConnector == sourceConnector &&
                                     connection.TargetConnector == targetConnector);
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
            ComponentGraph.TryGetOutEdges(endPoint, out IEnumerable<SuiteConnection> connections);
            return connections ?? Array.Empty<SuiteConnection>();
        }

        public IEnumerable<SuiteConnection> GetInConnections(Endpoint endPoint)
        {
            ComponentGraph.TryGetInEdges(endPoint, out IEnumerable<SuiteConnection> connections);
            return connections ?? Array.Empty<SuiteConnection>();
        }

        public IEnumerable<SuiteConnection> GetConnections(Endpoint endPoint)
        {
            // Outgoing edges come first, then incoming; the sequence is lazy, and an edge that is
            // both an out- and in-edge of the endpoint is listed twice.
            return GetOutConnections(endPoint).Concat(GetInConnections(endPoint));
        }

        public IEnumerable<SuiteConnection> GetConnections(SuiteComponent component)
        {
            // Same ordering and duplication rule as the endpoint overload, applied to the
            // component's edges.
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

        [NotifyPropertyChangedInvocator]
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Static fields are set before any instance exists, so the instance serializer above
        /// always sees these settings despite the declaration order.
        /// </summary>
        private static readonly JsonSerializerSettings SerializerSettings = new ComponentDataJsonSettings
        {
            Formatting = Formatting.Indented
        };
    }
}
