/*
 * Declares typed wrappers that address variables in the editor's variable collections by path.
 * They cover a plug-in configuration array, status and data records, a firmware header list, and
 * nested records built from integer, unsigned, boolean, string and enum fields. Each wrapper is
 * built from a parent and a name, and complex types create all their child wrappers in their
 * constructors, so one constructor call yields a whole tree. Reads and writes look a variable up
 * by the wrapper's Fullname, and every IEditorServiceProvider overload just forwards to that
 * provider's GlobalVariables. Array types hand out element wrappers by index, by appending to the
 * underlying ArrayVar, or by enumerating it, and every type can copy its value from another
 * wrapper of the same type, possibly across two collections.
 */
namespace Zallevia.TORNETOR.PlugInImplementation.CMXR
{
	public partial class Constants
	{
		public partial class Types
		{
			/// <summary>
			/// A class which defines the path of a specified variable.
			/// </summary>
			public partial class PluginType : ComplexType
			{
				public partial class InnerTypeConfiguration : ComplexType
				{
					/// <summary>
					/// Array wrapper whose elements are InnerTypeEnabled booleans; it adds no
					/// constructor work of its own, so it creates no element wrappers until they
					/// are asked for through the indexer, AddNew or enumeration.
					/// </summary>
					public class InnerTypeAdditionalStatesConfiguration : ArrayType
					{
						/// <summary>
						/// Builds a fresh wrapper on every call and touches no variable collection,
						/// so no range check happens here; an index past the end only fails later,
						/// when the resulting path is looked up.
						/// </summary>
						public InnerTypeEnabled this[int i]
						{
							get
							{
								// The element is named by its bracketed index, so index 2 gives
								// the name "[2]" under this array, and the marker set next flags
								// it as an array element for the base types.
								InnerTypeEnabled element = new InnerTypeEnabled(this, "[" + i + "]");
								((Constants.IArrayElementMarker)element).IsArrayElement = true;
								return element;
							}
						}

						/// <summary>
						/// Same as the collection overload, applied to the provider's
						/// GlobalVariables.
						/// </summary>
						public InnerTypeEnabled AddNew(EditorSDK.IEditorServiceProvider serviceProvider)
						{
							return AddNew(serviceProvider.GlobalVariables);
						}

						public InnerTypeEnabled AddNew(EditorSDK.Data.VariableCollection variableCollection)
						{
							// Looks up this array's own variable by Fullname and appends a new
							// entry to it; the explicit cast throws InvalidCastException if the
							// variable found there is not an ArrayVar.
							EditorSDK.Data.Variable newVariable = ((EditorSDK.Data.ArrayVar)variableCollection[Fullname]).AddNew();
							// The wrapper takes the name the new variable reports rather than a
							// computed "[i]" name, and unlike the indexer it does not set the
							// array-element marker.
							return new InnerTypeEnabled(this, newVariable.Name);
						}

						/// <summary>
						/// Returns an IEnumerable despite the method name, so callers use it
						/// directly in foreach rather than calling MoveNext on it.
						/// </summary>
						public System.Collections.IEnumerable GetEnumerator(EditorSDK.IEditorServiceProvider serviceProvider)
						{
							return GetEnumerator(serviceProvider.GlobalVariables);
						}

						public System.Collections.IEnumerable GetEnumerator(EditorSDK.Data.VariableCollection variableCollection)
						{
							// Enumeration walks the variables in the given collection, so the
							// elements seen are those present in that collection when iterated,
							// not any wrappers made earlier through the indexer.
							return new LocalEnumerable(variableCollection, this);
						}

						/// <summary>
						/// Copies within GlobalVariables: both the target and the source paths are
						/// resolved in the provider's global collection.
						/// </summary>
						public void GetValueFrom(EditorSDK.IEditorServiceProvider serviceProvider, InnerTypeAdditionalStatesConfiguration source)
						{
							GetValueFrom(serviceProvider.GlobalVariables, source);
						}

						public void GetValueFrom(EditorSDK.Data.VariableCollection variableCollection, InnerTypeAdditionalStatesConfiguration source)
						{
							// Passes the same collection as both target and source, so the copy
							// stays inside one collection.
							GetValueFrom(variableCollection, source, variableCollection);
						}

						public void GetValueFrom(EditorSDK.Data.VariableCollection targetVariableCollection, InnerTypeAdditionalStatesConfiguration source, EditorSDK.Data.VariableCollection sourceVariableCollection)
						{
							// Resolves this wrapper's path in the target collection and the source
							// wrapper's path in the source collection, then lets the target
							// variable take its value from the source variable; the source wrapper
							// only supplies a path.
							targetVariableCollection[Fullname].GetValueFrom(sourceVariableCollection[source.Fullname]);
						}

						/// <summary>
						/// No child wrappers are created here; elements exist only as wrappers
						/// produced on demand.
						/// </summary>
						public InnerTypeAdditionalStatesConfiguration(BaseType parent, string name)
							: base(parent, name)
						{
						}

						/// <summary>
						/// Boolean element of the additional-states array; it inherits the bool
						/// accessors from SimpleTypeBool and adds only same-type copying.
						/// </summary>
						public class InnerTypeEnabled : SimpleTypeBool
						{
							public void GetValueFrom(EditorSDK.IEditorServiceProvider serviceProvider, InnerTypeEnabled source)
							{
								GetValueFrom(serviceProvider.GlobalVariables, source);
							}

							public void GetValueFrom(EditorSDK.Data.VariableCollection variableCollection, InnerTypeEnabled source)
							{
								GetValueFrom(variableCollection, source, variableCollection);
							}

							public void GetValueFrom(EditorSDK.Data.VariableCollection targetVariableCollection, InnerTypeEnabled source, EditorSDK.Data.VariableCollection sourceVariableCollection)
							{
								// Same path-based copy as the array's own GetValueFrom, but for
								// one element.
								targetVariableCollection[Fullname].GetValueFrom(sourceVariableCollection[source.Fullname]);
							}

							public InnerTypeEnabled(BaseType parent, string name)
								: base(parent, name)
							{
							}
						}

						/// <summary>
						/// Enumerable that turns each variable yielded by the base enumeration into
						/// a typed element wrapper.
						/// </summary>
						public class LocalEnumerable : ArrayType.Enumerable
						{
							public LocalEnumerable(EditorSDK.Data.VariableCollection variableCollection, ArrayType array)
								: base(variableCollection, array)
							{
							}

							public override object Current
							{
								get
								{
									// The base enumerator's Current is cast to Variable; if the
									// enumeration yields anything else the cast throws
									// InvalidCastException.
									EditorSDK.Data.Variable variable = (EditorSDK.Data.Variable)enumerator.Current;
									// Wraps the element under the enumerated array using the
									// variable's own name, so the wrapper addresses that same
									// entry.
									return new InnerTypeEnabled(array, variable.Name);
								}
							}
						}
					}
				}

				/// <summary>
				/// Record of boolean status flags for the plug-in; each flag is its own variable
				/// beneath this record's path.
				/// </summary>
				public class InnerTypeStatus : ComplexType
				{
					public SimpleTypeBool StoreNecessary;
					public SimpleTypeBool LastUploadDownloadSyncStoreOperationSucceeded;
					public SimpleTypeBool Uploading;
					public SimpleTypeBool Downloading;
					public SimpleTypeBool Syncing;
					public SimpleTypeBool Storing;
					public SimpleTypeBool TORNETORPasswordEnteredCorrect;
					public SimpleTypeBool WriteAccess;

					public void GetValueFrom(EditorSDK.IEditorServiceProvider serviceProvider, InnerTypeStatus source)
					{
						GetValueFrom(serviceProvider.GlobalVariables, source);
					}

					public void GetValueFrom(EditorSDK.Data.VariableCollection variableCollection, InnerTypeStatus source)
					{
						GetValueFrom(variableCollection, source, variableCollection);
					}

					public void GetValueFrom(EditorSDK.Data.VariableCollection targetVariableCollection, InnerTypeStatus source, EditorSDK.Data.VariableCollection sourceVariableCollection)
					{
						// Copies the whole record through its own variable, one call rather than
						// one per flag.
						targetVariableCollection[Fullname].GetValueFrom(sourceVariableCollection[source.Fullname]);
					}

					public InnerTypeStatus(BaseType parent, string name)
						: base(parent, name)
					{
						// Every field is assigned here, so none of the eight flag wrappers is null
						// once the constructor returns; each child name matches its field name.
						StoreNecessary = new SimpleTypeBool(this, "StoreNecessary");
						LastUploadDownloadSyncStoreOperationSucceeded = new SimpleTypeBool(this, "LastUploadDownloadSyncStoreOperationSucceeded");
						Uploading = new SimpleTypeBool(this, "Uploading");
						Downloading = new SimpleTypeBool(this, "Downloading");
						Syncing = new SimpleTypeBool(this, "Syncing");
						Storing = new SimpleTypeBool(this, "Storing");
						TORNETORPasswordEnteredCorrect = new SimpleTypeBool(this, "TORNETORPasswordEnteredCorrect");
						WriteAccess = new SimpleTypeBool(this, "WriteAccess");
					}
				}

				/// <summary>
				/// Record holding a double and two string values beneath this record's path.
				/// </summary>
				public class InnerTypeData : ComplexType
				{
					public SimpleTypeDouble ProgressBarValue;
					public SimpleTypeString TORNETORPassword;
					public SimpleTypeString MasterPassword;

					public void GetValueFrom(EditorSDK.IEditorServiceProvider serviceProvider, InnerTypeData source)
					{
						GetValueFrom(serviceProvider.GlobalVariables, source);
					}

					public void GetValueFrom(EditorSDK.Data.VariableCollection variableCollection, InnerTypeData source)
					{
						GetValueFrom(variableCollection, source, variableCollection);
					}

					public void GetValueFrom(EditorSDK.Data.VariableCollection targetVariableCollection, InnerTypeData source, EditorSDK.Data.VariableCollection sourceVariableCollection)
					{
						targetVariableCollection[Fullname].GetValueFrom(sourceVariableCollection[source.Fullname]);
					}

					public InnerTypeData(BaseType parent, string name)
						: base(parent, name)
					{
						// All three children are created eagerly with this record as their parent.
						ProgressBarValue = new SimpleTypeDouble(this, "ProgressBarValue");
						TORNETORPassword = new SimpleTypeString(this, "TORNETORPassword");
						MasterPassword = new SimpleTypeString(this, "MasterPassword");
					}
				}
			}

			/// <summary>
			/// One firmware header entry, made of three string fields; it serves as the element
			/// type of TypeFirmwareHeaderList.
			/// </summary>
			public class TypeFirmwareHeaderItem : ComplexType
			{
				public SimpleTypeString FileName;
				public SimpleTypeString Version;
				public SimpleTypeString CreationDate;

				public void GetValueFrom(EditorSDK.IEditorServiceProvider serviceProvider, TypeFirmwareHeaderItem source)
				{
					GetValueFrom(serviceProvider.GlobalVariables, source);
				}

				public void GetValueFrom(EditorSDK.Data.VariableCollection variableCollection, TypeFirmwareHeaderItem source)
				{
					GetValueFrom(variableCollection, source, variableCollection);
				}

				public void GetValueFrom(EditorSDK.Data.VariableCollection targetVariableCollection, TypeFirmwareHeaderItem source, EditorSDK.Data.VariableCollection sourceVariableCollection)
				{
					targetVariableCollection[Fullname].GetValueFrom(sourceVariableCollection[source.Fullname]);
				}

				public TypeFirmwareHeaderItem(BaseType parent, string name)
					: base(parent, name)
				{
					// Child names equal the field names, so each field's path is its name placed
					// beneath this item.
					FileName = new SimpleTypeString(this, "FileName");
					Version = new SimpleTypeString(this, "Version");
					CreationDate = new SimpleTypeString(this, "CreationDate");
				}
			}

			/// <summary>
			/// Array of firmware header items; like the other array wrappers it creates elements
			/// only when asked.
			/// </summary>
			public class TypeFirmwareHeaderList : ArrayType
			{
				public TypeFirmwareHeaderItem this[int i]
				{
					get
					{
						// Index 0 gives an item named "[0]", whose three string children are
						// created at once by the item's constructor.
						TypeFirmwareHeaderItem element = new TypeFirmwareHeaderItem(this, "[" + i + "]");
						((Constants.IArrayElementMarker)element).IsArrayElement = true;
						return element;
					}
				}

				public TypeFirmwareHeaderItem AddNew(EditorSDK.IEditorServiceProvider serviceProvider)
				{
					return AddNew(serviceProvider.GlobalVariables);
				}

				public TypeFirmwareHeaderItem AddNew(EditorSDK.Data.VariableCollection variableCollection)
				{
					// Appends to the ArrayVar stored under this list's Fullname; the cast throws
					// if that variable is of another kind.
					EditorSDK.Data.Variable newVariable = ((EditorSDK.Data.ArrayVar)variableCollection[Fullname]).AddNew();
					// The returned item already carries its FileName, Version and CreationDate
					// child wrappers, because TypeFirmwareHeaderItem builds them in its
					// constructor.
					return new TypeFirmwareHeaderItem(this, newVariable.Name);
				}

				public System.Collections.IEnumerable GetEnumerator(EditorSDK.IEditorServiceProvider serviceProvider)
				{
					return GetEnumerator(serviceProvider.GlobalVariables);
				}

				public System.Collections.IEnumerable GetEnumerator(EditorSDK.Data.VariableCollection variableCollection)
				{
					return new LocalEnumerable(variableCollection, this);
				}

				public void GetValueFrom(EditorSDK.IEditorServiceProvider serviceProvider, TypeFirmwareHeaderList source)
				{
					GetValueFrom(serviceProvider.GlobalVariables, source);
				}

				public void GetValueFrom(EditorSDK.Data.VariableCollection variableCollection, TypeFirmwareHeaderList source)
				{
					GetValueFrom(variableCollection, source, variableCollection);
				}

				public void GetValueFrom(EditorSDK.Data.VariableCollection targetVariableCollection, TypeFirmwareHeaderList source, EditorSDK.Data.VariableCollection sourceVariableCollection)
				{
					// Copies the whole list variable in one call rather than item by item.
					targetVariableCollection[Fullname].GetValueFrom(sourceVariableCollection[source.Fullname]);
				}

				public TypeFirmwareHeaderList(BaseType parent, string name)
					: base(parent, name)
				{
				}

				/// <summary>
				/// Enumerates the list's variables as TypeFirmwareHeaderItem wrappers.
				/// </summary>
				public class LocalEnumerable : ArrayType.Enumerable
				{
					public LocalEnumerable(EditorSDK.Data.VariableCollection variableCollection, ArrayType array)
						: base(variableCollection, array)
					{
					}

					public override object Current
					{
						get
						{
							// Relies on the inherited enumerator field yielding Variable
							// instances.
							EditorSDK.Data.Variable variable = (EditorSDK.Data.Variable)enumerator.Current;
							// Each enumerated item is parented to the inherited array field, which
							// here is this list.
							return new TypeFirmwareHeaderItem(array, variable.Name);
						}
					}
				}
			}

			/// <summary>
			/// Record of three integer fields; it is also the element type of
			/// FHPPPlusMessage.InnerTypeFHPPObjects.
			/// </summary>
			public class FHPPObject : ComplexType
			{
				public SimpleTypeInt DeviceValue;
				public SimpleTypeInt PNU;
				public SimpleTypeInt Index;

				public void GetValueFrom(EditorSDK.IEditorServiceProvider serviceProvider, FHPPObject source)
				{
					GetValueFrom(serviceProvider.GlobalVariables, source);
				}

				public void GetValueFrom(EditorSDK.Data.VariableCollection variableCollection, FHPPObject source)
				{
					GetValueFrom(variableCollection, source, variableCollection);
				}

				public void GetValueFrom(EditorSDK.Data.VariableCollection targetVariableCollection, FHPPObject source, EditorSDK.Data.VariableCollection sourceVariableCollection)
				{
					targetVariableCollection[Fullname].GetValueFrom(sourceVariableCollection[source.Fullname]);
				}

				public FHPPObject(BaseType parent, string name)
					: base(parent, name)
				{
					// All three integer children are created with this record as parent and named
					// after their fields.
					DeviceValue = new SimpleTypeInt(this, "DeviceValue");
					PNU = new SimpleTypeInt(this, "PNU");
					Index = new SimpleTypeInt(this, "Index");
				}
			}

			/// <summary>
			/// Record that combines an integer, an array of FHPPObject entries and a boolean.
			/// </summary>
			public class FHPPPlusMessage : ComplexType
			{
				public SimpleTypeInt Size;
				public InnerTypeFHPPObjects FHPPObjects;
				public SimpleTypeBool ParameterChannelUsed;

				public void GetValueFrom(EditorSDK.IEditorServiceProvider serviceProvider, FHPPPlusMessage source)
				{
					GetValueFrom(serviceProvider.GlobalVariables, source);
				}

				public void GetValueFrom(EditorSDK.Data.VariableCollection variableCollection, FHPPPlusMessage source)
				{
					GetValueFrom(variableCollection, source, variableCollection);
				}

				public void GetValueFrom(EditorSDK.Data.VariableCollection targetVariableCollection, FHPPPlusMessage source, EditorSDK.Data.VariableCollection sourceVariableCollection)
				{
					// One call copies the whole record, including the nested array, through the
					// record's own variable.
					targetVariableCollection[Fullname].GetValueFrom(sourceVariableCollection[source.Fullname]);
				}

				public FHPPPlusMessage(BaseType parent, string name)
					: base(parent, name)
				{
					Size = new SimpleTypeInt(this, "Size");
					// The nested array wrapper is created here, but its elements are only produced
					// later through its indexer, AddNew or enumeration.
					FHPPObjects = new InnerTypeFHPPObjects(this, "FHPPObjects");
					ParameterChannelUsed = new SimpleTypeBool(this, "ParameterChannelUsed");
				}

				/// <summary>
				/// Array of FHPPObject entries nested inside this record, so its paths sit beneath
				/// the record's path.
				/// </summary>
				public class InnerTypeFHPPObjects : ArrayType
				{
					public FHPPObject this[int i]
					{
						get
						{
							// Index 3 gives an FHPPObject named "[3]" beneath this array, with its
							// three integer children built straight away.
							FHPPObject element = new FHPPObject(this, "[" + i + "]");
							((Constants.IArrayElementMarker)element).IsArrayElement = true;
							return element;
						}
					}

					public FHPPObject AddNew(EditorSDK.IEditorServiceProvider serviceProvider)
					{
						return AddNew(serviceProvider.GlobalVariables);
					}

					public FHPPObject AddNew(EditorSDK.Data.VariableCollection variableCollection)
					{
						// Adds an entry to the ArrayVar found at this nested array's Fullname and
						// wraps it under the name the collection gives it.
						EditorSDK.Data.Variable newVariable = ((EditorSDK.Data.ArrayVar)variableCollection[Fullname]).AddNew();
						return new FHPPObject(this, newVariable.Name);
					}

					public System.Collections.IEnumerable GetEnumerator(EditorSDK.IEditorServiceProvider serviceProvider)
					{
						return GetEnumerator(serviceProvider.GlobalVariables);
					}

					public System.Collections.IEnumerable GetEnumerator(EditorSDK.Data.VariableCollection variableCollection)
					{
						return new LocalEnumerable(variableCollection, this);
					}

					public void GetValueFrom(EditorSDK.IEditorServiceProvider serviceProvider, InnerTypeFHPPObjects source)
					{
						GetValueFrom(serviceProvider.GlobalVariables, source);
					}

					public void GetValueFrom(EditorSDK.Data.VariableCollection variableCollection, InnerTypeFHPPObjects source)
					{
						GetValueFrom(variableCollection, source, variableCollection);
					}

					public void GetValueFrom(EditorSDK.Data.VariableCollection targetVariableCollection, InnerTypeFHPPObjects source, EditorSDK.Data.VariableCollection sourceVariableCollection)
					{
						// Copies the nested array on its own, without touching the record's other
						// fields.
						targetVariableCollection[Fullname].GetValueFrom(sourceVariableCollection[source.Fullname]);
					}

					public InnerTypeFHPPObjects(BaseType parent, string name)
						: base(parent, name)
					{
					}

					public class LocalEnumerable : ArrayType.Enumerable
					{
						public LocalEnumerable(EditorSDK.Data.VariableCollection variableCollection, ArrayType array)
							: base(variableCollection, array)
						{
						}

						public override object Current
						{
							get
							{
								// The cast expects every enumerated item to be a Variable; the
								// wrapper is then named after that variable.
								EditorSDK.Data.Variable variable = (EditorSDK.Data.Variable)enumerator.Current;
								return new FHPPObject(array, variable.Name);
							}
						}
					}
				}
			}

			/// <summary>
			/// Record holding two unsigned values and eight separate boolean children named Bit0 to
			/// Bit7; nothing here ties the booleans to the unsigned values.
			/// </summary>
			public class FHPPBitField : ComplexType
			{
				public SimpleTypeUint Mask;
				public SimpleTypeUint DeviceValue;
				public SimpleTypeBool Bit0;
				public SimpleTypeBool Bit1;
				public SimpleTypeBool Bit2;
				public SimpleTypeBool Bit3;
				public SimpleTypeBool Bit4;
				public SimpleTypeBool Bit5;
				public SimpleTypeBool Bit6;
				public SimpleTypeBool Bit7;

				public void GetValueFrom(EditorSDK.IEditorServiceProvider serviceProvider, FHPPBitField source)
				{
					GetValueFrom(serviceProvider.GlobalVariables, source);
				}

				public void GetValueFrom(EditorSDK.Data.VariableCollection variableCollection, FHPPBitField source)
				{
					GetValueFrom(variableCollection, source, variableCollection);
				}

				public void GetValueFrom(EditorSDK.Data.VariableCollection targetVariableCollection, FHPPBitField source, EditorSDK.Data.VariableCollection sourceVariableCollection)
				{
					// Copies the record as one variable; the two unsigned values and the eight
					// booleans are not copied one by one here.
					targetVariableCollection[Fullname].GetValueFrom(sourceVariableCollection[source.Fullname]);
				}

				/// <summary>
				/// Creates all ten children up front; each Bit field wraps a separate boolean
				/// variable, not a bit extracted from another value here.
				/// </summary>
				public FHPPBitField(BaseType parent, string name)
					: base(parent, name)
				{
					Mask = new SimpleTypeUint(this, "Mask");
					DeviceValue = new SimpleTypeUint(this, "DeviceValue");
					Bit0 = new SimpleTypeBool(this, "Bit0");
					Bit1 = new SimpleTypeBool(this, "Bit1");
					Bit2 = new SimpleTypeBool(this, "Bit2");
					Bit3 = new SimpleTypeBool(this, "Bit3");
					Bit4 = new SimpleTypeBool(this, "Bit4");
					Bit5 = new SimpleTypeBool(this, "Bit5");
					Bit6 = new SimpleTypeBool(this, "Bit6");
					Bit7 = new SimpleTypeBool(this, "Bit7");
				}
			}

			/// <summary>
			/// A class which defines the path of a specified variable.
			/// </summary>
			public class CIFNData : SimpleType
			{
				/// <summary>
				/// Writes go to GlobalVariables; the value is stored as an integer, like the
				/// collection overload.
				/// </summary>
				public void SetValue(EditorSDK.IEditorServiceProvider serviceProvider, Constants.Enums.CIFNData value)
				{					
					SetValue(serviceProvider.GlobalVariables, value);
				}

				public void SetValue(EditorSDK.Data.VariableCollection variableCollection, Constants.Enums.CIFNData value)
				{
					// The enum is stored through its integer value wrapped in a Variant, so the
					// variable holds a number, not the enum's name.
					variableCollection[Fullname].Value = (EditorSDK.Data.Variant)(int)value;
				}

				public void SetValue(PlugInBase.Drives.Defaults.SuspendedVariableTable suspendTable, Constants.Enums.CIFNData value)
				{
					// Writes through the variable returned by SuspendVariable for this path
					// instead of the live collection, with the same int-to-Variant conversion.
					suspendTable.SuspendVariable(Fullname).Value = (EditorSDK.Data.Variant)(int)value;
				}

				/// <summary>
				/// clone of enum value =&gt; Constants.Enums.CIFNData.
				/// </summary>
				public Constants.Enums.CIFNData GetValue(EditorSDK.IEditorServiceProvider serviceProvider)
				{
					return GetValue(serviceProvider.GlobalVariables);
				}

				/// <summary>
				/// clone of enum value =&gt; Constants.Enums.CIFNData.
				/// </summary>
				public Constants.Enums.CIFNData GetValue(EditorSDK.Data.VariableCollection variableCollection)
				{
					// Reads the stored integer and casts it to the enum; the cast does not check
					// the value, so a stored number with no matching member still comes back as an
					// enum value with that number.
					return (Constants.Enums.CIFNData)variableCollection[Fullname].Value.IntValue;
				}

				public void GetValueFrom(EditorSDK.IEditorServiceProvider serviceProvider, CIFNData source)
				{
					GetValueFrom(serviceProvider.GlobalVariables, source);
				}

				public void GetValueFrom(EditorSDK.Data.VariableCollection variableCollection, CIFNData source)
				{
					GetValueFrom(variableCollection, source, variableCollection);
				}

				public void GetValueFrom(EditorSDK.Data.VariableCollection targetVariableCollection, CIFNData source, EditorSDK.Data.VariableCollection sourceVariableCollection)
				{
					// Copies between two CIFNData wrappers by path, so the stored integer moves
					// without going through the enum.
					targetVariableCollection[Fullname].GetValueFrom(sourceVariableCollection[source.Fullname]);
				}

				public CIFNData(BaseType parent, string name)
					: base(parent, name)
				{
				}
			}

			/// <summary>
			/// Same pattern as CIFNData, but bound to Constants.Enums.SIFNData.
			/// </summary>
			public class SIFNData : SimpleType
			{
				public void SetValue(EditorSDK.IEditorServiceProvider serviceProvider, Constants.Enums.SIFNData value)
				{
					SetValue(serviceProvider.GlobalVariables, value);
				}

				public void SetValue(EditorSDK.Data.VariableCollection variableCollection, Constants.Enums.SIFNData value)
				{
					// Stores the enum's integer value; GetValue reverses this with an unchecked
					// cast.
					variableCollection[Fullname].Value = (EditorSDK.Data.Variant)(int)value;
				}

				public void SetValue(PlugInBase.Drives.Defaults.SuspendedVariableTable suspendTable, Constants.Enums.SIFNData value)
				{
					// Suspend-table variant of the setter, writing through SuspendVariable for
					// this path.
					suspendTable.SuspendVariable(Fullname).Value = (EditorSDK.Data.Variant)(int)value;
				}

				/// <summary>
				/// clone of enum value =&gt; Constants.Enums.SIFNData.
				/// </summary>
				public Constants.Enums.SIFNData GetValue(EditorSDK.IEditorServiceProvider serviceProvider)
				{
					return GetValue(serviceProvider.GlobalVariables);
				}

				/// <summary>
				/// clone of enum value =&gt; Constants.Enums.SIFNData.
				/// </summary>
				public Constants.Enums.SIFNData GetValue(EditorSDK.Data.VariableCollection variableCollection)
				{
					// Returns any stored integer cast to SIFNData, whether or not that enum
					// defines a member for it.
					return (Constants.Enums.SIFNData)variableCollection[Fullname].Value.IntValue;
				}

				public void GetValueFrom(EditorSDK.IEditorServiceProvider serviceProvider, SIFNData source)
				{
					GetValueFrom(serviceProvider.GlobalVariables, source);
				}

				public void GetValueFrom(EditorSDK.Data.VariableCollection variableCollection, SIFNData source)
				{
					GetValueFrom(variableCollection, source, variableCollection);
				}

				public void GetValueFrom(EditorSDK.Data.VariableCollection targetVariableCollection, SIFNData source, EditorSDK.Data.VariableCollection sourceVariableCollection)
				{
					targetVariableCollection[Fullname].GetValueFrom(sourceVariableCollection[source.Fullname]);
				}

				public SIFNData(BaseType parent, string name)
					: base(parent, name)
				{
				}
			}

			/// <summary>
			/// Pairs an unsigned value with a CIFNData enum child under one parent path.
			/// </summary>
			public class FHPPByteCIFN : ComplexType
			{
				public SimpleTypeUint DeviceValue;
				public CIFNData CIFNValue;

				public void GetValueFrom(EditorSDK.IEditorServiceProvider serviceProvider, FHPPByteCIFN source)
				{
					GetValueFrom(serviceProvider.GlobalVariables, source);
				}

				public void GetValueFrom(EditorSDK.Data.VariableCollection variableCollection, FHPPByteCIFN source)
				{
					GetValueFrom(variableCollection, source, variableCollection);
				}

				public void GetValueFrom(EditorSDK.Data.VariableCollection targetVariableCollection, FHPPByteCIFN source, EditorSDK.Data.VariableCollection sourceVariableCollection)
				{
					targetVariableCollection[Fullname].GetValueFrom(sourceVariableCollection[source.Fullname]);
				}

				public FHPPByteCIFN(BaseType parent, string name)
					: base(parent, name)
				{
					DeviceValue = new SimpleTypeUint(this, "DeviceValue");
					// The enum child is a CIFNData wrapper, so it is read and written through the
					// enum-typed SetValue and GetValue above.
					CIFNValue = new CIFNData(this, "CIFNValue");
				}
			}

			/// <summary>
			/// Counterpart of FHPPByteCIFN that holds a SIFNData enum child instead.
			/// </summary>
			public class FHPPByteSIFN : ComplexType
			{
				public SimpleTypeUint DeviceValue;
				public SIFNData SIFNValue;

				public void GetValueFrom(EditorSDK.IEditorServiceProvider serviceProvider, FHPPByteSIFN source)
				{
					GetValueFrom(serviceProvider.GlobalVariables, source);
				}

				public void GetValueFrom(EditorSDK.Data.VariableCollection variableCollection, FHPPByteSIFN source)
				{
					GetValueFrom(variableCollection, source, variableCollection);
				}

				public void GetValueFrom(EditorSDK.Data.VariableCollection targetVariableCollection, FHPPByteSIFN source, EditorSDK.Data.VariableCollection sourceVariableCollection)
				{
					targetVariableCollection[Fullname].GetValueFrom(sourceVariableCollection[source.Fullname]);
				}

				public FHPPByteSIFN(BaseType parent, string name)
					: base(parent, name)
				{
					DeviceValue = new SimpleTypeUint(this, "DeviceValue");
					// Its enum child uses the SIFNData accessors.
					SIFNValue = new SIFNData(this, "SIFNValue");
				}
			}

			/// <summary>
			/// Composite record made of an unsigned value, three bit-field records, the CIFN and
			/// SIFN pairs, and two more unsigned values.
			/// </summary>
			public class FHPPByte : ComplexType
			{
				public SimpleTypeUint DeviceValue;
				public FHPPBitField CON;
				public FHPPBitField POS;
				public FHPPBitField DIR;
				public FHPPByteCIFN CIFN;
				public FHPPByteSIFN SIFN;
				public SimpleTypeUint Data;
				public SimpleTypeUint RSB;

				public void GetValueFrom(EditorSDK.IEditorServiceProvider serviceProvider, FHPPByte source)
				{
					GetValueFrom(serviceProvider.GlobalVariables, source);
				}

				public void GetValueFrom(EditorSDK.Data.VariableCollection variableCollection, FHPPByte source)
				{
					GetValueFrom(variableCollection, source, variableCollection);
				}

				public void GetValueFrom(EditorSDK.Data.VariableCollection targetVariableCollection, FHPPByte source, EditorSDK.Data.VariableCollection sourceVariableCollection)
				{
					targetVariableCollection[Fullname].GetValueFrom(sourceVariableCollection[source.Fullname]);
				}

				/// <summary>
				/// Constructing one FHPPByte also builds the whole subtree: each of CON, POS and
				/// DIR creates ten children, and CIFN and SIFN create two each.
				/// </summary>
				public FHPPByte(BaseType parent, string name)
					: base(parent, name)
				{
					DeviceValue = new SimpleTypeUint(this, "DeviceValue");
					CON = new FHPPBitField(this, "CON");
					POS = new FHPPBitField(this, "POS");
					DIR = new FHPPBitField(this, "DIR");
					CIFN = new FHPPByteCIFN(this, "CIFN");
					SIFN = new FHPPByteSIFN(this, "SIFN");
					Data = new SimpleTypeUint(this, "Data");
					RSB = new SimpleTypeUint(this, "RSB");
				}
			}

			/// <summary>
			/// Record of two unsigned values and one integer value.
			/// </summary>
			public class FHPPWord : ComplexType
			{
				public SimpleTypeUint DeviceValue;
				public SimpleTypeUint Data;
				public SimpleTypeInt ID;

				public void GetValueFrom(EditorSDK.IEditorServiceProvider serviceProvider, FHPPWord source)
				{
					GetValueFrom(serviceProvider.GlobalVariables, source);
				}

				public void GetValueFrom(EditorSDK.Data.VariableCollection variableCollection, FHPPWord source)
				{
					GetValueFrom(variableCollection, source, variableCollection);
				}

				public void GetValueFrom(EditorSDK.Data.VariableCollection targetVariableCollection, FHPPWord source, EditorSDK.Data.VariableCollection sourceVariableCollection)
				{
					targetVariableCollection[Fullname].GetValueFrom(sourceVariableCollection[source.Fullname]);
				}

				public FHPPWord(BaseType parent, string name)
					: base(parent, name)
				{
					// All three children are assigned here and named after their fields.
					DeviceValue = new SimpleTypeUint(this, "DeviceValue");
					Data = new SimpleTypeUint(this, "Data");
					ID = new SimpleTypeInt(this, "ID");
				}
			}

			/// <summary>
			/// Record of two unsigned values, with no other children.
			/// </summary>
			public class FHPPValueData : ComplexType
			{
				public SimpleTypeUint DeviceValue;
				public SimpleTypeUint Data;

				public void GetValueFrom(EditorSDK.IEditorServiceProvider serviceProvider, FHPPValueData source)
				{
					GetValueFrom(serviceProvider.GlobalVariables, source);
				}

				public void GetValueFrom(EditorSDK.Data.VariableCollection variableCollection, FHPPValueData source)
				{
					GetValueFrom(variableCollection, source, variableCollection);
				}

				public void GetValueFrom(EditorSDK.Data.VariableCollection targetVariableCollection, FHPPValueData source, EditorSDK.Data.VariableCollection sourceVariableCollection)
				{
					targetVariableCollection[Fullname].GetValueFrom(sourceVariableCollection[source.Fullname]);
				}

				public FHPPValueData(BaseType parent, string name)
					: base(parent, name)
				{
					DeviceValue = new SimpleTypeUint(this, "DeviceValue");
					// Both children are created eagerly, so neither field is null after
					// construction.
					Data = new SimpleTypeUint(this, "Data");
				}
			}

			public partial class FHPPMode : SimpleType
			{
				public void SetValue(EditorSDK.IEditorServiceProvider serviceProvider, Constants.Enums.FHPPMode value)
				{
					SetValue(serviceProvider.GlobalVariables, value);
				}

				public void SetValue(EditorSDK.Data.VariableCollection variableCollection, Constants.Enums.FHPPMode value)
				{
					// Stores the enum's integer value in a Variant.
					variableCollection[Fullname].Value = (EditorSDK.Data.Variant)(int)value;
				}

				/// <summary>
				/// clone of enum value =&gt; Constants.Enums.FHPPMode.
				/// </summary>
				public Constants.Enums.FHPPMode GetValue(EditorSDK.IEditorServiceProvider serviceProvider)
				{
					return GetValue(serviceProvider.GlobalVariables);
				}

				/// <summary>
				/// clone of enum value =&gt; Constants.Enums.FHPPMode.
				/// </summary>
				public Constants.Enums.FHPPMode GetValue(EditorSDK.Data.VariableCollection variableCollection)
				{
					// Unchecked cast from the stored integer back to FHPPMode; values outside the
					// enum still come back as that number.
					return (Constants.Enums.FHPPMode)variableCollection[Fullname].Value.IntValue;
				}
			}
		}
	}
}
