/*
 * Defines a tree of named configuration variables nested inside CMMXBaseVarsT: a per-drive-unit
 * record built from fifteen complex children, a runtime record holding error and bitfield values,
 * an axis index, label strings and a print section, and a print record of seven text fields. Each
 * fully built class follows one pattern. The name-and-factory constructor creates every child,
 * registers it with Add under a string name, adjusts save flags and sets Fixed last. The copy
 * constructors let the base copy the children, then SetFields rebinds the typed fields by those
 * same names. Callers reach children through explicit interface properties, and GetVar turns an
 * interface back into its concrete class; TestModeT alone binds a calculated value, in DoInit.
 */
using Zallevia.Common;
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInBase;
using System;
using Zallevia.TORNETOR.PlugInBase.Drives;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmxBase
{
	public partial class CMMXBaseVarsT : DrivesVarsT, ICMMXBaseVarsT
	{
		public partial class TypePrintT : GenBaseComplexVar, ITypePrintT
		{
			#region Constructors
			/// <summary>
			/// varFactory is not read here, because every member of this record is a plain
			/// StringVar created directly.
			/// </summary>
			public TypePrintT(string name, VariantFactory varFactory)
			: base(name)
			{
				this.DefaultSaveData = true;
            	
				// Each Add registers the child under the string given to its constructor.
				// SetFields later looks up exactly these strings, so a name changed here but not
				// there breaks every copy.
				this.Add(this.internalGear = new StringVar("InternalGear"));
				this.Add(this.externalGear = new StringVar("ExternalGear"));
				this.Add(this.factorGroupGear = new StringVar("FactorGroupGear"));
				this.Add(this.synchronisationGear = new StringVar("SynchronisationGear"));
				this.Add(this.mountingKit = new StringVar("MountingKit"));
				this.Add(this.mountingKitConnectionShaft = new StringVar("MountingKitConnectionShaft"));
				this.Add(this.connectionShaftLength = new StringVar("ConnectionShaftLength"));
				// default configuration
				     this.mountingKitConnectionShaft.DefaultSaveData = true;
					// With the line above, all seven text members get DefaultSaveData, the same
					// flag the container sets on itself.
					this.externalGear.DefaultSaveData = true;
					this.connectionShaftLength.DefaultSaveData = true;
					this.mountingKit.DefaultSaveData = true;
					this.internalGear.DefaultSaveData = true;
					this.factorGroupGear.DefaultSaveData = true;
					this.synchronisationGear.DefaultSaveData = true;
				// Fixed is assigned only after the last Add and the last flag change, so the
				// member list and settings are complete when it is set.
				this.Fixed = true;	}

			/// <summary>
			/// The base copies the children into this instance's Members; SetFields then points the
			/// typed fields at those copied entries rather than at the source's.
			/// </summary>
			public TypePrintT(TypePrintT source)
			: base(source)
			{
				this.SetFields();
			}
			
			/// <summary>
			/// Same rebinding as the public copy constructor; beginInit and excludeExpressions go
			/// straight to the base unchanged.
			/// </summary>
			protected TypePrintT(TypePrintT source, bool beginInit, bool excludeExpressions)
			: base(source, beginInit, excludeExpressions)
			{
				this.SetFields();
			}
			#endregion

			/// <summary>
			/// Adds nothing to the base initialisation: no expression is bound to any of the print
			/// text fields.
			/// </summary>
			protected override void DoInit(CalculatorFactory calcFactory)
			{
				base.DoInit(calcFactory);
			}

			#region Helper methods

			/// <summary>
			/// Each entry is cast to the type created in the first constructor; a stored child of
			/// another type makes the cast throw InvalidCastException.
			/// </summary>
			private void SetFields() 
			{
				this.internalGear = (StringVar)this.Members["InternalGear"];
				this.externalGear = (StringVar)this.Members["ExternalGear"];
				this.factorGroupGear = (StringVar)this.Members["FactorGroupGear"];
				this.synchronisationGear = (StringVar)this.Members["SynchronisationGear"];
				this.mountingKit = (StringVar)this.Members["MountingKit"];
				this.mountingKitConnectionShaft = (StringVar)this.Members["MountingKitConnectionShaft"];
				this.connectionShaftLength = (StringVar)this.Members["ConnectionShaftLength"];
				}

			#endregion
			#region ITypePrintT Members

            /// <summary>
            /// The members are explicit interface implementations, so code holding a TypePrintT
            /// reference must go through ITypePrintT to reach them.
            /// </summary>
            StringVar ITypePrintT.InternalGear
			{
				get { return this.internalGear; }
			}			
            StringVar ITypePrintT.ExternalGear
			{
				get { return this.externalGear; }
			}			
            StringVar ITypePrintT.FactorGroupGear
			{
				get { return this.factorGroupGear; }
			}			
            StringVar ITypePrintT.SynchronisationGear
			{
				get { return this.synchronisationGear; }
			}			
            StringVar ITypePrintT.MountingKit
			{
				get { return this.mountingKit; }
			}			
            StringVar ITypePrintT.MountingKitConnectionShaft
			{
				get { return this.mountingKitConnectionShaft; }
			}			
            StringVar ITypePrintT.ConnectionShaftLength
			{
				get { return this.connectionShaftLength; }
			}			
			/// <summary>
			/// Returns the same instance, letting a holder of the interface recover the concrete
			/// TypePrintT.
			/// </summary>
			TypePrintT ITypePrintT.GetVar()
			{
				return this;
			}

			#endregion

		}

		/// <summary>
		/// Groups the settings of one drive unit. Every child is itself a complex record built with
		/// the same varFactory, and two of them, SystemOfMeasurementT and TestModeT, are declared
		/// as nested classes below.
		/// </summary>
		public class TypeDriveUnitT : GenBaseComplexVar, ITypeDriveUnitT
		{
			#region Constructors
			/// <summary>
			/// Typed shortcuts to the children held in Members, filled by the assignments inside
			/// Add in the first constructor and by SetFields in copies.
			/// </summary>
			private SystemOfMeasurementT systemOfMeasurement;
            private TypeDeviceT device;
            private TypePluginT plugin;
            private TypeLimitsT limits;
            private TypeFactorGroupT factorGroup;
            private TypeUnitFactorGroupT unitFactorGroup;
            private TypeConfigurationT configuration;
            private TypeApplicationDataT applicationData;
            private TypeMotorT motor;
            private TypeLimitSettingsT limitSettings;
            private TypeHomingT homing;
            private TypeMeasureT measure;
            private TypeControllerT controller;
            private TestModeT testMode;
            private CITerminalUserControlDataT cITerminalData;
			
			public TypeDriveUnitT(string name, VariantFactory varFactory)
			: base(name)
			{
				this.DefaultSaveData = true;
				// The same varFactory instance is handed to all fifteen children in turn.
				this.Add(this.systemOfMeasurement = new SystemOfMeasurementT("SystemOfMeasurement", varFactory));
				this.Add(this.device = new TypeDeviceT("Device", varFactory));
				this.Add(this.plugin = new TypePluginT("Plugin", varFactory));
				this.Add(this.limits = new TypeLimitsT("Limits", varFactory));
				this.Add(this.factorGroup = new TypeFactorGroupT("FactorGroup", varFactory));
				this.Add(this.unitFactorGroup = new TypeUnitFactorGroupT("UnitFactorGroup", varFactory));
				this.Add(this.configuration = new TypeConfigurationT("Configuration", varFactory));
				this.Add(this.applicationData = new TypeApplicationDataT("ApplicationData", varFactory));
				this.Add(this.motor = new TypeMotorT("Motor", varFactory));
				this.Add(this.limitSettings = new TypeLimitSettingsT("LimitSettings", varFactory));
				this.Add(this.homing = new TypeHomingT("Homing", varFactory));
				this.Add(this.measure = new TypeMeasureT("Measure", varFactory));
				this.Add(this.controller = new TypeControllerT("Controller", varFactory));
				this.Add(this.testMode = new TestModeT("TestMode", varFactory));
				this.Add(this.cITerminalData = new CITerminalUserControlDataT("CITerminalData", varFactory));
				// default configuration
				this.device.SaveMode = Variable.SaveModes.Transfer;
				// Of the fifteen children only Device gets SaveModes.Transfer (the line above);
				// the others keep whatever their own constructors set. Fixed comes last, after
				// every child exists.
				this.Fixed = true;	}

			public TypeDriveUnitT(TypeDriveUnitT source)
			: base(source)
			{
				this.SetFields();
			}
			
			protected TypeDriveUnitT(TypeDriveUnitT source, bool beginInit, bool excludeExpressions)
			: base(source, beginInit, excludeExpressions)
			{
				this.SetFields();
			}
			#endregion
			#region Helper methods

			/// <summary>
			/// The casts use the nested class names for SystemOfMeasurementT and TestModeT. Each
			/// key must equal its Add name in the constructor, for example "CITerminalData" for
			/// cITerminalData.
			/// </summary>
			private void SetFields() 
			{
				this.systemOfMeasurement = (TypeDriveUnitT.SystemOfMeasurementT)this.Members["SystemOfMeasurement"];
				this.device = (TypeDeviceT)this.Members["Device"];
				this.plugin = (TypePluginT)this.Members["Plugin"];
				this.limits = (TypeLimitsT)this.Members["Limits"];
				this.factorGroup = (TypeFactorGroupT)this.Members["FactorGroup"];
				this.unitFactorGroup = (TypeUnitFactorGroupT)this.Members["UnitFactorGroup"];
				this.configuration = (TypeConfigurationT)this.Members["Configuration"];
				this.applicationData = (TypeApplicationDataT)this.Members["ApplicationData"];
				this.motor = (TypeMotorT)this.Members["Motor"];
				this.limitSettings = (TypeLimitSettingsT)this.Members["LimitSettings"];
				this.homing = (TypeHomingT)this.Members["Homing"];
				this.measure = (TypeMeasureT)this.Members["Measure"];
				this.controller = (TypeControllerT)this.Members["Controller"];
				this.testMode = (TypeDriveUnitT.TestModeT)this.Members["TestMode"];
				this.cITerminalData = (CITerminalUserControlDataT)this.Members["CITerminalData"];
				}

			#endregion
			#region ITypeDriveUnitT Members

            /// <summary>
            /// Children are returned as their interfaces, not as concrete classes; GetVar is the
            /// way back to the concrete TypeDriveUnitT.
            /// </summary>
            TypeDriveUnitT.ISystemOfMeasurementT ITypeDriveUnitT.SystemOfMeasurement
			{
				get { return this.systemOfMeasurement; }
			}			
            ITypeDeviceT ITypeDriveUnitT.Device
			{
				get { return this.device; }
			}			
            ITypePluginT ITypeDriveUnitT.Plugin
			{
				get { return this.plugin; }
			}			
            ITypeLimitsT ITypeDriveUnitT.Limits
			{
				get { return this.limits; }
			}			
            ITypeFactorGroupT ITypeDriveUnitT.FactorGroup
			{
				get { return this.factorGroup; }
			}			
            ITypeUnitFactorGroupT ITypeDriveUnitT.UnitFactorGroup
			{
				get { return this.unitFactorGroup; }
			}			
            ITypeConfigurationT ITypeDriveUnitT.Configuration
			{
				get { return this.configuration; }
			}			
            ITypeApplicationDataT ITypeDriveUnitT.ApplicationData
			{
				get { return this.applicationData; }
			}			
            ITypeMotorT ITypeDriveUnitT.Motor
			{
				get { return this.motor; }
			}			
            ITypeLimitSettingsT ITypeDriveUnitT.LimitSettings
			{
				get { return this.limitSettings; }
			}			
            ITypeHomingT ITypeDriveUnitT.Homing
			{
				get { return this.homing; }
			}			
            ITypeMeasureT ITypeDriveUnitT.Measure
			{
				get { return this.measure; }
			}			
            ITypeControllerT ITypeDriveUnitT.Controller
			{
				get { return this.controller; }
			}			
            TypeDriveUnitT.ITestModeT ITypeDriveUnitT.TestMode
			{
				get { return this.testMode; }
			}			
			ICITerminalUserControlDataT ITypeDriveUnitT.CITerminalData
			{
				get { return this.cITerminalData; }
			}			
			/// <summary>
			/// The indexer ignores axisIndex and returns this same unit for any value, so unit[0]
			/// and unit[5] yield the identical object.
			/// </summary>
			ITypeDriveUnitT ITypeDriveUnitT.this[int axisIndex]
			{
				get { return this; }
			}
			/// <summary>
			/// Returns this instance unchanged, for callers that hold only the interface.
			/// </summary>
			TypeDriveUnitT ITypeDriveUnitT.GetVar()
			{
				return this;
			}

			#endregion

				#region Sub class TestModeT 
		/// <summary>
		/// Holds the test-mode user-control data plus two flags; PositionSetFinished becomes a
		/// calculated value once DoInit has run.
		/// </summary>
		public class TestModeT: GenBaseComplexVar, ITestModeT
		{
			#region Constructors
			private TestModeUserControlDataT data;
            private BoolVar addPositionEnabled;
            private BoolVar positionSetFinished;
			
			public TestModeT(string name, VariantFactory varFactory)
			: base(name)
			{
				this.DefaultSaveData = true;
				this.Add(this.data = new TestModeUserControlDataT("Data", varFactory));
				this.Add(this.addPositionEnabled = new BoolVar("AddPositionEnabled"));
				this.Add(this.positionSetFinished = new BoolVar("PositionSetFinished"));
				// default configuration
				       this.positionSetFinished.DefaultSaveData = true;
				       // Both flags take SaveModes.Transfer in addition to DefaultSaveData, while
				       // Data keeps the settings of its own class.
				       this.positionSetFinished.SaveMode = Variable.SaveModes.Transfer;
				       this.addPositionEnabled.DefaultSaveData = true;
				       this.addPositionEnabled.SaveMode = Variable.SaveModes.Transfer;
				this.Fixed = true;	}

			public TestModeT(TestModeT source)
			: base(source)
			{
				this.SetFields();
			}
			
			protected TestModeT(TestModeT source, bool beginInit, bool excludeExpressions)
			: base(source, beginInit, excludeExpressions)
			{
				this.SetFields();
			}
			#endregion

			/// <summary>
			/// base.DoInit runs first, and the expression is attached only after it returns.
			/// </summary>
			protected override void DoInit(CalculatorFactory calcFactory)
			{
				base.DoInit(calcFactory);

				// The inner {Runtime.OnlineAxisIndex} picks the MultiDevice entry, so the flag
				// follows MotionComplete of the axis that index names. If the index holds 2, the
				// path reads Drives.MultiDevice[2].Status.MotionComplete.
				this.positionSetFinished.AddExpression("{Drives.MultiDevice[{Runtime.OnlineAxisIndex}].Status.MotionComplete}", calcFactory);
			}

			#region Helper methods

			/// <summary>
			/// Rebinds the three typed fields after a copy; the keys match the Add names in the
			/// first constructor.
			/// </summary>
			private void SetFields() 
			{
				this.data = (TestModeUserControlDataT)this.Members["Data"];
				this.addPositionEnabled = (BoolVar)this.Members["AddPositionEnabled"];
				this.positionSetFinished = (BoolVar)this.Members["PositionSetFinished"];
				}

			#endregion
			#region ITestModeT Members

            /// <summary>
            /// Data is handed out as its interface; the two flags are handed out as the BoolVar
            /// objects themselves, not as their current values.
            /// </summary>
            ITestModeUserControlDataT ITestModeT.Data
			{
				get { return this.data; }
			}			
            BoolVar ITestModeT.AddPositionEnabled
			{
				get { return this.addPositionEnabled; }
			}			
            BoolVar ITestModeT.PositionSetFinished
			{
				get { return this.positionSetFinished; }
			}			
            TestModeT ITestModeT.GetVar()
			{
				return this;
			}

			#endregion
		}
		#endregion

				#region Sub class SystemOfMeasurementT 
		/// <summary>
		/// Keeps an Index, an OldIndex and a Changeing flag. No code in this class links or updates
		/// them; it only builds and exposes them.
		/// </summary>
		public class SystemOfMeasurementT: GenBaseComplexVar, ISystemOfMeasurementT
		{
			#region Constructors
			private IntVar index;
            private IntVar oldIndex;
            private BoolVar changeing;
			
			public SystemOfMeasurementT(string name, VariantFactory varFactory)
			: base(name)
			{
				// The container and all three members get DefaultSaveData, and none of them gets
				// Transfer, unlike the TestModeT flags.
				this.DefaultSaveData = true;
				this.Add(this.index = new IntVar("Index"));
				this.Add(this.oldIndex = new IntVar("OldIndex"));
				this.Add(this.changeing = new BoolVar("Changeing"));
				// default configuration
				this.oldIndex.DefaultSaveData = true;
				this.changeing.DefaultSaveData = true;
				this.index.DefaultSaveData = true;
				this.Fixed = true;	}

			public SystemOfMeasurementT(SystemOfMeasurementT source)
			: base(source)
			{
				this.SetFields();
			}
			
			protected SystemOfMeasurementT(SystemOfMeasurementT source, bool beginInit, bool excludeExpressions)
			: base(source, beginInit, excludeExpressions)
			{
				this.SetFields();
			}
			#endregion

			/// <summary>
			/// Adds nothing to the base initialisation; none of the three values is calculated.
			/// </summary>
			protected override void DoInit(CalculatorFactory calcFactory)
			{
				base.DoInit(calcFactory);
			}

			#region Helper methods

			/// <summary>
			/// The three keys must match the Add names exactly, including the spelling "Changeing".
			/// </summary>
			private void SetFields() 
			{
				this.index = (IntVar)this.Members["Index"];
				this.oldIndex = (IntVar)this.Members["OldIndex"];
				this.changeing = (BoolVar)this.Members["Changeing"];
				}

			#endregion
			#region ISystemOfMeasurementT Members

            IntVar ISystemOfMeasurementT.Index
			{
				get { return this.index; }
			}			
            IntVar ISystemOfMeasurementT.OldIndex
			{
				get { return this.oldIndex; }
			}			
            BoolVar ISystemOfMeasurementT.Changeing
			{
				get { return this.changeing; }
			}			
            SystemOfMeasurementT ISystemOfMeasurementT.GetVar()
			{
				return this;
			}

			#endregion
		}
		#endregion

				#region Interfaces
		/// <summary>
		/// These nested interfaces expose the raw variables, and GetVar returns the concrete class,
		/// the same shape as the other records.
		/// </summary>
		public interface ISystemOfMeasurementT
		{
			IntVar Index { get; }
			IntVar OldIndex { get; }
			BoolVar Changeing { get; }
			SystemOfMeasurementT GetVar();
		}

		public interface ITestModeT
		{
			ITestModeUserControlDataT Data { get; }
			BoolVar AddPositionEnabled { get; }
			BoolVar PositionSetFinished { get; }
			TestModeT GetVar();
		}
		#endregion
		}

		public partial class RuntimeT : GenBaseComplexVar, IRuntimeT
		{
			#region Constructors
			/// <summary>
			/// Typed shortcuts to the runtime children, assigned inside the Add calls and rebound
			/// by SetFields after a copy.
			/// </summary>
			private UIntVar errorPrio1;
            private UIntVar bitfield1;
            private IntVar onlineAxisIndex;
            private DeviceT device;
            private PluginT plugin;
            private StringVar forceTorque;
            private StringVar forceTorqueLowerCase;
            private StringVar forceTorquePlural;
            private PrintT print;
			
			/// <summary>
			/// Device, Plugin and Print are complex children built with varFactory. The other six
			/// members are scalar or text variables created directly.
			/// </summary>
			public RuntimeT(string name, VariantFactory varFactory)
			: base(name)
			{
				this.DefaultSaveData = true;
				this.Add(this.errorPrio1 = new UIntVar("ErrorPrio1"));
				this.Add(this.bitfield1 = new UIntVar("Bitfield1"));
				// The TestModeT expression refers to a Runtime.OnlineAxisIndex path, which matches
				// this member's name.
				this.Add(this.onlineAxisIndex = new IntVar("OnlineAxisIndex"));
				this.Add(this.device = new DeviceT("Device", varFactory));
				this.Add(this.plugin = new PluginT("Plugin", varFactory));
				this.Add(this.forceTorque = new StringVar("ForceTorque"));
				this.Add(this.forceTorqueLowerCase = new StringVar("ForceTorqueLowerCase"));
				this.Add(this.forceTorquePlural = new StringVar("ForceTorquePlural"));
				this.Add(this.print = new PrintT("Print", varFactory));
				// default configuration
				this.forceTorqueLowerCase.DefaultSaveData = true;
				// OnlineAxisIndex, Bitfield1 and ErrorPrio1 each get DefaultSaveData plus
				// SaveModes.Transfer. The three ForceTorque strings get only DefaultSaveData, and
				// Device, Plugin and Print keep the settings of their own classes.
				this.onlineAxisIndex.DefaultSaveData = true;
				this.onlineAxisIndex.SaveMode = Variable.SaveModes.Transfer;
				this.bitfield1.DefaultSaveData = true;
				this.bitfield1.SaveMode = Variable.SaveModes.Transfer;
				this.forceTorque.DefaultSaveData = true;
				this.errorPrio1.DefaultSaveData = true;
				this.errorPrio1.SaveMode = Variable.SaveModes.Transfer;
				this.forceTorquePlural.DefaultSaveData = true;
				this.Fixed = true;	}

			public RuntimeT(RuntimeT source)
			: base(source)
			{
				this.SetFields();
			}
			
			protected RuntimeT(RuntimeT source, bool beginInit, bool excludeExpressions)
			: base(source, beginInit, excludeExpressions)
			{
				this.SetFields();
			}
			#endregion

			/// <summary>
			/// No expression is bound here; the runtime values are not calculated by this class.
			/// </summary>
			protected override void DoInit(CalculatorFactory calcFactory)
			{
				base.DoInit(calcFactory);
			}

			#region Helper methods

			/// <summary>
			/// Nine lookups, one per Add in the constructor; a mistyped key or cast breaks every
			/// copy of RuntimeT.
			/// </summary>
			private void SetFields() 
			{
				this.errorPrio1 = (UIntVar)this.Members["ErrorPrio1"];
				this.bitfield1 = (UIntVar)this.Members["Bitfield1"];
				this.onlineAxisIndex = (IntVar)this.Members["OnlineAxisIndex"];
				this.device = (DeviceT)this.Members["Device"];
				this.plugin = (PluginT)this.Members["Plugin"];
				this.forceTorque = (StringVar)this.Members["ForceTorque"];
				this.forceTorqueLowerCase = (StringVar)this.Members["ForceTorqueLowerCase"];
				this.forceTorquePlural = (StringVar)this.Members["ForceTorquePlural"];
				this.print = (PrintT)this.Members["Print"];
				}

			#endregion
			#region IRuntimeT Members

            /// <summary>
            /// As in the other records, members are reachable only through IRuntimeT, with complex
            /// children typed as their interfaces.
            /// </summary>
            UIntVar IRuntimeT.ErrorPrio1
			{
				get { return this.errorPrio1; }
			}			
            UIntVar IRuntimeT.Bitfield1
			{
				get { return this.bitfield1; }
			}			
            IntVar IRuntimeT.OnlineAxisIndex
			{
				get { return this.onlineAxisIndex; }
			}			
            IDeviceT IRuntimeT.Device
			{
				get { return this.device; }
			}			
            IPluginT IRuntimeT.Plugin
			{
				get { return this.plugin; }
			}			
            StringVar IRuntimeT.ForceTorque
			{
				get { return this.forceTorque; }
			}			
            StringVar IRuntimeT.ForceTorqueLowerCase
			{
				get { return this.forceTorqueLowerCase; }
			}			
            StringVar IRuntimeT.ForceTorquePlural
			{
				get { return this.forceTorquePlural; }
			}			
            IPrintT IRuntimeT.Print
			{
				get { return this.print; }
			}			
			/// <summary>
			/// Returns this instance, for callers that hold only IRuntimeT.
			/// </summary>
			RuntimeT IRuntimeT.GetVar()
			{
				return this;
			}

			#endregion

				#region Sub class PrintT 
		/// <summary>
		/// Wraps a single TypePrintT under the name "Axis", so the seven print strings sit at
		/// Print.Axis within the runtime record.
		/// </summary>
		public class PrintT: GenBaseComplexVar, IPrintT
		{
			#region Constructors
			private TypePrintT axis;
			
			public PrintT(string name, VariantFactory varFactory)
			: base(name)
			{
				this.DefaultSaveData = true;
				// varFactory is forwarded, though the TypePrintT constructor does not read it.
				this.Add(this.axis = new TypePrintT("Axis", varFactory));
				this.Fixed = true;	}

			public PrintT(PrintT source)
			: base(source)
			{
				this.SetFields();
			}
			
			protected PrintT(PrintT source, bool beginInit, bool excludeExpressions)
			: base(source, beginInit, excludeExpressions)
			{
				this.SetFields();
			}
			#endregion

			#region Helper methods

			/// <summary>
			/// A single lookup rebinds the sole child after a copy; the key matches the "Axis" name
			/// used in the constructor.
			/// </summary>
			private void SetFields() 
			{
				this.axis = (TypePrintT)this.Members["Axis"];
				}

			#endregion
			#region IPrintT Members

            /// <summary>
            /// The child is exposed as ITypePrintT; its GetVar yields the concrete TypePrintT.
            /// </summary>
            ITypePrintT IPrintT.Axis
			{
				get { return this.axis; }
			}			
            PrintT IPrintT.GetVar()
			{
				return this;
			}

			#endregion
		}
		#endregion

				#region Sub class PluginT 
		public partial class PluginT: GenBaseComplexVar, IPluginT
		{
			#region Constructors
			/// <summary>
			/// Typed references to the plug-in children: four complex records and a version text.
			/// </summary>
			private ConfigurationT configuration;
            private MemoryCardT memoryCard;
            private StatusT status;
            private DockingT docking;
			/// <summary>
			/// Unlike the four fields above, version is a plain StringVar rather than a nested
			/// record.
			/// </summary>
			private StringVar version;
			#endregion
		}
		#endregion
		}
	}
}
