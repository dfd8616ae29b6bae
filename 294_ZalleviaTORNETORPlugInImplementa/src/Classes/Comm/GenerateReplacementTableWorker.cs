/*
 * Builds or loads a 256-entry byte substitution table for file transfers. DoWork reads the table
 * from a ".sub" file named after the manufacturer and commission number when that file exists.
 * Otherwise it classifies every byte value: some are fixed as invalid, letters and digits as
 * valid, and the rest are tested on the device by a round trip through CBUSControlString. Invalid
 * bytes are mapped in order onto valid ones, and the table is held as 512 ASCII hex characters in
 * SubstitutionStream and written to the file. GetExistingReplacmentTable reads a stored file
 * without contacting the device.
 */
using System;
using System.IO;
using System.Globalization;
using System.ComponentModel;
using System.Text.RegularExpressions;

using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Forms;
using Zallevia.EditorSDK.Forms.Grid;

using Zallevia.Common;
using Zallevia.Common.Translation;
using Zallevia.Common.Logging;

using Zallevia.TORNETOR.PlugInBase.Communication;

using Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes.Helper;

using Zallevia.TORNETOR.PlugInImplementation.CMAX.Manager;
using Zallevia.TORNETOR.PlugInBase.Drives.Exceptions;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes.Comm
{
    using Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes.FileManagement;
    /// <summary>
    /// This class implements a background worker to execute a replacement table.
    /// </summary>
    public class GenerateReplacementTableWorker : FileTransferWorker
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="GenerateReplacementTableWorker"/> class.
        /// </summary>
        /// <param name="commManager">The comm manager.</param>
        /// <param name="serviceProvider">The service provider.</param>
        /// <param name="progressedFileTransfer">The progressed file transfer.</param>
        public GenerateReplacementTableWorker(CMAXCommManager commManager, 
            IEditorServiceProvider serviceProvider, 
            ProgressedFileTransfer progressedFileTransfer)
            : base(commManager, serviceProvider, progressedFileTransfer)
        {
        }

        #region overridden members

        /// <summary>
        /// Gets The text to display on the dialog. This value is only used, if <see cref="IsProgressBarNeeded"/> is true.
        /// </summary>
        /// <value></value>
        public override string DialogText
        {
            get { return Translations.MessageBoxDetectControlCharacter.TranslatedMsg; }
        }

        /// <summary>
        /// Gets a value indicating whether a progress bar is used to indicate the operation's progress.
        /// </summary>
        /// <value></value>
        /// <returns> if a progress bar is used; otherwise, .
        /// </returns>
        public override bool IsProgressBarNeeded
        {
            get
            {
                return true;
            }
        }
        #endregion
        
        /// <summary>
        /// m_ValidTable and m_InvalidTable hold their first m_ValidSize and m_InvalidSize entries
        /// as byte values in ascending order; later entries stay 0xFF.
        /// </summary>
        private int m_InvalidSize;
        private int m_ValidSize;
        private byte[] m_InvalidTable = new byte[256];
        /// <summary>
        /// Receives two hex characters per table entry, 512 bytes in all.
        /// </summary>
        private Stream m_SubstitutionStream = new MemoryStream();
        private byte[] m_SubstitutionTable = new byte[256];
        private byte[] m_ValidTable = new byte[256];

        public Stream SubstitutionStream
        {
            get
            {
                return m_SubstitutionStream;
            }
        }
        public byte[] SubstitutionTable
        {
            get
            {
                return m_SubstitutionTable;
            }
        }

        private string CPXFilesPath
        {
            get
            {
                return (this.ServiceProvider as CMAXDataManager).CPXFilesPath;
            }
        }
        /// <summary>
        /// Detects the valid characters and builds the substitution table,
        /// or reads it from an existing substitution file.
        /// </summary>
        /// <param name="e">The <see cref="T:System.ComponentModel.DoWorkEventArgs"/> instance containing the event data.</param>
        protected override void DoWork(DoWorkEventArgs e)
        {
            // An existing file always takes precedence, so the device is only probed when no
            // ".sub" file exists for this manufacturer and commission number.
            FileInfo file = new FileInfo(GetFullFileName((CMAXDataManager)this.ServiceProvider));
            this.m_ValidSize = 0;
            this.m_InvalidSize = 0;
            if (file.Exists)
            {
                this.ReadToSubstitutionStream();
                return;
            }
            
            for (int t = 0; t < 256; t++)
            {
                // Reports 0 to 100 percent; t = 255 gives 100.
                ReportProgress((int) ((t/255.0d)*100.0));
                m_ValidTable[t] = 0xFF;
                m_InvalidTable[t] = 0xFF;
                // The probe is the raw character followed by "0x" and two hex digits, so t = 0x41
                // gives "A0x41".
                string naviSymbol = (char) (byte) t + "0x" + String.Format(CultureInfo.InvariantCulture, "{0:X2}", t);

                // send special symbol to controller
                this.Params.Runtime.CBUSControlString.Value = naviSymbol;

                string returnedNaviSymbol;

                // control characters below 0x21, '<' (0x3c), '>' (0x3e)
                // and BackSlash '\\' (0x5c) are treated as invalid characters
                if ((t < 0x21) ||
                    (t == 0x3c) ||
                    (t == 0x3e) ||
                    (t == 0x5c))
                {
                    returnedNaviSymbol = string.Empty;
                }
                else if (
                    ((t >= 0x30) && (t <= 0x39)) ||     // numbers 0-9
                    ((t >= 0x41) && (t <= 0x5a)) ||     // CAPITAL LETTERS A-Z
                    ((t >= 0x61) && (t <= 0x7a)))       // small letters a-z
                {
                    returnedNaviSymbol = naviSymbol;
                }
                else
                {
                    try
                    {
                        // A communication failure here becomes TestCBUSControlCharException, which
                        // FlashFirmware's completion handler shows as a message box.
                        this.CMAXCommManager.ExecuteSyncMethodExtended("TestCBUSControlChar", (CallProgressEventHandler)null);
                    }
                    catch (CommunicationMethodExecutionException exc)
                    {
                        ProgressWorker.log.Error("Error during CBus control char test.", exc);
                        throw new TestCBUSControlCharException();
                    }
                    returnedNaviSymbol = this.Params.Runtime.CBUSControlString.Value;
                }
                
                // A byte is valid only if the string read back is identical to the one sent.
                if (naviSymbol == returnedNaviSymbol)
                    m_ValidTable[this.m_ValidSize++] = (byte)t;
                else
                    m_InvalidTable[this.m_InvalidSize++] = (byte)t;
            }

            // The stream is built from the table and the file from the stream, so this order is
            // required.
            this.GenerateSubstitutionTable();
            this.CreateSubstitutionStream();
            this.WriteSubstitutionFile();
        }

        /// <summary>
        /// Every entry defaults to 0x14, and only invalid bytes are remapped: the i-th invalid byte
        /// gets the i-th valid byte. For example, if the invalid list starts 0x00, 0x01 and the
        /// valid list starts 0x30, 0x31, then entry 0x00 is 0x30 and entry 0x01 is 0x31. Beyond
        /// m_ValidSize the valid table holds 0xFF.
        /// </summary>
        private void GenerateSubstitutionTable()
        {
            for (int i = 0; i < m_SubstitutionTable.Length; i++)
            {
                m_SubstitutionTable[i] = 0x14;
            }
            for (int i = 0; i < m_InvalidSize; i++)
            {
                // use valid char as substitution char
                m_SubstitutionTable[m_InvalidTable[i]] = m_ValidTable[i];
            }
        }

        /// <summary>
        /// Writes each entry as two uppercase hex characters, high nibble first, so 0x3C becomes
        /// '3','C'.
        /// </summary>
        private void CreateSubstitutionStream()
        {
            for (int t = 0; t < m_SubstitutionTable.Length; t++)
            {
                string cpxChar = Convert.ToString((m_SubstitutionTable[t] & 0xF0) >> 4, 16).ToUpper(CultureInfo.InvariantCulture);
                m_SubstitutionStream.WriteByte((byte)cpxChar[0]);

                cpxChar = Convert.ToString(m_SubstitutionTable[t] & 0x0F, 16).ToUpper(CultureInfo.InvariantCulture);
                m_SubstitutionStream.WriteByte((byte)cpxChar[0]);
            }
        }

        /// <summary>
        /// FileMode.Create overwrites any existing file, and a single Read of up to 512 bytes
        /// copies the whole stream.
        /// </summary>
        private void WriteSubstitutionFile()
        {
            if (!Directory.Exists(this.CPXFilesPath))
                Directory.CreateDirectory(this.CPXFilesPath);

            FileStream substitutionFile = new FileStream(GetFullFileName((CMAXDataManager)this.ServiceProvider), FileMode.Create);
            if (substitutionFile != null)
            {
                byte[] buffer = new byte[512];
                m_SubstitutionStream.Seek(0, SeekOrigin.Begin);
                int read = m_SubstitutionStream.Read(buffer, 0, buffer.Length);
                substitutionFile.Write(buffer, 0, read);

                substitutionFile.Close();
            }
        }

        /// <summary>
        /// The name is Output[0].Entry1 followed by the trimmed Entry2 and ".sub", with characters
        /// not allowed in Windows file names replaced by spaces. For example "A/B" and " 12" give
        /// "A B12.sub".
        /// </summary>
        private static string GetFullFileName(IEditorServiceProvider serviceProvider)
        {
            var cpxPluginParams = ParamsAccessor.GetParams(serviceProvider);

            var manufacturer = cpxPluginParams.Output[0].Entry1.Value;
            var commissionNumber = cpxPluginParams.Output[0].Entry2.Value.Trim();

            string file = manufacturer + commissionNumber + ".sub";

            file = AdjustPath(file);

            string fullFileName = Path.Combine(((CMAXDataManager)serviceProvider).CPXFilesPath, file);
            return fullFileName;
        }

        /// <summary>
        /// Reverses CreateSubstitutionStream: '0'-'9' minus 0x30 give 0-9, and 'A'-'F' minus 0x30
        /// give 17-22, which the minus 7 turns into 10-15. For example "3C" gives 3 * 16 + 12 =
        /// 0x3C. FileMode.Open throws if the file does not exist.
        /// </summary>
        private void ReadToSubstitutionStream()
        {
            FileStream substitutionFile = new FileStream(GetFullFileName((CMAXDataManager)this.ServiceProvider), FileMode.Open);
            if (substitutionFile != null)
            {
                byte[] buffer = new byte[512];
                substitutionFile.Read(buffer, 0, buffer.Length);
                m_SubstitutionStream.Write(buffer, 0, buffer.Length);
                for (int i = 0; i < m_SubstitutionTable.Length; ++i)
                {
                    int c1 = buffer[i * 2] - 0x30;	//MSB
                    int c2 = buffer[i * 2 + 1] - 0x30;//LSB

                    if (c1 > 16)
                        c1 -= 7;
                    if (c2 > 16)
                        c2 -= 7;

                    int entry = c1 * 16 + c2;

                    m_SubstitutionTable[i] = (byte)entry;
                }
                substitutionFile.Close();
            }
        }

        private static string AdjustPath(string input)
        {
            // Replaces backslash, slash, colon, asterisk, question mark, quote, angle brackets and
            // pipe with spaces.
            return Regex.Replace(input, "[\\\\/:*?\"<>|]", " ");
        }

        public static byte[] GetExistingReplacmentTable(IEditorServiceProvider serviceProvider)
        {
            // Built without a comm manager or progressed transfer, because only the file-reading
            // path is used.
            GenerateReplacementTableWorker emptyWorker = new GenerateReplacementTableWorker(null, serviceProvider, null);
            emptyWorker.ReadToSubstitutionStream();
            return emptyWorker.SubstitutionTable;
        }

        public static bool IsSubstitutionTableExisting(IEditorServiceProvider serviceProvider)
        {
            FileInfo file = new FileInfo(GenerateReplacementTableWorker.GetFullFileName(serviceProvider));
            return file.Exists;
        }
    }
}
