#if MDP
using Zallevia.ProductDefinition.CommonInterfaces.UserPreferences;
using Zallevia.ProductDefinition.CommonInterfaces.Logging;
using Zallevia.ProductDefinition.EngpXmlHandling.Interfaces;
using System;
using System.Collections.Generic;
#else
using System;
#endif
using System.IO;
using System.Xml.Serialization;

namespace Zallevia.ProductDefinition.EngpXmlHandling.XMLInterpreterXSD0_13
{
    internal class XMLImporterXSD0_13 : XMLImporterBase
    {
        ZalleviaMotorcontrollerDescription _zalleviaMotorControllerDescription;

        #region Overrides of XMLInterpreterBase

        /// <summary>
        ///     Cleanup of the ZalleviaMotorcontrollerDescription.Its necessary because we only have only the top level description.
        /// </summary>
        protected override void Cleanup()
        {
            _zalleviaMotorControllerDescription = null;
        }

        /// <summary>
        ///     Here the given stream is deserialized to the ZalleviaMotorcontrollerDescription.
        /// </summary>
        /// <param name="stream">stream the deserialize</param>
        protected override void ExecuteDeserializer(Stream stream)
        {
            var serializer = new XmlSerializer(typeof(ZalleviaMotorcontrollerDescription));

            _zalleviaMotorControllerDescription = (ZalleviaMotorcontrollerDescription)serializer.Deserialize(stream);

            if (_zalleviaMotorControllerDescription.Common == null || _zalleviaMotorControllerDescription.FirmwareVersionList == null)
            {
                FileNotParsable = true;
            }
            OnSendLogging(new TextEventArgs($"The content was read successfully."));
        }

        #endregion

        /// <summary>
        ///     Get the list of all <see cref="ZalleviaMotorcontrollerDescriptionCommonAssociationDefinition" />
        /// </summary>
        /// <returns>
        ///     List of <see cref="ZalleviaMotorcontrollerDescriptionCommonAssociationDefinition" />. Could be null if nothing
        ///     (deserialized) is available.
        /// </returns>
        public ZalleviaMotorcontrollerDescriptionCommonAssociationDefinition[] GetAssociations() => _zalleviaMotorControllerDescription?.Common?.AssociationList;

        public ZalleviaMotorcontrollerDescriptionCommonAccessRightList GetAccessRights() => _zalleviaMotorControllerDescription?.Common?.AccessRightList;

        /// <summary>
        ///     Get the list of all <see cref="ComponentDefinition" />
        /// </summary>
        /// <returns>
        ///     List of <see cref="ComponentDefinition" />. Could be null if nothing (deserialized) is available.
        /// </returns>
        public ComponentDefinition[] GetComponents() => _zalleviaMotorControllerDescription?.Common?.ComponentList;

        /// <summary>
        ///     Get the list of all <see cref="ZalleviaMotorcontrollerDescriptionCommonDataDefinition" />
        /// </summary>
        /// <returns>
        ///     List of <see cref="ZalleviaMotorcontrollerDescriptionCommonDataDefinition" />. Could be null if nothing
        ///     (deserialized) is available.
        /// </returns>
        public ZalleviaMotorcontrollerDescriptionCommonDataDefinition[] GetDataItems() => _zalleviaMotorControllerDescription?.Common?.DataList;

        /// <summary>
        ///     Get the list of all <see cref="ZalleviaMotorcontrollerDescriptionCommonMethodDefinition" />
        /// </summary>
        /// <returns>
        ///     List of <see cref="ZalleviaMotorcontrollerDescriptionCommonMethodDefinition" />. Could be null if nothing
        ///     (deserialized) is available.
        /// </returns>
        public ZalleviaMotorcontrollerDescriptionCommonMethodDefinition[] GetMethodItems() => _zalleviaMotorControllerDescription?.Common?.MethodList;

        /// <summary>
        ///     Get the list of all <see cref="ZalleviaMotorcontrollerDescriptionCommonDiagnosisDefinition" />
        /// </summary>
        /// <returns>
        ///     List of <see cref="ZalleviaMotorcontrollerDescriptionCommonDiagnosisDefinition" />. Could be null if nothing
        ///     (deserialized) is available.
        /// </returns>
        public ZalleviaMotorcontrollerDescriptionCommonDiagnosisDefinition[] GetDiagnosisItems() => _zalleviaMotorControllerDescription?.Common?.DiagnosisList;

        /// <summary>
        ///     Get the list of all <see cref="ZalleviaMotorcontrollerDescriptionCommonPhysicalQuantityDefinition" />
        /// </summary>
        /// <returns>
        ///     List of <see cref="ZalleviaMotorcontrollerDescriptionCommonPhysicalQuantityDefinition" />. Could be null if
        ///     nothing (deserialized) is available.
        /// </returns>
        public ZalleviaMotorcontrollerDescriptionCommonPhysicalQuantityDefinition[] GetPhysicalQuantities() => _zalleviaMotorControllerDescription?.Common?.PhysicalQuantityList;

        /// <summary>
        ///     Get the list of all <see cref="ZalleviaMotorcontrollerDescriptionCommonToolGroupDefinition" />
        /// </summary>
        /// <returns>
        ///     List of <see cref="ZalleviaMotorcontrollerDescriptionCommonToolGroupDefinition" />. Could be null if nothing
        ///     (deserialized) is available.
        /// </returns>
        public ZalleviaMotorcontrollerDescriptionCommonToolGroupDefinition[] GetToolGroups() => _zalleviaMotorControllerDescription?.Common?.ToolGroupList;

        /// <summary>
        ///     Get the list of all <see cref="ZalleviaMotorcontrollerDescriptionCommonRoleDefinition" />
        /// </summary>
        /// <returns>
        ///     List of <see cref="ZalleviaMotorcontrollerDescriptionCommonRoleDefinition" />. Could be null if nothing
        ///     (deserialized) is available.
        /// </returns>
        public ZalleviaMotorcontrollerDescriptionCommonRoleDefinition[] GetRoles() => _zalleviaMotorControllerDescription?.Common?.RoleList;

        /// <summary>
        ///     Get the list of all <see cref="ZalleviaMotorcontrollerDescriptionCommonDataTypeDefinition" />
        /// </summary>
        /// <returns>
        ///     List of <see cref="ZalleviaMotorcontrollerDescriptionCommonDataTypeDefinition" />. Could be null if nothing
        ///     (deserialized) is available.
        /// </returns>
        public ZalleviaMotorcontrollerDescriptionCommonDataTypeDefinition[] GetDataTypes() => _zalleviaMotorControllerDescription?.Common?.DataTypeList;

        /// <summary>
        ///     Get the list of all <see cref="ZalleviaMotorcontrollerDescriptionFirmwareVersion" />
        /// </summary>
        /// <returns>
        ///     List of <see cref="ZalleviaMotorcontrollerDescriptionFirmwareVersion" />. Could be null if nothing (deserialized) is
        ///     available.
        /// </returns>
        public ZalleviaMotorcontrollerDescriptionFirmwareVersion[] GetFirmwareVersions() => _zalleviaMotorControllerDescription?.FirmwareVersionList;

        /// <summary>
        ///     Get the list of all <see cref="ZalleviaMotorcontrollerDescriptionCommonDataStorageDefinition" />
        /// </summary>
        /// <returns>
        ///     List of <see cref="ZalleviaMotorcontrollerDescriptionCommonDataStorageDefinition" />. Could be null if nothing
        ///     (deserialized) is available.
        /// </returns>
        public ZalleviaMotorcontrollerDescriptionCommonDataStorageDefinition[] GetDataStorages() => _zalleviaMotorControllerDescription?.Common?.DataStorageList;

        /// <summary>
        ///     Get the list of all <see cref="ZalleviaMotorcontrollerDescriptionCommonReInitGroupDefinition" />
        /// </summary>
        /// <returns>
        ///     List of <see cref="ZalleviaMotorcontrollerDescriptionCommonReInitGroupDefinition" />. Could be null if nothing
        ///     (deserialized) is available.
        /// </returns>
        public ZalleviaMotorcontrollerDescriptionCommonReInitGroupDefinition[] GetReInitGroups() => _zalleviaMotorControllerDescription?.Common?.ReInitGroupList;

        /// <summary>
        ///     Get the list of all <see cref="ZalleviaMotorcontrollerDescriptionCommonExternalSourceListExternalSource" />
        /// </summary>
        /// <returns>
        ///     List of <see cref="ZalleviaMotorcontrollerDescriptionCommonExternalSourceListExternalSource" />. Could be null if
        ///     nothing
        ///     (deserialized) is available.
        /// </returns>
        public ZalleviaMotorcontrollerDescriptionCommonExternalSourceListExternalSource[] GetExternalSources()
            => _zalleviaMotorControllerDescription?.Common?.ExternalSourceList?.ExternalSource;

        /// <summary>
        ///     Get the list of all <see cref="ZalleviaMotorcontrollerDescriptionCommonMethodTypeDefinition" />
        /// </summary>
        /// <returns>
        ///     List of <see cref="ZalleviaMotorcontrollerDescriptionCommonMethodTypeDefinition" />. Could be null if nothing
        ///     (deserialized) is available.
        /// </returns>
        public ZalleviaMotorcontrollerDescriptionCommonMethodTypeDefinition[] GetMethodTypes() => _zalleviaMotorControllerDescription?.Common?.MethodTypeList;
    }
}
