/*
 * Builds the dotted string keys that name drive parameters, using a tree of nested classes whose
 * shape mirrors the key. Fixed keys are const strings written out in full. Indexed or per-instance
 * keys come from small wrapper classes that hold a base path and append a suffix on every property
 * read, and from static factories that start such a wrapper at an indexed root. Two index
 * spellings exist side by side: a name suffix such as Plugin2 and a bracketed form such as [2].
 * Nothing here stores values or state beyond the base path string each wrapper holds.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Zallevia.TORNETOR.PlugInBase;

namespace Zallevia.TORNETOR.PlugInImplementation.CMXR
{
	public partial class Constants
	{
		public partial class Parameters
		{
			public partial class Drives
			{
				public partial class MultiDevice
				{
					public partial class ComplexDeviceItem
					{
						public partial class ComplexData
						{
							/// <summary>
							/// Each read builds a fresh ComplexDS402 rooted at this item's This
							/// plus .DS402, so a chain such as DS402.Inputs resolves to that path
							/// followed by .DS402.Inputs. The two string properties below append
							/// their leaf to This the same way.
							/// </summary>
							public ComplexDS402 DS402 { get { return new ComplexDS402(This + ".DS402"); } }
							public string TORNETORPassword { get { return This + ".TORNETORPassword"; } }
							public string DeviceName { get { return This + ".DeviceName"; } }

							/// <summary>
							/// Wraps a base path and appends .CPOS or .SPOS to it. Its constructor
							/// is protected internal, so only code in the same assembly or a
							/// derived type can create one.
							/// </summary>
							[CodeCoverageExcludedAttribute]
							public class ComplexFhpp
							{
								/// <summary>
								/// Set once in the constructor and exposed unchanged through This,
								/// and every child key of the wrapper is built from it. Because C#
								/// treats a null operand of string concatenation as empty, a null
								/// name yields keys that are just the suffix, such as .CPOS.
								/// </summary>
								private readonly string thisVariable;
								public string This { get { return thisVariable; } }
								protected internal ComplexFhpp(string name) { thisVariable = name; }
								/// <summary>
								/// With a base of X the two properties return X.CPOS and X.SPOS.
								/// Nothing is cached; each read concatenates anew.
								/// </summary>
								public string CPOS { get { return This + ".CPOS"; } }
								public string SPOS { get { return This + ".SPOS"; } }
							}

							/// <summary>
							/// Same pattern as ComplexFhpp: the path handed in by the DS402
							/// property becomes This, and Inputs and Outputs append their leaf, so
							/// a base of A.DS402 gives A.DS402.Inputs.
							/// </summary>
							[CodeCoverageExcludedAttribute]
							public class ComplexDS402
							{
								private readonly string thisVariable;
								public string This { get { return thisVariable; } }
								protected internal ComplexDS402(string name) { thisVariable = name; }
								public string Inputs { get { return This + ".Inputs"; } }
								public string Outputs { get { return This + ".Outputs"; } }
							}
						}
					}
				}

				/// <summary>
				/// Root of the fixed keys for a single plugin. The classes under it hold only const
				/// strings, and their public parameterless constructors create objects with no
				/// state.
				/// </summary>
				[CodeCoverageExcludedAttribute]
				public class Plugin
				{
					/// <summary>
					/// Root segment for the single-plugin keys. The nested classes repeat it inside
					/// their own literals rather than reading this constant.
					/// </summary>
					public const string This = "Drives.Plugin";
					public Plugin() { }

					[CodeCoverageExcludedAttribute]
					public class Configuration
					{
						public const string This = "Drives.Plugin.Configuration";
						/// <summary>
						/// Each key spells out its whole path as a literal instead of composing it
						/// from This, so changing This does not move the keys below it. As C#
						/// constants, these values are copied into calling assemblies at compile
						/// time, so an edit takes effect there only after those callers are
						/// rebuilt.
						/// </summary>
						public const string DeviceType = "Drives.Plugin.Configuration.DeviceType";
						public const string IsMultipol = "Drives.Plugin.Configuration.IsMultipol";
						public const string IsCan = "Drives.Plugin.Configuration.IsCan";
						public const string IsProfibus = "Drives.Plugin.Configuration.IsProfibus";
						public const string IsDeviceNet = "Drives.Plugin.Configuration.IsDeviceNet";
						public const string IsFieldbus = "Drives.Plugin.Configuration.IsFieldbus";
						public const string UsesEthernet = "Drives.Plugin.Configuration.UsesEthernet";
						public const string UsesRS232 = "Drives.Plugin.Configuration.UsesRS232";
						public const string UsesStandardPassword = "Drives.Plugin.Configuration.UsesStandardPassword";
						public const string ActiveComport = "Drives.Plugin.Configuration.ActiveComport";
						public const string EnableOperationDesired = "Drives.Plugin.Configuration.EnableOperationDesired";
						public const string WarningSupported = "Drives.Plugin.Configuration.WarningSupported";
						public const string EthernetPortChangeSupported = "Drives.Plugin.Configuration.EthernetPortChangeSupported";
						public const string EthernetScanSupported = "Drives.Plugin.Configuration.EthernetScanSupported";
						public Configuration() { }

						/// <summary>
						/// Indexed keys under the plugin configuration. They are static methods
						/// because a const cannot depend on an argument.
						/// </summary>
						[CodeCoverageExcludedAttribute]
						public class DynamicDataConfiguration
						{
							public const string This = "Drives.Plugin.Configuration.DynamicDataConfiguration";
							/// <summary>
							/// Appends the index straight after Enabled with no separator.
							/// Enabled(3) returns
							/// Drives.Plugin.Configuration.DynamicDataConfiguration.Enabled3 and
							/// Enabled(12) returns the same prefix ending in Enabled12, so the
							/// index has no fixed width.
							/// </summary>
							public static string Enabled(int index) { return "Drives.Plugin.Configuration.DynamicDataConfiguration.Enabled" + index; }
							/// <summary>
							/// The bracket form puts the index on the section itself and has no
							/// Enabled segment: EnabledIndex(3) returns
							/// Drives.Plugin.Configuration.DynamicDataConfiguration[3]. The two
							/// methods therefore never produce the same key for one index.
							/// </summary>
							public static string EnabledIndex(int index) { return "Drives.Plugin.Configuration.DynamicDataConfiguration[" + index + "]"; }
							public DynamicDataConfiguration() { }
						}

						/// <summary>
						/// Same two index forms as DynamicDataConfiguration, rooted at
						/// AdditionalStatesConfiguration; for example, Enabled(0) gives
						/// Drives.Plugin.Configuration.AdditionalStatesConfiguration.Enabled0.
						/// </summary>
						[CodeCoverageExcludedAttribute]
						public class AdditionalStatesConfiguration
						{
							public const string This = "Drives.Plugin.Configuration.AdditionalStatesConfiguration";
							public static string Enabled(int index) { return "Drives.Plugin.Configuration.AdditionalStatesConfiguration.Enabled" + index; }
							public static string EnabledIndex(int index) { return "Drives.Plugin.Configuration.AdditionalStatesConfiguration[" + index + "]"; }
							public AdditionalStatesConfiguration() { }
						}
					}

					/// <summary>
					/// Fixed keys for the single plugin's status entries. Each has a counterpart
					/// with the same leaf name on MultiPlugin's ComplexStatus.
					/// </summary>
					[CodeCoverageExcludedAttribute]
					public class Status
					{
						public const string This = "Drives.Plugin.Status";
						public const string StoreNecessary = "Drives.Plugin.Status.StoreNecessary";
						public const string LastUploadDownloadSyncStoreOperationSucceeded = "Drives.Plugin.Status.LastUploadDownloadSyncStoreOperationSucceeded";
						public const string Uploading = "Drives.Plugin.Status.Uploading";
						public const string Downloading = "Drives.Plugin.Status.Downloading";
						public const string Syncing = "Drives.Plugin.Status.Syncing";
						public const string Storing = "Drives.Plugin.Status.Storing";
						public const string TORNETORPasswordEnteredCorrect = "Drives.Plugin.Status.TORNETORPasswordEnteredCorrect";
						public const string WriteAccess = "Drives.Plugin.Status.WriteAccess";
						public Status() { }
					}

					/// <summary>
					/// Fixed keys for the single plugin's data. ComplexData under MultiPlugin
					/// repeats these three leaf names for each indexed plugin.
					/// </summary>
					[CodeCoverageExcludedAttribute]
					public class Data
					{
						public const string This = "Drives.Plugin.Data";
						public const string ProgressBarValue = "Drives.Plugin.Data.ProgressBarValue";
						public const string TORNETORPassword = "Drives.Plugin.Data.TORNETORPassword";
						public const string MasterPassword = "Drives.Plugin.Data.MasterPassword";
						public Data() { }
					}
				}

				/// <summary>
				/// Keys for several plugins at once. Unlike Plugin, every path below this class
				/// depends on an index and is therefore built at run time through
				/// ComplexPluginItem.
				/// </summary>
				[CodeCoverageExcludedAttribute]
				public class MultiPlugin
				{
					public const string This = "Drives.MultiPlugin";
					/// <summary>
					/// Name-suffix form: Plugin(2) roots the item at Drives.MultiPlugin.Plugin2, so
					/// Plugin(2).Status.Storing resolves to
					/// Drives.MultiPlugin.Plugin2.Status.Storing.
					/// </summary>
					public static ComplexPluginItem Plugin(int index) { return new ComplexPluginItem("Drives.MultiPlugin.Plugin" + index); }
					/// <summary>
					/// Bracket form: PluginIndex(2) roots the item at Drives.MultiPlugin[2], giving
					/// keys such as Drives.MultiPlugin[2].Data.ProgressBarValue. The two forms
					/// never coincide for the same index.
					/// </summary>
					public static ComplexPluginItem PluginIndex(int index) { return new ComplexPluginItem("Drives.MultiPlugin[" + index + "]"); }
					public MultiPlugin() { }

					/// <summary>
					/// Holds the root path of one indexed plugin and hands out its Configuration,
					/// Status and Data sections. Each section is a new wrapper whose base is this
					/// path plus the section name.
					/// </summary>
					[CodeCoverageExcludedAttribute]
					public class ComplexPluginItem
					{
						private readonly string thisVariable;
						public string This { get { return thisVariable; } }
						protected internal ComplexPluginItem(string name) { thisVariable = name; }
						/// <summary>
						/// These getters allocate a new wrapper on every read and keep no reference
						/// to it, so two reads give distinct objects with equal paths; holding one
						/// in a local avoids the repeated allocation.
						/// </summary>
						public ComplexConfiguration Configuration { get { return new ComplexConfiguration(This + ".Configuration"); } }
						public ComplexStatus Status { get { return new ComplexStatus(This + ".Status"); } }
						public ComplexData Data { get { return new ComplexData(This + ".Data"); } }

						/// <summary>
						/// Per-plugin configuration keys with the same leaf names as
						/// Plugin.Configuration. A key here equals the fixed one with Drives.Plugin
						/// replaced by the item root:
						/// Drives.MultiPlugin.Plugin0.Configuration.IsCan against
						/// Drives.Plugin.Configuration.IsCan. Adding a leaf to one tree without the
						/// other leaves them out of step.
						/// </summary>
						[CodeCoverageExcludedAttribute]
						public class ComplexConfiguration
						{
							private readonly string thisVariable;
							public string This { get { return thisVariable; } }
							protected internal ComplexConfiguration(string name) { thisVariable = name; }
							public string DeviceType { get { return This + ".DeviceType"; } }
							public string IsMultipol { get { return This + ".IsMultipol"; } }
							public string IsCan { get { return This + ".IsCan"; } }
							public string IsProfibus { get { return This + ".IsProfibus"; } }
							public string IsDeviceNet { get { return This + ".IsDeviceNet"; } }
							public string IsFieldbus { get { return This + ".IsFieldbus"; } }
							public string UsesEthernet { get { return This + ".UsesEthernet"; } }
							public string UsesRS232 { get { return This + ".UsesRS232"; } }
							public string UsesStandardPassword { get { return This + ".UsesStandardPassword"; } }
							public string ActiveComport { get { return This + ".ActiveComport"; } }
							public string EnableOperationDesired { get { return This + ".EnableOperationDesired"; } }
							/// <summary>
							/// Unlike the fixed tree, the indexed subsections are reached through
							/// properties that return wrappers, because their prefix includes the
							/// plugin index.
							/// </summary>
							public ComplexDynamicDataConfiguration DynamicDataConfiguration { get { return new ComplexDynamicDataConfiguration(This + ".DynamicDataConfiguration"); } }
							public ComplexAdditionalStatesConfiguration AdditionalStatesConfiguration { get { return new ComplexAdditionalStatesConfiguration(This + ".AdditionalStatesConfiguration"); } }
							public string WarningSupported { get { return This + ".WarningSupported"; } }
							public string EthernetPortChangeSupported { get { return This + ".EthernetPortChangeSupported"; } }
							public string EthernetScanSupported { get { return This + ".EthernetScanSupported"; } }

							/// <summary>
							/// Wraps one plugin's DynamicDataConfiguration path and builds the same
							/// two index forms as the static version, but from This instead of a
							/// literal.
							/// </summary>
							[CodeCoverageExcludedAttribute]
							public class ComplexDynamicDataConfiguration
							{
								private readonly string thisVariable;
								public string This { get { return thisVariable; } }
								protected internal ComplexDynamicDataConfiguration(string name) { thisVariable = name; }
								/// <summary>
								/// Chaining the indices:
								/// Plugin(1).Configuration.DynamicDataConfiguration.Enabled(4)
								/// returns
								/// Drives.MultiPlugin.Plugin1.Configuration.DynamicDataConfiguration.Enabled4.
								/// EnabledIndex(4) on the same wrapper returns that section path
								/// followed by [4].
								/// </summary>
								public string Enabled(int index) { return This + ".Enabled" + index; }
								public string EnabledIndex(int index) { return This + "[" + index + "]"; }
							}

							/// <summary>
							/// Identical in shape to ComplexDynamicDataConfiguration; only the base
							/// path handed in by AdditionalStatesConfiguration differs.
							/// </summary>
							[CodeCoverageExcludedAttribute]
							public class ComplexAdditionalStatesConfiguration
							{
								private readonly string thisVariable;
								public string This { get { return thisVariable; } }
								protected internal ComplexAdditionalStatesConfiguration(string name) { thisVariable = name; }
								public string Enabled(int index) { return This + ".Enabled" + index; }
								public string EnabledIndex(int index) { return This + "[" + index + "]"; }
							}
						}

						/// <summary>
						/// Per-plugin status keys, each being the item's .Status path plus the same
						/// leaf used in Plugin.Status.
						/// </summary>
						[CodeCoverageExcludedAttribute]
						public class ComplexStatus
						{
							private readonly string thisVariable;
							public string This { get { return thisVariable; } }
							protected internal ComplexStatus(string name) { thisVariable = name; }
							public string StoreNecessary { get { return This + ".StoreNecessary"; } }
							public string LastUploadDownloadSyncStoreOperationSucceeded { get { return This + ".LastUploadDownloadSyncStoreOperationSucceeded"; } }
							public string Uploading { get { return This + ".Uploading"; } }
							public string Downloading { get { return This + ".Downloading"; } }
							public string Syncing { get { return This + ".Syncing"; } }
							public string Storing { get { return This + ".Storing"; } }
							public string TORNETORPasswordEnteredCorrect { get { return This + ".TORNETORPasswordEnteredCorrect"; } }
							public string WriteAccess { get { return This + ".WriteAccess"; } }
						}

						/// <summary>
						/// Per-plugin data keys; for example, with PluginIndex(0) the
						/// ProgressBarValue key is Drives.MultiPlugin[0].Data.ProgressBarValue.
						/// </summary>
						[CodeCoverageExcludedAttribute]
						public class ComplexData
						{
							private readonly string thisVariable;
							public string This { get { return thisVariable; } }
							protected internal ComplexData(string name) { thisVariable = name; }
							public string ProgressBarValue { get { return This + ".ProgressBarValue"; } }
							public string TORNETORPassword { get { return This + ".TORNETORPassword"; } }
							public string MasterPassword { get { return This + ".MasterPassword"; } }
						}
					}
				}

				/// <summary>
				/// Keys naming address limits. The Minimum and Maximum entries below are names of
				/// values, not the numeric bounds themselves, which this code does not hold.
				/// </summary>
				[CodeCoverageExcludedAttribute]
				public class Limits
				{
					public const string This = "Drives.Limits";
					public Limits() { }

					[CodeCoverageExcludedAttribute]
					public class ProfibusAddress
					{
						public const string This = "Drives.Limits.ProfibusAddress";
						public const string Minimum = "Drives.Limits.ProfibusAddress.Minimum";
						public const string Maximum = "Drives.Limits.ProfibusAddress.Maximum";
						public ProfibusAddress() { }
					}

					/// <summary>
					/// Same layout as ProfibusAddress, so the two address kinds differ only in the
					/// segment after Limits.
					/// </summary>
					[CodeCoverageExcludedAttribute]
					public class CanOpenAddress
					{
						public const string This = "Drives.Limits.CanOpenAddress";
						public const string Minimum = "Drives.Limits.CanOpenAddress.Minimum";
						public const string Maximum = "Drives.Limits.CanOpenAddress.Maximum";
						public CanOpenAddress() { }
					}
				}

				/// <summary>
				/// Flat fixed keys under Drives.FirmwareDownload; none of them takes an index.
				/// </summary>
				[CodeCoverageExcludedAttribute]
				public class FirmwareDownload
				{
					public const string This = "Drives.FirmwareDownload";
					public const string NoFirmware = "Drives.FirmwareDownload.NoFirmware";
					public const string DeviceName = "Drives.FirmwareDownload.DeviceName";
					public const string HardwareVersion = "Drives.FirmwareDownload.HardwareVersion";
					public const string FirmwareVersion = "Drives.FirmwareDownload.FirmwareVersion";
					public const string NewDeviceName = "Drives.FirmwareDownload.NewDeviceName";
					public const string NewFirmwareVersion = "Drives.FirmwareDownload.NewFirmwareVersion";
					public const string DownloadProgress = "Drives.FirmwareDownload.DownloadProgress";
					public FirmwareDownload() { }
				}

				/// <summary>
				/// Request and Response below share one layout: each has its own Size and
				/// ParameterChannelUsed keys and an indexed list of FHPPObjects.
				/// </summary>
				[CodeCoverageExcludedAttribute]
				public class FHPPPlusEditor
				{
					public const string This = "Drives.FHPPPlusEditor";

					public FHPPPlusEditor() { }

					[CodeCoverageExcludedAttribute]
					public class Request
					{
						public const string This = "Drives.FHPPPlusEditor.Request";
						/// <summary>
						/// Size and ParameterChannelUsed are fixed keys beside the indexed list,
						/// with one such pair under Request and another under Response.
						/// </summary>
						public const string Size = "Drives.FHPPPlusEditor.Request.Size";
						public const string ParameterChannelUsed = "Drives.FHPPPlusEditor.Request.ParameterChannelUsed";
						public Request() { }

						[CodeCoverageExcludedAttribute]
						public class FHPPObjects
						{
							public const string This = "Drives.FHPPPlusEditor.Request.FHPPObjects";
							/// <summary>
							/// Item(0).PNU returns
							/// Drives.FHPPPlusEditor.Request.FHPPObjects.Item0.PNU, while
							/// ItemIndex(0).PNU returns
							/// Drives.FHPPPlusEditor.Request.FHPPObjects[0].PNU.
							/// </summary>
							public static ComplexItemItem Item(int index) { return new ComplexItemItem("Drives.FHPPPlusEditor.Request.FHPPObjects.Item" + index); }
							public static ComplexItemItem ItemIndex(int index) { return new ComplexItemItem("Drives.FHPPPlusEditor.Request.FHPPObjects[" + index + "]"); }
							public FHPPObjects() { }

							/// <summary>
							/// Holds one request object's path and appends DeviceValue, PNU or
							/// Index to it. The Index leaf is only a key name and does not use the
							/// int passed to Item or ItemIndex.
							/// </summary>
							[CodeCoverageExcludedAttribute]
							public class ComplexItemItem
							{
								private readonly string thisVariable;
								public string This { get { return thisVariable; } }
								protected internal ComplexItemItem(string name) { thisVariable = name; }
								public string DeviceValue { get { return This + ".DeviceValue"; } }
								public string PNU { get { return This + ".PNU"; } }
								public string Index { get { return This + ".Index"; } }
							}
						}
					}

					/// <summary>
					/// Same keys as Request with Response in place of Request in every path.
					/// </summary>
					[CodeCoverageExcludedAttribute]
					public class Response
					{
						public const string This = "Drives.FHPPPlusEditor.Response";
						public const string Size = "Drives.FHPPPlusEditor.Response.Size";
						public const string ParameterChannelUsed = "Drives.FHPPPlusEditor.Response.ParameterChannelUsed";
						public Response() { }

						[CodeCoverageExcludedAttribute]
						public class FHPPObjects
						{
							public const string This = "Drives.FHPPPlusEditor.Response.FHPPObjects";
							public static ComplexItemItem Item(int index) { return new ComplexItemItem("Drives.FHPPPlusEditor.Response.FHPPObjects.Item" + index); }
							public static ComplexItemItem ItemIndex(int index) { return new ComplexItemItem("Drives.FHPPPlusEditor.Response.FHPPObjects[" + index + "]"); }
							public FHPPObjects() { }

							/// <summary>
							/// A separate type from the request's ComplexItemItem despite having
							/// the same members, so an item obtained from Response cannot be passed
							/// where the request type is expected.
							/// </summary>
							[CodeCoverageExcludedAttribute]
							public class ComplexItemItem
							{
								private readonly string thisVariable;
								public string This { get { return thisVariable; } }
								protected internal ComplexItemItem(string name) { thisVariable = name; }
								public string DeviceValue { get { return This + ".DeviceValue"; } }
								public string PNU { get { return This + ".PNU"; } }
								public string Index { get { return This + ".Index"; } }
							}
						}
					}
				}

				[CodeCoverageExcludedAttribute]
				public partial class FHPPMonitor
				{
					/// <summary>
					/// Fixed keys for the monitor itself. The log-related entries are names only;
					/// no file handling happens here.
					/// </summary>
					public const string This = "Drives.FHPPMonitor";
					public const string Enabled = "Drives.FHPPMonitor.Enabled";
					public const string LogTrigger = "Drives.FHPPMonitor.LogTrigger";
					public const string LogFilePath = "Drives.FHPPMonitor.LogFilePath";
					public const string LogFileProposalName = "Drives.FHPPMonitor.LogFileProposalName";
					public const string LogFileName = "Drives.FHPPMonitor.LogFileName";
					public const string DataReady = "Drives.FHPPMonitor.DataReady";

					public FHPPMonitor() { }

					[CodeCoverageExcludedAttribute]
					public partial class Control
					{
						/// <summary>
						/// Control groups its keys under B1, B2 and B3. B1 and B2 carry the same
						/// set of nested groups and differ only in the segment after Control.
						/// </summary>
						public const string This = "Drives.FHPPMonitor.Control";
						/// <summary>
						/// DeviceValueHigh and DeviceValueLow are two separate keys, such as
						/// Drives.FHPPMonitor.Control.DeviceValueHigh; this code does not combine
						/// or split any value between them.
						/// </summary>
						public const string DeviceValueHigh = "Drives.FHPPMonitor.Control.DeviceValueHigh";
						public const string DeviceValueLow = "Drives.FHPPMonitor.Control.DeviceValueLow";
						public const string Mode = "Drives.FHPPMonitor.Control.Mode";
						public const string ValueData = "Drives.FHPPMonitor.Control.ValueData";

						public Control() { }

						/// <summary>
						/// Keys for B1: its own DeviceValue, Data and RSB entries, followed by the
						/// CON, POS, DIR, CIFN and SIFN groups nested below.
						/// </summary>
						[CodeCoverageExcludedAttribute]
						public class B1
						{
							public const string This = "Drives.FHPPMonitor.Control.B1";
							public const string DeviceValue = "Drives.FHPPMonitor.Control.B1.DeviceValue";
							public const string Data = "Drives.FHPPMonitor.Control.B1.Data";
							public const string RSB = "Drives.FHPPMonitor.Control.B1.RSB";
							public B1() { }

							/// <summary>
							/// Group with a Mask key, a DeviceValue key and one key per bit from
							/// Bit0 to Bit7, eight in all. POS and DIR below follow the same
							/// layout.
							/// </summary>
							[CodeCoverageExcludedAttribute]
							public class CON
							{
								public const string This = "Drives.FHPPMonitor.Control.B1.CON";
								public const string Mask = "Drives.FHPPMonitor.Control.B1.CON.Mask";
								public const string DeviceValue = "Drives.FHPPMonitor.Control.B1.CON.DeviceValue";
								/// <summary>
								/// Bit keys are numbered from 0, so the eighth is Bit7 and no group
								/// here has a Bit8.
								/// </summary>
								public const string Bit0 = "Drives.FHPPMonitor.Control.B1.CON.Bit0";
								public const string Bit1 = "Drives.FHPPMonitor.Control.B1.CON.Bit1";
								public const string Bit2 = "Drives.FHPPMonitor.Control.B1.CON.Bit2";
								public const string Bit3 = "Drives.FHPPMonitor.Control.B1.CON.Bit3";
								public const string Bit4 = "Drives.FHPPMonitor.Control.B1.CON.Bit4";
								public const string Bit5 = "Drives.FHPPMonitor.Control.B1.CON.Bit5";
								public const string Bit6 = "Drives.FHPPMonitor.Control.B1.CON.Bit6";
								public const string Bit7 = "Drives.FHPPMonitor.Control.B1.CON.Bit7";
								public CON() { }
							}

							[CodeCoverageExcludedAttribute]
							public class POS
							{
								public const string This = "Drives.FHPPMonitor.Control.B1.POS";
								public const string Mask = "Drives.FHPPMonitor.Control.B1.POS.Mask";
								public const string DeviceValue = "Drives.FHPPMonitor.Control.B1.POS.DeviceValue";
								public const string Bit0 = "Drives.FHPPMonitor.Control.B1.POS.Bit0";
								public const string Bit1 = "Drives.FHPPMonitor.Control.B1.POS.Bit1";
								public const string Bit2 = "Drives.FHPPMonitor.Control.B1.POS.Bit2";
								public const string Bit3 = "Drives.FHPPMonitor.Control.B1.POS.Bit3";
								public const string Bit4 = "Drives.FHPPMonitor.Control.B1.POS.Bit4";
								public const string Bit5 = "Drives.FHPPMonitor.Control.B1.POS.Bit5";
								public const string Bit6 = "Drives.FHPPMonitor.Control.B1.POS.Bit6";
								public const string Bit7 = "Drives.FHPPMonitor.Control.B1.POS.Bit7";
								public POS() { }
							}

							[CodeCoverageExcludedAttribute]
							public class DIR
							{
								public const string This = "Drives.FHPPMonitor.Control.B1.DIR";
								public const string Mask = "Drives.FHPPMonitor.Control.B1.DIR.Mask";
								public const string DeviceValue = "Drives.FHPPMonitor.Control.B1.DIR.DeviceValue";
								public const string Bit0 = "Drives.FHPPMonitor.Control.B1.DIR.Bit0";
								public const string Bit1 = "Drives.FHPPMonitor.Control.B1.DIR.Bit1";
								public const string Bit2 = "Drives.FHPPMonitor.Control.B1.DIR.Bit2";
								public const string Bit3 = "Drives.FHPPMonitor.Control.B1.DIR.Bit3";
								public const string Bit4 = "Drives.FHPPMonitor.Control.B1.DIR.Bit4";
								public const string Bit5 = "Drives.FHPPMonitor.Control.B1.DIR.Bit5";
								public const string Bit6 = "Drives.FHPPMonitor.Control.B1.DIR.Bit6";
								public const string Bit7 = "Drives.FHPPMonitor.Control.B1.DIR.Bit7";
								public DIR() { }
							}

							/// <summary>
							/// Unlike CON, POS and DIR, this group has no Mask or bit keys, only
							/// DeviceValue and a CIFNValue entry. SIFN below is built the same way.
							/// </summary>
							[CodeCoverageExcludedAttribute]
							public class CIFN
							{
								public const string This = "Drives.FHPPMonitor.Control.B1.CIFN";
								public const string DeviceValue = "Drives.FHPPMonitor.Control.B1.CIFN.DeviceValue";
								public const string CIFNValue = "Drives.FHPPMonitor.Control.B1.CIFN.CIFNValue";
								public CIFN() { }
							}

							[CodeCoverageExcludedAttribute]
							public class SIFN
							{
								public const string This = "Drives.FHPPMonitor.Control.B1.SIFN";
								public const string DeviceValue = "Drives.FHPPMonitor.Control.B1.SIFN.DeviceValue";
								public const string SIFNValue = "Drives.FHPPMonitor.Control.B1.SIFN.SIFNValue";
								public SIFN() { }
							}
						}

						/// <summary>
						/// Mirrors B1 key for key with B2 in place of B1. Editing a leaf in one of
						/// them leaves the two out of step unless the other is edited too.
						/// </summary>
						[CodeCoverageExcludedAttribute]
						public class B2
						{
							public const string This = "Drives.FHPPMonitor.Control.B2";
							public const string DeviceValue = "Drives.FHPPMonitor.Control.B2.DeviceValue";
							public const string Data = "Drives.FHPPMonitor.Control.B2.Data";
							public const string RSB = "Drives.FHPPMonitor.Control.B2.RSB";
							public B2() { }

							[CodeCoverageExcludedAttribute]
							public class CON
							{
								public const string This = "Drives.FHPPMonitor.Control.B2.CON";
								public const string Mask = "Drives.FHPPMonitor.Control.B2.CON.Mask";
								public const string DeviceValue = "Drives.FHPPMonitor.Control.B2.CON.DeviceValue";
								public const string Bit0 = "Drives.FHPPMonitor.Control.B2.CON.Bit0";
								public const string Bit1 = "Drives.FHPPMonitor.Control.B2.CON.Bit1";
								public const string Bit2 = "Drives.FHPPMonitor.Control.B2.CON.Bit2";
								public const string Bit3 = "Drives.FHPPMonitor.Control.B2.CON.Bit3";
								public const string Bit4 = "Drives.FHPPMonitor.Control.B2.CON.Bit4";
								public const string Bit5 = "Drives.FHPPMonitor.Control.B2.CON.Bit5";
								public const string Bit6 = "Drives.FHPPMonitor.Control.B2.CON.Bit6";
								public const string Bit7 = "Drives.FHPPMonitor.Control.B2.CON.Bit7";
								public CON() { }
							}

							[CodeCoverageExcludedAttribute]
							public class POS
							{
								public const string This = "Drives.FHPPMonitor.Control.B2.POS";
								public const string Mask = "Drives.FHPPMonitor.Control.B2.POS.Mask";
								public const string DeviceValue = "Drives.FHPPMonitor.Control.B2.POS.DeviceValue";
								public const string Bit0 = "Drives.FHPPMonitor.Control.B2.POS.Bit0";
								public const string Bit1 = "Drives.FHPPMonitor.Control.B2.POS.Bit1";
								public const string Bit2 = "Drives.FHPPMonitor.Control.B2.POS.Bit2";
								public const string Bit3 = "Drives.FHPPMonitor.Control.B2.POS.Bit3";
								public const string Bit4 = "Drives.FHPPMonitor.Control.B2.POS.Bit4";
								public const string Bit5 = "Drives.FHPPMonitor.Control.B2.POS.Bit5";
								public const string Bit6 = "Drives.FHPPMonitor.Control.B2.POS.Bit6";
								public const string Bit7 = "Drives.FHPPMonitor.Control.B2.POS.Bit7";
								public POS() { }
							}

							[CodeCoverageExcludedAttribute]
							public class DIR
							{
								public const string This = "Drives.FHPPMonitor.Control.B2.DIR";
								public const string Mask = "Drives.FHPPMonitor.Control.B2.DIR.Mask";
								public const string DeviceValue = "Drives.FHPPMonitor.Control.B2.DIR.DeviceValue";
								public const string Bit0 = "Drives.FHPPMonitor.Control.B2.DIR.Bit0";
								public const string Bit1 = "Drives.FHPPMonitor.Control.B2.DIR.Bit1";
								public const string Bit2 = "Drives.FHPPMonitor.Control.B2.DIR.Bit2";
								public const string Bit3 = "Drives.FHPPMonitor.Control.B2.DIR.Bit3";
								public const string Bit4 = "Drives.FHPPMonitor.Control.B2.DIR.Bit4";
								public const string Bit5 = "Drives.FHPPMonitor.Control.B2.DIR.Bit5";
								public const string Bit6 = "Drives.FHPPMonitor.Control.B2.DIR.Bit6";
								public const string Bit7 = "Drives.FHPPMonitor.Control.B2.DIR.Bit7";
								public DIR() { }
							}

							[CodeCoverageExcludedAttribute]
							public class CIFN
							{
								public const string This = "Drives.FHPPMonitor.Control.B2.CIFN";
								public const string DeviceValue = "Drives.FHPPMonitor.Control.B2.CIFN.DeviceValue";
								public const string CIFNValue = "Drives.FHPPMonitor.Control.B2.CIFN.CIFNValue";
								public CIFN() { }
							}

							[CodeCoverageExcludedAttribute]
							public class SIFN
							{
								public const string This = "Drives.FHPPMonitor.Control.B2.SIFN";
								public const string DeviceValue = "Drives.FHPPMonitor.Control.B2.SIFN.DeviceValue";
								public const string SIFNValue = "Drives.FHPPMonitor.Control.B2.SIFN.SIFNValue";
								public SIFN() { }
							}
						}

						[CodeCoverageExcludedAttribute]
						public partial class B3
						{
							/// <summary>
							/// B3 declares the same three top-level keys as B1 and B2, but of the
							/// nested groups only CON appears in this class body.
							/// </summary>
							public const string This = "Drives.FHPPMonitor.Control.B3";
							public const string DeviceValue = "Drives.FHPPMonitor.Control.B3.DeviceValue";
							public const string Data = "Drives.FHPPMonitor.Control.B3.Data";
							public const string RSB = "Drives.FHPPMonitor.Control.B3.RSB";
							public B3() { }

							/// <summary>
							/// Same Mask, DeviceValue and Bit0 to Bit7 layout as the CON groups of
							/// B1 and B2, rooted at Drives.FHPPMonitor.Control.B3.CON.
							/// </summary>
							[CodeCoverageExcludedAttribute]
							public class CON
							{
								public const string This = "Drives.FHPPMonitor.Control.B3.CON";
								public const string Mask = "Drives.FHPPMonitor.Control.B3.CON.Mask";
								public const string DeviceValue = "Drives.FHPPMonitor.Control.B3.CON.DeviceValue";
								public const string Bit0 = "Drives.FHPPMonitor.Control.B3.CON.Bit0";
								public const string Bit1 = "Drives.FHPPMonitor.Control.B3.CON.Bit1";
								public const string Bit2 = "Drives.FHPPMonitor.Control.B3.CON.Bit2";
								public const string Bit3 = "Drives.FHPPMonitor.Control.B3.CON.Bit3";
								public const string Bit4 = "Drives.FHPPMonitor.Control.B3.CON.Bit4";
								public const string Bit5 = "Drives.FHPPMonitor.Control.B3.CON.Bit5";
								public const string Bit6 = "Drives.FHPPMonitor.Control.B3.CON.Bit6";
								public const string Bit7 = "Drives.FHPPMonitor.Control.B3.CON.Bit7";
								public CON() { }
							}
						}
					}
				}
			}
		}
	}
}
