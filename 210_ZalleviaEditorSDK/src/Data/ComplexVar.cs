using System;
using System.Collections;
using System.Collections.Specialized;
using System.Text;
using Zallevia.Common.Parameter;

namespace Zallevia.EditorSDK.Data
{
	/// <summary>
	/// A variable made of named member variables (the data model of a complex parameter). Its data is the
	/// data of its members; it is valid while all members are valid; a member's value change is reported
	/// as its own value change (Variable passes it on to the parent).
	/// </summary>
	public class ComplexVar : Variable, ICollection
	{
		private readonly VariableCollection members;
		private bool isFixed;
		protected BitVector32 flags = new BitVector32();

		public ComplexVar()
		{
			members = new VariableCollection(this);
		}

		public ComplexVar(string name)
			: this()
		{
			SetName(name);
		}

		protected ComplexVar(ComplexVar source, bool beginInit, bool excludeExpressions)
			: base(source, beginInit, excludeExpressions)
		{
			members = new VariableCollection(this);
			foreach (Variable member in source.members)
				members.Add(member.Clone(beginInit, excludeExpressions));
			isFixed = source.isFixed;
		}

		public ComplexVar(ComplexVar source)
			: this(source, source.Name)
		{
		}

		public ComplexVar(ComplexVar source, string name)
			: this(source, false, false)
		{
			SetName(name);
		}

		public VariableCollection Members
		{
			get { return members; }
		}

		/// <summary>A fixed complex variable takes no new members and loses none.</summary>
		public bool Fixed
		{
			get { return isFixed; }
			set { isFixed = value; }
		}

		public int Count
		{
			get { return members.Count; }
		}

		public override Variable this[int index]
		{
			get { return members[index]; }
		}

		public override Variable this[string name]
		{
			get { return members[name]; }
		}

		public int Add(Variable member)
		{
			return members.Add(member);
		}

		public void Insert(int index, Variable member)
		{
			members.Insert(index, member);
		}

		public void Remove(Variable member)
		{
			members.Remove(member);
		}

		public void RemoveAt(int index)
		{
			members.RemoveAt(index);
		}

		public void Clear()
		{
			members.Clear();
		}

		public bool Contains(string name)
		{
			return members.Contains(name);
		}

		public bool Contains(Variable member)
		{
			return members.Contains(member);
		}

		public int IndexOf(Variable member)
		{
			return members.IndexOf(member);
		}

		public IEnumerator GetEnumerator()
		{
			return members.GetEnumerator();
		}

		/// <summary>
		/// Copies the members into the array from the index on (a complex variable is a collection of its members).
		/// </summary>
		public void CopyTo(Array array, int index)
		{
			foreach (object member in this) array.SetValue(member, index++);
		}

		bool ICollection.IsSynchronized
		{
			get { return false; }
		}

		object ICollection.SyncRoot
		{
			get { return this; }
		}

		public Variable TryGetVariable(string name)
		{
			return members.TryGetVariable(name);
		}

		#region members changes

		internal void MembersChanging(VarColEventArgs e)
		{
			if (isFixed && !IsInitializing && e.Action != VarColEventArgs.Actions.Refresh)
				throw new VarException("ComplexVar '" + FullName + "' is fixed: members cannot be added or removed!");
			OnMembersChanging(e);
		}

		internal void MembersChanged(VarColEventArgs e)
		{
			OnMembersChanged(e);
		}

		/// <summary>Before a member is added or removed (throw to refuse the change).</summary>
		protected virtual void OnMembersChanging(VarColEventArgs e)
		{
		}

		/// <summary>After a member was added or removed: reported as value change of this variable.</summary>
		protected virtual void OnMembersChanged(VarColEventArgs e)
		{
			if (IsInitializing) return;
			UpdateValid();
			Variable[] items = e.Var != null ? new Variable[] { e.Var } : new Variable[0];
			OnValueChanged(new ComplexChangedEventArgs(this, e.Action, items));
		}

		#endregion

		public override VariableCollection GlobalVariables
		{
			get { return base.GlobalVariables; }
			set
			{
				base.GlobalVariables = value;
				foreach (Variable member in members)
					member.GlobalVariables = value;
			}
		}

		public override void RefreshUndoManager()
		{
			foreach (Variable member in members)
				member.RefreshUndoManager();
		}

		public override void Recalc()
		{
			foreach (Variable member in members)
				member.Recalc();
		}

		public override bool Validate(ref string validationErrorMsg)
		{
			bool valid = true;
			foreach (Variable member in members)
			{
				string msg = string.Empty;
				if (!member.Validate(ref msg) && valid)
				{
					valid = false;
					validationErrorMsg = msg;
				}
			}
			return valid;
		}

		protected override void UpdateValid()
		{
			foreach (Variable member in members)
			{
				if (!member.Valid)
				{
					SetValid(false, member.ValidationErrorMsg);
					return;
				}
			}
			if (!Valid) SetValid(true, string.Empty);
		}

		public override void ClearValue()
		{
			foreach (Variable member in members)
				member.ClearValue();
		}

		public override void SuspendValueChangedEvents()
		{
			base.SuspendValueChangedEvents();
			members.SuspendValueChangedEvents();
		}

		public override void ResumeValueChangedEvents(bool triggerSuspendedEvents)
		{
			members.ResumeValueChangedEvents(triggerSuspendedEvents);
			base.ResumeValueChangedEvents(triggerSuspendedEvents);
		}

		protected internal override void BuildVariableType(StringBuilder varTypeBuilder)
		{
			varTypeBuilder.Append("Complex{");
			for (int i = 0; i < members.Count; i++)
			{
				if (i > 0) varTypeBuilder.Append(',');
				varTypeBuilder.Append(members[i].Name);
				varTypeBuilder.Append(':');
				members[i].BuildVariableType(varTypeBuilder);
			}
			varTypeBuilder.Append('}');
		}

		#region init

		protected override void DoBeginInit()
		{
			base.DoBeginInit();
			foreach (Variable member in members)
				if (!member.IsInitializing) member.BeginInit();
		}

		protected override void DoInit(CalculatorFactory calcFactory)
		{
			base.DoInit(calcFactory);
			foreach (Variable member in members)
				if (member.IsInitializing) member.Init(calcFactory);
		}

		protected override void DoEndInit()
		{
			foreach (Variable member in members)
				if (member.IsInitializing) member.EndInit();
			UpdateValid();
			base.DoEndInit();
		}

		#endregion

		#region data

		protected internal override ctParameterData DoSaveData()
		{
			ctParameterData[] items = members.SaveData();
			if (items == null) return null;
			ctComplexData data = new ctComplexData();
			data.Name = Name;
			data.Items = items;
			return data;
		}

		protected internal override ctCompactData DoSaveCompactData()
		{
			ctCompactData[] items = members.SaveCompactData();
			if (items == null) return null;
			ctCompactComplexData data = new ctCompactComplexData();
			data.N = Name;
			data.Items = items;
			return data;
		}

		internal override ParameterData DoSaveBinData(StringCollection names)
		{
			ArrayList items = new ArrayList();
			foreach (Variable member in members)
			{
				if (!member.Save) continue;
				ParameterData item = member.SaveBinData(names);
				if (item != null) items.Add(item);
			}
			if (items.Count == 0) return null;
			ComplexData data = new ComplexData();
			data.Items = (ParameterData[])items.ToArray(typeof(ParameterData));
			return data;
		}

		private Variable GetMemberForData(string name, ArrayList errors)
		{
			int index = members.IndexOf(name);
			if (index >= 0) return members[index];
			string msg = "ComplexVar.LoadData(): '" + FullName + "' has no member '" + name + "'";
			if (errors == null) throw new LoadDataException(msg, FullName);
			errors.Add(msg);
			return null;
		}

		protected override void DoLoadData(ctParameterData data, ArrayList errors)
		{
			ctComplexData complexData = data as ctComplexData;
			if (complexData == null)
				throw new LoadDataException("ComplexVar.LoadData(): unable to load data from type '" + data.GetType() + "'", FullName);
			if (complexData.Items == null) return;
			foreach (ctParameterData item in complexData.Items)
			{
				Variable member = GetMemberForData(item.Name, errors);
				if (member != null) member.LoadData(item, errors);
			}
		}

		protected override void DoLoadData(ctCompactData data, ArrayList errors)
		{
			ctCompactComplexData complexData = data as ctCompactComplexData;
			if (complexData == null)
				throw new LoadDataException("ComplexVar.LoadData(): unable to load data from type '" + data.GetType() + "'", FullName);
			if (complexData.Items == null) return;
			foreach (ctCompactData item in complexData.Items)
			{
				Variable member = GetMemberForData(item.N, errors);
				if (member != null) member.LoadData(item, errors);
			}
		}

		internal override void DoLoadData(ParameterData data, StringCollection names, ArrayList errors)
		{
			ComplexData complexData = data as ComplexData;
			if (complexData == null)
				throw new LoadDataException("ComplexVar.LoadData(): unable to load data from type '" + data.GetType() + "'", FullName);
			if (complexData.Items == null) return;
			foreach (ParameterData item in complexData.Items)
			{
				Variable member = GetMemberForData(names[item.NameIndex], errors);
				if (member != null) member.LoadData(item, names, errors);
			}
		}

		protected override void DoGetValueFrom(Variable source, bool strict)
		{
			ComplexVar sourceVar = source as ComplexVar;
			if (sourceVar == null)
				throw new VarException("ComplexVar.GetValueFrom(): Invalid type '" + source.GetType() + "'!");
			foreach (Variable member in members)
			{
				int index = sourceVar.members.IndexOf(member.Name);
				if (index >= 0)
					member.GetValueFrom(sourceVar.members[index], strict);
				else if (strict)
					throw new VarException("ComplexVar.GetValueFrom(): '" + sourceVar.FullName + "' has no member '" + member.Name + "'");
			}
		}

		protected override void DoGetFlagsFrom(Variable var)
		{
			ComplexVar sourceVar = var as ComplexVar;
			if (sourceVar == null) return;
			foreach (Variable member in members)
			{
				int index = sourceVar.members.IndexOf(member.Name);
				if (index >= 0) member.GetFlagsFrom(sourceVar.members[index]);
			}
		}

		protected override void DoSyncFrom(Variable sourceVar)
		{
			DoGetValueFrom(sourceVar, true);
		}

		#endregion

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				foreach (Variable member in members)
					member.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
