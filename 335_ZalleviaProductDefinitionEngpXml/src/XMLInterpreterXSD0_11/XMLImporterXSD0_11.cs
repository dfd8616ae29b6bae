/*
 * Deserializes a version 0.11 device description stream into its generated root object and exposes
 * the lists inside it. ExecuteDeserializer fills the single cached description, and Cleanup drops
 * it again. Each getter reads from whichever description is cached, so the getters return data
 * only between a deserialize and the next Cleanup. Before that, or after Cleanup, they return
 * null.
 */
namespace Zallevia.ProductDefinition.EngpXmlHandling.XMLInterpreterXSD0_11
{
    using System;
    using System.IO;
    using System.Xml.Serialization;
    using Zallevia.ProductDefinition.EngpXmlHandling.XMLInterpreterBase;

    internal class XMLImporterXSD0_11 : XMLImporterBase
    {
        /// <summary>
        /// Holds the result of the latest deserialization and is shared by every getter.
        /// </summary>
        private ZalleviaMotorcontrollerDescription _zalleviaMotorControllerDescription;

        protected override void Cleanup()
        {
            _zalleviaMotorControllerDescription = null;
        }

        /// <summary>
        /// Deserialize throws InvalidOperationException on malformed XML or content that does not
        /// match the generated classes, and this method does not catch it.
        /// </summary>
        protected override void ExecuteDeserializer(Stream stream)
        {
            // The XmlSerializer constructor that takes only a type caches the assembly it
            // generates, so each call reuses the same one.
            var serializer = new XmlSerializer(typeof(ZalleviaMotorcontrollerDescription));
            _zalleviaMotorControllerDescription = (ZalleviaMotorcontrollerDescription)serializer.Deserialize(stream);

            // A description missing its Common section or its firmware version list is flagged as
            // not parsable, but it stays cached and still reaches the success log below.
            if (_zalleviaMotorControllerDescription.Common == null || _zalleviaMotorControllerDescription.FirmwareVersionList == null)
            {
                FileNotParsable = true;
            }

            OnSendLogging(new TextEventArgs("The content was read successfully."));
        }

        /// <summary>
        /// Returns null when no description is loaded, when Common is missing, or when the list
        /// element is absent. The other Common-based getters follow the same rule.
        /// </summary>
        public ZalleviaMotorcontrollerDescriptionCommonAssociationDefinition[] GetAssociations()
        {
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

        /// <summary>
        /// Depends only on the root object, so it can return data even when Common is missing.
        /// </summary>
        public ZalleviaMotorcontrollerDescriptionFirmwareVersion[] GetFirmwareVersions()
        {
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
