using System;
using System.Collections;
using System.Globalization;
using System.IO;
using System.Xml.Schema;
using Zallevia.Common.Parameter;
using Zallevia.Common.UndoSupport;

namespace Zallevia.EditorSDK.Data
{
	/// <summary>
	/// Variables by name: the global variables of an editor, the members of a ComplexVar or the validators
	/// of a SimpleVar. Members of a ComplexVar get it as Parent; every variable added gets the collection's
	/// GlobalVariables (a collection of its own is its own global collection). Changing/Changed report
	/// additions and removals, VariableValueChanged the value changes of the variables.
	/// </summary>
	public class VariableCollection : CollectionBase
	{
		private readonly ComplexVar owner;
		private VariableCollection globalVariables;
		private UndoRedoManager undoManager;

		public event VarColEventHandler Changing;
		public event VarColEventHandler Changed;
		public event VarColEventHandler VariableValueChanged;

		public VariableCollection()
		{
			globalVariables = this;
		}

		/// <summary>Members of a complex variable.</summary>
		internal VariableCollection(ComplexVar owner)
		{
			this.owner = owner;
		}

		protected VariableCollection(VariableCollection source, bool beginInit, bool excludeExpressions)
			: this()
		{
			if (source == null) throw new ArgumentNullException("source");
			globalVariables = source.globalVariables == source ? this : source.globalVariables;
			foreach (Variable v in source)
				Add(v.Clone(beginInit, excludeExpressions));
		}

		/// <summary>The variables registered at a service provider (null if none).</summary>
		public static VariableCollection GetVariableCollection(IServiceProvider provider)
		{
			return provider != null ? provider.GetService(typeof(VariableCollection)) as VariableCollection : null;
		}

		/// <summary>Starts the initialisation of all variables (see Variable.BeginInit).</summary>
		public void BeginInit()
		{
			foreach (Variable v in InnerList)
				if (!v.IsInitializing) v.BeginInit();
		}

		/// <summary>Ends the initialisation of all variables.</summary>
		public void EndInit()
		{
			foreach (Variable v in ToArray())
				if (v.IsInitializing) v.EndInit();
		}

		/// <summary>A copy with clones of the variables (of the same collection type).</summary>
		public virtual VariableCollection Clone(bool beginInit, bool excludeExpressions)
		{
			System.Reflection.ConstructorInfo ctor = GetType().GetConstructor(
				System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null,
				new Type[] { GetType(), typeof(bool), typeof(bool) }, null);
			if (ctor == null)
				throw new VarException("VariableCollection.Clone(): type '" + GetType() + "' has no copy constructor (source, beginInit, excludeExpressions)");
			return (VariableCollection)ctor.Invoke(new object[] { this, beginInit, excludeExpressions });
		}

		public ComplexVar Owner
		{
			get { return owner; }
		}

		public VariableCollection GlobalVariables
		{
			get { return owner != null ? owner.GlobalVariables : globalVariables; }
			set
			{
				if (owner == null) globalVariables = value;
				foreach (Variable v in InnerList)
					v.GlobalVariables = value;
			}
		}

		/// <summary>Undo manager of the variables (the one of the global collection for members).</summary>
		public UndoRedoManager UndoManager
		{
			get
			{
				if (undoManager == null && owner == null && globalVariables != null && globalVariables != this)
					return globalVariables.UndoManager;
				if (owner != null && owner.GlobalVariables != null && owner.GlobalVariables != this)
					return owner.GlobalVariables.UndoManager;
				return undoManager;
			}
			set
			{
				undoManager = value;
				foreach (Variable v in InnerList)
					v.RefreshUndoManager();
			}
		}

		public Variable this[int index]
		{
			get { return (Variable)InnerList[index]; }
		}

		public Variable this[string name]
		{
			get
			{
				Variable v = TryGetVariable(name);
				if (v == null)
					throw new VarException("VariableCollection[string]: variable '" + name + "' not found!");
				return v;
			}
		}

		public int Add(Variable var)
		{
			return List.Add(var);
		}

		public void AddRange(Variable[] vars)
		{
			foreach (Variable v in vars) Add(v);
		}

		public void Insert(int index, Variable var)
		{
			List.Insert(index, var);
		}

		public void Remove(Variable var)
		{
			List.Remove(var);
		}

		public bool Contains(Variable var)
		{
			return InnerList.Contains(var);
		}

		public bool Contains(string name)
		{
			return TryGetVariable(name) != null;
		}

		public int IndexOf(Variable var)
		{
			return InnerList.IndexOf(var);
		}

		public int IndexOf(string name)
		{
			for (int i = 0; i < InnerList.Count; i++)
				if (((Variable)InnerList[i]).Name == name) return i;
			return -1;
		}

		public Variable[] ToArray()
		{
			return (Variable[])InnerList.ToArray(typeof(Variable));
		}

		/// <summary>
		/// Variable of a name, null if there is none. Names may go into members: "a.b", "a[2]", "a[2].b".
		/// </summary>
		public Variable TryGetVariable(string name)
		{
			if (name == null) return null;
			int index = IndexOf(name);
			if (index >= 0) return (Variable)InnerList[index];

			int dot = name.IndexOf('.');
			int bracket = name.IndexOf('[');
			int cut = dot > 0 && (bracket < 0 || dot < bracket) ? dot : bracket;
			if (cut <= 0) return null;
			Variable v = TryGetVariable(name.Substring(0, cut));
			string rest = name.Substring(cut);
			while (v != null && rest.Length > 0)
			{
				ComplexVar cv = v as ComplexVar;
				if (cv == null) return null;
				if (rest[0] == '[')
				{
					int end = rest.IndexOf(']');
					if (end < 0) return null;
					int i;
					if (!int.TryParse(rest.Substring(1, end - 1), NumberStyles.Integer, CultureInfo.InvariantCulture, out i)) return null;
					if (i < 0 || i >= cv.Count) return null;
					v = cv[i];
					rest = rest.Substring(end + 1);
				}
				else if (rest[0] == '.')
				{
					rest = rest.Substring(1);
					int next = rest.IndexOfAny(new char[] { '.', '[' });
					string part = next < 0 ? rest : rest.Substring(0, next);
					v = cv.Members.IndexOf(part) >= 0 ? cv.Members[cv.Members.IndexOf(part)] : null;
					rest = next < 0 ? string.Empty : rest.Substring(next);
				}
				else
					return null;
			}
			return v;
		}

		#region events of the list

		protected override void OnValidate(object value)
		{
			if (!(value is Variable))
				throw new VarException("VariableCollection: illegal item type '" + (value == null ? "null" : value.GetType().ToString()) + "'");
		}

		protected override void OnInsert(int index, object value)
		{
			Variable var = (Variable)value;
			if (IndexOf(var.Name) >= 0)
				throw new VarException("VariableCollection.Add(): variable '" + var.Name + "' is already in the collection!");
			OnChanging(new VarColEventArgs(var, VarColEventArgs.Actions.Add, index));
		}

		protected override void OnInsertComplete(int index, object value)
		{
			Variable var = (Variable)value;
			// a member of another complex variable (added to a view of it, e.g. a sorted array) keeps its place there
			if (owner == null || var.Parent == null || var.Parent == owner)
			{
				if (owner != null) var.Parent = owner;
				var.GlobalVariables = GlobalVariables;
			}
			var.ValueChanged += new EventHandler(Variable_ValueChanged);
			OnChanged(new VarColEventArgs(var, VarColEventArgs.Actions.Add, index));
		}

		protected override void OnRemove(int index, object value)
		{
			OnChanging(new VarColEventArgs((Variable)value, VarColEventArgs.Actions.Remove, index));
		}

		protected override void OnRemoveComplete(int index, object value)
		{
			Variable var = (Variable)value;
			var.ValueChanged -= new EventHandler(Variable_ValueChanged);
			if (owner != null && var.Parent == owner) var.Parent = null;
			OnChanged(new VarColEventArgs(var, VarColEventArgs.Actions.Remove, index));
		}

		protected override void OnClear()
		{
			OnChanging(new VarColEventArgs(null, VarColEventArgs.Actions.Clear));
			foreach (Variable var in InnerList)
			{
				var.ValueChanged -= new EventHandler(Variable_ValueChanged);
				if (owner != null && var.Parent == owner) var.Parent = null;
			}
		}

		protected override void OnClearComplete()
		{
			OnChanged(new VarColEventArgs(null, VarColEventArgs.Actions.Clear));
		}

		protected override void OnSet(int index, object oldValue, object newValue)
		{
			throw new VarException("VariableCollection: variables cannot be replaced - remove and add them.");
		}

		protected virtual void OnChanging(VarColEventArgs e)
		{
			if (owner != null) owner.MembersChanging(e);
			if (Changing != null) Changing(this, e);
		}

		protected virtual void OnChanged(VarColEventArgs e)
		{
			if (owner != null) owner.MembersChanged(e);
			if (Changed != null) Changed(this, e);
		}

		private void Variable_ValueChanged(object sender, EventArgs e)
		{
			if (VariableValueChanged != null)
				VariableValueChanged(this, new VarColEventArgs((Variable)sender, e));
		}

		#endregion

		#region events of the variables

		public void SuspendValueChangedEvents()
		{
			foreach (Variable v in InnerList) v.SuspendValueChangedEvents();
		}

		public void ResumeValueChangedEvents()
		{
			ResumeValueChangedEvents(true);
		}

		public void ResumeValueChangedEvents(bool triggerSuspendedEvents)
		{
			foreach (Variable v in ToArray()) v.ResumeValueChangedEvents(triggerSuspendedEvents);
		}

		#endregion

		#region data

		/// <summary>Data of the variables to save (null if none has any).</summary>
		public ctParameterData[] SaveData()
		{
			ArrayList items = new ArrayList();
			foreach (Variable v in InnerList)
			{
				if (!v.Save) continue;
				ctParameterData data = v.SaveData();
				if (data != null) items.Add(data);
			}
			return items.Count == 0 ? null : (ctParameterData[])items.ToArray(typeof(ctParameterData));
		}

		public ctCompactData[] SaveCompactData()
		{
			ArrayList items = new ArrayList();
			foreach (Variable v in InnerList)
			{
				if (!v.Save) continue;
				ctCompactData data = v.SaveCompactData();
				if (data != null) items.Add(data);
			}
			return items.Count == 0 ? null : (ctCompactData[])items.ToArray(typeof(ctCompactData));
		}

		public void SaveData(string filename)
		{
			using (FileStream fs = new FileStream(filename, FileMode.Create))
				SaveData(fs);
		}

		public void SaveData(Stream dataStream)
		{
			ctParameterDataList list = new ctParameterDataList();
			list.Items = SaveData();
			ParaList.DataSerializer.Serialize(dataStream, list);
		}

		public void LoadData(string filename, ArrayList errors)
		{
			ctParameterDataList list;
			try
			{
				list = (ctParameterDataList)ParaList.DataSerializer.Deserialize(filename);
			}
			catch (XmlSchemaException e)
			{
				if (errors == null) throw new LoadDataException("Unable to load data from '" + filename + "': " + e.Message, filename);
				errors.Add("Unable to load data from '" + filename + "': " + e.Message);
				return;
			}
			LoadData(list, errors);
		}

		public void LoadData(Stream dataStream, ArrayList errors, Zallevia.Common.Xml.Uri uri)
		{
			ctParameterDataList list;
			try
			{
				list = (ctParameterDataList)(dataStream == null ? ParaList.DataSerializer.Deserialize(uri) : ParaList.DataSerializer.Deserialize(dataStream, uri));
			}
			catch (XmlSchemaException e)
			{
				if (errors == null) throw new LoadDataException("Unable to load data: " + e.Message, string.Empty);
				errors.Add("Unable to load data: " + e.Message);
				return;
			}
			LoadData(list, errors);
		}

		/// <summary>Gives each item to the variable of its name; unknown names are errors.</summary>
		public void LoadData(ctParameterDataList dataList, ArrayList errors)
		{
			if (dataList == null || dataList.Items == null) return;
			foreach (object item in dataList.Items)
			{
				ctParameterData data = item as ctParameterData;
				ctCompactData compact = item as ctCompactData;
				string name = data != null ? data.Name : (compact != null ? compact.N : null);
				Variable v = IndexOf(name) >= 0 ? this[IndexOf(name)] : null;
				if (v == null)
				{
					string msg = "VariableCollection.LoadData(): variable '" + name + "' not found!";
					if (errors == null) throw new LoadDataException(msg, name);
					errors.Add(msg);
					continue;
				}
				if (data != null) v.LoadData(data, errors);
				else v.LoadData(compact, errors);
			}
		}

		#endregion
	}
}
