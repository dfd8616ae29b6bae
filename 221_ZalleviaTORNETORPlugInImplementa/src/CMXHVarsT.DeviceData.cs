/*
 * Builds a fixed tree of named editor variables for one device data record: target and actual
 * positions, velocities and accelerations, motor currents, contouring errors, distance counters,
 * voltages and a nested diagnosis group. The name-and-factory constructor creates each child,
 * registers it with Add under a string key and caches it in a typed field. The copy constructors
 * let the base class copy the members and then call SetFields, which reads each cached field back
 * out of Members by the same key. The explicit IDataT and IDiagnosisT properties return those
 * cached fields, so the keys passed to Add and to SetFields must match exactly.
 */
namespace Zallevia.TORNETOR.PlugInImplementation.Cmxh
{
    public partial class CMXHVarsT : Zallevia.TORNETOR.PlugInBase.Drives.DrivesVarsT, ICMXHVarsT
    {
        public partial class CmmoBaseT : Zallevia.EditorSDK.Data.GenBaseComplexVar, ICmmoBaseT
        {
            public partial class DeviceT : Zallevia.EditorSDK.Data.GenBaseComplexVar, IDeviceT
            {
                public partial class DataT : Zallevia.EditorSDK.Data.GenBaseComplexVar, IDataT
                {
                    /// <summary>
                    /// Fresh-construction path, as opposed to copying. The factory goes to every
                    /// composite child type, while the plain IntVar and UIntVar members are built
                    /// without it. Each Add both registers a child and assigns the typed field in
                    /// one expression, so after this constructor every field below is non-null.
                    /// </summary>
                    public DataT(string name, Zallevia.EditorSDK.Data.VariantFactory varFactory)
                        : base(name)
                    {
                        // Applies only to this group itself; default(SaveModes) picks the enum's
                        // zero value rather than a named mode.
                        base.DefaultSaveData = true;
                        base.SaveMode = default(Zallevia.EditorSDK.Data.Variable.SaveModes);

                        // The string given here is the key that SetFields later looks up in
                        // Members, so renaming it means changing both places.
                        Add(recordNumber = new Zallevia.EditorSDK.Data.IntVar("RecordNumber"));

                        // Positions come in target/actual pairs for M1, M2, X and Y, and all eight
                        // share TypePositionT.
                        Add(targetPositionM1 = new TypePositionT("TargetPositionM1", varFactory));
                        Add(targetPositionM2 = new TypePositionT("TargetPositionM2", varFactory));
                        Add(targetPositionX = new TypePositionT("TargetPositionX", varFactory));
                        Add(targetPositionY = new TypePositionT("TargetPositionY", varFactory));
                        Add(actualPositionM1 = new TypePositionT("ActualPositionM1", varFactory));
                        Add(actualPositionM2 = new TypePositionT("ActualPositionM2", varFactory));
                        Add(actualPositionX = new TypePositionT("ActualPositionX", varFactory));
                        Add(actualPositionY = new TypePositionT("ActualPositionY", varFactory));
                        
                        // Velocities and accelerations exist only for M1 and M2, not for X and Y.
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

                        // Contouring errors reuse TypePositionT, so they carry the same variable
                        // type as the position members.
                        Add(contouringErrorM1 = new TypePositionT("ContouringErrorM1", varFactory));
                        Add(contouringErrorM2 = new TypePositionT("ContouringErrorM2", varFactory));

                        // Two counter pairs: raw UIntVar values named with the Device suffix, and
                        // typed counters with separate types for X (TypeKmCountXT) and Y
                        // (TypeKmCountYT).
                        Add(kmCounterXDevice = new Zallevia.EditorSDK.Data.UIntVar("KmCounterXDevice"));
                        Add(kmCounterYDevice = new Zallevia.EditorSDK.Data.UIntVar("KmCounterYDevice"));
                        Add(kmCounterX = new TypeKmCountXT("KmCounterX", varFactory));
                        Add(kmCounterY = new TypeKmCountYT("KmCounterY", varFactory));

                        Add(intermediateCircuitVoltage = new TypeVoltageT("IntermediateCircuitVoltage", varFactory));
                        Add(logicVoltage = new TypeVoltageT("LogicVoltage", varFactory));

                        // The diagnosis group receives the same factory and builds its own child
                        // in its own constructor.
                        Add(diagnosis = new DiagnosisT("Diagnosis", varFactory));

                        // Only these three plain members get DefaultSaveData set here. The
                        // composite children are left to their own constructors, as DiagnosisT
                        // does for itself.
                        kmCounterYDevice.DefaultSaveData = true;
                        kmCounterXDevice.DefaultSaveData = true;
                        recordNumber.DefaultSaveData = true;

                        // Set last, after every Add call, so the member list is complete before
                        // Fixed is raised.
                        Fixed = true;
                    }

                    /// <summary>
                    /// Copy path: base(source) supplies the members, but none of the Add
                    /// assignments run. Without SetFields every typed field would stay null, and
                    /// every IDataT property would return null.
                    /// </summary>
                    public DataT(DataT source)
                    : base(source)
                    {
                        SetFields();
                    }

                    /// <summary>
                    /// Same rebinding as the public copy constructor. beginInit and
                    /// excludeExpressions are only forwarded to the base copy and are not used
                    /// here.
                    /// </summary>
                    protected DataT(DataT source, bool beginInit, bool excludeExpressions)
                        : base(source, beginInit, excludeExpressions)
                    {
                        SetFields();
                    }

                    /// <summary>
                    /// Adds nothing beyond the base initialisation. It is the place to hook extra
                    /// per-record setup that needs the calculator factory.
                    /// </summary>
                    protected override void DoInit(Zallevia.EditorSDK.Data.CalculatorFactory calcFactory)
                    {
                        base.DoInit(calcFactory);
                    }

                    /// <summary>
                    /// Rebinds every cached field from Members by key after a copy. Each cast
                    /// assumes the copied member has the same concrete type that the
                    /// name-and-factory constructor added; a different type under a key makes the
                    /// cast throw InvalidCastException.
                    /// </summary>
                    private void SetFields()
                    {
                        recordNumber = (Zallevia.EditorSDK.Data.IntVar)Members["RecordNumber"];

                        // Position keys must stay identical to the names used in the constructor's
                        // Add calls for positions.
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

                        // Device counters are read back as UIntVar and the typed counters as their
                        // separate X and Y types, matching how they were added.
                        kmCounterXDevice = (Zallevia.EditorSDK.Data.UIntVar)Members["KmCounterXDevice"];
                        kmCounterYDevice = (Zallevia.EditorSDK.Data.UIntVar)Members["KmCounterYDevice"];
                        kmCounterX = (TypeKmCountXT)Members["KmCounterX"];
                        kmCounterY = (TypeKmCountYT)Members["KmCounterY"];

                        intermediateCircuitVoltage = (TypeVoltageT)Members["IntermediateCircuitVoltage"];
                        logicVoltage = (TypeVoltageT)Members["LogicVoltage"];

                        // Diagnosis is rebound to the copied group, whose own copy constructor has
                        // already rebound its DiagnosticMemory field.
                        diagnosis = (DiagnosisT)Members["Diagnosis"];
                    }

                    // IDataT
                    Zallevia.EditorSDK.Data.IntVar IDataT.RecordNumber
                    {
                        // Explicit interface implementation, reachable only through an IDataT
                        // reference. It returns the cached field directly, so it reflects whatever
                        // the last constructor or SetFields stored, with no lookup in Members.
                        get { return recordNumber; }
                    }

                    TypePositionT IDataT.TargetPositionM1
                    {
                        get { return targetPositionM1; }
                    }

                    TypePositionT IDataT.TargetPositionM2
                    {
                        get { return targetPositionM2; }
                    }

                    TypePositionT IDataT.TargetPositionX
                    {
                        get { return targetPositionX; }
                    }

                    TypePositionT IDataT.TargetPositionY
                    {
                        get { return targetPositionY; }
                    }

                    TypePositionT IDataT.ActualPositionM1
                    {
                        get { return actualPositionM1; }
                    }

                    TypePositionT IDataT.ActualPositionM2
                    {
                        get { return actualPositionM2; }
                    }

                    TypePositionT IDataT.ActualPositionX
                    {
                        get { return actualPositionX; }
                    }

                    TypePositionT IDataT.ActualPositionY
                    {
                        get { return actualPositionY; }
                    }

                    TypeVelocityT IDataT.TargetVelocityM1
                    {
                        get { return targetVelocityM1; }
                    }

                    TypeVelocityT IDataT.TargetVelocityM2
                    {
                        get { return targetVelocityM2; }
                    }

                    TypeVelocityT IDataT.ActualVelocityM1
                    {
                        get { return actualVelocityM1; }
                    }

                    TypeVelocityT IDataT.ActualVelocityM2
                    {
                        get { return actualVelocityM2; }
                    }

                    TypeAccelerationT IDataT.TargetAccelerationM1
                    {
                        get { return targetAccelerationM1; }
                    }

                    TypeAccelerationT IDataT.TargetAccelerationM2
                    {
                        get { return targetAccelerationM2; }
                    }

                    TypeAccelerationT IDataT.ActualAccelerationM1
                    {
                        get { return actualAccelerationM1; }
                    }

                    TypeAccelerationT IDataT.ActualAccelerationM2
                    {
                        get { return actualAccelerationM2; }
                    }

                    TypeCurrentT IDataT.MotorCurrentM1
                    {
                        get { return motorCurrentM1; }
                    }

                    TypeCurrentT IDataT.MotorCurrentM2
                    {
                        get { return motorCurrentM2; }
                    }

                    TypePositionT IDataT.ContouringErrorM1
                    {
                        get { return contouringErrorM1; }
                    }

                    TypePositionT IDataT.ContouringErrorM2
                    {
                        get { return contouringErrorM2; }
                    }

                    Zallevia.EditorSDK.Data.UIntVar IDataT.KmCounterXDevice
                    {
                        get { return kmCounterXDevice; }
                    }

                    Zallevia.EditorSDK.Data.UIntVar IDataT.KmCounterYDevice
                    {
                        get { return kmCounterYDevice; }
                    }

                    TypeKmCountXT IDataT.KmCounterX
                    {
                        get { return kmCounterX; }
                    }

                    TypeKmCountYT IDataT.KmCounterY
                    {
                        get { return kmCounterY; }
                    }

                    TypeVoltageT IDataT.IntermediateCircuitVoltage
                    {
                        get { return intermediateCircuitVoltage; }
                    }

                    TypeVoltageT IDataT.LogicVoltage
                    {
                        get { return logicVoltage; }
                    }

                    DataT.IDiagnosisT IDataT.Diagnosis
                    {
                        // Returns the concrete DiagnosisT through the IDiagnosisT interface;
                        // callers reach DiagnosisT itself through that interface's GetVar.
                        get { return diagnosis; }
                    }

                    DataT IDataT.GetVar()
                    {
                        // Lets code holding only an IDataT get back the concrete DataT instance,
                        // the same object and not a copy.
                        return this;
                    }


                    public partial class DiagnosisT : Zallevia.EditorSDK.Data.GenBaseComplexVar, DataT.IDiagnosisT
                    {
                        /// <summary>
                        /// Diagnosis group with a single member, built the same way as DataT:
                        /// register with Add, cache the field, then set Fixed.
                        /// </summary>
                        public DiagnosisT(string name, Zallevia.EditorSDK.Data.VariantFactory varFactory)
                            : base(name)
                        {
                            // Unlike DataT, this constructor leaves SaveMode at whatever the base
                            // sets and only turns on DefaultSaveData.
                            base.DefaultSaveData = true;

                            Add(diagnosticMemory = new DiagnosticMemoryT("DiagnosticMemory", varFactory));

                            Fixed = true;
                        }

                        /// <summary>
                        /// After the base copies the members, SetFields must run so that
                        /// diagnosticMemory points at the copied child rather than staying null.
                        /// </summary>
                        public DiagnosisT(DiagnosisT source)
                        : base(source)
                        {
                            SetFields();
                        }

                        /// <summary>
                        /// Forwards beginInit and excludeExpressions unchanged to the base copy,
                        /// then rebinds the single field.
                        /// </summary>
                        protected DiagnosisT(DiagnosisT source, bool beginInit, bool excludeExpressions)
                            : base(source, beginInit, excludeExpressions)
                        {
                            SetFields();
                        }

                        private void SetFields()
                        {
                            // The key has to equal the name given to the DiagnosticMemoryT in the
                            // name-and-factory constructor, and the cast requires that concrete
                            // type.
                            diagnosticMemory = (DiagnosticMemoryT)Members["DiagnosticMemory"];
                        }

                        // IDiagnosisT
                        IDiagnosticMemoryT DataT.IDiagnosisT.DiagnosticMemory
                        {
                            // Hands out the concrete field typed as IDiagnosticMemoryT.
                            get { return diagnosticMemory; }
                        }

                        /// <summary>
                        /// Returns this same instance, giving interface holders access to the
                        /// concrete DiagnosisT.
                        /// </summary>
                        DiagnosisT DataT.IDiagnosisT.GetVar()
                        {
                            return this;
                        }

                        /// <summary>
                        /// Assigned only by the name-and-factory constructor or by SetFields.
                        /// </summary>
                        private DiagnosticMemoryT diagnosticMemory;
                    }
                    /// <summary>
                    /// Record fields: each is assigned either through the Add expressions in the
                    /// name-and-factory constructor or by SetFields after a copy, and nowhere else
                    /// in this class.
                    /// </summary>
                    private Zallevia.EditorSDK.Data.IntVar recordNumber;
                    private TypePositionT targetPositionM1;
                    private TypePositionT targetPositionM2;
                    private TypePositionT targetPositionX;
                    private TypePositionT targetPositionY;
                    private TypePositionT actualPositionM1;
                    private TypePositionT actualPositionM2;
                    private TypePositionT actualPositionX;
                    private TypePositionT actualPositionY;

                    /// <summary>
                    /// Velocity and acceleration fields cover only M1 and M2.
                    /// </summary>
                    private TypeVelocityT targetVelocityM1; 
                    private TypeVelocityT targetVelocityM2; 
                    private TypeVelocityT actualVelocityM1; 
                    private TypeVelocityT actualVelocityM2; 

                    private TypeAccelerationT targetAccelerationM1; 
                    private TypeAccelerationT targetAccelerationM2; 
                    private TypeAccelerationT actualAccelerationM1; 
                    private TypeAccelerationT actualAccelerationM2; 

                    private TypeCurrentT motorCurrentM1;
                    private TypeCurrentT motorCurrentM2;

                    /// <summary>
                    /// Same field type as the positions, matching the TypePositionT instances
                    /// created for the contouring errors.
                    /// </summary>
                    private TypePositionT contouringErrorM1;
                    private TypePositionT contouringErrorM2;
                    
                    /// <summary>
                    /// Raw device counters kept as plain unsigned values, next to the typed X and Y
                    /// counters that follow.
                    /// </summary>
                    private Zallevia.EditorSDK.Data.UIntVar kmCounterXDevice;
                    private Zallevia.EditorSDK.Data.UIntVar kmCounterYDevice;
                    private TypeKmCountXT kmCounterX;
                    private TypeKmCountYT kmCounterY;
                    
                    /// <summary>
                    /// Both voltages share TypeVoltageT and differ only by their member key.
                    /// </summary>
                    private TypeVoltageT intermediateCircuitVoltage;
                    private TypeVoltageT logicVoltage;

                    /// <summary>
                    /// Typed as the concrete DiagnosisT; the interface property exposes it as
                    /// IDiagnosisT.
                    /// </summary>
                    private DiagnosisT diagnosis;
                }
            }
        }
    }
}
