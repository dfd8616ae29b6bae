/*
 * Restores a backup file to the device. DownloadRestoreParameters checks the file's device type,
 * firmware and section versions against the connected device before any write. It then writes each
 * USER, MULT and POSI line in file order, saves, and restarts the device. Writes cover overall
 * progress 0 to 60 and the restart 60 to 100; a mismatch or failed write throws before the save
 * and restart.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using Zallevia.CmmpAs.BackupRestore.Enums;
using Zallevia.Interfaces.DeviceCommunication;
using Zallevia.Interfaces.DeviceCommunication.Enums;

namespace Zallevia.CmmpAs.BackupRestore.BackupRestore
{
    public class RestoreDevice : BaseFunctions
    {
        private readonly string _restoreFileName;

        public RestoreDevice(CmmpAsBackupRestore mtxClient, string restoreFile, IToolProgress iToolProgress)
            : base(mtxClient, iToolProgress)
        {
            _restoreFileName = restoreFile;
        }

        public void DownloadRestoreParameters()
        {
            var ObjectEntries = new List<string>();
            ReadFile(_restoreFileName, ref ObjectEntries);
            CompareVersions(ObjectEntries);
            DownloadParameter(ObjectEntries, 60);
            Progress.UpdateProgress(60, 100.0, ProgressState.DownloadRestoreParameters);
            Save();
            Progress.UpdateProgress(60, 0, ProgressState.RestartDevice);
            Restart(60, 100);
            Progress.UpdateProgress(100, 100, ProgressState.FinishedRestoreParameters);
        }

        private void CompareVersions(List<string> objectEntries)
        {
            ReadVersionsFromFile(objectEntries);
            // File versions are copied out here because GetDeviceDataBaseVersions overwrites each
            // section's Version with the device value.
            var restoreVersions = (from section in DataBaseSections select section.Version).ToList();
 
            MtxClient.GetActualDeviceData();
            GetDeviceDataBaseVersions();
            
            // Family ids are compared as strings; on a mismatch both are parsed as hex, with an
            // optional 0x prefix, only to name the families in the message.
            if (FamilyId != MtxClient.DeviceFamilyId)
            {
                string fileFamilieString = MtxClient.GetDeviceFamily(long.Parse(FamilyId.Replace("0x", ""), NumberStyles.AllowHexSpecifier));
                string devFamilieString = MtxClient.GetDeviceFamily(long.Parse(MtxClient.DeviceFamilyId.Replace("0x", ""), NumberStyles.AllowHexSpecifier));
                throw new InvalidDataException($@"{DataBaseInfo.FamilyId}  File: {fileFamilieString},  Device: {devFamilieString}"); 
            }
            if (FileFirmwareVersion != MtxClient.DeviceFirmwareVersion)
            {
                throw new InvalidDataException($"{DataBaseInfo.FirmwareId}  File: {FileFirmwareVersion},  Device: {MtxClient.DeviceFirmwareVersion}"); 
            }
            // The two version sets line up by index because both follow the fixed DataBaseSections
            // order.
            for (int i = 0; i < DataBaseSections.Count; i++)
            {
                if (restoreVersions[i] != DataBaseSections[i].Version)
                {
                    throw new InvalidDataException($"{DataBaseSections[i].VersionId}  File: {restoreVersions[i]:X8}, Device: {DataBaseSections[i].Version:X8}");
                }
            }
        }

        /// <summary>
        /// A failing entry is collected and skipped so the remaining entries are still written; when
        /// any failed, the restore stops with an exception listing them, before the device is saved
        /// and restarted. Failed entries also do not advance index, so progress falls short.
        /// </summary>
        private void DownloadParameter(List<string> objectEntries, double overallProgressEnd)
        {
            List<string> InvalidObjectEntryList = new List<string>();
            // With 300 entries, each successful write adds 0.2 to overall progress and about 0.33
            // to sub-progress.
            double overallProgress = overallProgressEnd/objectEntries.Count;
            double subProgress = 100.0/objectEntries.Count;
            int index = 0;

            foreach (var objectEntry in objectEntries)
            {
                try
                {
                    WriteValueToDevice(objectEntry);
                    Progress.UpdateProgress(overallProgress * index, subProgress * index++,ProgressState.DownloadRestoreParameters);
                }
                catch (Exception ex)
                {
                    InvalidObjectEntryList.Add(objectEntry + "  " + ex.Message);
                }
            }
            if (InvalidObjectEntryList.Count > 0)
            {
                throw new InvalidDataException(string.Join(Environment.NewLine, InvalidObjectEntryList));
            }
        }

        private void WriteValueToDevice(string objectEntry)
        {
            // Version lines and any other text are skipped; USER lines from a backup carry their
            // value after the object, and that value is written.
            if (objectEntry.StartsWith(DataBaseInfo.UserId) || 
                objectEntry.StartsWith(DataBaseInfo.MultId) ||
                objectEntry.StartsWith(DataBaseInfo.PosiId))
            {
                var koTransfer = GetTransferObject(objectEntry);
                WriteObject(koTransfer);
            }
        }
    }
}
