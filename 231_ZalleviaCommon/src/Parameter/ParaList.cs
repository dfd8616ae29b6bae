/*
 * Holds an ordered set of Para objects that can be looked up by name, built from XML parameter
 * definitions read from a file, stream, URI or an already parsed ctParameterDefList, together with
 * a second ParaList of type definitions. Each loading constructor parses the definitions through
 * the shared paraSerializer, using the static definition cache when it has a key. The
 * parameterless Init then sends nested definition lists to the type list and turns each simple
 * definition into a Para. LoadData later matches data items to parameters by name, and SaveData
 * writes every parameter's SaveableData through the shared dataSerializer; string lookups accept
 * dotted and bracketed paths.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Reflection;
using System.Xml;
using System.Xml.Schema;
using System.IO;
using System.Resources;


using Zallevia.Common.Xml;

namespace Zallevia.Common.Parameter
{
	public class ParaList : IEnumerable
	{
		/// <summary>
		/// Type definitions for this list's parameters; Init replaces null with an empty ParaList,
		/// so after Init has run it is never null.
		/// </summary>
		ParaList                types;
		/// <summary>
		/// Parsed definitions; every constructor that calls Init sets this first, because Init
		/// reads parameters.Items without a null check.
		/// </summary>
		ctParameterDefList      parameters;
		/// <summary>
		/// innerHashtable and innerList hold the same Para objects, the table keyed by Para.Name
		/// for lookups and the list for index access and enumeration order; every add or
		/// replacement updates both.
		/// </summary>
		Hashtable               innerHashtable;
		ArrayList               innerList;
		/// <summary>
		/// Created once by the static constructor and shared by all instances.
		/// </summary>
		static XmlSerializer paraSerializer;
        static XmlSerializer dataSerializer;
        /// <summary>
        /// Definition cache shared by all instances, keyed by filename or by a caller-supplied
        /// stream key; ParaDefCacheEnable reports caching as on exactly when this is not null.
        /// </summary>
        static Cache							m_ParaDefCache;
		/// <summary>
		/// Reads the XSD embedded in this assembly once, and builds both serializers on the same
		/// schema collection, so definitions and data are checked against one schema.
		/// </summary>
		static ParaList(){
			XmlSchemaCollection schemaCollection = new XmlSchemaCollection();
			XmlSchema schema = XmlSchema.Read(typeof(ParaList).Assembly.GetManifestResourceStream(
				"Zallevia.Common.Parameter.XmlParameter.xsd"), null);
			schemaCollection.Add(schema);
            paraSerializer = new XmlSerializer (schemaCollection, typeof(ctParameterDefList), new ParameterDefListSerializer());
            dataSerializer = new XmlSerializer (schemaCollection, typeof(ctParameterDataList), new ParameterDataListSerializer());
		}

		/// <summary>
		/// Creates an empty list; unlike the loading constructors it never calls Init, so Types
		/// stays null.
		/// </summary>
		public ParaList()
		{
			innerList = new ArrayList();
			innerHashtable = new Hashtable();
		}

		public ParaList (string filename)
			: this()
		{
			Init (filename);
		}

		[Obsolete ("This form doesn't support XInclude! Please use 'ParaList(Stream paraStream, Zallevia.Common.Xml.Uri uri)' instead.")]
		public ParaList(System.IO.Stream paraStream)
			: this (paraStream, null, null)
		{
		}

		public ParaList(System.IO.Stream paraStream, Zallevia.Common.Xml.Uri uri)
			: this (paraStream, null, uri)
		{
		}

		/// <summary>
		/// With no stream, Init deserializes directly from the URI.
		/// </summary>
		public ParaList(Zallevia.Common.Xml.Uri uri)
			: this (null, null, uri)
		{
		}

		/// <summary>
		/// A non-null stream key is used as the cache key for the parsed definitions.
		/// </summary>
		[Obsolete ("This form doesn't support XInclude! Please use 'ParaList(Stream paraStream, object paraStreamKey, Zallevia.Common.Xml.Uri uri)' instead.")]
		public ParaList (System.IO.Stream paraStream, object paraStreamKey)
			: this()
		{
			Init (paraStream, paraStreamKey, null);
		}

		public ParaList(System.IO.Stream paraStream, object paraStreamKey, Zallevia.Common.Xml.Uri uri)
			: this()
		{
			Init (paraStream, paraStreamKey, uri);
		}

		/// <summary>
		/// The type list is built before Init because Init reads types, both to store nested
		/// definition lists and to pass it to Para.Create.
		/// </summary>
		public ParaList (string filename, string typeFile)
			: this ()
		{
			types = new ParaList (typeFile);
			Init (filename);
		}
		
		[Obsolete ("This form doesn't support XInclude! Please use 'ParaList(Stream paraStream, Stream typeStream, Zallevia.Common.Xml.Uri paraUri, Zallevia.Common.Xml.Uri typeUri)' instead.")]
		public ParaList(System.IO.Stream paraStream, System.IO.Stream typeStream)
			: this (paraStream, null, typeStream, null, null, null)
		{
		}

		public ParaList (System.IO.Stream paraStream, System.IO.Stream typeStream, Zallevia.Common.Xml.Uri paraUri, Zallevia.Common.Xml.Uri typeUri)
			: this (paraStream, null, typeStream, null, paraUri, typeUri)
		{ 
		}

		public ParaList(Zallevia.Common.Xml.Uri paraUri, Zallevia.Common.Xml.Uri typeUri)
			: this (null, null, null, null, paraUri, typeUri)
		{ 
		}

		[Obsolete ("This form doesn't support XInclude! Please use 'ParaList(Stream paraStream, object paraStreamKey, Stream typeStream, object typeStreamKey, Zallevia.Common.Xml.Uri paraUri, Zallevia.Common.Xml.Uri typeUri)' instead.")]
		public ParaList(System.IO.Stream paraStream, object paraStreamKey, System.IO.Stream typeStream, object typeStreamKey)
			: this()
		{
			types = new ParaList(typeStream, typeStreamKey, null);
			Init (paraStream, paraStreamKey, null);
		}

		public ParaList(System.IO.Stream paraStream, object paraStreamKey, System.IO.Stream typeStream, object typeStreamKey, Zallevia.Common.Xml.Uri paraUri, Zallevia.Common.Xml.Uri typeUri)
			: this()
		{
			// Types are loaded first for the same reason as in the filename form.
			types = new ParaList(typeStream, typeStreamKey, typeUri);
			Init (paraStream, paraStreamKey, paraUri);
		}

        /// <summary>
        /// Skips parsing and builds Para objects directly from a definition list; the type list
        /// starts empty and collects only the nested lists found in it.
        /// </summary>
        public ParaList (ctParameterDefList parameters)
			: this ()
		{
            if (parameters == null) throw new NullReferenceException ("Parameters must not be 0!");

            this.parameters = parameters;
            Init();
        }

        /// <summary>
        /// Wraps a bare item array in a new ctParameterDefList; a null typeList is replaced by an
        /// empty list inside Init.
        /// </summary>
        public ParaList (ctParameterDef[] items, ParaList typeList)
            : this ()
        {
            if (items == null) throw new NullReferenceException ("items must not be 0!");

            types = typeList;
            this.parameters = new ctParameterDefList();
            this.parameters.Items = items;
            Init();
        }

        /// <summary>
        /// The type definitions become their own ParaList first, and that constructor throws if
        /// types is null.
        /// </summary>
        public ParaList (ctParameterDefList parameters, ctParameterDefList types)
            : this(parameters, new ParaList(types))
        {
        }
        public ParaList (ctParameterDefList parameters, ParaList types)
			: this ()
        {
            if (parameters == null) throw new NullReferenceException ("Parameters must not be 0!");

            this.parameters = parameters;
            this.types = types;
            Init();
        }

        /// <summary>
        /// Counts parameters whose SaveableData is not null, the same test GetDataItems applies
        /// when building the saved item array.
        /// </summary>
        public static int GetDataItemCount (Para[] parameters)
        {
            int count = 0;
            foreach (Para p in parameters)
            {
                if (p.SaveableData != null) count++;
            }
            return count;
        }
        
        public static bool ParaDefCacheEnable
        {
					get
					{
						return (m_ParaDefCache != null);
					}
					set
					{
						// The setter passes the current cache and the requested state to
						// Cache.Create and stores whatever it returns.
						m_ParaDefCache = Cache.Create (m_ParaDefCache, value);
					}
				}

		private void Init(string filename)
		{
			// The cache is checked by filename first; only on a miss is the file parsed and the
			// result stored under the same filename.
			parameters = (ctParameterDefList) Cache.Get (m_ParaDefCache, filename);
			if (parameters == null)
			{
				try
				{
					parameters = (ctParameterDefList)paraSerializer.Deserialize(filename);
					Cache.Add (m_ParaDefCache, filename, parameters);
				}
				catch (XmlSchemaException e)
				{
					// Only schema errors are rewrapped with the filename; any other exception from
					// parsing passes through unchanged.
					throw new ParaException (
						"ParaList.Init(): Unable to load parameters from file '" + filename + 
						"' because of error:\n\n" + e.Message);
				}
			}
			Init();
		}

		private void Init (System.IO.Stream paraStream, object paraStreamKey, Zallevia.Common.Xml.Uri uri)
		{
			// A null key bypasses the cache entirely, so a stream without a key is parsed on every
			// call.
			parameters = paraStreamKey == null ? null : (ctParameterDefList) Cache.Get (m_ParaDefCache, paraStreamKey);
			if (parameters == null)
			{
				try
				{
					// A given stream takes precedence over the URI, which is then still passed
					// along; the URI is read alone only when the stream is null.
					if (paraStream == null)
						parameters = (ctParameterDefList)paraSerializer.Deserialize(uri);
					else
						parameters = (ctParameterDefList)paraSerializer.Deserialize(paraStream, uri);
					if (paraStreamKey != null)
						Cache.Add (m_ParaDefCache, paraStreamKey, parameters);
				}
				catch (XmlSchemaException e)
				{
					throw new ParaException(
						"ParaList.Init(): Unable to load parameters from stream because of error:\n\n" + e.Message);
				}
			}
			Init();
		}

		/// <summary>
		/// Sorts parameters.Items into nested definition lists, which go to the type list, and
		/// simple definitions, which become Para objects of this list; any other item type throws.
		/// Example: Items {list X, def a, def b} adds X's parameters to types and creates a and b
		/// here, in that order.
		/// </summary>
		private void Init ()
		{
						ArrayList simpleParams = new ArrayList ();

						// Makes sure Para.Create always gets a non-null type list.
						if (types == null) types = new ParaList();

/* An extra list to avoid to test for types or params but the items array can contain both. */

						if (parameters.Items != null)
						{
							foreach (object obj in parameters.Items)
							{
								ctParameterDefList subParameters = obj as ctParameterDefList;
								ctParameterDef simpleParam = obj as ctParameterDef;

								// The nested list is built with its own new type list, so lists
								// nested inside it end up in that inner list's types rather than
								// here; a clash with a name already in types throws from Add.
								if (subParameters != null) types.Add (new ParaList (subParameters));
									else if (simpleParam != null) simpleParams.Add (obj);
									else throw new ParaException ("ParaList.Init(): Illegal type '" + obj.GetType().ToString() + "' in items array");
							}
						}

						// Para.Create gets both lists, type list first; this list is still being
						// filled, so each call sees only the parameters created before it.
						ParaList[] paralists = { types, this };

						foreach (ctParameterDef item in simpleParams)
						{
							Para p = Para.Create (item, paralists);
							// A repeated name throws while the first entry with that name stays in
							// the list.
							if (innerHashtable.ContainsKey(p.Name))
								throw new ParaException("ParaList.Init(): parameter '" + p.Name + "' is already in the list !");
							innerList.Add(p);
							innerHashtable.Add(p.Name, p);
						}
		}

		/// <summary>
		/// Copies the other list's Para references in order through Add(Para[]).
		/// </summary>
		public void Add(ParaList addList)
		{
            if (addList == null) throw new ArgumentNullException ("addList");
			Add((Para[])addList.innerList.ToArray (typeof(Para)));
		}
		
		/// <summary>
		/// Checks and adds one entry at a time, so an entry that fails throws after the entries
		/// before it were already added; nothing is rolled back.
		/// </summary>
		public void Add(Para[] items)
		{
            if (items == null) throw new ArgumentNullException("items");

			foreach(Para p in items)
			{
				if (innerHashtable.ContainsKey(p.Name))
					throw new ParaException("ParaList.Add(Para[]): parameter '" + p.Name + "' is already in the list !");
			    // Only entries without a parent are accepted.
			    if (p.Parent != null)
                    throw new ParaException("ParaList.Add(Para): parameter '" + p.Name + "' has already a parent assigned !");
                innerHashtable.Add(p.Name, p);
				innerList.Add(p);
			}
		}
		
		public void Add(Para item)
		{
            if (item == null) throw new ArgumentNullException ("item");
			if (innerHashtable.ContainsKey(item.Name))
				throw new ParaException("ParaList.Add(Para): parameter '" + item.Name + "' is already in the list !");
            if (item.Parent != null)
                throw new ParaException("ParaList.Add(Para): parameter '" + item.Name + "' has already a parent assigned !");
            innerHashtable.Add(item.Name, item);
			innerList.Add(item);
		}
		
		
		/// <summary>
		/// Out-of-range indexes throw ParaException; TryGetPara(int) is the form that does not
		/// throw.
		/// </summary>
		public Para this[int index]
		{
			get
			{
				if (index >= 0 && index < innerList.Count) 
					return (Para)innerList[index];
				else
					throw new ParaException ("ParaList[int]: Index out of range!");
			}
		}	 
		/// <summary>
		/// Resolves paths such as 'a.b' or 'm[2]' through ParseName and throws when nothing
		/// resolves.
		/// </summary>
		public Para this[string name]
		{
			get
			{
							Para item = ParseName (innerHashtable, name);
							if (item == null) throw new ParaException ("ParaList[string]: Parameter with name '" + name + "' not found!");
							return item;
			}
		}

		/* returns 'null' if 'name' is not in the list, no exception is generated */
		public Para TryGetPara (string name)
		{
			return ParseName (innerHashtable, name);
		}

		/* returns 'null' if 'idx' is not in the list, no exception is generated */
		public Para TryGetPara (int idx)
		{
			if (idx >= 0 && idx < innerList.Count) 
				return (Para)innerList[idx];
			else
				return null;
		}

        /// <summary>
        /// Tries an exact key first, so a stored name that contains a dot still wins. Otherwise the
        /// text before the first dot goes to ParsePrimaryName and must resolve to a ComplexPara,
        /// whose string indexer resolves the rest. Example: 'a.b[2].c' gives the primary 'a' and
        /// the remainder 'b[2].c'. A name with no dot, or one that starts with a dot, goes to
        /// ParsePrimaryName whole.
        /// </summary>
        internal static Para ParseName(Hashtable table, string name)
        {
            Para item = (Para)table[name];

            if (item != null) return item;

            int port = name.IndexOf('.');
            if (port > 0)
            {
                // hierarchy
                string primaryName = name.Substring(0, port);
                string remainingName = name.Substring(port + 1, name.Length - port - 1);
                // A trailing dot, as in 'a.', leaves an empty remainder and resolves to null.
                if (remainingName.Length == 0) return null;
                ComplexPara compara = ParsePrimaryName(table, primaryName) as ComplexPara;
                if (compara != null)
                    item = compara[remainingName];
                else
                    item = null;
            }
            else
            {
                item = ParsePrimaryName(table, name);
            }

            return item;
        }

		/// <summary>
		/// Removes bracketed indexes from the name, looks up the base name in the table, then steps
		/// into ComplexPara elements one index at a time. A non-numeric index, or a step whose item
		/// is not a ComplexPara, gives null. Example: 'm[2][3]' gives the base 'm' and the indexes
		/// {2, 3}, so the result is table['m'][2][3].
		/// </summary>
		private static Para ParsePrimaryName(Hashtable table, string primaryName)
		{
			int idx = -1;
		
			Para item;

			int pos = primaryName.IndexOf('[');
			ArrayList indexList = null;
			// A '[' at position 0 does not count as an index, so such a name is looked up as a
			// plain key.
			if (pos > 0)
			{
				indexList = new ArrayList();

				string compoundIndex = primaryName.Substring(pos, primaryName.Length - pos);
				primaryName = primaryName.Substring(0, pos);

				pos = 0;
				// Each pass reads the number between the leading '[' and the first ']', then keeps
				// only the text after that ']'. For '[2][3]': end=2 reads '2' and the rest becomes
				// '[3]'; then end=2 reads '3', and since that ']' is the last character the loop
				// breaks.
				while (pos >= 0)
				{
					int end = compoundIndex.IndexOf(']');
					try
					{
						// Conversion uses the invariant culture, so parsing does not depend on the
						// current locale.
						idx = Convert.ToInt32(compoundIndex.Substring(pos+1, end - pos - 1), CultureInfo.InvariantCulture);
					}
					catch
					{
						// Any parse failure returns null instead of an exception, including a
						// missing ']', which makes end -1 and Substring throw.
						return null;
					}
					indexList.Add(idx);

					if (end >= compoundIndex.Length - 1)
					{
						break;
					}

					compoundIndex = compoundIndex.Substring(end + 1, compoundIndex.Length - end - 1);
					pos = compoundIndex.IndexOf('[');
				}
			}

			// A missing base name gives null and skips all index steps.
			item =  (Para)table[primaryName];

			if (indexList != null && item != null)
			{
				foreach(int index in indexList)
				{
					ComplexPara arr = item as ComplexPara;
					if (arr == null) return null;
					item = arr[index];
				}
			}


			return item;
		}

		public int Count
		{
			get { return innerList.Count; }
		}

		public int DataItemCount
		{
			get 
			{ 
				// GetDataItems returns null when no parameter has saveable data, which counts as
				// zero here.
				ctParameterData[] items = GetDataItems (this);

				if (items != null)
					return items.Length;
				else
					return 0;
			}
		}

		/// <summary>
		/// Null only for a list made with the parameterless constructor.
		/// </summary>
		public ParaList Types
		{
			get { return types; }
		}

		public static XmlSerializer DataSerializer
		{
			get { return dataSerializer; }
		}

		public static XmlSerializer ParaSerializer
		{
			get { return paraSerializer; }
		}   

		/// <summary>
		/// Enumerates Para objects in insertion order; a replacement made by Merge keeps its
		/// position.
		/// </summary>
		public IEnumerator GetEnumerator()
		{
			return innerList.GetEnumerator();
		}

		public void LoadData(string filename)
		{
			LoadData(filename, null);
		}

		/// <summary>
		/// With an errors list, a schema failure is recorded as a ParaError and nothing is loaded;
		/// without one it throws ParaException. The message formats come from the assembly's
		/// Strings resources.
		/// </summary>
		public void LoadData(string filename, ArrayList errors)
		{
			ctParameterDataList dataList;

			try
			{
				dataList = (ctParameterDataList)dataSerializer.Deserialize(filename);
			}
			catch (XmlSchemaException e)
			{
				ResourceManager man = new ResourceManager ("Zallevia.Common.Parameter.Strings", Assembly.GetExecutingAssembly ());
				string fmt = man.GetString ("ParaListError1");

				if (errors == null)
					throw new ParaException(
						string.Format (fmt, filename, e.Message));

				errors.Add (new ParaError (fmt, filename, e.Message));
				return;
			}
			LoadData (dataList, errors);
		}

		public void LoadData(byte[] buffer)
		{
			LoadData (buffer, null);
		}

		/// <summary>
		/// The buffer is read as a stream with no URI, and the stream is closed in finally whether
		/// or not loading succeeds.
		/// </summary>
		public void LoadData(byte[] buffer, ArrayList errors)
		{
            MemoryStream stream = new MemoryStream (buffer);
            try
            {
			    LoadData (stream, errors, null);
            }
			catch (XmlSchemaException e)
			{
				ResourceManager man = new ResourceManager ("Zallevia.Common.Parameter.Strings", Assembly.GetExecutingAssembly ());
				string fmt = man.GetString ("ParaListError2");

				if (errors == null)
					throw new ParaException(
						string.Format (fmt, e.Message));

				errors.Add (new ParaError (fmt, e.Message));
				return;
			}
            finally
            {
                if (stream != null) stream.Close();
            }
		}

		[Obsolete ("This form doesn't support XInclude! Please use 'LoadData(Zallevia.Common.Xml.Uri uri)' instead.")]
		public void LoadData(System.IO.Stream dataStream)
		{
			LoadData(dataStream, null, null);
		}

		public void LoadData (Zallevia.Common.Xml.Uri uri)
		{
			LoadData (null, null, uri);
		}

		[Obsolete ("This form doesn't support XInclude! Please use 'LoadData(Zallevia.Common.Xml.Uri uri, ArrayList errors)' instead.")]
		public void LoadData(System.IO.Stream dataStream, ArrayList errors)
		{
			LoadData(dataStream, errors, null);
		}

		public void LoadData (Zallevia.Common.Xml.Uri uri, ArrayList errors)
		{
			LoadData (null, errors, uri);
		}

		/// <summary>
		/// The stream takes precedence over the URI here as well; schema errors are handled like
		/// those in the filename form.
		/// </summary>
		public void LoadData(System.IO.Stream dataStream, ArrayList errors, Zallevia.Common.Xml.Uri uri)
		{
			ctParameterDataList	dataList = null;
			
			try
			{
				if (dataStream == null)
					dataList = (ctParameterDataList)dataSerializer.Deserialize(uri);
				else
					dataList = (ctParameterDataList)dataSerializer.Deserialize(dataStream, uri);
			}
			catch (XmlSchemaException e)
			{
				ResourceManager man = new ResourceManager ("Zallevia.Common.Parameter.Strings", Assembly.GetExecutingAssembly ());
				string fmt = man.GetString ("ParaListError3");

				if (errors == null)
					throw new ParaException(
						string.Format (fmt, e.Message));

				errors.Add (new ParaError (fmt, e.Message));
				return;
			}
			LoadData (dataList, errors);
		}

		public void LoadData (ctParameterDataList dataList)
		{
			LoadData(dataList, null);
        }

        /// <summary>
        /// Matches each data item only against top-level names through the hashtable, so dotted or
        /// indexed paths are not resolved here. Each unknown name either throws or adds one
        /// ParaError, and loading then goes on with the next item. A null list or null Items loads
        /// nothing.
        /// </summary>
        public void LoadData(ctParameterDataList dataList, ArrayList errors)
        {
            if (dataList != null && dataList.Items != null)
            {
                foreach (ctParameterData item in dataList.Items)
                {
                    // lookup parameter by name in parameter list
                    Para param = (Para)innerHashtable[item.Name];
                    if (param != null)
                        param.LoadData(item, false, errors);
                    else
                    {
						ResourceManager man = new ResourceManager ("Zallevia.Common.Parameter.Strings", Assembly.GetExecutingAssembly ());
						string fmt = man.GetString ("ParaListError4");

						if (errors == null)
                            throw new ParaException(
								string.Format (fmt, item.Name));

						errors.Add (new ParaError (fmt, item.Name));
                    }
                }
            }
        }

        public void SaveData(string filename)
        {
            // create file stream (truncate it if necessary)
            FileStream fs = null;
            try
            {
                // FileMode.Create truncates an existing file; the stream is closed even when
                // serializing fails.
                fs = new FileStream(filename, FileMode.Create);
                SaveData(fs);
            }
            finally
            {
                if (fs != null) fs.Close();
            }
        }

        public void SaveData(out byte[] buffer)
        {
            // create memory stream
            MemoryStream ms = new MemoryStream();
            try
            {
                SaveData(ms);
            }
            finally
            {
                ms.Close();
            }

            // MemoryStream.ToArray still works after Close, so the buffer is taken once the stream
            // is closed.
            buffer = ms.ToArray();
        }

        public void SaveData(Stream dataStream)
        {
            ctParameterDataList dataList = new ctParameterDataList();

            // Items is null when no parameter has saveable data.
            dataList.Items = GetDataItems(this);

            dataSerializer.Serialize(dataStream, dataList);
        }

        /// <summary>
        /// For each entry of mergeList, a name that already exists here is merged in place if
        /// MergeSupported is set. Without it, the entry is replaced by a clone at the same position
        /// in both the list and the table. A name that is new is added as a clone through Add. The
        /// merged list's own Para objects are not inserted here.
        /// </summary>
        public void Merge(ParaList mergeList)
        {
            foreach (Para param in mergeList)
            {
                // lookup parameter by name in parameter list
                Para local = (Para)innerHashtable[param.Name];
                if (local != null)
                {
                    // parameter already exists -> merge it
                    if (param.MergeSupported)
                    {
                        local.Merge(param);
                    }
                    else
                    {
                        // if merging not supported -> clone it
                        Para clone = param.Clone();
                        innerList[innerList.IndexOf(local)] = clone;
                        innerHashtable[param.Name] = clone;
                    }
                }
                else
                    Add(param.Clone());
            }
        }

        /// <summary>
        /// Returns null, not an empty array, when no entry has saveable data; items keep the
        /// enumeration order of list.
        /// </summary>
        internal static ctParameterData[] GetDataItems(IEnumerable list)
        {
            ctParameterData[] items = null;
            ArrayList al = null;

            // get all saveable data from this list
            foreach (Para p in list)
            {
                ctParameterData data = p.SaveableData;
                if (data != null)
                {
                    if (al == null) al = new ArrayList();
                    al.Add(data);
                }
            }

            if (al != null)
                items = (ctParameterData[])al.ToArray(typeof(ctParameterData));

            return items;
        }
	}
}
