/*
 * Deserializes a motor controller description from a stream with XmlSerializer and keeps the
 * resulting object for a set of getters. ExecuteDeserialiser fills the single field and Cleanup
 * clears it. Each getter returns one list from the Common part, except the firmware versions,
 * which come from the root. Getters return null while nothing is loaded, after Cleanup, or when
 * the part they read is absent.
 */
using System.IO;
using System.Xml.Serialization;
using Zallevia.Tool.XMLHandler.XMLInterpreter.XMLInterpreterBase;

namespace Zallevia.Tool.XMLHandler.XMLInterpreter.XMLInterpreterXSD0_10
{
    public class XMLImporterXSD0_10 : XMLImporterBase
    {
        /// <summary>
        /// The only state, shared by all getters; it stays in place until Cleanup or the next
        /// successful deserialization.
        /// </summary>
        private ZalleviaMotorcontrollerDescription _zalleviaMotorcontrollerDescription;

        protected override void Cleanup()
        {
            _zalleviaMotorcontrollerDescription = null;
        }

        /// <summary>
        /// A file that deserializes but lacks Common or FirmwareVersionList is flagged as not
        /// parsable; the object is still kept, but the success message is not logged.
        /// </summary>
        protected override void ExecuteDeserialiser(Stream stream)
        {
            // Deserialize throws InvalidOperationException on malformed XML or content that
            // doesn't fit the type, and the field then keeps its previous value.
            var xmlSerializerBase = new XmlSerializer(typeof(ZalleviaMotorcontrollerDescription));
            _zalleviaMotorcontrollerDescription = (ZalleviaMotorcontrollerDescription)xmlSerializerBase.Deserialize(stream);
            if (_zalleviaMotorcontrollerDescription.Common == null || _zalleviaMotorcontrollerDescription.FirmwareVersionList == null)
            {
                // The object is still kept, so getters return whatever parts are present.
                FileNotParsable = true;
                return;
            }
            // With no subscribers the null-conditional call is skipped; the message is sent only
            // when both Common and FirmwareVersionList exist.
            SendLogging?.Invoke(this, new TextEventArgs("Der Inhalt wurde erfolgreich eingelesen"));
        }

        /// <summary>
        /// Null-conditional chains let each getter return null instead of throwing when the object
        /// or its Common part is absent.
        /// </summary>
        public ZalleviaMotorcontrollerDescriptionCommonAssociationDefinition[] GetAssociations() =>
            _zalleviaMotorcontrollerDescription?.Common?.AssociationList;

        public ZalleviaMotorcontrollerDescriptionCommonAccessRightList GetAccessRights() =>
            _zalleviaMotorcontrollerDescription?.Common?.AccessRightList;

        public ComponentDefinition[] GetComponents() =>
            _zalleviaMotorcontrollerDescription?.Common?.ComponentList;

        public ZalleviaMotorcontrollerDescriptionCommonDataDefinition[] GetDataItems() =>
            _zalleviaMotorcontrollerDescription?.Common?.DataList;

        public ZalleviaMotorcontrollerDescriptionCommonMethodDefinition[] GetMethodItems() =>
            _zalleviaMotorcontrollerDescription?.Common?.MethodList;

        public ZalleviaMotorcontrollerDescriptionCommonDiagnosisDefinition[] GetDiagnosisItems() =>
            _zalleviaMotorcontrollerDescription?.Common?.DiagnosisList;

        public ZalleviaMotorcontrollerDescriptionCommonPhysicalQuantityDefinition[] GetPhysicalQuantites() =>
            _zalleviaMotorcontrollerDescription?.Common?.PhysicalQuantityList;

        public ZalleviaMotorcontrollerDescriptionCommonToolGroupDefinition[] GetToolGroups() =>
            _zalleviaMotorcontrollerDescription?.Common?.ToolGroupList;

        public ZalleviaMotorcontrollerDescriptionCommonRoleDefinition[] GetRoles() =>
            _zalleviaMotorcontrollerDescription?.Common?.RoleList;

        public ZalleviaMotorcontrollerDescriptionCommonDataTypeDefinition[] GetDataTypes() =>
            _zalleviaMotorcontrollerDescription?.Common?.DataTypeList;

        /// <summary>
        /// This getter reads the root, not Common, so it can return a list for an object flagged as
        /// not parsable because Common was null.
        /// </summary>
        public ZalleviaMotorcontrollerDescriptionFirmwareVersion[] GetFirmwareVersions() =>
            _zalleviaMotorcontrollerDescription?.FirmwareVersionList;

        public ZalleviaMotorcontrollerDescriptionCommonDataStorageDefinition[] GetDataStorages() =>
            _zalleviaMotorcontrollerDescription?.Common?.DataStorageList;

        public ZalleviaMotorcontrollerDescriptionCommonReInitGroupDefinition[] GetReInitGroups() =>
            _zalleviaMotorcontrollerDescription?.Common?.ReInitGroupList;

        public ZalleviaMotorcontrollerDescriptionCommonMethodTypeDefinition[] GetMethodTypes() =>
            _zalleviaMotorcontrollerDescription?.Common?.MethodTypeList;
    }
}
