/*
 * Shared device and file helpers for backup and restore. WriteObject and ReadObject turn any
 * failed device response into an InvalidDataException carrying the error code, so a single failure
 * stops the calling pass. The constructor creates the four sections in a fixed order, and that
 * order defines the version lines written by WriteVersionsToFile and expected by
 * ReadVersionsFromFile. FamilyId, FileFirmwareVersion and each section's Version are shared state,
 * filled either from the device or from a file.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using Zallevia.Interfaces.DeviceCommunication;
using Zallevia.Interfaces.DeviceCommunication.Enums;
using Zallevia.MtxClient;
using Zallevia.MtxClient.Enums;
using Zallevia.MtxClient.Mtx;
using Zallevia.CmmpAs.BackupRestore.Enums;

namespace Zallevia.CmmpAs.BackupRestore.BackupRestore
{
    /// <summary>
    /// Implements IToolProgress so an instance can stand in when the caller supplies no progress
    /// sink.
    /// </summary>
    public class BaseFunctions : IToolProgress
    {
        public CmmpAsBackupRestore CmmpAsBackupRestore;
        public IToolProgress Progress;
        public string FileFirmwareVersion;
        public string FamilyId;
        public List<DataBaseSection> DataBaseSections = new List<DataBaseSection>();
       
        public ZalleviaMtxClient MtxClient { get; private set; }

        public BaseFunctions(CmmpAsBackupRestore zalleviaCmmpAsBackupRestore, IToolProgress iToolProgress)
        {
            CmmpAsBackupRestore = zalleviaCmmpAsBackupRestore;
            MtxClient = zalleviaCmmpAsBackupRestore.MtxClient;
            // With a null progress argument, updates go to this instance's empty UpdateProgress
            // and are discarded rather than failing.
            Progress = iToolProgress ?? this;
            AddDataBaseSections();
        }
       
         public void WriteObject(MtxObject koObject)
        {
            var result = MtxClient.WriteMtxObject(koObject, 500);
            if (!result.Success)
            {
                throw new InvalidDataException($"Error in device response! Errorcode: 0x{result.ErrorCode:X4}");
            }
        }

        public void ReadObject(MtxObject koObject, CommunicationTypes commType)
        {
            var result = MtxClient.ReadMtxObject(koObject, commType, 500);
            if (!result.Success)
            {
                throw new InvalidDataException($"Error in device response! Errorcode: 0x{result.ErrorCode:X4}");
            }
        }

        #region Files and versions
        
        /// <summary>
        /// The order here is BaseParameters, PositionSet, CamHeader, CamData.
        /// </summary>
        private void AddDataBaseSections()
        {
            DataBaseSections.Add(new DataBaseSection(DataBaseSectionTypes.BaseParameters));
            DataBaseSections.Add(new DataBaseSection(DataBaseSectionTypes.PositionSet));
            DataBaseSections.Add(new DataBaseSection(DataBaseSectionTypes.CamHeader));
            DataBaseSections.Add(new DataBaseSection(DataBaseSectionTypes.CamData));
        }
        /// <summary>
        /// Appends the type line, the firmware line and one version line per section, e.g.
        /// VERSIONCAMDATA:00000003.
        /// </summary>
        public void WriteVersionsToFile(List<string> backupObjects)
        {
            backupObjects.Add(DataBaseInfo.FamilyId + FamilyId);
            backupObjects.Add(DataBaseInfo.FirmwareId + FileFirmwareVersion);
            foreach (var section in DataBaseSections)
            {
                backupObjects.Add($"{section.VersionId}{section.Version:X8}");
            }
        }

        /// <summary>
        /// Expects the layout WriteVersionsToFile produces. Missing lines, a non-hex version or
        /// lines in another section order all end in the same InvalidDataException.
        /// </summary>
        public void ReadVersionsFromFile(List<string> lines)
        {
            try
            {
                int index = 0;
                FamilyId = lines[index++].Replace(DataBaseInfo.FamilyId, "");
                FileFirmwareVersion = lines[index++].Replace(DataBaseInfo.FirmwareId, "");

                foreach (var section in DataBaseSections)
                {
                    section.Version = uint.Parse(lines[index++].Replace(section.VersionId, ""),
                        NumberStyles.AllowHexSpecifier);
                }
            }
            catch (Exception)
            {
                throw new InvalidDataException("\nData base versions couldn't read!");
            }
        }

        /// <summary>
        /// Replaces the caller's list with the file's lines; any failure, not only a missing file,
        /// is reported as FileNotFoundException.
        /// </summary>
        public void ReadFile(string fileName, ref List<string> lines)
        {
            try
            {
                var fromFile = File.ReadLines(fileName).ToList();
                lines = new List<string>(fromFile);
            }
            catch (Exception)
            {
                throw new FileNotFoundException($"\nFile {fileName} could not loaded.");
            }
        }

        /// <summary>
        /// FileMode.Create overwrites an existing file; any error is rethrown as
        /// FileNotFoundException.
        /// </summary>
        public void WriteFile(string fileName, List<string> paramsetFormat)
        {
            try
            {
                FileStream fs = new FileStream(fileName, FileMode.Create);
                using (StreamWriter streamWriter = new StreamWriter(fs))
                {
                    foreach (var line in paramsetFormat)
                    {
                        streamWriter.WriteLine(line);
                    }
                }
                fs.Close();
            }
            catch (Exception)
            {
                throw new FileNotFoundException($"\nFile {fileName} could not created.");
            }
        }

        #endregion

        /// <summary>
        /// Writes each section's type before reading the version object, and stores the result in
        /// that section, replacing any version read from a file.
        /// </summary>
        public void GetDeviceDataBaseVersions()
        {
            foreach (var section in DataBaseSections)
            {
                DataBaseInfo.MtxParameterType.Value = (int)section.Type;
                WriteObject(DataBaseInfo.MtxParameterType);

                ReadObject(DataBaseInfo.MtxParameterVersion, CommunicationTypes.ReadValue);
                section.Version = DataBaseInfo.MtxParameterVersion.Value;

            }
        }

        /// <summary>
        /// Parses by fixed positions, e.g. MULT[1]:0123:00000005: character 5 is the component, 8
        /// to 11 the hex object, and 13 to 20 the hex value when the line is longer than 12.
        /// Components must be a single digit; without a value, Value is not set here.
        /// </summary>
        public MtxObject GetTransferObject(string objectEntry)
        {
            var component = ushort.Parse(objectEntry.Substring(5, 1));
            var koObject = ushort.Parse(objectEntry.Substring(8, 4), NumberStyles.HexNumber);

            MtxObject transfer = new MtxObject(koObject, component, DataTypes.UInt32, AccessTypes.WriteOnly);

            if (objectEntry.Length > 12)
            {
                transfer.Value = uint.Parse(objectEntry.Substring(13, 8), NumberStyles.HexNumber);
            }
            return transfer;
        }

        #region IToolProgress implementation

        /// <summary>
        /// Sends the reset string, then calls IsDeviceResponding with 20 and the given progress
        /// bounds; a false result becomes a TimeoutException.
        /// </summary>
        public void Restart(double overallProgressBegin, double overallProgressEnd)
        {
            MtxClient.CurrentClientCommunication.SendStringData("RESET!");
            var restartResult = MtxClient.IsDeviceResponding(20,
                                                        Progress,
                                                        overallProgressBegin,
                                                        overallProgressEnd);
            if (!restartResult)
            {
                throw new TimeoutException("The device is not responding!");
            }
        }

        public void Save()
        {
            MtxClient.Save();
        }

        /// <summary>
        /// Discards every update.
        /// </summary>
        public void UpdateProgress(double overallProgress,
                                               double subProgress,
                                               ProgressState progressState)
        {
        }
        #endregion
    }
}
