/*
 * Deserializes a device description XML stream into one root object kept in a field, then hands
 * out its sections through getter methods. ExecuteDeserializer fills the field and flags the file
 * as not parsable when the common section or the firmware version list is absent. Cleanup drops
 * the reference. Every getter walks the object with null-conditional access, so it returns null
 * before deserialization, after Cleanup, or when the section itself is missing. Callers must
 * therefore check for null.
 */
using System.IO;
using System.Xml.Serialization;
using Zallevia.ProductDefinition.EngpXmlHandling.Interfaces;
using Zallevia.ProductDefinition.EngpXmlHandling.PropertyDefinitions.AssociationDefinition;

namespace Zallevia.ProductDefinition.EngpXmlHandling.XMLInterpreterCurrent
{
    internal class XMLImporterCurrent : XMLImporterBase
    {
        /// <summary>
        /// Root of the deserialized document; null until ExecuteDeserializer succeeds and again
        /// after Cleanup.
        /// </summary>
        private ZalleviaMotorcontrollerDescription _zalleviaMotorControllerDescription;

        protected override void Cleanup()
        {
            _zalleviaMotorControllerDescription = null;
        }

        protected override void ExecuteDeserializer(Stream stream)
        {
            // The XmlSerializer(Type) constructor caches the generated serializer assembly, so
            // repeated imports reuse it instead of building a new one each time.
            var serializer = new XmlSerializer(typeof(ZalleviaMotorcontrollerDescription));

            // Deserialize throws InvalidOperationException on malformed or non-matching XML, and
            // nothing here catches it. In that case the field keeps its previous value and the
            // exception leaves this method.
            _zalleviaMotorControllerDescription = (ZalleviaMotorcontrollerDescription)serializer.Deserialize(stream);

            if (_zalleviaMotorControllerDescription.Common == null || _zalleviaMotorControllerDescription.FirmwareVersionList == null)
            {
                // The flag is set but processing continues: the log below is still sent, and the
                // getters return null for the missing section.
                FileNotParsable = true;
            }

            OnSendLogging(new TextEventArgs("The content was read successfully."));
        }

        public ZalleviaMotorcontrollerDescriptionCommonAssociationDefinition[] GetAssociations()
        {
            return _zalleviaMotorControllerDescription?.Common?.AssociationList;
        }

        public ZalleviaMotorcontrollerDescriptionCommonAccessRightList GetAccessRights()
        {
            // Unlike the other getters, this returns the access right list object itself rather
            // than an array of entries.
            return _zalleviaMotorControllerDescription?.Common?.AccessRightList;
        }

        public ComponentDefinition[] GetComponents()
        {
            return _zalleviaMotorControllerDescription?.Common?.ComponentList;
        }

        public ZalleviaMotorcontrollerDescriptionCommonDataDefinition[] GetDataItems()
        {
            return _zalleviaMotorControllerDescription?.Common?.DataList;
        }

        public ZalleviaMotorcontrollerDescriptionCommonMethodDefinition[] GetMethodItems()
        {
            return _zalleviaMotorControllerDescription?.Common?.MethodList;
        }

        public ZalleviaMotorcontrollerDescriptionCommonDiagnosisDefinition[] GetDiagnosisItems()
        {
            return _zalleviaMotorControllerDescription?.Common?.DiagnosisList;
        }

        public ZalleviaMotorcontrollerDescriptionCommonPhysicalQuantityDefinition[] GetPhysicalQuantities()
        {
            return _zalleviaMotorControllerDescription?.Common?.PhysicalQuantityList;
        }

        public ZalleviaMotorcontrollerDescriptionCommonToolGroupDefinition[] GetToolGroups()
        {
            return _zalleviaMotorControllerDescription?.Common?.ToolGroupList;
        }

        public ZalleviaMotorcontrollerDescriptionCommonRoleDefinition[] GetRoles()
        {
            return _zalleviaMotorControllerDescription?.Common?.RoleList;
        }

        public ZalleviaMotorcontrollerDescriptionCommonDataTypeDefinition[] GetDataTypes()
        {
            return _zalleviaMotorControllerDescription?.Common?.DataTypeList;
        }

        public ZalleviaMotorcontrollerDescriptionFirmwareVersion[] GetFirmwareVersions()
        {
            // Firmware versions sit on the root rather than under Common, so only one null check
            // applies.
            return _zalleviaMotorControllerDescription?.FirmwareVersionList;
        }

        public ZalleviaMotorcontrollerDescriptionCommonDataStorageDefinition[] GetDataStorages()
        {
            return _zalleviaMotorControllerDescription?.Common?.DataStorageList;
        }

        public ZalleviaMotorcontrollerDescriptionCommonReInitGroupDefinition[] GetReInitGroups()
        {
            return _zalleviaMotorControllerDescription?.Common?.ReInitGroupList;
        }

        public ZalleviaMotorcontrollerDescriptionCommonLocationGroupDefinition[] GetLocationGroups()
        {
            return _zalleviaMotorControllerDescription?.Common?.LocationGroupList;
        }

        public ZalleviaMotorcontrollerDescriptionCommonExternalSourceListExternalSource[] GetExternalSources()
        {
            // The external source list is a wrapper element, so one more null-conditional step is
            // needed to reach its array.
            return _zalleviaMotorControllerDescription?.Common?.ExternalSourceList?.ExternalSource;
        }

        public ZalleviaMotorcontrollerDescriptionCommonMethodTypeDefinition[] GetMethodTypes()
        {
            return _zalleviaMotorControllerDescription?.Common?.MethodTypeList;
        }
    }
}
