using System;
using System.Collections;
using System.Resources;

namespace Zallevia.Common.Parameter
{
	/// <summary>
	/// Complex parameter: a named collection of child parameters
	/// </summary>
	public class ComplexPara : Para, IEnumerable
	{
		#region private member

		/// <summary>
		/// The list keeps child order and the hashtable finds children by name. Both must always
		/// hold the same children.
		/// </summary>
		ArrayList innerList;
		Hashtable innerHashtable;

		#endregion


		#region ct(or)s
		/// <summary>
		/// protected default c'tor - used by ArrayPara
		/// </summary>
		protected ComplexPara() : base()
		{
			innerList = new ArrayList();
		    innerHashtable = new Hashtable();
		}

        /// <summary>
        /// create an empty complex para
        /// </summary>
        /// <param name="name">name for the new complex para</param>
        public ComplexPara(string name) : this()
        {
            ctComplexDef newDef = new ctComplexDef();
            newDef.Name = name;
            // An empty item array is needed because Init throws when Items is null.
            newDef.Items = new ctParameterDef[0];

            Init(newDef,null);
        }

        /// <summary>
        /// create new complex parameter from a definition
        /// </summary>
        /// <param name="def">definition</param>
        /// <param name="types">list of types</param>
		public ComplexPara(ctComplexDef def, ParaList[] types) : this()
		{
			if (def == null) throw new ArgumentNullException("def");
			if (def.Name == null) throw new ArgumentNullException("def.Name");

			Init(def, types);
        }

		private void Init(ctComplexDef def, ParaList[] types)
		{
			SetDef(def);
			Name = def.Name;

			if (def.Items == null) throw new ParaException("ComplexPara (paraDef, typeList, name): ");
			if (Name.Length == 0) throw new ParaException("ComplexPara(def,typeList,name): illegal name (empty string)");


			GetFlagsFrom(def);
			for (int i = 0; i < def.Items.Length; i++)
			{
				ctParameterDef childDef = (ctParameterDef) def.Items[i];
				// Children are built recursively. A duplicate child name makes Hashtable.Add throw
				// ArgumentException.
				Para para = Para.Create(childDef, types);

				innerHashtable.Add(para.Name, para);
				innerList.Add(para);
                para.SetParent(this);
            }

			// Data is applied as initial only after all children exist, so entries can be matched
			// by name.
			if (def.ComplexData != null) LoadData(def.ComplexData, true); 				
		}
			
		#endregion

		#region general members
		/// <summary>
		/// add parameter at end ofcomplex parameter
        /// Cloning should be done outside
		/// </summary>
		/// <param name="para"></param>
		public virtual void Add(Para para)
		{
            if (Fixed) throw new ParaException("ComplexPara.Add(): Unable to add parameter to fixed complex para!");

			if (para.Parent != null) throw new ParaException("ComplexPara.Add() : parameter '" + para.Name + "' already has a parent assigned!");
			// A duplicate name throws ArgumentException here.
			InnerHashtable.Add(para.Name, para);
			InnerList.Add(para);
            para.SetParent(this);
		}

        /// <summary>
        /// add this paralist to current parameter object
        /// </summary>
        /// <param name="paraList"></param>
        public void Add(ParaList paraList)
        {
            // Each para is added through the virtual Add, so ArrayPara's definition and fixed
            // checks apply.
            foreach (Para para in paraList) Add(para);
        }
    
		/// <summary>
		/// remove parameter from complex
		/// </summary>
		/// <param name="para"></param>
		public virtual void Remove(Para para)
		{
            // A para that is not a child is ignored before the fixed check.
            if (!InnerList.Contains(para)) return;
            if (Fixed) throw new ParaException("ComplexPara.Remove(): Unable to remove parameter from fixed complex para!");

			InnerHashtable.Remove(para.Name);
			InnerList.Remove(para);
			para.SetParent(null);
		}
        /// <summary>
        /// Remove all parameters
        /// </summary>
        public virtual void Clear()
        {
            if (Fixed) throw new ParaException("ComplexPara.Clear(): Unable to clear fixed complex para!");
            InnerHashtable.Clear();
            InnerList.Clear();
        }

        /// <summary>
        /// A fixed ComplexPara can no longer be changed in any way.
        /// Basically this was created to lock modbus parameters since changing of
        /// such parameters totally would destroy meaining of such a parameter
        /// </summary>
        public bool Fixed
        {
            get {
                ctComplexDef def = Def as ctComplexDef;

                // A complex para counts as fixed only when Fixed is explicitly specified.
                return def.FixedSpecified ? def.Fixed : false;
            }
        }

		internal override ctParameterData SaveableData
		{
			get 
			{
				if (Save)
				{
					ctComplexData complexData = new ctComplexData();
					complexData.Name = Name;
					complexData.Items = ParaList.GetDataItems(innerList);
					return complexData;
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
			// Unlike ArrayPara, null data is rejected here.
			if (newData == null) throw new ArgumentNullException("newData");

			ctComplexData data = newData as ctComplexData;
			if (data == null)
			{
                ResourceManager resources = new ResourceManager("Zallevia.Common.Parameter.Strings", System.Reflection.Assembly.GetExecutingAssembly());
                string syntaxError = resources.GetString("ComplexParaError1");
				if (errors == null) throw new ParaException(string.Format(syntaxError, FullName));
                errors.Add(new ParaError(syntaxError, FullName));

				return;
			}

			if (data.Items != null)
			{
				foreach(ctParameterData itemData in data.Items)
				{
					// A missing name gives null from the hashtable. A null itemData.Name makes
					// Hashtable throw ArgumentNullException.
					Para item = (Para) innerHashtable[itemData.Name];
				
					if (item != null) 
						item.LoadData(itemData, init,errors);
					else 
					{
                        ResourceManager resources = new ResourceManager("Zallevia.Common.Parameter.Strings", System.Reflection.Assembly.GetExecutingAssembly());
                        string notFoundError = resources.GetString("ComplexParaError2");
						// Without an error list an unknown child name throws. Otherwise it is
						// recorded and the other entries still load.
						if (errors == null) throw new ParaException(string.Format(notFoundError, FullName, itemData.Name));
                        errors.Add(new ParaError(notFoundError, FullName, itemData.Name));
					}


				}
			}
		}

		/// <summary>
		/// is the given parameter contained inside this object?
		/// </summary>
		/// <param name="para">other parameter</param>
		/// <returns>true if contained</returns>
		public override bool Contains(Para para)
		{
			return innerList.Contains(para);
		}

		/// <summary>
		/// is a parameter listed inside this one
		/// </summary>
		/// <param name="name">parameter name</param>
		/// <returns>true if contained</returns>
		public override bool Contains(string name)
		{
			Para foundPara = null;
			try 
			{
				// Syntax errors and unknown names from ParseName are turned into false.
				foundPara = ParaList.ParseName(innerHashtable, name);
			} 
			catch (ParaException) 
			{ /*syntax or name not found -> return false*/ }

			return (foundPara != null);
		}

		/// <summary>
		/// get a parameter by index
		/// </summary>
		public override Para this[int index]
		{
			get 
			{ 
				// Out-of-range indexes throw ParaException. TryGetPara(int) returns null instead.
				if (index < 0 || index >= innerList.Count) 
					throw new ParaException("ComplexPara[int]: Index '" + index + "' out of range in parameter '" + FullName + "'!");
				
				return (Para) innerList[index];
			}
		}
		
		/// <summary>
		/// get a parameter by name
		/// </summary>
		public override Para this[string name]
		{
			get
			{
				Para foundPara = ParaList.ParseName(innerHashtable, name);

				if (foundPara == null) throw new ParaException("ComplexPara[string]: Parameter with name '" + name + "' not found in '" + FullName + "'!");
				return foundPara;
			}
		}

		/// <summary>
		/// Get parameter by name
		/// This method does not throw an exception but returns NULL if para is not found
		/// </summary>
		/// <param name="name">parameter name</param>
		/// <returns>parameter or NULL</returns>
		public Para TryGetPara(string name)
		{
			return ParaList.ParseName(innerHashtable, name);
		}
			
		/// <summary>
		/// Get parameter by index.
		/// This method does not throw an exception but returns NULL if para is not found
		/// </summary>
		/// <param name="idx">index</param>
		public Para TryGetPara(int idx)
		{
			if (idx >=0 && idx < innerList.Count) 
				return (Para) innerList[idx];
			else 
				return null;
		}

		/// <summary>
		/// number of parameters inside
		/// </summary>
		public override int Count
		{
			get { return innerList.Count; }
		}

		/// <summary>
		/// index of parameter in complex
		/// </summary>
		/// <param name="para"></param>
		/// <returns>index or -1 if not found</returns>
		public override int IndexOf(Para para)
		{
			return innerList.IndexOf(para);
		}

		/// <summary>
		/// Ienumerable members
		/// </summary>
		/// <returns></returns>
		public override IEnumerator GetEnumerator()
		{
			return innerList.GetEnumerator();
		}

		/// <summary>
		/// create def from current and add it to parent
		/// </summary>
		public override ctParameterDef CreateParaDef()
		{
			ctComplexDef def = new ctComplexDef();
			EnterParaDef(def);

			def.Items = new ctParameterDef[Count];
			for(int i = 0; i < Count; i++)
			{
                // Child definitions are built recursively, in list order.
                def.Items[i] = this[i].CreateParaDef();
			}
			return def;
		}


		protected override void DoExtendDefinition(ctParameterDefOverride def)
		{
            ctComplexDefOverride complexDef = def as ctComplexDefOverride;

			if (complexDef == null) throw new ParaException("ComplexPara.ExtendDefinition(): parameter definition type mismatch!");

			foreach (ctParameterDefOverride childInfo in complexDef.Items)
			{
				// Every override entry must name an existing child, otherwise ExtendDefinition
				// throws.
				Para para = (Para) innerHashtable[childInfo.Name];

				if (para != null) para.ExtendDefinition(childInfo);
				else throw new ParaException("ComplexPara.ExtendDefintion: Parameter '" + complexDef.Name + "' not found !");
			}
		}
        
        public override Para Clone()
        {
            // base.Clone is memberwise and would share both collections. They are replaced so the
            // copy owns cloned children parented to it.
            ComplexPara copy = (ComplexPara) base.Clone();
            copy.innerList = new ArrayList();
            copy.innerHashtable = new Hashtable();

            foreach (Para para in innerList)
            {
                Para paraCopy = para.Clone();

                copy.innerList.Add(paraCopy);
                copy.innerHashtable.Add(para.Name, paraCopy);

                paraCopy.SetParent(copy);
            }
            return copy;
        }
		#endregion


        protected Hashtable InnerHashtable
        {
            get {
                return innerHashtable;
            }
        }

        protected ArrayList InnerList
        {
            get {
                return innerList;
            }
        }
        protected override void DoMerge ( Para mergePara )
        {
            foreach ( Para newP in mergePara )
            {
                // A child of a complex type is merged recursively. Other children are replaced by
                // a clone at the same index, so order is kept. Unknown names are appended as
                // clones.
                Para oldP = TryGetPara ( newP.Name );
                if ( oldP != null )
                {
                    // Oldp.Merge needs both to have the same runtime type, or it throws.
                    if ( newP is ComplexPara )
                    {
                        oldP.Merge ( newP );
                    }
                    else
                    {
                        Para n = newP.Clone ();
                        innerList [ innerList.IndexOf ( oldP ) ] = n;
                        innerHashtable [ newP.Name ] = n;
                        oldP.SetParent ( null );
                        n.SetParent ( this );
                    }
                }
                else
                    Add ( newP.Clone () );
            }
        }

        public override bool MergeSupported
        {
            get
            {
                return true;
            }
        }
    }
}
