/*
 * Hosts a variable tree with a toolbar, an optional property grid and a context menu, and routes
 * user actions to the tree and its linked variables. Two SimpleVar objects connect the toolbar
 * combos to the tree: each combo edits its SimpleVar, and the SimpleVar's ValueChanged handler
 * copies the integer into the tree's visibility or text filter. Selecting a node puts its
 * LinkedVar in the property grid. Dragging a selection or opening a watch window passes the same
 * Variable array from GetSelVars. The context menu's Popup handler decides which array-editing
 * items are shown, and their click handlers rely on that check for their casts.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Reflection;
using System.Collections;
using Crownwood.DotNetMagic.Charts;
using Crownwood.DotNetMagic.Common;
using Crownwood.DotNetMagic.Controls;
using Zallevia.Common;
using Zallevia.EditorSDK;
using Zallevia.Common.Parameter;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Forms;

namespace Zallevia.EditorSDK.Forms
{
	public class VarDebugPanel : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Passes straight through to the tree, so the panel keeps no copy of the gap.
		/// </summary>
		[Category("Nodes"), Description("Defines the vertical pixel gap between nodes."), DefaultValue(0)]
		public int VerticalNodeGap
		{
			get { return varDebugTree1.VerticalNodeGap; }
			set { varDebugTree1.VerticalNodeGap = value; }
		}

		/// <summary>
		/// Holds the visibility filter as an int so the bitfield combo can edit it; its value is
		/// pushed into the tree's Visiblefilter.
		/// </summary>
		private SimpleVar showFilter;
		private System.Windows.Forms.PropertyGrid nodePropGrid;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Label label2;
		private Zallevia.EditorSDK.Forms.LabelBitfieldCombo printFilterComboBox;
		private System.Windows.Forms.Label label1;
		private Zallevia.EditorSDK.Forms.LabelBitfieldCombo showFilterComboBox;
		private System.Windows.Forms.Button clearChangedButton;
		private VarDebugTree varDebugTree1;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.CheckBox showPropertiesCheckBox;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.Splitter splitter1;
		private System.Windows.Forms.ContextMenu varTreeContextMenu;
		private System.Windows.Forms.MenuItem clearChangedMenuItem;
		private System.Windows.Forms.MenuItem watchMenuItem;
		private System.Windows.Forms.MenuItem binMenuItem;
		private System.Windows.Forms.MenuItem decMenuItem;
		private System.Windows.Forms.MenuItem octMenuItem;
		private System.Windows.Forms.MenuItem hexMenuItem;
		private System.Windows.Forms.MenuItem addMemberMenuItem;
		private System.Windows.Forms.MenuItem removeMemberMenuItem;
		private System.Windows.Forms.MenuItem sepMenuItem1;
		private System.Windows.Forms.MenuItem sepMenuItem2;
		private System.Windows.Forms.MenuItem clearMenuItem;
		private System.Windows.Forms.MenuItem insertMemberMenuItem;
		private System.Windows.Forms.MenuItem expandAllMenuItem;
		private System.Windows.Forms.MenuItem collapseAllMenuItem;
		private System.Windows.Forms.MenuItem menuItem1;
		/// <summary>
		/// Holds the text filter as an int for the print combo; its value is pushed into the tree's
		/// Textfilter.
		/// </summary>
		private SimpleVar printFilter;
		private System.ComponentModel.IContainer components = null;


		public VarDebugPanel()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			// The filter/print combos are hooked into the tree by using SimpleVars
			showFilter = new SimpleVar(typeof(int), "ShowFilter");
			// The values 0 to 5 are cast straight to VarDebugTree.VisibleFilter in
			// showFilter_ValueChanged, so the names and numbers here must match that enum.
			ParaEnum showEnums = new ParaEnum(true);
			showEnums.Add("Unchanged", 0);
			showEnums.Add("Changed", 1);
			showEnums.Add("Saveable", 2);
			showEnums.Add("Non Saveable", 3);
			showEnums.Add("Valid", 4);
			showEnums.Add("Invalid", 5);
			showFilter.EnumEntries = showEnums;
			// The value is seeded from the tree before ValueChanged is subscribed, so this first
			// assignment does not call back into the tree.
			showFilter.Value = (Variant)(int)varDebugTree1.Visiblefilter;
			showFilterComboBox.VarLink = showFilter;
			showFilter.ValueChanged += new System.EventHandler(this.showFilter_ValueChanged);

			printFilter = new SimpleVar(typeof(int), "PrintFilter");
			ParaEnum printEnums = new ParaEnum(true);
			// The values 0 to 3 are cast straight to VarDebugTree.TextFilter in
			// printFilter_ValueChanged.
			printEnums.Add("Type", 0);
			printEnums.Add("Value", 1);
			printEnums.Add("Old Value", 2);
			printEnums.Add("Flags", 3);
			printFilter.EnumEntries = printEnums;
			printFilter.Value = (Variant)(int)varDebugTree1.Textfilter;
			printFilterComboBox.VarLink = printFilter;
			printFilter.ValueChanged += new System.EventHandler(this.printFilter_ValueChanged);

			// Runs the decimal handler so the tree starts in decimal format and only the Dec menu
			// item is checked.
			this.decMenuItem_Click(null, EventArgs.Empty);
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.nodePropGrid = new System.Windows.Forms.PropertyGrid();
			this.panel1 = new System.Windows.Forms.Panel();
			this.panel3 = new System.Windows.Forms.Panel();
			this.varDebugTree1 = new VarDebugTree();
			this.varTreeContextMenu = new System.Windows.Forms.ContextMenu();
			this.clearChangedMenuItem = new System.Windows.Forms.MenuItem();
			this.watchMenuItem = new System.Windows.Forms.MenuItem();
			this.sepMenuItem1 = new System.Windows.Forms.MenuItem();
			this.binMenuItem = new System.Windows.Forms.MenuItem();
			this.decMenuItem = new System.Windows.Forms.MenuItem();
			this.octMenuItem = new System.Windows.Forms.MenuItem();
			this.hexMenuItem = new System.Windows.Forms.MenuItem();
			this.sepMenuItem2 = new System.Windows.Forms.MenuItem();
			this.addMemberMenuItem = new System.Windows.Forms.MenuItem();
			this.clearMenuItem = new System.Windows.Forms.MenuItem();
			this.removeMemberMenuItem = new System.Windows.Forms.MenuItem();
			this.insertMemberMenuItem = new System.Windows.Forms.MenuItem();
			this.splitter1 = new System.Windows.Forms.Splitter();
			this.panel2 = new System.Windows.Forms.Panel();
			this.showPropertiesCheckBox = new System.Windows.Forms.CheckBox();
			this.printFilterComboBox = new LabelBitfieldCombo();
			this.showFilterComboBox = new LabelBitfieldCombo();
			this.label1 = new System.Windows.Forms.Label();
			this.clearChangedButton = new System.Windows.Forms.Button();
			this.label2 = new System.Windows.Forms.Label();
			this.expandAllMenuItem = new System.Windows.Forms.MenuItem();
			this.collapseAllMenuItem = new System.Windows.Forms.MenuItem();
			this.menuItem1 = new System.Windows.Forms.MenuItem();
			this.panel1.SuspendLayout();
			this.panel3.SuspendLayout();
			this.panel2.SuspendLayout();
			this.SuspendLayout();
			// 
			// nodePropGrid
			// 
			this.nodePropGrid.CommandsVisibleIfAvailable = true;
			this.nodePropGrid.Cursor = System.Windows.Forms.Cursors.HSplit;
			this.nodePropGrid.Dock = System.Windows.Forms.DockStyle.Right;
			this.nodePropGrid.LargeButtons = false;
			this.nodePropGrid.LineColor = System.Drawing.SystemColors.ScrollBar;
			this.nodePropGrid.Location = new System.Drawing.Point(592, 0);
			this.nodePropGrid.Name = "nodePropGrid";
			this.nodePropGrid.Size = new System.Drawing.Size(324, 516);
			this.nodePropGrid.TabIndex = 14;
			this.nodePropGrid.Text = "propertyGrid1";
			this.nodePropGrid.ViewBackColor = System.Drawing.SystemColors.Window;
			this.nodePropGrid.ViewForeColor = System.Drawing.SystemColors.WindowText;
			this.nodePropGrid.Visible = false;
			// 
			// panel1
			// 
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panel1.Controls.Add(this.panel3);
			this.panel1.Controls.Add(this.panel2);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(920, 584);
			this.panel1.TabIndex = 16;
			// 
			// panel3
			// 
			this.panel3.Controls.Add(this.varDebugTree1);
			this.panel3.Controls.Add(this.splitter1);
			this.panel3.Controls.Add(this.nodePropGrid);
			this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel3.Location = new System.Drawing.Point(0, 64);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(916, 516);
			this.panel3.TabIndex = 21;
			// 
			// varDebugTree1
			// 
			this.varDebugTree1.AutoEdit = false;
			this.varDebugTree1.ContextMenu = this.varTreeContextMenu;
			this.varDebugTree1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.varDebugTree1.FocusNode = null;
			this.varDebugTree1.GroupFont = new System.Drawing.Font("Tahoma", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World, ((System.Byte)(0)));
			this.varDebugTree1.HotBackColor = System.Drawing.Color.Empty;
			this.varDebugTree1.HotForeColor = System.Drawing.Color.Empty;
			this.varDebugTree1.Location = new System.Drawing.Point(0, 0);
			this.varDebugTree1.Name = "varDebugTree1";
			this.varDebugTree1.PrintFlags = false;
			this.varDebugTree1.SelectedNode = null;
			this.varDebugTree1.SelectedNoFocusBackColor = System.Drawing.SystemColors.Control;
			this.varDebugTree1.Size = new System.Drawing.Size(587, 516);
			this.varDebugTree1.TabIndex = 14;
			this.varDebugTree1.Text = "varDebugTree1";
			this.varDebugTree1.AfterSelect += new Crownwood.DotNetMagic.Controls.NodeEventHandler(this.varDebugTree1_AfterSelect);
			this.varDebugTree1.NodeDrag += new Crownwood.DotNetMagic.Controls.StartDragEventHandler(this.varDebugTree1_NodeDrag);
			this.varDebugTree1.AfterDeselect += new Crownwood.DotNetMagic.Controls.NodeEventHandler(this.varDebugTree1_AfterDeselect);
			this.varDebugTree1.DoubleClick += new System.EventHandler(this.varDebugTree1_DoubleClick);
			// 
			// varTreeContextMenu
			// 
			this.varTreeContextMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																								this.clearChangedMenuItem,
																								this.watchMenuItem,
																								this.menuItem1,
																								this.expandAllMenuItem,
																								this.collapseAllMenuItem,
																								this.sepMenuItem1,
																								this.binMenuItem,
																								this.decMenuItem,
																								this.octMenuItem,
																								this.hexMenuItem,
																								this.sepMenuItem2,
																								this.addMemberMenuItem,
																								this.clearMenuItem,
																								this.removeMemberMenuItem,
																								this.insertMemberMenuItem});
			this.varTreeContextMenu.Popup += new System.EventHandler(this.varTreeContextMenu_Popup);
			// 
			// clearChangedMenuItem
			// 
			this.clearChangedMenuItem.Index = 0;
			this.clearChangedMenuItem.Text = "Clear Changed";
			this.clearChangedMenuItem.Click += new System.EventHandler(this.clearChangedMenuItem_Click);
			// 
			// watchMenuItem
			// 
			this.watchMenuItem.Index = 1;
			this.watchMenuItem.Text = "Watch";
			this.watchMenuItem.Click += new System.EventHandler(this.watchMenuItem_Click);
			// 
			// sepMenuItem1
			// 
			this.sepMenuItem1.Index = 5;
			this.sepMenuItem1.Text = "-";
			// 
			// binMenuItem
			// 
			this.binMenuItem.Index = 6;
			this.binMenuItem.Text = "Bin";
			this.binMenuItem.Click += new System.EventHandler(this.binMenuItem_Click);
			// 
			// decMenuItem
			// 
			this.decMenuItem.Index = 7;
			this.decMenuItem.Text = "Dec";
			this.decMenuItem.Click += new System.EventHandler(this.decMenuItem_Click);
			// 
			// octMenuItem
			// 
			this.octMenuItem.Index = 8;
			this.octMenuItem.Text = "Oct";
			this.octMenuItem.Click += new System.EventHandler(this.octMenuItem_Click);
			// 
			// hexMenuItem
			// 
			this.hexMenuItem.Index = 9;
			this.hexMenuItem.Text = "Hex";
			this.hexMenuItem.Click += new System.EventHandler(this.hexMenuItem_Click);
			// 
			// sepMenuItem2
			// 
			this.sepMenuItem2.Index = 10;
			this.sepMenuItem2.Text = "-";
			// 
			// addMemberMenuItem
			// 
			this.addMemberMenuItem.Index = 11;
			this.addMemberMenuItem.Text = "Add Member";
			this.addMemberMenuItem.Click += new System.EventHandler(this.addMemberMenuItem_Click);
			// 
			// clearMenuItem
			// 
			this.clearMenuItem.Index = 12;
			this.clearMenuItem.Text = "Clear Array";
			this.clearMenuItem.Click += new System.EventHandler(this.clearMenuItem_Click);
			// 
			// removeMemberMenuItem
			// 
			this.removeMemberMenuItem.Index = 13;
			this.removeMemberMenuItem.Text = "Remove Member";
			this.removeMemberMenuItem.Click += new System.EventHandler(this.removeMemberMenuItem_Click);
			// 
			// insertMemberMenuItem
			// 
			this.insertMemberMenuItem.Index = 14;
			this.insertMemberMenuItem.Text = "Insert Member";
			this.insertMemberMenuItem.Click += new System.EventHandler(this.insertMemberMenuItem_Click);
			// 
			// splitter1
			// 
			this.splitter1.Dock = System.Windows.Forms.DockStyle.Right;
			this.splitter1.Location = new System.Drawing.Point(587, 0);
			this.splitter1.Name = "splitter1";
			this.splitter1.Size = new System.Drawing.Size(5, 516);
			this.splitter1.TabIndex = 15;
			this.splitter1.TabStop = false;
			this.splitter1.Visible = false;
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.showPropertiesCheckBox);
			this.panel2.Controls.Add(this.printFilterComboBox);
			this.panel2.Controls.Add(this.showFilterComboBox);
			this.panel2.Controls.Add(this.label1);
			this.panel2.Controls.Add(this.clearChangedButton);
			this.panel2.Controls.Add(this.label2);
			this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel2.Location = new System.Drawing.Point(0, 0);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(916, 64);
			this.panel2.TabIndex = 20;
			// 
			// showPropertiesCheckBox
			// 
			this.showPropertiesCheckBox.Location = new System.Drawing.Point(8, 32);
			this.showPropertiesCheckBox.Name = "showPropertiesCheckBox";
			this.showPropertiesCheckBox.Size = new System.Drawing.Size(112, 24);
			this.showPropertiesCheckBox.TabIndex = 20;
			this.showPropertiesCheckBox.Text = "Properties";
			this.showPropertiesCheckBox.CheckedChanged += new System.EventHandler(this.showPropertiesCheckBox_CheckedChanged);
			// 
			// printFilterComboBox
			// 
			this.printFilterComboBox.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right;
			this.printFilterComboBox.Command = null;
			this.printFilterComboBox.DroppedDown = false;
			this.printFilterComboBox.LinkedVar = null;
			this.printFilterComboBox.Location = new System.Drawing.Point(184, 32);
			this.printFilterComboBox.Name = "printFilterComboBox";
			this.printFilterComboBox.Size = new System.Drawing.Size(723, 21);
			this.printFilterComboBox.TabIndex = 18;
			this.printFilterComboBox.Text = "labelBitfieldCombo1";
			this.printFilterComboBox.Translate = false;
			this.printFilterComboBox.VarLink = null;
			// 
			// showFilterComboBox
			// 
			this.showFilterComboBox.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right;
			this.showFilterComboBox.Command = null;
			this.showFilterComboBox.DroppedDown = false;
			this.showFilterComboBox.LinkedVar = null;
			this.showFilterComboBox.Location = new System.Drawing.Point(184, 8);
			this.showFilterComboBox.Name = "showFilterComboBox";
			this.showFilterComboBox.Size = new System.Drawing.Size(723, 21);
			this.showFilterComboBox.TabIndex = 16;
			this.showFilterComboBox.Text = "labelBitfieldCombo1";
			this.showFilterComboBox.Translate = false;
			this.showFilterComboBox.VarLink = null;
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(128, 8);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(56, 23);
			this.label1.TabIndex = 17;
			this.label1.Text = "Show...";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// clearChangedButton
			// 
			this.clearChangedButton.Location = new System.Drawing.Point(8, 8);
			this.clearChangedButton.Name = "clearChangedButton";
			this.clearChangedButton.Size = new System.Drawing.Size(112, 24);
			this.clearChangedButton.TabIndex = 15;
			this.clearChangedButton.Text = "Clear Changed";
			this.clearChangedButton.Click += new System.EventHandler(this.ClearChangedButton_Click);
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(128, 32);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(58, 23);
			this.label2.TabIndex = 19;
			this.label2.Text = "Print...";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// expandAllMenuItem
			// 
			this.expandAllMenuItem.Index = 3;
			this.expandAllMenuItem.Text = "Expand All";
			this.expandAllMenuItem.Click += new System.EventHandler(this.expandAllMenuItem_Click);
			// 
			// collapseAllMenuItem
			// 
			this.collapseAllMenuItem.Index = 4;
			this.collapseAllMenuItem.Text = "Collapse All";
			this.collapseAllMenuItem.Click += new System.EventHandler(this.collapseAllMenuItem_Click);
			// 
			// menuItem1
			// 
			this.menuItem1.Index = 2;
			this.menuItem1.Text = "-";
			// 
			// VarDebugPanel
			// 
			this.Controls.Add(this.panel1);
			this.Name = "VarDebugPanel";
			this.Size = new System.Drawing.Size(920, 584);
			this.panel1.ResumeLayout(false);
			this.panel3.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#region coding

		private void ClearChangedButton_Click(object sender, System.EventArgs e)
		{
			varDebugTree1.ClearChanged();
		}

		private void showFilter_ValueChanged(object sender, System.EventArgs e)
		{
			// The integer held by the SimpleVar is cast to the tree's filter type without a range
			// check.
			varDebugTree1.Visiblefilter = (VarDebugTree.VisibleFilter)showFilter.Value.IntValue;
		}

		private void printFilter_ValueChanged(object sender, System.EventArgs e)
		{
			varDebugTree1.Textfilter = (VarDebugTree.TextFilter)printFilter.Value.IntValue;
		}

		private void varDebugTree1_AfterSelect(Crownwood.DotNetMagic.Controls.TreeControl tc, Crownwood.DotNetMagic.Controls.NodeEventArgs e)
		{
			SelectUnselect();
		}

		private void varDebugTree1_AfterDeselect(Crownwood.DotNetMagic.Controls.TreeControl tc, Crownwood.DotNetMagic.Controls.NodeEventArgs e)
		{
			SelectUnselect();
		}

		/// <summary>
		/// Serves both select and deselect. If the selected node is not a VarDebugTree.Node, or
		/// nothing is selected, the grid is cleared.
		/// </summary>
		private void SelectUnselect()
		{
			VarDebugTree.Node n = varDebugTree1.SelectedNode as VarDebugTree.Node;
			if (n != null) 
			{
				nodePropGrid.SelectedObject = n.LinkedVar;
			}
			else 
			{
				nodePropGrid.SelectedObject = null;
			}
		}

		private void showPropertiesCheckBox_CheckedChanged(object sender, System.EventArgs e)
		{
			nodePropGrid.Visible = showPropertiesCheckBox.Checked;
			// The splitter sits between the tree and the right-docked grid, so it is shown and
			// hidden together with the grid.
			splitter1.Visible =  showPropertiesCheckBox.Checked;
		}

		private void varDebugTree1_NodeDrag(Crownwood.DotNetMagic.Controls.TreeControl tc, Crownwood.DotNetMagic.Controls.StartDragEventArgs e)
		{
			// The drag data is a Variable array. When no selected node carries a variable, no drag
			// starts.
			Variable[] vars = GetSelVars();
			if(vars != null)
				this.DoDragDrop(vars, DragDropEffects.All);
		}

		private void varDebugTree1_DoubleClick(object sender, System.EventArgs e)
		{
			// The current mouse position is mapped into tree coordinates to find the clicked node.
			// Only a node with no children opens a watch window, but that window lists every
			// selected variable.
			Crownwood.DotNetMagic.Controls.Node node = varDebugTree1.GetNodeAt(varDebugTree1.PointToClient(new Point(MousePosition.X, MousePosition.Y)));
			if (node!=null && node.Nodes.Count==0) ShowWatchForm();
		}

		private void ShowWatchForm()
		{
			// Each call opens a new, non-modal, topmost window, so several watch windows can be
			// open at once.
			Variable[] vars = GetSelVars();
			if (vars != null) 
			{
				WatchForm frm = new WatchForm(vars);
				frm.Font = varDebugTree1.Font;
				// The icon is read from a resource embedded in this assembly.
				frm.Icon = new Icon(Assembly.GetExecutingAssembly().GetManifestResourceStream("Zallevia.EditorSDK.EmbeddedResources.watchlist.ico"));
				frm.FormBorderStyle = FormBorderStyle.Sizable;
				frm.Text = "Watch Window";
				frm.TopMost = true;
				frm.Height = 200;
				frm.Width = 700;
				frm.Show();				
			}				
		}

		private class WatchForm : Form
		{

			private WatchList watchList;
			/// <summary>
			/// Stops the two-way size sync from looping: the form resizes the list, which raises
			/// watchList_Resize, which would otherwise resize the form again.
			/// </summary>
			private bool lockResize;

			public WatchForm(Variable[] variables)
			{
				watchList = new WatchList();
				this.Controls.Add(watchList);
				watchList.Location = new Point(0, 0);
				// With DynamicSize set, the list may resize itself, and watchList_Resize then fits
				// the form's client area to it.
				watchList.DynamicSize = true;
				watchList.Resize += new System.EventHandler(this.watchList_Resize);

				foreach (Variable v in variables)
					watchList.Add(v);
			}

			protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
			{
				// Clears the list before the form closes.
				watchList.Clear();
				base.OnClosing (e);
			}

			protected override void OnResize(EventArgs e)
			{
				if(!lockResize) 
				{
					lockResize = true;
					watchList.Size = this.ClientSize;
					lockResize = false;
				}

				base.OnResize (e);
			}

			private void watchList_Resize(object sender, System.EventArgs e)
			{
				if(!lockResize) 
				{
					lockResize = true;
					this.ClientSize = new Size(watchList.Width, watchList.Height);
					lockResize = false;
				}
			}
		}

		private void clearChangedMenuItem_Click(object sender, System.EventArgs e)
		{
			varDebugTree1.ClearChanged();
		}

		private void watchMenuItem_Click(object sender, System.EventArgs e)
		{
			ShowWatchForm();
		}

		private void varTreeContextMenu_Popup(object sender, System.EventArgs e)
		{
			// Watch, Expand All and Collapse All are disabled rather than hidden when nothing is
			// selected.
			bool selCountIsNull = varDebugTree1.SelectedNodes == null || varDebugTree1.SelectedNodes.Count == 0;
			watchMenuItem.Enabled = !selCountIsNull;
			expandAllMenuItem.Enabled = !selCountIsNull;
			collapseAllMenuItem.Enabled = !selCountIsNull;

			if(varDebugTree1.SelectedNodes != null &&varDebugTree1.SelectedNodes.Count != 0) 
			{
				VarDebugTree.Node node = varDebugTree1.SelectedNodes[0] as VarDebugTree.Node;
				if (node != null) 
				{
					ArrayVar lv = node.LinkedVar as ArrayVar;
					// Add Member appears only when exactly one node is selected and its variable
					// is an ArrayVar that is not Fixed.
					addMemberMenuItem.Visible = varDebugTree1.SelectedNodes.Count == 1 && lv != null && !lv.Fixed;
					if (addMemberMenuItem.Visible) addMemberMenuItem.Text = "AddNew to '" + lv.Name + "'";

					// find out, if members of a single array is selected
					ArrayVar parentArray = null;
					// Checks whether every selected node is a member of the same ArrayVar. For
					// example, two elements of array A give A. One element of A plus one of B
					// gives null. If the first node's parent is not an ArrayVar, the loop breaks
					// with null.
					foreach (Node n in varDebugTree1.SelectedNodes) 
					{
						node = n as VarDebugTree.Node;
						if (node == null) 
						{
							parentArray = null;
							break;
						}
						else if (parentArray == null) 
						{
							if (!(node.LinkedVar.Parent is ArrayVar)) break;
							parentArray = (ArrayVar)node.LinkedVar.Parent;
						}
						else if (node.LinkedVar.Parent != parentArray) 
						{
							parentArray = null;
							break;
						}
					}
					removeMemberMenuItem.Visible = parentArray != null && !parentArray.Fixed;
					if (removeMemberMenuItem.Visible) 
					{
						if (varDebugTree1.SelectedNodes.Count == 1) 
							removeMemberMenuItem.Text = "Remove '" + node.LinkedVar + "' from '" + node.LinkedVar.Parent.Name + "'";
						else 
							removeMemberMenuItem.Text = "Remove Items from '" + node.LinkedVar.Parent.Name + "'";
					}
					// Insert is offered only for a single selected member of a non-Fixed array.
					insertMemberMenuItem.Visible = removeMemberMenuItem.Visible && varDebugTree1.SelectedNodes.Count == 1;
					if (insertMemberMenuItem.Visible) insertMemberMenuItem.Text = "Insert member before '" + node.LinkedVar + "'";
				}
				else 
				{
					addMemberMenuItem.Visible = false;
					removeMemberMenuItem.Visible = false;
					insertMemberMenuItem.Visible = false;
				}
			}
			else 
			{
				addMemberMenuItem.Visible = false;
				removeMemberMenuItem.Visible = false;
				insertMemberMenuItem.Visible = false;
			}
			// Clear Array follows Add Member's visibility. The separator shows only if at least
			// one array-editing item below it is visible.
			clearMenuItem.Visible = addMemberMenuItem.Visible;
			sepMenuItem2.Visible = addMemberMenuItem.Visible || removeMemberMenuItem.Visible;
		}

		private Variable[] GetSelVars()
		{
			// Nodes that are not VarDebugTree.Node are skipped. Returns null instead of an empty
			// array when no variables are found, and callers check for null.
			if(varDebugTree1.SelectedNodes != null && varDebugTree1.SelectedNodes.Count > 0) 
			{
				ArrayList vars = null;
				foreach (Node n in varDebugTree1.SelectedNodes) 
				{
					VarDebugTree.Node node = n as VarDebugTree.Node;
					if (node != null) 
					{
						if (vars == null) vars = new ArrayList();
						vars.Add(node.LinkedVar);
					}
				}
				if (vars != null) return (Variable[])vars.ToArray(typeof(Variable));
			}
			return null;
		}

		#endregion coding

		/// <summary>
		/// All four format handlers set the tree's ValueFormat and check only their own item, so
		/// exactly one format stays checked.
		/// </summary>
		private void binMenuItem_Click(object sender, System.EventArgs e)
		{
			varDebugTree1.ValueFormat = VariantFormat.BinFormat;
			binMenuItem.Checked = true;
			octMenuItem.Checked = false;
			decMenuItem.Checked = false;
			hexMenuItem.Checked = false;
		}

		private void octMenuItem_Click(object sender, System.EventArgs e)
		{
			varDebugTree1.ValueFormat = VariantFormat.OctFormat;
			binMenuItem.Checked = false;
			octMenuItem.Checked = true;
			decMenuItem.Checked = false;
			hexMenuItem.Checked = false;
		}

		private void decMenuItem_Click(object sender, System.EventArgs e)
		{
			varDebugTree1.ValueFormat = VariantFormat.DecFormat;
			binMenuItem.Checked = false;
			octMenuItem.Checked = false;
			decMenuItem.Checked = true;
			hexMenuItem.Checked = false;
		}

		private void hexMenuItem_Click(object sender, System.EventArgs e)
		{
			varDebugTree1.ValueFormat = VariantFormat.HexFormat;
			binMenuItem.Checked = false;
			octMenuItem.Checked = false;
			decMenuItem.Checked = false;
			hexMenuItem.Checked = true;
		}

		/// <summary>
		/// The casts depend on Popup having shown this item only for a single non-Fixed ArrayVar
		/// selection.
		/// </summary>
		private void addMemberMenuItem_Click(object sender, System.EventArgs e)
		{
			((ArrayVar)((VarDebugTree.Node)varDebugTree1.SelectedNodes[0]).LinkedVar).AddNew();
		}

		private void removeMemberMenuItem_Click(object sender, System.EventArgs e)
		{
			// Each selected member is removed from its own parent. Popup shows this item only when
			// all of them share one non-Fixed array.
			foreach (Node n in varDebugTree1.SelectedNodes) 
			{
				Variable v = ((VarDebugTree.Node)n).LinkedVar;
				((ArrayVar)v.Parent).Remove(v);
			}
		}

		private void clearMenuItem_Click(object sender, System.EventArgs e)
		{
			((ArrayVar)((VarDebugTree.Node)varDebugTree1.SelectedNodes[0]).LinkedVar).Clear();
		}

		private void insertMemberMenuItem_Click(object sender, System.EventArgs e)
		{
			Variable v = ((VarDebugTree.Node)varDebugTree1.SelectedNodes[0]).LinkedVar;
			ArrayVar av = (ArrayVar)v.Parent;
			// The new member takes the selected member's current index, so it is placed before it.
			av.Insert(av.IndexOf(v), av.CreateMember());
		}

		private void expandAllMenuItem_Click(object sender, System.EventArgs e)
		{
			// Expands every selected node, not just the first.
			foreach (Node n in varDebugTree1.SelectedNodes) n.ExpandAll();
		}

		private void collapseAllMenuItem_Click(object sender, System.EventArgs e)
		{
			foreach (Node n in varDebugTree1.SelectedNodes) n.CollapseAll();
		}


	}
}
