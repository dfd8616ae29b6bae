/*
 * Deserializes a whole description file with XmlSerializer into one
 * ZalleviaMotorcontrollerDescription object and exposes its sections through getter methods.
 * ExecuteDeserialiser and Cleanup override base-class hooks: the first fills the field from a
 * stream and sets FileNotParsable when a required section is missing, and the second clears the
 * field. Every getter navigates with null-conditional operators. So it returns null before
 * deserialization, after Cleanup, or when the section is absent, instead of throwing.
 */
using System.IO;
using System.Xml.Serialization;
using Zallevia.Tool.XMLHandler.XMLInterpreter.XMLInterpreterBase;
using XMLImporterBase = Zallevia.Tool.XMLHandler.XMLInterpreter.XMLImporterBase;

namespace Zallevia.Tool.XMLHandler.XMLInterpreter.XMLInterpreterXSD0_9
{
    /// <summary>
    ///     Importer for a whole *.zalleviaMotorcontrollerDescription file
    /// </summary>
    public class XMLImporterXSD0_9 : XMLImporterBase
    {
        /// <summary>
        /// Holds the deserialized root between ExecuteDeserialiser and Cleanup, and is shared by
        /// all getters.
        /// </summary>
        private ZalleviaMotorcontrollerDescription _zalleviaMotorcontrollerDescription;

        /// <inheritdoc />
        protected override void Cleanup()
        {
            // After this call every getter returns null until the next deserialization.
            _zalleviaMotorcontrollerDescription = null;
        }

        /// <inheritdoc />
        protected override void ExecuteDeserialiser(Stream stream)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(ZalleviaMotorcontrollerDescription));
            // Deserialize throws InvalidOperationException on XML that does not match the
            // serializer's classes, and that exception is not caught here.
            _zalleviaMotorcontrollerDescription = (ZalleviaMotorcontrollerDescription) serializer.Deserialize(stream);
            // Both sections are required: Common backs every getter except GetFirmwareVersions,
            // which reads FirmwareVersionList from the root.
            if (_zalleviaMotorcontrollerDescription.Common == null ||
                _zalleviaMotorcontrollerDescription.FirmwareVersionList == null)
            {
                // The partly read object stays in the field, so getters still return whichever
                // sections were present.
                FileNotParsable = true;
                return;
            }

            // The success message is sent only when the required sections are present.
            SendLogging?.Invoke(this, new TextEventArgs("Der Inhalt wurde erfolgreich eingelesen"));
        }

        /// <inheritdoc />
        public ZalleviaMotorcontrollerDescriptionCommonAssociationDefinition[] GetAssociations()
        {
            // Null when Common is present but the file declares no association list, as well as in
            // the cases above.
            return _zalleviaMotorcontrollerDescription?.Common?.AssociationList;
        }

        /// <inheritdoc />
        public ZalleviaMotorcontrollerDescriptionCommonAccessRightList GetAccessRights()
        {
            return _zalleviaMotorcontrollerDescription?.Common?.AccessRightList;
        }

        /// <inheritdoc />
        public ComponentDefinition[] GetComponents()
        {
            return _zalleviaMotorcontrollerDescription?.Common?.ComponentList;
        }

        /// <inheritdoc />
        public ZalleviaMotorcontrollerDescriptionCommonDataDefinition[] GetDataItems()
        {
            return _zalleviaMotorcontrollerDescription?.Common?.DataList;
        }

        /// <inheritdoc />
        public ZalleviaMotorcontrollerDescriptionCommonMethodDefinition[] GetMethodItems()
        {
            return _zalleviaMotorcontrollerDescription?.Common?.MethodList;
        }

        /// <inheritdoc />
        public ZalleviaMotorcontrollerDescriptionCommonDiagnosisDefinition[] GetDiagnosisItems()
        {
            return _zalleviaMotorcontrollerDescription?.Common?.DiagnosisList;
        }

        /// <inheritdoc />
        public ZalleviaMotorcontrollerDescriptionCommonPhysicalQuantityDefinition[] GetPhysicalQuantites()
        {
            return _zalleviaMotorcontrollerDescription?.Common?.PhysicalQuantityList;
        }

        /// <inheritdoc />
        public ZalleviaMotorcontrollerDescriptionCommonToolGroupDefinition[] GetToolGroups()
        {
            return _zalleviaMotorcontrollerDescription?.Common?.ToolGroupList;
        }

        /// <inheritdoc />
        public ZalleviaMotorcontrollerDescriptionCommonRoleDefinition[] GetRoles()
        {
            return _zalleviaMotorcontrollerDescription?.Common?.RoleList;
        }

        /// <inheritdoc />
        public ZalleviaMotorcontrollerDescriptionCommonDataTypeDefinition[] GetDataTypes()
        {
            return _zalleviaMotorcontrollerDescription?.Common?.DataTypeList;
        }

        /// <inheritdoc />
        public ZalleviaMotorcontrollerDescriptionFirmwareVersion[] GetFirmwareVersions()
        {
            // FirmwareVersionList sits on the root object rather than under Common, so this is the
            // only getter that works when Common is null.
            return _zalleviaMotorcontrollerDescription?.FirmwareVersionList;
        }

        /// <inheritdoc />
        public ZalleviaMotorcontrollerDescriptionCommonDataStorageDefinition[] GetDataStorages()
        {
            return _zalleviaMotorcontrollerDescription?.Common?.DataStorageList;
        }

        /// <inheritdoc />
        public ZalleviaMotorcontrollerDescriptionCommonReInitGroupDefinition[] GetReInitGroups()
        {
            return _zalleviaMotorcontrollerDescription?.Common?.ReInitGroupList;
        }

        /// <inheritdoc />
        public ZalleviaMotorcontrollerDescriptionCommonMethodTypeDefinition[] GetMethodTypes()
        {
            return _zalleviaMotorcontrollerDescription?.Common?.MethodTypeList;
        }
    }
}
