/*
 * Shows a watch panel. Variables dropped on the control or passed to Add are flattened to their
 * simple leaves, and each leaf becomes a row with its full name, current value and previous value.
 * Each row subscribes to its variable's change events and refreshes itself. A hashtable from
 * variable to row stops duplicates and lets Remove find rows, and every removed row must be
 * disposed so its handlers are detached. While the Trace box is checked, a second list below a
 * splitter logs each value or validity event, and rows can be edited in a small tool window.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using Zallevia.EditorSDK.Data;

namespace Zallevia.EditorSDK.Forms
{
	public class WatchList : UserControl
	{
		private WatchListView watchListView;
		private System.Windows.Forms.ColumnHeader nameColHeader;
		private System.Windows.Forms.ContextMenu watchListMenu;
		private System.Windows.Forms.MenuItem clearChangedMenuItem;
		private System.Windows.Forms.MenuItem menuItem2;
		private System.Windows.Forms.MenuItem removeMenuItem;
		private System.Windows.Forms.MenuItem clearMenuItem;
		private System.Windows.Forms.ColumnHeader valueColHeader;
		/// <summary>
		/// Maps each watched Variable to its WatchListItem, so Add shows a variable at most once
		/// and Remove can find its row.
		/// </summary>
		private Hashtable watchListItems;
		private System.Windows.Forms.ColumnHeader oldValueColHeader;
		private System.Windows.Forms.MenuItem editMenuItem;
		private System.Windows.Forms.MenuItem copyFullNameMenuItem;
		private TraceListView traceListView;
		private System.Windows.Forms.ColumnHeader variableColumn;
		private System.Windows.Forms.ColumnHeader valueColumn;
		private System.Windows.Forms.Panel controlPanel;
		private System.Windows.Forms.CheckBox traceCheckBox;
		private System.Windows.Forms.ContextMenu traceMenu;
		private System.Windows.Forms.MenuItem clearTraceMenuItem;
		private System.Windows.Forms.ColumnHeader eventColumn;
		private System.Windows.Forms.Splitter splitter1;
		/// <summary>
		/// Set while RemoveItems runs, so OnResize returns at once instead of resizing the list in
		/// the middle of the removal.
		/// </summary>
		private bool lockResize;
		/// <summary>
		/// When true, toggling Trace grows or shrinks the whole control; when false, the control
		/// keeps its height and the watch list is resized inside it.
		/// </summary>
		private bool dynamicSize;
		private System.Windows.Forms.MenuItem copyTraceMenuItem;
		/// <summary>
		/// Mirrors whether the trace list is shown; OnResize gives the watch list the full height
		/// only while this is false.
		/// </summary>
		private bool traceVisible;
		private System.ComponentModel.IContainer components = null;

		public WatchList()
		{
			InitializeComponent();
			watchListItems = new Hashtable();
			// The trace list starts hidden, so the control shrinks to the panel plus the watch
			// list, 32 + 128 = 160 pixels with the designer sizes.
			this.ClientSize = new System.Drawing.Size(this.ClientSize.Width, controlPanel.Height + watchListView.Height);
		}

		#region Dispose
		protected override void Dispose(bool disposing)
		{
			if(disposing)
			{
				// Clear unhooks every row from its variable's events before the controls are
				// released.
				Clear();
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		#endregion Dispose

		#region Windows Form Designer generated code
		/// <summary>
		/// Controls are added bottom-up because Top-docked controls added later are docked first:
		/// the panel comes out on top, then the watch list, the splitter, and the trace list
		/// filling the rest.
		/// </summary>
		private void InitializeComponent()
		{
			watchListView = new WatchListView();
			nameColHeader = new System.Windows.Forms.ColumnHeader();
			valueColHeader = new System.Windows.Forms.ColumnHeader();
			oldValueColHeader = new System.Windows.Forms.ColumnHeader();
			watchListMenu = new System.Windows.Forms.ContextMenu();
			clearChangedMenuItem = new System.Windows.Forms.MenuItem();
			menuItem2 = new System.Windows.Forms.MenuItem();
			removeMenuItem = new System.Windows.Forms.MenuItem();
			clearMenuItem = new System.Windows.Forms.MenuItem();
			editMenuItem = new System.Windows.Forms.MenuItem();
			copyFullNameMenuItem = new System.Windows.Forms.MenuItem();
			traceListView = new WatchList.TraceListView();
			variableColumn = new System.Windows.Forms.ColumnHeader();
			valueColumn = new System.Windows.Forms.ColumnHeader();
			eventColumn = new System.Windows.Forms.ColumnHeader();
			traceMenu = new System.Windows.Forms.ContextMenu();
			clearTraceMenuItem = new System.Windows.Forms.MenuItem();
			copyTraceMenuItem = new System.Windows.Forms.MenuItem();
			controlPanel = new System.Windows.Forms.Panel();
			traceCheckBox = new System.Windows.Forms.CheckBox();
			splitter1 = new System.Windows.Forms.Splitter();
			controlPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// watchListView
			// 
			watchListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																					   nameColHeader,
																					   valueColHeader,
																					   oldValueColHeader});
			watchListView.ContextMenu = watchListMenu;
			watchListView.Dock = System.Windows.Forms.DockStyle.Top;
			watchListView.FullRowSelect = true;
			watchListView.GridLines = true;
			watchListView.Location = new System.Drawing.Point(0, 32);
			watchListView.Name = "watchListView";
			watchListView.Size = new System.Drawing.Size(832, 128);
			watchListView.Sorting = System.Windows.Forms.SortOrder.Ascending;
			watchListView.TabIndex = 0;
			watchListView.View = System.Windows.Forms.View.Details;
			watchListView.DoubleClick += new System.EventHandler(watchListView_DoubleClick);
			// 
			// nameColHeader
			// 
			nameColHeader.Text = "Full name";
			nameColHeader.Width = 200;
			// 
			// valueColHeader
			// 
			valueColHeader.Text = "Value";
			valueColHeader.Width = 250;
			// 
			// oldValueColHeader
			// 
			oldValueColHeader.Text = "Old Value";
			oldValueColHeader.Width = 378;
			// 
			// watchListMenu
			// 
			watchListMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					 clearChangedMenuItem,
																					 menuItem2,
																					 removeMenuItem,
																					 clearMenuItem,
																					 editMenuItem,
																					 copyFullNameMenuItem});
			watchListMenu.Popup += new System.EventHandler(watchListMenu_Popup);
			// 
			// clearChangedMenuItem
			// 
			clearChangedMenuItem.Index = 0;
			clearChangedMenuItem.Text = "Clear Changed";
			clearChangedMenuItem.Click += new System.EventHandler(clearChangedMenuItem_Click);
			// 
			// menuItem2
			// 
			menuItem2.Index = 1;
			menuItem2.Text = "-";
			// 
			// removeMenuItem
			// 
			removeMenuItem.Index = 2;
			removeMenuItem.Text = "Remove";
			removeMenuItem.Click += new System.EventHandler(RemoveMenuItem_Click);
			// 
			// clearMenuItem
			// 
			clearMenuItem.Index = 3;
			clearMenuItem.Text = "Clear";
			clearMenuItem.Click += new System.EventHandler(clearListMenuItem_Click);
			// 
			// editMenuItem
			// 
			editMenuItem.Index = 4;
			editMenuItem.Text = "Edit";
			editMenuItem.Click += new System.EventHandler(editMenuItem_Click);
			// 
			// copyFullNameMenuItem
			// 
			copyFullNameMenuItem.Index = 5;
			copyFullNameMenuItem.Text = "Copy name";
			copyFullNameMenuItem.Click += new System.EventHandler(copyFullNameMenuItem_Click);
			// 
			// traceListView
			// 
			traceListView.BackColor = System.Drawing.SystemColors.HighlightText;
			traceListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																					   variableColumn,
																					   valueColumn,
																					   eventColumn});
			traceListView.ContextMenu = traceMenu;
			traceListView.Dock = System.Windows.Forms.DockStyle.Fill;
			traceListView.FullRowSelect = true;
			traceListView.GridLines = true;
			traceListView.Location = new System.Drawing.Point(0, 164);
			traceListView.Name = "traceListView";
			traceListView.Size = new System.Drawing.Size(832, 276);
			traceListView.TabIndex = 1;
			traceListView.View = System.Windows.Forms.View.Details;
			traceListView.Visible = false;
			// 
			// variableColumn
			// 
			variableColumn.Text = "Variable";
			variableColumn.Width = 200;
			// 
			// valueColumn
			// 
			valueColumn.Text = "Value";
			valueColumn.Width = 252;
			// 
			// eventColumn
			// 
			eventColumn.Text = "Event";
			eventColumn.Width = 140;
			// 
			// traceMenu
			// 
			traceMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																				 clearTraceMenuItem,
																				 copyTraceMenuItem});
			traceMenu.Popup += new System.EventHandler(traceMenu_Popup);
			// 
			// clearTraceMenuItem
			// 
			clearTraceMenuItem.Index = 0;
			clearTraceMenuItem.Text = "Clear";
			clearTraceMenuItem.Click += new System.EventHandler(clearTraceMenuItem_Click);
			// 
			// copyTraceMenuItem
			// 
			copyTraceMenuItem.Index = 1;
			copyTraceMenuItem.Text = "Copy";
			copyTraceMenuItem.Click += new System.EventHandler(copyTraceMenuItem_Click);
			// 
			// controlPanel
			// 
			controlPanel.Controls.Add(traceCheckBox);
			controlPanel.Dock = System.Windows.Forms.DockStyle.Top;
			controlPanel.Location = new System.Drawing.Point(0, 0);
			controlPanel.Name = "controlPanel";
			controlPanel.Size = new System.Drawing.Size(832, 32);
			controlPanel.TabIndex = 2;
			// 
			// traceCheckBox
			// 
			traceCheckBox.Location = new System.Drawing.Point(8, 8);
			traceCheckBox.Name = "traceCheckBox";
			traceCheckBox.Size = new System.Drawing.Size(104, 16);
			traceCheckBox.TabIndex = 0;
			traceCheckBox.Text = "Trace";
			traceCheckBox.CheckedChanged += new System.EventHandler(traceCheckBox_CheckedChanged);
			// 
			// splitter1
			// 
			splitter1.Dock = System.Windows.Forms.DockStyle.Top;
			splitter1.Location = new System.Drawing.Point(0, 160);
			splitter1.Name = "splitter1";
			splitter1.Size = new System.Drawing.Size(832, 4);
			splitter1.TabIndex = 3;
			splitter1.TabStop = false;
			// 
			// WatchList
			// 
			this.AllowDrop = true;
			this.Controls.Add(traceListView);
			this.Controls.Add(splitter1);
			this.Controls.Add(watchListView);
			this.Controls.Add(controlPanel);
			this.Name = "WatchList";
			this.Size = new System.Drawing.Size(832, 440);
			controlPanel.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion Windows Form Designer generated code

		/// <summary>
		/// Read by each row's change handlers to decide whether to log a trace entry.
		/// </summary>
		private bool Trace
		{
			get { return traceListView.Visible; }
		}

		public bool DynamicSize
		{
			get	{ return dynamicSize; }
			set	{ dynamicSize = value; }
		}

		private void AddTraceItem(TraceItem traceItem)
		{
			traceListView.Items.Add(traceItem);
		}

		/// <summary>
		/// A simple variable becomes one row unless it is already in the table; a complex variable
		/// is walked recursively so only its simple leaves are added. Any other variable is
		/// ignored.
		/// </summary>
		public void Add(Variable var)
		{
			Zallevia.EditorSDK.Data.SimpleVar simpleVariable = var as Zallevia.EditorSDK.Data.SimpleVar;
			if(simpleVariable != null)
			{
				if(watchListItems.ContainsKey(var) == false)
				{
					watchListView.BeginUpdate();
					WatchListItem wli = new WatchListItem(this, simpleVariable);
					watchListView.Items.Add(wli);
					watchListItems.Add(var, wli);
					// Runs once the row is built, so a variable that is already invalid shows bold
					// and red at once.
					wli.UpdateColor();
					// A width of -2 stretches the last column to fill the remaining width of the
					// list.
					oldValueColHeader.Width = -2;
					watchListView.EndUpdate();
				}
			}
			else
			{
				Zallevia.EditorSDK.Data.ComplexVar complexVariable = var as Zallevia.EditorSDK.Data.ComplexVar;
				if(complexVariable != null)
				{
					foreach(Zallevia.EditorSDK.Data.Variable v in complexVariable)
					{
						Add(v);
					}
				}
			}
		}

		/// <summary>
		/// Mirrors Add: a complex variable is removed leaf by leaf, and a simple variable with no
		/// row is skipped.
		/// </summary>
		public void Remove(Variable var)
		{
			Zallevia.EditorSDK.Data.SimpleVar simpleVariable = var as Zallevia.EditorSDK.Data.SimpleVar;
			if(simpleVariable != null)
			{
				WatchListItem wli = (WatchListItem)watchListItems[simpleVariable];
				if(wli != null)
				{
					watchListView.BeginUpdate();
					watchListItems.Remove(simpleVariable);
					wli.Remove();
					// Dispose unhooks the row from the variable's events so the variable stops
					// updating a row that is gone.
					wli.Dispose();
					oldValueColHeader.Width = -2;
					watchListView.EndUpdate();
				}
			}
			else
			{
				Zallevia.EditorSDK.Data.ComplexVar complexVariable = var as Zallevia.EditorSDK.Data.ComplexVar;
				if(complexVariable != null)
				{
					foreach(Zallevia.EditorSDK.Data.Variable v in complexVariable)
					{
						Remove(v);
					}
				}
			}
		}

		public void Clear()
		{
			// Rows are disposed while the view still lists them; once Items.Clear has run they can
			// no longer be reached through the view.
			foreach(WatchListItem wli in watchListView.Items)
				wli.Dispose();

			watchListView.BeginUpdate();
			watchListView.Items.Clear();
			oldValueColHeader.Width = -2;
			watchListView.EndUpdate();
			watchListItems.Clear();
		}

		/// <summary>
		/// Drops the changed marker on every row; rows that are invalid stay bold and red.
		/// </summary>
		public void ClearChanged()
		{
			foreach(WatchListItem wli in watchListView.Items)
				wli.ClearChanged();
		}

		/// <summary>
		/// Only a payload of type Variable[] is taken; each element goes through Add, which handles
		/// duplicates and complex variables.
		/// </summary>
		protected override void OnDragDrop(System.Windows.Forms.DragEventArgs e)
		{
			Variable[] vars = e.Data.GetData(typeof(Variable[])) as Variable[];
			if(vars != null)
			{
				watchListView.BeginUpdate();
				foreach(Variable v in vars)
					Add(v);
				watchListView.EndUpdate();
			}

			base.OnDragDrop (e);
		}

		/// <summary>
		/// Re-applies each row's styling once the handle exists, so rows added earlier are styled
		/// against the control's current font.
		/// </summary>
		protected override void OnHandleCreated(EventArgs e)
		{
			foreach(WatchListItem item in watchListView.Items)
				item.UpdateColor();

			base.OnHandleCreated (e);
		}
	
		/// <summary>
		/// Accepting Variable[] here is what allows the drop to reach OnDragDrop; any other data
		/// goes to the base handler.
		/// </summary>
		protected override void OnDragOver(DragEventArgs e)
		{
			Variable[] vars = e.Data.GetData(typeof(Zallevia.EditorSDK.Data.Variable[])) as Zallevia.EditorSDK.Data.Variable[];
			if(vars != null)
			{
				e.Effect = DragDropEffects.All;
			}
			else
				base.OnDragOver (e);
		}

		/// <summary>
		/// Without the trace list, the watch list takes all the height below the panel; with it,
		/// the splitter keeps the split and only the last column is restretched.
		/// </summary>
		protected override void OnResize(EventArgs e)
		{
			if(watchListView != null)
			{
				if(lockResize == true)
					return;

				watchListView.BeginUpdate();

				base.OnResize(e);
		
				oldValueColHeader.Width = -2;
				if(traceVisible == false)
					watchListView.Height = this.ClientSize.Height - controlPanel.Height;
				
				watchListView.EndUpdate();
			}
			else
				base.OnResize (e);
		}

		/// <summary>
		/// Delete removes all selected rows and Enter edits a single selected row, and both consume
		/// the key; otherwise the key passes on, so Enter with two rows selected does nothing here.
		/// </summary>
		protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, System.Windows.Forms.Keys keyData)
		{
			if(keyData == Keys.Delete)					// Entf
			{
				if(watchListView.SelectedItems.Count > 0)
				{
					RemoveItems();
					return true;
				}
			}
			else if(keyData == Keys.Return)				// Enter
			{
				if(watchListView.SelectedItems.Count == 1)
				{
					StartEdit(false);
					return true;
				}
			}
			return base.ProcessCmdKey(ref msg, keyData);
		}
		
		/// <summary>
		/// Removes the selected rows from the table and the view and unhooks them; the last column
		/// is restretched once at the end rather than for each row.
		/// </summary>
		private void RemoveItems()
		{
			lockResize = true;
			watchListView.BeginUpdate();
			foreach(WatchListItem i in watchListView.SelectedItems)
			{
				watchListItems.Remove(i.Variable);
				i.Remove();
				i.Dispose();
			}
			lockResize = false;
			oldValueColHeader.Width = -2;
			watchListView.EndUpdate();
		}

		#region WatchList->Context Menu Functions
		private void clearChangedMenuItem_Click(object sender, System.EventArgs e)
		{
			ClearChanged();
		}

		private void clearListMenuItem_Click(object sender, System.EventArgs e)
		{
			Clear();
		}

		private void RemoveMenuItem_Click(object sender, System.EventArgs e)
		{
			RemoveItems();
		}
		
		/// <summary>
		/// Remove and copy need at least one selected row and Edit exactly one; the copy label
		/// turns plural for zero or several rows.
		/// </summary>
		private void watchListMenu_Popup(object sender, System.EventArgs e)
		{
			int nrOfSelected = watchListView.SelectedItems.Count;

			removeMenuItem.Enabled = (nrOfSelected > 0);
			editMenuItem.Enabled = (nrOfSelected == 1);
			copyFullNameMenuItem.Enabled = (nrOfSelected > 0);
			if(nrOfSelected == 1)
				copyFullNameMenuItem.Text = "Copy name";
			else
				copyFullNameMenuItem.Text = "Copy names";
		}
		#endregion WatchList->Context Menu Functions

		private void editMenuItem_Click(object sender, System.EventArgs e)
		{
			StartEdit(true);
		}
		
		/// <summary>
		/// Opens a non-modal, top-most editor for the first selected row, sized to the Value
		/// column's width, either at the mouse pointer or centred over this control. Each caller
		/// runs it only with exactly one row selected.
		/// </summary>
		private void StartEdit(bool atMousePos)
		{
			SimpleVar var = ((WatchListItem)watchListView.SelectedItems[0]).Variable;
			EditForm frm = new EditForm(var);
			frm.TopMost = true;
			frm.Editor.Font = watchListView.Font;
			frm.FormBorderStyle = FormBorderStyle.FixedToolWindow;
			frm.Text = "Edit '" + var.FullName + "'";
			frm.StartPosition = FormStartPosition.Manual;
			frm.Editor.Size = new Size(valueColHeader.Width, frm.Editor.Height);
			// The client area fits the editor with 2 extra pixels of height.
			frm.ClientSize = new Size(frm.Editor.Width, frm.Editor.Height + 2);
			if(atMousePos)
			{
				frm.Left = Control.MousePosition.X;
				frm.Top = Control.MousePosition.Y;
			}
			else
			{
				// The point is in client coordinates, so it is centred within this control
				// before converting it to screen coordinates.
				Point p = this.PointToScreen(new Point(this.Width / 2 - frm.Width / 2, this.Height / 2 - frm.Height / 2));
				frm.Left = p.X;
				frm.Top = p.Y;
			}
			frm.Show();
		}

		private void watchListView_DoubleClick(object sender, System.EventArgs e)
		{
			if(watchListView.SelectedItems != null && watchListView.SelectedItems.Count == 1)
			{
				StartEdit(true);
			}
		}

		private void copyFullNameMenuItem_Click(object sender, System.EventArgs e)
		{
			watchListView.CopySelNames();
		}

		/// <summary>
		/// Showing the trace list either grows the control by the splitter and the trace list's
		/// height (dynamicSize) or gives the watch list half of the space below the panel; hiding
		/// undoes this. With a fixed height of 440, panel 32 and splitter 4, the watch list gets
		/// (440 - 32 - 4) / 2 = 202.
		/// </summary>
		private void traceCheckBox_CheckedChanged(object sender, System.EventArgs e)
		{
			if(traceCheckBox.Checked)
			{
				// Read before the list is shown, so the grown control reserves the height the
				// trace list had while hidden.
				int traceHeight = traceListView.Height;
				traceListView.Visible = true;
				traceVisible = true;
				splitter1.Visible = true;
				if(dynamicSize)
				{
					this.ClientSize = new System.Drawing.Size(this.ClientSize.Width, controlPanel.Height + watchListView.Height + splitter1.Height + traceHeight);
				}
				else
				{
					watchListView.Height = (this.ClientSize.Height - controlPanel.Height - splitter1.Height) / 2;
				}
			}
			else
			{
				traceListView.Visible = false;
				traceVisible = false;
				splitter1.Visible = false;
				if(dynamicSize)
				{
					this.ClientSize = new System.Drawing.Size(this.ClientSize.Width, controlPanel.Height + watchListView.Height);
				}
				else
				{
					watchListView.Height = this.ClientSize.Height - controlPanel.Height;
				}
			}
		}

		#region Trace->Context Menu Functions
		private void clearTraceMenuItem_Click(object sender, System.EventArgs e)
		{
			traceListView.Items.Clear();
		}

		private void copyTraceMenuItem_Click(object sender, System.EventArgs e)
		{
			traceListView.CopyText();
		}

		private void traceMenu_Popup(object sender, System.EventArgs e)
		{
			copyTraceMenuItem.Enabled = (traceListView.SelectedItems.Count > 0);
		}
		#endregion Trace->Context Menu Functions

		#region Trace Classes
		/// <summary>
		/// Holds trace rows in arrival order; Ctrl+C and the Copy menu put the selected rows on the
		/// clipboard as tab-separated lines.
		/// </summary>
		private class TraceListView : ListView
		{
			public TraceListView()
			{
				DoubleBuffered = true;
			}

			/// <summary>
			/// One row is copied alone and several are joined with newlines; with no selection an
			/// empty string is copied. Only the multi-row branch passes true, which keeps the data
			/// on the clipboard after the application exits.
			/// </summary>
			public void CopyText()
			{
				if(SelectedItems.Count == 1)
				{
					Clipboard.SetDataObject(BuildTraceCopyString((TraceItem)SelectedItems[0]));
				}
				else
				{
					System.Text.StringBuilder sb = new System.Text.StringBuilder();
					for(int i = 0;i < SelectedItems.Count;i++)
					{
						sb.Append(BuildTraceCopyString((TraceItem)SelectedItems[i]));
						if(i < SelectedItems.Count - 1)
							sb.Append("\n");
					}
					Clipboard.SetDataObject(sb.ToString(), true);
				}
			}

			private string BuildTraceCopyString(TraceItem item)
			{
				return (item.SubItems[0].Text + "\t" + item.SubItems[1].Text + "\t" + item.SubItems[2].Text);
			}
			
			protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, System.Windows.Forms.Keys keyData)
			{
				// The copy runs, but the key still goes on to the base handler.
				if(keyData == (Keys.C | Keys.Control))
					CopyText();
				return base.ProcessCmdKey(ref msg, keyData);
			}
		}
		
		private class TraceItem : ListViewItem
		{
			public TraceItem(string variable, string value, string e)
				: base(new string[] {variable, value, e})
			{
			}
		}	
		#endregion Trace Classes

		#region WatchListView Class
		private class WatchListView : ListView
		{
			/// <summary>
			/// Client width at the last stretch; the starting value of -1 matches no real width, so
			/// the first paint always stretches.
			/// </summary>
			private int stretchedWidth = -1;

			public WatchListView()
			{
				DoubleBuffered = true;
			}
			
			#region WndProc()
			protected override void WndProc(ref System.Windows.Forms.Message message)
			{
				switch(message.Msg)
				{
					// The last column is stretched to fill the view again on a paint after the view's
					// width changed, so it follows changes that reach no handler of this control
					// (stretching on every paint repaints without end where setting a width invalidates).
					case 0x000F:	// WM_PAINT
						if(View == View.Details && Columns.Count > 0 && ClientSize.Width != stretchedWidth)
						{
							stretchedWidth = ClientSize.Width;
							Columns[Columns.Count - 1].Width = -2;
						}
						break;
				}
				
				base.WndProc(ref message);
			}
			#endregion WndProc()
			
			/// <summary>
			/// Copies the first column, the full name, of the selected rows in the same way
			/// CopyText copies trace lines.
			/// </summary>
			public void CopySelNames()
			{
				if(SelectedItems.Count == 1)
				{
					Clipboard.SetDataObject(SelectedItems[0].SubItems[0].Text);
				}
				else
				{
					System.Text.StringBuilder sb = new System.Text.StringBuilder();
					for(int i = 0;i < SelectedItems.Count;i++)
					{
						sb.Append(SelectedItems[i].SubItems[0].Text);
						if(i < SelectedItems.Count - 1)
							sb.Append("\n");
					}
					Clipboard.SetDataObject(sb.ToString(), true);
				}
			}
			
			protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, System.Windows.Forms.Keys keyData)
			{
				if(keyData == (Keys.C | Keys.Control))
					CopySelNames();
				return base.ProcessCmdKey(ref msg, keyData);
			}
		}
		#endregion WatchListView Class

		#region Edit Form Class
		/// <summary>
		/// Hosts one editor bound to the variable through ValueVarLink: a combo box for enum
		/// entries that are not flags, otherwise a text box.
		/// </summary>
		private class EditForm : Form
		{
			private Control editor;

			public EditForm(SimpleVar variable)
			{
				if(variable.EnumEntries != null && variable.EnumEntries.Flags == false)
				{
					Zallevia.EditorSDK.Forms.ComboBox cmb = new Zallevia.EditorSDK.Forms.ComboBox();
					cmb.Location = new System.Drawing.Point(0, 0);
					this.Controls.Add(cmb);
					cmb.ValueVarLink = variable;
					editor = cmb;
				}
				else
				{
					TextBox tb = new TextBox();
					tb.Location = new System.Drawing.Point(0, 0);
					this.Controls.Add(tb);
					// Date-time values get their own edit format; all other values use the
					// default.
					if(variable.Value.IsDateTime)
						tb.EditFormat = VariantFormat.Parse("CT");
					else
						tb.EditFormat = VariantFormat.DefaultFormat;
					tb.ValueVarLink = variable;
					editor = tb;
				}
				Editor.BringToFront();
			}

			public Control Editor
			{
				get { return editor; }
			}

			/// <summary>
			/// Tab, Enter and Escape each close the form and consume the key.
			/// </summary>
			protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, System.Windows.Forms.Keys keyData)
			{
				switch(keyData)
				{
					case Keys.Tab:
					case Keys.Return:
					case Keys.Escape:
						Close();
						return true;
				}
				return base.ProcessCmdKey(ref msg, keyData);
			}
			
			/// <summary>
			/// The first close disposes the editor and closes again; on that second pass the editor
			/// is already disposed, so the base handler runs.
			/// </summary>
			protected override void OnClosing(CancelEventArgs e)
			{
				if(editor.IsDisposed == false)
				{
					editor.Dispose();
					Close();
				}
				else
					base.OnClosing (e);
			}
		}
		#endregion Edit Form Class

		#region WatchListItem Class
		/// <summary>
		/// One watch row with the full name in column 0, the current value in 1 and the previous
		/// value in 2. It keeps the last Variant seen so that only real changes shift the columns,
		/// and holds handlers on the variable until Dispose.
		/// </summary>
		private class WatchListItem : ListViewItem, IDisposable
		{
			private static readonly VariantFormat binFormat = new VariantFormat("CB");
			private static readonly VariantFormat decFormat = new VariantFormat("CD");
			private static readonly VariantFormat hexFormat = new VariantFormat("CX");
			private Zallevia.EditorSDK.Data.SimpleVar variable;
			private bool changed;
			private WatchList watchList;
			/// <summary>
			/// Last value shown, compared with the variable's value on each ValueChanged event.
			/// </summary>
			private Zallevia.EditorSDK.Data.Variant value;
			
			public WatchListItem(WatchList watchList, Zallevia.EditorSDK.Data.SimpleVar variable) 
				: base(new string[] {variable.FullName, string.Empty, string.Empty})
			{
				this.watchList = watchList;
				this.variable = variable;
				value = variable.Value;
				SubItems[1].Text = GetTextValue(value);
				variable.ValueChanged += new EventHandler(variable_ValueChanged);
				variable.ValidChanged += new EventHandler(variable_ValidChanged);
			}

			private void variable_ValueChanged(object sender, EventArgs e)
			{
				// On a real change the shown text moves to the Old Value column before the new
				// text is written, and the row stays bold until ClearChanged.
				if(variable.Value != value)
				{
					changed = true;
					value = variable.Value;
					SubItems[2].Text = SubItems[1].Text;
					SubItems[1].Text = GetTextValue(value);
					Font = new Font(Font, FontStyle.Bold);
				}
				// Logged even when the value compared equal, so every ValueChanged event appears
				// in the trace.
				if(watchList != null && watchList.Trace)
				{
					TraceItem ti = new TraceItem(SubItems[0].Text, SubItems[1].Text, "Value Changed");
					if(variable.Valid == false)
						ti.ForeColor = Color.Red;
					watchList.AddTraceItem(ti);
				}
			}

			/// <summary>
			/// Int, long and uint values show three views, "0b" plus the binFormat text, the
			/// variable's text and "0x" plus the hexFormat text, with " (=" plus the decFormat text
			/// and ")" after the variable's text when it has enum entries. The middle part always
			/// comes from variable.TextValue, not from the passed value.
			/// </summary>
			private string GetTextValue(Variant value)
			{ 
				if(value == null)
					return string.Empty;
				
				if(value.IsInt == false && value.IsLong == false && value.IsUInt == false)
					return variable.TextValue;
					
				System.Text.StringBuilder sb = new System.Text.StringBuilder();
				sb.Append("0b");
				sb.Append(value.ToString(binFormat));
				sb.Append(", ");
				sb.Append(variable.TextValue);
				if(variable.EnumEntries != null)
				{
					sb.Append(" (=");
					sb.Append(value.ToString(decFormat));
					sb.Append(')');
				}
				sb.Append(", 0x");
				sb.Append(value.ToString(hexFormat));
						
				return sb.ToString();
			}

			/// <summary>
			/// Refreshes the value text and styling; when tracing, an entry for a variable that is
			/// now invalid is logged bold and red.
			/// </summary>
			private void variable_ValidChanged(object sender, EventArgs e)
			{
				SubItems[1].Text = GetTextValue(variable.Value);
				UpdateColor();
				if(watchList != null && watchList.Trace)
				{
					TraceItem ti = new TraceItem(SubItems[0].Text, SubItems[1].Text, "Valid Changed");
					if(variable.Valid == false)
					{
						ti.Font = new Font(watchList.Font, FontStyle.Bold);
						ti.ForeColor = Color.Red;
					}
					watchList.AddTraceItem(ti);
				}
			}

			/// <summary>
			/// Bold when invalid or changed, red when invalid; setting Font to null returns the row
			/// to the list's own font.
			/// </summary>
			public void UpdateColor()
			{
				if(variable.Valid == false || changed == true)
					Font = new Font(watchList.Font, FontStyle.Bold);
				else
					Font = null;

				if(variable.Valid == true)
					this.ForeColor = Color.Empty;
				else
					this.ForeColor = Color.Red;
			}

			public Zallevia.EditorSDK.Data.SimpleVar Variable
			{
				get { return variable; }
			}
			
			public void ClearChanged()
			{
				changed = false;
				UpdateColor();
			}

			/// <summary>
			/// Removing newly created delegates works because delegates for the same method and
			/// target compare equal.
			/// </summary>
			public void Dispose()
			{
				variable.ValueChanged -= new EventHandler(variable_ValueChanged);
				variable.ValidChanged -= new EventHandler(variable_ValidChanged);
			}
		}
		#endregion WatchListItem Class
	}
}
