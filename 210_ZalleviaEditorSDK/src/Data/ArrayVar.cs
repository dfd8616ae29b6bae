/*
 * Holds a list of members that all follow one template member. New members are clones of the
 * template, named from the template name plus a running index. Every add is checked against either
 * the template's class or its VariableType string. The template also gives the array its own type
 * string, 'Array(memberType)'. Loading and syncing create missing members through AddNew, so they
 * need a template once the array has to grow.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Globalization;
using System.Text;

namespace Zallevia.EditorSDK.Data
{
	public class ArrayVar : ComplexVar
	{
		public ArrayVar()
		{
		}

		/// <summary>
		/// Assigns the template reference directly and skips the TemplateMember setter and its
		/// checks. The copy therefore shares the source's template object.
		/// </summary>
		protected ArrayVar(ArrayVar source, bool beginInit, bool excludeExpressions)
			: base((ComplexVar) source, beginInit, excludeExpressions)
		{
			if(source.templateMember != null) {
				templateMember = source.templateMember;
				memberType = templateMember.VariableType;
			}
		}

		public ArrayVar(ArrayVar source, string name) : this(source, false, false)
		{
			SetName(name);
		}

		public ArrayVar(ArrayVar sourceVar) : this(sourceVar, sourceVar.Name)
		{
		}

		public ArrayVar(string name) : base(name)
		{
		}

		public ArrayVar(string name, Variable templateMember) : this(name, templateMember, false)
		{
		}

		/// <summary>
		/// The lock is switched on only after TemplateMember is assigned, because the setter throws
		/// once TemplateLocked is set. After that the template can never be replaced.
		/// </summary>
		public ArrayVar(string name, Variable templateMember, bool checkManagedType) : base(name)
		{
			if(templateMember == null)
				throw new ArgumentNullException("templateMember");
			TemplateMember = templateMember;
			CheckManagedType = checkManagedType;
			TemplateLocked = true;
		}

		/// <summary>
		/// The setter throws when the template is locked or members already exist, so a template
		/// can be chosen only while the array is empty. It caches the template's VariableType in
		/// memberType, which later type checks compare against.
		/// </summary>
		[TypeConverter(typeof(ExpandableObjectConverter))]
		public Variable TemplateMember {
			get { return templateMember; }
			set {
				if(TemplateLocked)
					throw new VarException("ArrayVar.set_TemplateMember: template member cannot be changed!");
				if(Members.Count != 0)
					throw new VarException("ArrayVar.set_TemplateMember: array is not empty - cannot set new template member!");
				templateMember = value;
				memberType = templateMember.VariableType;
			}
		}

		/// <summary>
		/// With a non-null baseName, the variable is renamed to baseName plus the first free index
		/// counting up from Count. For example, with Count 3 and 'item3' taken, the name is
		/// 'item4'. With a null baseName the variable keeps its own name. The type check in
		/// OnMembersChanging still applies.
		/// </summary>
		public int Add(Variable value, string baseName)
		{
			if(value == null)
				throw new ArgumentNullException("value");
			if(baseName != null) {
				string memberName;
				int index = Count;
				do {
					memberName = baseName + (index++).ToString(CultureInfo.InvariantCulture);
				} while(Contains(memberName));
				value.SetName(memberName);
			}
			return Members.Add(value);
		}

		public Variable AddNew()
		{
			Variable member = CreateMember();
			Members.Add(member);
			return member;
		}

		public Variable AddNew(string newMemberName)
		{
			Variable member = CreateMember(newMemberName);
			Members.Add(member);
			return member;
		}

		public Variable CreateMember()
		{
			return CreateMember(null);
		}

		/// <summary>
		/// Builds a member but does not add it. A null name becomes the template name plus the
		/// first unused index from Count upward: template 'elem' with two members gives 'elem2', or
		/// 'elem3' if 'elem2' exists. A given name is not checked for uniqueness.
		/// </summary>
		public Variable CreateMember(string newMemberName)
		{
			if(templateMember == null)
				throw new VarException("CreateMember(): Member template not found !");
			int index = Count;
			if(newMemberName == null) {
				do {
					newMemberName = templateMember.Name + (index++).ToString(CultureInfo.InvariantCulture);
				} while(Contains(newMemberName));
			}
			Variable member = templateMember.Clone(true, false);
			member.SetName(newMemberName);
			return member;
		}

		/// <summary>
		/// With no template yet, the incoming member becomes the template through the setter, which
		/// works only while it is not yet counted and the array is unlocked. The member must then
		/// be an instance of the template's class or a subclass when CheckManagedType is set, or
		/// else have exactly the same VariableType string.
		/// </summary>
		protected override void OnMembersChanging(VarColEventArgs e)
		{
			if(e.Action == VarColEventArgs.Actions.Add) {
				if(templateMember == null)
					TemplateMember = e.Var;
				if(CheckManagedType) {
					if(!templateMember.GetType().IsAssignableFrom(e.Var.GetType()))
						throw new VarException("ArrayVar.OnMembersChanging(): illegal member type");
				} else {
					if(!e.Var.VariableType.Equals(memberType))
						throw new VarException("ArrayVar.OnMembersChanging(): illegal member type");
				}
			}
			base.OnMembersChanging(e);
		}

		private bool TemplateLocked {
			get { return flags[flagTemplateLocked]; }
			set { flags[flagTemplateLocked] = value; }
		}

		private bool CheckManagedType {
			get { return flags[flagCheckManagedType]; }
			set { flags[flagCheckManagedType] = value; }
		}

		public string MemberType { get { return memberType; }}

		/// <summary>
		/// Gives 'Array()' while no template is known; otherwise, for example, 'Array(Int)' when
		/// memberType is 'Int'.
		/// </summary>
		protected internal override void BuildVariableType(StringBuilder varTypeBuilder)
		{
			if(memberType == null) {
				varTypeBuilder.Append("Array()");
			} else {
				varTypeBuilder.Append("Array(");
				varTypeBuilder.Append(memberType);
				varTypeBuilder.Append(')');
			}
		}

		/// <summary>
		/// Returns null when the members produce no saved data; otherwise it wraps that data under
		/// the array's name.
		/// </summary>
		protected internal override Zallevia.Common.Parameter.ctParameterData DoSaveData()
		{
			Zallevia.Common.Parameter.ctParameterData[] items = Members.SaveData();
			if(items == null)
				return null;
			Zallevia.Common.Parameter.ctArrayData data = new Zallevia.Common.Parameter.ctArrayData();
			data.Name = Name;
			data.Items = items;
			return data;
		}

		protected internal override Zallevia.Common.Parameter.ctCompactData DoSaveCompactData()
		{
			Zallevia.Common.Parameter.ctCompactData[] items = Members.SaveCompactData();
			if(items == null)
				return null;
			Zallevia.Common.Parameter.ctCompactArrayData data = new Zallevia.Common.Parameter.ctCompactArrayData();
			data.N = Name;
			data.Items = items;
			return data;
		}

		/// <summary>
		/// Merges by name. Each item updates the member of that name, or a new template clone if
		/// there is none. Members absent from the data are kept, and null Items changes nothing.
		/// </summary>
		protected override void DoLoadData(Zallevia.Common.Parameter.ctParameterData data, ArrayList errors)
		{
			Zallevia.Common.Parameter.ctArrayData arrayData = data as Zallevia.Common.Parameter.ctArrayData;
			if(arrayData == null)
				throw new LoadDataException("ArrayVar.LoadData(): unable to load data from type '" + data.GetType() + "'", FullName);
			if(arrayData.Items == null)
				return;
			for(int i = 0; i < arrayData.Items.Length; i++) {
				Zallevia.Common.Parameter.ctParameterData item = arrayData.Items[i];
				Variable member = Members.TryGetVariable(item.Name);
				if(member == null)
					member = AddNew(item.Name);
				member.LoadData(item, errors);
			}
		}

		protected override void DoLoadData(Zallevia.Common.Parameter.ctCompactData data, ArrayList errors)
		{
			Zallevia.Common.Parameter.ctCompactArrayData arrayData = data as Zallevia.Common.Parameter.ctCompactArrayData;
			if(arrayData == null)
				throw new LoadDataException("ArrayVar.LoadData(): unable to load data from type '" + data.GetType() + "'", FullName);
			if(arrayData.Items == null)
				return;
			for(int i = 0; i < arrayData.Items.Length; i++) {
				Zallevia.Common.Parameter.ctCompactData item = arrayData.Items[i];
				Variable member = Members.TryGetVariable(item.N);
				if(member == null)
					member = AddNew(item.N);
				member.LoadData(item, errors);
			}
		}

		/// <summary>
		/// Item names are indices into the names table, so it must cover every NameIndex used.
		/// </summary>
		internal override void DoLoadData(Variable.ParameterData data, StringCollection names, ArrayList errors)
		{
			Variable.ComplexData complexData = data as Variable.ComplexData;
			if(complexData == null)
				throw new LoadDataException("ArrayVar.LoadData(): unable to load data from type '" + data.GetType() + "'", FullName);
			if(complexData.Items == null)
				return;
			for(int i = 0; i < complexData.Items.Length; i++) {
				Variable.ParameterData item = complexData.Items[i];
				Variable member = Members.TryGetVariable(names[item.NameIndex]);
				if(member == null)
					member = AddNew(names[item.NameIndex]);
				member.LoadData(item, names, errors);
			}
		}

		/// <summary>
		/// A non-array source falls back to the base copy when not strict, and throws when strict.
		/// Strict mode also requires equal counts. Otherwise only the overlap is copied: with 3
		/// members here and 5 in the source, indices 0 to 2 are copied.
		/// </summary>
		protected override void DoGetValueFrom(Variable source, bool strict)
		{
			ArrayVar sourceArray = source as ArrayVar;
			if(sourceArray == null) {
				if(!strict) {
					base.DoGetValueFrom(source, strict);
					return;
				}
				throw new VarException("ArrayVar.GetValueFrom(): Invalid type '" + source.GetType().ToString() + "'!");
			}
			if(strict && sourceArray.Count != Count)
				throw new VarException("ArrayVar.GetValueFrom() : Count mismatch between '" + FullName + "' and '" + sourceArray.FullName + "'");
			for(int i = 0; i < Count && i < sourceArray.Count; i++)
				this[i].GetValueFrom(sourceArray[i], strict);
		}

		/// <summary>
		/// Resizes this array to the source's length, then copies values by position. Growing
		/// appends template clones. Shrinking removes the element at the source's count again and
		/// again: with 5 here and 3 in the source, index 3 is removed twice.
		/// </summary>
		protected override void DoSyncFrom(Variable sourceVar)
		{
			ArrayVar sourceArray = (ArrayVar) sourceVar;
			int count = sourceArray.Count;
			for(int i = Count; i < count; i++)
				AddNew();
			while(count != Count)
				Members.RemoveAt(sourceArray.Count);
			for(int i = 0; i < Count; i++)
				this[i].GetValueFrom(sourceArray[i]);
		}

		/// <summary>
		/// A template given to the constructor is not one of the members, so it is initialized here
		/// after the base step.
		/// </summary>
		protected override void DoInit(CalculatorFactory calcFactory)
		{
			base.DoInit(calcFactory);
			if(templateMember != null)
				templateMember.Init(calcFactory);
		}

		/// <summary>
		/// VariableType of the template, cached when the template is set; it stays null until then.
		/// </summary>
		string memberType;
		Variable templateMember;

		private const int flagTemplateLocked = 1;
		private const int flagCheckManagedType = 2;
	}
}
