/*
 * Deserializes a motorcontroller description document with XmlSerializer into one cached object
 * and exposes its sections through getters. ExecuteDeserialiser fills the cache and flags the file
 * as not parsable when the Common section or the firmware version list is missing, and Cleanup
 * drops the cache. Every getter uses null-conditional access, so it returns null when nothing is
 * loaded, after Cleanup, or when the section is absent.
 */
using Zallevia.Tool.XMLHandler.XMLInterpreter.Interfaces;
using Zallevia.Tool.XMLHandler.XMLInterpreter.XMLInterpreterXSD0_11.Associations;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;


using System.IO;
using System.Xml.Serialization;

namespace Zallevia.Tool.XMLHandler.XMLInterpreter.XMLInterpreterXSD0_11
{
    public class XMLImporterXSD0_11 : XMLImporterBase
    {
        #region cleanup
        protected override void Cleanup()
        {
            // Once the object is released, every getter returns null.
            _zalleviaMotorcontrollerDescription = null;
        }
        #endregion cleanup

        #region Load XMLData

        /// <summary>
        /// Only ExecuteDeserialiser sets this and only Cleanup clears it; all getters read from it.
        /// </summary>
        private ZalleviaMotorcontrollerDescription _zalleviaMotorcontrollerDescription;

        /// <summary>
        /// Requires the stream to hold a document whose root maps to
        /// ZalleviaMotorcontrollerDescription; a different root makes Deserialize throw.
        /// </summary>
        protected override void ExecuteDeserialiser(Stream stream)
        {
            var sr2 = new XmlSerializer(typeof(ZalleviaMotorcontrollerDescription));
            // The cast cannot fail after a successful Deserialize, because the serializer is built
            // for this exact type.
            _zalleviaMotorcontrollerDescription = (ZalleviaMotorcontrollerDescription)sr2.Deserialize(stream);
            if (_zalleviaMotorcontrollerDescription.Common == null ||
                _zalleviaMotorcontrollerDescription.FirmwareVersionList == null)
            {
                // The deserialized object stays cached even when flagged, so the getters still
                // return whatever sections it has, such as the firmware versions when only Common
                // is missing.
                FileNotParsable = true;
                return;
            }

            // Logged only when the file has both required sections.
            SendLogging?.Invoke(this, new TextEventArgs("Der Inhalt wurde erfolgreich eingelesen"));
        }

        #endregion Load XMLData

        #region Public Functions


        /// <summary>
        /// Associations are handed out unconverted, and each entry can be passed to interpreters
        /// such as RecordSetGroupsDescriptionInterpreterXSD0_11.CreateAssociation, which returns
        /// null for entries of another kind.
        /// </summary>
        public ZalleviaMotorcontrollerDescriptionCommonAssociationDefinition[] GetAssociations()
        {
            return _zalleviaMotorcontrollerDescription?.Common?.AssociationList;
        }

        public ZalleviaMotorcontrollerDescriptionCommonAccessRightList GetAccessRights()
        {
            return _zalleviaMotorcontrollerDescription?.Common?.AccessRightList;
        }

        public ComponentDefinition[] GetComponents()
        {
            return _zalleviaMotorcontrollerDescription?.Common?.ComponentList;
        }

        public ZalleviaMotorcontrollerDescriptionCommonDataDefinition[] GetDataItems()
        {
            return _zalleviaMotorcontrollerDescription?.Common?.DataList;
        }

        public ZalleviaMotorcontrollerDescriptionCommonMethodDefinition[] GetMethodItems()
        {
            return _zalleviaMotorcontrollerDescription?.Common?.MethodList;
        }

        public ZalleviaMotorcontrollerDescriptionCommonDiagnosisDefinition[] GetDiagnosisItems()
        {
            return _zalleviaMotorcontrollerDescription?.Common?.DiagnosisList;
        }


        public ZalleviaMotorcontrollerDescriptionCommonPhysicalQuantityDefinition[] GetPhysicalQuantites()
        {
            return _zalleviaMotorcontrollerDescription?.Common?.PhysicalQuantityList;
        }
        public ZalleviaMotorcontrollerDescriptionCommonToolGroupDefinition[] GetToolGroups()
        {
            return _zalleviaMotorcontrollerDescription?.Common?.ToolGroupList;
        }

        public ZalleviaMotorcontrollerDescriptionCommonRoleDefinition[] GetRoles()
        {
            return _zalleviaMotorcontrollerDescription?.Common?.RoleList;
        }



        public ZalleviaMotorcontrollerDescriptionCommonDataTypeDefinition[] GetDataTypes()
        {
            return _zalleviaMotorcontrollerDescription?.Common?.DataTypeList;
        }

        /// <summary>
        /// Unlike the other getters this one reads from the root, so it does not depend on the
        /// Common section.
        /// </summary>
        public ZalleviaMotorcontrollerDescriptionFirmwareVersion[] GetFirmwareVersions()
        {
            return _zalleviaMotorcontrollerDescription?.FirmwareVersionList;
        }


        public ZalleviaMotorcontrollerDescriptionCommonDataStorageDefinition[] GetDataStorages()
        {
            return _zalleviaMotorcontrollerDescription?.Common?.DataStorageList;
        }

        public ZalleviaMotorcontrollerDescriptionCommonReInitGroupDefinition[] GetReInitGroups()
        {
            return _zalleviaMotorcontrollerDescription?.Common?.ReInitGroupList;
        }

        public ZalleviaMotorcontrollerDescriptionCommonMethodTypeDefinition[] GetMethodTypes()
        {
            return _zalleviaMotorcontrollerDescription?.Common?.MethodTypeList;
        }


        #endregion Public Functions
    }
}
