/*
 * Exposes a device's commanded and measured values through explicit IDataT properties, each
 * returning a DataT field, and defines the nested DiagnosisT composite, which holds one
 * diagnostic-memory child. DiagnosisT is built in one of two ways: from a name and a variant
 * factory, which creates and registers the child, or by copying an existing instance. After a
 * copy, the typed field is re-bound from the copy's member collection by name. Because the
 * interface members are explicit, callers reach these values only through an IDataT or IDiagnosisT
 * reference.
 */
namespace Zallevia.TORNETOR.PlugInImplementation.CmmoSt {
    public partial class CMMOSTVarsT : Zallevia.TORNETOR.PlugInBase.Drives.DrivesVarsT, ICMMOSTVarsT {
        public partial class CmmoBaseT : Zallevia.EditorSDK.Data.GenBaseComplexVar, CMMOSTVarsT.ICmmoBaseT {
            public partial class DeviceT : Zallevia.EditorSDK.Data.GenBaseComplexVar, CMMOSTVarsT.CmmoBaseT.IDeviceT {
                public partial class DataT : Zallevia.EditorSDK.Data.GenBaseComplexVar, CMMOSTVarsT.CmmoBaseT.DeviceT.IDataT {
					/// <summary>
					/// Every IDataT property here has only a getter that returns the field's
					/// current value, so the interface cannot replace any of these fields.
					/// </summary>
					Zallevia.EditorSDK.Data.StringVar CMMOSTVarsT.CmmoBaseT.DeviceT.IDataT.RecordNumberString {
                        get { return recordNumberString; }
                    }
                    CMMOSTVarsT.TypePositionT CMMOSTVarsT.CmmoBaseT.DeviceT.IDataT.TargetPosition {
                        get { return targetPosition; }
                    }
                    CMMOSTVarsT.TypePositionT CMMOSTVarsT.CmmoBaseT.DeviceT.IDataT.ActualPosition {
                        get { return actualPosition; }
                    }
                    CMMOSTVarsT.TypeVelocityT CMMOSTVarsT.CmmoBaseT.DeviceT.IDataT.TargetVelocity {
                        get { return targetVelocity; }
                    }
                    CMMOSTVarsT.TypeVelocityT CMMOSTVarsT.CmmoBaseT.DeviceT.IDataT.ActualVelocity {
                        get { return actualVelocity; }
                    }
                    CMMOSTVarsT.TypeAccelerationT CMMOSTVarsT.CmmoBaseT.DeviceT.IDataT.TargetAcceleration {
                        get { return targetAcceleration; }
                    }
                    CMMOSTVarsT.TypeAccelerationT CMMOSTVarsT.CmmoBaseT.DeviceT.IDataT.ActualAcceleration {
                        get { return actualAcceleration; }
                    }
                    CMMOSTVarsT.TypeForceT CMMOSTVarsT.CmmoBaseT.DeviceT.IDataT.TargetForce {
                        get { return targetForce; }
                    }
                    CMMOSTVarsT.TypeForceT CMMOSTVarsT.CmmoBaseT.DeviceT.IDataT.ActualForce {
                        get { return actualForce; }
                    }
                    CMMOSTVarsT.TypeCurrentT CMMOSTVarsT.CmmoBaseT.DeviceT.IDataT.MotorCurrent {
                        get { return motorCurrent; }
                    }
                    CMMOSTVarsT.TypePositionT CMMOSTVarsT.CmmoBaseT.DeviceT.IDataT.ContouringError {
                        get { return contouringError; }
                    }
                    CMMOSTVarsT.TypeTemperatureT CMMOSTVarsT.CmmoBaseT.DeviceT.IDataT.PowerStageTemperature {
                        get { return powerStageTemperature; }
                    }
                    CMMOSTVarsT.TypeTemperatureT CMMOSTVarsT.CmmoBaseT.DeviceT.IDataT.CpuTemperature {
                        get { return cpuTemperature; }
                    }
                    CMMOSTVarsT.TypeVoltageT CMMOSTVarsT.CmmoBaseT.DeviceT.IDataT.IntermediateCircuitVoltage {
                        get { return intermediateCircuitVoltage; }
                    }
                    CMMOSTVarsT.TypeVoltageT CMMOSTVarsT.CmmoBaseT.DeviceT.IDataT.LogicVoltage {
                        get { return logicVoltage; }
                    }
                    CMMOSTVarsT.TypeI2TLevelT CMMOSTVarsT.CmmoBaseT.DeviceT.IDataT.I2TLevel {
                        get { return i2TLevel; }
                    }
                    CMMOSTVarsT.CmmoBaseT.DeviceT.DataT.IDiagnosisT CMMOSTVarsT.CmmoBaseT.DeviceT.IDataT.Diagnosis {
                        get { return diagnosis; }
                    }

					/// <summary>
					/// Lets code holding only the IDataT interface get back the concrete DataT
					/// instance.
					/// </summary>
					CMMOSTVarsT.CmmoBaseT.DeviceT.DataT CMMOSTVarsT.CmmoBaseT.DeviceT.IDataT.GetVar() { return this; }
                    public partial class DiagnosisT : Zallevia.EditorSDK.Data.GenBaseComplexVar, CMMOSTVarsT.CmmoBaseT.DeviceT.DataT.IDiagnosisT {
                        /// <summary>
                        /// Typed shortcut to the child that is also stored in Members under the key
                        /// DiagnosticMemory, so both must refer to the same object.
                        /// </summary>
                        private CMMOSTVarsT.CmmoBaseT.DeviceT.DataT.DiagnosisT.DiagnosticMemoryT diagnosticMemory;

						/// <summary>
						/// Fresh construction creates the child with the given factory, stores it
						/// in the field and adds it to the member collection in one expression, so
						/// field and collection agree from the start.
						/// </summary>
						public DiagnosisT(string name, Zallevia.EditorSDK.Data.VariantFactory varFactory) : base(name) {
                            base.DefaultSaveData = true;
                            this.Add(diagnosticMemory = new CMMOSTVarsT.CmmoBaseT.DeviceT.DataT.DiagnosisT.DiagnosticMemoryT("DiagnosticMemory", varFactory));
                            // Fixed is set only after the child has been added, so the member set
                            // is complete by the time it is marked fixed.
                            base.Fixed = true;
                        }

                        /// <summary>
                        /// SetFields reads the child from this instance's own Members. The field
                        /// therefore points at whatever the base copy constructor placed there, not
                        /// at the source's field.
                        /// </summary>
                        public DiagnosisT(CMMOSTVarsT.CmmoBaseT.DeviceT.DataT.DiagnosisT source) : base(source) {
                            SetFields();
                        }

						/// <summary>
						/// Works like the public copy constructor, but passes beginInit and
						/// excludeExpressions unchanged to the base. Being protected, it is
						/// reachable only from this class and derived types.
						/// </summary>
						protected DiagnosisT(CMMOSTVarsT.CmmoBaseT.DeviceT.DataT.DiagnosisT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions) {
                            SetFields();
                        }

						private void SetFields() {
                            // The key must match the name used in the first constructor. The cast
                            // throws InvalidCastException if that entry holds a different type.
                            this.diagnosticMemory = ((CMMOSTVarsT.CmmoBaseT.DeviceT.DataT.DiagnosisT.DiagnosticMemoryT)(this.Members["DiagnosticMemory"]));
                        }

						CMMOSTVarsT.CmmoBaseT.DeviceT.DataT.DiagnosisT.IDiagnosticMemoryT CMMOSTVarsT.CmmoBaseT.DeviceT.DataT.IDiagnosisT.DiagnosticMemory {
                            get { return diagnosticMemory; }
                        }
                        /// <summary>
                        /// Returns this instance as the concrete DiagnosisT for code holding only
                        /// the IDiagnosisT interface.
                        /// </summary>
                        CMMOSTVarsT.CmmoBaseT.DeviceT.DataT.DiagnosisT CMMOSTVarsT.CmmoBaseT.DeviceT.DataT.IDiagnosisT.GetVar() { return this; }
					}
				}
			}
		}
	}
}
