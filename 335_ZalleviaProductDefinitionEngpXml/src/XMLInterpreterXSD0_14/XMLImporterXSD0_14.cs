using System.IO;
using Zallevia.ProductDefinition.EngpXmlHandling.XMLInterpreterBase;
using System.Xml.Serialization;
using Zallevia.ProductDefinition.EngpXmlHandling.Properties;

namespace Zallevia.ProductDefinition.EngpXmlHandling.XMLInterpreterXSD0_14
{
    /// <summary>
    /// XML-Importer class for device XML with xsd version 0.14.
    /// </summary>
    internal class XMLImporterXSD0_14 : XMLImporterBase
    {
        /// <summary>
        /// This field is null before deserialization and after Cleanup, and every getter passes
        /// that null through to the caller.
        /// </summary>
        private ZalleviaMotorcontrollerDescription _zalleviaMotorControllerDescription;

        /// <summary>
        /// Cleanup objects.
        /// </summary>
        protected override void Cleanup()
        {
            _zalleviaMotorControllerDescription = null;
        }

        /// <summary>
        /// Executes the deserializer.
        /// </summary>
        /// <param name="stream">The data file as readable stream.</param>
        protected override void ExecuteDeserializer(Stream stream)
        {
            // The XmlSerializer(Type) constructor caches the generated serializer assembly, so
            // repeated imports reuse it instead of building a new one each time.
            var serializer = new XmlSerializer(typeof(ZalleviaMotorcontrollerDescription));
            // Deserialize throws InvalidOperationException on malformed XML or content that does
            // not match the class, so the handling of that error is left to the caller.
            _zalleviaMotorControllerDescription = (ZalleviaMotorcontrollerDescription)serializer.Deserialize(stream);

            // A document that deserializes but lacks the Common section or the firmware version
            // list is flagged as not parsable rather than rejected here, and the getters then
            // return null for the missing parts.
            if (_zalleviaMotorControllerDescription.Common == null || _zalleviaMotorControllerDescription.FirmwareVersionList == null)
                FileNotParsable = true;

            // This message is logged even when FileNotParsable has just been set, so it reports a
            // successful read, not usable content.
            OnSendLogging(new TextEventArgs("The content was read successfully."));
        }

        /// <summary>
        /// Gets the associations.
        /// </summary>
        /// <returns>The Zallevia Motorcontroller Association Definitions as in the read XML.</returns>
        public ZalleviaMotorcontrollerDescriptionCommonAssociationDefinition[] GetAssociations()
        {
            // Every getter returns null if nothing has been read or the section is absent, never
            // an empty array, so callers must check for null.
            return _zalleviaMotorControllerDescription?.Common?.AssociationList;
        }

        /// <summary>
        /// Gets the access rights.
        /// </summary>
        /// <returns>The Zallevia Motorcontroller AccessRight Definitions as in the read XML.</returns>
        public ZalleviaMotorcontrollerDescriptionCommonAccessRightList GetAccessRights()
        {
            return _zalleviaMotorControllerDescription?.Common?.AccessRightList;
        }

        /// <summary>
        /// Gets the components.
        /// </summary>
        /// <returns>Components corresponding to the read XML.</returns>
        public ComponentDefinition[] GetComponents()
        {
            return _zalleviaMotorControllerDescription?.Common?.ComponentList;
        }

        /// <summary>
        /// Gets the data.
        /// </summary>
        /// <returns>The Zallevia Motorcontroller data Definitions as in the read XML.</returns>
        public ZalleviaMotorcontrollerDescriptionCommonDataDefinition[] GetDataItems()
        {
            return _zalleviaMotorControllerDescription?.Common?.DataList;
        }

        /// <summary>
        /// Gets the method items.
        /// </summary>
        /// <returns>The Zallevia Motorcontroller method Definitions as in the read XML.</returns>
        public ZalleviaMotorcontrollerDescriptionCommonMethodDefinition[] GetMethodItems()
        {
            return _zalleviaMotorControllerDescription?.Common?.MethodList;
        }

        /// <summary>
        /// Gets the method diagnosis.
        /// </summary>
        /// <returns>The Zallevia Motorcontroller diagnosis Definitions as in the read XML.</returns>
        public ZalleviaMotorcontrollerDescriptionCommonDiagnosisDefinition[] GetDiagnosisItems()
        {
            return _zalleviaMotorControllerDescription?.Common?.DiagnosisList;
        }

        /// <summary>
        /// Gets the method physical quantity.
        /// </summary>
        /// <returns>The Zallevia Motorcontroller Physical Quantity Definitions as in the read XML.</returns>
        public ZalleviaMotorcontrollerDescriptionCommonPhysicalQuantityDefinition[] GetPhysicalQuantities()
        {
            return _zalleviaMotorControllerDescription?.Common?.PhysicalQuantityList;
        }

        /// <summary>
        /// Gets the tool groups.
        /// </summary>
        /// <returns>The Zallevia Motorcontroller ToolGroup Definitions as in the read XML.</returns>
        public ZalleviaMotorcontrollerDescriptionCommonToolGroupDefinition[] GetToolGroups()
        {
            return _zalleviaMotorControllerDescription?.Common?.ToolGroupList;
        }

        /// <summary>
        /// Gets the roles.
        /// </summary>
        /// <returns>The Zallevia Motorcontroller Role Definitions as in the read XML.</returns>
        public ZalleviaMotorcontrollerDescriptionCommonRoleDefinition[] GetRoles()
        {
            return _zalleviaMotorControllerDescription?.Common?.RoleList;
        }

        /// <summary>
        /// Gets the data types.
        /// </summary>
        /// <returns>The Zallevia Motorcontroller DataType Definitions as in the read XML.</returns>
        public ZalleviaMotorcontrollerDescriptionCommonDataTypeDefinition[] GetDataTypes()
        {
            return _zalleviaMotorControllerDescription?.Common?.DataTypeList;
        }

        /// <summary>
        /// Gets the firmware versions.
        /// </summary>
        /// <returns>The Zallevia Motorcontroller firmware version Definitions as in the read XML.</returns>
        public ZalleviaMotorcontrollerDescriptionFirmwareVersion[] GetFirmwareVersions()
        {
            return _zalleviaMotorControllerDescription?.FirmwareVersionList;
        }

        /// <summary>
        /// Gets the data storages <see cref="ZalleviaMotorcontrollerDescriptionCommonDataStorageDefinition"/>.
        /// </summary>
        /// <returns>Data storage as array of <see cref="ZalleviaMotorcontrollerDescriptionCommonDataStorageDefinition"/>.</returns>
        public ZalleviaMotorcontrollerDescriptionCommonDataStorageDefinition[] GetDataStorages()
        {
            return _zalleviaMotorControllerDescription?.Common?.DataStorageList;
        }

        /// <summary>
        /// Gets the ReInitGroups of the ProductDefinition.
        /// </summary>
        /// <returns>The Zallevia Motorcontroller ReInitGroups Definitions as in the read XML.</returns>
        public ZalleviaMotorcontrollerDescriptionCommonReInitGroupDefinition[] GetReInitGroups()
        {
            return _zalleviaMotorControllerDescription?.Common?.ReInitGroupList;
        }

        /// <summary>
        /// Gets the external sources.
        /// </summary>
        /// <returns>External sources from xml file.</returns>
        public ZalleviaMotorcontrollerDescriptionCommonExternalSourceListExternalSource[] GetExternalSources()
        {
            // The external source list is wrapped in a container element, so this getter needs one
            // more null-conditional step than the others.
            return _zalleviaMotorControllerDescription?.Common?.ExternalSourceList?.ExternalSource;
        }

        /// <summary>
        /// Gets the methodTypes.
        /// </summary>
        /// <returns>The Zallevia Motorcontroller methodType definitions as in the read XML.</returns>
        public ZalleviaMotorcontrollerDescriptionCommonMethodTypeDefinition[] GetMethodTypes()
        {
            return _zalleviaMotorControllerDescription?.Common?.MethodTypeList;
        }
    }
}
