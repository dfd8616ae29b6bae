using System;
using System.Collections.Specialized;
using System.Collections;

namespace Zallevia.Common.Parameter
{
	///<summary>
	/// basic para object
	/// </summary>
	public abstract class Para : ICloneable, IEnumerable
	{
		#region private members
		ctParameterDef def;

		/// <summary>
		/// Access defaults to rw until a definition specifies it.
		/// </summary>
		stAccess access = stAccess.rw;

		//contains the name of the parapara this one is derived from (if there is one)
		string type;

		//contains name of parameter
		string name;

        //BasePara
        Para basePara;

		//contains the initial data stored during LoadData()
		ctParameterData initData;

		// flags
		BitVector32 flags;
	
		/// <summary>
		/// Single-bit masks used as BitVector32 indexers. Save defaults to true in the constructor.
		/// </summary>
		const int flagAccessSpecified = 0x01;
		const int flagSave = 0x02;
		const int flagSaveSpecified = 0x04;
        const int flagIsExtended = 0x08;

        //parent parameter
        Para parent;

		#endregion


		#region "Factory"
        //factory
		public static Para Create(ctParameterDef def, ParaList[] types)
		{
			Para value;

			ctComplexDef compXml = def as ctComplexDef;
			ctArrayDef arrayXml = def as ctArrayDef;
			ctSimpleDef simpleXml = def as ctSimpleDef;
			ctTypeRef typeXml = def as ctTypeRef;
		
			if (arrayXml != null)
			{
				value = new ArrayPara(arrayXml, types);

			}
			else if (compXml != null)
			{
				value = new ComplexPara(compXml, types);

			} 
			else if (simpleXml != null)
			{
				value = new SimplePara(simpleXml);

			}
			else if (typeXml != null)
			{
            	if (types == null) throw new NullReferenceException("Para.Create(): types == NULL");

				Para baseType = null;
				// Type lists are searched in order, so the first list holding the name wins.
				foreach(ParaList pl in types)
				{

					baseType = pl.TryGetPara(typeXml.Type);
					if (baseType != null) break;
				}

				if (baseType == null) throw new ParaException("Para.Create(): Type '" + typeXml.Type + "' not found!");

				// The clone copies the base type's flags and data, then takes the reference's
				// name.
				value = baseType.Clone(typeXml.Name);
            
                // Cleared because the clone inherits the flag from the base type. It is set again
                // only if this reference carries its own override.
                value.flags[flagIsExtended] = false;

                // set base parameter
                value.basePara = baseType;

                // Save and access on the reference replace the type's values only when the
                // reference specifies them.
                if (typeXml.SaveSpecified) {
                    if (!value.flags[flagSaveSpecified] || typeXml.Save != value.flags[flagSave])
                    {
                        value.flags[flagSaveSpecified] = typeXml.SaveSpecified;
                        value.flags[flagSave] = typeXml.Save;
                    }
                }
                if (typeXml.AccessSpecified) {
                    if (!value.flags[flagAccessSpecified] || typeXml.Access != value.access)
                    {
                        value.flags[flagAccessSpecified] = typeXml.AccessSpecified;
                        value.access = typeXml.Access;
                    }
                }
                
                value.type = baseType.Name;
                // The override is applied before the data so the data loads against the extended
                // definition.
                if (typeXml.Item != null) value.ExtendDefinition(typeXml.Item);
				if (typeXml.Item1 != null) value.LoadData(typeXml.Item1, true);
			}
			else
			{
				throw new ParaException("Illegal Parameter type : " + def.GetType().ToString());
			}
			return value;
		}
        #endregion

		/// <summary>
		/// Construct a new para object and initialized some members to their defaults
		/// </summary>
		protected Para()
		{
			flags = new BitVector32();
			flags[flagSave] = true;		// default for save is 'true'
			type = string.Empty;
		}

		/// <summary>
		/// Is the given para object contained inside this one
		/// </summary>
		/// <param name="para"></param>
		/// <returns></returns>
		public virtual bool Contains(Para para)
		{
			throw new NotImplementedException(GetType().ToString() + ": Contains(para) not implemented!");
		}

		/// <summary>
		/// Is a parameter with the given name contained in this one
		/// </summary>
		/// <param name="name">name</param>
		/// <returns>true if parameter exists</returns>
		public virtual bool Contains(string name)
		{
			throw new NotImplementedException(GetType().ToString() + ": Contains(name) not implemented!");
		}

		/// <summary>
		/// Set the common def flags
		/// </summary>
		/// <param name="def"></param>
		protected void EnterParaDef(ctParameterDef def)
		{
			def.Name         = Name;
			def.AccessSpecified = AccessSpecified;
			def.Access       = access;
			def.SaveSpecified = flags[flagSaveSpecified];
			def.Save         = flags[flagSave];
		}

		#region Indexers
		/// <summary>
		/// Simple int indexer
		/// </summary>
		public virtual Para this[int index]
		{
			get
			{
				throw new NotImplementedException(GetType().ToString() + ": No int-indexer implemented!");
			}
		}

		/// <summary>
		/// simple string indexer
		/// </summary>
		public virtual Para this[string name]
		{
			get
			{
				throw new ParaException(GetType().ToString() + ": No string-indexer implemented!");
			}
		}

		/// <summary>
		/// simple value indexer
		/// </summary>
		public virtual string Value
		{
			get
			{
				throw new ParaException(GetType().ToString() + ": getValue not supported");
			}
			set
			{
				throw new ParaException(GetType().ToString() + ": setValue not supported");
			}
		}
		#endregion
		


		/// <summary>
		/// type-name of parameter
		/// </summary>
		public virtual string Type
		{
			get { return type; }
		}

        /// <summary>
        /// like <see cref="Type"/>
        /// </summary>
        public string RefType
        {
            get { return type; }
        }

        /// <summary>
        /// <see cref="BasePara"/>
        /// </summary>
        public Para BasePara
        {
            get { return basePara; }
        }
		/// <summary>
		/// derived parameter?
		/// </summary>
		public bool IsDerived
		{
			get { return (type != null && type.Length > 0); }
		}

        /// <summary>
        /// does this parameter has extenting definition
        /// </summary>
        public bool IsExtended
        {
            get
            {
                return flags[flagIsExtended];
            }
        }
		/// <summary>
		/// are the acceess rights derived from the parent(?) 
		/// or set explicitly for this parameter
		/// </summary>
		public bool AccessSpecified
		{
			get { return flags[flagAccessSpecified]; }
		}

        /// <summary>
        /// parent of parameter (NULL if top-level)
        /// </summary>
        public Para Parent
        {
            get {
                return parent;
            }
        }
        internal void SetParent ( Para parent )
        {
            this.parent = parent;
        }
		/// <summary>
		/// access rights for this parameter
		/// </summary>
		public stAccess Access
		{
			// Unspecified access is inherited from the parent chain. A top-level para uses its own
			// value, rw by default.
			get { if (AccessSpecified || parent == null) return access; else return parent.Access; }
		}
		/// <summary>
		/// name of parameter 
		/// - only writable once. If name is already set setting it again will raise an ParaException
		/// </summary>
		public string Name
		{
			get { return name; }
            set {
                if (value == null) throw new NullReferenceException("Para.Name must not be NULL");
                if (value.Length == 0) throw new ParaException("Para.Name must not be an empty string");
                // A name set once cannot be replaced through this property.
                if (name != null) throw new ParaException("Para: Name property can be written only once!");

                SetName(value);
            }
		}
        /// <summary>
        /// name can be written only once !
        /// </summary>
        /// <param name="value"></param>
        protected virtual void SetName(string value) {
            // Skips the once-only check; Clone(string) uses it to rename copies.
            name = value;
        }

		/// <summary>
		/// complete name with point-suffix(es)
		/// </summary>
		public string FullName
		{
			get { 
				// Names are joined with dots, e.g. root "A", child "B", grandchild "C" gives
				// "A.B.C".
				if (parent != null) 
					return parent.FullName + "." + name;
				else
					return name;
			}
		}

		/// <summary>
		/// should this parameter be saved upon ini-file save?
		/// </summary>
		public bool Save
		{
			get 
            { 
                // A parent that does not save forces false. An unspecified flag follows the
                // parent. Only a specified flag under a saving parent uses its own value.
                if (parent != null && (!parent.Save || !SaveSpecified)) return parent.Save; 
                return flags[flagSave]; 
            }
		}

		/// <summary>
		/// was save explicitly specified for this parameter?
		/// </summary>
		public bool SaveSpecified
		{
			get { return flags[flagSaveSpecified]; }
		}
        /// <summary>
        /// Merges the data of the current Parameter object with the one of the supplied Parameter object.
        /// The order of the parameter list in the current Parameter object will be preserved in this operation.
        /// For Parameters with the same name the Para object from <paramref name="mergePara"/> will replace
        /// the current one. 
        /// </summary>
        /// <param name="mergePara">Para to merge</param>
        public void Merge ( Para mergePara )
        {
            // Runtime types must match exactly; a subclass does not match its base.
            if ( mergePara.GetType () != GetType () ) throw new ParaException ( "ComplexPara.Merge(): Type mismatch '" + mergePara.GetType () + "' <-> '" + GetType () + "'!" );  
            DoMerge ( mergePara );
        }

        protected virtual void DoMerge ( Para mergePara )
        {
            throw new NotImplementedException ( GetType ()+ " does not support Merge()!" );
        }
        public virtual bool MergeSupported
        {
            get
            {
                return false;
            }
        }
		internal ctParameterDef Def
		{
			get { return def; }
		}
		protected void SetDef(ctParameterDef def)
		{
			this.def = def;
		}

		
		/// <summary>
		/// set flags from def object
		/// </summary>
		/// <param name="paraDef"></param>
		protected void GetFlagsFrom(ctParameterDef paraDef)
		{

			flags[flagSaveSpecified] = paraDef.SaveSpecified;
			// When not specified, Save keeps its default of true.
			if (SaveSpecified) flags[flagSave] = paraDef.Save;
			flags[flagAccessSpecified] = paraDef.AccessSpecified;
			if (AccessSpecified) access = paraDef.Access;
		}

		/// <summary>
		/// apply the definition override object to overwrite current parameter def
		/// </summary>
		/// <param name="def">The definition override which should ba applied</param>
        protected internal void ExtendDefinition(ctParameterDefOverride def) {
            // The flag is set before the override runs, so it stays set even if DoExtendDefinition
            // throws.
            flags[flagIsExtended] = true;
			DoExtendDefinition(def);
		}

        protected abstract void DoExtendDefinition(ctParameterDefOverride def);

		/// <summary>
		/// loads a parameter (or any child) from a ctParameterData object
		/// </summary>
		/// <param name="data">The parameter data</param>
		/// <param name="init">Is this to be considered an initial value?</param>
		public void LoadData(ctParameterData data, bool init)
		{
            LoadData(data, init, null);
		}

        public void LoadData(ctParameterData data, bool init, ArrayList errors)
        {
            // save data for restoring on reset
            if (init) initData = data;
            DoLoadData(data, init, errors);
        }

		protected abstract void DoLoadData(ctParameterData data, bool init, ArrayList errors);

		/// <summary>
		/// access initialisation data
		/// </summary>
		/// <returns></returns>
		public ctParameterData GetInitData()
		{
			return initData;
		}

		internal abstract ctParameterData SaveableData {get;}

        public abstract ctParameterDef CreateParaDef ();

		#region Clone funcs

		/// <summary>
		/// Clones this parameter.
		/// Auto member Clone is used for value parameter
		/// other parameter types must override this
		/// </summary>
		public virtual Para Clone()
		{
			// The copy is shallow, and its parent is cleared so it can be added to a container.
			Para copy = (Para) MemberwiseClone();
            copy.SetParent(null);
			return copy;
		}

		/// <summary>
		/// Clones parameter and gives it a new name
		/// </summary>
		/// <param name="newName">name for cloned parameter</param>
		/// <returns></returns>
		public Para Clone(string newName)
		{
			Para copy = Clone();
			// SetName is used because the copied name is already set and the Name setter would
			// throw.
			copy.SetName(newName); 
			return copy;
		}

		object ICloneable.Clone()
		{
			return Clone();
		}
		#endregion
		#region IEnumerable members
		/// <summary>
		/// Get the index of the given parameter
		/// </summary>
		/// <param name="para">The parameter to get the index of</param>
		public virtual int IndexOf(Para para)
		{
			throw new NotImplementedException("Para.IndexOf() is not implemented!");
		}

		/// <summary>
		/// the number of children of this parameter. 
		/// Note: This can be 0 or 1 with most types of parameters
		/// </summary>
		public virtual int Count
		{
			get { throw new NotImplementedException("Para.Count is not implemented!"); }
		}

		/// <summary>
		/// the enumerator getter
		/// </summary>
		/// <returns></returns>
		public virtual IEnumerator GetEnumerator()
		{
			throw new NotImplementedException("Para.GetEnumerator() is not implemented!");
		}
		#endregion

    
    }
}
