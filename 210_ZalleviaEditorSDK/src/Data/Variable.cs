/*
 * Abstract base for named editor variables that form a parent chain. Validity, save mode and init
 * state live in one bit vector. Value-changed notices bubble up to the root and can be held back
 * while suspended. Handlers whose target is a WinForms Control are posted to that control's
 * thread. Clones are built through a three-argument copy constructor found by reflection and
 * cached per type. Binary saving goes through the nested ParameterData records, which hold each
 * name as an index into a shared string table.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using System.Reflection;
using System.ComponentModel;
using System.Windows.Forms;
using System.Text;
using System.IO;

using Zallevia.Common.Parameter;
using Zallevia.Common.Logging;

namespace Zallevia.EditorSDK.Data
{
	/// <summary>
	/// Subclasses must implement BuildVariableType and declare a (T source, bool beginInit, bool
	/// excludeExpressions) constructor, or Clone throws. Most behaviour here is reached through
	/// protected virtual Do... hooks whose base bodies do nothing, return null or throw.
	/// </summary>
	public abstract class Variable : VariantBase, ICloneable, ISupportInitialize, IComparable, IDisposable
	{
		#region delegates

		/// <summary>
		/// Only three distinct numeric values exist; every other name is an alias, so
		/// SaveModes.Never == SaveModes.DontSave is true. Enum.ToString on an aliased value may
		/// print any of its names.
		/// </summary>
		public enum SaveModes
		{
			DontSave = 0, Save, FromParent,
			// the names the generated variable sets of the drive plug-ins use, each one of the three behaviours above
			None = DontSave, NONE = DontSave, Current = DontSave, Frozen = DontSave, Short = DontSave,
			All = Save, Saved = Save, LOAD = Save, Target = Save, Transfer = Save, ParentAlwaysSave = Save,
			SaveFileAndRunningProject = Save, SaveRunningProject = Save, NotLoadedInOfflineFiles = Save,
			LikeParent = FromParent,
			// further names in the CMAX variable sets: saved with the project, not saved, saved as the parent is
			SaveMaster = Save, SaveDefaultOnly = Save, Evaluated = Save, ValueAndConfiguration = Save, SaveUsedElementsOnly = Save,
			SaveAppData = Save, Format = Save,
			NoSave = DontSave, Ignore = DontSave, ExcludeFromSave = DontSave, DoNotSave = DontSave, NoAutoSave = DontSave,
			Never = DontSave, False = DontSave, No = DontSave, LocalOnly = DontSave,
			Default = FromParent, NoDesignMember = FromParent
		}

		/// <summary>
		/// The validating delegate is used by the plain Validating event field, which is kept
		/// outside the EventHandlerList.
		/// </summary>
		public delegate void ValdiatingEventHandler(object sender, ValidatingEventArgs e);
		public delegate void VariableChangingEventHandler(object sender, VariableChangingEventArgs e);
		public delegate void VariableChangedEventHandler(object sender, VariableChangedEventArgs e);

		#endregion

		#region fields

		/// <summary>
		/// Static identity keys into the per-instance EventHandlerList, shared by all instances;
		/// only reference identity matters.
		/// </summary>
		private static readonly object valueChangingEvent = new object();
		private static readonly object valueChangedEvent = new object();

		/// <summary>
		/// These keys hold handlers whose Target is a Control; InvokeEvent marshals them to the
		/// control's thread when needed.
		/// </summary>
		private static readonly object controlValueChangedEvent = new object();
		private static readonly object asyncValueChangedEvent = new object();

		private static readonly object validChangedEvent = new object();

		private static readonly object controlValidChangedEvent = new object();
		private static readonly object asyncValidChangedEvent = new object();

		private static readonly object parentChangedEvent = new object();

		private static readonly object initStartedEvent = new object();
		private static readonly object initFinishedEvent = new object();


		private static readonly ILogger logger = LoggerFactory.GetLogger(MethodBase.GetCurrentMethod().DeclaringType.FullName);

		/// <summary>
		/// Read once when the type is initialised, so a later change of the logger's level does not
		/// switch these debug calls on or off.
		/// </summary>
		private static readonly bool loggingEnable = logger.IsLogLevelDebug;

		private VariableCollection globalVariables = null;
		private Variable parentVar = null;
		/// <summary>
		/// Created lazily by the Events property, so variables without subscribers allocate no
		/// list.
		/// </summary>
		private EventHandlerList events = null;
		/// <summary>
		/// A default BitVector32 has every bit clear; the flag masks below each select one bit.
		/// </summary>
		private BitVector32 flags;

		private string name = defaultName;

		/// <summary>
		/// Single-bit masks, so flags[mask] reads or writes exactly that bit.
		/// </summary>
		private const int flagValid				= 1 << 0;
		private const int flagEventSuspended	= 1 << 1;
		private const int flagEventSupressed	= 1 << 2;

		/// <summary>
		/// SaveData and SaveDataSpecified together encode the three SaveModes; DefaultSaveData is
		/// the fallback used by Save at the root of the chain.
		/// </summary>
		private const int flagSaveData				= 1 << 3;
		private const int flagSaveDataSpecified		= 1 << 4;
		private const int flagDefaultSaveData		= 1 << 5;

		private const int flagIsInitializing		= 1 << 6;

		/// <summary>
		/// Maps an exact runtime type to its copy constructor. Hashtable allows many readers
		/// alongside one writer, so reads here are unlocked.
		/// </summary>
		private static readonly Hashtable knownCopyConstructors = new Hashtable();

		/// <summary>
		/// Set only by SetValid, together with the valid bit.
		/// </summary>
		private string validationErrorMsg = string.Empty;

		private static readonly string defaultName = "No_Name";



		// Parameter Data
		internal abstract class ParameterData
		{
			/// <summary>
			/// Written as one byte before each child record of a ComplexData, so the reader knows
			/// which class to create.
			/// </summary>
			public enum Types : byte { Simple = 0, Complex = 1 }

			/// <summary>
			/// Index into the shared names table built by SaveBinData; -1 when the variable had no
			/// name.
			/// </summary>
			public int NameIndex;


			/// <summary>
			/// Writes NameIndex as a 4-byte int first. Overrides call base and then append, and
			/// Deserialize must read fields back in the same order.
			/// </summary>
			public virtual void Serialize(BinaryWriter writer, int revision)
			{
				writer.Write(NameIndex);
			}

			public virtual void Deserialize(BinaryReader reader, VariantFactory varFactory, int revision)
			{
				NameIndex = reader.ReadInt32();
			}



			/// <summary>
			/// ComplexData uses this tag to pick the record class when reading.
			/// </summary>
			public abstract Types Type { get; }
		}

		internal class SimpleData : ParameterData
		{
			/// <summary>
			/// Written with Variant.Serialize and read back through Variant.Deserialize with the
			/// supplied factory.
			/// </summary>
			public Variant Value;

			public override Types Type { get { return Types.Simple; } }


			public override void Serialize(BinaryWriter writer, int revision)
			{
				base.Serialize(writer, revision);
				Value.Serialize(writer, revision);
			}

			public override void Deserialize(BinaryReader reader, VariantFactory varFactory, int revision)
			{
				base.Deserialize(reader, varFactory, revision);
				Value = Variant.Deserialize(reader, varFactory, revision);
			}

		}

		internal class ComplexData : ParameterData
		{
			/// <summary>
			/// Stream layout: count, then for each item a type byte followed by its record. Two
			/// items give the int 2, byte, record, byte, record.
			/// </summary>
			public ParameterData[] Items;

			public override void Serialize(BinaryWriter writer, int revision)
			{
				base.Serialize(writer, revision);

				// A null array is written as count 0, the same as an empty one.
				if (Items != null)
				{
					writer.Write(Items.Length);
					foreach (ParameterData item in Items)
					{
						writer.Write((byte) item.Type);
						item.Serialize(writer, revision);
					}
				} 
				else
					writer.Write(0);
			}

			public override void Deserialize(BinaryReader reader, VariantFactory varFactory, int revision)
			{
				base.Deserialize(reader, varFactory, revision);

				int count = reader.ReadInt32();
				// A count of 0 leaves Items null, so an empty array comes back as null.
				if (count > 0)
				{
					Items = new ParameterData[count];
					for (int i = 0; i < count; i ++)
					{
						ParameterData.Types type = (ParameterData.Types) reader.ReadByte();
						ParameterData item;
						switch (type)
						{
							case ParameterData.Types.Simple:
								item = new SimpleData();
								break;
							case ParameterData.Types.Complex:
								item = new ComplexData();
								break;
							// An unknown tag byte throws VarException and aborts the whole read,
							// with the reader left mid-record.
							default:
								throw new VarException("Unable to deserialize type " + type);
						}
						item.Deserialize(reader, varFactory, revision);
						Items[i] = item;
					}
				}
			}

			public override Types Type
			{
				get
				{
					return Types.Complex;
				}
			}
		}

		#endregion

		#region constructors/destructor

		//constructors
		protected Variable()
		{
			// A new variable starts valid, with SaveMode FromParent (SaveDataSpecified clear) and
			// DefaultSaveData false.
			flags[flagValid] = true;
		}

		/// <summary>
		/// Copies name, save flags and validity only. Parent, GlobalVariables, subscribers and the
		/// error message are not copied, so a clone starts detached and unobserved. With beginInit
		/// set, only the flag is raised; InitStarted and DoBeginInit do not run.
		/// </summary>
		protected Variable(Variable source, bool beginInit, bool excludeExpressions)
		{
			if (beginInit)
				flags[flagIsInitializing] = true;

			name = source.name;
			SaveMode = source.SaveMode;
			DefaultSaveData = source.DefaultSaveData;
			flags[flagValid] = source.Valid;
		}

		#endregion constructors/destructor

		#region properties

		/// <summary>
		/// Consulted by Save only when SaveMode is FromParent and there is no parent.
		/// </summary>
		public bool DefaultSaveData
		{
			get { return flags[flagDefaultSaveData]; }
			set { flags[flagDefaultSaveData] = value; }
		}

		/// <summary>The variable is left out of the data (its copies rebind no members).</summary>
		public bool Excluded { get; set; }

		public SaveModes SaveMode
		{
			get
			{
				// An unspecified mode reports FromParent whatever the SaveData bit holds.
				if (!flags[flagSaveDataSpecified])
					return SaveModes.FromParent;
				else if (flags[flagSaveData])
					return SaveModes.Save;
				else
					return SaveModes.DontSave;

			}
			set
			{
				// Any aliased name has the same value as one of the three cases. A numeric value
				// outside them matches no case and leaves the flags unchanged.
				switch (value)
				{
					case SaveModes.DontSave:
						flags[flagSaveDataSpecified] = true;
						flags[flagSaveData] = false;
						break;
					case SaveModes.Save:
						flags[flagSaveDataSpecified] = true;
						flags[flagSaveData] = true;
						break;
					case SaveModes.FromParent:
						// The SaveData bit keeps its old value but is ignored while unspecified.
						flags[flagSaveDataSpecified] = false;

						break;
				}
			}
		}

		/// <summary>
		/// Public entry point; the base hook returns null, meaning the variable has no data of this
		/// form.
		/// </summary>
		public ctParameterData SaveData()
		{
			return DoSaveData();
		}

		protected internal virtual ctParameterData DoSaveData()
		{
			return null;
		}

		/// <summary>
		/// The names table is shared across all variables of one save, so equal names share one
		/// index. For names ["a","b"], name "c" is appended and gets 2, while name "a" gets 0.
		/// Names are added only when the hook returned data.
		/// </summary>
		internal ParameterData SaveBinData(StringCollection names)
		{
			ParameterData data = DoSaveBinData(names);

			if (data != null)
			{				
				// StringCollection.IndexOf compares with string equality, so the match is
				// case-sensitive.
				int nameIndex = Name == null ? -1 : names.IndexOf(Name);
				if (Name != null && nameIndex < 0)
				{
					names.Add(Name);
					nameIndex = names.Count-1;
				}
				data.NameIndex = nameIndex;
			}

			return data;
		}

		internal virtual ParameterData DoSaveBinData(StringCollection names)
		{
			return null;
		}
		
		public ctCompactData SaveCompactData()
		{
			return DoSaveCompactData();
		}

		protected internal virtual ctCompactData DoSaveCompactData()
		{
			return null;
		}

		public void LoadData(ctParameterData data)
		{
			DoLoadData(data, null);
		}

		/// <summary>
		/// With errors null, exceptions from the hook reach the caller. With a list, the first
		/// failure is recorded with FullName and the data type, the call returns normally, and
		/// loading stops at that point.
		/// </summary>
		public void LoadData(ctParameterData data, ArrayList errors)
		{
			if (errors == null)
			{
				DoLoadData(data, null);
			}
			else
			{
				try
				{
					DoLoadData(data, errors);
				}
				catch (Exception e)
				{
					errors.Add("Variable.LoadData() '" + FullName + "': Unable to load data of type '" + data.GetType() + "'\nReason: '" + e.ToString() + "'");
				}
			}
		}

		protected virtual void DoLoadData(ctParameterData data, ArrayList errors)
		{
		}

		public void LoadData(ctCompactData data, ArrayList errors)
		{
			if (errors == null)
			{
				DoLoadData(data, null);
			}
			else
			{
				try
				{
					DoLoadData(data, errors);
				}
				catch (Exception e)
				{
					errors.Add("Variable.LoadData() '" + FullName + "': Unable to load data of type '" + data.GetType() + "'\nReason: '" + e.ToString() + "'");
				}
			}
		}

		/// <summary>
		/// The names table is needed to turn each record's NameIndex back into a name.
		/// </summary>
		internal void LoadData(ParameterData data, StringCollection names, ArrayList errors)
		{
			if (errors == null)
			{
				DoLoadData(data, names, null);
			}
			else
			{
				try
				{
					DoLoadData(data, names, errors);
				}
				catch (Exception e)
				{
					errors.Add("Variable.LoadData() '" + FullName + "': Unable to load data of type '" + data.GetType() + "'\nReason: '" + e.ToString() + "'");
				}
			}
		}

		internal virtual void DoLoadData(ParameterData data, StringCollection names, ArrayList errors)
		{
		}

		public void LoadData(ctCompactData data)
		{
			DoLoadData(data, null);
		}

		protected virtual void DoLoadData(ctCompactData data, ArrayList errors)
		{
		}

		/// <summary>
		/// Resolves the effective flag. An explicit mode wins; otherwise the parent's Save is used,
		/// recursively, and the root falls back to DefaultSaveData. A FromParent child under a Save
		/// parent gives true. A FromParent root with DefaultSaveData false gives false.
		/// </summary>
		public bool Save
		{
			get
			{
				if (flags[flagSaveDataSpecified])
					return flags[flagSaveData];
				else if (parentVar != null)
					return parentVar.Save;
				else
					return flags[flagDefaultSaveData];
			}
		}

		/// <summary>
		/// Both the runtime class and the VariableType string must match, because two variables of
		/// the same class can still build different type strings. Only then is DoSyncFrom called,
		/// and the base DoSyncFrom throws.
		/// </summary>
		public void SyncFrom(Variable sourceVar)
		{
			if (sourceVar.GetType() != this.GetType())
				throw new VarException("SynchronizeFrom(): Types not matching '" + sourceVar.GetType() + "' <> '" + this.GetType() + "' !"); 

			string sourceVarType = sourceVar.VariableType;
			string thisVarType = VariableType;

			if (sourceVarType != thisVarType)
				throw new VarException("SynchronizeFrom(): Variable types not matching '" + sourceVarType + "' <> '" + thisVarType + "' !"); 

			DoSyncFrom(sourceVar);
		}

		protected virtual void DoSyncFrom(Variable sourceVar)
		{
			throw new NotImplementedException("Variable of type '" + GetType() + "' cannot be synchronized with another variable!");
		}

		/// <summary>
		/// Clones without starting init and then renames. Clone copies no parent, so the result is
		/// always a root variable.
		/// </summary>
		public static Variable Create(Variable sourceVar, string name)
		{
			Variable dest = sourceVar.Clone(false, true);
			dest.SetName(name);

			return dest;
		}

		public static string DefaultName
		{
			get { return defaultName; }
		}

		public static Variable Create(Variable sourceVar)
		{
			return Create(sourceVar, sourceVar.Name);
		}

		#endregion

		#region methods

		public Variable Clone()
		{
			return Clone(false, true);
		}

		/// <summary>
		/// ConstructorInfo.Invoke wraps any exception thrown inside the copy constructor in a
		/// TargetInvocationException.
		/// </summary>
		public Variable Clone(bool beginInit, bool excludeExpressions)
		{
			ConstructorInfo copyCtor = GetCopyConstructorInfo(this.GetType());
			if (copyCtor == null)
				throw new VarException("Variable.Clone() : Type '" + this.GetType().ToString() + "' has no copy-constructor defined -> unable to clone!\nPlease define a constructor in the Format: <T>(<T> source, bool beginInit, bool excludeExpressions) where <T> is the the type (derived from Variable)");

			return (Variable) copyCtor.Invoke(BindingFlags.Default, null, new object[] {this, beginInit, excludeExpressions}, null);
		}

		/// <summary>
		/// Matches exactly three parameters: a strict subclass of Variable (Variable itself fails
		/// IsSubclassOf), then two bools. C# constructors are not inherited, so each concrete type
		/// needs its own. When several match, the last one enumerated is cached. A type with no
		/// match is never cached and is searched again on every call.
		/// </summary>
		private static ConstructorInfo GetCopyConstructorInfo(Type type)
		{
			ConstructorInfo copyCtor = (ConstructorInfo) knownCopyConstructors[type];
			if (copyCtor == null)
			{
				ConstructorInfo[] ctors = type.GetConstructors(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
				foreach (ConstructorInfo ctor in ctors)
				{
					ParameterInfo[] parameters = ctor.GetParameters();
					if (parameters.Length == 3 &&
						parameters[0].ParameterType.IsSubclassOf(typeof(Variable)) &&
						parameters[1].ParameterType == typeof(bool) &&
						parameters[2].ParameterType == typeof(bool))
					{
						copyCtor = ctor;
						lock (knownCopyConstructors) // clones run on several threads (scan answers): two may find the same type missing
							knownCopyConstructors[type] = copyCtor;
					}
				}
			}

			return copyCtor;
		}



		/// <summary>
		/// Both indexers throw in the base; only types that override them support lookup.
		/// </summary>
		public virtual Variable this[string name]
		{
			get { throw new VarException("Variable[name]: String-indexer not defined in Type '" + GetType().ToString() + "'"); }
		}

		public virtual Variable this[int index]
		{
			get { throw new VarException("Variable[index]: Int-indexer not defined in Type '" + GetType().ToString() + "'"); }
		}

		/// <summary>
		/// Only a change of reference raises ParentChanged; validity and GlobalVariables are not
		/// touched.
		/// </summary>
		public Variable Parent
		{
			get { return parentVar; }

			set
			{
				if (value != parentVar)
				{
					parentVar = value;
					OnParentChanged();
				}
			}
		}

		protected virtual void UpdateValid() {}
		protected virtual void OnParentChanged()
		{
			// Copying to a local before the null check keeps a concurrent unsubscribe from
			// clearing the handler between check and call.
			EventHandler handler = ParentChangedHandler;
			if (handler != null)
				handler(this, EventArgs.Empty);
		}

		public virtual void RefreshUndoManager() {}

		public virtual void Recalc()
		{
			throw new NotImplementedException("Variable.Recalc() not implemented!");
		}



		/// <summary>
		/// A flag, not a counter: nested suspends are not counted, and one resume re-enables the
		/// event.
		/// </summary>
		public void SuspendValueChangedEvent()
		{
			if (loggingEnable)
				DoSuspendValueChangedEventLog();

			EventSuspended = true;
		}

		public virtual void SuspendValueChangedEvents()
		{
			SuspendValueChangedEvent();
		}

		public void ResumeValueChangedEvents()
		{
			ResumeValueChangedEvents(true);
		}

		/// <summary>
		/// Virtual entry point; the base forwards to the single-variable resume.
		/// </summary>
		public virtual void ResumeValueChangedEvents(bool triggerSuspendedEvents)
		{
			ResumeValueChangedEvent(triggerSuspendedEvents);
		}

		public void ResumeValueChangedEvent()
		{
			ResumeValueChangedEvent(true);
		}

		/// <summary>
		/// If a change was held back while suspended and the variable is valid, the saved args are
		/// restored and fired, or dropped when triggerSuspendedEvents is false. If the variable is
		/// invalid, the change stays pending until OnValidChanged sees it become valid.
		/// </summary>
		public void ResumeValueChangedEvent(bool triggerSuspendedEvents)
		{
			if (loggingEnable)
				DoResumeValueChangedEventLog(triggerSuspendedEvents);

			EventSuspended = false;
			if (EventSuppressed)
			{
				if (Valid)
				{
					EventSuppressed = false;
					EventArgs eArgs = RestoreValueChangedEventArgs();
					if (triggerSuspendedEvents)
						OnValueChanged(eArgs);
				}
			}

		}

		/// <summary>
		/// The base keeps no args, so a replayed event carries EventArgs.Empty unless a subclass
		/// overrides both methods.
		/// </summary>
		protected virtual EventArgs RestoreValueChangedEventArgs()
		{
			return EventArgs.Empty;
		}

		protected virtual void SaveValueChangedEventArgs(EventArgs e)
		{}


		public void GetValueFrom(Variable var)
		{
			GetValueFrom(var, true);
		}

		/// <summary>
		/// Copying from itself is skipped. Strict mode requires identical VariableType strings;
		/// non-strict leaves compatibility to DoGetValueFrom.
		/// </summary>
		public void GetValueFrom(Variable var, bool strict)
		{
			if (var != this)
			{
				if (strict && var.VariableType != this.VariableType)
					throw new VarException("Variable.GetValueFrom(): types not matching ('" + this.VariableType + "' <-> '" + var.VariableType + "'");
				DoGetValueFrom(var, strict);
			}
		}

		/// <summary>
		/// Copies only the save flags plus whatever DoGetFlagsFrom adds; name and validity stay as
		/// they are.
		/// </summary>
		public void GetFlagsFrom(Variable var)
		{
			if (var != this)
			{
				this.DefaultSaveData = var.DefaultSaveData;
				this.SaveMode = var.SaveMode;
				this.DoGetFlagsFrom(var);
			}
		}

		protected virtual void DoGetValueFrom(Variable source, bool strict)
		{}

		protected virtual void DoGetFlagsFrom(Variable var)
		{}

		public string ValidationErrorMsg
		{
			get
			{
				return validationErrorMsg;
			}
		}

		/// <summary>
		/// Discards the message; the virtual overload throws unless a subclass overrides it.
		/// </summary>
		public bool Validate()
		{
			string ignored = string.Empty;
			return Validate(ref ignored);			
		}

		public virtual bool Validate(ref string validationErrorMsg)
		{
			throw new NotImplementedException("Variable.Validate() not implemented!");
		}

		public virtual void ClearValue()
		{
			throw new NotImplementedException("Variable.ClearValue() not implemented!");
		}

		/// <summary>
		/// Clears the value and valid handlers on all three routes. ValueChanging, ParentChanged,
		/// InitStarted, InitFinished and Validating subscribers remain.
		/// </summary>
		public virtual void ClearEventHandler()
		{
			ValueChangedHandler = null;
			ControlValueChangedHandler = null;
			AsyncValueChangedHandler = null;
			ValidChangedHandler = null;
			ControlValidChangedHandler = null;
			AsyncValidChangedHandler = null;
		}

		/// <summary>
		/// A null Value means "no value"; ToString and DoValueChangedLog check for it.
		/// </summary>
		public virtual Variant Value
		{
			get { return null; }

			set { throw new VarException("Variable has no value property"); }
		}

		public virtual ParaEnum EnumEntries
		{
			get { return null; }

			set {}
		}

		public virtual void ClearEnumEntries() {}

		public virtual void AddToEnumEntries(string text, int intValue) {}

		public virtual void UpdateEnumEntries() {}

		protected internal void SetName(string name)
		{
			this.name = name;
		}

		/// <summary>
		/// Set when a value change arrives while suspended, marking an event that is still pending.
		/// </summary>
		protected bool EventSuppressed
		{
			get
			{
				return flags[flagEventSupressed];
			}
			set
			{
				flags[flagEventSupressed] = value;
			}
		}

		protected bool EventSuspended
		{
			get
			{
				return flags[flagEventSuspended];
			}
			set
			{
				flags[flagEventSuspended] = value;
			}
		}

		public virtual string Name
		{
			get
			{
				return name;
			}
		}

		/// <summary>
		/// Joins names from the root down with dots: root "Drive", child "Axis", grandchild "Speed"
		/// give "Drive.Axis.Speed".
		/// </summary>
		public string FullName
		{
			get
			{
				StringBuilder nameBuilder = new StringBuilder();
				BuildFullName(nameBuilder);

				return nameBuilder.ToString();
			}
		}

		private void BuildFullName(StringBuilder nameBuilder)
		{
			if (parentVar != null)
			{
				parentVar.BuildFullName(nameBuilder);
				nameBuilder.Append('.');
			}
			nameBuilder.Append(Name);
		}

		/// <summary>
		/// An invalid state is always re-reported, even if unchanged, so each call with false
		/// re-raises ValidChanged and re-notifies the parent. A valid state is reported only when
		/// the flag or message differs. Flag and message are stored before handlers run, and the
		/// parent's UpdateValid runs after them.
		/// </summary>
		protected void SetValid(bool valid, string errorMessage)
		{
			if (!valid || valid != this.Valid || errorMessage != validationErrorMsg)
			{
				flags[flagValid] = valid;
				validationErrorMsg = errorMessage;

				OnValidChanged(EventArgs.Empty);

				if (parentVar != null)
					parentVar.UpdateValid();
			}
		}

		public bool Valid
		{
			get
			{
				return flags[flagValid];
			}
		}

		public virtual VariableCollection GlobalVariables
		{
			get
			{
				return globalVariables;
			}

			set
			{
				globalVariables = value;
			}
		}

		/// <summary>
		/// Built by the subclass's BuildVariableType and compared as a string in SyncFrom and
		/// GetValueFrom.
		/// </summary>
		public string VariableType
		{
			get
			{
				StringBuilder nameBuilder = new StringBuilder();
				BuildVariableType(nameBuilder);
				return nameBuilder.ToString();
			}
		}

		protected internal abstract void BuildVariableType(StringBuilder varTypeBuilder);

		/// <summary>
		/// Gives "Name:value" or just the name, for example "Speed:12".
		/// </summary>
		public override string  ToString()
		{
			return Value != null ? Name + ":" + Value.ToString() : Name;
		}

		/// <summary>
		/// Also walks up the parent chain, because OnValueChanged bubbles to parents; a subscriber
		/// on any ancestor makes this true.
		/// </summary>
		public bool HasValueChangedHandler
		{
			get
			{
				bool hasHndl = ValueChangedHandler != null || ControlValueChangedHandler != null || AsyncValueChangedHandler != null;

				if (!hasHndl && parentVar != null)
					hasHndl = parentVar.HasValueChangedHandler;

				return hasHndl;
			}
		}

		/// <summary>
		/// Routed by Target: handlers on a Control go to the control list, while static methods
		/// (null Target) and other objects go to the plain list. A combined delegate is routed by
		/// the target of its last method.
		/// </summary>
		public virtual event EventHandler ValueChanged
		{
			add
			{
				if (value.Target is Control)
					Events.AddHandler(controlValueChangedEvent, value);
				else
					Events.AddHandler(valueChangedEvent, value);
			}
			remove
			{
				if (value.Target is Control)
					Events.RemoveHandler(controlValueChangedEvent, value);
				else
					Events.RemoveHandler(valueChangedEvent, value);
			}
		}

		/// <summary>
		/// All handlers share one list; InvokeEvent decides per sink whether to post to a control
		/// or use an asynchronous delegate call.
		/// </summary>
		public virtual event EventHandler AsyncValueChanged
		{
			add
			{
				Events.AddHandler(asyncValueChangedEvent, value);
			}
			remove
			{
				
				Events.RemoveHandler(asyncValueChangedEvent, value);
			}
		}

		public event EventHandler AsyncValidChanged
		{
			add
			{
				Events.AddHandler(asyncValidChangedEvent, value);
			}
			remove
			{
				Events.RemoveHandler(asyncValidChangedEvent, value);
			}
		}




		/// <summary>
		/// Null args are ignored. While suspended, nothing is raised or passed to the parent; the
		/// args are stored for ResumeValueChangedEvent. Otherwise plain handlers run synchronously,
		/// then control handlers, then async ones, and finally the parent raises the same args, so
		/// ancestors see the child's change.
		/// </summary>
		protected virtual void OnValueChanged(EventArgs e)
		{
			if (e == null)
				return;

			if (EventSuspended)
			{
				EventSuppressed = true;
				SaveValueChangedEventArgs(e);
			}
			else
			{
				if (loggingEnable)
					DoValueChangedLog();
	
				EventHandler handler = ValueChangedHandler;
				if (handler != null)
                    handler(this, e);
				InvokeEvent(ControlValueChangedHandler, e, false);
				InvokeEvent(AsyncValueChangedHandler, e, true);

				if (parentVar != null)
					parentVar.OnValueChanged(e);
			}
		}
		
		
		protected virtual void DoSuspendValueChangedEventLog()
		{
			logger.Log(LogLevel.Debug, GetType().Name + ".SuspendValueChangedEvent: <" + FullName + ">");
		}

		protected virtual void DoResumeValueChangedEventLog(bool triggerSuspendedEvents)
		{
			logger.Log(LogLevel.Debug, GetType().Name + ".ResumeValueChangedEvent: <" + FullName + ">; triggerSuspendedEvents = '" + triggerSuspendedEvents + "'.");
		}

		/// <summary>
		/// Value is read twice, and subclasses may compute it on each read.
		/// </summary>
		protected virtual void DoValueChangedLog()
		{
			Variant val = Value;
			if (val != null)
				logger.Log(LogLevel.Debug, GetType().Name + ".ValueChanged: <" + FullName + "> = '" + Value.ToString() + "'");
			else
				logger.Log(LogLevel.Debug, GetType().Name + ".ValueChanged: <" + FullName + ">");
		}

		protected virtual void DoValidChangedLog()
		{
			logger.Log(LogLevel.Debug, GetType().Name + ".ValidChanged: <" + FullName + "> = '" + Valid + "'");
		}

		/// <summary>
		/// Unlike HasValueChangedHandler, only this variable's own list is checked.
		/// </summary>
		public bool HasValueChangingHandler
		{
			get
			{
				return (ValueChangingHandler != null);
			}
		}

		public bool HasDefaultName
		{
			get
			{
				return Name == defaultName;
			}
		}

		/// <summary>
		/// Handlers may set Cancel; the calling subclass must check it after this returns.
		/// </summary>
		protected virtual void OnValueChanging(VariableChangingEventArgs e)
		{
			VariableChangingEventHandler handler = ValueChangingHandler;
			if (handler != null)
				handler(this, e);
		}

		public bool HasValidChangedHandler
		{
			get
			{
				return (ValidChangedHandler != null || ControlValidChangedHandler != null || AsyncValidChangedHandler != null);
			}
		}
		public event EventHandler ValidChanged
		{
			add
			{
				if (value.Target is Control)
					Events.AddHandler(controlValidChangedEvent, value);
				else
					Events.AddHandler(validChangedEvent, value);
			}
			remove
			{
				if (value.Target is Control)
					Events.RemoveHandler(controlValidChangedEvent, value);
				else
					Events.RemoveHandler(validChangedEvent, value);
			}
		}

		/// <summary>
		/// A pending held-back value change is replayed before ValidChanged handlers run. If the
		/// variable is still suspended, OnValueChanged stores it again, so it stays pending.
		/// ValidChanged itself does not bubble; parents learn of it through UpdateValid in
		/// SetValid.
		/// </summary>
		protected virtual void OnValidChanged(EventArgs e)
		{
			if (loggingEnable)
				DoValidChangedLog();

			if (EventSuppressed)
			{
				if (this.Valid)
				{
					EventSuppressed = false;
					OnValueChanged(RestoreValueChangedEventArgs());
				}
			}

			EventHandler handler = ValidChangedHandler;
			if (handler != null)
				handler(this, e);
			InvokeEvent(ControlValidChangedHandler, e, false);
			InvokeEvent(AsyncValidChangedHandler, e, true);
		}

		/// <summary>
		/// Matches the MethodInfo.Invoke(object, object[]) signature so a sink's method can be
		/// posted through Control.BeginInvoke.
		/// </summary>
		private delegate object MethodInvokeHandler(object target, object[] parameters);

		/// <summary>
		/// Each sink is handled on its own route. A Control target is posted to its thread when
		/// called from another thread, or when the call is async and the handle exists. Posted
		/// calls are never awaited. Non-control async sinks use the delegate's BeginInvoke, and the
		/// rest run inline. An exception from an inline sink skips the remaining sinks.
		/// </summary>
		private void InvokeEvent(EventHandler eventHandler, EventArgs e, bool async)
		{
			if (eventHandler == null)
				return;
			
			Delegate[] eventSinks = eventHandler.GetInvocationList();

			for (int i = 0; i < eventSinks.Length; i++)
			{
				EventHandler eSink = (EventHandler) eventSinks[i];

				Control syncSink = eSink.Target as Control;
				if (syncSink != null &&
					((syncSink.InvokeRequired) ||
					(async && syncSink.IsHandleCreated)))
				{
					MethodInvokeHandler aeInvoke = new MethodInvokeHandler(eSink.Method.Invoke);
					object[] parameters = new object[2] {this, e};
					syncSink.BeginInvoke(aeInvoke, new object[] {syncSink, parameters});
				}
				else
				{
					if (async)
						eSink.BeginInvoke(this, e, null, null);
					else
						eSink(this, e);
				}
			}
		}

		#endregion

		#region validation

		/// <summary>
		/// A field-like event outside the EventHandlerList, so ClearEventHandler does not remove
		/// its subscribers.
		/// </summary>
		public event ValdiatingEventHandler Validating;

		protected virtual void OnValidating(ValidatingEventArgs e)
		{
			if (Validating != null)
				Validating(this, e);
		}

		#endregion

		#region ICloneable-Members
	
		/// <summary>
		/// Same as Clone(): no init started, expressions excluded.
		/// </summary>
		object ICloneable.Clone()
		{
			return this.Clone();
		}	
	
		#endregion

		#region ISupportInitialize-Members

		/// <summary>
		/// The flag is set before InitStarted handlers and DoBeginInit run, so both see
		/// IsInitializing true. Calls are not counted, so the first EndInit ends any nesting.
		/// </summary>
		public void BeginInit()
		{
			flags[flagIsInitializing] = true;
			EventHandler handler = InitStartedHandler;
			if (handler != null)
				handler(this, EventArgs.Empty);

			DoBeginInit();
		}

		/// <summary>
		/// Only allowed between BeginInit and EndInit; the factory is passed on to the subclass
		/// hook.
		/// </summary>
		public void Init(CalculatorFactory calcFactory)
		{
			if (!IsInitializing)
                throw new VarException("Init(): Unable to init - please call BeginInit() first !");

			DoInit(calcFactory);
		}

		protected virtual void DoInit(CalculatorFactory calcFactory)
		{}

		/// <summary>
		/// The flag is cleared before handlers run. There is no check that BeginInit was called.
		/// </summary>
		public void EndInit()
		{
			flags[flagIsInitializing] = false;
			EventHandler handler = InitFinishedHandler;
			if (handler != null)
				handler(this, EventArgs.Empty);
	
			DoEndInit();
		}

		protected virtual void DoBeginInit()
		{}

		protected virtual void DoEndInit()
		{}

		public bool IsInitializing
		{
			get
			{
				return flags[flagIsInitializing];
			}
		}

		#endregion ISupportInitialize-Members

        #region IComparable-Members

		/// <summary>
		/// Null sorts before this (returns 1), the same instance gives 0, and any non-Variable
		/// gives -1.
		/// </summary>
		int IComparable.CompareTo(object obj)
		{
            if (obj == null)
                return 1;
            else if (obj == this)
                return 0;

            Variable cmpVar = obj as Variable;
            if (cmpVar != null)
                return this.CompareTo(cmpVar);

            return -1;
		}

        /// <summary>
        /// Variables of different runtime types compare as -1. Otherwise ordering goes by name
        /// (String.CompareTo, culture-sensitive), then by SaveMode numeric value (DontSave 0, Save
        /// 1, FromParent 2), then by DefaultSaveData with false before true.
        /// </summary>
        public virtual int CompareTo(Variable var)
        {
            if (GetType() != var.GetType())
                return -1;

            int res = Name.CompareTo(var.Name);
            res = res == 0 ? SaveMode.CompareTo(var.SaveMode) : res;
            res = res == 0 ? DefaultSaveData.CompareTo(var.DefaultSaveData) : res;

            return res;
        }

		#endregion

		#region INotifyPropertyChanged-Members

		/// <summary>
		/// Handler getters below read the raw field instead, so querying never allocates the list.
		/// </summary>
		private EventHandlerList Events
		{
			get
			{
				if (events == null)
					events = new EventHandlerList();
				return events;
			}
		}

		private EventHandler ValueChangedHandler
		{
			get
			{
				return events == null ? null : (EventHandler) events[valueChangedEvent];
			}
			set
			{
				// Clearing a handler on a variable that never had subscribers does not allocate
				// the list.
				if (events == null && value == null)
					return;

				// The indexer replaces the entire delegate stored under the key, not just one
				// subscriber.
				Events[valueChangedEvent] = value;
			}
		}

		private VariableChangingEventHandler ValueChangingHandler
		{
			get
			{
				return events == null ? null : (VariableChangingEventHandler) events[valueChangingEvent];
			}
			set
			{
				if (events == null && value == null)
					return;

				Events[valueChangingEvent] = value;
			}
		}

		public event VariableChangingEventHandler ValueChanging
		{
			add
			{
				Events.AddHandler(valueChangingEvent, value);
			}
			remove
			{
				Events.RemoveHandler(valueChangingEvent, value);
			}
		}


		public event EventHandler ParentChanged
		{
			add
			{
				Events.AddHandler(parentChangedEvent, value);
			}
			remove
			{
				Events.RemoveHandler(parentChangedEvent, value);
			}
		}

		private EventHandler ControlValueChangedHandler
		{
			get
			{
				return events == null ? null : (EventHandler) events[controlValueChangedEvent];
			}
			set
			{
				if (events == null && value == null)
					return;

				Events[controlValueChangedEvent] = value;
			}
		}

		private EventHandler AsyncValueChangedHandler
		{
			get
			{
				return events == null ? null : (EventHandler) events[asyncValueChangedEvent];
			}
			set
			{
				if (events == null && value == null)
					return;

				Events[asyncValueChangedEvent] = value;
			}
		}

		private EventHandler ValidChangedHandler
		{
			get
			{
				return events == null ? null : (EventHandler) events[validChangedEvent];
			}
			set
			{
				if (events == null && value == null)
					return;

				Events[validChangedEvent] = value;
			}
		}

		private EventHandler ControlValidChangedHandler
		{
			get
			{
				return events == null ? null : (EventHandler) events[controlValidChangedEvent];
			}
			set
			{
				if (events == null && value == null)
					return;

				Events[controlValidChangedEvent] = value;
			}
		}

		private EventHandler AsyncValidChangedHandler
		{
			get
			{
				return events == null ? null : (EventHandler) events[asyncValidChangedEvent];
			}
			set
			{
				if (events == null && value == null)
					return;

				Events[asyncValidChangedEvent] = value;
			}
		}

		private EventHandler ParentChangedHandler
		{
			get
			{
				return events == null ? null : (EventHandler) events[parentChangedEvent];
			}
			set
			{
				if (events == null && value == null)
					return;

				Events[parentChangedEvent] = value;
			}
		}

		public event EventHandler InitStarted
		{
			add
			{
				Events.AddHandler(initStartedEvent, value);
			}
			remove
			{
				Events.RemoveHandler(initStartedEvent, value);
			}
		}

		/// <summary>
		/// Read-only; InitStarted subscribers are removed only through the event's remove accessor.
		/// </summary>
		private EventHandler InitStartedHandler
		{
			get
			{
				return events == null ? null : (EventHandler) events[initStartedEvent];
			}
		}

		public event EventHandler InitFinished
		{
			add
			{
				Events.AddHandler(initFinishedEvent, value);
			}
			remove
			{
				Events.RemoveHandler(initFinishedEvent, value);
			}
		}

		private EventHandler InitFinishedHandler
		{
			get
			{
				return events == null ? null : (EventHandler) events[initFinishedEvent];
			}
		}
		#endregion INotifyPropertyChanged-Members

		#region IDisposable-Members

		/// <summary>
		/// Standard dispose pattern; the base Dispose(bool) releases nothing, so subclasses holding
		/// resources must override it.
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		protected virtual void Dispose(bool disposing)
		{}

		#endregion
	}

	/// <summary>
	/// Carries the changed variable with its new and old Variant values; only the new value can
	/// change after construction.
	/// </summary>
	public class VariableChangedEventArgs : EventArgs
	{

		#region fields

		Variable variable;
		Variant newValue;
		Variant oldValue;

		#endregion

		public VariableChangedEventArgs(Variable variable, Variant newValue, Variant oldValue)
		{
			this.newValue = newValue;
			this.oldValue = oldValue;
			this.variable = variable;
		}

		public Variable Variable
		{
			get
			{
				return variable;
			}
		}

		public Variant NewValue
		{
			get
			{
				return newValue;
			}
		}

		public Variant OldValue
		{
			get
			{
				return oldValue;
			}
		}

		/// <summary>
		/// Internal, so only code in this assembly can replace the reported new value.
		/// </summary>
		internal void SetNewValue(Variant value)
		{
			newValue = value;
		}

	}

	public class ComplexChangedEventArgs : VariableChangedEventArgs
	{
		/// <summary>
		/// Collection changes carry no single value, so both values passed to base are null; the
		/// action and affected items describe the change instead.
		/// </summary>
		public ComplexChangedEventArgs(Variable var, VarColEventArgs.Actions action, Variable[] items) : base(var, null, null)
		{
			this.action = action;
			this.items = items;
		}

		public VarColEventArgs.Actions Action
		{
			get { return action; }
		}

		public Variable[] Items
		{
			get
			{
				return items;
			}
		}

		private VarColEventArgs.Actions action;
		private Variable[] items;
	}

	public class VariableChangingEventArgs : VariableChangedEventArgs
	{
		/// <summary>
		/// Copies the variable and both values out of the given changed args.
		/// </summary>
		public VariableChangingEventArgs(VariableChangedEventArgs e) : base(e.Variable, e.NewValue, e.OldValue) {}

		public bool Cancel
		{
			get { return cancel; }

			// One-way latch: once any handler sets true, a later false is ignored, so no later
			// subscriber can undo another's cancel.
			set
			{
				if (value)
					cancel = value;
			}
		}

		#region Fields

		private bool cancel = false;

		#endregion
	}
}
