using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.CmmtAs.CommonLib
{
    /// <summary>
    /// List of all InternalParameter-Addresses which are used in multiple projects
    /// </summary>
    public static class InternalParameterAddresses
    {
        /// <summary>
        /// I13
        /// </summary>
        public const string I13_AddressString = "I13";
        /// <summary>
        /// I14
        /// </summary>
        public const string I14_AddressString = "I14";
        /// <summary>
        /// I15
        /// </summary>
        public const string I15_AddressString = "I15";
        /// <summary>
        /// I16
        /// </summary>
        public const string I16_AddressString = "I16";
        /// <summary>
        /// I18
        /// </summary>
        public const string I18_AddressString = "I18";
        /// <summary>
        /// I19
        /// </summary>
        public const string I19_AddressString = "I19";
        /// <summary>
        /// I20
        /// </summary>
        public const string I20_AddressString = "I20";
        /// <summary>
        /// I21
        /// </summary>
        public const string I21_AddressString = "I21";
        /// <summary>
        /// I22
        /// </summary>
        public const string I22_AddressString = "I22";
        /// <summary>
        /// I23
        /// </summary>
        public const string I23_AddressString = "I23";
        /// <summary>
        /// I24
        /// </summary>
        public const string I24_AddressString = "I24";
        /// <summary>
        /// I25
        /// </summary>
        public const string I25_AddressString = "I25";
        /// <summary>
        /// I26
        /// </summary>
        public const string I26_AddressString = "I26";
        /// <summary>
        /// I27
        /// </summary>
        public const string I27_AddressString = "I27";
        /// <summary>
        /// I28
        /// </summary>
        public const string I28_AddressString = "I28";
        /// <summary>
        /// I29
        /// </summary>
        public const string I29_AddressString = "I29";
        /// <summary>
        /// I30
        /// </summary>
        public const string I30_AddressString = "I30";
        /// <summary>
        /// I31
        /// </summary>
        public const string I31_AddressString = "I31";
        /// <summary>
        /// I32
        /// </summary>
        public const string I32_AddressString = "I32";
        /// <summary>
        /// I33
        /// </summary>
        public const string I33_AddressString = "I33";
        /// <summary>
        /// I36
        /// </summary>
        public const string I36_AddressString = "I36";
        /// <summary>
        /// I37
        /// </summary>
        public const string I37_AddressString = "I37";
        /// <summary>
        /// I38
        /// </summary>
        public const string I38_AddressString = "I38";
        /// <summary>
        /// I39
        /// </summary>
        public const string I39_AddressString = "I39";
        /// <summary>
        /// I40
        /// </summary>
        public const string I40_AddressString = "I40";
        /// <summary>
        /// I41
        /// </summary>
        public const string I41_AddressString = "I41";
        /// <summary>
        /// I42
        /// </summary>
        public const string I42_AddressString = "I42";
        /// <summary>
        /// I43
        /// </summary>
        public const string I43_AddressString = "I43";
        /// <summary>
        /// I44
        /// </summary>
        public const string I44_AddressString = "I44";
        /// <summary>
        /// I45
        /// </summary>
        public const string I45_AddressString = "I45";
        /// <summary>
        /// I46
        /// </summary>
        public const string I46_AddressString = "I46";
        /// <summary>
        /// I48
        /// </summary>
        public const string I48_AddressString = "I48";
        /// <summary>
        /// I49
        /// </summary>
        public const string I49_AddressString = "I49";
        /// <summary>
        /// I55
        /// </summary>
        public const string I55_AddressString = "I55";
        /// <summary>
        /// I56
        /// </summary>
        public const string I56_AddressString = "I56";
        /// <summary>
        /// I57
        /// </summary>
        public const string I57_AddressString = "I57";
        /// <summary>
        /// I58
        /// </summary>
        public const string I58_AddressString = "I58";
        /// <summary>
        /// I59
        /// </summary>
        public const string I59_AddressString = "I59";
        /// <summary>
        /// I60
        /// </summary>
        public const string I60_AddressString = "I60";
        /// <summary>
        /// I61
        /// </summary>
        public const string I61_AddressString = "I61";
        /// <summary>
        /// I62
        /// </summary>
        public const string I62_AddressString = "I62";
        /// <summary>
        /// I63
        /// </summary>
        public const string I63_AddressString = "I63";
        /// <summary>
        /// I64
        /// </summary>
        public const string I64_AddressString = "I64";

        /// <summary>
        /// I13
        /// </summary>
        public static InternalParameterAddress I13 => new InternalParameterAddress("double", 13u);
        /// <summary>
        /// I14
        /// </summary>
        public static InternalParameterAddress I14 => new InternalParameterAddress("float", 14u);
        /// <summary>
        /// I15
        /// </summary>
        public static InternalParameterAddress I15 => new InternalParameterAddress("float", 15u);
        /// <summary>
        /// I16
        /// </summary>
        public static InternalParameterAddress I16 => new InternalParameterAddress("float", 16u);
        /// <summary>
        /// I18
        /// </summary>
        public static InternalParameterAddress I18 => new InternalParameterAddress("RoleList", 18u);
        /// <summary>
        /// I19
        /// </summary>
        public static InternalParameterAddress I19 => new InternalParameterAddress("string", 19u);
        /// <summary>
        /// I20
        /// </summary>
        public static InternalParameterAddress I20 => new InternalParameterAddress("float", 20u);
        /// <summary>
        /// I21
        /// </summary>
        public static InternalParameterAddress I21 => new InternalParameterAddress("UintStringDictionary", 21u);
        /// <summary>
        /// I22
        /// </summary>
        public static InternalParameterAddress I22 => new InternalParameterAddress("UintStringDictionary", 22u);
        /// <summary>
        /// I23
        /// </summary>
        public static InternalParameterAddress I23 => new InternalParameterAddress("UintStringDictionary", 23u);
        /// <summary>
        /// I24
        /// </summary>
        public static InternalParameterAddress I24 => new InternalParameterAddress("SimulationResult", 24u);
        /// <summary>
        /// I25
        /// </summary>
        public static InternalParameterAddress I25 => new InternalParameterAddress("float", 25u);
        /// <summary>
        /// I26
        /// </summary>
        public static InternalParameterAddress I26 => new InternalParameterAddress("float", 26u);
        /// <summary>
        /// I27
        /// </summary>
        public static InternalParameterAddress I27 => new InternalParameterAddress("double", 27u);
        /// <summary>
        /// I28
        /// </summary>
        public static InternalParameterAddress I28 => new InternalParameterAddress("string", 28u);
        /// <summary>
        /// I29
        /// </summary>
        public static InternalParameterAddress I29 => new InternalParameterAddress("password", 29u);
        /// <summary>
        /// I30
        /// </summary>
        public static InternalParameterAddress I30 => new InternalParameterAddress("SimulationCondition", 30u);
        /// <summary>
        /// I31
        /// </summary>
        public static InternalParameterAddress I31 => new InternalParameterAddress("double", 31u);
        /// <summary>
        /// I32
        /// </summary>
        public static InternalParameterAddress I32 => new InternalParameterAddress("HwSwitchConfiguration", 32u);
        /// <summary>
        /// I33
        /// </summary>
        public static InternalParameterAddress I33 => new InternalParameterAddress("HwSwitchConfiguration", 33u);
        /// <summary>
        /// I36
        /// </summary>
        public static InternalParameterAddress I36 => new InternalParameterAddress("HomingSwitchConfiguration", 36u);
        /// <summary>
        /// I37
        /// </summary>
        public static InternalParameterAddress I37 => new InternalParameterAddress("double", 37u);
        /// <summary>
        /// I38
        /// </summary>
        public static InternalParameterAddress I38 => new InternalParameterAddress("LimitSwitchesConfiguration", 38u);
        /// <summary>
        /// I39
        /// </summary>
        public static InternalParameterAddress I39 => new InternalParameterAddress("SimulationCondition", 39u);
        /// <summary>
        /// I40
        /// </summary>
        public static InternalParameterAddress I40 => new InternalParameterAddress("SimulationCondition", 40u);
        /// <summary>
        /// I41
        /// </summary>
        public static InternalParameterAddress I41 => new InternalParameterAddress("SimulationCondition", 41u);
        /// <summary>
        /// I42
        /// </summary>
        public static InternalParameterAddress I42 => new InternalParameterAddress("EncoderTypeConfiguration", 42u);
        /// <summary>
        /// I43
        /// </summary>
        public static InternalParameterAddress I43 => new InternalParameterAddress("float", 43u);
        /// <summary>
        /// I44
        /// </summary>
        public static InternalParameterAddress I44 => new InternalParameterAddress("float", 44u);
        /// <summary>
        /// I45
        /// </summary>
        public static InternalParameterAddress I45 => new InternalParameterAddress("float", 45u);
        /// <summary>
        /// I46
        /// </summary>
        public static InternalParameterAddress I46 => new InternalParameterAddress("double", 46u);
        /// <summary>
        /// I48
        /// </summary>
        public static InternalParameterAddress I48 => new InternalParameterAddress("MountingPositionTwoPossibilitiesConfiguration", 48u);
        /// <summary>
        /// I49
        /// </summary>
        public static InternalParameterAddress I49 => new InternalParameterAddress("MountingPositionFourPossibilitiesConfiguration", 49u);
        /// <summary>
        /// I55
        /// </summary>
        public static InternalParameterAddress I55 => new InternalParameterAddress("double", 55u);
        /// <summary>
        /// I56
        /// </summary>
        public static InternalParameterAddress I56 => new InternalParameterAddress("UintStringDictionary", 56u);
        /// <summary>
        /// I57
        /// </summary>
        public static InternalParameterAddress I57 => new InternalParameterAddress("float", 57u);
        /// <summary>
        /// I58
        /// </summary>
        public static InternalParameterAddress I58 => new InternalParameterAddress("UintStringDictionary", 58u);
        /// <summary>
        /// I59
        /// </summary>
        public static InternalParameterAddress I59 => new InternalParameterAddress("float", 59u);
        /// <summary>
        /// I60
        /// </summary>
        public static InternalParameterAddress I60 => new InternalParameterAddress("DataTriggerMode", 60u);
        /// <summary>
        /// I61
        /// </summary>
        public static InternalParameterAddress I61 => new InternalParameterAddress("double", 61u);
        /// <summary>
        /// I62
        /// </summary>
        public static InternalParameterAddress I62 => new InternalParameterAddress("double", 62u);
        /// <summary>
        /// I63
        /// </summary>
        public static InternalParameterAddress I63 => new InternalParameterAddress("UintDoubleDictionary", 63u);
        /// <summary>
        /// I64
        /// </summary>
        public static InternalParameterAddress I64 => new InternalParameterAddress("double", 64u);
        
    }
}
