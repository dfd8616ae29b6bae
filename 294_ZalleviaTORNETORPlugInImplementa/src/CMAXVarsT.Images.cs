/*
 * Defines the image-selection variables of an images group. Each nested class is an IntVar whose
 * integer value picks one .jpg file name from a ParaEnum table built in its constructor, and a
 * matching enum gives those integers typed names. ImagesT gathers ten such variables and hands
 * them out through explicit IImagesT properties. SetFields fills the fields behind those
 * properties by looking up fixed names in the Members collection. Enum member values and ParaEnum
 * indexes must match one to one, because the typed Value property only casts between them.
 * RuntimeT declares typed references for runtime member variables.
 */
using Zallevia.Common;
using Zallevia.Common.Parameter;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInBase;
using Zallevia.TORNETOR.PlugInBase.Communication;
using Zallevia.TORNETOR.PlugInBase.Communication.CIProtocol;
using Zallevia.TORNETOR.PlugInBase.Communication.CPXPARProtocol;
using Zallevia.TORNETOR.PlugInBase.Drives;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX
{
	public partial class CMAXVarsT : DrivesVarsT, ICMAXVarsT, IDrivesVarsT, IPlugInVars
	{
		public partial class ImagesT : GenBaseComplexVar, IImagesT
		{
			/// <summary>
			/// Values match the indexes that CMAXTypesT registers, so Entry2jpg (1) selects
			/// "CMAX-C1-2.jpg"; the member names do not spell out the file names.
			/// </summary>
			public enum CMAXTypesEnum
			{
				Entry1jpg = 0,
				Entry2jpg = 1
			}

			/// <summary>
			/// No explicit values: members are numbered 0 to 7 in declaration order, and that order
			/// must follow the ProductInfoT table, where CMAX1jpg (4) maps to "CMAX-1.jpg".
			/// Inserting or reordering a member shifts every later number and pairs it with a
			/// different image.
			/// </summary>
			public enum ProductInfoEnum
			{
				DGCIjpg,
				DNCIjpg,
				DSMIjpg,
				VPWPjpg,
				CMAX1jpg,
				CMAX2jpg,
				DDPCjpg,
				DDLIjpg
			}

			/// <summary>
			/// Zero is NotConfiguredjpg, which is also default(CylinderTypesEnum), so a default
			/// enum value converts to index 0, "NotConfigured.jpg".
			/// </summary>
			public enum CylinderTypesEnum
			{
				NotConfiguredjpg = 0,
				CylinderTypeBOKSjpg = 1,
				CylinderTypeBMKSjpg = 2,
				CylinderTypeDGCIjpg = 3,
				CylinderTypeDNCIjpg = 4,
				CylinderTypeDSMIjpg = 5,
				CylinderTypeDDPCjpg = 6,
				CylinderTypeDDLIjpg = 7
			}

			/// <summary>
			/// Member names drop the "ConstructionType" prefix and the underscore of the file
			/// names; for example, MKSs10jpg (2) corresponds to "ConstructionTypeMKS_s10.jpg".
			/// </summary>
			public enum ConstructionTypesEnum
			{
				MKSs00jpg = 0,
				MKSs01jpg = 1,
				MKSs10jpg = 2,
				MKSs11jpg = 3,
				MKSd00jpg = 4,
				OKSs00jpg = 5,
				OKSd00jpg = 6,
				DSMIs00jpg = 7
			}

			/// <summary>
			/// The hyphens in the file names are absent from the members, so VPWP18HFjpg (3) maps
			/// to "VPWP-18HF.jpg".
			/// </summary>
			public enum ValveTypesEnum
			{
				NotConfiguredjpg = 0,
				VPWPM5jpg = 1,
				VPWP6Ljpg = 2,
				VPWP18HFjpg = 3,
				VPWP14jpg = 4,
				VPWP38jpg = 5
			}

			/// <summary>
			/// Thirteen members, 0 to 12, each paired with the MeasureTypesT entry of the same
			/// index; for example, MeasureDNCIRefLowerEndjpg (9) pairs with
			/// "Measure.DNCI.RefLowerEnd.jpg".
			/// </summary>
			public enum MeasureTypesEnum
			{
				NotConfiguredjpg = 0,
				MeasureDGCPOTjpg = 1,
				MeasureDNCLWGjpg = 2,
				MeasureDGCIMTSjpg = 3,
				MeasureDGCIjpg = 4,
				MeasureDGCISlideLeftjpg = 5,
				MeasureDGCISlideRightjpg = 6,
				MeasureDGCIBothSlidesjpg = 7,
				MeasureDGCI1HPNjpg = 8,
				MeasureDNCIRefLowerEndjpg = 9,
				MeasureDSMIPOTjpg = 10,
				MeasureDDPCjpg = 11,
				MeasureDDLIjpg = 12
			}

			/// <summary>
			/// Members come in pairs of an axis image and its NotUsed variant, with the variant
			/// numbered one above: Entry2AxisYjpg is 4 and Entry2AxisYNotUsedjpg is 5.
			/// </summary>
			public enum HardwareTypesEnum
			{
				Entry1AxisXjpg = 0,
				Entry1AxisXNotUsedjpg = 1,
				Entry2AxisXjpg = 2,
				Entry2AxisXNotUsedjpg = 3,
				Entry2AxisYjpg = 4,
				Entry2AxisYNotUsedjpg = 5
			}

			/// <summary>
			/// The member prefixes differ from the file names: GCjpg (0) maps to "AppData.DGC.jpg"
			/// and SMIjpg (2) maps to "AppData.DSMI.jpg".
			/// </summary>
			public enum AppMassInfoTypesEnum
			{
				GCjpg = 0,
				NCjpg = 1,
				SMIjpg = 2
			}

			/// <summary>
			/// A single member, so JogModeTypesT has exactly one named index, 0.
			/// </summary>
			public enum JogModeTypesEnum
			{
				JogModejpg = 0
			}

			/// <summary>
			/// A single member, matching the one-entry table of DirectModePositionTypesT.
			/// </summary>
			public enum DirectModePositionTypesEnum
			{
				DirectModePositionjpg = 0
			}

			/// <summary>
			/// Wraps the inherited int so callers can read and write it as a CMAXTypesEnum; the
			/// value itself is held only as the int in the IntVar base.
			/// </summary>
			public class CMAXTypesT : IntVar
			{
				/// <summary>
				/// Each direction is a plain cast: setting Entry1jpg stores 0, and a stored 1 reads
				/// back as Entry2jpg.
				/// </summary>
				public CMAXTypesEnum Value
				{
					get
					{
						return (CMAXTypesEnum)base.Value;
					}
					set
					{
						base.Value = (int)value;
					}
				}

				/// <summary>
				/// Raw access to the same stored int, for code that works with table indexes rather
				/// than the enum.
				/// </summary>
				public int IntValue
				{
					get
					{
						return base.Value;
					}
					set
					{
						base.Value = value;
					}
				}

				/// <summary>
				/// Builds the two-entry file-name table and attaches it as EnumEntries; the index
				/// given to each name is the number the enum uses for that image. Only the name
				/// reaches the base constructor.
				/// </summary>
				public CMAXTypesT(string name, VariantFactory varFactory)
					: base(name)
				{
					// DefaultSaveData is switched on in every image variable of this group.
					base.DefaultSaveData = true;
					ParaEnum paraEnum = new ParaEnum(false);
					paraEnum.Add("CMAX-C1-1.jpg", 0);
					paraEnum.Add("CMAX-C1-2.jpg", 1);
					// The table is filled completely before it is assigned, so EnumEntries is
					// never given a partial list.
					base.EnumEntries = paraEnum;
				}

				/// <summary>
				/// Leaves all copying to the IntVar base; the file-name table built in the name
				/// constructor is not rebuilt here.
				/// </summary>
				public CMAXTypesT(CMAXTypesT source)
					: base(source)
				{
				}

				/// <summary>
				/// Protected copy form that passes beginInit and excludeExpressions through
				/// unchanged to the base.
				/// </summary>
				protected CMAXTypesT(CMAXTypesT source, bool beginInit, bool excludeExpressions)
					: base(source, beginInit, excludeExpressions)
				{
				}
			}

			/// <summary>
			/// Same pattern as CMAXTypesT, with an eight-entry table of product images at indexes 0
			/// to 7.
			/// </summary>
			public class ProductInfoT : IntVar
			{
				public ProductInfoEnum Value
				{
					get
					{
						return (ProductInfoEnum)base.Value;
					}
					set
					{
						base.Value = (int)value;
					}
				}

				public int IntValue
				{
					get
					{
						return base.Value;
					}
					set
					{
						base.Value = value;
					}
				}

				public ProductInfoT(string name, VariantFactory varFactory)
					: base(name)
				{
					base.DefaultSaveData = true;
					ParaEnum paraEnum = new ParaEnum(false);
					paraEnum.Add("DGCI.jpg", 0);
					paraEnum.Add("DNCI.jpg", 1);
					paraEnum.Add("DSMI.jpg", 2);
					paraEnum.Add("VPWP.jpg", 3);
					paraEnum.Add("CMAX-1.jpg", 4);
					paraEnum.Add("CMAX-2.jpg", 5);
					paraEnum.Add("DDPC.jpg", 6);
					paraEnum.Add("DDLI.jpg", 7);
					base.EnumEntries = paraEnum;
				}

				public ProductInfoT(ProductInfoT source)
					: base(source)
				{
				}

				protected ProductInfoT(ProductInfoT source, bool beginInit, bool excludeExpressions)
					: base(source, beginInit, excludeExpressions)
				{
				}
			}

			/// <summary>
			/// Same int-to-image pattern; index 0 is "NotConfigured.jpg", followed by seven
			/// cylinder-type images at 1 to 7.
			/// </summary>
			public class CylinderTypesT : IntVar
			{
				public CylinderTypesEnum Value
				{
					get
					{
						return (CylinderTypesEnum)base.Value;
					}
					set
					{
						base.Value = (int)value;
					}
				}

				public int IntValue
				{
					get
					{
						return base.Value;
					}
					set
					{
						base.Value = value;
					}
				}

				public CylinderTypesT(string name, VariantFactory varFactory)
					: base(name)
				{
					base.DefaultSaveData = true;
					ParaEnum paraEnum = new ParaEnum(false);
					paraEnum.Add("NotConfigured.jpg", 0);
					paraEnum.Add("CylinderTypeBOKS.jpg", 1);
					paraEnum.Add("CylinderTypeBMKS.jpg", 2);
					paraEnum.Add("CylinderTypeDGCI.jpg", 3);
					paraEnum.Add("CylinderTypeDNCI.jpg", 4);
					paraEnum.Add("CylinderTypeDSMI.jpg", 5);
					paraEnum.Add("CylinderTypeDDPC.jpg", 6);
					paraEnum.Add("CylinderTypeDDLI.jpg", 7);
					base.EnumEntries = paraEnum;
				}

				public CylinderTypesT(CylinderTypesT source)
					: base(source)
				{
				}

				protected CylinderTypesT(CylinderTypesT source, bool beginInit, bool excludeExpressions)
					: base(source, beginInit, excludeExpressions)
				{
				}
			}

			/// <summary>
			/// Eight construction images at indexes 0 to 7, typed through ConstructionTypesEnum.
			/// </summary>
			public class ConstructionTypesT : IntVar
			{
				public ConstructionTypesEnum Value
				{
					get
					{
						return (ConstructionTypesEnum)base.Value;
					}
					set
					{
						base.Value = (int)value;
					}
				}

				public int IntValue
				{
					get
					{
						return base.Value;
					}
					set
					{
						base.Value = value;
					}
				}

				public ConstructionTypesT(string name, VariantFactory varFactory)
					: base(name)
				{
					base.DefaultSaveData = true;
					ParaEnum paraEnum = new ParaEnum(false);
					paraEnum.Add("ConstructionTypeMKS_s00.jpg", 0);
					paraEnum.Add("ConstructionTypeMKS_s01.jpg", 1);
					paraEnum.Add("ConstructionTypeMKS_s10.jpg", 2);
					paraEnum.Add("ConstructionTypeMKS_s11.jpg", 3);
					paraEnum.Add("ConstructionTypeMKS_d00.jpg", 4);
					paraEnum.Add("ConstructionTypeOKS_s00.jpg", 5);
					paraEnum.Add("ConstructionTypeOKS_d00.jpg", 6);
					paraEnum.Add("ConstructionTypeDSMI_s00.jpg", 7);
					base.EnumEntries = paraEnum;
				}

				public ConstructionTypesT(ConstructionTypesT source)
					: base(source)
				{
				}

				protected ConstructionTypesT(ConstructionTypesT source, bool beginInit, bool excludeExpressions)
					: base(source, beginInit, excludeExpressions)
				{
				}
			}

			/// <summary>
			/// Valve images, with "NotConfigured.jpg" at 0 and five valve files at 1 to 5.
			/// </summary>
			public class ValveTypesT : IntVar
			{
				public ValveTypesEnum Value
				{
					get
					{
						return (ValveTypesEnum)base.Value;
					}
					set
					{
						base.Value = (int)value;
					}
				}

				public int IntValue
				{
					get
					{
						return base.Value;
					}
					set
					{
						base.Value = value;
					}
				}

				public ValveTypesT(string name, VariantFactory varFactory)
					: base(name)
				{
					base.DefaultSaveData = true;
					ParaEnum paraEnum = new ParaEnum(false);
					paraEnum.Add("NotConfigured.jpg", 0);
					paraEnum.Add("VPWP-M5.jpg", 1);
					paraEnum.Add("VPWP-6-L.jpg", 2);
					paraEnum.Add("VPWP-18HF.jpg", 3);
					paraEnum.Add("VPWP-14.jpg", 4);
					paraEnum.Add("VPWP-38.jpg", 5);
					base.EnumEntries = paraEnum;
				}

				public ValveTypesT(ValveTypesT source)
					: base(source)
				{
				}

				protected ValveTypesT(ValveTypesT source, bool beginInit, bool excludeExpressions)
					: base(source, beginInit, excludeExpressions)
				{
				}
			}

			/// <summary>
			/// The largest table in this group: thirteen measurement images at indexes 0 to 12,
			/// with "NotConfigured.jpg" at 0.
			/// </summary>
			public class MeasureTypesT : IntVar
			{
				public MeasureTypesEnum Value
				{
					get
					{
						return (MeasureTypesEnum)base.Value;
					}
					set
					{
						base.Value = (int)value;
					}
				}

				public int IntValue
				{
					get
					{
						return base.Value;
					}
					set
					{
						base.Value = value;
					}
				}

				public MeasureTypesT(string name, VariantFactory varFactory)
					: base(name)
				{
					base.DefaultSaveData = true;
					ParaEnum paraEnum = new ParaEnum(false);
					paraEnum.Add("NotConfigured.jpg", 0);
					paraEnum.Add("Measure.DGC.POT.jpg", 1);
					paraEnum.Add("Measure.DNC.LWG.jpg", 2);
					paraEnum.Add("Measure.DGCI.MTS.jpg", 3);
					paraEnum.Add("Measure.DGCI.jpg", 4);
					paraEnum.Add("Measure.DGCI.SlideLeft.jpg", 5);
					paraEnum.Add("Measure.DGCI.SlideRight.jpg", 6);
					paraEnum.Add("Measure.DGCI.BothSlides.jpg", 7);
					paraEnum.Add("Measure.DGCI.1HPN.jpg", 8);
					paraEnum.Add("Measure.DNCI.RefLowerEnd.jpg", 9);
					paraEnum.Add("Measure.DSMI.POT.jpg", 10);
					paraEnum.Add("Measure.DDPC.jpg", 11);
					paraEnum.Add("Measure.DDLI.jpg", 12);
					base.EnumEntries = paraEnum;
				}

				public MeasureTypesT(MeasureTypesT source)
					: base(source)
				{
				}

				protected MeasureTypesT(MeasureTypesT source, bool beginInit, bool excludeExpressions)
					: base(source, beginInit, excludeExpressions)
				{
				}
			}

			/// <summary>
			/// Axis hardware images in six entries, where each odd index is the NotUsed variant of
			/// the image just below it; for example, 3 is "CMAX-C1-2_AxisX_NotUsed.jpg" next to 2.
			/// </summary>
			public class HardwareTypesT : IntVar
			{
				public HardwareTypesEnum Value
				{
					get
					{
						return (HardwareTypesEnum)base.Value;
					}
					set
					{
						base.Value = (int)value;
					}
				}

				public int IntValue
				{
					get
					{
						return base.Value;
					}
					set
					{
						base.Value = value;
					}
				}

				public HardwareTypesT(string name, VariantFactory varFactory)
					: base(name)
				{
					base.DefaultSaveData = true;
					ParaEnum paraEnum = new ParaEnum(false);
					paraEnum.Add("CMAX-C1-1_AxisX.jpg", 0);
					paraEnum.Add("CMAX-C1-1_AxisX_NotUsed.jpg", 1);
					paraEnum.Add("CMAX-C1-2_AxisX.jpg", 2);
					paraEnum.Add("CMAX-C1-2_AxisX_NotUsed.jpg", 3);
					paraEnum.Add("CMAX-C1-2_AxisY.jpg", 4);
					paraEnum.Add("CMAX-C1-2_AxisY_NotUsed.jpg", 5);
					base.EnumEntries = paraEnum;
				}

				public HardwareTypesT(HardwareTypesT source)
					: base(source)
				{
				}

				protected HardwareTypesT(HardwareTypesT source, bool beginInit, bool excludeExpressions)
					: base(source, beginInit, excludeExpressions)
				{
				}
			}

			/// <summary>
			/// Three application-data images at indexes 0 to 2.
			/// </summary>
			public class AppMassInfoTypesT : IntVar
			{
				public AppMassInfoTypesEnum Value
				{
					get
					{
						return (AppMassInfoTypesEnum)base.Value;
					}
					set
					{
						base.Value = (int)value;
					}
				}

				public int IntValue
				{
					get
					{
						return base.Value;
					}
					set
					{
						base.Value = value;
					}
				}

				public AppMassInfoTypesT(string name, VariantFactory varFactory)
					: base(name)
				{
					base.DefaultSaveData = true;
					ParaEnum paraEnum = new ParaEnum(false);
					paraEnum.Add("AppData.DGC.jpg", 0);
					paraEnum.Add("AppData.DNC.jpg", 1);
					paraEnum.Add("AppData.DSMI.jpg", 2);
					base.EnumEntries = paraEnum;
				}

				public AppMassInfoTypesT(AppMassInfoTypesT source)
					: base(source)
				{
				}

				protected AppMassInfoTypesT(AppMassInfoTypesT source, bool beginInit, bool excludeExpressions)
					: base(source, beginInit, excludeExpressions)
				{
				}
			}

			/// <summary>
			/// One-entry table: 0 is the only index with a file name, "JogMode.jpg".
			/// </summary>
			public class JogModeTypesT : IntVar
			{
				public JogModeTypesEnum Value
				{
					get
					{
						return (JogModeTypesEnum)base.Value;
					}
					set
					{
						base.Value = (int)value;
					}
				}

				public int IntValue
				{
					get
					{
						return base.Value;
					}
					set
					{
						base.Value = value;
					}
				}

				public JogModeTypesT(string name, VariantFactory varFactory)
					: base(name)
				{
					base.DefaultSaveData = true;
					ParaEnum paraEnum = new ParaEnum(false);
					paraEnum.Add("JogMode.jpg", 0);
					base.EnumEntries = paraEnum;
				}

				public JogModeTypesT(JogModeTypesT source)
					: base(source)
				{
				}

				protected JogModeTypesT(JogModeTypesT source, bool beginInit, bool excludeExpressions)
					: base(source, beginInit, excludeExpressions)
				{
				}
			}

			/// <summary>
			/// Like JogModeTypesT, this holds a single image, "DirectModePosition.jpg", at index 0.
			/// </summary>
			public class DirectModePositionTypesT : IntVar
			{
				public DirectModePositionTypesEnum Value
				{
					get
					{
						return (DirectModePositionTypesEnum)base.Value;
					}
					set
					{
						base.Value = (int)value;
					}
				}

				public int IntValue
				{
					get
					{
						return base.Value;
					}
					set
					{
						base.Value = value;
					}
				}

				public DirectModePositionTypesT(string name, VariantFactory varFactory)
					: base(name)
				{
					base.DefaultSaveData = true;
					ParaEnum paraEnum = new ParaEnum(false);
					paraEnum.Add("DirectModePosition.jpg", 0);
					base.EnumEntries = paraEnum;
				}

				public DirectModePositionTypesT(DirectModePositionTypesT source)
					: base(source)
				{
				}

				protected DirectModePositionTypesT(DirectModePositionTypesT source, bool beginInit, bool excludeExpressions)
					: base(source, beginInit, excludeExpressions)
				{
				}
			}

			/// <summary>
			/// The explicit IImagesT members return the cached fields, so they are reachable only
			/// through an IImagesT reference and give whatever SetFields last assigned.
			/// </summary>
			CMAXTypesT IImagesT.CMAXTypes
			{
				get
				{
					return this.cMAXTypes;
				}
			}

			ProductInfoT IImagesT.ProductInfo
			{
				get
				{
					return this.productInfo;
				}
			}

			CylinderTypesT IImagesT.CylinderTypes
			{
				get
				{
					return this.cylinderTypes;
				}
			}

			ConstructionTypesT IImagesT.ConstructionTypes
			{
				get
				{
					return this.constructionTypes;
				}
			}

			ValveTypesT IImagesT.ValveTypes
			{
				get
				{
					return this.valveTypes;
				}
			}

			MeasureTypesT IImagesT.MeasureTypes
			{
				get
				{
					return this.measureTypes;
				}
			}

			HardwareTypesT IImagesT.HardwareTypes
			{
				get
				{
					return this.hardwareTypes;
				}
			}

			AppMassInfoTypesT IImagesT.AppMassInfoTypes
			{
				get
				{
					return this.appMassInfoTypes;
				}
			}

			JogModeTypesT IImagesT.JogModeTypes
			{
				get
				{
					return this.jogModeTypes;
				}
			}

			DirectModePositionTypesT IImagesT.DirectModePositionTypes
			{
				get
				{
					return this.directModePositionTypes;
				}
			}

			/// <summary>
			/// The base constructor runs before this body, so SetFields reads this instance's
			/// Members only after the base has set it up.
			/// </summary>
			protected ImagesT(ImagesT source, bool beginInit, bool excludeExpressions)
				: base(source, beginInit, excludeExpressions)
			{
				this.SetFields();
			}

			/// <summary>
			/// Binds each typed field by exact key, so a key renamed in Members must be renamed
			/// here too. A member of another type makes its cast throw InvalidCastException, and a
			/// null entry leaves the field null.
			/// </summary>
			private void SetFields()
			{
				this.cMAXTypes = (CMAXTypesT)base.Members["CMAXTypes"];
				this.productInfo = (ProductInfoT)base.Members["ProductInfo"];
				this.cylinderTypes = (CylinderTypesT)base.Members["CylinderTypes"];
				this.constructionTypes = (ConstructionTypesT)base.Members["ConstructionTypes"];
				this.valveTypes = (ValveTypesT)base.Members["ValveTypes"];
				this.measureTypes = (MeasureTypesT)base.Members["MeasureTypes"];
				this.hardwareTypes = (HardwareTypesT)base.Members["HardwareTypes"];
				this.appMassInfoTypes = (AppMassInfoTypesT)base.Members["AppMassInfoTypes"];
				this.jogModeTypes = (JogModeTypesT)base.Members["JogModeTypes"];
				this.directModePositionTypes = (DirectModePositionTypesT)base.Members["DirectModePositionTypes"];
			}

			/// <summary>
			/// Returns this same instance, not a copy, typed as ImagesT.
			/// </summary>
			ImagesT IImagesT.GetVar()
			{
				return this;
			}
		}

		public partial class RuntimeT : GenBaseComplexVar, IRuntimeT
		{
			/// <summary>
			/// Typed references to the runtime member variables. Simple values use IntVar, BoolVar
			/// or StringVar, while composite groups such as CPXModulesT or DiagnosisMemoryT use
			/// their own types.
			/// </summary>
			private BoolVar _false;

			private IntVar cPXModuleCount;

			private StringVar cBUSControlString;

			private IntVar cPXMasterPosition;

			private IntVar cPXDataFormat;

			private CPXVersionT cPXVersion;

			private CPXModulesT cPXModules;

			private IntVar cmdType;

			private FPCT dravoLix;

			private StringVar temp;

			private IntVar forceMode;

			private PluginT plugin;

			private DeviceT device;

			private IntVar fileNumber;

			private StringVar bootLoaderInfo;

			private DeviceSupportsT deviceSupports;

			private DeviceStatusT deviceStatus;

			private EnhancedStatusT enhancedStatus;

			private DynamicDataT dynamicData;

			private IdentificationDataT identificationData;

			private MovementTestDataT movementTestData;

			private ManualMoveDataT manualMoveData;

			private ManualForceDataT manualForceData;

			private LimitsT limits;

			private OptimizeDataT optimizeData;

			private DiagnosisMemoryT diagnosisMemory;

			private IntVar actualAxisIndex;

			private StringVar actualAxisName;

			private StringVar actualAxisShortName;

			private IntVar onlineAxisIndex;

			private ModeT mode;

			private BoolVar downloadRequired;

			private TestModeT testMode;

			private TraceT trace;

			private ReplacementTableStatusTypeT replacementTableStatus;

			private StringVar fileTransferStatus;

			private BoolVar autoTraceUploadEnabled;

			private TypeTeachModeT teachMode;

			private IntVar pNUExportCount;

			private ChecksumT checksum;

			private FirmwareHeaderInformationT firmwareHeaderInformation;

			private BoolVar checkFirmwareCompatibility;
		}
	}
}
