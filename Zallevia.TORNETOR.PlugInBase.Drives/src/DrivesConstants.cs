// The drive plug-ins name the common drive variables, menu texts and commands through these constants.
using System;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;

namespace Zallevia.TORNETOR.PlugInBase.Drives
{
    /// <summary>The constants of the drive plug-ins: common variables, translation keys, commands and enumerations.</summary>
    public static class DrivesConstants
    {
        /// <summary>A variable of the plug-in named by its full name; read and set through a service provider.</summary>
        public class VariableName
        {
            public VariableName(string fullName)
            {
                FullName = fullName;
            }

            public string FullName { get; private set; }

            public Variant GetValue(IEditorServiceProvider serviceProvider)
            {
                return serviceProvider.GlobalVariables[FullName].Value;
            }

            public void SetValue(IEditorServiceProvider serviceProvider, Variant value)
            {
                serviceProvider.GlobalVariables[FullName].Value = value;
            }

            public override string ToString()
            {
                return FullName;
            }
        }

        /// <summary>A boolean variable of the plug-in named by its full name; its value read as a bool.</summary>
        public class BoolVariableName : VariableName
        {
            public BoolVariableName(string fullName)
                : base(fullName)
            {
            }

            public new bool GetValue(IEditorServiceProvider serviceProvider)
            {
                return (bool)base.GetValue(serviceProvider);
            }
        }

        /// <summary>A translation of the drive base named by its key.</summary>
        public class TranslationKey
        {
            public TranslationKey(string id)
            {
                ID = id;
            }

            public string ID { get; private set; }
        }

        /// <summary>The common drive variables (see DrivesVarsT).</summary>
        public static class Params
        {
            public static class Drives
            {
                public static class Device
                {
                    public static class Status
                    {
                        public static readonly BoolVariableName TORNETORControl = new BoolVariableName("Drives.Device.Status.TORNETORControl");
                        public static readonly BoolVariableName EnableOperation = new BoolVariableName("Drives.Device.Status.EnableOperation");
                    }
                }

                public static class Plugin
                {
                    public static class Configuration
                    {
                        public static readonly VariableName ActiveComport = new VariableName("Drives.Plugin.Configuration.ActiveComport");
                        public static readonly VariableName ActiveComportDescription = new VariableName("Drives.Plugin.Configuration.ActiveComportDescription");
                        public static readonly VariableName EthernetPortChangeSupported = new VariableName("Drives.Plugin.Configuration.EthernetPortChangeSupported");
                        public static readonly VariableName Baudrate = new VariableName("Drives.Plugin.Configuration.Baudrate");
                    }
                }
            }
        }

        /// <summary>Translation keys of the drive base.</summary>
        public static class Translations
        {
            public static class MenuCommand
            {
                public static readonly TranslationKey ComSettingsMenu = new TranslationKey("MenuCommand.ComSettingsMenu");
                public static readonly TranslationKey PasswordMenu = new TranslationKey("MenuCommand.PasswordMenu");
                public static readonly TranslationKey RestartControllerMenu = new TranslationKey("MenuCommand.RestartControllerMenu");
                public static readonly TranslationKey RestoreFactorySettings = new TranslationKey("MenuCommand.RestoreFactorySettings");
                public static readonly TranslationKey BackupRecoveryMenu = new TranslationKey("MenuCommand.BackupRecoveryMenu");
            }
        }

        /// <summary>The errors of the drive base (the device errors a plug-in maps to: see DeviceError).</summary>
        public static class Errors
        {
            public static readonly Manager.DeviceError Nothing = Manager.DeviceError.Nothing;
        }

        /// <summary>The warnings of the drive base.</summary>
        public static class Warnings
        {
            public static readonly Manager.DeviceError Nothing = new Manager.DeviceError("DeviceWarning.Nothing");
        }

        /// <summary>Commands the drive plug-ins register and send.</summary>
        public static class Commands
        {
            public const string RestartController = "RestartController";
            public const string RestoreFactorySettings = "RestoreFactorySettings";
        }

        public static class Enums
        {
            /// <summary>The mode of operation of a drive (the motion the device runs).</summary>
            public enum ModeOfOperationIndex
            {
                None,
                ProfilePositioning,
                ProfileVelocity,
                ProfileTorque,
                Homing,
                Jog,
                JogUnknownDir,
                ReadMOdeOfOperationError,
                // the modes of the CMAX
                Undefined,
                RecordSelection,
                DirectMode,
                Commissioning,
                ParameterChannelActive
            }
        }
    }
}
