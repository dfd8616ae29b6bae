/*
 * Tree control whose nodes mirror the members of a ComplexVar. A NodesBinding keeps a
 * NodeCollection in step with a VariableCollection: it makes one Node per member, tracks them in a
 * variable-to-node map, and adds or removes nodes as the collection changes. Each Node links to
 * its variable, binds its text to the member named by TextMapping through a VarBinding, and gives
 * its own child nodes a NodesBinding on the member named by SubItemsMapping, so the tree is built
 * recursively. The root is bound either to a LinkedVar set directly or to the variable named
 * TreeVariable looked up through the service provider; changing either, or the provider, unlinks
 * and rebuilds the nodes.
 */
namespace Zallevia.EditorSDK.Forms
{
	#region References

	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Collections;
	using System.Collections.Specialized;
	using System.Globalization;
    using System.Design;

	using Crownwood.DotNetMagic.Controls;

    using Zallevia.Common;
	using Zallevia.EditorSDK.Data;
    using Zallevia.EditorSDK.HelpSupport;

	#endregion

	public class TreeControl : Crownwood.DotNetMagic.Controls.TreeControl, IEditorService, IHelpSupport
	{
        #region Const

		/// <summary>
		/// Default member names; each mapping setter falls back to its constant on null or empty
		/// input.
		/// </summary>
		private const string defTextMapping = "Text";
		private const string defImageMapping = "Image";
		private const string defSubItemsMapping = "SubItems";
		private const string defCheckedMapping = "Checked";
		private const string defToolTipMapping = "ToolTip";

        #endregion
		#region Private member

		string textMapping;
		string imageMapping;
		string subItemsMapping;
		string checkedMapping;
		string toolTipMapping;

		string treeVariable;
		NodesBinding nodesBinding;

		/// <summary>
		/// The Translate setting is kept in bit 0x0001 of this vector.
		/// </summary>
		private BitVector32 flags;
		private const int flagTranslate = 0x0001;

		/// <summary>
		/// Root variable, either assigned through LinkedVar or found by looking up TreeVariable.
		/// </summary>
		private ComplexVar linkedVar;

        private IEditorServiceProvider psp;

        private HelpInfo helpInfo;

        private System.ComponentModel.Container components = null;



        /// <summary>
        /// Keeps one collection of nodes in step with one collection of variables; the tree's root
        /// and every Node each own an instance.
        /// </summary>
        private class NodesBinding
		{
			private NodeCollection nodes;
			private VariableCollection variables;
			/// <summary>
			/// Variable-to-node map, used to find the node to remove on Remove and Clear.
			/// </summary>
			Hashtable nodesByVar;

			public NodesBinding(NodeCollection nodes)
			{
				this.nodes = nodes;
				nodesByVar = new Hashtable();
				nodes.Removed += new Crownwood.DotNetMagic.Common.CollectionChange(nodes_Removed);
				nodes.Clearing += new Crownwood.DotNetMagic.Common.CollectionClear(nodes_Clearing);
			}

			public VariableCollection Variables
			{
				get
				{
					return variables;
				}
				set
				{
					// Assigning the same collection does nothing; otherwise the old nodes are
					// removed before the new ones are made.
					if (value == variables)
						return;
					
					UnlinkVariables();
					variables = value;
					LinkVariables();
				}
			}
			
			private void UnlinkVariables()
			{
				if (variables == null)
					return;
				variables.Changed -= new VarColEventHandler(Members_Changed);
				variables.Changing -= new VarColEventHandler(Members_Changing);

				// Nodes are collected first and removed after the loop, so the collection is not
				// changed while it is being enumerated. Only nodes whose LinkedVar is in the bound
				// collection are removed.
				ArrayList removedNodes = null;
				foreach(System.Object o in nodes)
					if (o is Node)
					{
						Node node = (Node)o;
						if (variables.Contains(node.LinkedVar))
						{
							if (removedNodes == null)
								removedNodes = new ArrayList();
							removedNodes.Add(node);
						}
					}
				if (removedNodes != null)
				{
					foreach(Node node in removedNodes)
					{
						// Unlinking before removal lets each node drop its text binding and,
						// through its own NodesBinding, its child nodes.
						node.SetLinkedVar(null);
						nodes.Remove(node);
					}
				}

				// Cleared here; the Variables setter assigns the new collection right after.
				variables = null;
				nodesByVar.Clear();
			}

			private void LinkVariables()
			{
				if (variables == null)
					return;
				variables.Changed += new VarColEventHandler(Members_Changed);
				variables.Changing += new VarColEventHandler(Members_Changing);

				// Throws VarException at the first member that is not a ComplexVar; nodes already
				// made for earlier members stay.
				foreach(Variable var in variables)
				{
					ComplexVar varAsCVar = var as ComplexVar;
					if (varAsCVar == null)
						throw new VarException("TreeControl.LinkVariables() : Member '" + var.FullName + "' is not a complex variable!");
					Node node = new Node();
					// The node is added before it is linked, because Node.LinkVar returns without
					// binding while the node reports no TreeControl.
					nodes.Add(node);
					node.SetLinkedVar(varAsCVar);
					nodesByVar.Add(varAsCVar, node);
				}
			}

			/// <summary>
			/// Add expects a ComplexVar (the cast) and a variable not yet in the map, since
			/// Hashtable.Add throws on a duplicate key; Remove expects a variable that has a node.
			/// Other actions are ignored here.
			/// </summary>
			private void Members_Changed(object sender, VarColEventArgs e)
			{
				Node node;
				switch (e.Action)
				{
					case VarColEventArgs.Actions.Add:
						node = new Node();
						nodes.Add(node);
						node.SetLinkedVar((ComplexVar)e.Var);
						nodesByVar.Add(e.Var, node);
						break;
					case VarColEventArgs.Actions.Remove:
						node = (Node)nodesByVar[e.Var];
						node.SetLinkedVar(null);
                        
						nodes.Remove(node);
						nodesByVar.Remove(e.Var);
						break;
				}
			}

			private void Members_Changing(object sender, VarColEventArgs e)
			{
				// Clear is handled here; the loop relies on variables still listing the members
				// being cleared.
				if (e.Action == VarColEventArgs.Actions.Clear)
					foreach(Variable var in variables)
					{
						Node node = (Node)nodesByVar[var];
						node.SetLinkedVar(null);
						nodes.Remove(node);
                        nodesByVar.Remove(var);
					}
			}

			private void nodes_Removed(int index, object value)
			{
			}
			private void nodes_Clearing()
			{
			}
			private void nodes_Removing(int index, object value)
			{
			}
		}

		/// <summary>
		/// ComplexVar preset with the two members the default mappings expect, a string "Text" and
		/// a NodesVar "SubItems". A linked Node records itself through SetNode.
		/// </summary>
		public class NodeVar : ComplexVar
		{
			private Node node = null;
			public NodeVar(NodeVar source, bool beginInit, bool excludeExpressions) : 
				base(source, beginInit, excludeExpressions)
			{
			}
			public NodeVar()
			{
				Add(new SimpleVar(typeof(string), defTextMapping));
				Add(new NodesVar(defSubItemsMapping));
			}
			public string Text
			{
				get
				{
					return Members[defTextMapping].Value.ToString();
				}
				set
				{
					Members[defTextMapping].Value = value;
				}
			}

			public VariableCollection SubItems
			{
				get
				{
					// The cast assumes the "SubItems" member is a NodesVar.
					return ((NodesVar)Members[defSubItemsMapping]).Members;
				}
			}

			/// <summary>
			/// Node calls this with itself when linking and with null when unlinking; OnNodeSet
			/// runs after the field changes, so an override sees the new value.
			/// </summary>
			internal void SetNode(Node value)
			{
				node = value;
                this.OnNodeSet();
			}

            public virtual void OnNodeSet()
            {
            }

			public Node Node
			{
				get
				{
					return node;
				}
			}
		}

		/// <summary>
		/// VariableList für ein TreeNode
		/// </summary>
		public class NodesVar : ComplexVar
		{
			public NodesVar(NodesVar source, bool beginInit, bool excludeExpressions) : 
				base(source, beginInit, excludeExpressions)
			{}
			public NodesVar(string name) : base(name)
			{
			}

			/// <summary>
			/// A member added with a default name is renamed to this variable's Name plus a number,
			/// starting at the current member count. Example: Name "SubItems" with 2 members tries
			/// "SubItems2", and if Contains finds it, "SubItems3".
			/// </summary>
			protected override void OnMembersChanging(VarColEventArgs e)
			{
				if (e.Action == VarColEventArgs.Actions.Add && e.Var.HasDefaultName)
				{
					int i = Members.Count;
					string newName;
					do
					{
						newName = Name + i.ToString(CultureInfo.InvariantCulture);
						i++;
					}
					while(Contains(newName));
					e.Var.SetName(newName);
				}
				base.OnMembersChanging (e);
			}
		}

		/// <summary>
		/// Node bound to one ComplexVar, with its own NodesBinding for its child nodes.
		/// </summary>
		public class Node : Crownwood.DotNetMagic.Controls.Node
		{
			private ComplexVar linkedVar;
			private ComplexVar subItemsVar;
			private VarBinding textBinding;
			private NodesBinding nodesBinding;

			public Node()
			{
				nodesBinding = new NodesBinding(Nodes);
			}

            public new TreeControl TreeControl
            {
                get
                {
                    // The cast throws if the node's base tree is not this TreeControl type.
                    return (TreeControl)base.TreeControl;
                }
            }

			[TypeConverter(typeof(ExpandableObjectConverter))]
			public ComplexVar LinkedVar
			{
				get
				{
					return linkedVar;
				}
			}
    
			internal void SetLinkedVar(ComplexVar value)
			{
				// Relinking to the same variable does nothing.
				if (value == linkedVar)
					return;
				UnlinkVar();
				linkedVar = value;
				LinkVar();
			}

			private void LinkVar()
			{
				// A node outside a tree, or with no variable, binds nothing; linkedVar stays set
				// anyway.
				if (TreeControl == null || linkedVar == null)
					return;
				
				NodeVar nodeVar = linkedVar as NodeVar;
				if (nodeVar != null)
					nodeVar.SetNode(this);
                
				if (TreeControl.TextMapping != null)
				{
					// A missing member, or one that is not a SimpleVar, shows an error text
					// instead of a binding.
					SimpleVar var = linkedVar[TreeControl.TextMapping] as SimpleVar;
					if (var == null)
						this.Text = "Node '" + LinkedVar.FullName + "': TextBinding error";
					else
					{
						if (textBinding == null)
							textBinding = new VarBinding(this, defTextMapping);
						textBinding.Var = var;
						// Translate and ServiceProvider are copied only at link time, so a later
						// Translate change on the tree does not reach nodes already linked.
						textBinding.Translate = TreeControl.Translate;
						textBinding.ServiceProvider = TreeControl.ServiceProvider;
					}
				}

				if (TreeControl.SubItemsMapping != null)
				{
					// The sub-items member is required and must be a ComplexVar; its Members drive
					// the child binding, which links grandchildren the same way.
					subItemsVar = linkedVar[TreeControl.SubItemsMapping] as ComplexVar;
					if (subItemsVar == null)
						throw new VarException("Node.set_LinkedVar(): unable to bind subitems to variable '"+TreeControl.SubItemsMapping+"'");
					nodesBinding.Variables = subItemsVar.Members;
				}
			}

			private void UnlinkVar()
			{
				// Clearing the child binding removes this node's child nodes.
				if (subItemsVar != null)
					nodesBinding.Variables = null;
				NodeVar nodeVar = linkedVar as NodeVar;
				if (nodeVar != null)
					nodeVar.SetNode(null);
				linkedVar = null;
				// The text binding is disposed; the next link makes a new one.
				if (textBinding != null)
				{
					textBinding.Dispose();
					textBinding = null;
				}
			}
		}

		#endregion
		#region Constructor

		/// <summary>
		///  Constructor
		/// </summary>
        public TreeControl()
		{
			InitializeComponent();

			// Binding for the root Nodes; it stays empty until a variable is linked.
			nodesBinding = new NodesBinding(Nodes);
			flags = new BitVector32();
			TextMapping = defTextMapping;
			ImageMapping = defImageMapping;
			SubItemsMapping = defSubItemsMapping;
			CheckedMapping = defCheckedMapping;
			ToolTipMapping = defToolTipMapping;
			Translate = true;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Unlinking removes the bound root nodes before base disposal.
                UnlinkVar();
                if (components != null) 
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
			this.components = new System.ComponentModel.Container();
        }
        #endregion
		#endregion
		#region Public Member

		/// <summary>
		/// Name of member variable to texMapping
		/// </summary>
		[Category("Node mapping"), DefaultValue(defTextMapping), EditorControl()]
		public string TextMapping
		{
			get
			{
				return textMapping;
			}
			set
			{
				// Null or empty resets to "Text", so the getter never returns null after
				// construction. Changing it does not relink nodes already bound.
				if (value != null && value.Length == 0)
					value = null;
				if (value != null)
					textMapping = value;
				else
					textMapping = defTextMapping;
			}
		}

		/// <summary>
		/// Name of member variable to imgMapping
		/// </summary>
		[Category("Node mapping"), DefaultValue(defImageMapping), EditorControl()]
		public string ImageMapping
		{
			get
			{
				return imageMapping;
			}
			set
			{
				// Same fallback rule, with "Image".
				if (value != null && value.Length == 0)
					value = null;
				if (value != null)
					imageMapping = value;
				else
					imageMapping = defImageMapping;
			}
		}

		/// <summary>
		/// Name of member variable to SubItemsMapping
		/// </summary>
		[Category("Node mapping"), DefaultValue(defSubItemsMapping), EditorControl()]
		public string SubItemsMapping
		{
			get
			{
				return subItemsMapping;
			}
			set
			{
				// Same fallback rule; each Node reads it when linking to find the member that
				// holds its children.
				if (value != null && value.Length == 0)
					value = null;
				if (value != null)
					subItemsMapping = value;
				else
					subItemsMapping = defSubItemsMapping;
			}
		}

		/// <summary>
		/// Name of member variable to checkedMapping
		/// </summary>
		[Category("Node mapping"), DefaultValue(defCheckedMapping), EditorControl()]
		public string CheckedMapping
		{
			get
			{
				return checkedMapping;
			}
			set
			{
				// Same fallback rule, with "Checked".
				if (value != null && value.Length == 0)
					value = null;
				if (value != null)
					checkedMapping = value;
				else
					checkedMapping = defCheckedMapping;
			}
		}

		/// <summary>
		/// Name of member variable to ToolTipMapping
		/// </summary>
		[Category("Node mapping"), DefaultValue(defToolTipMapping), EditorControl()]
		public string ToolTipMapping
		{
			get
			{
				return toolTipMapping;
			}
			set
			{
				// Same fallback rule, with "ToolTip".
				if (value != null && value.Length == 0)
					value = null;
				if (value != null)
					toolTipMapping = value;
				else
					toolTipMapping = defToolTipMapping;
			}
		}
		/// <summary>
		/// Name of variable bound to this TreeView
		/// </summary>
		[Category("Data"), DefaultValue((string)null), EditorControl()]
		public string TreeVariable
		{
			get
			{
				return treeVariable;
			}
			set
			{
				if (value != null && value.Length == 0)
					value = null;
                // An explicitly assigned LinkedVar is kept only if no name was set before.
                // Example: LinkedVar = v, then TreeVariable = "x" relinks to v and "x" is only
                // stored; a later TreeVariable = "y" finds a name already set, drops v and looks
                // up "y".
                ComplexVar explicitVar = treeVariable == null ? linkedVar : null;
                UnlinkVar();
				treeVariable = value;
                linkedVar = explicitVar;
                LinkVar();
			}	
		}

		[Category("Data"), EditorControl(), DefaultValue(true)]
		public bool Translate
		{
			get
			{
				return flags[flagTranslate];
			}
			set
			{
				flags[flagTranslate] = value;
			}
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public IEditorServiceProvider ServiceProvider
		{
			get
			{
                return psp;
			}
			set
			{
				if (value != psp)
				{
					// Same rule for keeping an explicit variable as in TreeVariable; help support
					// is moved from the old provider to the new one.
					ComplexVar explicitVar = treeVariable == null ? linkedVar : null;
					UnlinkVar();
					EditorHelp.RemoveHelpSupport(this, (IServiceProvider) psp);
					psp = value;
					linkedVar = explicitVar;
					LinkVar();
					// HelpInfoAvail checks the field without creating HelpInfo, so help is added
					// only when HelpInfo exists with a non-empty Bookmark.
					if (HelpInfoAvail && HelpInfo.Bookmark != null && HelpInfo.Bookmark.Length > 0)
						EditorHelp.AddHelpSupport(this, (IServiceProvider)psp);
				}
			}
		}

		private void UnlinkVar()
		{
			// Removes the bound root nodes; nested nodes are unlinked through their own bindings.
			nodesBinding.Variables = null;
			linkedVar = null;
		}

		private void LinkVar()
		{
			// An explicit variable wins over a lookup by name.
			if (linkedVar != null)
			{
				nodesBinding.Variables = linkedVar.Members;
			}
			else
			{
				// Without a provider or a name the tree stays empty.
				if (psp == null || treeVariable == null)
					return;

				// Throws VarException when the provider offers no variables or the named variable
				// is missing or not a ComplexVar.
				VariableCollection vars = VariableCollection.GetVariableCollection(psp);
				if (vars == null)
					throw new VarException("TreeControl.LinkVar(): service provider does not support variables");

				linkedVar = vars[treeVariable] as ComplexVar;
				if (linkedVar == null)
					throw new VarException("TreeControl.LinkVar(): Unable to link to variable '" + treeVariable + "' - not a complex var!");

				nodesBinding.Variables = linkedVar.Members;
			}
		}
        #endregion
        #region IHelpSupport members

        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [Category("Editor - Help")]
        [DefaultValue((string)null)]
        public HelpInfo HelpInfo
        {
            get
            {
                // Created on first read, using the current DesignMode.
                if (helpInfo == null)
                    helpInfo = new HelpInfo(this, this.DesignMode);
                return helpInfo;
            }
        }

        [Browsable(false)]
        public bool HelpInfoAvail
        {
            get
            {
                return (helpInfo != null);
            }
        }
        #endregion
        #region IBinding members
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public ComplexVar LinkedVar
		{
			get
			{
				return linkedVar;
			}
			set
			{
				// Setting null while TreeVariable is set makes LinkVar fall back to looking up
				// that name.
				UnlinkVar();
				linkedVar = value;
				LinkVar();
			}
        }

        #endregion
    }
}
