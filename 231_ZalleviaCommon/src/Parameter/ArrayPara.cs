using System;
using System.Collections;
using System.Globalization;
using System.Resources;

namespace Zallevia.Common.Parameter
{
	/// <summary>
	/// Array parameter: a list of members created from a template parameter
	/// </summary>
	public class ArrayPara : ComplexPara
	{
		/// <summary>
		/// Members are clones of this template, so they share its Def; Add accepts a para only when
		/// its Def is the same object.
		/// </summary>
		private Para templateMember;
        /// <summary>
        /// Create a new Array Parameter object with the given name and
        /// template Parameter
        /// </summary>
        /// <param name="name">Name of this array</param>
        /// <param name="template">template for array type</param>
        public ArrayPara(string name, Para template)
		{
            // Init gets no type lists here, so a template whose definition is a type reference
            // makes Para.Create throw.
            ctArrayDef newDef = new ctArrayDef();
            newDef.Name = name;
            newDef.Item = template.Def;
            Init(newDef, null);
		}
        /// <summary>
        /// create new array parameter object
        /// </summary>
        /// <param name="def">definition</param>
		/// <param name="types">list of types</param>
		public ArrayPara(ctArrayDef def, ParaList[] types)
			{
			if(def == null) throw new ArgumentNullException("def");
			if (def.Item==null) throw new ParaException("ArrayPara (paraDef, typeList, name): No template item specified");
			Init(def, types);
			}
			
		private void Init(ctArrayDef def, ParaList[] types)
		{
			if (def.Name == null) throw new ArgumentNullException("def.Name");
			if (def.Name.Length == 0) throw new ParaException("ArrayPara(def,typeList,name): illegal name (empty string)");

			// set name and definition object
			Name = def.Name;
			SetDef(def);
			GetFlagsFrom(def);

			// The template is built with the given type lists. It is never added to the list
			// itself; only clones of it are.
			templateMember = Para.Create(def.Item, types);

			// add members
			for (int i = 0; i < def.Count; i++)
			{
				// Member names are the item name plus a zero-based index, e.g. item "Val" with
				// Count 3 gives Val0, Val1, Val2. InvariantCulture keeps the digits plain.
				string name = def.Item.Name + i.ToString(CultureInfo.InvariantCulture);
				Para para = templateMember.Clone(name);

				InnerHashtable.Add(para.Name, para);
				InnerList.Add(para);
				para.SetParent(this);
			}

			// Data is loaded as initial only after the members exist, so named entries match them
			// instead of adding new members.
			if (def.ArrayData != null) LoadData(def.ArrayData, true);
		}
			
		/// <summary>
		/// The template for an array member
		/// </summary>
		public Para TemplateMember
		{
			get { return templateMember; }
		}

		/// <summary>
		/// read-only array?
		/// </summary>
		public bool Fixed
		{
			get {
				ctArrayDef def = Def as ctArrayDef;

				// An array counts as fixed only when Fixed is explicitly specified in the
				// definition.
				return (def.FixedSpecified ? def.Fixed : false);
			}
		}

		/// <summary>
		/// Add a new parameter to array
		/// </summary>
		public override void Add(Para para)
		{
			// Def is compared by reference, so only clones of the template or of its members pass.
			if (para.Def != templateMember.Def) throw new ParaException("ArrayPara.Add(): Unable to add parameter because of defintion mismatch!");
			if (Fixed) throw new ParaException("ArrayPara.Add(): Unable to add parameter to fixed array!");
            if (para.Parent != null) throw new ParaException("ArrayPara.Add() : parameter '" + para.Name + "' already has a parent assigned!");
            
            InnerHashtable.Add(para.Name, para);
            InnerList.Add(para);
            para.SetParent(this);
		}

		/// <summary>
		/// Remove a parameter from array
		/// </summary>
		public override void Remove(Para para)
		{
			// Removing a para that is not a member does nothing, even on a fixed array, because
			// this check comes before the fixed check.
			if (!InnerList.Contains(para)) return;
			if (Fixed) throw new ParaException("ArrayPara.Remove(): Unable to remove parameter from fixed array!");
				
			InnerHashtable.Remove(para.Name);
			InnerList.Remove(para);
			para.SetParent(null);
		}
			
		/// <summary>
		/// Remove all parameters
		/// </summary>
		public override void Clear()
		{
			if (Fixed) throw new ParaException("ArrayPara.Clear(): Unable to clear fixed array!");
			InnerHashtable.Clear();
			InnerList.Clear();
		}
			
		internal override ctParameterData SaveableData
		{
			get 
			{
				// Save already takes the parent's flags into account. When it is false, null is
				// returned and nothing is written for this array.
				if (Save)
				{
					ctArrayData arrayData = new ctArrayData();
					arrayData.Name = Name;
					arrayData.Items = ParaList.GetDataItems(InnerList);
					return arrayData;
				}
				return null;

			}
		}

		

		/// <summary>
		/// loads the current value of the parameter from the supplied
		/// ctParameterData object
		/// </summary>
		/// <param name="newData">The data object to read the new contents of the parameter from</param>
		/// <param name="init">Wether these contents may be considered initial (after defintion (re)load)</param>
        protected override void DoLoadData(ctParameterData newData, bool init, ArrayList errors)
		{
			// Null data is ignored here, while ComplexPara throws on null.
			if (newData == null) return; // no data no problem

			ctArrayData data = newData as ctArrayData;
			if (data == null)
			{
                ResourceManager resources = new ResourceManager("Zallevia.Common.Parameter.Strings", System.Reflection.Assembly.GetExecutingAssembly());
                string syntaxError = resources.GetString("ArrayParaError1");
				// Without an error list the first error throws. With one, the error is recorded
				// and loading goes on.
				if (errors == null) throw new ParaException(string.Format(syntaxError, FullName));
                errors.Add(new ParaError(syntaxError, FullName));

				return;
			}
			if (data.Items != null)
			{
			
				foreach(ctParameterData itemData in data.Items)
				{
                    // An entry naming an unknown member, or giving no name, adds a new member
                    // cloned from the template. On a fixed array, Add throws.
                    Para item = (itemData.Name != null) ?  InnerHashtable[itemData.Name] as Para : null;
				
					if (item == null)
                    {
                        item = (itemData.Name != null) ? templateMember.Clone(itemData.Name) : templateMember.Clone(CreateItemName());
                        Add(item);
                    }
                    item.LoadData(itemData, init,errors);
				}
			}
		}
        private string CreateItemName()
        {
            // The search starts at Count and goes up to the first free name, e.g. members Val0 and
            // Val2 (Count 2) give Val3.
            int i = Count;
            while (true)
            {
                string res = templateMember.Name + i;
                if (!InnerHashtable.ContainsKey(res)) return res;
                i++;
            }
        }
		/// <summary>
		/// create def from current add add it to parent XMLs()
		/// </summary>
		public override ctParameterDef CreateParaDef()
		{
			ctArrayDef def = new ctArrayDef();
			EnterParaDef(def);

			// Count is written explicitly so the exported definition rebuilds the same number of
			// members.
			def.Count = (uint) Count;
			def.CountSpecified = true;
			def.Item = templateMember.CreateParaDef();

			return def;
		}

		/// <summary>
		/// parameters overriding method
		/// </summary>
		/// <param name="def">ParameterDef</param>
		protected override void DoExtendDefinition(ctParameterDefOverride def)
		{
            ctArrayDefOverride arrayDef = def as ctArrayDefOverride;

			if (arrayDef == null) throw new ParaException("ArrayPara.ExtendDefinition(): parameter definition type mismatch!");

			// apply override to templateMember template
			templateMember = templateMember.Clone();
			templateMember.ExtendDefinition(arrayDef.Item);

			// apply override to array members
			foreach (Para para in this) para.ExtendDefinition(arrayDef.Item);
		}
	}
}
