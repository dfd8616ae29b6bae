/*
 * Maps numeric AP profile ids to fixed Profile records. Each record lists the ENGP method ids that
 * a device with that profile is expected to support. The table is built once, when the class is
 * first used, and the dictionary is never changed after that; GetProfileDefinition is its only
 * reader. Most ids come from the MethodId of method description types, and a few are written as
 * plain numbers. Renumbering a method type therefore changes the typed entries but not the plain
 * ones.
 */
using Zallevia.Engp.Methods.Engt;
using Zallevia.Engp.Methods.FileOperations;
using Zallevia.Engp.Methods.FirmwareUpdate;
using Zallevia.Engp.Methods.Sys;
using Zallevia.Engp.Parser.Interface;
using System.Collections.Generic;
using Zallevia.Engp.Methods.AP.Diagnosis;

namespace Zallevia.Engp.Workflows.AP
{
	public static class ApProfileHelper
	{
		/// <summary>
		/// A collection initializer calls Add for each entry. A repeated key would throw while the
		/// static type is initialized, and every use of the class would then fail with a
		/// TypeInitializationException. Entry order has no effect on lookup, so listing 102 before
		/// 101 changes nothing.
		/// </summary>
		private static readonly IReadOnlyDictionary<uint, Profile> ProfileDefinitions = new Dictionary<uint, Profile>
		{
			{
				28, new Profile
				{
					Id = 28,
					Name = "TFTAP File Service",
                    SupportedMethods = new uint[]
					{
						Methods.FileOperations.GetFileSizeMethod20059.MethodDescription.MethodId,
						Methods.FileOperations.OpenFileMethod20060.MethodDescription.MethodId,
						Methods.FileOperations.ReadFileMethod20061.MethodDescription.MethodId,
						Methods.FileOperations.CloseFileMethod20063.MethodDescription.MethodId,
						20062
					}
				}
			},
			{
				31, new Profile
				{
					Id = 31,
					Name = "Firmware Update Service",
					SupportedMethods = new uint[]
                    {
						Methods.AP.GetApSystemStateMethod20040.MethodDescription.MethodId,
						Methods.AP.SetApSystemStateMethod20041.MethodDescription.MethodId,
						Methods.Sys.RestartSystemMethod20021.MethodDescription.MethodId,
						Methods.FirmwareUpdate.GetFirmwareFileDataRequestMethod20042.MethodDescription.MethodId,
						Methods.FirmwareUpdate.WriteFirmwareFileDataMethod20043.MethodDescription.MethodId,
						Methods.FirmwareUpdate.UpdateFirmwareMethod20044.MethodDescription.MethodId,
						Methods.FirmwareUpdate.ResetFirmwareUpdateStateMethod20045.MethodDescription.MethodId,
					}
				}
			},
			{
				100, new Profile
				{
					Id = 100,
					Name = "AP Mandatory Services",
					SupportedMethods = new uint[]
                    {
						Methods.ParameterOperations.GetParameterMethod20007.MethodDescription.MethodId,
						Methods.ParameterOperations.SetParameterMethod20008.MethodDescription.MethodId,
						20020,
						20025,
						Methods.AP.Diagnosis.GetFullDiagnosticImageMethod20027.MethodDescription.MethodId,
						20031,
						Methods.FileOperations.GetFileSizeMethod20059.MethodDescription.MethodId,
						Methods.FileOperations.OpenFileMethod20060.MethodDescription.MethodId,
						Methods.FileOperations.ReadFileMethod20061.MethodDescription.MethodId,
						20062,
						Methods.FileOperations.CloseFileMethod20063.MethodDescription.MethodId,
					}
				}
			},
			{
				102, new Profile
				{
					Id = 102,
					Name = "AP libAP Slave Services",
					SupportedMethods = new uint[]
					{
					}
				}
			},
			{
				101, new Profile
				{
					Id = 101,
					Name = "AP libAP Master Services",
					SupportedMethods = new uint[]
					{
						Methods.Sys.GetBufferSizeMethod1000.MethodDescription.MethodId,
						Methods.FileOperations.GetFileServiceTypeMethod20102.MethodDescription.MethodId,
						StartEngtTopologyScanMethod20100.MethodDescription.MethodId,

						Methods.FileOperations.GetFileSizeMethod20059.MethodDescription.MethodId,
						Methods.FileOperations.OpenFileMethod20060.MethodDescription.MethodId,
						Methods.FileOperations.ReadFileMethod20061.MethodDescription.MethodId,
						20062,
						Methods.FileOperations.CloseFileMethod20063.MethodDescription.MethodId,

						Methods.AP.GetApSystemStateMethod20040.MethodDescription.MethodId,
						Methods.AP.SetApSystemStateMethod20041.MethodDescription.MethodId,
						Methods.Sys.RestartSystemMethod20021.MethodDescription.MethodId,
						Methods.FirmwareUpdate.GetFirmwareFileDataRequestMethod20042.MethodDescription.MethodId,
						Methods.FirmwareUpdate.WriteFirmwareFileDataMethod20043.MethodDescription.MethodId,
						Methods.FirmwareUpdate.UpdateFirmwareMethod20044.MethodDescription.MethodId,
						Methods.FirmwareUpdate.ResetFirmwareUpdateStateMethod20045.MethodDescription.MethodId,

						20031,
						20020,
					}
				}
			}
		};

		/// <summary>
		/// Returns the stored Profile for the id, or null when the id is not in the table (for
		/// example 29). Profile 102 is found but its SupportedMethods array is empty, so callers
		/// must tell an empty list apart from an unknown id.
		/// </summary>
		public static Profile GetProfileDefinition(uint profileId)
		{
			// The same object goes to every caller, and Profile has settable members and a mutable
			// array. Changing a returned profile therefore changes what later lookups return.
			return ProfileDefinitions.TryGetValue(profileId, out Profile profile) ? profile : null;
		}
	}
}
