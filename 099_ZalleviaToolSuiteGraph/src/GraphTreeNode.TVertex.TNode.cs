/*
 * Wraps a graph vertex as a tree node whose name and id come from that vertex. The root policy and
 * root flag are stored in the vertex's MetaData rather than in the node, so every node built for
 * the same vertex sees the same values. Children are exposed through a read-only wrapper over
 * InnerItems, and Clone rebuilds that wrapper for the copy. DefaultComparer sorts by OrderId when
 * both vertices are ordered, and by ordinal name otherwise.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Zallevia.ToolSuite.SDK;
using Zallevia.ToolSuite.SDK.Data;
using Zallevia.ToolSuite.SDK.Collections;

namespace Zallevia.ToolSuite.Graph
{
    public class GraphTreeNode<TVertex, TNode> : TreeItem<TNode>
                                                 where TVertex : Vertex
                                                 where TNode : GraphTreeNode<TVertex, TNode>
    {
        private static GraphTreeNodeComparer _defaultComparer;
        /// <summary>
        /// Must wrap this instance's own InnerItems, which is why Clone builds a new one instead of
        /// keeping the field that base.Clone left behind.
        /// </summary>
        private ReadOnlyObservableCollection<TNode> _readOnlyItems;



        public static IComparer<TNode> DefaultComparer
        {
            // Created on first access and then reused for every later call.
            get { return _defaultComparer ?? (_defaultComparer = new GraphTreeNodeComparer()); }
        }



        public GraphTreeNode(TVertex vertex)
        {
            Vertex = vertex;
            _readOnlyItems = new ReadOnlyObservableCollection<TNode>(InnerItems);
        }



        /// <summary>
        /// Pre-order depth-first walk that adds this node before its descendants and follows
        /// ItemsView, not Items. Example: a root with children A (which holds B) and C yields root,
        /// A, B, C.
        /// </summary>
        internal void FillFilteredTreeNodeList(IList<TNode> nodeList)
        {
            nodeList.Add((TNode) this);

            foreach (TNode item in ItemsView)
            {
                item.FillFilteredTreeNodeList(nodeList);
            }
        }



        public IReadOnlyList<TNode> Items
        {
            get { return _readOnlyItems; }
        }



        public override object Clone()
        {
            var clone = (TNode) base.Clone();
            // Without this step the clone's Items could point at a collection other than the
            // clone's own InnerItems.
            clone._readOnlyItems = new ReadOnlyObservableCollection<TNode>(clone.InnerItems);
            return clone;
        }



        public static RootNodePolicy GetRootNodePolicy(TVertex vertex)
        {
            // The policy is looked up by its type alone, and the type's default is returned when
            // the vertex has none stored.
            return vertex.MetaData.GetValueOrDefault<RootNodePolicy>();
        }



        public static void SetRootNodePolicy(TVertex vertex, RootNodePolicy value)
        {
            vertex.MetaData.SetValue(value);
        }



        public RootNodePolicy RootNodePolicy
        {
            get { return GetRootNodePolicy(Vertex); }
            set
            {
                // Returning early on an unchanged value means no PropertyChanged is raised and
                // IsRootNode is not re-forced.
                if (value == RootNodePolicy) return;

                SetRootNodePolicy(Vertex, value);
                OnPropertyChanged("RootNodePolicy");

                // Always and Never force IsRootNode to match; any other policy leaves the
                // current root flag as it is.
                if (value == RootNodePolicy.Always)
                {
                    IsRootNode = true;
                }

                if (value == RootNodePolicy.Never)
                {
                    IsRootNode = false;
                }
            }
        }



        public static bool GetIsRootNode(TVertex vertex)
        {
            // Stored under the key "IsRootNode", so a vertex with no stored entry reads as false.
            return vertex.MetaData.GetValueOrDefault<bool>("IsRootNode");
        }



        public static void SetIsRootNode(TVertex vertex, bool value)
        {
            vertex.MetaData.SetValue(value, "IsRootNode", true);
        }



        public bool IsRootNode
        {
            get { return GetIsRootNode(Vertex); }
            set
            {
                if (value == IsRootNode) return;
                SetIsRootNode(Vertex, value);
                OnPropertyChanged();
            }
        }



        public TVertex Vertex { get; }



        public virtual string Name
        {
            get { return Vertex.Name; }
        }



        public override bool IsEquivalentTo(object other)
        {
            // The cast to TNode only runs when the base check has passed.
            return base.IsEquivalentTo(other)
                   && Equivalence.IsEquivalentTo(Vertex, ((TNode) other).Vertex);
        }



        public Guid Id
        {
            get { return Vertex.Id; }
        }



        public override string ToString()
        {
            // A node without a GraphTreeNode parent prints '-' as its parent name.
            if (Parent is GraphTreeNode<TVertex, TNode> node)
            {
                return $"{Name}, Parent = '{node.Name}'";
            }

            return $"{Name}, Parent = '-'";
        }



        private class GraphTreeNodeComparer : IComparer<TNode>
        {
            public int Compare(TNode x, TNode y)
            {
                TVertex xVertex = x.Vertex;
                TVertex yVertex = y.Vertex;

                // If only one of the two vertices is ordered, the name comparison decides.
                if (xVertex.IsOrdered && yVertex.IsOrdered)
                {
                    return
                        x.Vertex.OrderId.CompareTo(y.Vertex.OrderId);
                }

                // Ordinal comparison is case-sensitive by code point, so "B" sorts before "a".
                return string.CompareOrdinal(xVertex.Name, yVertex.Name);
            }
        }
    }
}
