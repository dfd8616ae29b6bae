namespace Zallevia.ProductDefinition.IoddHandling.IODD_11.Schemas.IODD_Classes
{
    using System.ComponentModel;
    using System.Xml.Serialization;

    //// The rest of the classes of the IODD V1.1 schema (namespace http://www.io-link.com/IODD/2010/10) that IODDLoader
    //// reads, in the style of the generated classes beside them (attributes lower case, elements upper case).

    [XmlType(Namespace = Ns.Iodd11)]
    [XmlRoot("IODevice", Namespace = Ns.Iodd11, IsNullable = false)]
    public class IODevice
    {
        public DocumentInfoT DocumentInfo { get; set; }

        public ProfileBodyT ProfileBody { get; set; }

        public CommNetworkProfileT CommNetworkProfile { get; set; }

        public ExternalTextCollectionT ExternalTextCollection { get; set; }

        public StampT Stamp { get; set; }
    }

    internal static class Ns
    {
        public const string Iodd11 = "http://www.io-link.com/IODD/2010/10";
    }

    [XmlType(Namespace = Ns.Iodd11)]
    public class ProfileBodyT
    {
        public DeviceIdentityT DeviceIdentity { get; set; }

        public DeviceFunctionT DeviceFunction { get; set; }
    }

    [XmlType(Namespace = Ns.Iodd11)]
    public class DeviceIdentityT
    {
        public TextRefT VendorText { get; set; }

        public TextRefT VendorUrl { get; set; }

        public DeviceIdentityTVendorLogo VendorLogo { get; set; }

        public TextRefT DeviceName { get; set; }

        public TextRefT DeviceFamily { get; set; }

        public DeviceVariantCollectionT DeviceVariantCollection { get; set; }

        [XmlAttribute]
        public ushort vendorId { get; set; }

        [XmlAttribute]
        public string vendorName { get; set; }

        [XmlAttribute]
        public uint deviceId { get; set; }

        [XmlAttribute]
        public uint[] additionalDeviceIds { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = Ns.Iodd11)]
    public class DeviceIdentityTVendorLogo
    {
        [XmlAttribute]
        public string name { get; set; }
    }

    [XmlType(Namespace = Ns.Iodd11)]
    public class DeviceVariantCollectionT
    {
        [XmlElement("DeviceVariant")]
        public DeviceVariantT[] DeviceVariant { get; set; }
    }

    [XmlType(Namespace = Ns.Iodd11)]
    public class DeviceFunctionT
    {
        public FeaturesT Features { get; set; }

        public DatatypeCollectionT DatatypeCollection { get; set; }

        public VariableCollectionT VariableCollection { get; set; }

        public ProcessDataCollectionT ProcessDataCollection { get; set; }

        public ErrorTypeCollectionT ErrorTypeCollection { get; set; }

        public EventCollectionT EventCollection { get; set; }

        public UserInterfaceT UserInterface { get; set; }
    }

    [XmlType(Namespace = Ns.Iodd11)]
    public class FeaturesT
    {
        public SupportedAccessLocksT SupportedAccessLocks { get; set; }

        [XmlAttribute]
        public bool blockParameter { get; set; }

        [XmlAttribute]
        public bool dataStorage { get; set; }

        [XmlAttribute]
        public ushort[] profileCharacteristic { get; set; }
    }

    [XmlType(Namespace = Ns.Iodd11)]
    public class SupportedAccessLocksT
    {
        [XmlAttribute]
        public bool parameter { get; set; }

        [XmlAttribute]
        public bool dataStorage { get; set; }

        [XmlAttribute]
        public bool localParameterization { get; set; }

        [XmlAttribute]
        public bool localUserInterface { get; set; }
    }

    [XmlType(Namespace = Ns.Iodd11)]
    public class DatatypeCollectionT
    {
        [XmlElement("Datatype")]
        public DatatypeT[] Datatype { get; set; }
    }

    [XmlType(Namespace = Ns.Iodd11)]
    public class VariableCollectionT
    {
        [XmlElement("StdVariableRef")]
        public VariableCollectionTStdVariableRef[] StdVariableRef { get; set; }

        public VariableCollectionTDirectParameterOverlay DirectParameterOverlay { get; set; }

        [XmlElement("Variable")]
        public VariableCollectionTVariable[] Variable { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = Ns.Iodd11)]
    public class VariableCollectionTStdVariableRef
    {
        [XmlElement("SingleValue", typeof(StdDataItemRefTSingleValue))]
        [XmlElement("StdSingleValueRef", typeof(StdSingleValueRefT))]
        [XmlElement("ValueRange", typeof(StdDataItemRefTValueRange))]
        public object[] Items { get; set; }

        [XmlElement("StdRecordItemRef")]
        public StdRecordItemRefT[] StdRecordItemRef { get; set; }

        [XmlAttribute]
        public string id { get; set; }

        [XmlAttribute]
        public string defaultValue { get; set; }

        [XmlAttribute]
        public byte fixedLengthRestriction { get; set; }

        [XmlIgnore]
        public bool fixedLengthRestrictionSpecified { get; set; }
    }

    [XmlType(Namespace = Ns.Iodd11)]
    public class StdRecordItemRefT
    {
        [XmlElement("SingleValue", typeof(StdDataItemRefTSingleValue))]
        [XmlElement("StdSingleValueRef", typeof(StdSingleValueRefT))]
        [XmlElement("ValueRange", typeof(StdDataItemRefTValueRange))]
        public object[] Items { get; set; }

        [XmlAttribute]
        public byte subindex { get; set; }

        [XmlAttribute]
        public string defaultValue { get; set; }
    }

    [XmlType(Namespace = Ns.Iodd11)]
    public class StdSingleValueRefT
    {
        [XmlAttribute]
        public string value { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = Ns.Iodd11)]
    public class StdDataItemRefTSingleValue
    {
        public TextRefT Name { get; set; }

        [XmlAttribute]
        public string value { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = Ns.Iodd11)]
    public class StdDataItemRefTValueRange
    {
        public TextRefT Name { get; set; }

        [XmlAttribute]
        public string lowerValue { get; set; }

        [XmlAttribute]
        public string upperValue { get; set; }
    }

    [XmlInclude(typeof(VariableT))]
    [XmlInclude(typeof(VariableCollectionTVariable))]
    [XmlInclude(typeof(VariableCollectionTDirectParameterOverlay))]
    [XmlInclude(typeof(IODDStandardVariableT))]
    [XmlType(Namespace = Ns.Iodd11)]
    public class AbstractVariableT : DataItemT
    {
        [XmlElement("RecordItemInfo")]
        public RecordItemInfoT[] RecordItemInfo { get; set; }

        public TextRefT Name { get; set; }

        public TextRefT Description { get; set; }

        [XmlAttribute]
        public AccessRightsT accessRights { get; set; }

        [XmlAttribute]
        public string defaultValue { get; set; }

        [XmlAttribute]
        [DefaultValue(false)]
        public bool dynamic { get; set; }

        [XmlAttribute]
        [DefaultValue(false)]
        public bool modifiesOtherVariables { get; set; }

        [XmlAttribute]
        [DefaultValue(false)]
        public bool excludedFromDataStorage { get; set; }
    }

    [XmlInclude(typeof(VariableCollectionTVariable))]
    [XmlInclude(typeof(IODDStandardVariableT))]
    [XmlType(Namespace = Ns.Iodd11)]
    public class VariableT : AbstractVariableT
    {
        [XmlAttribute]
        public ushort index { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = Ns.Iodd11)]
    public class VariableCollectionTVariable : VariableT
    {
    }

    [XmlType(AnonymousType = true, Namespace = Ns.Iodd11)]
    public class VariableCollectionTDirectParameterOverlay : AbstractVariableT
    {
    }

    [XmlType(Namespace = Ns.Iodd11)]
    public class IODDStandardVariableT : VariableT
    {
    }

    [XmlInclude(typeof(SimpleDatatypeT))]
    [XmlInclude(typeof(BooleanT))]
    [XmlInclude(typeof(IntegerT))]
    [XmlInclude(typeof(UIntegerT))]
    [XmlInclude(typeof(Float32T))]
    [XmlInclude(typeof(StringT))]
    [XmlInclude(typeof(OctetStringT))]
    [XmlInclude(typeof(TimeT))]
    [XmlInclude(typeof(TimeSpanT))]
    [XmlInclude(typeof(ArrayT))]
    [XmlInclude(typeof(RecordT))]
    [XmlInclude(typeof(ProcessDataInUnionT))]
    [XmlInclude(typeof(ProcessDataOutUnionT))]
    [XmlType(Namespace = Ns.Iodd11)]
    public class DatatypeT
    {
        [XmlAttribute]
        public string id { get; set; }
    }

    [XmlType(Namespace = Ns.Iodd11)]
    public class DatatypeRefT
    {
        [XmlAttribute]
        public string datatypeId { get; set; }
    }

    [XmlInclude(typeof(BooleanT))]
    [XmlInclude(typeof(IntegerT))]
    [XmlInclude(typeof(UIntegerT))]
    [XmlInclude(typeof(Float32T))]
    [XmlInclude(typeof(StringT))]
    [XmlInclude(typeof(OctetStringT))]
    [XmlInclude(typeof(TimeT))]
    [XmlInclude(typeof(TimeSpanT))]
    [XmlType(Namespace = Ns.Iodd11)]
    public class SimpleDatatypeT : DatatypeT
    {
    }

    [XmlType(Namespace = Ns.Iodd11)]
    public class BooleanT : SimpleDatatypeT
    {
        [XmlElement("SingleValue")]
        public BooleanValueT[] SingleValue { get; set; }
    }

    [XmlType(Namespace = Ns.Iodd11)]
    public class IntegerT : SimpleDatatypeT
    {
        [XmlElement("SingleValue", typeof(IntegerValueT))]
        [XmlElement("ValueRange", typeof(IntegerValueRangeT))]
        public AbstractValueT[] Items { get; set; }

        [XmlAttribute]
        public ushort bitLength { get; set; }
    }

    [XmlType(Namespace = Ns.Iodd11)]
    public class UIntegerT : SimpleDatatypeT
    {
        [XmlElement("SingleValue", typeof(UIntegerValueT))]
        [XmlElement("ValueRange", typeof(UIntegerValueRangeT))]
        public AbstractValueT[] Items { get; set; }

        [XmlAttribute]
        public ushort bitLength { get; set; }
    }

    [XmlType(Namespace = Ns.Iodd11)]
    public class Float32T : SimpleDatatypeT
    {
        [XmlElement("SingleValue", typeof(Float32ValueT))]
        [XmlElement("ValueRange", typeof(Float32ValueRangeT))]
        public AbstractValueT[] Items { get; set; }
    }

    [XmlType(Namespace = Ns.Iodd11)]
    public class StringT : SimpleDatatypeT
    {
        [XmlAttribute]
        public byte fixedLength { get; set; }

        [XmlAttribute]
        public CharacterEncodingT encoding { get; set; }
    }

    [XmlType(Namespace = Ns.Iodd11)]
    public class OctetStringT : SimpleDatatypeT
    {
        [XmlAttribute]
        public byte fixedLength { get; set; }
    }

    [XmlType(Namespace = Ns.Iodd11)]
    public class TimeT : SimpleDatatypeT
    {
    }

    [XmlType(Namespace = Ns.Iodd11)]
    public class TimeSpanT : SimpleDatatypeT
    {
    }

    [XmlType(Namespace = Ns.Iodd11)]
    public class ArrayT : DatatypeT
    {
        [XmlElement("SimpleDatatype", typeof(SimpleDatatypeT))]
        [XmlElement("DatatypeRef", typeof(DatatypeRefT))]
        public object Item { get; set; }

        [XmlAttribute]
        public byte count { get; set; }

        [XmlAttribute]
        [DefaultValue(true)]
        public bool subindexAccessSupported { get; set; } = true;
    }

    [XmlType(Namespace = Ns.Iodd11)]
    public class RecordT : DatatypeT
    {
        [XmlElement("RecordItem")]
        public RecordItemT[] RecordItem { get; set; }

        [XmlAttribute]
        public ushort bitLength { get; set; }

        [XmlAttribute]
        [DefaultValue(true)]
        public bool subindexAccessSupported { get; set; } = true;
    }

    [XmlType(Namespace = Ns.Iodd11)]
    public class RecordItemT
    {
        [XmlElement("SimpleDatatype", typeof(SimpleDatatypeT))]
        [XmlElement("DatatypeRef", typeof(DatatypeRefT))]
        public object Item { get; set; }

        public TextRefT Name { get; set; }

        public TextRefT Description { get; set; }

        [XmlAttribute]
        public byte subindex { get; set; }

        [XmlAttribute]
        public ushort bitOffset { get; set; }

        [XmlAttribute]
        public AccessRightsT accessRightRestriction { get; set; }

        [XmlIgnore]
        public bool accessRightRestrictionSpecified { get; set; }
    }

    [XmlType(Namespace = Ns.Iodd11)]
    public class ProcessDataInUnionT : DatatypeT
    {
    }

    [XmlType(Namespace = Ns.Iodd11)]
    public class ProcessDataOutUnionT : DatatypeT
    {
    }

    [XmlInclude(typeof(SingleValueT))]
    [XmlInclude(typeof(ValueRangeT))]
    [XmlType(Namespace = Ns.Iodd11)]
    public abstract class AbstractValueT
    {
        public TextRefT Name { get; set; }
    }

    [XmlInclude(typeof(BooleanValueT))]
    [XmlInclude(typeof(IntegerValueT))]
    [XmlInclude(typeof(UIntegerValueT))]
    [XmlInclude(typeof(Float32ValueT))]
    [XmlType(Namespace = Ns.Iodd11)]
    public abstract class SingleValueT : AbstractValueT
    {
    }

    [XmlType(Namespace = Ns.Iodd11)]
    public class BooleanValueT : SingleValueT
    {
        [XmlAttribute]
        public bool value { get; set; }
    }

    [XmlType(Namespace = Ns.Iodd11)]
    public class IntegerValueT : SingleValueT
    {
        [XmlAttribute]
        public long value { get; set; }
    }

    [XmlType(Namespace = Ns.Iodd11)]
    public class UIntegerValueT : SingleValueT
    {
        [XmlAttribute]
        public ulong value { get; set; }
    }

    [XmlType(Namespace = Ns.Iodd11)]
    public class Float32ValueT : SingleValueT
    {
        [XmlAttribute]
        public float value { get; set; }
    }

    [XmlInclude(typeof(IntegerValueRangeT))]
    [XmlInclude(typeof(UIntegerValueRangeT))]
    [XmlInclude(typeof(Float32ValueRangeT))]
    [XmlType(Namespace = Ns.Iodd11)]
    public abstract class ValueRangeT : AbstractValueT
    {
    }

    [XmlType(Namespace = Ns.Iodd11)]
    public class IntegerValueRangeT : ValueRangeT
    {
        [XmlAttribute]
        public long lowerValue { get; set; }

        [XmlAttribute]
        public long upperValue { get; set; }
    }

    [XmlType(Namespace = Ns.Iodd11)]
    public class UIntegerValueRangeT : ValueRangeT
    {
        [XmlAttribute]
        public ulong lowerValue { get; set; }

        [XmlAttribute]
        public ulong upperValue { get; set; }
    }

    [XmlType(Namespace = Ns.Iodd11)]
    public class Float32ValueRangeT : ValueRangeT
    {
        [XmlAttribute]
        public float lowerValue { get; set; }

        [XmlAttribute]
        public float upperValue { get; set; }
    }

    [XmlType(Namespace = Ns.Iodd11)]
    public class ProcessDataCollectionT
    {
        [XmlElement("ProcessData")]
        public ProcessDataT[] ProcessData { get; set; }
    }

    [XmlType(Namespace = Ns.Iodd11)]
    public class ErrorTypeCollectionT
    {
        [XmlElement("StdErrorTypeRef")]
        public StdErrorTypeRefT[] StdErrorTypeRef { get; set; }

        [XmlElement("ErrorType")]
        public ErrorType129T[] ErrorType { get; set; }
    }

    [XmlType(Namespace = Ns.Iodd11)]
    public class EventCollectionT
    {
        [XmlElement("StdEventRef")]
        public StdEventRefT[] StdEventRef { get; set; }

        [XmlElement("Event")]
        public EventDescT[] Event { get; set; }
    }

    [XmlType(Namespace = Ns.Iodd11)]
    public class UserInterfaceT
    {
        [XmlArrayItem("ProcessDataRef", IsNullable = false)]
        public ProcessDataRefT[] ProcessDataRefCollection { get; set; }

        public MenuCollectionT MenuCollection { get; set; }

        public MenuSetT ObserverRoleMenuSet { get; set; }

        public MenuSetT MaintenanceRoleMenuSet { get; set; }

        public MenuSetT SpecialistRoleMenuSet { get; set; }
    }

    [XmlType(Namespace = Ns.Iodd11)]
    public class MenuCollectionT
    {
        [XmlElement("Menu")]
        public MenuT[] Menu { get; set; }
    }

    [XmlType(Namespace = Ns.Iodd11)]
    public class ProcessDataRefT
    {
        [XmlElement("ProcessDataInfo", typeof(ProcessDataInfoT))]
        [XmlElement("ProcessDataRecordItemInfo", typeof(ProcessDataRecordItemInfoT))]
        public ProcessDataInfoT[] Items { get; set; }

        [XmlAttribute]
        public string processDataId { get; set; }
    }

    [XmlType(Namespace = Ns.Iodd11)]
    public class MenuSetT
    {
        public UIMenuRefSimpleT IdentificationMenu { get; set; }

        public UIMenuRefSimpleT ParameterMenu { get; set; }

        public UIMenuRefSimpleT ObservationMenu { get; set; }

        public UIMenuRefSimpleT DiagnosisMenu { get; set; }
    }

    [XmlType(Namespace = Ns.Iodd11)]
    public class ExternalTextCollectionT
    {
        public LanguageT PrimaryLanguage { get; set; }

        [XmlElement("Language")]
        public LanguageT[] Language { get; set; }
    }

    [XmlType(Namespace = Ns.Iodd11)]
    public class LanguageT
    {
        [XmlElement("Text", typeof(TextDefinitionT))]
        [XmlElement("TextRedefine", typeof(TextDefinitionT))]
        [XmlChoiceIdentifier("ItemsElementName")]
        public TextDefinitionT[] Items { get; set; }

        [XmlElement("ItemsElementName")]
        [XmlIgnore]
        public ItemsChoiceType[] ItemsElementName { get; set; }

        [XmlAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "http://www.w3.org/XML/1998/namespace")]
        public string lang { get; set; }
    }

    [XmlType(Namespace = Ns.Iodd11, IncludeInSchema = false)]
    public enum ItemsChoiceType
    {
        [XmlEnum("Text")]
        text,

        [XmlEnum("TextRedefine")]
        textRedefine,
    }

    [XmlType(Namespace = Ns.Iodd11)]
    public class TextDefinitionT
    {
        [XmlAttribute]
        public string id { get; set; }

        [XmlAttribute]
        public string value { get; set; }
    }

    [XmlType(Namespace = Ns.Iodd11)]
    public class StampT
    {
        public StampTChecker Checker { get; set; }

        [XmlAttribute]
        public uint crc { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = Ns.Iodd11)]
    public class StampTChecker
    {
        [XmlAttribute]
        public string name { get; set; }

        [XmlAttribute]
        public string version { get; set; }
    }

    [XmlInclude(typeof(IOLinkCommNetworkProfileT))]
    [XmlType(Namespace = Ns.Iodd11)]
    public abstract class CommNetworkProfileT
    {
    }

    [XmlType(Namespace = Ns.Iodd11)]
    public class IOLinkCommNetworkProfileT : CommNetworkProfileT
    {
        public IOLinkTransportLayersT TransportLayers { get; set; }
    }

    [XmlType(Namespace = Ns.Iodd11)]
    public class IOLinkTransportLayersT
    {
        public IOLinkPhysicalLayerT PhysicalLayer { get; set; }
    }

    [XmlType(Namespace = Ns.Iodd11)]
    public class IOLinkPhysicalLayerT
    {
        [XmlElement("Connection")]
        public ConnectionT[] Connection { get; set; }

        [XmlAttribute]
        public IOLinkPhysicalLayerTBitrate bitrate { get; set; }

        [XmlAttribute]
        public uint minCycleTime { get; set; }

        [XmlAttribute]
        public bool sioSupported { get; set; }

        [XmlAttribute]
        public byte mSequenceCapability { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = Ns.Iodd11)]
    public enum IOLinkPhysicalLayerTBitrate
    {
        COM1,
        COM2,
        COM3,
    }

    [XmlInclude(typeof(M5ConnectionT))]
    [XmlInclude(typeof(M8ConnectionT))]
    [XmlInclude(typeof(M124ConnectionT))]
    [XmlInclude(typeof(M125ConnectionT))]
    [XmlInclude(typeof(OtherConnectionT))]
    [XmlInclude(typeof(CableConnectionT))]
    [XmlType(Namespace = Ns.Iodd11)]
    public abstract class ConnectionT
    {
        [XmlElement("ProductRef")]
        public ProductRefT[] ProductRef { get; set; } = new ProductRefT[0];

        public TextRefT Description { get; set; }

        public WireT Wire1 { get; set; }

        public WireT Wire2 { get; set; }

        public WireT Wire3 { get; set; }

        public WireT Wire4 { get; set; }

        public WireT Wire5 { get; set; }

        public WireT Wire6 { get; set; }

        public WireT Wire7 { get; set; }

        public WireT Wire8 { get; set; }

        public WireT Wire9 { get; set; }

        [XmlAttribute]
        public string connectionSymbol { get; set; }
    }

    [XmlType(Namespace = Ns.Iodd11)]
    public class M5ConnectionT : ConnectionT
    {
    }

    [XmlType(Namespace = Ns.Iodd11)]
    public class M8ConnectionT : ConnectionT
    {
    }

    [XmlType("M12-4ConnectionT", Namespace = Ns.Iodd11)]
    public class M124ConnectionT : ConnectionT
    {
    }

    [XmlType("M12-5ConnectionT", Namespace = Ns.Iodd11)]
    public class M125ConnectionT : ConnectionT
    {
    }

    [XmlType(Namespace = Ns.Iodd11)]
    public class OtherConnectionT : ConnectionT
    {
    }

    [XmlType(Namespace = Ns.Iodd11)]
    public class CableConnectionT : ConnectionT
    {
    }

    [XmlType(Namespace = Ns.Iodd11)]
    public class ProductRefT
    {
        [XmlAttribute]
        public string productId { get; set; }
    }

    [XmlType(Namespace = Ns.Iodd11)]
    public class WireT
    {
        public TextRefT Name { get; set; }

        [XmlAttribute]
        public WireColorT color { get; set; }

        [XmlAttribute]
        public WireFunctionT function { get; set; }
    }

    /// <summary>Same order as the version independent WireColorT, which the loader casts to.</summary>
    [XmlType(Namespace = Ns.Iodd11)]
    public enum WireColorT
    {
        BK,
        BN,
        RD,
        OG,
        YE,
        GN,
        BU,
        VT,
        GY,
        WH,
        PK,
        GD,
        TQ,
        SR,
    }

    /// <summary>Same order as the version independent WireFunctionT, which the loader casts to.</summary>
    [XmlType(Namespace = Ns.Iodd11)]
    public enum WireFunctionT
    {
        Default,
        [XmlEnum("L+")]
        L,
        [XmlEnum("L-")]
        L1,
        [XmlEnum("C/Q")]
        CQ,
        NC,
        Other,
        P24,
        N24,
    }

    [XmlType(Namespace = Ns.Iodd11)]
    public enum AccessRightsT
    {
        ro,
        wo,
        rw,
    }

    [XmlType(Namespace = Ns.Iodd11)]
    public enum CharacterEncodingT
    {
        [XmlEnum("UTF-8")]
        UTF8,
        [XmlEnum("US-ASCII")]
        USASCII,
    }

    [XmlType(AnonymousType = true, Namespace = Ns.Iodd11)]
    public enum EventDescTType
    {
        Notification,
        Warning,
        Error,
    }

    [XmlType(Namespace = Ns.Iodd11)]
    public class IODDStandardDefinitionsT
    {
        public DatatypeCollectionT DatatypeCollection { get; set; }

        public IODDStandardVariableCollectionT VariableCollection { get; set; }

        public IODDStandardEventCollectionT EventCollection { get; set; }

        public IODDStandardErrorTypeCollectionT ErrorTypeCollection { get; set; }

        public ExternalTextCollectionT ExternalTextCollection { get; set; }
    }

    [XmlType(Namespace = Ns.Iodd11)]
    public class IODDStandardVariableCollectionT
    {
        [XmlElement("Variable")]
        public IODDStandardVariableT[] Variable { get; set; }
    }

    [XmlType(Namespace = Ns.Iodd11)]
    public class IODDStandardEventCollectionT
    {
        [XmlElement("Event")]
        public EventDescT[] Event { get; set; }
    }

    [XmlType(Namespace = Ns.Iodd11)]
    public class IODDStandardErrorTypeCollectionT
    {
        [XmlElement("ErrorType")]
        public ErrorType128T[] ErrorType { get; set; }
    }

    [XmlType(Namespace = Ns.Iodd11)]
    public class IODDStandardUnitDefinitionsT
    {
        public UnitCollectionT UnitCollection { get; set; }

        public ExternalTextCollectionT ExternalTextCollection { get; set; }
    }

    [XmlType(Namespace = Ns.Iodd11)]
    public class UnitCollectionT
    {
        [XmlElement("Unit")]
        public UnitCollectionTUnit[] Unit { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = Ns.Iodd11)]
    public class UnitCollectionTUnit
    {
        [XmlAttribute]
        public string code { get; set; }

        [XmlAttribute]
        public string abbr { get; set; }

        [XmlAttribute]
        public string textId { get; set; }
    }
}
