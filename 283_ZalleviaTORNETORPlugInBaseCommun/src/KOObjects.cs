namespace Zallevia.TORNETOR.PlugInBase.Communication
{
    using System;
    using System.IO;
    using System.Text.RegularExpressions;
    using System.Xml.Schema;
    using System.Xml.Serialization;
    using System.Collections;
    using Zallevia.Common;
    using Zallevia.Common.Parameter;
    using Zallevia.Common.Xml;
    using Zallevia.TORNETOR.PlugInBase.Communication.CommunicationObjectsInterface;

	#region class ExceptionType

	//-----------------------------------------------------------------------------
	//  class PathRootedException
	/// <summary>
	/// 	A PathRootedException will be thrown when a non absolute file path is given to a method.
	/// </summary>
	//-----------------------------------------------------------------------------
	[Serializable()]
	public class PathRootedException : Exception
	{
		//-----------------------------------------------------------------------------
		//	constructor
		/// <summary>
		/// 	Default constructor of PathRootedException. 
		/// </summary>
		//-----------------------------------------------------------------------------
		public PathRootedException() {}

		//-----------------------------------------------------------------------------
		//	constructor overloaded
		/// <summary>
		/// 	Constructs a new PathRootedException with the specified message.
		/// </summary>
		/// <param name="message">
		/// 	The message that the user wants to convey.
		/// </param>
		//-----------------------------------------------------------------------------
		public PathRootedException(string message) : base(message) {}

		//-----------------------------------------------------------------------------
		//	constructor overloaded
		/// <summary>
		/// 	Constructs a new PathRootedException with the specified message and exception.
		/// </summary>
		/// <param name="message">
		/// 	The message that the user wants to overwrite.
		/// </param>
		/// <param name="ex">
		/// 	The exception object containing additional information.
		/// </param>
		//-----------------------------------------------------------------------------
		public PathRootedException(string message, Exception ex) : base(message, ex) {}

		//-----------------------------------------------------------------------------
		//	constructor overloaded
		/// <summary>
		/// 	Serialization constructor of PathRootedException.
		/// </summary>
		/// <param name="serializeInfo">
		/// 	An object that holds the serialized object data.
		/// </param>
		/// <param name="streamingContext">
		/// 	The contextual information about the source or destination.
		/// </param>
		//-----------------------------------------------------------------------------
		protected PathRootedException(System.Runtime.Serialization.SerializationInfo serializeInfo, System.Runtime.Serialization.StreamingContext streamingContext) : base(serializeInfo, streamingContext) {}
	}

	//-----------------------------------------------------------------------------
	//  class FirmWareSectionException
	/// <summary>
	/// 	A FirmWareSectionException will be thrown when a structure 
	///     of the ParaList containig the definitions of the CommunicationObjects
	///     is incorrect.
	/// </summary>
	//-----------------------------------------------------------------------------
	[Serializable()]
	public class FirmWareSectionException : Exception
	{
		//-----------------------------------------------------------------------------
		//	constructor
		/// <summary>
		/// 	Default constructor of FirmWareSectionException. 
		/// </summary>
		//-----------------------------------------------------------------------------
		public FirmWareSectionException() {}

		//-----------------------------------------------------------------------------
		//	constructor overloaded
		/// <summary>
		/// 	Constructs a new FirmWareSectionException with the specified message.
		/// </summary>
		/// <param name="message">
		/// 	The message that the user wants to convey.
		/// </param>
		//-----------------------------------------------------------------------------
		public FirmWareSectionException(string message) : base(message) {}

		//-----------------------------------------------------------------------------
		//	constructor overloaded
		/// <summary>
		/// 	Constructs a new FirmWareSectionException with the specified message and exception.
		/// </summary>
		/// <param name="message">
		/// 	The message that the user wants to overwrite.
		/// </param>
		/// <param name="ex">
		/// 	The exception object containing additional information.
		/// </param>
		//-----------------------------------------------------------------------------
		public FirmWareSectionException(string message, Exception ex) : base(message, ex) {}

		//-----------------------------------------------------------------------------
		//	constructor overloaded
		/// <summary>
		/// 	Serialization constructor of FirmWareSectionException.
		/// </summary>
		/// <param name="serializeInfo">
		/// 	An object that holds the serialized object data.
		/// </param>
		/// <param name="streamingContext">
		/// 	The contextual information about the source or destination.
		/// </param>
		//-----------------------------------------------------------------------------
		protected FirmWareSectionException(System.Runtime.Serialization.SerializationInfo serializeInfo, System.Runtime.Serialization.StreamingContext streamingContext) : base(serializeInfo, streamingContext) {}
	}

	//-----------------------------------------------------------------------------
	//  class RegularExpressionKOObjectIdException
	/// <summary>
	/// 	A RegularExpressionKOObjectIdException will be thrown when a structure 
	///     of the KOObjectID of a element of the containig ParaList in the 
    ///     ctKOObjects structure does not fit the regular expression pattern 
    ///     as defined for the communication object ids.
	/// </summary>
	//-----------------------------------------------------------------------------
	[Serializable()]
	public class RegularExpressionKOObjectIdException : Exception
	{
		//-----------------------------------------------------------------------------
		//	constructor
		/// <summary>
		/// 	Default constructor of RegularExpressionKOObjectIdException. 
		/// </summary>
		//-----------------------------------------------------------------------------
		public RegularExpressionKOObjectIdException() {}

		//-----------------------------------------------------------------------------
		//	constructor overloaded
		/// <summary>
		/// 	Constructs a new RegularExpressionKOObjectIdException with the specified message.
		/// </summary>
		/// <param name="message">
		/// 	The message that the user wants to convey.
		/// </param>
		//-----------------------------------------------------------------------------
		public RegularExpressionKOObjectIdException(string message) : base(message) {}

		//-----------------------------------------------------------------------------
		//	constructor overloaded
		/// <summary>
		/// 	Constructs a new RegularExpressionKOObjectIdException with the specified message and exception.
		/// </summary>
		/// <param name="message">
		/// 	The message that the user wants to overwrite.
		/// </param>
		/// <param name="ex">
		/// 	The exception object containing additional information.
		/// </param>
		//-----------------------------------------------------------------------------
		public RegularExpressionKOObjectIdException(string message, Exception ex) : base(message, ex) {}

		//-----------------------------------------------------------------------------
		//	constructor overloaded
		/// <summary>
		/// 	Serialization constructor of RegularExpressionKOObjectIdException.
		/// </summary>
		/// <param name="serializeInfo">
		/// 	An object that holds the serialized object data.
		/// </param>
		/// <param name="streamingContext">
		/// 	The contextual information about the source or destination.
		/// </param>
		//-----------------------------------------------------------------------------
		protected RegularExpressionKOObjectIdException(System.Runtime.Serialization.SerializationInfo serializeInfo, System.Runtime.Serialization.StreamingContext streamingContext) : base(serializeInfo, streamingContext) {}
	}

	#endregion

	#region definition class TKOObjects

	#region class ctFirmwareDefinitions

	/// <summary>
	/// One firmware section: the parameter definitions plus the device firmware version string they
	/// apply to.
	/// </summary>
	[XmlType(Namespace="http://Zallevia.TORNETOR.PlugInBase.Communication.Definitions.KOObjects")]
	public class ctFirmwareDefinitions : Zallevia.Common.Parameter.ctParameterDefList
	{
        // properties

		#region attributes
		
		[XmlAttribute] public string DeviceFirmwareVersion;

		#endregion
	}

	#endregion class ctFirmwareDefinitions

	#region class TKOObjects

	// Root of the definitions file. Its namespace must match the embedded KOObjects schema used by
	// the serializer.
	[XmlType(Namespace="http://Zallevia.TORNETOR.PlugInBase.Communication.Definitions.KOObjects")]
	[XmlRoot("KOObjects", Namespace="http://Zallevia.TORNETOR.PlugInBase.Communication.Definitions.KOObjects", IsNullable=false)]
	#pragma warning disable 1591
	public class TKOObjects
	{
        // properties

		#region attributes
		
		[XmlAttribute] public string Description;

		#endregion

		#region elements

		/// <summary>
		/// Repeated FirmwareDefinitions elements map to this array in document order, and that
		/// order is what determines the minimum and maximum versions.
		/// </summary>
		[XmlElement("FirmwareDefinitions")]
		public ctFirmwareDefinitions[] FirmwareDefinitions;

		#endregion
	}
	#pragma warning restore 1591

	#endregion class TKOObjects

	#endregion definition class TKOObjects

	#region class KOCommunicationObjects

	//-----------------------------------------------------------------------------
	//  class KOCommunicationObjects
	/// <summary>
	/// 	The ICommunicationObjects interface defines a protocol which can be 
    ///     used to retrieve descriptions of the communication objects which are
    ///     provided by a device.
    ///     The communication object set can consist of several firmware version 
    ///     sections. 
    ///     Every firmware version section contains the information about the 
    ///     communications objects which are completely supported in the firmware 
    ///     version defined in the description attribute of the FirmwareDefinitions 
    ///     node. The firmware version definition is the firmware version of the 
    ///     device.
    ///     Before reading the communication object information is must be checked 
    ///     that a firmware version section is contained in the xml file.
    ///     The format for a firmware version is Major.Minor.
    ///     The format for a firmware section version consists of prefix and a range.
    ///     Underlying the concept that major version changes indicate incompatible 
    ///     changes, major version changes are not defined in the definition file.
    ///     Every incompatible major version is handled by a own driver including the 
    ///     a definition file for the communication objects as imports at compile time.
    ///     The prefix of the firmware section version defines the major version of 
    ///     the device that is described in the actual section.
    ///     The range in the section version define the firmware minor versions.
    ///     Within the section the last character defines the compare condition:
    ///         [none] -> "equal compare condition"
    ///         "-" -> "less equal compare condition"
    ///         "+" -> "greater equal compare condition" 
    ///     Within the device description definition file and the device there could
    ///     be the last digit of a firmware version only (minor version).
    ///     Examples of firmware section vesions are:
    ///     1.2    -> "Major: 1, Minor: from 2 up to 2 (equal compare condition)"
    ///     2.2.4- -> "Major: 2, Minor: from 2.2 up to 2.4 (less equal compare condition)"
    ///     2.4.4+ -> "Major: 2, Minor: from 2.4 up to 2.6 (greater equal compare condition)"
	/// </summary>
	//-----------------------------------------------------------------------------
	public class KOCommunicationObjects : Zallevia.TORNETOR.PlugInBase.Communication.CommunicationObjectsInterface.ICommunicationObjects
	{
		///////////////////////////////////////////////////////
		// constants

		#region constants

		private const string csKOObjectIDPattern = @"(.*)";
        /// <summary>
        /// Shared by Load and InitializeParameterStructure so that both report an empty file with
        /// the same message.
        /// </summary>
        private const string csException_NoFirmwareSectionsDoExist = "No Firmware sections do exist!";

		#endregion

        ///////////////////////////////////////////////////////
		// private members

		private TKOObjects KOObjects;
		/// <summary>
		/// Holds the merged objects of all sections and stays null until
		/// InitializeParameterStructure runs.
		/// </summary>
		private Zallevia.Common.Parameter.ParaList KOObjectParaList;
		/// <summary>
		/// Static and compiled once, shared by all instances through KOObjectId.
		/// </summary>
		private static Regex KOObjectIDPattern;

		// Hashtables for different aspects

		private Hashtable htKOObjects_ByObjectID;
        
		///////////////////////////////////////////////////////
		// private methods

		private int FirmWareSections { get { return (KOObjects == null) ? 0 : (((KOObjects.FirmwareDefinitions == null) ? 0 : KOObjects.FirmwareDefinitions.GetLength(0))); } }

		// ---------------------------------------------------------------------------------------

        private void InitializeMembers()
		{
            // Resets all state that Load derives, so the limits are recomputed from the newly
            // loaded file only.
            KOObjects = null;
            KOObjectParaList = null;
            minimumFirmwareVersion = null;
            maximumFirmwareVersion = null;
            htKOObjects_ByObjectID = null;
		}

        // ---------------------------------------------------------------------------------------

        private void InitializeCache()
		{
            // The lookup table of GetKOObjectByObjectId, keyed by "Index:SubIndex".
            htKOObjects_ByObjectID = new Hashtable();
            foreach (Zallevia.Common.Parameter.Para p in KOObjectParaList)
            {
                htKOObjects_ByObjectID[KOObjectId(p)] = p;
            }
		}
        
        // ---------------------------------------------------------------------------------------

		private void CheckFirmwareSection()
		{
			// Stops at the first bad section, so only one error is reported per load.
			Exception ex = null;
			int sections = FirmWareSections;

			// Runs only after Load has confirmed there is at least one section, so KOObjects is
			// not null here.
			for (int iSection = 0; iSection < sections; iSection++)
			{

				// FirmwareDefinitions[iSection] must not be null;
				if (KOObjects.FirmwareDefinitions[iSection] == null)
				{
					ex = new FirmWareSectionException("FirmwareSection[" + iSection + "] must not be null!");
					throw ex;
				}

				// FirmwareDefinitions[iSection].items must not be null;
				if (KOObjects.FirmwareDefinitions[iSection].Items == null)
				{
					ex = new FirmWareSectionException("FirmwareSection[" + iSection + "].items must not be null!");
					throw ex;
				}

				// FirmwareDefinitions[iSection].items.GetLength(0) must not be 0;
				if (KOObjects.FirmwareDefinitions[iSection].Items.GetLength(0) == 0)
				{
					ex = new FirmWareSectionException("FirmwareSection[" + iSection + "].items.GetLength(0) must not be 0!");
					throw ex;
				}
			}
		}

		/// <summary>
		/// Checks in order: path must be absolute, file must exist, file must deserialize, there
		/// must be at least one section, and every section must be non-null with at least one item.
		/// The first failure throws, leaving KOObjects set if deserialization had already
		/// succeeded.
		/// </summary>
		private void Load(string sKOObjectsFile)
		{
			Exception ex = null;

			// sKOObjectsFile must be rooted
			// => Absolute Path has to be given to the function!
			if (!System.IO.Path.IsPathRooted(sKOObjectsFile))
			{
				ex = new PathRootedException(sKOObjectsFile + " is not rooted (not an absolut path)!");
				throw ex;
			}

			// PNUType Definition File must exist;
			if (! System.IO.File.Exists(sKOObjectsFile))
			{
				ex = new System.IO.IOException("File '" + sKOObjectsFile + "' not found!");
				throw ex;
			}

			// Load and deserialize Xml serialized PNU information
			KOObjects = (TKOObjects) KOSerializer.Deserialize(sKOObjectsFile);

			// KOObjects must contain at least one Firmware Section;
			if (this.FirmWareSections == 0)
			{
				ex = new FirmWareSectionException(csException_NoFirmwareSectionsDoExist);
				throw ex;
			}

			// The structure of the Firmware Sections must be correct according to the defintion files.
			this.CheckFirmwareSection();
		}

		/// <summary>
		/// Merges each firmware section with the shared type definitions into a parameter list,
		/// stamps every resulting object with its section's firmware version string, and appends it
		/// to one combined list in file order. Items that appear in several sections are therefore
		/// added once per section.
		/// </summary>
		private void InitializeParameterStructure(string sPNUTypeDefintionFile)
		{
			int FirmwareSections;
			Zallevia.Common.Parameter.ParaList pltmpDefinitions, tmpPList;

			// Checked again here because this method relies only on the current KOObjects,
			// independent of Load having validated it.
			FirmwareSections = this.FirmWareSections;
			// now length of section definitions known

			if (FirmwareSections == 0)
			{
				Exception ex = new FirmWareSectionException(csException_NoFirmwareSectionsDoExist);
				throw ex;
			}

			//
			// Deserilaize XML File into the Parameter structure defined by 
			// PNUDefinitions
			// the parameter meta data can use and should use the MetaParameter.xsd file
			// but both files have to be linked into the Parameter project
			//

			// and deserialze the tyoe information from the MTypes file

			pltmpDefinitions = new Zallevia.Common.Parameter.ParaList(sPNUTypeDefintionFile);
            this.KOObjectParaList = new Zallevia.Common.Parameter.ParaList();
			tmpPList = null;

			for(int i=0; i<FirmwareSections; i++)
			{
                FirmwareVersion currentFirmwareVersion = null;
				// get FirmwareVersion from Definitions
				try {
                    // A malformed DeviceFirmwareVersion is rethrown with the section index added
                    // as context and the original exception kept as the inner exception. Sections
                    // before it have already been merged into KOObjectParaList by then.
                    currentFirmwareVersion = new FirmwareVersion(KOObjects.FirmwareDefinitions[i].DeviceFirmwareVersion);
				} catch (RegularExpressionFirmwareVersionException ex) {
					Exception ex2 = new RegularExpressionFirmwareVersionException("Within the Firmware Section:" + i + ".", ex);
					throw ex2;
				}
                
                // The first section seeds the minimum and each later section overwrites the
                // maximum. So the minimum is section 0 and the maximum is the last section only if
                // the file lists sections in ascending version order; the sections are not sorted
                // or compared here.
                if (minimumFirmwareVersion == null)
                {
                    // minimumFirmwareVersion has to be initalized only once
                    // first firmware section has to be the lowest version
                    minimumFirmwareVersion = currentFirmwareVersion;
                }

                // the firmware section of the loaded KOObject definitions is sorted 
                // in ascending order of the firmware versions
                maximumFirmwareVersion = currentFirmwareVersion;

				// merge pnuDefinitions with pnuTypes => create PNUs
				tmpPList = new Zallevia.Common.Parameter.ParaList(KOObjects.FirmwareDefinitions[i], pltmpDefinitions);
				
				// set firmware version
				foreach(Zallevia.Common.Parameter.Para currentKOObject in tmpPList)
				{
					// initialize current firmware version field of PNU with device version
					// to connect device description information with the devcice information
					// for PNU def and value together

					currentKOObject["ObjectInfo"]["FirmwareVersion"].Value = KOObjects.FirmwareDefinitions[i].DeviceFirmwareVersion;
				}
				
				// merge all firmware versions into one list of communication objects
                KOObjectParaList.Add(tmpPList);
			}
		}

		#region static and const helper functions

		// static invariants (runtime unchangable)

		public static string KOObjectId(Zallevia.Common.Parameter.Para KOObject)
		{
			// A null object yields a null id instead of an exception.
			if (KOObject == null) // "When using an "is" expression with a value of null, the result is always false."
				return null;
			
			// The id is the Index and SubIndex values joined by a colon. For example, Index 0x1000
			// and SubIndex 2 give "0x1000:2" when the values print that way. Both child parameters
			// must exist on the object.
			string KOObjectID = KOObject["Index"].Value + ":" + KOObject["SubIndex"].Value;
			string strMatch;
		
			// check KOObjectId input format for compliance against the pattern "(.*)"
			strMatch = KOObjectIDPattern.Replace(KOObjectID, "", 1, 0);
			if (strMatch.CompareTo("") != 0)
			{
				string message = "KOObjectID (" + KOObjectID + ") for the " +
								 "KOObject " +
								 "(" + KOObject.Name + ") " +
								 "does not fit the pattern: " + csKOObjectIDPattern + "!";
				
				Exception ex = new RegularExpressionKOObjectIdException(message);
				
				throw ex;
			}
            
			return KOObjectID;
		}
        
        #endregion

		///////////////////////////////////////////////////////
		// public methods

		public Zallevia.Common.Parameter.Para GetKOObjectByObjectId(string KOObjectId)
		{
			// A Hashtable returns null for an unknown key. The table is cleared on every Load and
			// refilled by InitializeCache once the load succeeds; before that there is no table.
			return (Zallevia.Common.Parameter.Para) htKOObjects_ByObjectID[KOObjectId];
		}

		/// <summary>
		/// The device version must have the same major number as both the maximum and the minimum
		/// section, and its minor number must not be below the minimum's. The minor number is not
		/// compared against the maximum. For example, with sections 1.2 through 1.5, a device at
		/// 1.9 returns true, 1.1 returns false and 2.3 returns false. Requires a prior successful
		/// Load, because otherwise both limits are null.
		/// </summary>
		public bool IsVersionCompatible(string deviceVersion)	// externer firmware wert versus interner parameter wert
		{
			// Parsing the device string can throw for malformed input before any comparison is
			// made.
			FirmwareVersion versionOfDevice = new FirmwareVersion(deviceVersion);
            
			// maximum at first 
            if (versionOfDevice.Major != maximumFirmwareVersion.Major) return false;
            
			// minimum at second
            if (versionOfDevice.Major != minimumFirmwareVersion.Major) return false;
            if (versionOfDevice.Minor < minimumFirmwareVersion.Minor) return false;
            // equal to maximum is allowed
            
			return true;
		}

        ///////////////////////////////////////////////////////
		// ICommunicationObjects implementation

		private FirmwareVersion minimumFirmwareVersion;
		/// <summary>
		/// Null until a Load succeeds.
		/// </summary>
		public FirmwareVersion MinimumFirmwareVersion
		{
			get { return this.minimumFirmwareVersion; }
		}

        private FirmwareVersion maximumFirmwareVersion;
		/// <summary>
		/// Taken from the last section in the file.
		/// </summary>
		public FirmwareVersion MaximumFirmwareVersion
		{
			get { return this.maximumFirmwareVersion; }
		}

        /// <summary>
        /// Null until a Load gets through the merge step.
        /// </summary>
        public ParaList CommunicationObjects 
		{
			get { return KOObjectParaList; }
		}

		///////////////////////////////////////////////////////
		// static attributes and access methods

		#region Xml-Serialization and deserialization

		#pragma warning disable 1591
		private static Zallevia.Common.Xml.XmlSerializer KOSerializer;
		#pragma warning restore 1591

		// static end

		#endregion


		public void Load(string communicationObjectsFile, string communicationObjectTypeDefinitionFile)
		{
            // Members are cleared first, so a failed reload leaves no limits or list from an
            // earlier successful load. The steps must run in this order: the file has to be loaded
            // and checked before sections can be merged.
            InitializeMembers();
            Load(communicationObjectsFile);
			InitializeParameterStructure(communicationObjectTypeDefinitionFile);
            InitializeCache();
		}

        public KOCommunicationObjects()
		{
		}


		#region static members

		/// <summary>
		/// Runs once per process, before first use. It builds the shared id pattern and the one
		/// XmlSerializer that every instance uses to read definition files, so a missing or
		/// unreadable embedded schema resource fails type initialization for the whole class.
		/// </summary>
		static KOCommunicationObjects()
		{
			KOObjectIDPattern = new Regex(csKOObjectIDPattern, RegexOptions.Compiled);
				
			///////////////////////////////////////////////////////
			// static Xml serializer to read out definition files
			///////////////////////////////////////////////////////

			// init schema includes internal (inline includes)
			System.Xml.Schema.XmlSchemaCollection xsc = new XmlSchemaCollection();

			// get stream from the ParaSchema (via ParaList)
			Stream paraSchemaStream = typeof(Zallevia.Common.Parameter.SimplePara).Assembly.GetManifestResourceStream("Zallevia.Common.Parameter.XmlParameter.xsd");

			// load schema
			System.Xml.Schema.XmlSchema paraSchema = XmlSchema.Read(paraSchemaStream, null);

			// get stream for the KommandoSchema
			Stream KOCOSchemaStream = typeof(KOCommunicationObjects).Assembly.GetManifestResourceStream("Zallevia.TORNETOR.PlugInBase.Communication.KOObjects.xsd");

			// load KOCO Schema
			System.Xml.Schema.XmlSchema KOCOSchema = XmlSchema.Read(KOCOSchemaStream, null);

			// fix schema includes due to possible internal includes
			foreach (object importSchema in KOCOSchema.Includes)
			{
				// Only import entries are rewritten. Schemas that import the parameter namespace
				// get the parameter schema read from the parameter assembly's resources attached
				// directly, so the collection can resolve them without locating the imported file
				// on disk.
				XmlSchemaImport import = importSchema as XmlSchemaImport;
				if (import != null)
				{
					// Matches on namespace only, so every import of the parameter schema's target
					// namespace is bound to the same schema object.
					if (import.Namespace.Equals(paraSchema.TargetNamespace))
						import.Schema = paraSchema;
				}
			}
			

			// add KOCO-Schema
			xsc.Add(KOCOSchema);

			// get serializer for Tornetor Pnu information

            KOSerializer = new Zallevia.Common.Xml.XmlSerializer(xsc, typeof(TKOObjects), null);
		}

		#endregion // static members
	}

	#endregion
}
