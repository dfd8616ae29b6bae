/*
 * Holds a fixed table of known service profiles keyed by profile id and looks them up. Most method
 * ids come from the method classes' descriptions, so the table follows changes there, and a few
 * are bare numbers. Looking up an unknown id returns null rather than throwing.
 */
using System.Collections.Generic;
using Zallevia.Engp.Services.Methods.FileOperations;

namespace Zallevia.Engp.Services
{
    public static class ProfileHelper
    {
        /// <summary>
        /// Each key equals its Profile's Id, and a duplicate key would make this initializer throw
        /// while the class initializes. Profile 0x66 is known but lists no methods. The Profile
        /// objects are shared and mutable, so a change to a returned profile is seen by every later
        /// caller.
        /// </summary>
        private static readonly IReadOnlyDictionary<uint, Profile> ProfileDefinitions = new Dictionary<uint, Profile>
        {
            {
                0x1C, new Profile
                {
                    Id = 0x1C,
                    Name = "TFTAP File Service",
                    SupportedMethods = new[]
                    {
                        GetFileSizeMethod20059.MethodDescription.MethodId,
                        OpenFileMethod20060.MethodDescription.MethodId,
                        ReadFileMethod20061.MethodDescription.MethodId,
                        CloseFileMethod20063.MethodDescription.MethodId,
                        20062u
                    }
                }
            },
            {
                0x1F, new Profile
                {
                    Id = 0x1F,
                    Name = "Firmware Update Service",
                    SupportedMethods = new[]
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
                0x64, new Profile
                {
                    Id = 0x64,
                    Name = "AP Mandatory Services",
                    SupportedMethods = new[]
                    { 
                        Methods.ParameterOperations.GetParameterMethod20007.MethodDescription.MethodId,
                        20008u,
                        20025u,
                        20027u
                    }
                }
            },
            {
                0x66, new Profile
                {
                    Id = 0x66,
                    Name = "AP libAP Slave Services",
                    SupportedMethods = new uint[]
                    {
                        
                    }
                }
            }
        };

        public static Profile GetProfileDefinition(uint profileId)
        {
            // For example, 0x1F returns the firmware update profile and 0x20 returns null.
            return ProfileDefinitions.TryGetValue(profileId, out var profileDefinition) ? profileDefinition : null;
        }
    }
}
