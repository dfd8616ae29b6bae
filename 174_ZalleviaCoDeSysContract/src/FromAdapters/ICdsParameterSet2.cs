using System;
using System.AddIn.Contract;
using System.AddIn.Pipeline;
using System.Collections.Generic;
using System.Security.Principal;
using Zallevia.Common;

namespace Zallevia.CoDeSys.Contract.Parameter
{
    /// <summary>
    /// Contract interface of the CODESYS automation, as its generated adapter implements it.
    /// </summary>
    public interface ICdsParameterSet2 : Zallevia.CoDeSys.Contract.IInnerObjectInfo, ICdsParameterSet, Zallevia.CoDeSys.Contract.IBaseObject
    {
        System.Int64 AddParameter(System.Int64 id, Zallevia.CoDeSys.Contract.StringRef name, Zallevia.CoDeSys.Contract.StringRef description, Zallevia.CoDeSys.Contract.CdsAccessRight onlineaccess, Zallevia.CoDeSys.Contract.CdsAccessRight offlineaccess, Zallevia.CoDeSys.Contract.CdsChannelType channeltype, System.String type, System.Nullable<System.Int32> section);
        System.Int64 AddParameter(Zallevia.CoDeSys.Contract.Parameter.ParameterData data);
        System.Int64[] AddManyParameters(Zallevia.CoDeSys.Contract.Parameter.ParameterData[] data);
        void SetParameterValues(Zallevia.CoDeSys.Contract.Parameter.ValueRef[] values);
        Zallevia.CoDeSys.Contract.Parameter.ValueRef[] GetParameterValues();
        System.Int32 AddParameterSection(Zallevia.CoDeSys.Contract.StringRef name, Zallevia.CoDeSys.Contract.StringRef description, System.Int32 index);
        void RemoveParameterSection(System.Int32 id);
        System.Collections.Generic.IEnumerable<ICdsParameterSection> GetTopLevelSections();
        void BeginUpdate();
        void EndUpdate();
        void MoveToSection(System.Int64 parameterId, System.Int32 sectionId);
        System.Int64 AddParameter(System.String xmlElement, System.Nullable<System.Int32> sectionId);
        System.Int64[] AddManyParameters(System.String[] xmlElements, System.Nullable<System.Int32> sectionId);
        System.Int32 AddParameterSection(System.String xmlElement);
        ICdsParameter GetParameter(System.Int64 lParameterId);
        System.Int64 AddParameter(System.Int64 lId, System.String stName, Zallevia.CoDeSys.Contract.CdsAccessRight onlineaccess, Zallevia.CoDeSys.Contract.CdsAccessRight offlineaccess, Zallevia.CoDeSys.Contract.CdsChannelType channeltype, System.String stType);
        void RemoveParameter(System.Int64 lId);
        ICdsStringTable StringTable { get; }
        System.Boolean AlwaysMapping { get; set; }
        System.String EditorName { get; }
        Zallevia.CoDeSys.Contract.CdsAlwaysMappingMode AlwaysMappingMode { get; set; }
        System.Boolean SupportsAddXml { get; }
        System.String InnerTypeName { get; }
        System.String[] InnerInterfaces { get; }
        System.Collections.Generic.IEnumerable<ICdsParameter> Parameters { get; }
        System.Guid InstanceGuid { get; }
    }
}
