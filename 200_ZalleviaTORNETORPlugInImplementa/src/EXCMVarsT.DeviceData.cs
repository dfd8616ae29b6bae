/*
 * DataT holds one drive device's live values as named child variables: record number, target and
 * actual positions, velocities, accelerations, motor currents, contouring errors, km counters,
 * voltages and a nested diagnosis set. The main constructor creates each child, registers it with
 * Add under a fixed name and keeps a typed field for it. The copy constructors let the base class
 * copy the members, then SetFields rebinds every field by looking up the same names in Members.
 * The IDataT properties hand out those fields read-only, and DiagnosisT repeats the whole pattern
 * for its single diagnostic memory child.
 */
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;

using Zallevia.TORNETOR.PlugInBase;
using Zallevia.TORNETOR.PlugInBase.Drives;

namespace Zallevia.TORNETOR.PlugInImplementation.Excm
{
	#region .$ Class EXCMVars .$
	/// <summary>
	/// Variables definition for the application specific vars set.
	/// </summary>
	public partial class EXCMVarsT: DrivesVarsT, IEXCMVarsT
	{
		#region .$ Sub Class CmmoBaseT of EXCM .$
		/// <summary>
		/// TORNETOR variables definition for the EXCM application.
		/// </summary>
		#region .$ CmmoBaseT .$
		public partial class CmmoBaseT: GenBaseComplexVar, ICmmoBaseT
		{
			#region .$ Sub Class DeviceT .$
			/// <summary>
			/// Class DeviceT.
			/// </summary>
			public partial class DeviceT: GenBaseComplexVar, IDeviceT
			{
				#region .$ Sub Class DataT .$
				/// <summary>
				/// Class DataT.
				/// </summary>
				public partial class DataT: GenBaseComplexVar, IDataT
				{
					#region .$ Constructors .$
					/// <summary>
					/// Constructor for the general data.
					/// </summary>
					/// <param name="name">Name of the sub set.</param>
					/// <param name="varFactory">Factory.</param>
					public DataT(string name, VariantFactory varFactory): base(name)
					{
						// These flags apply to the set itself; among the children, only the record
						// number and the two device km counters get DefaultSaveData set explicitly
						// further down.
						DefaultSaveData = true;
						SaveMode = Variable.SaveModes.INCLUDE;

						// Each name string given here is also the key SetFields uses with Members,
						// so renaming a child means changing both places or the copy constructors
						// will bind the wrong member or fail.
						Add(recordNumber = new IntVar("RecordNumber"));
						// Positions and contouring errors share TypePositionT, so if two of their
						// names were swapped in SetFields, the casts there would still succeed and
						// the mix-up would go unnoticed.
						Add(targetPositionM1 = new TypePositionT("TargetPositionM1", varFactory));
						Add(targetPositionM2 = new TypePositionT("TargetPositionM2", varFactory));
						Add(targetPositionX = new TypePositionT("TargetPositionX", varFactory));
						Add(targetPositionY = new TypePositionT("TargetPositionY", varFactory));
						Add(actualPositionM1 = new TypePositionT("ActualPositionM1", varFactory));
						Add(actualPositionM2 = new TypePositionT("ActualPositionM2", varFactory));
						Add(actualPositionX = new TypePositionT("ActualPositionX", varFactory));
						Add(actualPositionY = new TypePositionT("ActualPositionY", varFactory));
						Add(targetVelocityM1 = new TypeVelocityT("TargetVelocityM1", varFactory));
						Add(targetVelocityM2 = new TypeVelocityT("TargetVelocityM2", varFactory));
						Add(actualVelocityM1 = new TypeVelocityT("ActualVelocityM1", varFactory));
						Add(actualVelocityM2 = new TypeVelocityT("ActualVelocityM2", varFactory));
						Add(targetAccelerationM1 = new TypeAccelerationT("TargetAccelerationM1", varFactory));
						Add(targetAccelerationM2 = new TypeAccelerationT("TargetAccelerationM2", varFactory));
						Add(actualAccelerationM1 = new TypeAccelerationT("ActualAccelerationM1", varFactory));
						Add(actualAccelerationM2 = new TypeAccelerationT("ActualAccelerationM2", varFactory));
						Add(motorCurrentM1 = new TypeCurrentT("MotorCurrentM1", varFactory));
						Add(motorCurrentM2 = new TypeCurrentT("MotorCurrentM2", varFactory));
						Add(contouringErrorM1 = new TypePositionT("ContouringErrorM1", varFactory));
						Add(contouringErrorM2 = new TypePositionT("ContouringErrorM2", varFactory));
						// The device km counters are plain UIntVar built without the factory,
						// while KmCounterX and KmCounterY below use their own factory-built types.
						Add(kmCounterXDevice = new UIntVar("KmCounterXDevice"));
						Add(kmCounterYDevice = new UIntVar("KmCounterYDevice"));
						Add(kmCounterX = new TypeKmCountXT("KmCounterX", varFactory));
						Add(kmCounterY = new TypeKmCountYT("KmCounterY", varFactory));
						Add(intermediateCircuitVoltage = new TypeVoltageT("IntermediateCircuitVoltage", varFactory));
						Add(logicVoltage = new TypeVoltageT("LogicVoltage", varFactory));
						Add(diagnosis = new DiagnosisT("Diagnosis", varFactory));
						
						// These save flags are set after the children are added, on the field
						// references, which point at the same objects that were passed to Add.
						kmCounterYDevice.DefaultSaveData = true;
						kmCounterXDevice.DefaultSaveData = true;
						
						recordNumber.DefaultSaveData = true;
						
						// Fixed is set only after every child has been added; the copy
						// constructors don't set it again here.
						Fixed = true;
					}
					/// <summary>
					/// Constructor for copying.
					/// </summary>
					/// <param name="source">The variable to copy.</param>
					public DataT(DataT source): base(source)
					{
						// The base copy fills Members, but the typed fields of this new instance
						// start out null; without this call every IDataT getter would return null
						// on a copy.
						SetFields();
					}
					/// <summary>
					/// Constructor for copying with special flags.
					/// </summary>
					/// <param name="source">The variable to copy.</param>
					/// <param name="beginInit">True if the Init() will be called at first.</param>
					/// <param name="excludeExpressions">True if the expressions have to be excluded.</param>
					protected DataT(DataT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
					{
						// beginInit and excludeExpressions pass straight through to the base copy;
						// the fields still have to be rebound afterwards, just as in the plain
						// copy constructor.
						SetFields();
					}
					#endregion .$ Constructors .$

					#region .$ Methods .$
					/// <summary>
					/// Only forwards to the base, so this set adds no initialization of its own for
					/// its children.
					/// </summary>
					protected override void DoInit(CalculatorFactory calcFactory)
					{
						base.DoInit(calcFactory);
					}
					#endregion .$ Methods .$

					#region .$ Helper methods .$
					/// <summary>
					/// Rebinds each field to the member stored under its construction-time name; an
					/// explicit cast throws if the member found under a name has a different type,
					/// so the names and types here must match the main constructor exactly.
					/// </summary>
					private void SetFields()
					{
						recordNumber = (IntVar)Members["RecordNumber"];
						targetPositionM1 = (TypePositionT)Members["TargetPositionM1"];
						targetPositionM2 = (TypePositionT)Members["TargetPositionM2"];
						targetPositionX = (TypePositionT)Members["TargetPositionX"];
						targetPositionY = (TypePositionT)Members["TargetPositionY"];
						actualPositionM1 = (TypePositionT)Members["ActualPositionM1"];
						actualPositionM2 = (TypePositionT)Members["ActualPositionM2"];
						actualPositionX = (TypePositionT)Members["ActualPositionX"];
						actualPositionY = (TypePositionT)Members["ActualPositionY"];
						targetVelocityM1 = (TypeVelocityT)Members["TargetVelocityM1"];
						targetVelocityM2 = (TypeVelocityT)Members["TargetVelocityM2"];
						actualVelocityM1 = (TypeVelocityT)Members["ActualVelocityM1"];
						actualVelocityM2 = (TypeVelocityT)Members["ActualVelocityM2"];
						targetAccelerationM1 = (TypeAccelerationT)Members["TargetAccelerationM1"];
						targetAccelerationM2 = (TypeAccelerationT)Members["TargetAccelerationM2"];
						actualAccelerationM1 = (TypeAccelerationT)Members["ActualAccelerationM1"];
						actualAccelerationM2 = (TypeAccelerationT)Members["ActualAccelerationM2"];
						motorCurrentM1 = (TypeCurrentT)Members["MotorCurrentM1"];
						motorCurrentM2 = (TypeCurrentT)Members["MotorCurrentM2"];
						contouringErrorM1 = (TypePositionT)Members["ContouringErrorM1"];
						contouringErrorM2 = (TypePositionT)Members["ContouringErrorM2"];
						kmCounterXDevice = (UIntVar)Members["KmCounterXDevice"];
						kmCounterYDevice = (UIntVar)Members["KmCounterYDevice"];
						kmCounterX = (TypeKmCountXT)Members["KmCounterX"];
						kmCounterY = (TypeKmCountYT)Members["KmCounterY"];
						intermediateCircuitVoltage = (TypeVoltageT)Members["IntermediateCircuitVoltage"];
						logicVoltage = (TypeVoltageT)Members["LogicVoltage"];
						diagnosis = (DiagnosisT)Members["Diagnosis"];
					}
					#endregion .$ Helper methods .$

					#region IDataT Members

					/// <summary>
					/// The properties are explicit interface implementations, reachable only
					/// through an IDataT reference; each returns the field set by the main
					/// constructor or by SetFields, with no copying.
					/// </summary>
					IntVar IDataT.RecordNumber
					{
						get
						{
							return recordNumber;
						}
					}
					TypePositionT IDataT.TargetPositionM1
					{
						get
						{
							return targetPositionM1;
						}
					}
					TypePositionT IDataT.TargetPositionM2
					{
						get
						{
							return targetPositionM2;
						}
					}
					TypePositionT IDataT.TargetPositionX
					{
						get
						{
							return targetPositionX;
						}
					}
					TypePositionT IDataT.TargetPositionY
					{
						get
						{
							return targetPositionY;
						}
					}
					TypePositionT IDataT.ActualPositionM1
					{
						get
						{
							return actualPositionM1;
						}
					}
					TypePositionT IDataT.ActualPositionM2
					{
						get
						{
							return actualPositionM2;
						}
					}
					TypePositionT IDataT.ActualPositionX
					{
						get
						{
							return actualPositionX;
						}
					}
					TypePositionT IDataT.ActualPositionY
					{
						get
						{
							return actualPositionY;
						}
					}
					TypeVelocityT IDataT.TargetVelocityM1
					{
						get
						{
							return targetVelocityM1;
						}
					}
					TypeVelocityT IDataT.TargetVelocityM2
					{
						get
						{
							return targetVelocityM2;
						}
					}
					TypeVelocityT IDataT.ActualVelocityM1
					{
						get
						{
							return actualVelocityM1;
						}
					}
					TypeVelocityT IDataT.ActualVelocityM2
					{
						get
						{
							return actualVelocityM2;
						}
					}
					TypeAccelerationT IDataT.TargetAccelerationM1
					{
						get
						{
							return targetAccelerationM1;
						}
					}
					TypeAccelerationT IDataT.TargetAccelerationM2
					{
						get
						{
							return targetAccelerationM2;
						}
					}
					TypeAccelerationT IDataT.ActualAccelerationM1
					{
						get
						{
							return actualAccelerationM1;
						}
					}
					TypeAccelerationT IDataT.ActualAccelerationM2
					{
						get
						{
							return actualAccelerationM2;
						}
					}
					TypeCurrentT IDataT.MotorCurrentM1
					{
						get
						{
							return motorCurrentM1;
						}
					}
					TypeCurrentT IDataT.MotorCurrentM2
					{
						get
						{
							return motorCurrentM2;
						}
					}
					TypePositionT IDataT.ContouringErrorM1
					{
						get
						{
							return contouringErrorM1;
						}
					}
					TypePositionT IDataT.ContouringErrorM2
					{
						get
						{
							return contouringErrorM2;
						}
					}
					UIntVar IDataT.KmCounterXDevice
					{
						get
						{
							return kmCounterXDevice;
						}
					}
					UIntVar IDataT.KmCounterYDevice
					{
						get
						{
							return kmCounterYDevice;
						}
					}
					TypeKmCountXT IDataT.KmCounterX
					{
						get
						{
							return kmCounterX;
						}
					}
					TypeKmCountYT IDataT.KmCounterY
					{
						get
						{
							return kmCounterY;
						}
					}
					TypeVoltageT IDataT.IntermediateCircuitVoltage
					{
						get
						{
							return intermediateCircuitVoltage;
						}
					}
					TypeVoltageT IDataT.LogicVoltage
					{
						get
						{
							return logicVoltage;
						}
					}
					/// <summary>
					/// Unlike the other properties, this one is typed as an interface; the
					/// DiagnosisT field converts to it because DiagnosisT implements IDiagnosisT.
					/// </summary>
					IDiagnosisT IDataT.Diagnosis
					{
						get
						{
							return diagnosis;
						}
					}
					/// <summary>
					/// Returns this instance as the concrete DataT, so code that only has an IDataT
					/// can reach the class members.
					/// </summary>
					DataT IDataT.GetVar()
					{
						return this;
					}
					#endregion

					#region .$ Sub Class DiagnosisT .$
					/// <summary>
					/// Class DiagnosisT.
					/// </summary>
					public partial class DiagnosisT: GenBaseComplexVar, IDiagnosisT
					{
						/// <summary>
						/// Set either by the main constructor or by SetFields after a copy, and
						/// read by the IDiagnosisT property.
						/// </summary>
						private DiagnosticMemoryT diagnosticMemory;

						#region .$ Constructors .$
						/// <summary>
						/// Constructor for the general data.
						/// </summary>
						public DiagnosisT(string name, VariantFactory varFactory): base(name)
						{
							// Only DefaultSaveData is set for the diagnosis set; SaveMode is left
							// as the base provides, unlike in DataT.
							DefaultSaveData = true;

							// The name "DiagnosticMemory" must match the key that SetFields looks
							// up.
							Add(diagnosticMemory = new DiagnosticMemoryT("DiagnosticMemory", varFactory));
							
							Fixed = true;
						}
						/// <summary>
						/// Constructor for copying.
						/// </summary>
						/// <param name="source">The variable to copy.</param>
						public DiagnosisT(DiagnosisT source): base(source)
						{
							// As in DataT, the base copy leaves this instance's field null, so it
							// is rebound from the copied Members.
							SetFields();
						}
						/// <summary>
						/// Constructor for copying with special flags.
						/// </summary>
						/// <param name="source">The variable to copy.</param>
						/// <param name="beginInit">True if the Init() will be called at first.</param>
						/// <param name="excludeExpressions">True if the expressions have to be excluded.</param>
						protected DiagnosisT(DiagnosisT source, bool beginInit, bool excludeExpressions): base(source, beginInit, excludeExpressions)
						{
							SetFields();
						}
						#endregion .$ Constructors .$

						#region .$ Helper methods .$
						private void SetFields()
						{
							diagnosticMemory = (DiagnosticMemoryT)Members["DiagnosticMemory"];
						}
						#endregion .$ Helper methods .$

						#region IDiagnosisT Members

						/// <summary>
						/// Exposes the concrete field as IDiagnosticMemoryT, which relies on
						/// DiagnosticMemoryT implementing that interface.
						/// </summary>
						IDiagnosticMemoryT IDiagnosisT.DiagnosticMemory
						{
							get
							{
								return diagnosticMemory;
							}
						}
						/// <summary>
						/// Gives an IDiagnosisT caller the concrete DiagnosisT, the same way
						/// DataT's GetVar does.
						/// </summary>
						DiagnosisT IDiagnosisT.GetVar()
						{
							return this;
						}
						#endregion
					}
					#endregion .$ Class DiagnosisT .$
				}
				#endregion .$ Class DataT .$
			}
			#endregion .$ Sub Class DeviceT .$
		}
		#endregion .$ Class CmmoBaseT .$
		#endregion .$ Sub Class CmmoBaseT of EXCM .$
	}
	#endregion .$ Class EXCMVarsT .$
}
