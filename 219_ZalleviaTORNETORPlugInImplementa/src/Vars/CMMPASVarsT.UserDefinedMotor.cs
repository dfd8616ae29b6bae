using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInBase.Drives;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs
{
    public partial class CMMPASVarsT : DrivesVarsT, ICMMPASVarsT
    {
        /// <summary>A user-defined motor (the project's one and the one its settings dialog edits).</summary>
        public interface IUserDefinedMotorTypeT : CmmpAsT.ConfigurationT.IUserDefinedMotorT
        {
        }

        public partial class CmmpAsT
        {
            public partial class ConfigurationT
            {
                public partial class UserDefinedMotorT : IUserDefinedMotorTypeT
                {
                }
            }
        }

        /// <summary>A value shown in its display unit.</summary>
        public class TypeDisplayValueT : GenBaseComplexVar
        {
            public TypeDisplayValueT(string name, VariantFactory varFactory)
                : base(name)
            {
                DefaultSaveData = true;
                Add(new DoubleVar("DisplayValue") { DefaultSaveData = true });
                Fixed = true;
            }

            public TypeDisplayValueT(TypeDisplayValueT source)
                : base(source)
            {
            }

            protected TypeDisplayValueT(TypeDisplayValueT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }
        }

        /// <summary>
        /// The parameters of a user-defined motor as its settings dialog edits them (read and written through the
        /// parameter paths of Constants.Types.TypeUserDefinedMotorParameters).
        /// </summary>
        public class TypeUserDefinedMotorParametersT : GenBaseComplexVar
        {
            public TypeUserDefinedMotorParametersT(string name, VariantFactory varFactory)
                : base(name)
            {
                DefaultSaveData = true;
                Add(new StringVar("MotorName") { DefaultSaveData = true });
                Add(new BoolVar("Brake") { DefaultSaveData = true });
                Add(new IntVar("NominalVoltage") { DefaultSaveData = true });
                Add(new TypeDisplayValueT("RotorMomentOfInertia", varFactory));
                Add(new TypeDisplayValueT("MotorInductance", varFactory));
                Add(new TypeDisplayValueT("MotorResistance", varFactory));
                Add(new TypeDisplayValueT("TorqueConstant", varFactory));
                Add(new TypeDisplayValueT("SpeedLimit", varFactory));
                Add(new TypeDisplayValueT("RatedCurrentTemp", varFactory));
                Add(new TypeDisplayValueT("MaximumCurrent", varFactory));
                Add(new TypeDisplayValueT("MaximumTorque", varFactory));
                Add(new IntVar("PolePairs") { DefaultSaveData = true });
                Add(new UserDefinedMotorEncoderTypesT("EncoderType", varFactory));
                Add(new IntVar("EncoderLineCount") { DefaultSaveData = true });
                Add(new UserDefinedMotorEncoderPowerSuppliesT("EncoderPowerSupply", varFactory));
                Add(new BoolVar("EncoderOptionABTrackOrZ0Track") { DefaultSaveData = true });
                Add(new BoolVar("EncoderOptionZeroTrackOrReferencePulse") { DefaultSaveData = true });
                Add(new BoolVar("EncoderOptionHallSignalOrZ1Track") { DefaultSaveData = true });
                Add(new BoolVar("EncoderOptionYaskawaInterface") { DefaultSaveData = true });
                Add(new StringVar("Input") { DefaultSaveData = true });
                Add(new UserDefinedMotorTemperatureMonitoringTypesT("TemperatureMonitoringType", varFactory));
                Add(new UserDefinedMotorTemperatureMonitoringDigitalSensorTypesT("TemperatureMonitoringDigitalSensorType", varFactory));
                Add(new UserDefinedMotorTemperatureMonitoringAnalogueSensorTypesT("TemperatureMonitoringAnalogueSensorType", varFactory));
                Add(new BoolVar("TemperatureMonitoringAnalogueWarningActive") { DefaultSaveData = true });
                Add(new TypeDisplayValueT("TemperatureMonitoringAnalogueWarningValue", varFactory));
                Add(new TypeDisplayValueT("TemperatureMonitoringAnalogueOverTemperatureValue", varFactory));
                Add(new BoolVar("TemperatureMonitoringAnalogueShortCircuitMonitoringActive") { DefaultSaveData = true });
                Add(new TypeDisplayValueT("TemperatureMonitoringAnalogueShortCircuitMonitoringValue", varFactory));
                Add(new BoolVar("TemperatureMonitoringAnalogueWireBreakageMonitoringActive") { DefaultSaveData = true });
                Add(new TypeDisplayValueT("TemperatureMonitoringAnalogueWireBreakageMonitoringValue", varFactory));
                Add(new TypeDisplayValueT("TemperatureMonitoringAnalogueResistance25", varFactory));
                Add(new TypeDisplayValueT("TemperatureMonitoringAnalogueResistance100", varFactory));
                Fixed = true;
            }

            public TypeUserDefinedMotorParametersT(TypeUserDefinedMotorParametersT source)
                : base(source)
            {
            }

            protected TypeUserDefinedMotorParametersT(TypeUserDefinedMotorParametersT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
            }
        }
    }
}
