/*
 * Mirrors a variable collection as a tree of nodes that show each variable's name, type, current
 * and previous value and flags. A nested binding object keeps a node collection in step with a
 * variable collection: it creates one node per variable, inserts or removes nodes as the
 * collection reports changes, and unlinks a node from its variable whenever the node leaves the
 * tree. Each node subscribes to its variable's value and validity events, caches the value text,
 * marks itself changed and passes the change up to its ancestors. Font, color, visibility, text
 * and format refreshes apply at once to nodes whose parent is expanded; for the others they are
 * held as flag bits until that parent expands. The tree gets its variables from the service
 * provider, either all of them or only the one named by VarName.
 */
namespace Zallevia.EditorSDK.Forms
{
	using System;
	using System.Collections;
	using System.Collections.Specialized;
	using System.Drawing;
	using System.Text;
	using System.ComponentModel;
	using System.ComponentModel.Design;
	using System.Windows.Forms;
	using Zallevia.EditorSDK.Data;

	using Crownwood.DotNetMagic.Common;
	using Crownwood.DotNetMagic.Controls;


	/// <summary>
	/// VariableTree.
	/// </summary>
	public class VarDebugTree : Crownwood.DotNetMagic.Controls.TreeControl, IEditorService
	{
		#region Filter enums
		/// <summary>
		/// Each bit allows one class of node to be shown; ShowAll is 63, the sum of all six bits,
		/// so it counts as set only when every bit is set.
		/// </summary>
		[FlagsAttribute()]
		public enum VisibleFilter : int
		{
			ShowUnchanged = 1,
			ShowChanged = 2,
			ShowSaveable = 4,
			ShowNonSaveable = 8,
			ShowValid = 16,
			ShowInvalid = 32,
			ShowAll = 63
		}
		/// <summary>
		/// Each bit adds one part of a node's caption; PrintAll is 15, the four bits together.
		/// </summary>
		[FlagsAttribute()]
		public enum TextFilter : int
		{
			PrintType = 1,
			PrintValue = 2,
			PrintOldValue = 4,
			PrintFlags = 8,
			PrintAll = 15
		}
		#endregion

		#region NodesBinding class
		/// <summary>
		/// Keeps a node collection in step with a variable collection, mapping each variable to its
		/// node through nodesByVar.
		/// </summary>
		class NodesBinding
		{
			public NodesBinding(NodeCollection nodes) :
				this(nodes, null)
			{
			}
			/// <summary>
			/// The casts assume the node collection derives from CollectionWithEvents; the hooks
			/// let the binding unlink nodes that are removed or cleared by any caller.
			/// </summary>
			public NodesBinding(NodeCollection nodes, VariableCollection variables)
			{
				this.nodes = nodes;
				this.nodesByVar = new Hashtable();
				((CollectionWithEvents)this.nodes).Inserted += new CollectionChange(Nodes_Inserted);
				((CollectionWithEvents)this.nodes).Removing += new CollectionChange(Nodes_Removing);
				((CollectionWithEvents)this.nodes).Clearing += new CollectionClear(Nodes_Clearing);
				this.Variables = variables;
			}

			private NodeCollection nodes;
			private VariableCollection variables;
			/// <summary>
			/// Set while the binding itself adds or removes nodes, so the variable-collection
			/// handlers ignore the events those edits raise.
			/// </summary>
			private bool lockEvents;
			/// <summary>
			/// Called after Members_Changed has processed an add or remove; a node bound to a
			/// complex variable sets this to its own Complex_Changed.
			/// </summary>
			private Zallevia.EditorSDK.Data.VarColEventHandler changedHandler;
			/// <summary>
			/// Maps each Variable to its Node; Hashtable.Add throws on a duplicate key, so a
			/// variable listed twice in one collection makes linking fail.
			/// </summary>
			private Hashtable nodesByVar;

			public VariableCollection Variables
			{
				get
				{
					return this.variables;
				}
				set
				{
					// Assigning the same collection again does nothing; any other value drops the
					// old collection's nodes first and then builds nodes for the new one.
					if (value == this.variables)
						return;

					UnlinkVariables();
					this.variables = value;
					LinkVariables();
				}
			}

			public Zallevia.EditorSDK.Data.VarColEventHandler ChangedHandler
			{
				get
				{
					return this.changedHandler;
				}
				set
				{
					this.changedHandler = value;
				}
			}

			/// <summary>
			/// Unsubscribes from the collection and removes the nodes of its variables;
			/// Nodes_Removing clears each removed node's link and table entry as it goes.
			/// </summary>
			private void UnlinkVariables()
			{
				if (this.variables == null)
					return;

				this.variables.Changed -= new Zallevia.EditorSDK.Data.VarColEventHandler(Members_Changed);
				this.variables.Changing -= new Zallevia.EditorSDK.Data.VarColEventHandler(Members_Changing);

				// remove related nodes
				ArrayList nodesToRemove = null;
				// The matches are collected first and removed afterwards, because removing while
				// enumerating the same collection would break the enumeration.
				foreach (Crownwood.DotNetMagic.Controls.Node node in this.nodes)
				{
					Node varNode = node as Node;
					if (varNode != null && this.variables.Contains(varNode.LinkedVar))
					{
						if (nodesToRemove == null)
							nodesToRemove = new ArrayList();
						nodesToRemove.Add(varNode);
					}
				}

				if (nodesToRemove != null)
				{
					this.lockEvents = true;
					try
					{
						foreach (Node node in nodesToRemove)
							this.nodes.Remove(node);
					}
					finally
					{
						this.lockEvents = false;
					}
				}

				// reset everything
				this.variables = null;
				// The table is emptied even for variables whose nodes were not found.
				this.nodesByVar.Clear();
			}
			/// <summary>
			/// Subscribes first, then builds one node per variable in collection order, appending
			/// each to the end.
			/// </summary>
			private void LinkVariables()
			{
				if (this.variables == null)
					return;

				this.variables.Changed += new Zallevia.EditorSDK.Data.VarColEventHandler(Members_Changed);
				this.variables.Changing += new Zallevia.EditorSDK.Data.VarColEventHandler(Members_Changing);

				// create nodes for variables
				this.lockEvents = true;
				try
				{
					foreach (Zallevia.EditorSDK.Data.Variable var in this.variables)
					{
						Node node = new Node();
						// The node joins the collection before it is linked, so it can already
						// reach its tree when LinkVar asks it to refresh.
						this.nodes.Add(node);
						node.SetLinkedVar(var);
						this.nodesByVar.Add(var, node);
					}
				}
				finally
				{
					this.lockEvents = false;
				}
			}

			private void Nodes_Inserted(int index, object value)
			{
			}
			/// <summary>
			/// Runs for any removal from the node collection, so a removed node stops listening to
			/// its variable; nodes not in the table keep their link.
			/// </summary>
			private void Nodes_Removing(int index, object value)
			{
				Node node = value as Node;
				if (node != null && nodesByVar.ContainsKey(node.LinkedVar))
				{
					this.nodesByVar.Remove(node.LinkedVar);
					node.SetLinkedVar(null);
				}
			}
			/// <summary>
			/// Unlinks every bound node before the collection is emptied and then resets the table.
			/// </summary>
			private void Nodes_Clearing()
			{
				foreach (Crownwood.DotNetMagic.Controls.Node node in this.nodes)
				{
					Node varNode = node as Node;
					if (varNode != null && nodesByVar.ContainsKey(varNode.LinkedVar))
						varNode.SetLinkedVar(null);
				}
				this.nodesByVar.Clear();
			}
			
			/// <summary>
			/// Turns variable additions and removals into node insertions and removals; all other
			/// actions just go on to the changed handler.
			/// </summary>
			private void Members_Changed(object sender, Zallevia.EditorSDK.Data.VarColEventArgs e)
			{
				if (this.lockEvents)
					return;

				switch (e.Action)
				{
					case Zallevia.EditorSDK.Data.VarColEventArgs.Actions.Add:
					{
						this.lockEvents = true;
						try
						{
							// The sender is cast to VariableCollection, so this handler expects
							// only collection events.
							Zallevia.EditorSDK.Data.VariableCollection varCol = (Zallevia.EditorSDK.Data.VariableCollection)sender;

							// find successor node
							Node succNode = null;
							// The successor is the variable right after the new one. Example:
							// after b is added at index 1 of [a, b, c], Count is 3 and 1 < 2, so
							// c's node is found and the new node goes in at its index, before it;
							// a variable added at the end finds no successor and is appended.
							if (e.Index < varCol.Count - 1)
							{
								Zallevia.EditorSDK.Data.Variable succVar = varCol[e.Index + 1];
								foreach (Node node in this.nodes)
								{
									if (node.LinkedVar == succVar)
									{
										succNode = node;
										break;
									}
								}
							}

							// create node for variable and update bookkeeping table
							Node newNode = new Node();
							if (succNode == null)
								nodes.Add(newNode);
							else
								nodes.Insert(succNode.Index, newNode);
							newNode.SetLinkedVar(e.Var);
							nodesByVar.Add(e.Var, newNode);

						}
						finally
						{
							this.lockEvents = false;
						}
					}
						break;
					case Zallevia.EditorSDK.Data.VarColEventArgs.Actions.Remove:
						try
						{
							// remove node corresponding to variable
							Node node = (Node)nodesByVar[e.Var];
							// Removing the node runs Nodes_Removing, which clears the table entry
							// and unlinks the node.
							if (node != null)
								nodes.Remove(node);
						}
						finally
						{
							this.lockEvents = false;
						}
						break;
				}
				// Reached only when the collection event was not caused by the binding's own
				// edits.
				if (this.changedHandler != null)
					this.changedHandler(sender, e);
			}
			/// <summary>
			/// Handles a Clear action before it happens: it finds the nodes through the variables
			/// that are still in the collection, which only works while those variables are still
			/// present.
			/// </summary>
			private void Members_Changing(object sender, Zallevia.EditorSDK.Data.VarColEventArgs e)
			{
				if (this.lockEvents)
					return;

				if (e.Action == Zallevia.EditorSDK.Data.VarColEventArgs.Actions.Clear)
				{
					// gather affected nodes
					ArrayList nodesToRemove = null;
					foreach (Zallevia.EditorSDK.Data.Variable var in this.variables)
					{
						Node node = (Node)nodesByVar[var];
						if (node != null)
						{
							if (nodesToRemove == null)
								nodesToRemove = new ArrayList();
							nodesToRemove.Add(node);
						}
					}

					if (nodesToRemove != null)
					{
						foreach (Node node in nodesToRemove)
							nodes.Remove(node);
					}

					// clear bookkeeping info
					nodesByVar.Clear();
				}
			}
		}
		#endregion

		#region Node class
		/// <summary>
		/// One tree node bound to one variable. It caches the value and its text, keeps the
		/// previous value, and stores changed and pending-refresh state in a bit vector.
		/// </summary>
		public class Node : Crownwood.DotNetMagic.Controls.Node
		{
			public Node()
			{
				this.flags = new BitVector32();
			}

			#region Protected (overridden) methods: OnExpandedChanged
			/// <summary>
			/// Expanding the node applies any refreshes held back for its children while it was
			/// collapsed.
			/// </summary>
			protected override void OnExpandedChanged()
			{
				base.OnExpandedChanged ();
				if (this.IsExpanded)
					Update(this);
			}
			#endregion

			#region UpdateFormat
			/// <summary>
			/// Rebuilds the current and previous value texts with the tree's value format and then
			/// the caption. With no cached value the text is not rebuilt, but the format flag is
			/// still cleared.
			/// </summary>
			protected internal void UpdateFormat()
			{
				this.UpdateFormatNeeded = false;
				if (value != null)
				{
					this.valueText = BuildValueText(this.value);
					this.oldValueText = BuildValueText(this.oldValue);
					this.UpdateText();
				}
			}
			#endregion

			/// <summary>
			/// Returns null while the node is not in a tree; the update code checks for that before
			/// reading tree settings.
			/// </summary>
			public new VarDebugTree TreeControl
			{
				get { return (VarDebugTree)base.TreeControl; }
			}

			
			#region LinkedVar property & methods
			public Zallevia.EditorSDK.Data.Variable LinkedVar
			{
				get
				{
					return this.linkedVar;
				}
			}
			/// <summary>
			/// Assigning the variable that is already linked does nothing; otherwise the old link
			/// is fully reset before the new one is made.
			/// </summary>
			internal void SetLinkedVar(Zallevia.EditorSDK.Data.Variable linkedVar)
			{
				if (this.linkedVar == linkedVar)
					return;

				UnlinkVar();
				this.linkedVar = linkedVar;
				LinkVar();
			}
			
			/// <summary>
			/// Simple variables add value tracking, complex variables get child nodes for their
			/// members, and every variable gets validity tracking.
			/// </summary>
			private void LinkVar()
			{
				if (this.linkedVar == null)
					return;

				Zallevia.EditorSDK.Data.SimpleVar simpleVar = this.linkedVar as Zallevia.EditorSDK.Data.SimpleVar;
				if (simpleVar != null)
				{
					this.linkedVar.ValueChanged += new EventHandler(linkedVar_ValueChanged);
					this.value = simpleVar.Value;
					this.valueText = BuildValueText(this.value);
				}

				this.linkedVar.ValidChanged += new EventHandler(linkedVar_ValidChanged);

				// The child binding is created once per node and reused, so relinking to another
				// complex variable only swaps its member collection.
				Zallevia.EditorSDK.Data.ComplexVar complexVar = this.linkedVar as Zallevia.EditorSDK.Data.ComplexVar;
				if (complexVar != null)
				{
					if (this.nodesBinding == null)
					{
						this.nodesBinding = new NodesBinding(base.Nodes);
						this.nodesBinding.ChangedHandler = new Zallevia.EditorSDK.Data.VarColEventHandler(Complex_Changed);
					}
					this.nodesBinding.Variables = complexVar.Members;
				}

				// call update
				if (this.TreeControl != null)
				{
					// Marks text, font, color and visibility as pending, then lets Update apply
					// them now or hold them back depending on whether the parent is expanded.
					this.UpdateNeeded = true;
					Update(this);
				}
			}


			/// <summary>
			/// Returns null for a null value and an empty string while the node is outside a tree,
			/// because the number base comes from the tree's ValueFormat.
			/// </summary>
			private string BuildValueText(Zallevia.EditorSDK.Data.Variant value)
			{
				if (value == null)
					return null;

				string text = String.Empty;
				if (this.TreeControl != null)
				{
					VariantFormat valueFormat = this.TreeControl.ValueFormat;
					// Values that support a number base are printed in the tree's base with a
					// prefix; other values use ToString.
					Zallevia.EditorSDK.Data.Variant.INumbaseSupport numbaseSupport = value as Zallevia.EditorSDK.Data.Variant.INumbaseSupport;
					if (numbaseSupport != null)
						text = numbaseSupport.GetValueWithPrefix((int)valueFormat.NumBase);
					else
					{
						text = value.ToString();
					}

					// if the tree is bound to an enum variable, try to find the correct caption for the current value
					if (this.linkedVar.EnumEntries != null && this.linkedVar.EnumEntries.Count > 0)
					{
						// Converts the value to an Int32 to look up an enum caption. Example: a
						// value whose text is 2 and whose caption is Red becomes "Red (=2)".
						string caption = this.linkedVar.EnumEntries.GetText(Convert.ToInt32(value));
						if (caption != null)
							text = caption + " (=" + text + ")";
					}
				}

				return text;
			}
			#endregion

			#region BuildText & UnlinkVar methods
			/// <summary>
			/// Builds the caption from the tree's text filter. Example: name x, PrintType off,
			/// PrintValue and PrintOldValue on, PrintFlags off, current text 7 and old text 5 give
			/// "x, Value = 7 (5)".
			/// </summary>
			private string BuildText()
			{
				// no variable node ?
				if (this.linkedVar == null)
				{	// pass through text
					// A node with no variable keeps whatever text was set on it directly.
					return base.Text;
				}

				// The builder is static and shared by all nodes, so it is reset before each
				// caption.
				Node.textBuilder.Length = 0;
				textBuilder.Append(this.linkedVar.Name);

				// type and value
				Zallevia.EditorSDK.Data.SimpleVar simpleVar = this.linkedVar as Zallevia.EditorSDK.Data.SimpleVar;
				// Type and value parts apply only to simple variables; a complex variable shows
				// its name and, optionally, its flags.
				if (this.TreeControl != null && simpleVar != null)
				{
					if (this.TreeControl.PrintType)
						textBuilder.Append(" : ").Append(this.linkedVar.VariableType);
					if (this.TreeControl.PrintValue)
						textBuilder.Append(", Value = ").Append(this.valueText);

					if (this.oldValueText != null && this.TreeControl.PrintOldValue)
						textBuilder.Append(" (").Append(this.oldValueText).Append(")");
				}

				// flags
				if (this.TreeControl != null && this.TreeControl.PrintFlags)
				{
					// The flag part always lists Save, DefaultSave, Valid and Init, and adds Fixed
					// for a complex variable.
					textBuilder.Append(", Save = ").Append(this.linkedVar.Save.ToString());
					textBuilder.Append(", DefaultSave = ").Append(this.linkedVar.DefaultSaveData.ToString());
					textBuilder.Append(", Valid = ").Append(this.linkedVar.Valid.ToString());
					textBuilder.Append(", Init = ").Append(this.linkedVar.IsInitializing.ToString());

					Zallevia.EditorSDK.Data.ComplexVar complexVar = this.linkedVar as Zallevia.EditorSDK.Data.ComplexVar;
					if (complexVar != null)
						textBuilder.Append(", Fixed = ").Append(complexVar.Fixed.ToString());
				}
				return textBuilder.ToString();
			}
			/// <summary>
			/// Unsubscribes from the variable, clears the changed bit and all cached values and
			/// texts, and unbinds the member collection, which removes the child nodes.
			/// </summary>
			private void UnlinkVar()
			{
				if (this.linkedVar == null)
					return;

				Zallevia.EditorSDK.Data.SimpleVar simpleVar = this.linkedVar as Zallevia.EditorSDK.Data.SimpleVar;
				if (simpleVar != null)
					simpleVar.ValueChanged -= new EventHandler(linkedVar_ValueChanged);
				this.linkedVar.ValidChanged -= new EventHandler(linkedVar_ValidChanged);

				// The cached value field is kept here, so LinkVar replaces it when the next
				// variable is a simple one.
				this.linkedVar = null;
				this.Changed = false;
				this.valueText = null;
				this.oldValueText = null;
				this.oldValue = null;
				if (this.nodesBinding != null)
					this.nodesBinding.Variables = null;
			}
			#endregion

			#region Event handlers for linked var
			/// <summary>
			/// Rebuilds the value text, since an enum caption or a text that depends on validity
			/// may differ now, then schedules a full refresh of this node.
			/// </summary>
			private void OnValidChanged()
			{
				Zallevia.EditorSDK.Data.Variant value = this.linkedVar.Value;
				if (value != null)
					this.valueText = BuildValueText(value);

				this.UpdateNeeded = true;
				Node.Update(this);
			}
			/// <summary>
			/// Uses the tree's bold font when the variable is invalid or the node is changed and
			/// the default font otherwise; the variable must be linked.
			/// </summary>
			private void UpdateFontAndColor()
			{
				this.UpdateFontAndColorNeeded = false;

				VarDebugTree tree = this.TreeControl;
				if (tree != null && (!this.linkedVar.Valid || this.Changed))
					base.NodeFont = tree.ChangedOrErrorFont;
				else
					base.NodeFont = null;

				// Red text marks an invalid variable; Color.Empty falls back to the tree's own
				// color.
				if (this.linkedVar.Valid)
					base.ForeColor = Color.Empty;
				else
					base.ForeColor = Color.Red;
			}
			/// <summary>
			/// Compares the variable's value with the cached one using !=. On a difference the
			/// cached value and text become the old ones and new ones are built; a null value marks
			/// the node changed without touching the caches.
			/// </summary>
			private void OnValueChanged()
			{
				Zallevia.EditorSDK.Data.Variant value = this.linkedVar.Value;
				if (value != null)
				{
					Changed = (value != this.value);
					if (Changed)
					{
						this.oldValue = this.value;
						this.value = value;
						this.oldValueText = this.valueText;
						this.valueText = BuildValueText(this.value);
					}
				}
				else
				{ // unknown value -> changed
					this.Changed = true;
				}

				this.UpdateNeeded = true;
				Node.Update(this);

				// The change is passed up through each ancestor that is a variable node, so a
				// complex variable is marked changed when any descendant changes.
				VarDebugTree.Node parent = this.Parent as VarDebugTree.Node;
				if (parent != null)
					parent.OnValueChanged();
			}
			#endregion

			#region UpdateNeeded flags
			/// <summary>
			/// Flag bits stored in the bit vector; the masks are the constants in the Flags region.
			/// </summary>
			bool Changed
			{
				get { return this.flags[flagChanged]; }
				set { this.flags[flagChanged] = value; }
			}
			/// <summary>
			/// Reads true when any of the four kinds of refresh is pending. Assigning sets the
			/// text, font-and-color and visibility bits and leaves the format bit alone; callers
			/// only assign true.
			/// </summary>
			bool UpdateNeeded
			{
				get
				{	return this.UpdateTextNeeded || this.UpdateFontAndColorNeeded || this.UpdateVisibleNeeded || this.UpdateFormatNeeded;  }
				set
				{ this.UpdateTextNeeded = this.UpdateFontAndColorNeeded = this.UpdateVisibleNeeded = true; }
			}
			bool UpdateFormatNeeded
			{
				get { return this.flags[flagUpdateFormatNeeded]; }
				set { this.flags[flagUpdateFormatNeeded] = value; }
			}
			bool UpdateTextNeeded
			{
				get { return this.flags[flagUpdateTextNeeded]; }
				set { this.flags[flagUpdateTextNeeded] = value; }
			}
			bool UpdateFontAndColorNeeded
			{
				get { return this.flags[flagUpdateFontAndColorNeeded]; }
				set { this.flags[flagUpdateFontAndColorNeeded] = value; }
			}
			bool UpdateVisibleNeeded
			{
				get { return this.flags[flagUpdateVisibleNeeded]; }
				set { this.flags[flagUpdateVisibleNeeded] = value; }
			}
			#endregion

			#region UpdateXxx methods
			/// <summary>
			/// Outside ShowAll, a changed node is shown when ShowChanged is set; an unchanged node
			/// needs ShowUnchanged plus the save bit and the valid bit that match its variable.
			/// With the default filter of 51 neither save bit is set, so an unchanged node is
			/// hidden.
			/// </summary>
			private void UpdateVisible()
			{
				this.UpdateVisibleNeeded = false;
				bool show;
				if (this.TreeControl != null && !this.TreeControl.ShowAll)
				{
					show = (this.Changed && this.TreeControl.ShowChanged || !this.Changed && this.TreeControl.ShowUnchanged &&
						(this.linkedVar.Save && this.TreeControl.ShowSaveable || !this.linkedVar.Save && this.TreeControl.ShowNonSaveable) &&
						((this.linkedVar.Valid && this.TreeControl.ShowValid || !this.linkedVar.Valid && this.TreeControl.ShowInvalid)));
				}
				else
					show = true;
				base.Visible = show;
			}
			private void UpdateText()
			{
				this.UpdateTextNeeded = false;
				base.Text = BuildText();
			}
			/// <summary>
			/// Clears the changed mark and refreshes only the properties that depend on it; the
			/// cached old value is kept.
			/// </summary>
			private void ClearChanged()
			{
				Changed = false;
				UpdateFontAndColor();
				UpdateVisible();
			}
			#endregion

			#region static UpdateXxx methods
			/// <summary>
			/// Steps into the children of a variable node only when that node was changed, so
			/// branches without a changed node are skipped; plain nodes are always passed through.
			/// </summary>
			internal static void ClearChanged(Crownwood.DotNetMagic.Controls.Node node)
			{
				Node varNode = node as Node;
				if (varNode != null)
				{
					if (varNode.Changed)
					{
						varNode.ClearChanged();
						foreach (Crownwood.DotNetMagic.Controls.Node childNode in node.Nodes)
							Node.ClearChanged(childNode);
					}
				}
				else
				{
					foreach (Crownwood.DotNetMagic.Controls.Node childNode in node.Nodes)
						ClearChanged(childNode);
				}
			}
			/// <summary>
			/// This and the next three walkers share one pattern: a node whose parent is expanded,
			/// or that has no parent, is refreshed and its children are visited, while a node under
			/// a collapsed parent only gets its pending bit set and its subtree is left alone.
			/// </summary>
			internal static void UpdateFontAndColor(Crownwood.DotNetMagic.Controls.Node node)
			{
				Node varNode = node as Node;
				if (varNode != null)
				{
					// update node if it's visible
					if (varNode.Parent == null || varNode.Parent.IsExpanded)
					{
						varNode.UpdateFontAndColor();

						// update descendants
						for (int i = 0; i < node.Nodes.Count; ++i)
							Node.UpdateFontAndColor(node.Nodes[i]);
					}
					else
					{ // postpone update until node is made visible
						varNode.UpdateFontAndColorNeeded = true;
					}
				}
				else
				{	// update descendants
					for (int i = 0; i < node.Nodes.Count; ++i)
						UpdateFontAndColor(node.Nodes[i]);
				}
			}
			internal static void UpdateVisible(Crownwood.DotNetMagic.Controls.Node node)
			{
				Node varNode = node as Node;
				if (varNode != null)
				{
					// update node if it's visible
					if (varNode.Parent == null || varNode.Parent.IsExpanded)
					{
						varNode.UpdateVisible();

						// update descendants
						for (int i = 0; i < node.Nodes.Count; ++i)
							Node.UpdateVisible(node.Nodes[i]);
					}
					else
					{ // postpone update until node is made visible
						varNode.UpdateVisibleNeeded = true;
					}
				}
				else
				{	// update descendants
					for (int i = 0; i < node.Nodes.Count; ++i)
						UpdateVisible(node.Nodes[i]);
				}
			}
			internal static void UpdateText(Crownwood.DotNetMagic.Controls.Node node)
			{
				Node varNode = node as Node;
				if (varNode != null)
				{
					// update node if it's visible
					if (varNode.Parent == null || varNode.Parent.IsExpanded)
					{
						varNode.UpdateText();

						// update descendants
						for (int i = 0; i < node.Nodes.Count; ++i)
							Node.UpdateText(node.Nodes[i]);
					}
					else
					{ // postpone update until node is made visible
						varNode.UpdateTextNeeded = true;
					}
				}
				else
				{	// update descendants
					for (int i = 0; i < node.Nodes.Count; ++i)
						UpdateText(node.Nodes[i]);
				}
			}
			internal static void UpdateFormat(Crownwood.DotNetMagic.Controls.Node node)
			{
				Node varNode = node as Node;
				if (varNode != null)
				{
					// update node if it's visible
					if (varNode.Parent == null || varNode.Parent.IsExpanded)
					{
						varNode.UpdateFormat();

						// update descendants
						for (int i = 0; i < node.Nodes.Count; ++i)
							Node.UpdateFormat(node.Nodes[i]);
					}
					else
					{ // postpone update until node is made visible
						varNode.UpdateFormatNeeded = true;
					}
				}
				else
				{	// update descendants
					for (int i = 0; i < node.Nodes.Count; ++i)
						UpdateFormat(node.Nodes[i]);
				}
			}			
			/// <summary>
			/// Applies pending refreshes from the top down. A collapsed node first passes its own
			/// pending bits to its children, which defer or apply them; a node whose parent is
			/// expanded then applies its own bits and visits its children.
			/// </summary>
			internal static void Update(Crownwood.DotNetMagic.Controls.Node parentNode)
			{
				Node varNode = parentNode as Node;
				if (varNode != null)
				{
					// parent node not visible -> defer updates for children
					if (!varNode.IsExpanded)
					{
						// Format takes the place of a text refresh because UpdateFormat rebuilds
						// the caption itself.
						for (int i = 0; i < parentNode.Nodes.Count; ++i)
						{
							Crownwood.DotNetMagic.Controls.Node node = parentNode.Nodes[i];
							if (varNode.UpdateFontAndColorNeeded)
								Node.UpdateFontAndColor(node);
							if (varNode.UpdateVisibleNeeded)
								Node.UpdateVisible(node);
							if (varNode.UpdateFormatNeeded)
								Node.UpdateFormat(node);
							else if (varNode.UpdateTextNeeded)
								Node.UpdateText(node);
						}
					}

					// parent node (is) visible and has pending updates -> update node
					if (varNode.Parent == null || varNode.Parent.IsExpanded)
					{
						if (varNode.UpdateFontAndColorNeeded)
							varNode.UpdateFontAndColor();
						if (varNode.UpdateVisibleNeeded)
							varNode.UpdateVisible();
						if (varNode.UpdateFormatNeeded)
							varNode.UpdateFormat();
						else if (varNode.UpdateTextNeeded)
							varNode.UpdateText();

						// update descendants
						for (int i = 0; i < parentNode.Nodes.Count; ++i)
							Node.Update(parentNode.Nodes[i]);
					}
				}
				else
				{
					// Plain nodes have no pending bits of their own and are only walked through.
					for (int i = 0; i < parentNode.Nodes.Count; ++i)
						Node.Update(parentNode.Nodes[i]);
				}
			}
			#endregion

			#region linkedVar event handlers
			private void linkedVar_ValidChanged(object sender, EventArgs e)
			{
				this.OnValidChanged();
			}
			private void linkedVar_ValueChanged(object sender, EventArgs e)
			{
				this.OnValueChanged();
			}
			private void Complex_Changed(object sender, Zallevia.EditorSDK.Data.VarColEventArgs e)
			{
				this.OnValueChanged();
			}
			#endregion
 
			#region Flags
			/// <summary>
			/// Holds the changed bit and the four pending-refresh bits; each constant below is a
			/// single-bit mask for the BitVector32 indexer.
			/// </summary>
			private BitVector32 flags;
			private const int flagChanged = 0x0001;
			private const int flagUpdateFormatNeeded = 0x0002;
			private const int flagUpdateTextNeeded = 0x0004;
			private const int flagUpdateFontAndColorNeeded = 0x0008;
			private const int flagUpdateVisibleNeeded = 0x0010;
			#endregion

			#region other fields & members
			/// <summary>
			/// One builder reused by every node for caption text, with its Length reset at the
			/// start of each BuildText.
			/// </summary>
			private static StringBuilder textBuilder = new StringBuilder(100);

			private Zallevia.EditorSDK.Data.Variable linkedVar;
			private NodesBinding nodesBinding;
			/// <summary>
			/// Text for value, formatted with the tree's format; oldValueText and oldValue hold the
			/// pair from before the last change and are null until one happens.
			/// </summary>
			private string valueText;
			private Zallevia.EditorSDK.Data.Variant value;
			private string oldValueText;
			private Zallevia.EditorSDK.Data.Variant oldValue;

			#endregion
		}
		#endregion

		/// <summary>
		/// Binds the tree's top-level nodes to either all provider variables or a one-variable
		/// collection.
		/// </summary>
		private NodesBinding nodesBinding;
		private System.ComponentModel.Container components = null;

		public VarDebugTree()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			// The tree starts bound to an empty collection, so the binding is never null and later
			// relinking only swaps collections.
			this.nodesBinding = new NodesBinding(base.Nodes, new Zallevia.EditorSDK.Data.VariableCollection());
			this.valueFormat = VariantFormat.DecFormat;
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
				// The bold font is created by the tree itself, so the tree disposes it here.
				if (this.changedOrErrorFont != null)
				{
					this.changedOrErrorFont.Dispose();
					this.changedOrErrorFont = null;
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
		}
		#endregion

		#region valueFormat property
		private VariantFormat valueFormat;

		public VariantFormat ValueFormat
		{
			get
			{
				return this.valueFormat;
			}
			set
			{
				// Null is taken as VariantFormat.DefaultFormat; setting the current format again
				// skips the reformat walk.
				if (value == null)
					value = VariantFormat.DefaultFormat;
				if (value != this.valueFormat)
				{
					this.valueFormat = value;
					// Reformats top-level nodes at once and holds the reformat back for nodes
					// under collapsed parents until those parents expand.
					for (int i = 0; i < this.Nodes.Count; ++i)
						Node.UpdateFormat(this.Nodes[i]);
				}
			}
		}

		#endregion

		#region ServiceProvider property & methods

		private IEditorServiceProvider serviceProvider;

		/// <summary>
		/// Current service provider
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public IEditorServiceProvider ServiceProvider
		{
			// A new provider unbinds the current collection before the switch and binds the new
			// provider's variables after it; the same provider again does nothing.
			get
			{
				return this.serviceProvider;
			}
			set
			{
				if (value == this.serviceProvider)
					return;

				// unbind variable collection from nodes
				UnlinkVariables();

				// switch whole logic to a new service provider
				this.serviceProvider = value;

				// bind variable collection to nodes
				LinkVariables();
			}
		}
		/// <summary>
		/// Removing all bound nodes can leave the tree empty, and the focus node is then reset.
		/// </summary>
		private void UnlinkVariables()
		{
			this.nodesBinding.Variables = null;

			// reset focus of empty tree
			if (this.Nodes.Count == 0)
				this.FocusNode = null;
		}
		/// <summary>
		/// No provider leaves the tree empty. A provider without a variable collection, or a
		/// VarName that is not found, throws VarException after the old binding has already been
		/// removed.
		/// </summary>
		private void LinkVariables()
		{
			if (this.serviceProvider == null)
				return;

			VariableCollection variables = VariableCollection.GetVariableCollection(this.serviceProvider);
			if (variables == null)
			{
				throw new VarException("TreeControl.LinkVariables(): service provider does not support variables");
			}
			else if (this.varName == null)
			{	// bind to all variables
				this.nodesBinding.Variables = variables;
			}
			else
			{	// bind to a single variable
				Variable var = variables.TryGetVariable(this.varName);
				if (var == null)
				{
					throw new VarException("TreeControl.LinkVariables(): unable to bind to variable '" + this.varName + "'");
				}
				else
				{
					// The one-variable collection points its GlobalVariables at the provider's
					// collection and holds only the chosen variable.
					VariableCollection singleVariable = new VariableCollection();
					singleVariable.GlobalVariables = variables;
					singleVariable.Add(var);
					this.nodesBinding.Variables = singleVariable;
				}
			}
		}
		#endregion

		#region Filter properties

		/// <summary>
		/// Default 51: changed, unchanged, valid and invalid bits, without either save bit.
		/// </summary>
		VisibleFilter visibleFilter = VisibleFilter.ShowUnchanged | VisibleFilter.ShowChanged | VisibleFilter.ShowValid | VisibleFilter.ShowInvalid;
		TextFilter textFilter = TextFilter.PrintAll;

		/// <summary>
		/// Any assignment, even of the same value, refreshes visibility for every top-level node.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public VisibleFilter Visiblefilter
		{
			get { return this.visibleFilter; }
			set 
			{
				this.visibleFilter = value;
				foreach (Crownwood.DotNetMagic.Controls.Node node in this.Nodes)
					Node.UpdateVisible(node);
			}
		}
		/// <summary>
		/// Any assignment rebuilds captions, applied now for top-level nodes and deferred below
		/// collapsed ones.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public TextFilter Textfilter
		{
			get { return this.textFilter; }
			set 
			{
				this.textFilter = value;
				foreach (Crownwood.DotNetMagic.Controls.Node node in this.Nodes)
					Node.UpdateText(node);
			}
		}

		#region tristate visibility filter
		[Category("Flags")]
		[DefaultValue(true)]
		[EditorControl]
		public bool ShowChanged
		{
			get
			{
				return (this.visibleFilter & VisibleFilter.ShowChanged) == VisibleFilter.ShowChanged;
			}
			set
			{
				// Each Show setter sets or clears its one bit and goes through Visiblefilter, so
				// the tree refreshes. Example: setting ShowSaveable on the default 51 gives 55.
				Visiblefilter = value 
					? this.visibleFilter | VisibleFilter.ShowChanged
					: this.visibleFilter & ~VisibleFilter.ShowChanged;	
			}
		}
		[Category("Flags")]
		[DefaultValue(true)]
		[EditorControl]
		public bool ShowUnchanged
		{
			get
			{
				return (this.visibleFilter & VisibleFilter.ShowUnchanged) == VisibleFilter.ShowUnchanged;
			}
			set
			{
				Visiblefilter = value
					? this.visibleFilter | VisibleFilter.ShowUnchanged
					: this.visibleFilter & ~VisibleFilter.ShowUnchanged;	
			}
		}
		[Category("Flags")]
		[DefaultValue(false)]
		[EditorControl]
		public bool ShowSaveable
		{
			get
			{
				return (this.visibleFilter & VisibleFilter.ShowSaveable) == VisibleFilter.ShowSaveable;
			}
			set
			{
				Visiblefilter = value
					? this.visibleFilter | VisibleFilter.ShowSaveable
					: this.visibleFilter & ~VisibleFilter.ShowSaveable;	
			}
		}
		[Category("Flags")]
		[DefaultValue(false)]
		[EditorControl]
		public bool ShowNonSaveable
		{
			get
			{
				return (this.visibleFilter & VisibleFilter.ShowNonSaveable) == VisibleFilter.ShowNonSaveable;
			}
			set
			{
				Visiblefilter = value
					? this.visibleFilter | VisibleFilter.ShowNonSaveable
					: this.visibleFilter & ~VisibleFilter.ShowNonSaveable;	
			}
		}
		[Category("Flags")]
		[DefaultValue(true)]
		[EditorControl]
		public bool ShowValid
		{
			get
			{
				return (this.visibleFilter & VisibleFilter.ShowValid) == VisibleFilter.ShowValid;
			}
			set
			{
				Visiblefilter = value
					? this.visibleFilter | VisibleFilter.ShowValid
					: this.visibleFilter & ~VisibleFilter.ShowValid;	
			}
		}
		[Category("Flags")]
		[DefaultValue(true)]
		[EditorControl]
		public bool ShowInvalid
		{
			get
			{
				return (this.visibleFilter & VisibleFilter.ShowInvalid) == VisibleFilter.ShowInvalid;
			}
			set
			{
				Visiblefilter = value
					? this.visibleFilter | VisibleFilter.ShowInvalid
					: this.visibleFilter & ~VisibleFilter.ShowInvalid;	
			}
		}
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool ShowAll
		{
			get
			{
				// True only when all six bits are set; the default 51 reads false.
				return (this.visibleFilter & VisibleFilter.ShowAll) == VisibleFilter.ShowAll;
			}
			set
			{
				// Setting this true sets all six bits; setting it false clears all six, which
				// leaves 0 and hides every variable node.
				Visiblefilter = value
					? this.visibleFilter | VisibleFilter.ShowAll
					: this.visibleFilter & ~VisibleFilter.ShowAll;	
			}
		}
		#endregion

		#region text filter
		[Category("Flags")]
		[DefaultValue(true)]
		[EditorControl]
		public bool PrintFlags
		{
			get
			{
				return (this.textFilter & TextFilter.PrintFlags) == TextFilter.PrintFlags;
			}
			set
			{
				Textfilter = value
					? this.textFilter | TextFilter.PrintFlags
					: this.textFilter & ~TextFilter.PrintFlags;	
			}
		}
		[Category("Flags")]
		[DefaultValue(true)]
		[EditorControl]
		public bool PrintType
		{
			get
			{
				return (this.textFilter & TextFilter.PrintType) == TextFilter.PrintType;
			}
			set
			{
				Textfilter = value
					? this.textFilter | TextFilter.PrintType
					: this.textFilter & ~TextFilter.PrintType;	
			}
		}
		[Category("Flags")]
		[DefaultValue(true)]
		[EditorControl]
		public bool PrintValue
		{
			get
			{
				return (this.textFilter & TextFilter.PrintValue) == TextFilter.PrintValue;
			}
			set
			{
				Textfilter = value
					? this.textFilter | TextFilter.PrintValue
					: this.textFilter & ~TextFilter.PrintValue;	
			}
		}
		[Category("Flags")]
		[DefaultValue(true)]
		[EditorControl]
		public bool PrintOldValue
		{
			get
			{
				return (this.textFilter & TextFilter.PrintOldValue) == TextFilter.PrintOldValue;
			}
			set
			{
				Textfilter = value
					? this.textFilter | TextFilter.PrintOldValue
					: this.textFilter & ~TextFilter.PrintOldValue;	
			}
		}
		/// <summary>
		/// Like ShowAll but for the four text bits: true needs 15, and false clears them all.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool PrintAll
		{
			get
			{
				return (this.textFilter & TextFilter.PrintAll) == TextFilter.PrintAll;
			}
			set
			{
				Textfilter = value
					? this.textFilter | TextFilter.PrintAll
					: this.textFilter & ~TextFilter.PrintAll;	
			}
		}
		#endregion
		#endregion

		#region varName property
		private string varName;

		/// <summary>
		/// Name of variable to link to
		/// </summary>
		[Category("Variable")]
		[EditorControl]
		[DefaultValue(null)]
		public string VarName
		{
			get
			{
				return this.varName;
			}
			set
			{
				// An empty name counts as null and binds all variables; every assignment relinks,
				// even with an unchanged name.
				if (value != null && value.Length == 0)
					value = null;
				UnlinkVariables();
				this.varName = value;
				LinkVariables();
			}
		}
		#endregion

		#region ChangedOrErrorFont property
		/// <summary>
		/// Bold copy of the control font, created when first used and replaced in OnFontChanged.
		/// </summary>
		private Font ChangedOrErrorFont
		{
			get
			{
				if (this.changedOrErrorFont == null)
					this.changedOrErrorFont = new Font(this.Font, FontStyle.Bold);
				return this.changedOrErrorFont;
			}
		}
		#endregion

		/// <summary>
		/// Removes the changed mark from each changed variable node in the tree and from changed
		/// descendants below them.
		/// </summary>
		public void ClearChanged()
		{
			foreach (Crownwood.DotNetMagic.Controls.Node node in this.Nodes)
				Node.ClearChanged(node);
		}

		#region protected (overridden) methods: OnFontChanged
		protected override void OnFontChanged(EventArgs e)
		{
			base.OnFontChanged (e);
			// The replacement font is made before the nodes are walked, and the old font is
			// disposed only after the walk.
			Font oldFont = this.changedOrErrorFont;
			this.changedOrErrorFont = new Font(this.Font, FontStyle.Bold);
			foreach (Crownwood.DotNetMagic.Controls.Node node in this.Nodes)
				Node.UpdateFontAndColor(node);
			if (oldFont != null)
				oldFont.Dispose();
		}
		#endregion

		#region other fields
		private Font changedOrErrorFont;
		#endregion
	}
}
