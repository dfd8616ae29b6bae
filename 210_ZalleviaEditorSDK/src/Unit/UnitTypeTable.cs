/*
 * Holds UnitType objects keyed by name and keeps two table-wide settings in step across them: the
 * current unit and the editor service provider. Add stamps both onto each new entry, and the
 * CurrentUnit and ServiceProvider setters rewrite them on every existing entry. The loading
 * constructors deserialize an XML unit type table through one serializer shared by all instances.
 * Initialize then turns each UnitType element into a UnitType and each UnitTypeRef element into a
 * UnitType derived from one loaded earlier.
 */
namespace Zallevia.EditorSDK.Unit
{
	using System;
	using System.Collections;
	using System.IO;
	using System.Xml;
	using System.Xml.Schema;
	using System.Xml.Serialization;
	using Zallevia.Common.Xml;

	#region class UnitTypeTable
    /// <summary>
	/// UnitTypeTable is a container for UnitType objects
    /// </summary>
    public class UnitTypeTable : DictionaryBase, IEditorService
    {
        private IEditorServiceProvider serviceProvider;
        private int currentUnit;
		/// <summary>
		/// Created once in the static constructor and shared by every table. It is built from the
		/// schema read from the assembly's embedded XmlUnitTypeTable.xsd resource and is bound to
		/// ctUnitTypeTable.
		/// </summary>
		private static Zallevia.Common.Xml.XmlSerializer unitSerializer;
        static UnitTypeTable()
        {
            XmlSchemaCollection schemas = new XmlSchemaCollection();
            XmlTextReader tr = new XmlTextReader(typeof(UnitTypeTable).Assembly.GetManifestResourceStream("Zallevia.EditorSDK.Unit.XmlUnitTypeTable.xsd"));
            schemas.Add(null, tr);
            unitSerializer = new Zallevia.Common.Xml.XmlSerializer(schemas, typeof(ctUnitTypeTable), new UnitTypeTableSerializer());
        } 

        #region constructors / public
        /// <summary>
        /// Creates an empty table with CurrentUnit 0 and no service provider.
        /// </summary>
        public UnitTypeTable()
        {}


        public UnitTypeTable(string unitTypeTableFile):this()
        {
            Initialize(unitTypeTableFile);
        }


        [Obsolete("This form doesn't support XInclude! Please use 'UnitTypeTable (Stream unitTypeTableStream, Zallevia.Common.Xml.Uri uri)' instead.")]
        public UnitTypeTable(Stream unitTypeTableStream):this(unitTypeTableStream, null)
        {}


        /// <summary>
        /// Passes a null stream, so Initialize reads the table from the uri alone.
        /// </summary>
        public UnitTypeTable(Zallevia.Common.Xml.Uri uri):this(null, uri)
        {
        }


        public UnitTypeTable(Stream unitTypeTableStream, Zallevia.Common.Xml.Uri uri):this()
        {
            Initialize(unitTypeTableStream, uri);
        }


        /// <summary>
        /// Initialize runs while serviceProvider is still null, so the loaded types first receive
        /// no provider. The ServiceProvider setter afterwards hands psp to every one of them.
        /// </summary>
        public UnitTypeTable(string unitTypeTableFile, IEditorServiceProvider psp):this()
        {
            Initialize(unitTypeTableFile);
            this.ServiceProvider = psp;
        }
        #endregion constructors / public


        #region constructors / private
        private void Initialize(string unitTableFile)
        {
            ctUnitTypeTable unitTable = (ctUnitTypeTable)unitSerializer.Deserialize(unitTableFile);
            Initialize(unitTable);
        }


        private void Initialize(Stream unitTypeTableStream, Zallevia.Common.Xml.Uri uri)
        {
            ctUnitTypeTable unitTable;
            if (unitTypeTableStream == null)
                unitTable =  (ctUnitTypeTable)unitSerializer.Deserialize(uri);
            else
                unitTable =  (ctUnitTypeTable)unitSerializer.Deserialize(unitTypeTableStream, uri);

            Initialize(unitTable);
        }


        /// <summary>
        /// A null table or a null Items array leaves the collection empty. Items are handled in
        /// document order, so a UnitTypeRef can only name a UnitType added earlier in the same
        /// table; otherwise ArgumentException is thrown. Each new entry is keyed by its Name, so a
        /// duplicate name makes the underlying Hashtable throw ArgumentException.
        /// </summary>
        private void Initialize(ctUnitTypeTable unitTypeTable)
        {
            if (unitTypeTable != null && unitTypeTable.Items != null)
            {
                foreach(object item in unitTypeTable.Items)
                {
                    ctUnitType unitTypeElm = item as ctUnitType;
                    if (unitTypeElm != null)
                        Add(new UnitType(unitTypeElm));
                    else
                    {
                        ctUnitTypeRef refUnitTypeElm = item as ctUnitTypeRef;
                        // The referenced type is looked up by the ref's Type. The new UnitType is
                        // then built from that type together with the ref element.
                        UnitType unitType = Dictionary[refUnitTypeElm.Type] as UnitType;
                        if (unitType == null)
                            throw new ArgumentException("UnitTypeTable.Initialize: UnitType '" + refUnitTypeElm.Type + "' not found in collection for UnitTypeRef '" + refUnitTypeElm.Name + "'!");
                        else
                            Add(new UnitType(unitType, refUnitTypeElm));
                    }
                }

            }
        }
        #endregion constructors / private
        

        #region Properties
        /// <summary>
        /// Setting the value writes it to the Unit of every contained type. Later Add calls stamp
        /// the same value onto new entries, so all types share the current unit.
        /// </summary>
        public int CurrentUnit
        {
            get
            {
                return currentUnit;
            }

            set
            {
                currentUnit = value;

                foreach (UnitType unitType in Dictionary.Values)
                    unitType.Unit = currentUnit;
            }
        }
		#endregion Properties


		#region DictionaryBase Implemenatation
        /// <summary>
        /// Typed indexer for UnitType objects in the table
        /// </summary>
        public UnitType this[string key]
        {
            // A missing key yields null from the underlying Hashtable rather than throwing.
            get
            {
                return (UnitType)Dictionary[key];
            }

            // Unlike Add, the setter stores the value without setting its Unit or ServiceProvider.
            set
            {
                Dictionary[key] = value;
            }
        }



        public void Remove(string key)
        {
            Dictionary.Remove(key);
        }


        public bool Contains(string key)
        {
            return Dictionary.Contains(key);
        }


        /// <summary>
        /// Typed Add method
        /// </summary>
		public void Add(UnitType unitType)
        {
            // The entry is keyed by the UnitType's own Name, so a duplicate or null name makes
            // Dictionary.Add throw.
            unitType.Unit = currentUnit;
			unitType.ServiceProvider = serviceProvider;
            Dictionary.Add(unitType.Name, unitType);
        }


        /// <summary>
        /// Typed Add method
        /// </summary>
        /// <param name="key">The name of the unit type, is used as key for UnitTypeTable</param>
        public void Add(string key, UnitType unitType)
        {
            // Here the caller's key is used instead of unitType.Name, so the key and the name may
            // differ.
            unitType.Unit = currentUnit;
			unitType.ServiceProvider = serviceProvider;
            Dictionary.Add(key, unitType);
        }


        /// <summary>
        /// Typed Add method
        /// </summary>
        public void Add(string key, UnitItem[] items, Zallevia.EditorSDK.Data.Variable varFactor)
        {
            // Like the other Add overloads, this one sets the new UnitType's Unit and
            // ServiceProvider from the table.
            UnitType unitType = new UnitType(key, items, varFactor);
            unitType.Unit = currentUnit;
			unitType.ServiceProvider = serviceProvider;
            Dictionary.Add(key, unitType);
		}


        /// <summary>
        /// Typed CopyTo method
        /// </summary>
        public void CopyTo(UnitType[] array, int index)
        {
            // The array must have room for Count entries starting at index. The order follows the
            // Hashtable and is not sorted.
            Dictionary.Values.CopyTo(array, index);
        }
		#endregion DictionaryBase Implemenatation


		#region Interface IEditorService - members
		public IEditorServiceProvider ServiceProvider
		{
			get{return serviceProvider;}
			set
			{
				serviceProvider = value;

				// Every entry is cast to UnitType, so the loop relies on the table holding only
				// UnitType values.
				foreach(DictionaryEntry e in Dictionary)
					((UnitType)e.Value).ServiceProvider = serviceProvider;
			}
		}
		#endregion Interface IEditorService - members
	}
	#endregion
}
