using System;
using System.AddIn.Contract;
using System.AddIn.Pipeline;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using Zallevia.CoDeSys.Contract;
using Zallevia.CoDeSys.Contract.Parameter;
using Zallevia.Plugin.Contract.Services;

namespace Zallevia.CoDeSys.Contract.Parameter
{
    /// <summary>
    /// Contract interface of the CODESYS automation, as its generated adapter implements it.
    /// </summary>
    public interface ICdsDataElement2 : global::Zallevia.CoDeSys.Contract.IInnerObjectInfo, ICdsDataElement, global::Zallevia.CoDeSys.Contract.IBaseObject
    {
        long GetBitOffset();
        long GetBitSize();
        string GetTypeString();
        global::Zallevia.CoDeSys.Contract.Parameter.ICdsDataElement2 GetSubElement(string identifier);
        global::Zallevia.CoDeSys.Contract.Parameter.ValueRef[] GetSubElementValues();
        void SetDescription(global::Zallevia.CoDeSys.Contract.StringRef description);
        void SetSubElementValues(global::Zallevia.CoDeSys.Contract.Parameter.ValueRef[] values);
        string DefaultValue { get; set; }
        string Description { get; }
        string DescriptionDefault { get; }
        global::Zallevia.CoDeSys.Contract.StringRef DescriptionStringRef { get; }
        long EditorPositionId { get; set; }
        string Identifier { get; }
        bool HasBaseType { get; }
        bool HasSubelements { get; }
        global::Zallevia.CoDeSys.Contract.EnumerationValue EnumerationValue { get; set; }
        global::Zallevia.CoDeSys.Contract.EnumerationValue[] EnumerationValues { get; }
        string[] FilterFlags { get; }
        bool IsEnumeration { get; }
        bool IsRangeType { get; }
        bool IsUnion { get; }
        long LanguageModelPositionId { get; set; }
        string MinValue { get; set; }
        string MaxValue { get; set; }
        System.Collections.Generic.IEnumerable<global::Zallevia.CoDeSys.Contract.Parameter.ICdsDataElement2> SubElements { get; }
        string Unit { get; }
        string UnitDefault { get; }
        global::Zallevia.CoDeSys.Contract.StringRef UnitStringRef { get; }
        string UserComment { get; set; }
        string VisibleName { get; }
        string VisibleNameDefault { get; }
        global::Zallevia.CoDeSys.Contract.StringRef VisibleNameStringRef { get; }
        string WatchFbInstanceVariable { get; }
        string InnerTypeName { get; }
        string[] InnerInterfaces { get; }
        string Value { get; set; }
        System.Guid InstanceGuid { get; }
    }
}
