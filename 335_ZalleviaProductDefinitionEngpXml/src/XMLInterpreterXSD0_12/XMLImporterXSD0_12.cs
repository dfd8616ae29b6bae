/*
 * Deserializes device description XML into the generated ZalleviaMotorcontrollerDescription object
 * graph and exposes its lists. ExecuteDeserializer fills the single field that every getter reads,
 * and Cleanup clears it. The getters use null-conditional access, so before a load, after Cleanup,
 * or when a section is absent, they return null instead of throwing. A document missing Common or
 * FirmwareVersionList is flagged through FileNotParsable, but its object is kept.
 */
using System.IO;
using System.Xml.Serialization;
using Zallevia.ProductDefinition.EngpXmlHandling.XMLInterpreterBase;

namespace Zallevia.ProductDefinition.EngpXmlHandling.XMLInterpreterXSD0_12
{
    internal class XMLImporterXSD0_12 : XMLImporterBase
    {
        /// <summary>
        /// Holds the last document deserialized. It is replaced by each ExecuteDeserializer call
        /// that does not throw and is set to null by Cleanup.
        /// </summary>
        private ZalleviaMotorcontrollerDescription _zalleviaMotorControllerDescription;

        protected override void Cleanup()
        {
            _zalleviaMotorControllerDescription = null;
        }

        protected override void ExecuteDeserializer(Stream stream)
        {
            // The XmlSerializer(Type) constructor reuses the framework's cached generated assembly,
            // so repeated calls do not emit a fresh one.
            var serializer = new XmlSerializer(typeof(ZalleviaMotorcontrollerDescription));
            // Deserialize throws InvalidOperationException on malformed XML or on content that
            // does not fit the generated types. The exception leaves this method, and the field
            // keeps its previous value.
            _zalleviaMotorControllerDescription = (ZalleviaMotorcontrollerDescription)serializer.Deserialize(stream);

            //Check if content is valid!!
            if ((_zalleviaMotorControllerDescription.Common == null) ||
                (_zalleviaMotorControllerDescription.FirmwareVersionList == null))
            {
                // Only these two sections are checked. A missing list such as DataList stays null
                // and its getter passes that null on. There is no early return, so the log line
                // below still runs.
                FileNotParsable = true;
            }

            OnSendLogging(new TextEventArgs("The content was read successfully."));
        }

        public ZalleviaMotorcontrollerDescriptionCommonAssociationDefinition[] GetAssociations()
        {
            // Returns the array held by the deserialized object itself, so a caller's changes to
            // it are seen by later calls until the next load.
            return _zalleviaMotorControllerDescription?.Common?.AssociationList;
        }

        public ZalleviaMotorcontrollerDescriptionCommonAccessRightList GetAccessRights()
        {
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
            // This reads a top-level list, so unlike the other getters it does not depend on
            // Common being present.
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

        public ZalleviaMotorcontrollerDescriptionCommonMethodTypeDefinition[] GetMethodTypes()
        {
            return _zalleviaMotorControllerDescription?.Common?.MethodTypeList;
        }
    }
}
