using System;
using System.AddIn.Pipeline;
using System.ComponentModel;
using System.Linq;
using Zallevia.CoDeSys.Contract;
using Zallevia.Plugin.Contract.Services;

namespace Zallevia.CoDeSys.Contract.Parameter
{
    /// <summary>
    /// Contract interface of the CODESYS automation, as its generated adapter implements it.
    /// </summary>
    public interface ICdsParameter2 : Zallevia.CoDeSys.Contract.IInnerObjectInfo
    {
        Zallevia.CoDeSys.Contract.CdsAccessRight GetAccessRight(bool online);
        void SetAccessRight(bool online, Zallevia.CoDeSys.Contract.CdsAccessRight accessRight);
        void SetName(Zallevia.CoDeSys.Contract.StringRef name);
        void SetParameterId(long newId);
        void SetUnit(Zallevia.CoDeSys.Contract.StringRef unit);
        void SetDownload(bool download);
        long GetBitOffset();
        long GetBitSize();
        string GetTypeString();
        Zallevia.CoDeSys.Contract.Parameter.ICdsDataElement2 GetSubElement(string identifier);
        ValueRef[] GetSubElementValues();
        void SetDescription(Zallevia.CoDeSys.Contract.StringRef description);
        void SetSubElementValues(ValueRef[] values);
        bool AlwaysMapping { get; set; }
        Zallevia.CoDeSys.Contract.CdsAlwaysMappingMode AlwaysMappingMode { get; set; }
        bool ConstantValue { get; set; }
        bool CreateDownloadStructure { get; set; }
        Zallevia.CoDeSys.Contract.Parameter.CdsDiagType DiagType { get; set; }
        bool DisableMapping { get; set; }
        string DownloadedValue { get; }
        string DriverSpecific { get; set; }
        string FbInstanceVariable { get; set; }
        Zallevia.CoDeSys.Contract.ICdsConnector GetAssociatedConnector { get; }
        string IecType { get; set; }
        long IndexInDevDesc { get; }
        bool IsFileType { get; }
        uint LogicalMapOffset { get; }
        uint LogicalMapSize { get; }
        bool LogicalParameter { get; set; }
        bool MapOnlyNew { get; }
        bool NoManualAddress { get; }
        bool OnlineChangeEnabled { get; set; }
        string OnlineHelpUrl { get; }
        bool OnlineParameter { get; set; }
        string ParamType { get; }
        bool PreparedValueAccess { get; set; }
        Zallevia.CoDeSys.Contract.Parameter.ICdsParameterSection Section { get; }
        bool TraceSystemRecord { get; }
        bool UseRefactoring { get; set; }
        string InnerTypeName { get; }
        string[] InnerInterfaces { get; }
        long Id { get; }
        bool Download { get; }
        Zallevia.CoDeSys.Contract.CdsChannelType ChannelType { get; }
        bool CanSetDownload { get; }
        string Value { get; set; }
        System.Guid InstanceGuid { get; }
        string DefaultValue { get; set; }
        string Description { get; }
        string DescriptionDefault { get; }
        Zallevia.CoDeSys.Contract.StringRef DescriptionStringRef { get; }
        long EditorPositionId { get; set; }
        string Identifier { get; }
        bool HasBaseType { get; }
        bool HasSubelements { get; }
        Zallevia.CoDeSys.Contract.EnumerationValue EnumerationValue { get; set; }
        Zallevia.CoDeSys.Contract.EnumerationValue[] EnumerationValues { get; }
        string[] FilterFlags { get; }
        bool IsEnumeration { get; }
        bool IsRangeType { get; }
        bool IsUnion { get; }
        long LanguageModelPositionId { get; set; }
        string MinValue { get; set; }
        string MaxValue { get; set; }
        System.Collections.Generic.IEnumerable<Zallevia.CoDeSys.Contract.Parameter.ICdsDataElement2> SubElements { get; }
        string Unit { get; }
        string UnitDefault { get; }
        Zallevia.CoDeSys.Contract.StringRef UnitStringRef { get; }
        string UserComment { get; set; }
        string VisibleName { get; }
        string VisibleNameDefault { get; }
        Zallevia.CoDeSys.Contract.StringRef VisibleNameStringRef { get; }
        string WatchFbInstanceVariable { get; }
    }
}
