/*
 * Creates a backup of the device's parameters in two passes that must run in this order.
 * UploadParameterDataBase reads device identity and section versions. It then walks each parameter
 * table by writing a pointer and reading back the object number at it, and writes a ".obj" list
 * naming every value to save, with array and position-set entries expanded. UploadBackupParameters
 * reads that list back, writes its MULT and POSI lines to the device, reads a value for each USER
 * line, and writes the backup file with those values appended.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Zallevia.Interfaces.DeviceCommunication;
using Zallevia.Interfaces.DeviceCommunication.Enums;
using Zallevia.CmmpAs.BackupRestore.Enums;
using Zallevia.MtxClient.Enums;
using Zallevia.MtxClient.Mtx;

namespace Zallevia.CmmpAs.BackupRestore.BackupRestore
{
    public class BackupDevice : BaseFunctions
    {
        /// <summary>
        /// Overall progress in percent: the table scan takes 12 and the value pass the remaining
        /// 88, so together they reach 100.
        /// </summary>
        private const double ProgressCountUploadparameterdatabase = 12;
        private const double ProgressCountUploadBackupparameters = 88;

        private readonly string _backupFileName;
        /// <summary>
        /// The intermediate object list is the backup name with ".obj" appended; the backup file
        /// itself is written only at the end of the value pass.
        /// </summary>
        private readonly string _backupFileObjects;
        
        /// <summary>
        /// Sum of the device-reported section lengths, used as the divisor for scan progress.
        /// </summary>
        private long _rawLength;

        public BackupDevice(CmmpAsBackupRestore zalleviaCmmpAsBackupRestore, string backupFile, IToolProgress iToolProgress)
            : base(zalleviaCmmpAsBackupRestore, iToolProgress)
        {
            _backupFileName = backupFile;
            _backupFileObjects = _backupFileName + ".obj";
        }

        public void UploadParameterDataBase()
        {
            // Device data is refreshed first so the type and firmware put into the object list
            // come from the connected device.
            MtxClient.GetActualDeviceData();
            FamilyId = MtxClient.DeviceFamilyId;
            FileFirmwareVersion = MtxClient.DeviceFirmwareVersion;
            GetDeviceDataBaseVersions();
            // The tables must be scanned before CreateBackupKoObjects, which builds its entries
            // from the collected Parameters.
            GetRawParameterDataBase();
            CreateBackupKoObjects();
        }

        public void UploadBackupParameters()
        {
            var lines = new List<string>();
            ReadFile(_backupFileObjects, ref lines);
            UploadBackupParameters(lines);
        }

        private void UploadBackupParameters(List<string> lines)
        {
            // Version lines from the object list refill FamilyId, firmware and section versions,
            // so WriteVersionsToFile repeats them at the head of the backup file.
            ReadVersionsFromFile(lines);
            UploadParameter(lines);
        }

        private void UploadParameter(List<string> objectEntrys)
        {
            List<string> list = new List<string>();
            // With 200 entries each step adds 0.44 to overall progress on top of the 12 already
            // used, and 0.5 to sub-progress.
            double subProgress = 100.0/objectEntrys.Count;
            double overallProgress = ProgressCountUploadBackupparameters / objectEntrys.Count;
            int index = 0;

            // Versions go first because ReadVersionsFromFile expects them in the opening lines
            // when the backup is restored.
            WriteVersionsToFile(list);
            foreach (var objectEntry in objectEntrys)
            {
                var readEntry = TransferKoValues(objectEntry);
                // Version lines, and any line not starting with USER, MULT or POSI, come back
                // empty and are dropped, since fresh version lines were already added.
                if (readEntry != string.Empty)
                {
                    list.Add(readEntry);
                }
                Progress.UpdateProgress(ProgressCountUploadparameterdatabase + overallProgress * index, subProgress * index++,
                                        ProgressState.UploadBackupParameters);
            }
            Progress.UpdateProgress(100.0, 100.0, ProgressState.FinishedBackupParameters);
            WriteFile(_backupFileName, list);
        }

        /// <summary>
        /// Lines are handled strictly in file order, so each USER read follows the most recent MULT
        /// or POSI write.
        /// </summary>
        private string TransferKoValues(string objectEntry)
        {
            if (objectEntry.StartsWith(DataBaseInfo.UserId) || 
                objectEntry.StartsWith(DataBaseInfo.MultId) ||
                objectEntry.StartsWith(DataBaseInfo.PosiId))
            {
                MtxObject koTransfer = GetTransferObject(objectEntry);

                if (objectEntry.StartsWith(DataBaseInfo.UserId))
                {
                    ReadObject(koTransfer, CommunicationTypes.ReadValue);
                    // The value is appended as eight hex digits: USER[1]:0123 with value 42
                    // becomes USER[1]:0123:0000002A, the form GetTransferObject parses on restore.
                    return objectEntry + ":" + $"{koTransfer.Value:X8}";
                }
                else
                {
                    WriteObject(koTransfer);
                    // MULT and POSI lines are kept unchanged so a restore replays the same writes.
                    return objectEntry;
                }
            }
            return string.Empty;
        }

        private void CreateBackupKoObjects()
        {
            List<string> backupObjects = new List<string>();
            WriteVersionsToFile(backupObjects);

            foreach (var section in DataBaseSections)

                for (int index = 0; index < section.Length; index++)
                {
                    // break leaves only the inner loop, so the PositionSet section is skipped here
                    // while the later cam sections are still listed.
                    if (section.Type == DataBaseSectionTypes.PositionSet)
                        break;

                    if (DataBaseInfo.IsMultiKo(section.Parameters[index]))
                    {
                        // AddMultiKoExpanded moves index onto the last parameter it consumed;
                        // continue then lets the loop's increment step to the next unread one.
                        AddMultiKoExpanded(ref index, section, backupObjects);
                        continue;
                    }
                    var koObject = DataBaseInfo.GetObject(section.Parameters[index]);
                    // Object numbers 0xBA and 0xBB are exchanged in the listed entry; every other
                    // object number passes unchanged.
                    if (koObject == 0xBA)
                    {
                        koObject = 0xBB;
                    }
                    else if (koObject == 0xBB)
                    {
                        koObject = 0xBA;
                    }
                    var component = DataBaseInfo.GetComponent(section.Parameters[index]);
                    var readEntry = DataBaseInfo.FormatUserEntry(component, koObject);
                    
                    backupObjects.Add(readEntry);
                }
            AddPositionSetExpanded(backupObjects);
            WriteFile(_backupFileObjects, backupObjects);
        }

        /// <summary>
        /// For the PositionSet section, emits a POSI line for each index from 0 to 0x10A, each
        /// followed by USER entries for all of that section's parameters; indices 0x106 to 0x108
        /// are skipped, leaving 264 groups.
        /// </summary>
        private void AddPositionSetExpanded(List<string> backupObjects)
        {
            foreach (var section in DataBaseSections)
                for (long index = 0; index <= 0xFF + 11; index++)
                {
                    // Any other section stops at its first iteration, so only the PositionSet
                    // section is expanded.
                    if (section.Type != DataBaseSectionTypes.PositionSet) break;

                    // Not to save
                    if (index > 0xFF + 6 && index < 0xFF + 10)
                        continue;

                    // The index sits in the value field, e.g. POSI[0]:0555:0000000A for index 10.
                    backupObjects.Add($"POSI[0]:{0x555:X4}:{index:X8}");

                    var values = from ko in section.Parameters
                                 let component = DataBaseInfo.GetComponent(ko)
                                 let koObject = DataBaseInfo.GetObject(ko)
                                 select DataBaseInfo.FormatUserEntry(component, koObject);

                    backupObjects.AddRange(values);
                }
        }

        /// <summary>
        /// Expands the multi parameter at index using the header that follows it: top byte is
        /// member count plus one, next byte the last cell offset, low 16 bits the first array
        /// index. Header 0x03020005 reads two members and writes MULT lines with indices 5, 6 and
        /// 7, each followed by both member entries.
        /// </summary>
        private void AddMultiKoExpanded(ref int index, DataBaseSection section, List<string> backupObjects)
        {
            List<string> arrayValues = new List<string>();
            var koObject = DataBaseInfo.GetObject(section.Parameters[index]);
            var component = DataBaseInfo.GetComponent(section.Parameters[index]);

            var arrayHeader = section.Parameters[++index];
            var countKo = (int)((arrayHeader & 0xFF000000) >> 24)-1;
            var startCell = (int)((arrayHeader & 0x00FF0000) >> 16);
            var arrayIndex = (int)arrayHeader & 0xFFFF;

            // Read array entries
            for (int i = 0; i < countKo; i++)
            {
                ++index;
                var readEntry = DataBaseInfo.FormatUserEntry(DataBaseInfo.GetComponent(section.Parameters[index]),
                                                DataBaseInfo.GetObject(section.Parameters[index]));
                arrayValues.Add(readEntry);
            }

            // Expand array 
            for (int startIndex = 0; startIndex <= startCell; startIndex++)
            {
                // arrayIndex is incremented after formatting, so startCell + 1 consecutive array
                // indices are written.
                backupObjects.Add(DataBaseInfo.FormatMultiEntry(component, koObject, arrayIndex++));
                backupObjects.AddRange(arrayValues);
            }
        }
        #region Read and save raw data base

        /// <summary>
        /// The RS232 command is written before any table access, and lengths are read before the
        /// scan because its progress divides by their sum.
        /// </summary>
        private void GetRawParameterDataBase()
        {
            SetRs232Command();
            GetDataBaseRawLenghts();
            GetDataBaseSections();
        }
        /// <summary>
        /// For each section, writes every pointer value from 0 to RawLength and reads the object
        /// number found there; only numbers with bit 31 clear are kept, so invalid slots leave no
        /// entry.
        /// </summary>
        private void GetDataBaseSections()
        {
            double subProgress = 100.0 / _rawLength;
            double overallProgress = ProgressCountUploadparameterdatabase/_rawLength;
            int index = 0;

            foreach (var section in DataBaseSections)
            {
                SetParameterType(section.Type);
                for (int i = 0; i <= section.RawLength; i++)
                {
                    DataBaseInfo.MtxParameterPointer.Value = i;
                    WriteObject(DataBaseInfo.MtxParameterPointer);

                    ReadObject(DataBaseInfo.MtxParameterKoNr, CommunicationTypes.ReadValue);

                    if (DataBaseInfo.IsValidKo(DataBaseInfo.MtxParameterKoNr.Value))
                    {
                        section.Parameters.Add(DataBaseInfo.MtxParameterKoNr.Value);
                    }
                    Progress.UpdateProgress(overallProgress * index, 0.0 + subProgress * index++,
                                     ProgressState.UploadParameterDataBase);
                }
            }
            Progress.UpdateProgress(ProgressCountUploadparameterdatabase, 100.0,
                                     ProgressState.UploadParameterDataBase);
        }

        /// <summary>
        /// Selects each section and reads the pointer's maximum, not its value, as that section's
        /// length; _rawLength is reset so a repeated call does not accumulate.
        /// </summary>
        private void GetDataBaseRawLenghts()
        {
            _rawLength = 0;
            foreach (var section in DataBaseSections)
            {
                SetParameterType(section.Type);
                ReadObject(DataBaseInfo.MtxParameterPointer, CommunicationTypes.ReadMaximum);
                section.RawLength = DataBaseInfo.MtxParameterPointer.Maximum;
                _rawLength += section.RawLength;
            }
        }

        /// <summary>
        /// Later pointer, object-number and version reads follow the section type written here
        /// until another one is written.
        /// </summary>
        private void SetParameterType(DataBaseSectionTypes type)
        {
            DataBaseInfo.MtxParameterType.Value = (int)type;
            WriteObject(DataBaseInfo.MtxParameterType);
        }

        private void SetRs232Command()
        {
            DataBaseInfo.MtxRs232Command.Value = 0x0007;
            WriteObject(DataBaseInfo.MtxRs232Command);
        }
        #endregion
    }
}
