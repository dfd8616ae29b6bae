using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Reflection;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace Zallevia.Common.Design.Editors
{
	/// <summary>Item of a CustomCollectionEditorForm: a tree node showing one object of the collection.</summary>
	public class TItem : TreeNode
	{
		private readonly object value;

		public TItem(object value)
		{
			this.value = value;
			Text = value != null ? value.ToString() : "(null)";
		}

		public object Value
		{
			get { return value; }
		}
	}

	/// <summary>
	/// Editor of a collection property (an IList): shows a CustomCollectionEditorForm in which items are
	/// added (of the types the form offers), removed, moved and edited in a property grid.
	/// </summary>
	public class CustomCollectionEditor : UITypeEditor
	{
		protected virtual CustomCollectionEditorForm CreateForm()
		{
			return new CustomCollectionEditorForm();
		}

		public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
		{
			return UITypeEditorEditStyle.Modal;
		}

		public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
		{
			IList list = value as IList;
			if (list == null) return value;
			using (CustomCollectionEditorForm form = CreateForm())
			{
				form.EditCollection = list;
				IWindowsFormsEditorService service = provider != null ? (IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService)) : null;
				if (service != null)
					service.ShowDialog(form);
				else
					form.ShowDialog();
			}
			if (context != null) context.OnComponentChanged();
			return value;
		}
	}

	/// <summary>The dialog of CustomCollectionEditor; derived forms name the items and the types that can be added.</summary>
	public class CustomCollectionEditorForm : Form
	{
		private readonly TreeView tree = new TreeView();
		private readonly PropertyGrid properties = new PropertyGrid();
		private readonly Button addButton = new Button();
		private readonly Button removeButton = new Button();
		private readonly Button upButton = new Button();
		private readonly Button downButton = new Button();
		private readonly Button closeButton = new Button();
		private IList collection;

		public CustomCollectionEditorForm()
		{
			Text = "Collection Editor";
			Size = new Size(640, 420);
			StartPosition = FormStartPosition.CenterParent;
			tree.HideSelection = false;
			tree.Dock = DockStyle.Fill;
			tree.AfterSelect += delegate { properties.SelectedObject = SelectedValue; };
			properties.Dock = DockStyle.Fill;
			properties.PropertyValueChanged += delegate { SetSelProperties(); };

			FlowLayoutPanel buttons = new FlowLayoutPanel();
			buttons.Dock = DockStyle.Bottom;
			buttons.Height = 34;
			addButton.Text = "Add";
			removeButton.Text = "Remove";
			upButton.Text = "Up";
			downButton.Text = "Down";
			closeButton.Text = "Close";
			closeButton.DialogResult = DialogResult.OK;
			addButton.Click += AddButton_Click;
			removeButton.Click += delegate { RemoveSelected(); };
			upButton.Click += delegate { MoveSelected(-1); };
			downButton.Click += delegate { MoveSelected(1); };
			buttons.Controls.AddRange(new Control[] { addButton, removeButton, upButton, downButton, closeButton });

			SplitContainer split = new SplitContainer();
			split.Dock = DockStyle.Fill;
			split.Panel1.Controls.Add(tree);
			split.Panel2.Controls.Add(properties);
			Controls.Add(split);
			Controls.Add(buttons);
			AcceptButton = closeButton;
		}

		/// <summary>The collection edited (the items are shown when it is set).</summary>
		public IList EditCollection
		{
			get { return collection; }
			set
			{
				collection = value;
				LoadItems();
			}
		}

		private object SelectedValue
		{
			get { TItem item = tree.SelectedNode as TItem; return item != null ? item.Value : null; }
		}

		private void LoadItems()
		{
			object selected = SelectedValue;
			tree.BeginUpdate();
			tree.Nodes.Clear();
			if (collection != null)
			{
				foreach (object o in collection)
				{
					TItem item = new TItem(o);
					SetProperties(item, o);
					tree.Nodes.Add(item);
					if (o == selected) tree.SelectedNode = item;
				}
			}
			tree.EndUpdate();
		}

		/// <summary>Text and images of the item of an object.</summary>
		protected virtual void SetProperties(TItem titem, object reffObject)
		{
			titem.Text = reffObject != null ? reffObject.ToString() : "(null)";
		}

		/// <summary>Updates the selected items after their properties were edited.</summary>
		protected virtual void SetSelProperties()
		{
			foreach (TItem item in GetSelectedNodes())
				SetProperties(item, item.Value);
		}

		protected TItem[] GetSelectedNodes()
		{
			TItem item = tree.SelectedNode as TItem;
			return item != null ? new TItem[] { item } : new TItem[0];
		}

		/// <summary>Types of which new items can be made (by default the item type of the list's indexer).</summary>
		protected virtual Type[] CreateNewItemTypes(IList coll)
		{
			PropertyInfo indexer = coll.GetType().GetProperty("Item", new Type[] { typeof(int) });
			Type itemType = indexer != null ? indexer.PropertyType : typeof(object);
			return new Type[] { itemType };
		}

		private void AddButton_Click(object sender, EventArgs e)
		{
			if (collection == null) return;
			Type[] types = CreateNewItemTypes(collection);
			if (types == null || types.Length == 0) return;
			if (types.Length == 1)
			{
				AddNew(types[0]);
				return;
			}
			ContextMenuStrip menu = new ContextMenuStrip();
			foreach (Type t in types)
			{
				Type type = t;
				menu.Items.Add(t.Name, null, delegate { AddNew(type); });
			}
			menu.Show(addButton, new Point(0, addButton.Height));
		}

		private void AddNew(Type type)
		{
			object item = Activator.CreateInstance(type);
			collection.Add(item);
			LoadItems();
			foreach (TItem node in tree.Nodes)
				if (node.Value == item) tree.SelectedNode = node;
		}

		private void RemoveSelected()
		{
			foreach (TItem item in GetSelectedNodes())
				collection.Remove(item.Value);
			LoadItems();
		}

		private void MoveSelected(int delta)
		{
			object value = SelectedValue;
			if (value == null) return;
			int index = collection.IndexOf(value);
			int target = index + delta;
			if (index < 0 || target < 0 || target >= collection.Count) return;
			collection.RemoveAt(index);
			collection.Insert(target, value);
			LoadItems();
		}
	}
}
