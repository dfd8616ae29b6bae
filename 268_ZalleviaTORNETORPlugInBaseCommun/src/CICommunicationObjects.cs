//## begin module%3F2F80B6025D.cm preserve=no
//## end module%3F2F80B6025D.cm

//## begin module%3F2F80B6025D.cp preserve=no
//## end module%3F2F80B6025D.cp

//## Module: CICommunicationObjects%3F2F80B6025D; Pseudo Package body
//## Source file: C:\MKS\PEP_V2\COMPONENT\Interfaces\CommunicationObjects\CICommunicationObjects.cs

//## begin module%3F2F80B6025D.additionalIncludes preserve=no
//## end module%3F2F80B6025D.additionalIncludes

//## begin module%3F2F80B6025D.includes preserve=yes
//## end module%3F2F80B6025D.includes

// Exception, Serializable
using System;
// XmlSerializer
using Zallevia.Common.Xml;
// ParaList
using Zallevia.Common.Parameter;
// TCIObjects
using Zallevia.TORNETOR.PlugInBase.Communication.CIObjects;
// ICommunicationObjects, FirmwareVersion
using Zallevia.TORNETOR.PlugInBase.Communication.CommunicationObjectsInterface;
// CICommunicationObjects
using Zallevia.TORNETOR.PlugInBase.Communication;


//## begin module%3F2F80B6025D.declarations preserve=no
//## end module%3F2F80B6025D.declarations

//## begin module%3F2F80B6025D.additionalDeclarations preserve=yes
namespace Zallevia.TORNETOR.PlugInBase.Communication.CIObjects
{
	#region Exceptions
	[Serializable]
	public class PathRootedException : Exception
	{
		public PathRootedException()
		{
		}

		public PathRootedException(string message) : base(message)
		{
		}

		public PathRootedException(string message, Exception ex) : base(message, ex)
		{
		}

		protected PathRootedException(System.Runtime.Serialization.SerializationInfo serializeInfo,
			System.Runtime.Serialization.StreamingContext streamingContext) : base(serializeInfo, streamingContext)
		{
		}
	}

	[Serializable]
	public class FirmWareSectionException : Exception
	{
		public FirmWareSectionException()
		{
		}

		public FirmWareSectionException(string message) : base(message)
		{
		}

		public FirmWareSectionException(string message, Exception ex) : base(message, ex)
		{
		}

		protected FirmWareSectionException(System.Runtime.Serialization.SerializationInfo serializeInfo,
			System.Runtime.Serialization.StreamingContext streamingContext) : base(serializeInfo, streamingContext)
		{
		}
	}

	[Serializable]
	public class RegularExpressionCIObjectIdException : Exception
	{
		public RegularExpressionCIObjectIdException()
		{
		}

		public RegularExpressionCIObjectIdException(string message) : base(message)
		{
		}

		public RegularExpressionCIObjectIdException(string message, Exception ex) : base(message, ex)
		{
		}

		protected RegularExpressionCIObjectIdException(System.Runtime.Serialization.SerializationInfo serializeInfo,
			System.Runtime.Serialization.StreamingContext streamingContext) : base(serializeInfo, streamingContext)
		{
		}
	}
	#endregion
}
//## end module%3F2F80B6025D.additionalDeclarations


// Class CICommunicationObjects 

//## begin CICommunicationObjects.initialDeclarations preserve=yes
namespace Zallevia.TORNETOR.PlugInBase.Communication
{
	/// <summary>
	/// This class treats the Communication/CIObjects.xml file if existing.
	/// </summary>
	//## end CICommunicationObjects.initialDeclarations
	public class CICommunicationObjects : Zallevia.TORNETOR.PlugInBase.Communication.CommunicationObjectsInterface.ICommunicationObjects
	{
		//## begin CICommunicationObjects.initialDeclarations preserve=yes
		private const string csCIObjectIDPattern = @"[A-Z_]*[\!\?]?\([0-9]*,[0-9]*,[0-9]*\)";
		/// <summary>
		/// This is shared by Load and InitializeParameterStructure, which both reject a file with
		/// zero sections.
		/// </summary>
		private const string csException_NoFirmwareSectionsDoExist = "No Firmware sections do exist!";

		private TCIObjects ciObjects;
		private ParaList ciObjectParaList;
		/// <summary>
		/// This is 0 both before anything is loaded and when the file had no sections.
		/// </summary>
		private int FirmWareSections
		{
			get
			{
				if (this.ciObjects == null)
				{
					return 0;
				}

				if (this.ciObjects.FirmwareDefinitions == null)
				{
					return 0;
				}

				return this.ciObjects.FirmwareDefinitions.GetLength(0);
			}
		}
		private static System.Text.RegularExpressions.Regex ciObjectIDPattern;
		private System.Collections.Hashtable htCIObjects_ByObjectID;
		private static XmlSerializer ciSerializer;
		private FirmwareVersion minimumFirmwareVersion;
		private FirmwareVersion maximumFirmwareVersion;
		//## end CICommunicationObjects.initialDeclarations

		static CICommunicationObjects()
		//## begin CICommunicationObjects::CICommunicationObjects%3F32BA37031E.initialize preserve=yes
		{
			// The pattern is shared by all instances and compiled once, because every loaded
			// object is checked against it.
			ciObjectIDPattern = new System.Text.RegularExpressions.Regex (csCIObjectIDPattern,
																		 System.Text.RegularExpressions.RegexOptions.Compiled);

			System.Xml.Schema.XmlSchemaCollection schemaCollection = new System.Xml.Schema.XmlSchemaCollection ();

			System.Xml.Schema.XmlSchema xmlSchema_ParaList;

			xmlSchema_ParaList = System.Xml.Schema.XmlSchema.Read (typeof (SimplePara).Assembly.GetManifestResourceStream ("Zallevia.Common.Parameter.XmlParameter.xsd"), null);
			System.Xml.Schema.XmlSchema xmlSchema_CIObjects = System.Xml.Schema.XmlSchema.Read (typeof (CICommunicationObjects).Assembly.GetManifestResourceStream ("Zallevia.TORNETOR.PlugInBase.Communication.CIObjects.xsd"), null);
			// The CIObjects schema imports the parameter schema. Each import of that namespace is
			// given the schema read from the parameter assembly's resource, so the collection can
			// resolve the imported types.
			foreach (object currentInput in xmlSchema_CIObjects.Includes)
			{
				System.Xml.Schema.XmlSchemaImport importSchema = currentInput as System.Xml.Schema.XmlSchemaImport;

				if ((importSchema != null) && (importSchema.Namespace.Equals (xmlSchema_ParaList.TargetNamespace)))
				{
					importSchema.Schema = xmlSchema_ParaList;
				}
			}

			schemaCollection.Add (xmlSchema_CIObjects);
			// A single serializer is built once and validates against the CIObjects schema for
			// every file loaded.
			ciSerializer = new XmlSerializer (schemaCollection, typeof (TCIObjects), new CIObjectsSerializer ());
		}
		//## end CICommunicationObjects::CICommunicationObjects%3F32BA37031E.initialize

		//## Class: CICommunicationObjects%3F2F80B6025D
		//## Category: TORNETOR::PlugInBase::Communication%3F2F8006009C
		//## Subsystem: TORNETOR::PlugInBase::Communication%3F2F80080096
		//## Persistence: Transient
		//## Cardinality/Multiplicity: n


		//## Constructors (generated)
		public CICommunicationObjects()
		//## begin CICommunicationObjects::CICommunicationObjects%3F32B9020309.hasinit preserve=no
		//## end CICommunicationObjects::CICommunicationObjects%3F32B9020309.hasinit
		//## begin CICommunicationObjects::CICommunicationObjects%3F32B9020309.initialize preserve=yes
		{
		}

		//## end CICommunicationObjects::CICommunicationObjects%3F32B9020309.initialize



		//## Other Operations (specified)
		//## Operation: Load%3F32BA18009A
		//	This method will be called by the function
		//            CICommunicationObjectsDeviceAccessInterface::Configure.
		//	This method initializes CICommunicationObjects.
		//## begin CICommunicationObjects::Load%3F32BA18009A.body preserve=no
		//## end CICommunicationObjects::Load%3F32BA18009A.body

		//## begin CICommunicationObjects::Load%3F32BA18009A.body preserve=yes
		public void Load (string communicationObjectsFile,
						  string communicationObjectTypeDefinitionFile)
		{
			// The order is required. Parsing needs ciObjects from the file, and the cache needs
			// the parsed list. Resetting first stops a reload from mixing with earlier results,
			// but an exception part way through leaves the members partly filled.
			this.InitializeMembers ();
			this.Load (communicationObjectsFile);
			this.InitializeParameterStructure (communicationObjectTypeDefinitionFile);
			this.InitializeCache ();
		}

		private void InitializeMembers ()
		{
			this.ciObjects = null;
			this.ciObjectParaList = null;
			this.minimumFirmwareVersion = null;
			this.maximumFirmwareVersion = null;
			this.htCIObjects_ByObjectID = null;
		}

		/// <summary>
		/// This property returns the firmware version of the first firmware section.
		/// </summary>
		public FirmwareVersion MinimumFirmwareVersion
		{
			get
			{
				return this.minimumFirmwareVersion;
			}
		}

		/// <summary>
		/// This property returns the firmware version of the last firmware section.
		/// </summary>
		public FirmwareVersion MaximumFirmwareVersion
		{
			get
			{
				return this.maximumFirmwareVersion;
			}
		}

		/// <summary>
		/// This method returns all CIObjects.
		/// </summary>
		/// <remarks>
		/// Use ParaList.GetParaListEnumerator() if you want to get a ParaListEnumerator.
		/// Use this ParaListEnumerator to enumerate through all CIObjects.
		/// </remarks>
		/// <returns>All CIObjects or null if no CIObjects were loaded.</returns>
		public ParaList CommunicationObjects
		{
			get
			{
				return this.ciObjectParaList;
			}
		}

		/// <summary>
		/// This method returns the CIObject with the passed CIObjectId.
		/// </summary>
		/// <param name="CIObjectId">ID of CIObject</param>
		/// <returns>CIObject or null if no CIObject with the passed ID exists</returns>
		public Para GetCIObjectByObjectId (string CIObjectId)
		{
			// This returns null when no object has the ID. Load must have run so that the table
			// exists.
			return (Para) this.htCIObjects_ByObjectID [CIObjectId];
		}

		/// <summary>
		/// This method returns the ID of the passed CIObject.
		/// </summary>
		/// <param name="CIObject">CIObject</param>
		/// <returns>ID of the passed CIObject or null if a null reference was passed</returns>
		public static string CIObjectId (Para CIObject)
		{
			if (CIObject == null)
			{
				return null;
			}

			// The ID has the form Command(AddressCount,WriteCount,ReadCount). For example, a
			// command "RD" with counts 1, 0 and 4 gives "RD(1,0,4)".
			string CIObjectId = CIObject ["Command"].Value + 
								@"(" + 
								CIObject ["AddressCount"].Value + 
								@"," + 
								CIObject ["WriteCount"].Value + 
								@"," + 
								CIObject ["ReadCount"].Value + 
								@")";

			// Replace with count 1 and start 0 removes only the first match, so the result is
			// empty only when the whole ID fits the pattern. "RD(1,0,4)" leaves "" and passes, but
			// "rd(1,0,4)" leaves "rd" and throws, because the pattern allows only capitals and
			// underscores before the optional ! or ?.
			string result = CICommunicationObjects.ciObjectIDPattern.Replace (CIObjectId, "", 1, 0);

			if (result.CompareTo ("") != 0)
			{
				string errorMsg = @"CIObjectID (" + CIObjectId + @") for the CIObject (";
				errorMsg += CIObject.Name + @") does not fit the pattern: [A-Z_]*[\!\?]?\([0-9]*,[0-9]*,[0-9]*\)!";

				Exception ex = new RegularExpressionCIObjectIdException (errorMsg);

				throw ex;
			}

			return CIObjectId;
		}

		private void InitializeCache ()
		{
			// Without a parameter list the table stays null.
			if (this.ciObjectParaList == null)
			{
				return;
			}

			this.htCIObjects_ByObjectID = new System.Collections.Hashtable ();

			string key = "";
			foreach (Para currentInput in this.ciObjectParaList)
			{
				key = CICommunicationObjects.CIObjectId (currentInput);
				// Hashtable.Add throws on a duplicate key. Objects from all firmware sections
				// share one list, so the same command and counts in two sections make Load fail
				// here.
				this.htCIObjects_ByObjectID.Add (key, currentInput);
			}
		}

		private void CheckFirmwareSection ()
		{
			Exception ex = null;

			// Every section must be non-null and hold at least one item. The first section that
			// fails throws, with its index in the message.
			for (int index = this.FirmWareSections, dummy = 0; dummy < index; dummy++)
			{
				if (this.ciObjects.FirmwareDefinitions [dummy] == null)
				{
					ex = new FirmWareSectionException ("FirmwareSection[" + dummy + "] must not be null!");

					throw ex;
				}
				else if (this.ciObjects.FirmwareDefinitions [dummy].Items == null)
				{
					ex = new FirmWareSectionException ("FirmwareSection[" + dummy + "].items must not be null!");

					throw ex;

				}
				else if (this.ciObjects.FirmwareDefinitions [dummy].Items.GetLength (0) == 0)
				{
					ex = new FirmWareSectionException ("FirmwareSection[" + dummy + "].items.GetLength(0) must not be 0!");

					throw ex;
				}
			}
		}

		private void Load (string sCIObjectsFile)
		{
			Exception ex = null;

			// Relative paths are rejected before the file is looked for.
			if (!System.IO.Path.IsPathRooted (sCIObjectsFile))
			{
				ex = new PathRootedException (sCIObjectsFile + " is not rooted (not an absolut path)!");

				throw ex;
			}

			if (!System.IO.File.Exists (sCIObjectsFile))
			{
				ex = new System.IO.IOException ("File '" + sCIObjectsFile + "' not found!");

				throw ex;
			}
			
			this.ciObjects = (TCIObjects) ciSerializer.Deserialize (sCIObjectsFile);
			
			// A file without any FirmwareDefinitions element is rejected before the sections are
			// checked one by one.
			if (this.FirmWareSections == 0)
			{
				ex = new FirmWareSectionException (CICommunicationObjects.csException_NoFirmwareSectionsDoExist);

				throw ex;
			}

			this.CheckFirmwareSection ();
		}

		private void InitializeParameterStructure (string sCITypeDefintionFile)
		{
			int iCountVersions = this.FirmWareSections;

			if (iCountVersions == 0)
			{
				Exception ex = new FirmWareSectionException (CICommunicationObjects.csException_NoFirmwareSectionsDoExist);

				throw ex;
			}

			ParaList paraList_TypeDefinition = new ParaList (sCITypeDefintionFile);

			this.ciObjectParaList = new ParaList ();

			ParaList paraList_CIObjects = null;

			for (int indexVersion = 0; indexVersion < iCountVersions; indexVersion++)
			{
				FirmwareVersion firmwareVersion = null;

				try
				{
					firmwareVersion = new FirmwareVersion (this.ciObjects.FirmwareDefinitions [indexVersion].DeviceFirmwareVersion);
				}
				catch (CommunicationObjectsInterface.RegularExpressionFirmwareVersionException ex)
				{
					// The section index is added so the bad version string can be located in the
					// file.
					Exception ex2 = new CommunicationObjectsInterface.RegularExpressionFirmwareVersionException("Within the Firmware Section:" + indexVersion + ".", ex);

					throw ex2;
				}

				// The sections are not sorted, so the minimum is the first section's version and
				// the maximum is the last one's, in file order.
				if (this.minimumFirmwareVersion == null)
				{
					this.minimumFirmwareVersion = firmwareVersion;
				}

				this.maximumFirmwareVersion = firmwareVersion;

				// Each section is parsed against the same type definitions, read once above.
				paraList_CIObjects = new ParaList (this.ciObjects.FirmwareDefinitions [indexVersion], paraList_TypeDefinition);

				foreach (Para currentCIObject in paraList_CIObjects)
				{
					// Each object is stamped with its section's version string, so objects in the
					// merged list can still be told apart by firmware version.
					currentCIObject ["ObjectInfo"]["FirmwareVersion"].Value = this.ciObjects.FirmwareDefinitions [indexVersion].DeviceFirmwareVersion;
				}

				this.ciObjectParaList.Add (paraList_CIObjects);
			}
		}

		/// <summary>
		/// This method checks if the passed version is comptabile to the already read in
		/// CIObjects.xml.
		/// </summary>
		/// <remarks>Within the financialyear 2003 the only allowed compatibilitiy is major
		/// for example 1.x.x. If the first digit of the passed version newer for example
		/// 2.x.x than we only have compatibility if the newer/higher first digit is
		/// contained in the CIObject.xml as a single entry (no range).</remarks>
		/// <param name="deviceVersion">version we want to verify</param>
		/// <returns>true if compatible, false if not</returns>
		public bool IsVersionCompatible (string deviceVersion)
		{
			// Load must have finished first, or the minimum and maximum versions are null. An
			// unparsable deviceVersion throws instead of returning false.
			FirmwareVersion firmwareVersion = new FirmwareVersion (deviceVersion);

			//X.0.0 digit must be equal every time
			if (firmwareVersion.Major != this.maximumFirmwareVersion.Major)
			{
				return false;
			}
			else if (firmwareVersion.Major != this.minimumFirmwareVersion.Major)
			{
				return false;
			}

			//0.X.0 minimum digit must be smaller or equal
			if (firmwareVersion.Minor < this.minimumFirmwareVersion.Minor)
			{
				return false;
			}

			return true;
		}
		//## end CICommunicationObjects::Load%3F32BA18009A.body

		//## Other Operations (implementation)
		//## Operation: CIObjectId%3F32C193002C
		//	This method returns the ID of the passed CIObject.
		//## begin CICommunicationObjects::CIObjectId%3F32C193002C.body preserve=yes
		//## end CICommunicationObjects::CIObjectId%3F32C193002C.body


		// Additional Public Declarations
		//## begin CICommunicationObjects.public preserve=yes
		//## end CICommunicationObjects.public


	}
}

namespace Zallevia.TORNETOR.PlugInBase.Communication.CIObjects
{
	///<summary> Specifies the root element in the CIObject XML document
	///</summary>

	[System.Xml.Serialization.XmlType (Namespace="http://Zallevia.TORNETOR.PlugInBase.Communication.CIObjects" )]
	[System.Xml.Serialization.XmlRootAttribute("CIObjects",Namespace="http://Zallevia.TORNETOR.PlugInBase.Communication.CIObjects", IsNullable=true)]
	public class TCIObjects 
	{
		/// <summary>
		/// Each section is a repeated FirmwareDefinitions element directly under the root, with no
		/// wrapping element.
		/// </summary>
		[System.Xml.Serialization.XmlElement("FirmwareDefinitions")]
		public ctFirmwareDefinitions[] FirmwareDefinitions;

		[System.Xml.Serialization.XmlAttribute]
		public string Description;
	}

	[System.Xml.Serialization.XmlType(Namespace="http://Zallevia.TORNETOR.PlugInBase.Communication.CIObjects")]
	public class ctFirmwareDefinitions: Zallevia.Common.Parameter.ctParameterDefList
	{
		[System.Xml.Serialization.XmlAttribute]
		public string DeviceFirmwareVersion;
	
	}
}
//## end module%3F2F80B6025D.epilog
