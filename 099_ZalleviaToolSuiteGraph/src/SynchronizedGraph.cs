/*
 * Keeps a directed graph as two maps from each vertex to a list of its outgoing and incoming
 * edges, and exposes it through the QuickGraph graph interfaces. Most queries pass a lambda to
 * SyncRoot.DoRead. Every mutation runs inside DoChange, which enters the upgradeable read lock and
 * records the calling thread; it then fires an "-ing" event, edits the maps inside
 * SyncRoot.DoWrite, and fires an "-ed" or "Not-ed" event. Handlers run through InvokeNonRecursive,
 * so a change started from a handler on the changing thread throws InvalidOperationException,
 * while nested changes made by the graph itself pass. Bulk removals first collect their items
 * under a read and then remove them one by one, so each item fires its own events.
 */
namespace Zallevia.ToolSuite.Graph
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Diagnostics.CodeAnalysis;
    using System.Linq;
    using System.Threading;
    using Zallevia.ToolSuite.SDK.Threading;
    using QuickGraph;
    using QuickGraph.Collections;


    /// <summary>
    /// Provides read and write synchronization via reader-writer-lock
    /// Allow access from another thread while firing events (no event handler locking!).
    /// But disallow firing events from event handlers (throw exception).
    /// Reading from exactly the same thread is always possible while firing events.
    /// </summary>
    /// <typeparam name="TVertex">type of the vertex</typeparam>
    /// <typeparam name="TEdge">type of the edge</typeparam>
    [DebuggerDisplay("VertexCount = {VertexCount}, EdgeCount = {EdgeCount}")]
    public class SynchronizedGraph<TVertex, TEdge> : IVertexAndEdgeListGraph<TVertex, TEdge>,
                                                     IMutableVertexAndEdgeListGraph<TVertex, TEdge>,
                                                     IBidirectionalGraph<TVertex, TEdge>,
                                                     IMutableBidirectionalGraph<TVertex, TEdge>,
                                                     IMutableVertexAndEdgeSet<TVertex, TEdge>
        where TEdge : IEdge<TVertex>
    {
        /// <summary>
        /// Fixed at construction; AddEdge reads it through AllowParallelEdges to decide whether a
        /// second edge between the same source and target is accepted.
        /// </summary>
        private readonly bool _allowParallelEdges;
        /// <summary>
        /// Each vertex of the graph is a key here and in _vertexInEdges; each edge sits in its
        /// source's out list. VertexCount, Vertices and Edges read this map.
        /// </summary>
        private IVertexEdgeDictionary<TVertex, TEdge> _vertexOutEdges;
        /// <summary>
        /// Holds each edge a second time, in its target's in list. This gives the in-edge queries
        /// their own lookup instead of a scan of every out list.
        /// </summary>
        private IVertexEdgeDictionary<TVertex, TEdge> _vertexInEdges;
        /// <summary>
        /// Kept in step by AddEdge (+1), RemoveEdge (-1) and DoClear (reset to 0). EdgeCount and
        /// IsEdgesEmpty read it without taking the lock.
        /// </summary>
        private int _edgeCount;
        /// <summary>
        /// Managed thread id of the thread running the outermost DoChange; set back to -1 when that
        /// call ends. Starts at 0 before any change.
        /// </summary>
        private int _changeThreadId;
        /// <summary>
        /// True only while InvokeNonRecursive runs event handlers. DoChange reads it to reject a
        /// change made from a handler on the changing thread.
        /// </summary>
        private bool _throwOnRecursion;


        /// <summary>
        /// Never assigned after initialization, so IsDirected is always true.
        /// </summary>
        private readonly bool _isDirected = true;
        /// <summary>
        /// A value of -1 or 0 means AddVertex creates edge lists with the default size; only a
        /// value above 0 presizes them.
        /// </summary>
        private int _edgeCapacity = -1;
        /// <summary>
        /// Shared by all readers and writers of this instance. DoChange takes its upgradeable read
        /// lock around a whole change, and the map edits run inside DoWrite.
        /// </summary>
        protected readonly FastReaderWriterLock SyncRoot = new FastReaderWriterLock();


        /// <summary>
        /// Allows parallel edges and leaves both the map and edge list sizes at their defaults.
        /// </summary>
        public SynchronizedGraph()
            : this(true)
        {
        }

        public SynchronizedGraph(bool allowParallelEdges)
            : this(allowParallelEdges, -1)
        {
        }

        public SynchronizedGraph(bool allowParallelEdges, int vertexCapacity)
            : this(allowParallelEdges, vertexCapacity, -1)
        {
        }

        /// <summary>
        /// A vertexCapacity of -1 or less selects the parameterless map constructor; any other
        /// value presizes both maps. edgeCapacity is stored for AddVertex, which uses it only when
        /// it is above 0.
        /// </summary>
        public SynchronizedGraph(bool allowParallelEdges, int vertexCapacity, int edgeCapacity)
        {
            this._allowParallelEdges = allowParallelEdges;
            if (vertexCapacity > -1)
            {
                this._vertexInEdges = new VertexEdgeDictionary<TVertex, TEdge>(vertexCapacity);
                this._vertexOutEdges = new VertexEdgeDictionary<TVertex, TEdge>(vertexCapacity);
            }
            else
            {
                this._vertexInEdges = new VertexEdgeDictionary<TVertex, TEdge>();
                this._vertexOutEdges = new VertexEdgeDictionary<TVertex, TEdge>();
            }

            this._edgeCapacity = edgeCapacity;
        }

        /// <summary>
        /// The factory is called twice with the same capacity, once for the in map and once for the
        /// out map. _edgeCapacity keeps its initializer of -1, so edge lists get the default size.
        /// </summary>
        public SynchronizedGraph(bool allowParallelEdges, int capacity, 
                                 Func<int, IVertexEdgeDictionary<TVertex, TEdge>> vertexEdgesDictionaryFactory)
        {
            this._allowParallelEdges = allowParallelEdges;
            this._vertexInEdges = vertexEdgesDictionaryFactory(capacity);
            this._vertexOutEdges = vertexEdgesDictionaryFactory(capacity);
        }



        public static Type EdgeType => typeof(TEdge);


        /// <summary>
        /// Capacity of edge container factories
        /// </summary>
        public int EdgeCapacity
        {
            get
            {
                return this._edgeCapacity;
            }
            set
            {
                this._edgeCapacity = value;
            }
        }

        #region IGraph<TVertex,TEdge> Members

        public bool IsDirected => this._isDirected;

        public bool AllowParallelEdges => this._allowParallelEdges;

        /// <summary>
        /// Checks only the out map; both maps hold the same keys.
        /// </summary>
        public bool IsVerticesEmpty => this._vertexOutEdges.Count == 0;

        public int VertexCount => this._vertexOutEdges.Count;

        #region Events 

        #region Cleared

        /// <summary>
        /// Raised once by Clear, after both maps are emptied. No per-vertex or per-edge events are
        /// fired for the removed items.
        /// </summary>
        public event EventHandler Cleared;

        /// <summary>
        /// Like every On* method here, this runs the handlers through InvokeNonRecursive. A handler
        /// that then calls a mutating method on the same thread throws, and the exception reaches
        /// the caller of the outer change.
        /// </summary>
        protected virtual void OnCleared(EventArgs e)
        {
            this.InvokeNonRecursive(() =>
            {
                if (this.Cleared != null)
                    this.Cleared(this, e);
            });
        }
        #endregion

        #region VertexAdded

        public event VertexAction<TVertex> VertexAdded;

        protected virtual void OnVertexAdded(TVertex vertex)
        {
            this.InvokeNonRecursive(() =>
                                        {
                                            if (this.VertexAdded != null)
                                                this.VertexAdded(vertex);
                                        });
        }
        #endregion

        #region VertexNotAdded

        /// <summary>
        /// Raised by AddVertex when the vertex is already in either map, including each endpoint
        /// that AddVerticesAndEdge finds already present.
        /// </summary>
        public event VertexAction<TVertex> VertexNotAdded;

        protected virtual void OnVertexNotAdded(TVertex vertex)
        {
            this.InvokeNonRecursive(() =>
                                        {
                                            if (this.VertexNotAdded != null)
                                                this.VertexNotAdded(vertex);
                                        });
        }
        #endregion

        #region VertexAdding

        /// <summary>
        /// Raised before AddVertex checks for the vertex, so it fires even when the vertex is then
        /// rejected.
        /// </summary>
        public event VertexAction<TVertex> VertexAdding;

        protected virtual void OnVertexAdding(TVertex vertex)
        {
            this.InvokeNonRecursive(() =>
                                        {
                                            if (this.VertexAdding != null)
                                                this.VertexAdding(vertex);
                                        });
        }
        #endregion

        #region VertexRemoved

        public event VertexAction<TVertex> VertexRemoved;

        protected virtual void OnVertexRemoved(TVertex vertex)
        {
            this.InvokeNonRecursive(() =>
                                        {
                                            if (this.VertexRemoved != null)
                                                this.VertexRemoved(vertex);
                                        });
        }
        #endregion

        #region VertexNotRemoved

        /// <summary>
        /// Raised by RemoveVertex when the vertex is not in the out map.
        /// </summary>
        public event VertexAction<TVertex> VertexNotRemoved;

        protected virtual void OnVertexNotRemoved(TVertex vertex)
        {
            this.InvokeNonRecursive(() =>
                                        {
                                            if (this.VertexNotRemoved != null)
                                                this.VertexNotRemoved(vertex);
                                        });
        }
        #endregion

        #region VertexRemoving

        /// <summary>
        /// Raised before the vertex's edges are cleared. Each of those edges then fires its own
        /// EdgeRemoving and EdgeRemoved events.
        /// </summary>
        public event VertexAction<TVertex> VertexRemoving;

        protected virtual void OnVertexRemoving(TVertex vertex)
        {
            this.InvokeNonRecursive(() =>
                                        {
                                            if (this.VertexRemoving != null)
                                                this.VertexRemoving(vertex);
                                        });
        }
        #endregion

        #region EdgeAdded

        public event EdgeAction<TVertex, TEdge> EdgeAdded;

        protected virtual void OnEdgeAdded(TEdge args)
        {
            this.InvokeNonRecursive(() =>
                                        {
                                            if (this.EdgeAdded != null)
                                                this.EdgeAdded(args);
                                        });
        }
        #endregion

        #region EdgeNotAdded

        /// <summary>
        /// Raised when parallel edges are disallowed and some edge already leads from the same
        /// source to the same target.
        /// </summary>
        public event EdgeAction<TVertex, TEdge> EdgeNotAdded;

        protected virtual void OnEdgeNotAdded(TEdge args)
        {
            this.InvokeNonRecursive(() =>
                                        {
                                            if (this.EdgeNotAdded != null)
                                                this.EdgeNotAdded(args);
                                        });
        }

        #endregion

        #region EdgeAdding

        /// <summary>
        /// Raised before the duplicate check, so it fires for edges that end up rejected too.
        /// </summary>
        public event EdgeAction<TVertex, TEdge> EdgeAdding;

        protected virtual void OnEdgeAdding(TEdge args)
        {
            this.InvokeNonRecursive(() =>
                                        {
                                            if (this.EdgeAdding != null)
                                                this.EdgeAdding(args);
                                        });
        }
        #endregion

        #region EdgeRemoved

        public event EdgeAction<TVertex, TEdge> EdgeRemoved;

        protected virtual void OnEdgeRemoved(TEdge edge)
        {
            this.InvokeNonRecursive(() =>
                                        {
                                            if (this.EdgeRemoved != null)
                                                this.EdgeRemoved(edge);
                                        });
        }
        #endregion

        #region EdgeNotRemoved

        /// <summary>
        /// Raised when the source is unknown or the edge is not in the source's out list.
        /// </summary>
        public event EdgeAction<TVertex, TEdge> EdgeNotRemoved;

        protected virtual void OnEdgeNotRemoved(TEdge edge)
        {
            this.InvokeNonRecursive(() =>
                                        {
                                            if (this.EdgeNotRemoved != null)
                                                this.EdgeNotRemoved(edge);
                                        });
        }
        #endregion

        #region EdgeRemoving

        public event EdgeAction<TVertex, TEdge> EdgeRemoving;

        protected virtual void OnEdgeRemoving(TEdge edge)
        {
            this.InvokeNonRecursive(() =>
                                        {
                                            if (this.EdgeRemoving != null)
                                                this.EdgeRemoving(edge);
                                        });
        }
        #endregion

        #endregion

        /// <summary>
        /// Saves the flag and restores it in finally, so a nested call restores the outer value and
        /// a throwing handler still clears the flag. Example: during EdgeRemoving the flag is true;
        /// afterwards it returns to false before the map edit.
        /// </summary>
        private void InvokeNonRecursive(Action action)
        {
            bool bak = this._throwOnRecursion;
            try
            {
                this._throwOnRecursion = true;
                action();
            }
            finally
            {
                this._throwOnRecursion = bak;
            }
        }


        // We want to changes the data, which is normally not allowed right now
        // but we allow it when reading within an upgradable lock. As soon, as
        // the Write Lock is requested while reading in the same thread, a lock upgrade
        // is performed and the changes are written exclusively.
        // If a change is triggered from an event handler, we check whether the change was
        // from the same thread. If yes, we throw an exception, which is thrown by the outer
        // change. In that way we avoid deadlocks of the reader-writer-lock.
        // Leaving a read lock with write lock held releases recours to the read lock and
        // we are able to leave all read locks.
        private TRet DoChange<TRet>(Func<TRet> changeFunc)
        {
            // A second change from the same thread finds its own id already recorded; a change
            // from another thread does not match and passes the check.
            int currentThreadId = Thread.CurrentThread.ManagedThreadId;
            bool isRecursiveThreadSwitch = currentThreadId == this._changeThreadId;
            // Throws only when the nested change comes from event handler code. A nested change
            // made by the graph itself, such as RemoveVertex calling RemoveEdge inside its write,
            // runs with the flag false and is allowed.
            if (isRecursiveThreadSwitch && this._throwOnRecursion)
            {
                throw new InvalidOperationException("Recursive change is not allowed - " +
                                                    "please check the attached event handlers");
            }

            this.SyncRoot.EnterUpgradeableReadLock();
            // Assigned after the lock is entered, so a thread waiting for the lock cannot
            // overwrite the id of the thread that holds it.
            this._changeThreadId = currentThreadId;
            try
            {
                return changeFunc();
            }
            finally
            {
                // Only the outermost call resets the id. A nested call leaves it set so that the
                // outer change is still recorded when the nested call returns.
                if (!isRecursiveThreadSwitch)
                {
                    this._changeThreadId = -1;
                }
                this.SyncRoot.ExitUpgradeableReadLock();
            }

        }

        // non generic method
        private void DoChange(Action changeAction)
        {
            // Same check, lock and reset order as the generic DoChange, for changes without a
            // result, such as Clear.
            int currentThreadId = Thread.CurrentThread.ManagedThreadId;
            bool isRecursiveThreadSwitch = currentThreadId == this._changeThreadId;
            if (isRecursiveThreadSwitch && this._throwOnRecursion)
            {
                throw new InvalidOperationException("Recursive change is not allowed - " +
                                                    "please check the attached event handlers");
            }

            this.SyncRoot.EnterUpgradeableReadLock();
            this._changeThreadId = currentThreadId;
            try
            {
                changeAction();
            }
            finally
            {
                if (!isRecursiveThreadSwitch)
                {
                    this._changeThreadId = -1;
                }
                this.SyncRoot.ExitUpgradeableReadLock();
            }

        }

        public bool ContainsVertex(TVertex v)
        {
            return this.SyncRoot.DoRead(() => this._vertexOutEdges.ContainsKey(v));
        }

        /// <summary>
        /// A vertex missing from the graph counts as having no out-edges; it does not cause an
        /// error.
        /// </summary>
        public bool IsOutEdgesEmpty(TVertex v)
        {
            return this.SyncRoot.DoRead(() => 
                                            {
                                                IEdgeList<TVertex, TEdge> edges;
                                                return !this._vertexOutEdges.TryGetValue(v, out edges)
                                                       || edges.Count == 0;
                                            });
        }

        /// <summary>
        /// Returns 0 both for an unknown vertex and for a vertex without out-edges, so the result
        /// cannot tell the two apart.
        /// </summary>
        public int OutDegree(TVertex v)
        {
            return this.SyncRoot.DoRead(() =>
                                            {
                                                IEdgeList<TVertex, TEdge> edges;
                                                return this._vertexOutEdges.TryGetValue(v, out edges)
                                                           ? edges.Count
                                                           : 0;
                                            });
        }

        /// <summary>
        /// An unknown vertex gives an empty sequence rather than null or an exception.
        /// </summary>
        public IEnumerable<TEdge> OutEdges(TVertex v)
        {
            IEnumerable<TEdge> edges;
            if (!this.TryGetOutEdges(v, out edges))
                return System.Linq.Enumerable.Empty<TEdge>();
            return edges;
        }

        public bool TryGetInEdges(TVertex v, out IEnumerable<TEdge> edges)
        {
            // The lambda returns null for an unknown vertex, and the null result becomes the false
            // return value.
            edges = this.SyncRoot.DoRead(
                () =>
                {
                    IEdgeList<TVertex, TEdge> inEdges;
                    return this._vertexInEdges.TryGetValue(v, out inEdges) ? inEdges : null;
                });

            return edges != null;
        }

        public bool TryGetOutEdges(TVertex v, out IEnumerable<TEdge> edges)
        {
            edges = this.SyncRoot.DoRead(
                () =>
                    {
                        IEdgeList<TVertex, TEdge> outEdges;
                        return this._vertexOutEdges.TryGetValue(v, out outEdges) ? outEdges : null;
                    });

            return edges != null;
        }

        /// <summary>
        /// Gives default(TEdge) for an unknown vertex or for an index at or past the list's Count.
        /// Example: with 2 out-edges, index 2 yields default.
        /// </summary>
        public TEdge OutEdge(TVertex v, int index)
        {
            return this.SyncRoot.DoRead(() =>
                                            {
                                                IEdgeList<TVertex, TEdge> edges;
                                                return this._vertexOutEdges.TryGetValue(v, out edges)
                                                       && index < edges.Count
                                                           ? edges[index]
                                                           : default(TEdge);
                                            });
        }

        public bool IsInEdgesEmpty(TVertex v)
        {
            return this.SyncRoot.DoRead(() =>
                                            {
                                                IEdgeList<TVertex, TEdge> edges;
                                                return !this._vertexInEdges.TryGetValue(v, out edges) ||
                                                       edges.Count == 0;
                                            });
        }

        public int InDegree(TVertex v)
        {
            return this.SyncRoot.DoRead(() =>
                                            {
                                                IEdgeList<TVertex, TEdge> edges;
                                                return this._vertexInEdges.TryGetValue(v, out edges)
                                                           ? edges.Count
                                                           : 0;
                                            });
        }

        public IEnumerable<TEdge> InEdges(TVertex v)
        {
            IEnumerable<TEdge> edges;
            if (!this.TryGetInEdges(v, out edges))
                return System.Linq.Enumerable.Empty<TEdge>();
            return edges;
        }

        /// <summary>
        /// Same lookup as OutEdge, made in the in map.
        /// </summary>
        public TEdge InEdge(TVertex v, int index)
        {
            return this.SyncRoot.DoRead(() =>
                                            {
                                                IEdgeList<TVertex, TEdge> edges;
                                                return this._vertexInEdges.TryGetValue(v, out edges) && index < edges.Count 
                                                           ? edges[index] 
                                                           : default(TEdge);
                                            });
        }

        /// <summary>
        /// A self-loop counts twice, since it is in the vertex's in list and in its out list.
        /// Example: edges v-&gt;v and a-&gt;v give InDegree 2 + OutDegree 1 = 3.
        /// </summary>
        public int Degree(TVertex v)
        {
            return this.SyncRoot.DoRead(() => this.InDegree(v) + this.OutDegree(v));
        }

        #endregion

        #region IEdgeListGraph<TVertex,TEdge> Members

        public bool IsEdgesEmpty => this._edgeCount == 0;

        public int EdgeCount => this._edgeCount;

        public IEnumerable<TEdge> Edges
        {
            get
            {
                // Built lazily over the out lists, so every edge appears once, under its source.
                // The query is evaluated when enumerated, not under DoRead.
                return from edges in this._vertexOutEdges.Values
                       from edge in edges
                       select edge;
            }
        }

        /// <summary>
        /// A copy of the vertices, taken under the read lock.
        /// </summary>
        public IEnumerable<TVertex> Vertices => this.SyncRoot.DoRead(() => this._vertexOutEdges.Keys.ToArray());

        /// <summary>
        /// Matches any out-edge of source whose Target equals target, not one particular edge
        /// object. An unknown source gives false.
        /// </summary>
        public bool ContainsEdge(TVertex source, TVertex target)
        {
            IEnumerable<TEdge> edges;
            if (!this.TryGetOutEdges(source, out edges))
                return false;

            return edges.Any(outEdge => outEdge.Target.Equals(target));
        }

        public bool TryGetEdge(TVertex source, TVertex target, out TEdge edge)
        {
            // Out parameters cannot be used inside a lambda, so the found edge is passed out
            // through this captured local.
            TEdge foundEdge = default(TEdge);

            bool edgeFound = this.SyncRoot.DoRead(() =>
                                                      {
                                                          IEdgeList<TVertex, TEdge> outEdges;
                                                          if (this._vertexOutEdges.TryGetValue(
                                                              source, out outEdges))
                                                          {
                                                              // The first out-edge reaching target is taken; without one
                                                              // the result is false, also for value-type edges.
                                                              foreach (var e in outEdges)
                                                              {
                                                                  if (e.Target.Equals(target))
                                                                  {
                                                                      foundEdge = e;
                                                                      return true;
                                                                  }
                                                              }
                                                          }

                                                          return false;
                                                      });

            edge = foundEdge;
            return edgeFound;
        }

        public bool TryGetEdges(TVertex source, TVertex target, out IEnumerable<TEdge> edges)
        {
            // Collects every out-edge of source whose Target equals target into an array. An
            // unknown source gives an empty array through OutEdges.
            edges = this.SyncRoot.DoRead(
                () => this.OutEdges(source).Where(edge => edge.Target.Equals(target)).ToArray());

            return edges != null;
        }

        /// <summary>
        /// Looks only in the source's out list and compares with the list's Contains, so it tests
        /// for this edge value, not just for its endpoints.
        /// </summary>
        public bool ContainsEdge(TEdge edge)
        {
            return this.SyncRoot.DoRead(() =>
                                            {
                                                IEdgeList<TVertex, TEdge> edges;
                                                return this._vertexOutEdges.TryGetValue(edge.Source, out edges)
                                                       && edges.Contains(edge);
                                            });
        }

        #endregion

        #region IMutableGraph<TVertex,TEdge> Members




        #region Vertices

        /// <summary>
        /// Order: VertexAdding fires, the maps are checked and filled under the write, then
        /// VertexAdded or VertexNotAdded fires. All three steps run inside one DoChange.
        /// </summary>
        public virtual bool AddVertex(TVertex v)
        {
            return this.DoChange(() =>
            {
                this.OnVertexAdding(v);
                bool added = false;

                this.SyncRoot.DoWrite(() =>
                                          {
                                              // The vertex counts as new only if neither map has
                                              // it, and it is then added to both, so the maps keep
                                              // the same keys.
                                              added = !this._vertexOutEdges.ContainsKey(v) &&
                                                      !this._vertexInEdges.ContainsKey(v);

                                              if (added)
                                              {
                                                  if (this.EdgeCapacity > 0)
                                                  {
                                                      this._vertexOutEdges.Add(v, new EdgeList<TVertex, TEdge>(this.EdgeCapacity));
                                                      this._vertexInEdges.Add(v, new EdgeList<TVertex, TEdge>(this.EdgeCapacity));
                                                  }
                                                  else
                                                  {
                                                      this._vertexOutEdges.Add(v, new EdgeList<TVertex, TEdge>());
                                                      this._vertexInEdges.Add(v, new EdgeList<TVertex, TEdge>());
                                                  }
                                              }
                                          });

                if (added)
                    this.OnVertexAdded(v);
                else
                    this.OnVertexNotAdded(v);

                return added;
            });
        }

        public virtual int AddVertexRange(IEnumerable<TVertex> vertices)
        {
            // Count with a predicate calls AddVertex for every element and counts the true
            // results. Example: [a, b, a] into an empty graph adds a and b and returns 2.
            return vertices.Count(this.AddVertex);
        }


        /// <summary>
        /// Order: VertexRemoving fires, then the edges are cleared and the vertex removed under the
        /// write, then VertexRemoved or VertexNotRemoved fires.
        /// </summary>
        public virtual bool RemoveVertex(TVertex v)
        {
            return this.DoChange(() =>
            {
                this.OnVertexRemoving(v);
                bool removed = false;

                this.SyncRoot.DoWrite(() =>
                                          {
                                              removed = this._vertexOutEdges.ContainsKey(v);

                                              if (removed)
                                              {
                                                  // Goes through RemoveEdge for each edge, so
                                                  // _edgeCount drops and per-edge events fire. The
                                                  // nested DoChange calls pass because the recursion
                                                  // flag is false at this point.
                                                  this.ClearEdges(v);
                                                  this._vertexOutEdges.Remove(v);
                                                  this._vertexInEdges.Remove(v);
                                              }
                                          });

                if (removed)
                    this.OnVertexRemoved(v);
                else
                    this.OnVertexNotRemoved(v);

                return removed;
            });
        }

        /// <summary>
        /// Collects the matching vertices under a read, then removes them outside it. Each
        /// RemoveVertex then takes its own change and fires its own events; the result counts the
        /// vertices actually removed.
        /// </summary>
        public int RemoveVertexIf(VertexPredicate<TVertex> predicate)
        {
            VertexList<TVertex> vertices = new VertexList<TVertex>();
            this.SyncRoot.DoRead(() => vertices.AddRange(
                                     this._vertexOutEdges.Keys.Where(
                                         vertex => predicate(vertex))));
            return vertices.Count(this.RemoveVertex);
        }

        #endregion

        #region Edges


        /// <summary>
        /// Both endpoints must already be in the graph, because the out and in lists are fetched
        /// with the map indexers. AddVerticesAndEdge adds the endpoints first.
        /// </summary>
        public virtual bool AddEdge(TEdge e)
        {
            return this.DoChange(() =>
                                     {
                                         this.OnEdgeAdding(e);
                                         bool added = false;

                                         this.SyncRoot.DoWrite(() =>
                                                                   {
                                             // Add edge only if parallel edges are allowed or it does not already exist
                                             added = this.AllowParallelEdges || !this.ContainsEdge(e.Source, e.Target);
                                                                       
                                                                       // A self-loop v->v goes into v's out list and v's in
                                                                       // list, and it counts as one edge.
                                                                       if (added)
                                                                       {
                                                                           this._vertexOutEdges[e.Source].Add(e);
                                                                           this._vertexInEdges[e.Target].Add(e);
                                                                           this._edgeCount++;
                                                                       }
                                                                   });

                                         if (added)
                                             this.OnEdgeAdded(e);
                                         else
                                             this.OnEdgeNotAdded(e);

                                         return added;
                                     });
        }


        /// <summary>
        /// Tries every edge, even after a rejection, and returns how many were added.
        /// </summary>
        public int AddEdgeRange(IEnumerable<TEdge> edges)
        {
            return edges.Count(this.AddEdge);
        }

        /// <summary>
        /// The results of the AddVertex calls are ignored; an endpoint already present only fires
        /// VertexNotAdded. The return value reports the edge alone.
        /// </summary>
        public virtual bool AddVerticesAndEdge(TEdge e)
        {
            this.AddVertex(e.Source);
            this.AddVertex(e.Target);
            return this.AddEdge(e);
        }

        public int AddVerticesAndEdgeRange(IEnumerable<TEdge> edges)
        {
            return edges.Count(this.AddVerticesAndEdge);
        }

        /// <summary>
        /// Removal from the source's out list decides the outcome. Only when that succeeds is the
        /// edge taken out of the target's in list and _edgeCount lowered.
        /// </summary>
        public virtual bool RemoveEdge(TEdge e)
        {
            return this.DoChange(() =>
            {
                this.OnEdgeRemoving(e);
                bool removed = false;
                this.SyncRoot.DoWrite(() =>
                {
                    IEdgeList<TVertex, TEdge> edges;
                    removed = this._vertexOutEdges.TryGetValue(e.Source, out edges) &&
                              edges.Remove(e);
                    if (removed)
                    {
                        this._vertexInEdges[e.Target].Remove(e);
                        this._edgeCount--;
                    }
                });

                if (removed)
                    this.OnEdgeRemoved(e);
                else
                    this.OnEdgeNotRemoved(e);

                return removed;
            });
        }

        /// <summary>
        /// Snapshots the matching edges first, so the out lists are not changed while they are
        /// enumerated. The removals then run one by one outside the read.
        /// </summary>
        public int RemoveEdgeIf(EdgePredicate<TVertex, TEdge> predicate)
        {
            EdgeList<TVertex, TEdge> edgeList = new EdgeList<TVertex, TEdge>();
            this.SyncRoot.DoRead(() =>
                                     edgeList.AddRange(
                                         from edges in this._vertexOutEdges.Values
                                         from edge in edges
                                         where predicate(edge)
                                         select edge));
            return edgeList.Count(this.RemoveEdge);
        }

        /// <summary>
        /// v must be a vertex of the graph, since its out list is fetched with the map indexer. The
        /// matches are copied before any removal.
        /// </summary>
        public int RemoveOutEdgeIf(TVertex v, EdgePredicate<TVertex, TEdge> predicate)
        {
            var edges = new EdgeList<TVertex, TEdge>();
            this.SyncRoot.DoRead(() =>
                                     edges.AddRange(
                                         from edge in this._vertexOutEdges[v]
                                         where predicate(edge)
                                         select edge));
            return edges.Count(this.RemoveEdge);
        }

        /// <summary>
        /// Same pattern as RemoveOutEdgeIf, over v's in list. An edge is removed through
        /// RemoveEdge, which finds it through its source.
        /// </summary>
        public int RemoveInEdgeIf(TVertex v, EdgePredicate<TVertex, TEdge> predicate)
        {
            var edges = new EdgeList<TVertex, TEdge>();
            this.SyncRoot.DoRead(() =>
                            edges.AddRange(
                                from edge in this._vertexInEdges[v]
                                where predicate(edge)
                                select edge));
            return edges.Count(this.RemoveEdge);
        }

        /// <summary>
        /// Copies the out list to an array under the read, so RemoveEdge can change the list during
        /// the loop.
        /// </summary>
        public void ClearOutEdges(TVertex v)
        {
            TEdge[] outEdges = this.SyncRoot.DoRead(() => this._vertexOutEdges[v].ToArray());
            foreach (var outEdge in outEdges)
                this.RemoveEdge(outEdge);
        }

        public void ClearInEdges(TVertex v)
        {
            TEdge[] inEdges = this.SyncRoot.DoRead(() => this._vertexInEdges[v].ToArray());
            foreach (var inEdge in inEdges)
                this.RemoveEdge(inEdge);
        }

        /// <summary>
        /// The in-edge snapshot is taken after the out-edges are gone, so a self-loop v-&gt;v is
        /// removed once, in the out pass.
        /// </summary>
        public void ClearEdges(TVertex v)
        {
            this.ClearOutEdges(v);
            this.ClearInEdges(v);
        }

        /// <summary>
        /// Runs over the lists of both maps without SyncRoot.
        /// </summary>
        public void TrimEdgeExcess()
        {
            foreach (var edges in this._vertexInEdges.Values)
                edges.TrimExcess();
            foreach (var edges in this._vertexOutEdges.Values)
                edges.TrimExcess();
        }

        #endregion

        /// <summary>
        /// DoClear empties both maps and resets the count under the write. Cleared then fires
        /// inside the same DoChange, so a handler that changes the graph on this thread throws.
        /// </summary>
        public virtual void Clear()
        {
            this.DoChange(() =>
                              {
                                  this.SyncRoot.DoWrite(this.DoClear);
                                  this.OnCleared(EventArgs.Empty);
                              });
        }

        #endregion

        #region IMutableVertexAndEdgeListGraph<TVertex,TEdge> Members

        /// <summary>
        /// Replaces v by joining each in-neighbour to each out-neighbour. Example: a-&gt;v, v-&gt;b
        /// and v-&gt;c give new edges a-&gt;b and a-&gt;c. Both lists are copied before
        /// RemoveVertex, because removing v clears them.
        /// </summary>
        public void MergeVertex(TVertex v, EdgeFactory<TVertex, TEdge> edgeFactory)
        {
            TEdge[] inedges = null;
            TEdge[] outedges = null;
            this.SyncRoot.DoRead(
                () =>
                    {
                        inedges = this._vertexInEdges[v].ToArray();
                        outedges = this._vertexOutEdges[v].ToArray();
                    });

            // remove the vertex
            this.RemoveVertex(v);

            foreach (var inEdge in inedges)
            {
                var s = inEdge.Source;
                // A self-loop on v is skipped on both sides; otherwise the factory would be asked
                // for edges that touch the removed vertex.
                if (s.Equals(v))
                    continue;

                foreach (var outEdge in outedges.Where(target => !v.Equals(target.Target)))
                    this.AddEdge(edgeFactory(inEdge.Source, outEdge.Target));
            }
        }

        public void MergeVertexIf(VertexPredicate<TVertex> vertexPredicate, EdgeFactory<TVertex, TEdge> edgeFactory)
        {
            // VertexCount / 4 only sets the list's starting capacity.
            var mergeVertices = new VertexList<TVertex>(this.VertexCount / 4);
            this.SyncRoot.DoRead(() => 
                                    mergeVertices.AddRange(
                                        this._vertexOutEdges.Keys.Where(
                                            v => vertexPredicate(v))));
            // Each vertex was collected before any merge, and a merge removes only its own vertex,
            // so the later vertices in the list are still present when reached.
            foreach (var vertex in mergeVertices)
                this.MergeVertex(vertex, edgeFactory);
        }

        #endregion

        #region IClonableGraph<TVertex,TEdge> Members

        /// <summary>
        /// MemberwiseClone copies every field. The two vertex maps are then replaced with their own
        /// Clone results, so later map changes on either graph do not show in the other.
        /// </summary>
        public SynchronizedGraph<TVertex, TEdge> Clone()
        {
            SynchronizedGraph<TVertex, TEdge> clone = null;
            this.SyncRoot.DoRead(() =>
                                     {
                                         // Copy to access all fields
                                         clone = (SynchronizedGraph<TVertex, TEdge>) this.MemberwiseClone();
                                         clone._vertexInEdges = this._vertexInEdges.Clone();
                                         clone._vertexOutEdges = this._vertexOutEdges.Clone();
                                         return clone;
                                     });
            return clone;
        }

        #endregion

        /// <summary>
        /// Called only inside DoWrite from Clear; the count reset keeps EdgeCount in step with the
        /// emptied maps.
        /// </summary>
        private void DoClear()
        {
            this._vertexOutEdges.Clear();
            this._vertexInEdges.Clear();
            this._edgeCount = 0;
        }
    }
}
