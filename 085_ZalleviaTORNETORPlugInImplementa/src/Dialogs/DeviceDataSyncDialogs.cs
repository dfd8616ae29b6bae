namespace Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Dialogs
{
    using System.Windows.Forms;
    using Zallevia.Common;
    using Zallevia.Common.Parameter;
    using Zallevia.TORNETOR.PlugInBase.Drives.DatabaseAccess.Domain;
    using Zallevia.TORNETOR.PlugInBase.Drives.UI.Dialogs;
    using Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Managers;

    /// <summary>
    /// The device data sync dialogs
    /// </summary>
    public static class DeviceDataSyncDialogs
    {
        /// <summary>
        /// Shows the name differs.
        /// </summary>
        /// <param name="plugin">The plugin.</param>
        /// <param name="deviceName">Name of the device.</param>
        /// <param name="pluginName">Name of the plugin.</param>
        /// <param name="uploadPossible">if set to <c>true</c> [upload possible].</param>
        /// <returns>A <see cref="Zallevia.TORNETOR.PlugInBase.Drives.UI.Dialogs.DeviceDataSyncDialog">DeviceDataSyncDialog</see> for the differing name settings.</returns>
        internal static DeviceDataSyncDialog.DialogAction ShowNameDiffers(CmmxBasePlugIn plugin, string deviceName, string pluginName, bool uploadPossible)
        {
            // Every Show method builds its dialog through CreateDialog and disposes it when the
            // method returns, so the dialog lives only while it is shown modally.
            using (var dialog = CreateDialog(plugin))
            {
                dialog.DataDescription = plugin.DataManager.Translations.DiffersDeviceName.ID;

                // An outdated firmware flag replaces the usual sync prompt with a message that no
                // action is possible, and the same flag turns off every button set below.
                if (plugin.DataManager.Params.Runtime.Plugin.Status.FirmwareOutdated.Value)
                {
                    dialog.SyncMessage = plugin.DataManager.Translations.DiffersNoActionMessageFirmwareOutdated.ID;
                }
                else
                {
                    dialog.SyncMessage = plugin.DataManager.Translations.DiffersSyncMessage.ID;
                }

                dialog.DeviceData = deviceName;
                dialog.ProjectData = pluginName;
                // Upload needs both the caller's permission and current firmware. For example,
                // uploadPossible true with FirmwareOutdated true still leaves upload disabled.
                dialog.UploadEnabled = uploadPossible && !plugin.DataManager.Params.Runtime.Plugin.Status.FirmwareOutdated.Value;
                // For a differing name, this is the only dialog shown here where sync can be
                // enabled. All other Show methods here set SyncEnabled to false.
                dialog.SyncEnabled = !plugin.DataManager.Params.Runtime.Plugin.Status.FirmwareOutdated.Value;
                // Download writes project data to the drive, so it also needs the TORNETOR password to
                // have been entered correctly. Upload does not check the password.
                dialog.DownloadEnabled = plugin.DataManager.Params.Drives.Plugin.Status.TORNETORPasswordEnteredCorrect.Value && (!plugin.DataManager.Params.Runtime.Plugin.Status.FirmwareOutdated.Value);
                dialog.ServiceProvider = plugin.DataManager;
                // The framework form is the owner, so the dialog stays modal over the main window.
                // The chosen action is returned to the caller.
                return dialog.ShowDialog(plugin.DrivesGuiManager.FrameworkForm);
            }
        }

        /// <summary>
        /// Shows the no motor is inserted.
        /// </summary>
        /// <param name="plugin">The plugin.</param>
        /// <param name="allowDownload">if set to <c>true</c>, download will be enabled.</param>
        /// <returns>A <see cref="Zallevia.TORNETOR.PlugInBase.Drives.UI.Dialogs.DeviceDataSyncDialog">DeviceDataSyncDialog</see> for the no motor inserted setting.</returns>
        internal static DeviceDataSyncDialog.DialogAction ShowDeviceNotInitialized(CmmxBasePlugIn plugin, bool allowDownload)
        {
            using (var dialog = CreateDialog(plugin))
            {
                // An uninitialized controller cannot be compared setting by setting. Upload and
                // sync are always off, and download is the only possible action.
                dialog.DataDescription = plugin.DataManager.Translations.DiffersControllerNotInitialized.ID;
                if (plugin.DataManager.Params.Runtime.Plugin.Status.FirmwareOutdated.Value)
                {
                    dialog.SyncMessage = plugin.DataManager.Translations.DiffersNoActionMessageFirmwareOutdated.ID;
                }
                else
                {
                    // When download is not allowed, the message tells the user that motor and axis
                    // are not selected yet. Here this text goes together with the project column
                    // below.
                    if (!allowDownload)
                    {
                        dialog.SyncMessage = plugin.DataManager.Translations.DiffersSyncMessageControllerNotInitializedMotorAxisNotSelected.ID;
                    }
                    else
                    {
                        dialog.SyncMessage = plugin.DataManager.Translations.DiffersSyncMessageControllerNotInitialized.ID;
                    }
                }

                // DeviceData uses TranslatedMsg, which is already translated text, while
                // DataDescription and SyncMessage get IDs. Keep this split when adding fields.
                dialog.DeviceData = plugin.DataManager.Translations.DiffersErrorNotInitialized.TranslatedMsg;

                if (allowDownload)
                {
                    // When download is allowed, the project column is left empty instead of
                    // showing an error text.
                    dialog.ProjectData = string.Empty;
                }
                else
                {
                    dialog.ProjectData = plugin.DataManager.Translations.DiffersErrorMotorAxisNotSelected.TranslatedMsg;
                }

                dialog.UploadEnabled = false;
                dialog.SyncEnabled = false;
                // Download needs all three conditions: allowDownload from the caller, a correct
                // password, and current firmware.
                dialog.DownloadEnabled = allowDownload && plugin.DataManager.Params.Drives.Plugin.Status.TORNETORPasswordEnteredCorrect.Value && (!plugin.DataManager.Params.Runtime.Plugin.Status.FirmwareOutdated.Value);
                dialog.ServiceProvider = plugin.DataManager;
                return dialog.ShowDialog(plugin.DrivesGuiManager.FrameworkForm);
            }
        }

        /// <summary>
        /// Shows the motor axis not selected.
        /// </summary>
        /// <param name="plugin">The plugin.</param>
        /// <returns>A <see cref="Zallevia.TORNETOR.PlugInBase.Drives.UI.Dialogs.DeviceDataSyncDialog">DeviceDataSyncDialog</see> for the motor axis not selected setting.</returns>
        internal static DeviceDataSyncDialog.DialogAction ShowMotorAxisNotSelected(CmmxBasePlugIn plugin)
        {
            // This is the reverse of the uninitialized case. The project lacks a motor and axis,
            // so the only way out is to upload from the device, and that needs only current
            // firmware.
            using (var dialog = CreateDialog(plugin))
            {
                dialog.DataDescription = plugin.DataManager.Translations.DiffersControllerMotorAxisNotSelected.ID;
                if (plugin.DataManager.Params.Runtime.Plugin.Status.FirmwareOutdated.Value)
                {
                    dialog.SyncMessage = plugin.DataManager.Translations.DiffersNoActionMessageFirmwareOutdated.ID;
                }
                else
                {
                    dialog.SyncMessage = plugin.DataManager.Translations.DiffersSyncMessageControllerMotorAxisNotSelected.ID;
                }

                dialog.ProjectData = plugin.DataManager.Translations.DiffersErrorMotorAxisNotSelected.TranslatedMsg;
                // The device column stays empty, because only the project side is incomplete here.
                dialog.DeviceData = string.Empty;

                dialog.UploadEnabled = !plugin.DataManager.Params.Runtime.Plugin.Status.FirmwareOutdated.Value;
                dialog.SyncEnabled = false;
                dialog.DownloadEnabled = false;
                dialog.ServiceProvider = plugin.DataManager;
                return dialog.ShowDialog(plugin.DrivesGuiManager.FrameworkForm);
            }
        }

        /// <summary>
        /// The Slot cannot be sychronized, when it has not been initialized
        /// </summary>
        /// <param name="plugin">The plugin.</param>
        /// <param name="deviceValue">The device selected setting.</param>
        /// <param name="pluginValue">The plugin selected setting.</param>
        /// <param name="motorAxisSelected">if set to <c>true</c>, the motor and axis have been selected and the option slot setting is wrong.</param>
        /// <returns>A <see cref="Zallevia.TORNETOR.PlugInBase.Drives.UI.Dialogs.DeviceDataSyncDialog">DeviceDataSyncDialog</see> for the differing option slot values, when the controller has not been initialized.</returns>
        internal static DeviceDataSyncDialog.DialogAction ShowOptionSlotDiffersNotInitialized(CmmxBasePlugIn plugin, int deviceValue, int pluginValue, bool motorAxisSelected)
        {
            using (var dialog = CreateDialog(plugin))
            {
                // The option slot labels come from the OptionSlot0 enum, so both values must be
                // valid entries of that enum. No ParaException is caught here, unlike in
                // ShowDiffersDialog.
                var wizardData = plugin.DataManager.Params.Cmmx.Configuration.OptionSlot0;
                dialog.DataDescription = plugin.DataManager.Translations.DiffersControllerNotInitialized.ID;
                // This method does not check FirmwareOutdated, because all three buttons are
                // turned off below in every case.
                if (motorAxisSelected)
                {
                    dialog.SyncMessage = plugin.DataManager.Translations.DiffersSyncMessageControllerNotInitializedOptionSlotWrong.ID;
                }
                else
                {
                    dialog.SyncMessage = plugin.DataManager.Translations.DiffersSyncMessageControllerNotInitializedMotorAxisNotSelected.ID;
                }
                
                // Enum entry text is a translation key, so it goes through TransTable before it is
                // shown.
                dialog.DeviceData = plugin.DataManager.TransTable.Translate(wizardData.EnumEntries.GetEnumEntry(deviceValue).Text);
                dialog.ProjectData = plugin.DataManager.TransTable.Translate(wizardData.EnumEntries.GetEnumEntry(pluginValue).Text);
                
                dialog.UploadEnabled = false;
                dialog.SyncEnabled = false;
                dialog.DownloadEnabled = false;
                dialog.ServiceProvider = plugin.DataManager;
                return dialog.ShowDialog(plugin.DrivesGuiManager.FrameworkForm);
            }
        }

        /// <summary>
        /// Shows the option slot differs.
        /// </summary>
        /// <param name="plugin">The plugin.</param>
        /// <param name="deviceValue">The device value.</param>
        /// <param name="pluginValue">The plugin value.</param>
        /// <param name="uploadPossible">if set to <c>true</c> [upload possible].</param>
        /// <returns>A <see cref="Zallevia.TORNETOR.PlugInBase.Drives.UI.Dialogs.DeviceDataSyncDialog">DeviceDataSyncDialog</see> for the option slot differs setting.</returns>
        internal static DeviceDataSyncDialog.DialogAction ShowOptionSlotDiffers(CmmxBasePlugIn plugin, int deviceValue, int pluginValue, bool uploadPossible)
        {
            // The cast to CmmxBaseDataManager assumes the plugin's DataManager is always that
            // type; any other type throws InvalidCastException. Download is passed as false, so
            // for the option slot only upload is ever offered.
            return ShowDiffersDialog(plugin, ((CmmxBaseDataManager)plugin.DataManager).Translations.DiffersOptionsSlot.ID, ((CmmxBaseDataManager)plugin.DataManager).Params.Cmmx.Configuration.OptionSlot0.FullName, deviceValue, pluginValue, uploadPossible, false);
        }

        /// <summary>
        /// Shows the motor differs.
        /// </summary>
        /// <param name="plugin">The plugin.</param>
        /// <param name="axisIndex">Index of the axis.</param>
        /// <param name="deviceMotorDescription">The device motor description.</param>
        /// <param name="pluginMotorDescription">The plugin motor description.</param>
        /// <param name="uploadPossible">if set to <c>true</c> [upload possible].</param>
        /// <returns>A <see cref="Zallevia.TORNETOR.PlugInBase.Drives.UI.Dialogs.DeviceDataSyncDialog">DeviceDataSyncDialog</see> for the differing motor description.</returns>
        internal static DeviceDataSyncDialog.DialogAction ShowMotorDiffers(CmmxBasePlugIn plugin, int axisIndex, string deviceMotorDescription, string pluginMotorDescription, bool uploadPossible)
        {
            // The axisIndex parameter is not used in this method.
            using (var dialog = CreateDialog(plugin))
            {
                dialog.DataDescription = plugin.DataManager.Translations.DiffersMotor.ID;
                if (plugin.DataManager.Params.Runtime.Plugin.Status.FirmwareOutdated.Value)
                {
                    dialog.SyncMessage = plugin.DataManager.Translations.DiffersNoActionMessageFirmwareOutdated.ID;
                }
                else
                {
                    dialog.SyncMessage = plugin.DataManager.Translations.DiffersSyncMessage.ID;
                }

                dialog.DeviceData = deviceMotorDescription;
                dialog.ProjectData = pluginMotorDescription;
                dialog.UploadEnabled = uploadPossible && !plugin.DataManager.Params.Runtime.Plugin.Status.FirmwareOutdated.Value;
                // Sync is off for the motor and for all settings after it; only the name dialog
                // offers it.
                dialog.SyncEnabled = false;
                // Download is gated by the password, as in ShowNameDiffers. The axis, mounting kit
                // and shaft dialogs use the same rule.
                dialog.DownloadEnabled = plugin.DataManager.Params.Drives.Plugin.Status.TORNETORPasswordEnteredCorrect.Value && (!plugin.DataManager.Params.Runtime.Plugin.Status.FirmwareOutdated.Value);
                dialog.ServiceProvider = plugin.DataManager;
                return dialog.ShowDialog(plugin.DrivesGuiManager.FrameworkForm);
            }
        }

        /// <summary>
        /// Shows the axis setup differs.
        /// </summary>
        /// <param name="plugin">The plugin.</param>
        /// <param name="deviceDescription">The device description.</param>
        /// <param name="pluginDescription">The plugin description.</param>
        /// <param name="uploadPossible">if set to <c>true</c> [upload possible].</param>
        /// <returns>A <see cref="Zallevia.TORNETOR.PlugInBase.Drives.UI.Dialogs.DeviceDataSyncDialog">DeviceDataSyncDialog</see> for the axis setup differs setting.</returns>
        internal static DeviceDataSyncDialog.DialogAction ShowAxisSetupDiffers(CmmxBasePlugIn plugin, string deviceDescription, string pluginDescription, bool uploadPossible)
        {
            using (var dialog = CreateDialog(plugin))
            {
                dialog.DataDescription = plugin.DataManager.Translations.DiffersAxisSetup.ID;
                if (plugin.DataManager.Params.Runtime.Plugin.Status.FirmwareOutdated.Value)
                {
                    dialog.SyncMessage = plugin.DataManager.Translations.DiffersNoActionMessageFirmwareOutdated.ID;
                }
                else
                {
                    dialog.SyncMessage = plugin.DataManager.Translations.DiffersSyncMessage.ID;
                }

                dialog.DeviceData = deviceDescription;
                dialog.ProjectData = pluginDescription;
                dialog.UploadEnabled = uploadPossible && !plugin.DataManager.Params.Runtime.Plugin.Status.FirmwareOutdated.Value;
                dialog.SyncEnabled = false;
                dialog.DownloadEnabled = plugin.DataManager.Params.Drives.Plugin.Status.TORNETORPasswordEnteredCorrect.Value && (!plugin.DataManager.Params.Runtime.Plugin.Status.FirmwareOutdated.Value);
                dialog.ServiceProvider = plugin.DataManager;
                return dialog.ShowDialog(plugin.DrivesGuiManager.FrameworkForm);
            }
        }

        /// <summary>
        /// Shows the mounting kit differs.
        /// </summary>
        /// <param name="plugin">The plugin.</param>
        /// <param name="deviceDescription">The device description.</param>
        /// <param name="pluginDescription">The plugin description.</param>
        /// <param name="uploadPossible">if set to <c>true</c> [upload possible].</param>
        /// <returns>A <see cref="Zallevia.TORNETOR.PlugInBase.Drives.UI.Dialogs.DeviceDataSyncDialog">DeviceDataSyncDialog</see> for the mounting kit differs setting.</returns>
        internal static DeviceDataSyncDialog.DialogAction ShowMountingKitDiffers(CmmxBasePlugIn plugin, string deviceDescription, string pluginDescription, bool uploadPossible)
        {
            using (var dialog = CreateDialog(plugin))
            {
                dialog.DataDescription = plugin.DataManager.Translations.DiffersMountingKit.ID;
                if (plugin.DataManager.Params.Runtime.Plugin.Status.FirmwareOutdated.Value)
                {
                    dialog.SyncMessage = plugin.DataManager.Translations.DiffersNoActionMessageFirmwareOutdated.ID;
                }
                else
                {
                    dialog.SyncMessage = plugin.DataManager.Translations.DiffersSyncMessage.ID;
                }

                dialog.DeviceData = deviceDescription;
                dialog.ProjectData = pluginDescription;
                dialog.UploadEnabled = uploadPossible && !plugin.DataManager.Params.Runtime.Plugin.Status.FirmwareOutdated.Value;
                dialog.SyncEnabled = false;
                dialog.DownloadEnabled = plugin.DataManager.Params.Drives.Plugin.Status.TORNETORPasswordEnteredCorrect.Value && (!plugin.DataManager.Params.Runtime.Plugin.Status.FirmwareOutdated.Value);
                dialog.ServiceProvider = plugin.DataManager;
                return dialog.ShowDialog(plugin.DrivesGuiManager.FrameworkForm);
            }
        }

        /// <summary>
        /// Shows the mounting kit connection shaft differs.
        /// </summary>
        /// <param name="plugin">The plugin.</param>
        /// <param name="deviceDescription">The device description.</param>
        /// <param name="pluginDescription">The plugin description.</param>
        /// <param name="uploadPossible">if set to <c>true</c> [upload possible].</param>
        /// <returns>A <see cref="Zallevia.TORNETOR.PlugInBase.Drives.UI.Dialogs.DeviceDataSyncDialog">DeviceDataSyncDialog</see> for the mounting kit connection shaft differs setting.</returns>
        internal static DeviceDataSyncDialog.DialogAction ShowMountingKitConnectionShaftDiffers(CmmxBasePlugIn plugin, string deviceDescription, string pluginDescription, bool uploadPossible)
        {
            using (var dialog = CreateDialog(plugin))
            {
                // This reuses the DiffersMountingKit description, so the heading reads the same as
                // in ShowMountingKitDiffers.
                dialog.DataDescription = plugin.DataManager.Translations.DiffersMountingKit.ID;
                if (plugin.DataManager.Params.Runtime.Plugin.Status.FirmwareOutdated.Value)
                {
                    dialog.SyncMessage = plugin.DataManager.Translations.DiffersNoActionMessageFirmwareOutdated.ID;
                }
                else
                {
                    dialog.SyncMessage = plugin.DataManager.Translations.DiffersSyncMessage.ID;
                }

                dialog.DeviceData = deviceDescription;
                dialog.ProjectData = pluginDescription;
                dialog.UploadEnabled = uploadPossible && !plugin.DataManager.Params.Runtime.Plugin.Status.FirmwareOutdated.Value;
                dialog.SyncEnabled = false;
                dialog.DownloadEnabled = plugin.DataManager.Params.Drives.Plugin.Status.TORNETORPasswordEnteredCorrect.Value && (!plugin.DataManager.Params.Runtime.Plugin.Status.FirmwareOutdated.Value);
                dialog.ServiceProvider = plugin.DataManager;
                return dialog.ShowDialog(plugin.DrivesGuiManager.FrameworkForm);
            }
        }

        /// <summary>
        /// Shows the connection shaft length differs.
        /// </summary>
        /// <param name="plugin">The plugin.</param>
        /// <param name="deviceDescription">The device description.</param>
        /// <param name="pluginDescription">The plugin description.</param>
        /// <param name="uploadPossible">if set to <c>true</c> [upload possible].</param>
        /// <returns>A <see cref="Zallevia.TORNETOR.PlugInBase.Drives.UI.Dialogs.DeviceDataSyncDialog">DeviceDataSyncDialog</see> for the connection shaft length differs setting.</returns>
        internal static DeviceDataSyncDialog.DialogAction ShowConnectionShaftLengthDiffers(CmmxBasePlugIn plugin, string deviceDescription, string pluginDescription, bool uploadPossible)
        {
            using (var dialog = CreateDialog(plugin))
            {
                dialog.DataDescription = plugin.DataManager.Translations.DiffersConnectionShaftLength.ID;
                if (plugin.DataManager.Params.Runtime.Plugin.Status.FirmwareOutdated.Value)
                {
                    dialog.SyncMessage = plugin.DataManager.Translations.DiffersNoActionMessageFirmwareOutdated.ID;
                }
                else
                {
                    dialog.SyncMessage = plugin.DataManager.Translations.DiffersSyncMessage.ID;
                }

                dialog.DeviceData = deviceDescription;
                dialog.ProjectData = pluginDescription;
                dialog.UploadEnabled = uploadPossible && !plugin.DataManager.Params.Runtime.Plugin.Status.FirmwareOutdated.Value;
                dialog.SyncEnabled = false;
                dialog.DownloadEnabled = plugin.DataManager.Params.Drives.Plugin.Status.TORNETORPasswordEnteredCorrect.Value && (!plugin.DataManager.Params.Runtime.Plugin.Status.FirmwareOutdated.Value);
                dialog.ServiceProvider = plugin.DataManager;
                return dialog.ShowDialog(plugin.DrivesGuiManager.FrameworkForm);
            }
        }

        /// <summary>
        /// Shows the axis differs.
        /// </summary>
        /// <param name="plugin">The plugin.</param>
        /// <param name="axisIndex">Index of the axis.</param>
        /// <param name="deviceAxisDescription">The device axis description.</param>
        /// <param name="pluginAxisDescription">The plugin axis description.</param>
        /// <param name="uploadPossible">if set to <c>true</c> [upload possible].</param>
        /// <returns>A <see cref="Zallevia.TORNETOR.PlugInBase.Drives.UI.Dialogs.DeviceDataSyncDialog">DeviceDataSyncDialog</see> for the axis differs setting.</returns>
        internal static DeviceDataSyncDialog.DialogAction ShowAxisDiffers(CmmxBasePlugIn plugin, int axisIndex, string deviceAxisDescription, string pluginAxisDescription, bool uploadPossible)
        {
            using (var dialog = CreateDialog(plugin))
            {
                dialog.DataDescription = plugin.DataManager.Translations.DiffersAxis.ID;
                if (plugin.DataManager.Params.Runtime.Plugin.Status.FirmwareOutdated.Value)
                {
                    dialog.SyncMessage = plugin.DataManager.Translations.DiffersNoActionMessageFirmwareOutdated.ID;
                }
                else
                {
                    dialog.SyncMessage = plugin.DataManager.Translations.DiffersSyncMessage.ID;
                }

                dialog.DeviceData = deviceAxisDescription;
                dialog.ProjectData = pluginAxisDescription;
                dialog.UploadEnabled = uploadPossible && !plugin.DataManager.Params.Runtime.Plugin.Status.FirmwareOutdated.Value;
                dialog.SyncEnabled = false;
                dialog.DownloadEnabled = plugin.DataManager.Params.Drives.Plugin.Status.TORNETORPasswordEnteredCorrect.Value && (!plugin.DataManager.Params.Runtime.Plugin.Status.FirmwareOutdated.Value);
                dialog.ServiceProvider = plugin.DataManager;
                return dialog.ShowDialog(plugin.DrivesGuiManager.FrameworkForm);
            }
        }

        /// <summary>
        /// Shows the feed constant differs.
        /// </summary>
        /// <param name="plugin">The plugin.</param>
        /// <param name="axisIndex">Index of the axis.</param>
        /// <param name="deviceValue">The device value.</param>
        /// <param name="pluginValue">The plugin value.</param>
        /// <param name="uploadPossible">if set to <c>true</c> [upload possible].</param>
        /// <returns>A <see cref="Zallevia.TORNETOR.PlugInBase.Drives.UI.Dialogs.DeviceDataSyncDialog">DeviceDataSyncDialog</see> for the feed constant differs setting.</returns>
        internal static DeviceDataSyncDialog.DialogAction ShowFeedConstantDiffers(CmmxBasePlugIn plugin, int axisIndex, string deviceValue, string pluginValue, bool uploadPossible)
        {
            using (var dialog = CreateDialog(plugin))
            {
                dialog.DataDescription = plugin.DataManager.Translations.DiffersFeedConstant.ID;
                if (plugin.DataManager.Params.Runtime.Plugin.Status.FirmwareOutdated.Value)
                {
                    dialog.SyncMessage = plugin.DataManager.Translations.DiffersNoActionMessageFirmwareOutdated.ID;
                }
                else
                {
                    dialog.SyncMessage = plugin.DataManager.Translations.DiffersSyncMessage.ID;
                }

                // The feed constant unit depends on the axis, so the unit text is looked up per
                // axisIndex. For example, a value "5" with the unit text "mm" shows as "5 mm".
                var tug = plugin.DataManager.UnitTable[UnitTypeManager.GetFeedConstantUnitType(axisIndex)];
                var units = " " + tug.TranslatedText;

                dialog.DeviceData = deviceValue + units;
                dialog.UploadEnabled = uploadPossible && !plugin.DataManager.Params.Runtime.Plugin.Status.FirmwareOutdated.Value;
                dialog.ProjectData = pluginValue + units;
                // Unlike the motor and axis dialogs, download here checks only the firmware and
                // not the password. The gear, stroke, parallel mount, unlimited axis and brake
                // dialogs do the same.
                dialog.DownloadEnabled = !plugin.DataManager.Params.Runtime.Plugin.Status.FirmwareOutdated.Value;
                dialog.SyncEnabled = false;
                dialog.ServiceProvider = plugin.DataManager;
                return dialog.ShowDialog(plugin.DrivesGuiManager.FrameworkForm);
            }
        }

        /// <summary>
        /// Shows the external gear differs.
        /// </summary>
        /// <param name="plugin">The plugin.</param>
        /// <param name="gearExternalEnabledDevice">if set to <c>true</c> is the gear external enabled device.</param>
        /// <param name="gearExternalEnabledPlugin">if set to <c>true</c> is the gear external enabled plugin.</param>
        /// <param name="gearExternalMotorDevice">The gear external motor device.</param>
        /// <param name="gearExternalMotorPlugin">The gear external motor plugin.</param>
        /// <param name="gearExternalShaftDevice">The gear external shaft device.</param>
        /// <param name="gearExternalShaftPlugin">The gear external shaft plugin.</param>
        /// <param name="uploadPossible">if set to <c>true</c> [upload possible].</param>
        /// <returns>A <see cref="Zallevia.TORNETOR.PlugInBase.Drives.UI.Dialogs.DeviceDataSyncDialog">DeviceDataSyncDialog</see> for the external gear differs setting.</returns>
        internal static DeviceDataSyncDialog.DialogAction ShowExternalGearDiffers(CmmxBasePlugIn plugin, bool gearExternalEnabledDevice, bool gearExternalEnabledPlugin, int gearExternalMotorDevice, int gearExternalMotorPlugin, int gearExternalShaftDevice, int gearExternalShaftPlugin, bool uploadPossible)
        {
            using (var dialog = CreateDialog(plugin))
            {
                dialog.DataDescription = plugin.DataManager.Translations.DiffersExternalGear.ID;
                if (plugin.DataManager.Params.Runtime.Plugin.Status.FirmwareOutdated.Value)
                {
                    dialog.SyncMessage = plugin.DataManager.Translations.DiffersNoActionMessageFirmwareOutdated.ID;
                }
                else
                {
                    dialog.SyncMessage = plugin.DataManager.Translations.DiffersSyncMessage.ID;
                }

                // Both columns are formatted the same way by GetGearString, so enabled and
                // disabled states can be compared side by side.
                dialog.DeviceData = GetGearString(plugin.DataManager, gearExternalEnabledDevice, gearExternalMotorDevice, gearExternalShaftDevice);
                dialog.UploadEnabled = uploadPossible && !plugin.DataManager.Params.Runtime.Plugin.Status.FirmwareOutdated.Value;
                dialog.ProjectData = GetGearString(plugin.DataManager, gearExternalEnabledPlugin, gearExternalMotorPlugin, gearExternalShaftPlugin);
                dialog.DownloadEnabled = !plugin.DataManager.Params.Runtime.Plugin.Status.FirmwareOutdated.Value;
                dialog.SyncEnabled = false;
                dialog.ServiceProvider = plugin.DataManager;
                return dialog.ShowDialog(plugin.DrivesGuiManager.FrameworkForm);
            }
        }

        /// <summary>
        /// Shows the motor gear differs.
        /// </summary>
        /// <param name="plugin">The plugin.</param>
        /// <param name="axisIndex">Index of the axis.</param>
        /// <param name="motorGearDevice">The motor gear device.</param>
        /// <param name="motorGearPlugin">The motor gear plugin.</param>
        /// <param name="uploadPossible">if set to <c>true</c> [upload possible].</param>
        /// <returns>A <see cref="Zallevia.TORNETOR.PlugInBase.Drives.UI.Dialogs.DeviceDataSyncDialog">DeviceDataSyncDialog</see> for the motor gear differs setting.</returns>
        internal static DeviceDataSyncDialog.DialogAction ShowMotorGearDiffers(CmmxBasePlugIn plugin, int axisIndex, Gear motorGearDevice, Gear motorGearPlugin, bool uploadPossible)
        {
            using (var dialog = CreateDialog(plugin))
            {
                dialog.DataDescription = plugin.DataManager.Translations.DiffersInternalGear.ID;
                if (plugin.DataManager.Params.Runtime.Plugin.Status.FirmwareOutdated.Value)
                {
                    dialog.SyncMessage = plugin.DataManager.Translations.DiffersNoActionMessageFirmwareOutdated.ID;
                }
                else
                {
                    dialog.SyncMessage = plugin.DataManager.Translations.DiffersSyncMessage.ID;
                }

                // A special gear has no fixed ratio in its name, so the ratio is appended. For
                // example, Numerator 3 and Denominator 1 gives "<translated name> (3:1)".
                if (motorGearDevice.Name == "Drives_Database_Gear_Special")
                {
                    dialog.DeviceData = plugin.DataManager.TransTable.Translate(motorGearDevice.Name) + " (" + motorGearDevice.Factor.Numerator + ":" + motorGearDevice.Factor.Denominator + ")";
                }
                else
                {
                    // A gear name without a translation entry is shown as it is, instead of
                    // relying on Translate for an unknown key.
                    if (plugin.DataManager.TransTable.Contains(motorGearDevice.Name))
                    {
                        dialog.DeviceData = plugin.DataManager.TransTable.Translate(motorGearDevice.Name);
                    }
                    else
                    {
                        dialog.DeviceData = motorGearDevice.Name;
                    }
                }

                dialog.UploadEnabled = uploadPossible && !plugin.DataManager.Params.Runtime.Plugin.Status.FirmwareOutdated.Value;

                if (motorGearPlugin.Name == "Drives_Database_Gear_Special")
                {
                    dialog.ProjectData = plugin.DataManager.TransTable.Translate(motorGearPlugin.Name) + " (" + motorGearPlugin.Factor.Numerator + ":" + motorGearPlugin.Factor.Denominator + ")";
                }
                else
                {
                    if (plugin.DataManager.TransTable.Contains(motorGearPlugin.Name))
                    {
                        dialog.ProjectData = plugin.DataManager.TransTable.Translate(motorGearPlugin.Name);
                    }
                    else
                    {
                        dialog.ProjectData = motorGearPlugin.Name;
                    }
                }

                dialog.DownloadEnabled = !plugin.DataManager.Params.Runtime.Plugin.Status.FirmwareOutdated.Value;
                dialog.SyncEnabled = false;
                dialog.ServiceProvider = plugin.DataManager;
                return dialog.ShowDialog(plugin.DrivesGuiManager.FrameworkForm);
            }
        }

        /// <summary>
        /// Shows the custom axis size differs.
        /// </summary>
        /// <param name="plugin">The plugin.</param>
        /// <param name="deviceValue">The device value.</param>
        /// <param name="pluginValue">The plugin value.</param>
        /// <param name="uploadPossible">if set to <c>true</c> [upload possible].</param>
        /// <param name="axisIndex">Index of the axis.</param>
        /// <returns>A <see cref="Zallevia.TORNETOR.PlugInBase.Drives.UI.Dialogs.DeviceDataSyncDialog">DeviceDataSyncDialog</see> for the custom axis size differs setting.</returns>
        internal static DeviceDataSyncDialog.DialogAction ShowCustomAxisSizeDiffers(CmmxBasePlugIn plugin, string deviceValue, string pluginValue, bool uploadPossible, int axisIndex)
        {
            using (var dialog = CreateDialog(plugin))
            {
                dialog.DataDescription = plugin.DataManager.Translations.DiffersWorkingStroke.ID;

                if (plugin.DataManager.Params.Runtime.Plugin.Status.FirmwareOutdated.Value)
                {
                    dialog.SyncMessage = plugin.DataManager.Translations.DiffersNoActionMessageFirmwareOutdated.ID;
                }
                else
                {
                    dialog.SyncMessage = plugin.DataManager.Translations.DiffersSyncMessage.ID;
                }

                // The unit comes from the position unit type of the axis, and one leading space
                // separates it from the value.
                var unit = " " + plugin.DataManager.UnitTable[UnitTypeManager.GetPositionUnitType(axisIndex)].TranslatedText;

                dialog.DeviceData = deviceValue + unit;
                dialog.ProjectData = pluginValue + unit;
                dialog.DownloadEnabled = !plugin.DataManager.Params.Runtime.Plugin.Status.FirmwareOutdated.Value;
                dialog.UploadEnabled = uploadPossible && (!plugin.DataManager.Params.Runtime.Plugin.Status.FirmwareOutdated.Value);
                dialog.SyncEnabled = false;
                dialog.ServiceProvider = plugin.DataManager;
                return dialog.ShowDialog(plugin.DrivesGuiManager.FrameworkForm);
            }
        }

        /// <summary>
        /// The Display is not sychronized when the parallel mount device setting differs between the inserted device and the plugin settings
        /// </summary>
        /// <param name="plugin">The plugin.</param>
        /// <param name="deviceValue">The device value.</param>
        /// <param name="pluginValue">The plugin value.</param>
        /// <param name="uploadPossible">if set to <c>true</c> [upload possible].</param>
        /// <returns>A <see cref="Zallevia.TORNETOR.PlugInBase.Drives.UI.Dialogs.DeviceDataSyncDialog">DeviceDataSyncDialog</see> for the differing parallel mount device setting.</returns>
        internal static DeviceDataSyncDialog.DialogAction ShowParallelMountPresentDiffers(CmmxBasePlugIn plugin, bool deviceValue, bool pluginValue, bool uploadPossible)
        {
            using (var dialog = CreateDialog(plugin))
            {
                dialog.DataDescription = plugin.DataManager.Translations.DiffersParallelMount.ID;

                if (plugin.DataManager.Params.Runtime.Plugin.Status.FirmwareOutdated.Value)
                {
                    dialog.SyncMessage = plugin.DataManager.Translations.DiffersNoActionMessageFirmwareOutdated.ID;
                }
                else
                {
                    dialog.SyncMessage = plugin.DataManager.Translations.DiffersSyncMessage.ID;
                }

                // The invariant culture makes the booleans read "True" or "False" on every system,
                // without translation.
                dialog.DeviceData = deviceValue.ToString(System.Globalization.CultureInfo.InvariantCulture);
                dialog.ProjectData = pluginValue.ToString(System.Globalization.CultureInfo.InvariantCulture);
                dialog.DownloadEnabled = !plugin.DataManager.Params.Runtime.Plugin.Status.FirmwareOutdated.Value;
                dialog.UploadEnabled = uploadPossible && !plugin.DataManager.Params.Runtime.Plugin.Status.FirmwareOutdated.Value;
                dialog.SyncEnabled = false;
                dialog.ServiceProvider = plugin.DataManager;
                return dialog.ShowDialog(plugin.DrivesGuiManager.FrameworkForm);
            }
        }

        /// <summary>
        /// The Display is not sychronized when the custom axis unbounded device setting differs between the inserted device and the plugin settings
        /// </summary>
        /// <param name="plugin">The plugin.</param>
        /// <param name="deviceValue">The device value.</param>
        /// <param name="pluginValue">The plugin value.</param>
        /// <param name="uploadPossible">if set to <c>true</c> [upload possible].</param>
        /// <returns>A <see cref="Zallevia.TORNETOR.PlugInBase.Drives.UI.Dialogs.DeviceDataSyncDialog">DeviceDataSyncDialog</see> for the differing custom axis unlimited setting.</returns>
        internal static DeviceDataSyncDialog.DialogAction ShowCustomAxisUnlimitedDiffers(CmmxBasePlugIn plugin, bool deviceValue, bool pluginValue, bool uploadPossible)
        {
            using (var dialog = CreateDialog(plugin))
            {
                dialog.DataDescription = plugin.DataManager.Translations.DiffersAxisUnlimited.ID;

                if (plugin.DataManager.Params.Runtime.Plugin.Status.FirmwareOutdated.Value)
                {
                    dialog.SyncMessage = plugin.DataManager.Translations.DiffersNoActionMessageFirmwareOutdated.ID;
                }
                else
                {
                    dialog.SyncMessage = plugin.DataManager.Translations.DiffersSyncMessage.ID;
                }

                dialog.DeviceData = deviceValue.ToString(System.Globalization.CultureInfo.InvariantCulture);
                dialog.ProjectData = pluginValue.ToString(System.Globalization.CultureInfo.InvariantCulture);
                dialog.UploadEnabled = uploadPossible && !plugin.DataManager.Params.Runtime.Plugin.Status.FirmwareOutdated.Value;
                dialog.DownloadEnabled = !plugin.DataManager.Params.Runtime.Plugin.Status.FirmwareOutdated.Value;
                dialog.SyncEnabled = false;
                dialog.ServiceProvider = plugin.DataManager;
                return dialog.ShowDialog(plugin.DrivesGuiManager.FrameworkForm);
            }
        }

        /// <summary>
        /// Shows the load voltage setting differs.
        /// </summary>
        /// <param name="plugin">The plugin.</param>
        /// <param name="axisIndex">Index of the axis.</param>
        /// <param name="deviceValue">Tthe device setting.</param>
        /// <param name="pluginValue">The plugin setting.</param>
        /// <param name="uploadPossible">if set to <c>true</c> [upload possible].</param>
        /// <returns>A <see cref="Zallevia.TORNETOR.PlugInBase.Drives.UI.Dialogs.DeviceDataSyncDialog">DeviceDataSyncDialog</see> for the differing load voltage setting.</returns>
        internal static DeviceDataSyncDialog.DialogAction ShowLoadVoltageDiffers(CmmxBasePlugIn plugin, int axisIndex, int deviceValue, int pluginValue, bool uploadPossible)
        {
            var typeKey = plugin.DataManager.Translations.DiffersLoadVoltage.ID;
            // LoadVoltage is an enum-backed variable, so it goes through the shared
            // ShowDiffersDialog with download allowed. The axisIndex parameter is not used.
            return ShowDiffersDialog(plugin, typeKey, plugin.DataManager.Params.Cmmx.Configuration.Controller.LoadVoltage.FullName, deviceValue, pluginValue, uploadPossible, true);
        }

        /// <summary>
        /// The Display is not sychronized when the control interface device setting differs between the inserted device and the plugin settings
        /// </summary>
        /// <param name="plugin">The plugin.</param>
        /// <param name="axisIndex">Index of the axis.</param>
        /// <param name="deviceValue">The device value.</param>
        /// <param name="pluginValue">The plugin value.</param>
        /// <param name="uploadPossible">if set to <c>true</c> [upload possible].</param>
        /// <returns>A <see cref="Zallevia.TORNETOR.PlugInBase.Drives.UI.Dialogs.DeviceDataSyncDialog">DeviceDataSyncDialog</see> for the differing control interface device setting.</returns>
        internal static DeviceDataSyncDialog.DialogAction ShowControlInterfaceDiffers(CmmxBasePlugIn plugin, int axisIndex, int deviceValue, int pluginValue, bool uploadPossible)
        {
            // The variable's FullName is used as a key into GlobalVariables inside
            // ShowDiffersDialog.
            return ShowDiffersDialog(plugin, ((CmmxBaseDataManager)plugin.DataManager).Translations.DiffersControlInterface.ID, ((CmmxBaseDataManager)plugin.DataManager).Params.Cmmx.Axis.ApplicationData.Operation.ControlInterface.FullName, deviceValue, pluginValue, uploadPossible, true);
        }

        /// <summary>
        /// Shows the differs dialog.
        /// </summary>
        /// <param name="plugin">The plugin.</param>
        /// <param name="differsTypeKey">The differs type key.</param>
        /// <param name="variableName">Name of the variable.</param>
        /// <param name="deviceValue">The device value.</param>
        /// <param name="pluginValue">The plugin value.</param>
        /// <param name="uploadPossible">if set to <c>true</c> [upload possible].</param>
        /// <param name="downloadPossible">if set to <c>true</c> [download possible].</param>
        /// <returns>A <see cref="Zallevia.TORNETOR.PlugInBase.Drives.UI.Dialogs.DeviceDataSyncDialog">DeviceDataSyncDialog</see> for the differing settings.</returns>
        internal static DeviceDataSyncDialog.DialogAction ShowDiffersDialog(CmmxBasePlugIn plugin, string differsTypeKey, string variableName, int deviceValue, int pluginValue, bool uploadPossible, bool downloadPossible)
        {
            using (var dialog = CreateDialog(plugin))
            {
                // variableName must name an enum-backed global variable, because both values are
                // resolved through its EnumEntries.
                var wizardData = plugin.DataManager.GlobalVariables[variableName];
                dialog.DataDescription = differsTypeKey;

                if (plugin.DataManager.Params.Runtime.Plugin.Status.FirmwareOutdated.Value)
                {
                    dialog.SyncMessage = plugin.DataManager.Translations.DiffersNoActionMessageFirmwareOutdated.ID;
                }
                else
                {
                    dialog.SyncMessage = plugin.DataManager.Translations.DiffersSyncMessage.ID;
                }

                // A device value that is not an entry of the enum raises ParaException. The device
                // is then shown as not initialized and upload is turned off, since its value
                // cannot be used.
                try
                {
                    dialog.DeviceData = plugin.DataManager.TransTable.Translate(wizardData.EnumEntries.GetEnumEntry(deviceValue).Text);
                    dialog.UploadEnabled = uploadPossible && !plugin.DataManager.Params.Runtime.Plugin.Status.FirmwareOutdated.Value;
                }
                catch (ParaException)
                {
                    dialog.DeviceData = plugin.DataManager.Translations.DiffersErrorNotInitialized.TranslatedMsg;
                    dialog.UploadEnabled = false;
                }
                
                // The project value is not guarded. It is expected to be a valid entry, so a
                // ParaException here leaves the method and the dialog is disposed without being
                // shown.
                dialog.ProjectData = plugin.DataManager.TransTable.Translate(wizardData.EnumEntries.GetEnumEntry(pluginValue).Text);
                // downloadPossible comes from the caller. For example, ShowOptionSlotDiffers
                // passes false, so download stays off even with current firmware.
                dialog.DownloadEnabled = downloadPossible && !plugin.DataManager.Params.Runtime.Plugin.Status.FirmwareOutdated.Value;
                dialog.SyncEnabled = false;
                dialog.ServiceProvider = plugin.DataManager;
                return dialog.ShowDialog(plugin.DrivesGuiManager.FrameworkForm);
            }
        }

        /// <summary>
        /// Shows the brake installed differs dialog.
        /// </summary>
        /// <param name="plugin">The plugin.</param>
        /// <param name="differsTypeKey">The differs type key.</param>
        /// <param name="variableName">Name of the variable.</param>
        /// <param name="deviceValue">if set to <c>true</c> [device value].</param>
        /// <param name="pluginValue">if set to <c>true</c> [plugin value].</param>
        /// <param name="uploadPossible">if set to <c>true</c> [upload possible].</param>
        /// <returns>A <see cref="Zallevia.TORNETOR.PlugInBase.Drives.UI.Dialogs.DeviceDataSyncDialog">DeviceDataSyncDialog</see> for the differing settings.</returns>
        internal static DeviceDataSyncDialog.DialogAction ShowDiffersBrakeInstalledDialog(CmmxBasePlugIn plugin, string differsTypeKey, string variableName, bool deviceValue, bool pluginValue, bool uploadPossible)
        {
            using (var dialog = CreateDialog(plugin))
            {
                dialog.DataDescription = differsTypeKey;

                if (plugin.DataManager.Params.Runtime.Plugin.Status.FirmwareOutdated.Value)
                {
                    dialog.SyncMessage = plugin.DataManager.Translations.DiffersNoActionMessageFirmwareOutdated.ID;
                }
                else
                {
                    dialog.SyncMessage = plugin.DataManager.Translations.DiffersSyncMessage.ID;
                }

                // The try block mirrors ShowDiffersDialog, so that a ParaException while reading
                // the device side leads to the same not-initialized display and disables upload.
                try
                {
                    string deviceString;
                    if (deviceValue)
                    {
                        deviceString = plugin.DataManager.Translations.DiffersBrakeInstalledTrue.TranslatedMsg;
                    }
                    else
                    {
                        deviceString = plugin.DataManager.Translations.DiffersBrakeInstalledFalse.TranslatedMsg;
                    }

                    dialog.DeviceData = deviceString;
                    dialog.UploadEnabled = uploadPossible && !plugin.DataManager.Params.Runtime.Plugin.Status.FirmwareOutdated.Value;
                }
                catch (ParaException)
                {
                    dialog.DeviceData = plugin.DataManager.Translations.DiffersErrorNotInitialized.TranslatedMsg;
                    dialog.UploadEnabled = false;
                }

                string pluginString;
                if (pluginValue)
                {
                    pluginString = plugin.DataManager.Translations.DiffersBrakeInstalledTrue.TranslatedMsg;
                }
                else
                {
                    pluginString = plugin.DataManager.Translations.DiffersBrakeInstalledFalse.TranslatedMsg;
                }

                dialog.ProjectData = pluginString;
                dialog.DownloadEnabled = !plugin.DataManager.Params.Runtime.Plugin.Status.FirmwareOutdated.Value;
                dialog.SyncEnabled = false;
                dialog.ServiceProvider = plugin.DataManager;
                return dialog.ShowDialog(plugin.DrivesGuiManager.FrameworkForm);
            }
        }

        /// <summary>
        /// This method displays the unknown configuration dialog
        /// </summary>
        /// <param name="plugin">The plugin.</param>
        /// <param name="configExists">if set to <c>true</c> [config exists].</param>
        /// <param name="configValid">if set to <c>true</c> [config valid].</param>
        /// <param name="allowDownload">if set to <c>true</c> [allow download].</param>
        /// <returns>A <see cref="Zallevia.TORNETOR.PlugInBase.Drives.UI.Dialogs.DeviceDataSyncDialog">DeviceDataSyncDialog</see></returns>
        internal static DeviceDataSyncDialog.DialogAction ShowUnknownConfiguration(CmmxBasePlugIn plugin, bool configExists, bool configValid, bool allowDownload)
        {
            // An incompatible configuration cannot be uploaded or synced. Download is the only way
            // to bring the drive in line with the project.
            using (var dialog = CreateDialog(plugin))
            {
                dialog.DataDescription = plugin.DataManager.Translations.DiffersIncompatible.ID;
                // The project column shows one of three states: not configured, invalid, or
                // configured. configValid is only checked when configExists is true.
                if (!configExists)
                {
                    dialog.ProjectData = plugin.DataManager.Translations.DiffersNotConfigured.TranslatedMsg;
                }
                else
                {
                    if (!configValid)
                    {
                        dialog.ProjectData = plugin.DataManager.Translations.DiffersInvalidConfiguration.TranslatedMsg;
                    }
                    else
                    {
                        dialog.ProjectData = plugin.DataManager.Translations.DiffersConfigured.TranslatedMsg;
                    }
                }

                dialog.DeviceData = plugin.DataManager.Translations.DiffersConfiguredWithIncompatiblePlugin.TranslatedMsg;
                // This dialog never checks the firmware when choosing its message, unlike the
                // other Show methods.
                dialog.SyncMessage = plugin.DataManager.Translations.DiffersIncompatibleMessage.ID;
                dialog.UploadEnabled = false;
                dialog.DownloadEnabled = allowDownload && plugin.DataManager.Params.Drives.Plugin.Status.TORNETORPasswordEnteredCorrect.Value && (!plugin.DataManager.Params.Runtime.Plugin.Status.FirmwareOutdated.Value);
                // ServiceProvider is not set here, unlike in the other dialogs.
                dialog.SyncEnabled = false;
                return dialog.ShowDialog(plugin.DrivesGuiManager.FrameworkForm);
            }
        }

        /// <summary>
        /// This method cretaes a instance of the CmmxBase DeviceDataSyncDialog
        /// </summary>
        /// <param name="plugin">The plugin.</param>
        /// <returns>The CmmxBase DeviceDataSyncDialog</returns>
        private static DeviceDataSyncDialog CreateDialog(CmmxBasePlugIn plugin)
        {
            // Every dialog in this class is the CmmxBase subclass, built with the plugin's
            // DataManager.
            return new CmmxBaseDeviceDataSyncDialog(plugin.DataManager);
        }

        /// <summary>
        /// Gets the gear string.
        /// </summary>
        /// <param name="serviceProvider">The service provider.</param>
        /// <param name="enabled">if set to <c>true</c> [enabled].</param>
        /// <param name="motor">The motor.</param>
        /// <param name="shaft">The shaft.</param>
        /// <returns>A string, regarding to the geat settings</returns>
        private static string GetGearString(Zallevia.EditorSDK.IEditorServiceProvider serviceProvider, bool enabled, int motor, int shaft)
        {
            if (enabled)
            {
                // The enabled format text is expected to hold two placeholders, motor first and
                // shaft second. For example, motor 2 and shaft 1 fill {0} with 2 and {1} with 1.
                // CurrentCulture is used for number formatting.
                return string.Format(
                    System.Globalization.CultureInfo.CurrentCulture,
                    TranslationsAccessor.GetTranslations(serviceProvider).DiffersGearEnabled.TranslatedMsg,
                    motor,
                    shaft);
            }
            else
            {
                // In the disabled state the motor and shaft values are ignored, so two disabled
                // gears with different ratios look the same.
                return TranslationsAccessor.GetTranslations(serviceProvider).DiffersGearDisabled.TranslatedMsg;
            }
        }
    }
}
