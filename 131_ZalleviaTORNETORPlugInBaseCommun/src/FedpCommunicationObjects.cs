using System;
using System.Linq;
using Zallevia.Common.Parameter;
using Zallevia.TORNETOR.PlugInBase.Communication.CommunicationObjectsInterface;

namespace Zallevia.TORNETOR.PlugInBase.Communication
{
	public class FedpCommunicationObjects : ICommunicationObjects
	{
		// -----------------------------------------------------------------------
		#region Private Member

		// Erfassung der Parameter für FEDP
		private readonly ParaList communicationParameters;

		#endregion

		// -----------------------------------------------------------------------
		#region Construction

		/// <summary>
		///  Construction of FedpCommunicationObjects
		/// </summary>
		public FedpCommunicationObjects()
		{
			communicationParameters = new ParaList();
		}

		#endregion

		// -----------------------------------------------------------------------
		#region Properties


		/// <summary>
		/// Reads Communication Objects from communication objects file and type definition file.
		/// </summary>
		/// <param name="communicationObjectsFile">Communication objects file.</param>
		/// <param name="communicationObjectTypeDefinitionFile">Type definition file.</param>
		public void Load(string communicationObjectsFile, string communicationObjectTypeDefinitionFile)
		{
			var aList = new ParaList(communicationObjectsFile, communicationObjectTypeDefinitionFile);
			// Each Load call merges another file pair into the one shared list, so repeated loads
			// accumulate parameters rather than replacing earlier ones.
			communicationParameters.Add(aList);
		}

		/// <summary>
		/// Returns Communication Objects for interface.
		/// </summary>
		public ParaList CommunicationObjects
		{
			// Returns the live list itself, so callers see later loads and any changes they make
			// affect this object.
			get { return communicationParameters; }
		}

		/// <summary>
		/// Returns true if device version is compatible with given range.
		/// </summary>
		/// <param name="deviceVersion">Device version string "Major"."Minor"."Build" like 0.3.12</param>
		public bool IsVersionCompatible(string deviceVersion)
		{
			// Every device version is accepted, so the argument is never read and no range check
			// happens; null or malformed strings also return true.
			return true;
		}

		/// <summary>
		/// Gets MinimumFirmwareVersion
		/// <returns>Minimum Firmware Version</returns>
		/// </summary>
		public FirmwareVersion MinimumFirmwareVersion
		{
			// A new instance on every read, reporting 0.0 as the lower bound.
			get { return new FirmwareVersion("0.0"); }
		}

		/// <summary>
		/// Gets MaximumFirmwareVersion
		/// <returns>Maximum Firmware Version</returns>
		/// </summary>
		public FirmwareVersion MaximumFirmwareVersion
		{
			// Also 0.0, so minimum and maximum are equal.
			get { return new FirmwareVersion("0.0"); }
		}

		#endregion
	}
}
