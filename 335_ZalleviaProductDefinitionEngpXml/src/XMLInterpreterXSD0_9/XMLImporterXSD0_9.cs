/*
 * Deserializes a motor controller description from an XML stream with a shared XmlSerializer,
 * keeps the resulting object in a field, and exposes its lists through read-only getters.
 * Deserialization flags the file as not parsable when the Common section or the firmware version
 * list is absent, and Cleanup drops the held object. Each getter uses null-conditional access, so
 * it returns null instead of throwing before anything has been read, after Cleanup, or when the
 * needed section is missing.
 */
using Zallevia.ProductDefinition.EngpXmlHandling.XMLInterpreterBase;
using System.IO;
using System.Xml.Serialization;

namespace Zallevia.ProductDefinition.EngpXmlHandling.XMLInterpreterXSD0_9
{
    internal class XMLImporterXSD0_9 : XMLImporterBase
    {
        /// <summary>
        /// If Deserialize throws, this field is not assigned and keeps its previous value.
        /// </summary>
        private ZalleviaMotorcontrollerDescription _zalleviaMotorControllerDescription;

        /// <summary>
        /// XmlSerializer.FromTypes does not reuse generated serializer assemblies between calls, so
        /// the single instance is held in a static field instead of being created for each import.
        /// </summary>
        private static readonly XmlSerializer _serializer = XmlSerializer.FromTypes(new[] { typeof(ZalleviaMotorcontrollerDescription) })[0];
	
        protected override void Cleanup()
        {
            _zalleviaMotorControllerDescription = null;
        }

        protected override void ExecuteDeserializer(Stream stream)
        {
            // The serializer is built once and shared by all calls.
            var serializer = _serializer;
            _zalleviaMotorControllerDescription = (ZalleviaMotorcontrollerDescription)serializer.Deserialize(stream);

            // Both sections must be present. When one is missing, the flag is set but the object
            // is still kept, so getters can return partial data.
            if (_zalleviaMotorControllerDescription.Common == null ||
                _zalleviaMotorControllerDescription.FirmwareVersionList == null)
            {
                FileNotParsable = true;
            }

            // This message is logged even when FileNotParsable was just set.
            OnSendLogging(new TextEventArgs("The content was read successfully."));
        }

        public ZalleviaMotorcontrollerDescriptionCommonAssociationDefinition[] GetAssociations() { return _zalleviaMotorControllerDescription?.Common?.AssociationList; }
        public ZalleviaMotorcontrollerDescriptionCommonAccessRightList GetAccessRights() { return _zalleviaMotorControllerDescription?.Common?.AccessRightList; }
        public ComponentDefinition[] GetComponents() { return _zalleviaMotorControllerDescription?.Common?.ComponentList; }
        public ZalleviaMotorcontrollerDescriptionCommonDataDefinition[] GetDataItems() { return _zalleviaMotorControllerDescription?.Common?.DataList; }
        public ZalleviaMotorcontrollerDescriptionCommonMethodDefinition[] GetMethodItems() { return _zalleviaMotorControllerDescription?.Common?.MethodList; }
        public ZalleviaMotorcontrollerDescriptionCommonDiagnosisDefinition[] GetDiagnosisItems() { return _zalleviaMotorControllerDescription?.Common?.DiagnosisList; }
        public ZalleviaMotorcontrollerDescriptionCommonPhysicalQuantityDefinition[] GetPhysicalQuantities() { return _zalleviaMotorControllerDescription?.Common?.PhysicalQuantityList; }
        public ZalleviaMotorcontrollerDescriptionCommonToolGroupDefinition[] GetToolGroups() { return _zalleviaMotorControllerDescription?.Common?.ToolGroupList; }
        public ZalleviaMotorcontrollerDescriptionCommonRoleDefinition[] GetRoles() { return _zalleviaMotorControllerDescription?.Common?.RoleList; }
        public ZalleviaMotorcontrollerDescriptionCommonDataTypeDefinition[] GetDataTypes() { return _zalleviaMotorControllerDescription?.Common?.DataTypeList; }
        /// <summary>
        /// The firmware list sits at the top level, so unlike the other getters it does not depend
        /// on the Common section being present.
        /// </summary>
        public ZalleviaMotorcontrollerDescriptionFirmwareVersion[] GetFirmwareVersions() { return _zalleviaMotorControllerDescription?.FirmwareVersionList; }
        public ZalleviaMotorcontrollerDescriptionCommonDataStorageDefinition[] GetDataStorages() { return _zalleviaMotorControllerDescription?.Common?.DataStorageList; }
        public ZalleviaMotorcontrollerDescriptionCommonReInitGroupDefinition[] GetReInitGroups() { return _zalleviaMotorControllerDescription?.Common?.ReInitGroupList; }
        public ZalleviaMotorcontrollerDescriptionCommonMethodTypeDefinition[] GetMethodTypes() { return _zalleviaMotorControllerDescription?.Common?.MethodTypeList; }
    }
}
