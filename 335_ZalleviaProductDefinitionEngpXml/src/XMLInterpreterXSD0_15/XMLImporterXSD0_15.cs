using System;
using System.IO;
using System.Xml.Serialization;
using Zallevia.ProductDefinition.EngpXmlHandling.Interfaces;

namespace Zallevia.ProductDefinition.EngpXmlHandling.XMLInterpreterXSD0_15
{
	/// <summary>
	/// Class containing the implementation of <see cref="IXMLImporter" /> for the Device.0.15.xsd.
	/// </summary>
	internal class XMLImporterXSD0_15 : XMLImporterBase
	{
		#region - Methods -

		/// <inheritdoc />
		protected override void Cleanup() { _zalleviaMotorControllerDescription = null; }

		/// <inheritdoc />
		protected override void ExecuteDeserializer(Stream stream)
		{
			// The XmlSerializer(Type) constructor lets the framework cache the generated assembly,
			// so calling this often reuses the same one.
			var serializer = new XmlSerializer(typeof(ZalleviaMotorcontrollerDescription));

			// Throws InvalidOperationException when the stream does not match the generated types.
			// This method does not catch it.
			_zalleviaMotorControllerDescription = (ZalleviaMotorcontrollerDescription) serializer.Deserialize(stream);
            
            // Both Common and FirmwareVersionList are needed for the file to count as usable. The
            // parsed object is kept even when this flag is set, so the getters below can still
            // return partial data.
            if(_zalleviaMotorControllerDescription.Common == null || _zalleviaMotorControllerDescription.FirmwareVersionList==null)
            {
                FileNotParsable = true;
            }
            

			// This message is logged even when FileNotParsable was just set.
			OnSendLogging(new TextEventArgs("The content was read successfully."));
		}

		/// <summary>
		/// Gets the associations.
		/// </summary>
		/// <returns>
		/// The list of <see cref="ZalleviaMotorcontrollerDescriptionCommonAssociationDefinition" />.
		/// </returns>
		public ZalleviaMotorcontrollerDescriptionCommonAssociationDefinition[] GetAssociations()
		{
			// Like every getter below, this returns null before a successful deserialize, after
			// Cleanup, or when the element is missing. A present but empty list is a separate case
			// from null.
			return _zalleviaMotorControllerDescription?.Common?.AssociationList;
		}

		/// <summary>
		/// Gets the access rights.
		/// </summary>
		/// <returns>
		/// The list of <see cref="ZalleviaMotorcontrollerDescriptionCommonAccessRightList" />.
		/// </returns>
		public ZalleviaMotorcontrollerDescriptionCommonAccessRightList GetAccessRights()
		{
			return _zalleviaMotorControllerDescription?.Common?.AccessRightList;
		}

		public ComponentDefinition[] GetComponents()
		{
			return _zalleviaMotorControllerDescription?.Common?.ComponentList;
		}

		/// <summary>
		/// Gets the data items.
		/// </summary>
		/// <returns>
		/// The list of <see cref="ZalleviaMotorcontrollerDescriptionCommonDataDefinition" />.
		/// </returns>
		public ZalleviaMotorcontrollerDescriptionCommonDataDefinition[] GetDataItems()
		{
			return _zalleviaMotorControllerDescription?.Common?.DataList;
		}

		/// <summary>
		/// Gets the method items.
		/// </summary>
		/// <returns>
		/// The list of <see cref="ZalleviaMotorcontrollerDescriptionCommonMethodDefinition" />.
		/// </returns>
		public ZalleviaMotorcontrollerDescriptionCommonMethodDefinition[] GetMethodItems()
		{
			return _zalleviaMotorControllerDescription?.Common?.MethodList;
		}

		/// <summary>
		/// Gets the diagnosis items.
		/// </summary>
		/// <returns>
		/// The list of <see cref="ZalleviaMotorcontrollerDescriptionCommonDiagnosisDefinition" />.
		/// </returns>
		public ZalleviaMotorcontrollerDescriptionCommonDiagnosisDefinition[] GetDiagnosisItems()
		{
			return _zalleviaMotorControllerDescription?.Common?.DiagnosisList;
		}

		/// <summary>
		/// Gets the physical quantities.
		/// </summary>
		/// <returns>
		/// The list of <see cref="ZalleviaMotorcontrollerDescriptionCommonPhysicalQuantityDefinition" />.
		/// </returns>
		public ZalleviaMotorcontrollerDescriptionCommonPhysicalQuantityDefinition[] GetPhysicalQuantities()
		{
			return _zalleviaMotorControllerDescription?.Common?.PhysicalQuantityList;
		}

		/// <summary>
		/// Gets the tool groups.
		/// </summary>
		/// <returns>
		/// The list of <see cref="ZalleviaMotorcontrollerDescriptionCommonToolGroupDefinition" />.
		/// </returns>
		public ZalleviaMotorcontrollerDescriptionCommonToolGroupDefinition[] GetToolGroups()
		{
			return _zalleviaMotorControllerDescription?.Common?.ToolGroupList;
		}

		/// <summary>
		/// Gets the roles.
		/// </summary>
		/// <returns>
		/// The list of <see cref="ZalleviaMotorcontrollerDescriptionCommonRoleDefinition" />.
		/// </returns>
		public ZalleviaMotorcontrollerDescriptionCommonRoleDefinition[] GetRoles()
		{
			return _zalleviaMotorControllerDescription?.Common?.RoleList;
		}

		/// <summary>
		/// Gets the data types.
		/// </summary>
		/// <returns>
		/// The list of <see cref="ZalleviaMotorcontrollerDescriptionCommonDataTypeDefinition" />.
		/// </returns>
		public ZalleviaMotorcontrollerDescriptionCommonDataTypeDefinition[] GetDataTypes()
		{
			return _zalleviaMotorControllerDescription?.Common?.DataTypeList;
		}

		/// <summary>
		/// Gets the firmware versions.
		/// </summary>
		/// <returns>
		/// The list of <see cref="ZalleviaMotorcontrollerDescriptionFirmwareVersion" />.
		/// </returns>
		public ZalleviaMotorcontrollerDescriptionFirmwareVersion[] GetFirmwareVersions()
		{
			return _zalleviaMotorControllerDescription?.FirmwareVersionList;
		}

		/// <summary>
		/// Gets the dataStorages.
		/// </summary>
		/// <returns>
		/// The list of <see cref="ZalleviaMotorcontrollerDescriptionCommonDataStorageDefinition" />.
		/// </returns>
		public ZalleviaMotorcontrollerDescriptionCommonDataStorageDefinition[] GetDataStorages()
		{
			return _zalleviaMotorControllerDescription?.Common?.DataStorageList;
		}

		/// <summary>
		/// Gets the ReInitGroups.
		/// </summary>
		/// <returns>
		/// The list of <see cref="ZalleviaMotorcontrollerDescriptionCommonReInitGroupDefinition" />.
		/// </returns>
		public ZalleviaMotorcontrollerDescriptionCommonReInitGroupDefinition[] GetReInitGroups()
		{
			return _zalleviaMotorControllerDescription?.Common?.ReInitGroupList;
		}

		/// <summary>
		/// Gets the ExternalSources. Has the type ZalleviaMotorcontrollerDescriptionCommonExternalSourceListExternalSource in XSD.
		/// </summary>
		/// <returns>
		/// The list of <see cref="ZalleviaMotorcontrollerDescriptionCommonExternalSourceListExternalSource" />.
		/// </returns>
		public ZalleviaMotorcontrollerDescriptionCommonExternalSourceListExternalSource[] GetExternalSources()
		{
			// The external sources sit one level deeper, inside a wrapper element, so a missing
			// wrapper also gives null.
			return _zalleviaMotorControllerDescription?.Common?.ExternalSourceList?.ExternalSource;
		}

		/// <summary>
		/// Gets all MethodTypes of this FGP.XML.
		/// </summary>
		/// <returns>The list of MethodTypes.</returns>
		public ZalleviaMotorcontrollerDescriptionCommonMethodTypeDefinition[] GetMethodTypes()
		{
			return _zalleviaMotorControllerDescription?.Common?.MethodTypeList;
		}
		
		#endregion - Methods -

		#region - Member -

		/// <summary>
		/// Set only by ExecuteDeserializer and cleared by Cleanup. The getters read it without
		/// locking.
		/// </summary>
		private ZalleviaMotorcontrollerDescription _zalleviaMotorControllerDescription;

		#endregion - Member -
	}
}
