/*
 * Loads a PNU object definition file, checks its firmware sections and turns each section into
 * parameter objects that can be looked up by an "Index:SubIndex" key. A static constructor builds
 * the shared regex and schema-aware serializer once for all instances. The public Load resets all
 * instance state, then loads the file, builds the parameter structure and fills the cache, in that
 * order, because each step reads what the previous one stored. The first and last firmware
 * sections set the version bounds that IsVersionCompatible checks a device version against.
 */
using System;
using System.Collections;
using System.IO;
using System.Reflection;
using System.Xml.Schema;
using System.Text.RegularExpressions;
using Zallevia.Common.Parameter;
using Zallevia.Common.Xml;
using Zallevia.TORNETOR.PlugInBase.Communication.CommunicationObjectsInterface;
using pCtPNUObjects = Zallevia.TORNETOR.PlugInBase.Communication.PNUObjects.TPNUObjects;

namespace Zallevia.TORNETOR.PlugInBase.Communication
{ 
	///<summary>
	/// Class containing the Parameters for the PNU Objects
	///</summary>

	public class PNUCommunicationObjects : ICommunicationObjects
	{
		#region Const
		private const string csException_NoFirmwareSectionsDoExist = "No Firmware sections do exist!";
		#endregion //Const

		#region Variables
		private const string csPNUObjectIDPattern = "(.*)";
		/// <summary>
		/// Matches a whole single-line id; PNUObjectId relies on the replacement leaving nothing
		/// behind.
		/// </summary>
		private static Regex PNUObjectIDPattern;
		
		private static XmlSerializer PNUSerializer;
		private Hashtable htPNUObjects_ByObjectID;
  

		private ParaList PNUObjectParaList;
		private PNUObjects.TPNUObjects PNUObjects;
		/// <summary>
		/// Number of firmware sections read from the file, or 0 when nothing is loaded or the file
		/// has none; the loading steps reject a file on 0.
		/// </summary>
		private int FirmWareSections
		{
			get
			{
				if(this.PNUObjects == null)
					return 0;
				
				if(this.PNUObjects.FirmwareDefinitions == null)
					return 0;

				return this.PNUObjects.FirmwareDefinitions.GetLength(0);
			}
		}

		private FirmwareVersion maximumFirmwareVersion;
		private FirmwareVersion minimumFirmwareVersion;
		#endregion //Variables

		public FirmwareVersion MinimumFirmwareVersion
		{	get{ return this.minimumFirmwareVersion;}}

		public FirmwareVersion MaximumFirmwareVersion
		{	get{ return this.maximumFirmwareVersion;}}

		#region Properties
		///<summary>
		/// Gets the Plug-Ins list with all communication objects.
		///</summary>
		public ParaList CommunicationObjects
		{
			get{return this.PNUObjectParaList;}
		}

		#endregion //Properties		 

		static PNUCommunicationObjects()
		{
			PNUObjectIDPattern = 
                new Regex(csPNUObjectIDPattern, RegexOptions.Compiled);
			
			XmlSchemaCollection knownSchemas = new XmlSchemaCollection();

			XmlSchema commonTypeDefSchema = 
                XmlSchema.Read(typeof(SimplePara).Assembly.GetManifestResourceStream("Zallevia.Common.Parameter.XmlParameter.xsd"), null);

			XmlSchema pnuObjectTypeDefSchema = 
				XmlSchema.Read(
                    typeof(PNUCommunicationObjects).Assembly.GetManifestResourceStream("Zallevia.TORNETOR.PlugInBase.Communication.PNUObjects.xsd"), 
                    null);

			// Imports of the common parameter namespace are pointed at the schema read from the
			// embedded resource, so the serializer can resolve the shared types from that
			// resource.
			foreach(object incObject in  pnuObjectTypeDefSchema.Includes)
			{
				XmlSchemaImport incImport = incObject as XmlSchemaImport;
				if(incImport != null && incImport.Namespace.Equals(commonTypeDefSchema.TargetNamespace))
				{
					incImport.Schema = commonTypeDefSchema;
				}
			}


			//Die Schemas der bekannten Typen muessen im XmlSchema hinzugefuegt werden ...				
			knownSchemas.Add(pnuObjectTypeDefSchema);
			PNUSerializer = 
				new XmlSerializer(knownSchemas, typeof(pCtPNUObjects), null);
		}


	
		/// <summary>
		/// The objects file must be an absolute path to an existing file. If any step throws, the
		/// fields reset at the start stay null or only partly set.
		/// </summary>
		public void Load(string communicationObjectsFile, string communicationObjectTypeDefinitionFile)
		{			
			InitializeMembers();
			
			this.Load(communicationObjectsFile);			
			this.InitializeParameterStructure(communicationObjectTypeDefinitionFile);									
			this.InitializeCache();
		}

		private void InitializeMembers()
		{					
			this.PNUObjects = null;			
			this.PNUObjectParaList = null;
			this.minimumFirmwareVersion = null;
            this.maximumFirmwareVersion = null;
            this.htPNUObjects_ByObjectID = null;
		}

		///<summary>
		/// Returns the PNUObject for the given index
		///</summary>
		public Para GetPNUObjectByObjectId(string PNUObjectId)
		{			
			return (Para)this.htPNUObjects_ByObjectID[PNUObjectId];			
		}

		/// <summary>
		/// Builds the key from the Index and SubIndex values, e.g. 8192 and 3 give "8192:3", and
		/// returns null for a null Para. Replace with count 1 from position 0 removes the first
		/// match of "(.*)", and "." stops at a line break, so an id containing one leaves text
		/// behind and the method throws.
		/// </summary>
		public static string PNUObjectId(Para PNUObject)
		{
			if(PNUObject == null)
			{
				return null;
			}

			string originalIdValue = PNUObject["Index"].Value + ":" + PNUObject["SubIndex"].Value;
			string affectedIdValue = PNUObjectIDPattern.Replace(originalIdValue, "", 1, 0);

			if(affectedIdValue.CompareTo("") != 0)
			{
				string exceptionMsg = 
					"PNUObjectID (" + originalIdValue + ") for the PNUObject (";

				exceptionMsg += PNUObject.Name + ") does not fit the pattern: " +
					csPNUObjectIDPattern + "!";

				Exception ex = new PNUObjects.RegularExpressionPNUObjectIdException(exceptionMsg);
				throw ex;			
			}

			return originalIdValue;
        }

        private void InitializeCache()
		{
			// The lookup table of GetPNUObjectByObjectId, keyed by "Index:SubIndex".
			this.htPNUObjects_ByObjectID = new Hashtable();
			// An id that fails PNUObjectId aborts the build; a later entry with the same key
			// replaces an earlier one.
			foreach(Para p in this.PNUObjectParaList)
			{
				this.htPNUObjects_ByObjectID[PNUObjectId(p)] = p;
			}
		}

		/// <summary>
		/// Every section must be non-null and hold at least one item; the first section that fails
		/// is reported by its index.
		/// </summary>
		private void CheckFirmwareSection()
		{
			Exception ex = null;

			for(int i = 0; i < this.FirmWareSections; i++)
			{
				if(this.PNUObjects.FirmwareDefinitions[i] == null)
				{
					ex = new PNUObjects.FirmWareSectionException("FirmwareSection[" + i + "] must not be null!");
					throw ex;
				}

				if(this.PNUObjects.FirmwareDefinitions[i].Items == null)
				{
					ex = new PNUObjects.FirmWareSectionException("FirmwareSection[" + i + "].items must not be null!");
					throw ex;
				}

				if(this.PNUObjects.FirmwareDefinitions[i].Items.GetLength(0) == 0)
				{
					ex = new PNUObjects.FirmWareSectionException("FirmwareSection[" + i + "].items.GetLength(0) must not be 0!");
					throw ex;
				}
			}
		}

		private void Load(string sPNUObjectsFile)
		{
			Exception ex = null;
			if(!Path.IsPathRooted(sPNUObjectsFile))
			{
				ex = new PNUObjects.PathRootedException(sPNUObjectsFile + " is not rooted (not an absolut path)!");
				throw ex;
			}

			if(!File.Exists(sPNUObjectsFile))
			{
				ex = new IOException("File '" + sPNUObjectsFile + "' not found!");
				throw ex;
			}

			this.PNUObjects = (PNUObjects.TPNUObjects)PNUSerializer.Deserialize(sPNUObjectsFile);

			// A file with no FirmwareDefinitions is rejected before the per-section checks run.
			if(FirmWareSections == 0)
			{
				ex = new PNUObjects.FirmWareSectionException(csException_NoFirmwareSectionsDoExist);
				throw ex;
			}
			
			this.CheckFirmwareSection();
			
		}
		
		/// <summary>
		/// Loads the parameter structure ...
		/// </summary>
		private void InitializeParameterStructure(string sPNUTypeDefintionFile)
		{
            int firmwareSectionCount = this.FirmWareSections;

			if(firmwareSectionCount == 0)
			{
				Exception ex = 
					new PNUObjects.FirmWareSectionException(csException_NoFirmwareSectionsDoExist);

				throw ex;
			}
			
			ParaList pnuObjectTypePara = 
				new ParaList(sPNUTypeDefintionFile);
						
			this.PNUObjectParaList = new ParaList();			
			ParaList para = null;
			
			// Sections are handled in file order: the first section's version becomes the minimum
			// and the last one's the maximum. The versions are never compared, so the bounds
			// follow the order of the file.
			for(int i = 0; i < firmwareSectionCount; i++)
			{
				FirmwareVersion version = null;
				try
				{  
					version = new FirmwareVersion(this.PNUObjects.FirmwareDefinitions[i].DeviceFirmwareVersion);               
				}
				catch(RegularExpressionFirmwareVersionException ex)
				{
					Exception newEx = 
						new RegularExpressionFirmwareVersionException("Within the Firmware Section:"+ i +".", ex);
					
					throw newEx;
				}

				if(this.minimumFirmwareVersion == null)
				{
					this.minimumFirmwareVersion = version;
				}

				this.maximumFirmwareVersion = version;
				
				para = new ParaList(this.PNUObjects.FirmwareDefinitions[i], pnuObjectTypePara);
				
				// Every parameter is stamped with its section's version string in
				// ObjectInfo.FirmwareVersion.
				foreach(Para p in para)
				{
					p["ObjectInfo"]["FirmwareVersion"].Value = this.PNUObjects.FirmwareDefinitions[i].DeviceFirmwareVersion;
				}

				PNUObjectParaList.Add(para);
			}
			
		}

        /// <summary>
        /// Needs a successful Load first, because that is where the bounds are set. With both
        /// bounds at major 1 and a minimum minor of 2, devices at major 1 minor 3 or minor 9 pass,
        /// while minor 1 fails and any other major fails; the minor has no upper limit.
        /// </summary>
        public bool IsVersionCompatible(string deviceVersion)
		{
			FirmwareVersion dV = new  FirmwareVersion(deviceVersion); 
	
			if(dV.Major != this.maximumFirmwareVersion.Major)
			{
				//Major versions different, not compatible
				return false;
			}
			if(dV.Major != this.minimumFirmwareVersion.Major)
			{
				//Major versions different, not compatible
				return false;
			}
			
			if(dV.Minor < this.minimumFirmwareVersion.Minor)
			{
				//dV.Minor is too small
				return false;
			}
  
			return true;
		}
	}
}
