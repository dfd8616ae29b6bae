/*
 * Builds a static tree of typed descriptor objects, rooted at the static fields of Params. Each
 * node is constructed with its parent and a name. The descriptors hold no values. Reading, copying
 * and adding elements all go through a VariableCollection, looked up by the node's Fullname. That
 * collection is either passed in or taken from an IEditorServiceProvider's GlobalVariables. Each
 * constructor shown creates its child descriptors at once, so building a root builds its subtree.
 * Array nodes create element descriptors only on demand: by index, by AddNew or by enumeration.
 */
using System;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Tooling;
using Zallevia.TORNETOR.PlugInBase;
using static Zallevia.TORNETOR.PlugInImplementation.CMXR.Constants.Types;

namespace Zallevia.TORNETOR.PlugInImplementation.CMXR
{
	[CodeCoverageExcluded]
	public partial class Constants
	{
		[CodeCoverageExcluded]
		public partial class Params
		{
			/// <summary>
			/// Root nodes are built with a null parent. The static field named System hides the
			/// System namespace inside Params, so the array types below must write
			/// global::System.Collections.IEnumerable instead of System.Collections.IEnumerable.
			/// </summary>
			public static InnerTypeSystem System = new InnerTypeSystem(null, "System");
			public class InnerTypeSystem : BaseType
			{
				public SimpleTypeString SystemOfMeasurement;
				public SimpleTypeInt SystemOfMeasurementIndex;
				public SimpleTypeString CurrentLanguage;
				public SimpleTypeInt CurrentLanguageIndex;
				public SimpleTypeString DeviceInstanceName;
				public SimpleTypeString DevicePath;

				/// <summary>
				/// Creates six leaf descriptors under this node: string and integer pairs for
				/// measurement system and language, plus two string descriptors for the device.
				/// </summary>
				public InnerTypeSystem(BaseType parent, String name) : base(parent, name)  
				{
					SystemOfMeasurement = new SimpleTypeString(this, "SystemOfMeasurement");
					SystemOfMeasurementIndex = new SimpleTypeInt(this, "SystemOfMeasurementIndex");
					CurrentLanguage = new SimpleTypeString(this, "CurrentLanguage");
					CurrentLanguageIndex = new SimpleTypeInt(this, "CurrentLanguageIndex");
					DeviceInstanceName = new SimpleTypeString(this, "DeviceInstanceName");
					DevicePath = new SimpleTypeString(this, "DevicePath");
				}
			}

			public static InnerTypeDrives Drives = new InnerTypeDrives(null, "Drives");
			public partial class InnerTypeDrives : ComplexType
			{
				/// <summary>
				/// Array of DeviceType elements. It declares no element fields of its own, so
				/// element descriptors exist only once they are created through the indexer, AddNew
				/// or the enumerable.
				/// </summary>
				public class InnerTypeMultiDevice : ArrayType
				{
					public class LocalEnumerable : ArrayType.Enumerable
					{
						public LocalEnumerable(VariableCollection variableCollection, ArrayType array)  : base(variableCollection, array)
						{
						}

						/// <summary>
						/// The base Enumerable walks the array's children. Each child Variable is
						/// wrapped in a new DeviceType whose parent is the array and whose name is
						/// the child's own Name, so every step allocates a fresh descriptor.
						/// </summary>
						public override object Current 
						{
							get
							{
								Variable variable = (Variable)enumerator.Current;
								return new DeviceType(this.array, variable.Name);
							}
						}
					}

					public DeviceType this[Int32 i]  
					{
						get                          
						{
							// Builds a new descriptor on every access without consulting any
							// collection. Any i, even negative or past the end, therefore yields a
							// descriptor, and whether the element exists shows only when it is
							// looked up. For example, i = 2 gives an element named "[2]".
							DeviceType child = new DeviceType(this, "[" + i + "]");
							((IArrayElementMarker)child).IsArrayElement = true;
							return child;
						}
					}
					/// <summary>
					/// Shorthand that adds the element to the provider's GlobalVariables.
					/// </summary>
					public DeviceType AddNew(IEditorServiceProvider serviceProvider)                                        {return AddNew(serviceProvider.GlobalVariables);}
					/// <summary>
					/// Casts the variable found at this node's Fullname to ArrayVar, so the cast
					/// throws if that path holds another kind of variable. The returned descriptor
					/// takes the name the new element variable reports; no index is computed here.
					/// </summary>
					public DeviceType AddNew(VariableCollection variableCollection)                                         {Variable variable = ((ArrayVar)variableCollection[Fullname]).AddNew(); return new DeviceType(this, variable.Name);}
					public global::System.Collections.IEnumerable GetEnumerator(IEditorServiceProvider serviceProvider)                {return GetEnumerator(serviceProvider.GlobalVariables);}
					public global::System.Collections.IEnumerable GetEnumerator(VariableCollection variableCollection)                 {return new LocalEnumerable(variableCollection, this);}
					/// <summary>
					/// All three overloads end in one call: the target collection's variable at
					/// this node's Fullname copies from the source collection's variable at
					/// source.Fullname. With a provider or a single collection, both lookups use
					/// the same collection, so the copy runs between two paths in it.
					/// </summary>
					public void GetValueFrom(IEditorServiceProvider serviceProvider, InnerTypeMultiDevice source)               {GetValueFrom(serviceProvider.GlobalVariables, source);}
					public void GetValueFrom(VariableCollection variableCollection, InnerTypeMultiDevice source)                {GetValueFrom(variableCollection, source, variableCollection);}
					public void GetValueFrom(VariableCollection targetVariableCollection, InnerTypeMultiDevice source, VariableCollection sourceVariableCollection) 
						{targetVariableCollection[Fullname].GetValueFrom(sourceVariableCollection[source.Fullname]);}

					public InnerTypeMultiDevice(BaseType parent, String name) : base(parent, name)
					{
					}
				}
				public DeviceType Device;
				public InnerTypeMultiDevice MultiDevice;

				/// <summary>
				/// Array of PluginType elements that follows the same indexing, adding, enumerating
				/// and copying rules as InnerTypeMultiDevice.
				/// </summary>
				public class InnerTypeMultiPlugin : ArrayType
				{
					public class LocalEnumerable : ArrayType.Enumerable
					{
						public LocalEnumerable(VariableCollection variableCollection, ArrayType array)  : base(variableCollection, array)
						{
						}

						public override object Current 
						{
							get
							{
								Variable variable = (Variable)enumerator.Current;
								return new PluginType(this.array, variable.Name);
							}
						}
					}

					public PluginType this[Int32 i]  
					{
						get                          
						{
							// As with devices, any index gives a descriptor: i = 0 is named "[0]",
							// with no bounds check.
							PluginType child = new PluginType(this, "[" + i + "]");
							((IArrayElementMarker)child).IsArrayElement = true;
							return child;
						}
					}
					public PluginType AddNew(IEditorServiceProvider serviceProvider)                                        {return AddNew(serviceProvider.GlobalVariables);}
					/// <summary>
					/// Needs an ArrayVar at this node's Fullname in the given collection, or the
					/// cast fails.
					/// </summary>
					public PluginType AddNew(VariableCollection variableCollection)                                         {Variable variable = ((ArrayVar)variableCollection[Fullname]).AddNew(); return new PluginType(this, variable.Name);}
					public global::System.Collections.IEnumerable GetEnumerator(IEditorServiceProvider serviceProvider)                {return GetEnumerator(serviceProvider.GlobalVariables);}
					public global::System.Collections.IEnumerable GetEnumerator(VariableCollection variableCollection)                 {return new LocalEnumerable(variableCollection, this);}
					public void GetValueFrom(IEditorServiceProvider serviceProvider, InnerTypeMultiPlugin source)               {GetValueFrom(serviceProvider.GlobalVariables, source);}
					public void GetValueFrom(VariableCollection variableCollection, InnerTypeMultiPlugin source)                {GetValueFrom(variableCollection, source, variableCollection);}
					public void GetValueFrom(VariableCollection targetVariableCollection, InnerTypeMultiPlugin source, VariableCollection sourceVariableCollection) 
						{targetVariableCollection[Fullname].GetValueFrom(sourceVariableCollection[source.Fullname]);}

					public InnerTypeMultiPlugin(BaseType parent, String name) : base(parent, name)
					{
					}
				}
				public PluginType Plugin;
				public InnerTypeMultiPlugin MultiPlugin;

				/// <summary>
				/// Groups the minimum and maximum integer descriptors for the Profibus and CANopen
				/// address ranges. Copying a Limits node is a single GetValueFrom on the variable
				/// at its Fullname, not a field-by-field copy.
				/// </summary>
				public class InnerTypeLimits : ComplexType
				{
					public class InnerTypeProfibusAddress : ComplexType
					{
						public SimpleTypeInt Minimum;
						public SimpleTypeInt Maximum;
						public void GetValueFrom(IEditorServiceProvider serviceProvider, InnerTypeProfibusAddress source) { GetValueFrom(serviceProvider.GlobalVariables, source); }
						public void GetValueFrom(VariableCollection variableCollection, InnerTypeProfibusAddress source) { GetValueFrom(variableCollection, source, variableCollection); }
						public void GetValueFrom(VariableCollection targetVariableCollection, InnerTypeProfibusAddress source, VariableCollection sourceVariableCollection) { targetVariableCollection[Fullname].GetValueFrom(sourceVariableCollection[source.Fullname]); }

						/// <summary>
						/// Both bounds are plain integer descriptors; nothing here checks that
						/// Minimum is at most Maximum.
						/// </summary>
						public InnerTypeProfibusAddress(BaseType parent, String name) : base(parent, name)
						{
							Minimum = new SimpleTypeInt(this, "Minimum");
							Maximum = new SimpleTypeInt(this, "Maximum");
						}
					}

					public class InnerTypeCanOpenAddress : ComplexType
					{
						public SimpleTypeInt Minimum;
						public SimpleTypeInt Maximum;
						public void GetValueFrom(IEditorServiceProvider serviceProvider, InnerTypeCanOpenAddress source) { GetValueFrom(serviceProvider.GlobalVariables, source); }
						public void GetValueFrom(VariableCollection variableCollection, InnerTypeCanOpenAddress source) { GetValueFrom(variableCollection, source, variableCollection); }
						public void GetValueFrom(VariableCollection targetVariableCollection, InnerTypeCanOpenAddress source, VariableCollection sourceVariableCollection) { targetVariableCollection[Fullname].GetValueFrom(sourceVariableCollection[source.Fullname]); }

						public InnerTypeCanOpenAddress(BaseType parent, String name) : base(parent, name)
						{
							Minimum = new SimpleTypeInt(this, "Minimum");
							Maximum = new SimpleTypeInt(this, "Maximum");
						}
					}

					public InnerTypeProfibusAddress ProfibusAddress;
					public InnerTypeCanOpenAddress CanOpenAddress;
					public void GetValueFrom(IEditorServiceProvider serviceProvider, InnerTypeLimits source) { GetValueFrom(serviceProvider.GlobalVariables, source); }
					public void GetValueFrom(VariableCollection variableCollection, InnerTypeLimits source) { GetValueFrom(variableCollection, source, variableCollection); }
					public void GetValueFrom(VariableCollection targetVariableCollection, InnerTypeLimits source, VariableCollection sourceVariableCollection) { targetVariableCollection[Fullname].GetValueFrom(sourceVariableCollection[source.Fullname]); }

					public InnerTypeLimits(BaseType parent, String name) : base(parent, name)
					{
						ProfibusAddress = new InnerTypeProfibusAddress(this, "ProfibusAddress");
						CanOpenAddress = new InnerTypeCanOpenAddress(this, "CanOpenAddress");
					}
				}

				public InnerTypeLimits Limits;

				/// <summary>
				/// Firmware download state: a NoFirmware flag, current and new device and version
				/// strings, and an integer DownloadProgress.
				/// </summary>
				public class InnerTypeFirmwareDownload : ComplexType
				{
					public SimpleTypeBool NoFirmware;
					public SimpleTypeString DeviceName;
					public SimpleTypeString HardwareVersion;
					public SimpleTypeString FirmwareVersion;
					public SimpleTypeString NewDeviceName;
					public SimpleTypeString NewFirmwareVersion;
					public SimpleTypeInt DownloadProgress;
					public void GetValueFrom(IEditorServiceProvider serviceProvider, InnerTypeFirmwareDownload source) { GetValueFrom(serviceProvider.GlobalVariables, source); }
					public void GetValueFrom(VariableCollection variableCollection, InnerTypeFirmwareDownload source) { GetValueFrom(variableCollection, source, variableCollection); }
					public void GetValueFrom(VariableCollection targetVariableCollection, InnerTypeFirmwareDownload source, VariableCollection sourceVariableCollection) { targetVariableCollection[Fullname].GetValueFrom(sourceVariableCollection[source.Fullname]); }

					public InnerTypeFirmwareDownload(BaseType parent, String name) : base(parent, name)
					{
						NoFirmware = new SimpleTypeBool(this, "NoFirmware");
						DeviceName = new SimpleTypeString(this, "DeviceName");
						HardwareVersion = new SimpleTypeString(this, "HardwareVersion");
						FirmwareVersion = new SimpleTypeString(this, "FirmwareVersion");
						NewDeviceName = new SimpleTypeString(this, "NewDeviceName");
						NewFirmwareVersion = new SimpleTypeString(this, "NewFirmwareVersion");
						DownloadProgress = new SimpleTypeInt(this, "DownloadProgress");
					}
				}
				public InnerTypeFirmwareDownload FirmwareDownload;

				/// <summary>
				/// Pairs a Request and a Response descriptor of the same FHPPPlusMessage type, each
				/// created under this node.
				/// </summary>
				public class InnerTypeFHPPPlusEditor : ComplexType
				{
					public FHPPPlusMessage Request;
					public FHPPPlusMessage Response;
					public void GetValueFrom(IEditorServiceProvider serviceProvider, InnerTypeFHPPPlusEditor source) { GetValueFrom(serviceProvider.GlobalVariables, source); }
					public void GetValueFrom(VariableCollection variableCollection, InnerTypeFHPPPlusEditor source) { GetValueFrom(variableCollection, source, variableCollection); }
					public void GetValueFrom(VariableCollection targetVariableCollection, InnerTypeFHPPPlusEditor source, VariableCollection sourceVariableCollection) { targetVariableCollection[Fullname].GetValueFrom(sourceVariableCollection[source.Fullname]); }

					public InnerTypeFHPPPlusEditor(BaseType parent, String name) : base(parent, name)
					{
						Request = new FHPPPlusMessage(this, "Request");
						Response = new FHPPPlusMessage(this, "Response");
					}
				}
				public InnerTypeFHPPPlusEditor FHPPPlusEditor;

				/// <summary>
				/// Monitor settings and data: flags, log file strings, control and state info, and
				/// a request and response parameter channel.
				/// </summary>
				public class InnerTypeFHPPMonitor : ComplexType
				{
					public SimpleTypeBool Enabled;
					public SimpleTypeBool LogTrigger;
					public SimpleTypeString LogFilePath;
					public SimpleTypeString LogFileProposalName;
					public SimpleTypeString LogFileName;
					public SimpleTypeBool DataReady;
					public FHPPControlInfo Control;
					public FHPPStateInfo State;
					public FHPPParameterChannel RequestDRAVOLIX;
					public FHPPParameterChannel ResponseDRAVOLIX;
					public void GetValueFrom(IEditorServiceProvider serviceProvider, InnerTypeFHPPMonitor source) { GetValueFrom(serviceProvider.GlobalVariables, source); }
					public void GetValueFrom(VariableCollection variableCollection, InnerTypeFHPPMonitor source) { GetValueFrom(variableCollection, source, variableCollection); }
					public void GetValueFrom(VariableCollection targetVariableCollection, InnerTypeFHPPMonitor source, VariableCollection sourceVariableCollection) { targetVariableCollection[Fullname].GetValueFrom(sourceVariableCollection[source.Fullname]); }

					public InnerTypeFHPPMonitor(BaseType parent, String name) : base(parent, name)
					{
						Enabled = new SimpleTypeBool(this, "Enabled");
						LogTrigger = new SimpleTypeBool(this, "LogTrigger");
						LogFilePath = new SimpleTypeString(this, "LogFilePath");
						LogFileProposalName = new SimpleTypeString(this, "LogFileProposalName");
						LogFileName = new SimpleTypeString(this, "LogFileName");
						DataReady = new SimpleTypeBool(this, "DataReady");
						Control = new FHPPControlInfo(this, "Control");
						State = new FHPPStateInfo(this, "State");
						RequestDRAVOLIX = new FHPPParameterChannel(this, "RequestDRAVOLIX");
						ResponseDRAVOLIX = new FHPPParameterChannel(this, "ResponseDRAVOLIX");
					}
				}
				public InnerTypeFHPPMonitor FHPPMonitor;

				public partial class InnerTypeFHPPPlusMonitor : ComplexType
				{
					/// <summary>
					/// Request and Response share the FHPPPlusMonitorMessage type; the copy
					/// overloads here route to a three-argument GetValueFrom taking a target
					/// collection, a source and a source collection.
					/// </summary>
					public FHPPPlusMonitorMessage Request;
					public FHPPPlusMonitorMessage Response;
					public void GetValueFrom(IEditorServiceProvider serviceProvider, InnerTypeFHPPPlusMonitor source) { GetValueFrom(serviceProvider.GlobalVariables, source); }
					public void GetValueFrom(VariableCollection variableCollection, InnerTypeFHPPPlusMonitor source) { GetValueFrom(variableCollection, source, variableCollection); }
				}
				public InnerTypeFHPPPlusMonitor FHPPPlusMonitor;

				/// <summary>
				/// Copies the whole Drives subtree with one lookup per side; the target and source
				/// Fullnames come from the two Drives nodes.
				/// </summary>
				public void GetValueFrom(IEditorServiceProvider serviceProvider, InnerTypeDrives source) { GetValueFrom(serviceProvider.GlobalVariables, source); }
				public void GetValueFrom(VariableCollection variableCollection, InnerTypeDrives source) { GetValueFrom(variableCollection, source, variableCollection); }
				public void GetValueFrom(VariableCollection targetVariableCollection, InnerTypeDrives source, VariableCollection sourceVariableCollection) { targetVariableCollection[Fullname].GetValueFrom(sourceVariableCollection[source.Fullname]); }

				/// <summary>
				/// Creates every child with this node as parent. Device and Plugin are single
				/// descriptors kept beside their MultiDevice and MultiPlugin arrays.
				/// </summary>
				public InnerTypeDrives(BaseType parent, String name) : base(parent, name)
				{
					Device = new DeviceType(this, "Device");
					MultiDevice = new InnerTypeMultiDevice(this, "MultiDevice");
					Plugin = new PluginType(this, "Plugin");
					MultiPlugin = new InnerTypeMultiPlugin(this, "MultiPlugin");
					Limits = new InnerTypeLimits(this, "Limits");
					FirmwareDownload = new InnerTypeFirmwareDownload(this, "FirmwareDownload");
					FHPPPlusEditor = new InnerTypeFHPPPlusEditor(this, "FHPPPlusEditor");
					FHPPMonitor = new InnerTypeFHPPMonitor(this, "FHPPMonitor");
					FHPPPlusMonitor = new InnerTypeFHPPPlusMonitor(this, "FHPPPlusMonitor");
				}
			}

			/// <summary>
			/// The remaining roots are created here with a null parent, like System and Drives.
			/// </summary>
			public static InnerTypeCmxr Cmxr = new InnerTypeCmxr(null, "Cmxr");

			public static InnerTypeDirectories Directories = new InnerTypeDirectories(null, "Directories");

			public static InnerTypeInterfaceSettings InterfaceSettings = new InnerTypeInterfaceSettings(null, "InterfaceSettings");

			public static InnerTypeRuntime Runtime = new InnerTypeRuntime(null, "Runtime");
		}
	} 
}
