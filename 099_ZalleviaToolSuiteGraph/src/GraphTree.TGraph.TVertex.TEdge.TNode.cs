/*
 * Keeps a tree of nodes that mirrors a graph, in which child nodes follow out-edges, so a vertex
 * reached from several parents appears once under each of them. Init builds the first root nodes
 * through the node creator and indexes every node by its vertex. It then subscribes to the graph's
 * vertex and edge events and to each vertex's PropertyChanged. Each handler edits the tree and the
 * index together. For vertices with a Dynamic policy, root membership is mirrored in an IsRootNode
 * metadata flag: OnSubItemsChanged writes the flag and Vertex_PropertyChanged acts on its changes.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using Zallevia.ToolSuite.SDK;
using Zallevia.ToolSuite.SDK.Collections;
using Zallevia.ToolSuite.SDK.Data;
using QuickGraph;

namespace Zallevia.ToolSuite.Graph
{
    public class GraphTree<TGraph, TVertex, TEdge, TNode> : TreeBase<TNode>, IDisposable
        where TGraph : Graph<TVertex, TEdge>
        where TVertex : Vertex
        where TEdge : GraphItem, IEdge<TVertex>
        where TNode : GraphTreeNode<TVertex, TNode>
    {
        /// <summary>
        /// Maps each vertex to every node that currently shows it, since one vertex can sit under
        /// several parents; every add or remove of a subtree must update it, or later edge and
        /// vertex events miss or repeat nodes.
        /// </summary>
        private MultiDictionary<TVertex, TNode> _nodesByVertex;
        private GraphTreeNodeCreator<TGraph, TVertex, TEdge, TNode> _nodeBuilder;
        private ReadOnlyObservableCollection<TNode> _readOnlyItems;
        /// <summary>
        /// Factory passed to the node creator for every node it builds.
        /// </summary>
        private readonly Func<TVertex, TNode> _createNode;

        /// <summary>
        /// Compared against PropertyChangedEventArgs.PropertyName in Vertex_PropertyChanged, so
        /// these must match the dotted names the vertices raise.
        /// </summary>
        private static readonly string IsRootNodePropertyName = "MetaData.IsRootNode";
        private static readonly string RootNodePolicyItemPropertyName = "MetaData.RootNodePolicy";

        public GraphTree(TGraph graph, Func<TVertex, TNode> createNode)
        {
            _createNode = createNode;
            // Read-only view over the root collection, exposed through Items; Clone builds a new
            // one for the copy.
            _readOnlyItems = new ReadOnlyObservableCollection<TNode>(InnerItems);
            Init(graph);
        }

        /// <summary>
        /// The default factory needs TNode to have a public constructor taking the vertex;
        /// otherwise Activator throws when the first node is built.
        /// </summary>
        public GraphTree(TGraph graph)
            : this(graph, vertex => (TNode)Activator.CreateInstance(typeof(TNode), vertex))
        {
        }

        /// <summary>
        /// Shared by the constructor and Clone: roots are built and indexed before the graph events
        /// are hooked, so no handler runs against a half-filled index.
        /// </summary>
        private void Init(TGraph graph)
        {
            Graph = graph;
            _nodesByVertex = new MultiDictionary<TVertex, TNode>();
            _nodeBuilder = new GraphTreeNodeCreator<TGraph, TVertex, TEdge, TNode>(Graph, _createNode);

            foreach (var vertex in graph.Vertices)
            {
                vertex.PropertyChanged += Vertex_PropertyChanged;
            }

            foreach (var node in _nodeBuilder.CreateRootNodes())
            {
                InnerItems.Add(node);
            }

            // build the node lookup
            foreach (var node in InnerItems.GetAllItems(allowDuplicates: false))
            {
                _nodesByVertex.Add(node.Vertex, node);
            }

            graph.VertexAdded += Graph_VertexAdded;
            graph.VertexRemoved += Graph_VertexRemoved;
            graph.EdgeAdded += Graph_EdgeAdded;
            graph.EdgeRemoved += Graph_EdgeRemoved;
        }

        /// <summary>
        /// When InnerItemsView is null, the base view is fetched and set to sort ascending with the
        /// node comparer, inside BeginInit/EndInit so both settings apply together.
        /// </summary>
        public override TreeItemCollectionView<TNode> ItemsView
        {
            get
            {
                var view = InnerItemsView;
                if (view == null)
                {
                    view = base.ItemsView;
                    view.BeginInit();
                    view.Comparer = GraphTreeNode<TVertex, TNode>.DefaultComparer;
                    view.SortOption = SortOption.Ascending;
                    view.EndInit();
                }
                return view;
            }
        }

        private void Graph_EdgeRemoved(TEdge removedEdge)
        {
            // Runs after the edge is gone, so a remaining parallel edge keeps the tree as it is;
            // for example, with two A→B edges, removing one leaves a count of 1 and the method
            // returns.
            if (Graph.OutEdges(removedEdge.Source).Count(edge => edge.Target == removedEdge.Target) > 0)
            {
                return;
            }

            // Only nodes of the target that hang directly under a node of the source are detached;
            // ToArray snapshots them because the loop edits the index.
            var removedNodes = _nodesByVertex.GetItems(removedEdge.Target).Where(treeNode => CheckParent(treeNode, removedEdge.Source)).ToArray();

            foreach (var treeNode in removedNodes)
            {
                treeNode.Remove();
                foreach (var subNode in treeNode.GetAllItems(allowDuplicates: false))
                {
                    _nodesByVertex.Remove(subNode.Vertex, subNode);
                }

                // If no node is left for the vertex and its policy is Dynamic, the vertex is
                // rebuilt as a parentless root so it stays visible.
                if (_nodesByVertex.GetItemCount(treeNode.Vertex) == 0 && GraphTreeNode<Vertex, GraphTreeNode>.GetRootNodePolicy(treeNode.Vertex) == RootNodePolicy.Dynamic)
                {
                    // a duplicate node of the only tree node for a node should be treated as a root node
                    var newTreeNode = _nodeBuilder.CreateTreeNode(treeNode.Vertex);
                    foreach (var item in newTreeNode.GetAllItems(allowDuplicates: false))
                    {
                        _nodesByVertex.Add(item.Vertex, item);
                    }

                    // Keeps the root list ordered by the vertices' OrderId.
                    InnerItems.BinaryInsert(newTreeNode, x => newTreeNode.Vertex.OrderId.CompareTo(x.Vertex.OrderId));

                    //
                    // Remove all allways root nodes that are already included a sub node.
                    // For example:
                    // IF there is a connection adpater and a function module,
                    // and the connection adapter an AO of another thing
                    // Then don't display the connection adapter twice.
                    //
                    var allSubNodes = newTreeNode.InnerItems.GetAllItems(allowDuplicates: false);
                    // A Dynamic root whose Id also occurs inside the new subtree is shown there
                    // already, so it is detached together with its index entries.
                    var redundantRootNodes = Items
                        .Where(treeNode => GraphTreeNode<Vertex, GraphTreeNode>.GetRootNodePolicy(treeNode.Vertex) == RootNodePolicy.Dynamic && allSubNodes.Any(subNode => subNode.Id == treeNode.Id))
                        .ToArray();

                    foreach(var redundantRootNode in redundantRootNodes)
                    {
                        redundantRootNode.Remove();
                        foreach (var subNode in redundantRootNode.GetAllItems(allowDuplicates: false))
                        {
                            _nodesByVertex.Remove(subNode.Vertex, subNode);
                        }
                    }
                }
            }
        }

        private void Graph_EdgeAdded(TEdge addedEdge)
        {
            // Only the first edge between this source and target changes the tree; a second
            // parallel edge gives a count of 2 and is ignored.
            if (Graph.OutEdges(addedEdge.Source).Count(edge => edge.Target == addedEdge.Target) != 1)
            {
                return;
            }

            bool nodeAdded = false;

            // if a tree node for this edge wasn't already in the tree, add it
            foreach (var parentNode in _nodesByVertex.GetItems(addedEdge.Source).ToArray())
            {
                // One copy of the target's subtree is built under every node of the source;
                // CreateTreeNode may return null, and then that parent gets nothing.
                var newTreeNode = _nodeBuilder.CreateTreeNode(addedEdge.Target, parentNode);
                if (newTreeNode != null)
                {
                    foreach (var item in newTreeNode.GetAllItems(allowDuplicates: false))
                    {
                        _nodesByVertex.Add(item.Vertex, item);
                    }

                    parentNode.InnerItems.BinaryInsert(newTreeNode, x => newTreeNode.Vertex.OrderId.CompareTo(x.Vertex.OrderId));
                    nodeAdded = true;
                }
            }


            if (!nodeAdded)
            {
                // nothing more if there wasn't a node added
                return;
            }

            // if a root node already exists in the tree for the vertex that was just added,
            // it was _not_ added as a child node to one of the other graph items, and needs to be removed.
            var rootNodesToRemove = Items
                .Where(treeNode => GraphTreeNode<Vertex, GraphTreeNode>.GetRootNodePolicy(treeNode.Vertex) == RootNodePolicy.Dynamic && treeNode.Id == addedEdge.Target.Id)
                .ToArray();

            foreach (var rootNode in rootNodesToRemove)
            {
                rootNode.Remove();
                foreach (var subNode in rootNode.GetAllItems(allowDuplicates: false))
                {
                    _nodesByVertex.Remove(subNode.Vertex, subNode);
                }
            }
        }

        /// <summary>
        /// Unhooks the vertex, then removes every node showing it, with their subtrees, from the
        /// index before detaching them from the tree.
        /// </summary>
        private void Graph_VertexRemoved(TVertex removedVertex)
        {
            removedVertex.PropertyChanged -= Vertex_PropertyChanged;

            foreach (var treeNode in _nodesByVertex.GetItems(removedVertex).ToArray())
            {
                foreach (var subNode in treeNode.GetAllItems(allowDuplicates: false))
                {
                    _nodesByVertex.Remove(subNode.Vertex, subNode);
                }

                treeNode.Remove();
            }
        }

        private void Graph_VertexAdded(TVertex addedVertex)
        {
            // New vertices are hooked here so that later metadata and OrderId changes reach the
            // tree.
            addedVertex.PropertyChanged += Vertex_PropertyChanged;

            var rootNodePolicy = GraphTreeNode<Vertex, GraphTreeNode>.GetRootNodePolicy(addedVertex);
            // Any policy other than Never gives a root node right away, including Dynamic;
            // a new vertex has no edges yet, so it has no other node.
            if (rootNodePolicy != RootNodePolicy.Never || rootNodePolicy == RootNodePolicy.Always)
            {
                TNode treeNodeToAdd = _nodeBuilder.CreateTreeNode(addedVertex);
                _nodesByVertex.Add(treeNodeToAdd.Vertex, treeNodeToAdd);
                InnerItems.BinaryInsert(treeNodeToAdd, x => treeNodeToAdd.Vertex.OrderId.CompareTo(x.Vertex.OrderId));
            }
        }

        /// <summary>
        /// Handles three properties: the root flag adds or removes a root, the policy sets the root
        /// flag, and OrderId re-sorts the vertex's nodes.
        /// </summary>
        private void Vertex_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            var vertex = (TVertex)sender;

            if (e.PropertyName == IsRootNodePropertyName)
            {
                if (GraphTreeNode<Vertex, GraphTreeNode>.GetIsRootNode(vertex))
                {
                    // Skips creating a root when Items already holds one with this vertex Id, so
                    // setting the flag for a root that already exists adds no second copy.
                    if(Items.All(treeNode => treeNode.Id != vertex.Id))
                    {
                        var newRootNode = _nodeBuilder.CreateTreeNode(vertex);

                        foreach (var node in newRootNode.GetAllItems(allowDuplicates: false))
                        {
                            _nodesByVertex.Add(node.Vertex, node);
                        }

                        InnerItems.Add(newRootNode);
                    }
                }
                else
                {
                    foreach (var treeNode in Items.Where(treeNode => treeNode.Id == vertex.Id).ToArray())
                    {
                        foreach (var node in treeNode.GetAllItems(allowDuplicates: false))
                        {
                            _nodesByVertex.Remove(node.Vertex, node);
                        }

                        treeNode.Remove();
                    }
                }
            }

            if (e.PropertyName == RootNodePolicyItemPropertyName)
            {
                // Always, or Dynamic with no node for the vertex, sets the flag to true; Never
                // sets it to false; Dynamic with existing nodes changes nothing.
                RootNodePolicy rootNodePolicy = GraphTreeNode<Vertex, GraphTreeNode>.GetRootNodePolicy(vertex);

                // Setting the root flag raises the root-flag change above, which adds or removes
                // the root node; a policy of Dynamic while nodes already exist leaves
                // the flag unchanged.
                if (rootNodePolicy == RootNodePolicy.Always || (rootNodePolicy == RootNodePolicy.Dynamic && _nodesByVertex.GetItemCount(vertex) == 0))
                {
                    GraphTreeNode<Vertex, GraphTreeNode>.SetIsRootNode(vertex, true);
                }
                else if (rootNodePolicy == RootNodePolicy.Never)
                {
                    GraphTreeNode<Vertex, GraphTreeNode>.SetIsRootNode(vertex, false);
                }
            }

            if (e.PropertyName == "OrderId")
            {
                var nodes = _nodesByVertex.GetItems(vertex);
                foreach(var node in nodes)
                {
                    var collection = node.Parent.InnerItems;
                    // The node's index in an OrderId-sorted copy of its siblings is where it
                    // belongs; Move shifts it there from its current index.
                    var oldIndex = collection.OrderBy(node => node.Vertex.OrderId).ToList().IndexOf(node);
                    var newIndex = collection.IndexOf(node);

                    collection.Move(newIndex, oldIndex);
                }
            }
        }

        /// <summary>
        /// True only when the node's parent is a TNode whose Vertex equals the given vertex by ==;
        /// a node with no parent always yields false.
        /// </summary>
        protected virtual bool CheckParent(TNode treeNode, TVertex vertex)
        {
            return treeNode.Parent != null ? (treeNode.Parent as TNode)?.Vertex == vertex : false;
        }
        protected override void OnSubItemsChanged(TreeItemCollection<TNode> collection, NotifyCollectionChangedAction action, IList newNodes, int newStartingIndex, IList oldNodes, int oldStartingIndex)
        {
            base.OnSubItemsChanged(collection, action, newNodes, newStartingIndex, oldNodes, oldStartingIndex);

            // Only changes to the root collection matter here: Dynamic vertices get their root
            // flag set when added as roots and cleared when removed, and a Reset empties the
            // index.
            if (ReferenceEquals(collection, InnerItems))
            {
                if (action == NotifyCollectionChangedAction.Add || action == NotifyCollectionChangedAction.Replace)
                {
                    if (newNodes != null)
                    {
                        foreach (var newNode in newNodes.Cast<TNode>().Where(newNode => GraphTreeNode<Vertex, GraphTreeNode>.GetRootNodePolicy(newNode.Vertex) == RootNodePolicy.Dynamic))
                        {
                            GraphTreeNode<Vertex, GraphTreeNode>.SetIsRootNode(newNode.Vertex, true);
                        }
                    }
                }

                if (action == NotifyCollectionChangedAction.Remove || action == NotifyCollectionChangedAction.Replace)
                {
                    if (oldNodes != null)
                    {
                        foreach (var oldNode in oldNodes.Cast<TNode>().Where(newNode => GraphTreeNode<Vertex, GraphTreeNode>.GetRootNodePolicy(newNode.Vertex) == RootNodePolicy.Dynamic))
                        {
                            GraphTreeNode<Vertex, GraphTreeNode>.SetIsRootNode(oldNode.Vertex, false);
                        }
                    }
                }

                if (action == NotifyCollectionChangedAction.Reset)
                {
                    _nodesByVertex.Clear();
                }
            }
        }

        public TGraph Graph { get; private set; }

        public IReadOnlyList<TNode> Items
        { get { return _readOnlyItems; } }

        /// <summary>
        /// The copy gets its own read-only wrapper and is initialised against a clone of the graph,
        /// so it subscribes to that graph's events and not to this tree's graph.
        /// </summary>
        public override object Clone()
        {
            var tree = (GraphTree<TGraph, TVertex, TEdge, TNode>)base.Clone(false);
            tree._readOnlyItems = new ReadOnlyObservableCollection<TNode>(tree.InnerItems);
            tree.Init((TGraph)Graph.Clone());
            return tree;
        }

        /// <summary>
        /// Searches the whole tree, not just the roots, and returns null when no node's vertex is
        /// of the given type with that node name.
        /// </summary>
        public TNode GetFirstNode<TGraphNode>(string name)
        {
            return InnerItems.GetAllItems(node => node.Vertex is TGraphNode && node.Name == name).FirstOrDefault();
        }

        public TNode GetFirstNode(string name)
        {
            return InnerItems.GetAllItems(node => node.Name == name).FirstOrDefault();
        }

        public IEnumerable<TNode> GetNodes(Guid id)
        {
            return InnerItems.GetAllItems(node => node.Id == id);
        }

        /// <summary>
        /// A null name returns every node in the tree; otherwise nodes match on the vertex's Name,
        /// not the node's.
        /// </summary>
        public IEnumerable<TNode> GetNodes(string name)
        {
            if (name == null)
            {
                return InnerItems.GetAllItems();
            }
            return InnerItems.GetAllItems(node => node.Vertex.Name == name);

        }

        /// <summary>
        /// Unhooks only the vertices that are in Graph at this point; the nodes and the index are
        /// left as they are.
        /// </summary>
        public void Dispose()
        {
            foreach (var vertex in Graph.Vertices)
            {
                vertex.PropertyChanged -= Vertex_PropertyChanged;
            }

            Graph.VertexAdded -= Graph_VertexAdded;
            Graph.VertexRemoved -= Graph_VertexRemoved;
            Graph.EdgeAdded -= Graph_EdgeAdded;
            Graph.EdgeRemoved -= Graph_EdgeRemoved;
        }
    }
}
