/*
 * Deserializes a device description XML stream into its root object and exposes the lists under
 * it. The deserialized object is held until Cleanup clears it. Each getter returns its array
 * straight from that object, or null before a read, after Cleanup, or when Common is missing.
 */
using System.IO;
using System.Xml.Serialization;
using Zallevia.ProductDefinition.EngpXmlHandling.TranslationCsvInterpreter.Interfaces;
using Zallevia.ProductDefinition.EngpXmlHandling.XMLInterpreterBase;

namespace Zallevia.ProductDefinition.EngpXmlHandling.XMLInterpreterXSD0_10
{
	internal class XMLImporterXSD0_10 : XMLImporterBase
	{
		#region overrides

		/// <summary>
		/// Drops the deserialized description, so every getter returns null until the next
		/// deserialization.
		/// </summary>
		protected override void Cleanup() { _zalleviaMotorControllerDescription = null; }

		protected override void ExecuteDeserializer(Stream stream)
		{
			XmlSerializer serializer = _serializer;

			// Deserialize throws on malformed XML or an unexpected root element; nothing here
			// catches it, so the field keeps its previous value.
			_zalleviaMotorControllerDescription = (ZalleviaMotorcontrollerDescription)serializer.Deserialize(stream);
			// A description missing Common or FirmwareVersionList is kept but flagged as not
			// parsable, and the success message below is still sent.
			if (_zalleviaMotorControllerDescription.Common == null ||
			    _zalleviaMotorControllerDescription.FirmwareVersionList == null)
			{
				FileNotParsable = true;
			}

			OnSendLogging(new TextEventArgs("The content was read successfully."));
		}

		#endregion overrides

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
		/// Unlike the other getters this reads from the root, so it does not need a Common section.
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

		private ZalleviaMotorcontrollerDescription _zalleviaMotorControllerDescription;

		/// <summary>
		/// Created once on first use of the class and shared by all instances; FromTypes returns
		/// one serializer per requested type, so index 0 belongs to the root type.
		/// </summary>
		private static readonly XmlSerializer _serializer = XmlSerializer.FromTypes(new[] { typeof(ZalleviaMotorcontrollerDescription) })[0];
	}
}
