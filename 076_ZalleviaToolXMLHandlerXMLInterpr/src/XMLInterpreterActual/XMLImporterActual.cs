using System;
using System.IO;
using System.Xml.Serialization;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.XMLHandler.XMLInterpreter.XMLInterpreterActual
{
    /// <summary>
    /// Implementation of the <see cref="XMLImporterBase"/> for the safety library
    /// </summary>
    public class XMLImporterActual : XMLImporterBase
    {

        /// <summary>
        /// Field that holds the complete deserialised data
        /// </summary>
        private ZalleviaMotorcontrollerDescription _zalleviaMotorcontrollerDescription;

        /// <summary>
        /// Clears all imported data
        /// </summary>
        protected override void Cleanup()
        {
            // Only the reference is dropped; every getter then returns null until the next
            // deserialisation.
            _zalleviaMotorcontrollerDescription = null;
        }
        
        /// <summary>
        ///     The deserialization method, which regenerates the objects from the incoming stream.
        /// </summary>
        /// <param name="stream">The incoming stream from a file</param>
        protected override void ExecuteDeserialiser(Stream stream)
        {
            // The stream must contain the root element of ZalleviaMotorcontrollerDescription;
            // malformed XML makes Deserialize throw, and this method does not catch it.
            var serializer = new XmlSerializer(typeof(ZalleviaMotorcontrollerDescription));
            _zalleviaMotorcontrollerDescription = (ZalleviaMotorcontrollerDescription)serializer.Deserialize(stream);

            // Common and FirmwareVersionList are the two sections every getter depends on; if
            // either is absent, the file is flagged as unparsable, but the partial object is still
            // kept.
            if (_zalleviaMotorcontrollerDescription.Common == null
                || _zalleviaMotorcontrollerDescription.FirmwareVersionList == null)
            {
                FileNotParsable = true;
                return;
            }
            

            // This success message is sent only when the required sections are present.
            SendLogging?.Invoke(this,new TextEventArgs("Der Inhalt wurde erfolgreich eingelesen"));
        }

        /// <summary>
        /// Getter for the associations in the description
        /// </summary>
        /// <returns>Array of the <see cref="ZalleviaMotorcontrollerDescriptionCommonAssociationDefinition"/></returns>
        public ZalleviaMotorcontrollerDescriptionCommonAssociationDefinition[] GetAssociations()
        {
            // All getters below return null rather than an empty array when nothing has been
            // imported or the section is missing, so callers must check for null.
            return _zalleviaMotorcontrollerDescription?.Common?.AssociationList;
        }

        /// <summary>
        /// Getter for the Access Right definitions in the description
        /// </summary>
        /// <returns>Definition of the <see cref="ZalleviaMotorcontrollerDescriptionCommonAccessRightList"/></returns>
        public ZalleviaMotorcontrollerDescriptionCommonAccessRightList GetAccessRights()
        {
            return _zalleviaMotorcontrollerDescription?.Common?.AccessRightList;
        }

        /// <summary>
        /// Getter for the components in the description
        /// </summary>
        /// <returns>Array of the <see cref="ComponentDefinition"/></returns>
        public ComponentDefinition[] GetComponents()
        {
            return _zalleviaMotorcontrollerDescription?.Common?.ComponentList;
        }
        
        /// <summary>
        /// Getter for the data items in the description
        /// </summary>
        /// <returns>Array of the <see cref="ZalleviaMotorcontrollerDescriptionCommonDataDefinition"/></returns>
        public ZalleviaMotorcontrollerDescriptionCommonDataDefinition[] GetDataItems()
        {
            return _zalleviaMotorcontrollerDescription?.Common?.DataList;
        }

        /// <summary>
        /// Getter for the method items in the description
        /// </summary>
        /// <returns>Array of the <see cref="ZalleviaMotorcontrollerDescriptionCommonMethodDefinition"/></returns>
        public ZalleviaMotorcontrollerDescriptionCommonMethodDefinition[] GetMethodItems()
        {
            return _zalleviaMotorcontrollerDescription?.Common?.MethodList;
        }

        /// <summary>
        /// Getter for the diagnosis items in the description
        /// </summary>
        /// <returns>Array of the <see cref="ZalleviaMotorcontrollerDescriptionCommonDiagnosisDefinition"/></returns>
        public ZalleviaMotorcontrollerDescriptionCommonDiagnosisDefinition[] GetDiagnosisItems()
        {
            return _zalleviaMotorcontrollerDescription?.Common?.DiagnosisList;
        }

        /// <summary>
        /// Getter for the physical quantity items in the description
        /// </summary>
        /// <returns>Array of the <see cref="ZalleviaMotorcontrollerDescriptionCommonPhysicalQuantityDefinition"/></returns>
        public ZalleviaMotorcontrollerDescriptionCommonPhysicalQuantityDefinition[] GetPhysicalQuantites()
        {
            return _zalleviaMotorcontrollerDescription?.Common?.PhysicalQuantityList;
        }

        /// <summary>
        /// Getter for the ToolGroup definitions in the description
        /// </summary>
        /// <returns>Definition of the <see cref="ZalleviaMotorcontrollerDescriptionCommonToolGroupDefinition"/></returns>
        public ZalleviaMotorcontrollerDescriptionCommonToolGroupDefinition[] GetToolGroups()
        {
            return _zalleviaMotorcontrollerDescription?.Common?.ToolGroupList;
        }

        /// <summary>
        /// Getter for the Role definitions in the description
        /// </summary>
        /// <returns>Definition of the <see cref="ZalleviaMotorcontrollerDescriptionCommonRoleDefinition"/></returns>
        public ZalleviaMotorcontrollerDescriptionCommonRoleDefinition[] GetRoles()
        {
            return _zalleviaMotorcontrollerDescription?.Common?.RoleList;
        }

        /// <summary>
        /// Getter for the data type items in the description
        /// </summary>
        /// <returns>Array of the <see cref="ZalleviaMotorcontrollerDescriptionCommonDataTypeDefinition"/></returns>
        public ZalleviaMotorcontrollerDescriptionCommonDataTypeDefinition[] GetDataTypes()
        {
            return _zalleviaMotorcontrollerDescription?.Common?.DataTypeList;
        }

        /// <summary>
        /// Getter for the Firmware definitions in the description
        /// </summary>
        /// <returns>Definition of the <see cref="ZalleviaMotorcontrollerDescriptionFirmwareVersion"/></returns>
        public ZalleviaMotorcontrollerDescriptionFirmwareVersion[] GetFirmwareVersions()
        {
            // This is the only getter that does not go through Common, so it can return data even
            // when Common is missing.
            return _zalleviaMotorcontrollerDescription?.FirmwareVersionList;
        }

        /// <summary>
        /// Getter for the DataStorage items in the description
        /// </summary>
        /// <returns>Array of the <see cref="ZalleviaMotorcontrollerDescriptionCommonDataStorageDefinition"/></returns>
        public ZalleviaMotorcontrollerDescriptionCommonDataStorageDefinition[] GetDataStorages()
        {
            return _zalleviaMotorcontrollerDescription?.Common?.DataStorageList;
        }

        /// <summary>
        /// Getter for the ReInitGroup items in the description
        /// </summary>
        /// <returns>Array of the <see cref="ZalleviaMotorcontrollerDescriptionCommonReInitGroupDefinition"/></returns>
        public ZalleviaMotorcontrollerDescriptionCommonReInitGroupDefinition[] GetReInitGroups()
        {
            return _zalleviaMotorcontrollerDescription?.Common?.ReInitGroupList;
        }

        /// <summary>
        /// Getter for the MethodType definitions in the description
        /// </summary>
        /// <returns>Definition of the <see cref="ZalleviaMotorcontrollerDescriptionCommonMethodTypeDefinition"/></returns>
        public ZalleviaMotorcontrollerDescriptionCommonMethodTypeDefinition[] GetMethodTypes()
        {
            return _zalleviaMotorcontrollerDescription?.Common?.MethodTypeList;
        }
    }
}
