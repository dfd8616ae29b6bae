/*
 * Receives a file from a drive axis and exposes its decoded bytes through Stream. Execute sends an
 * "FU" command with the two-digit file number and parses the reply into an uncompressed length, a
 * stuffed length and a CRC32. UploadPackages then fetches the data in 27-byte blocks, each
 * verified by a two-hex-digit sum. The joined blocks are unstuffed with the replacement table,
 * Huffman-decoded by the native routine and compared against the CRC before Stream is set, and an
 * "S" command then ends the upload. The retry counter is shared by all blocks of a transfer.
 */
using System;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Runtime.InteropServices;
using System.IO;

using Zallevia.TORNETOR.PlugInBase.Communication;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInBase.Drives.Exceptions;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Manager;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes.Helper;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes.Comm
{
    using Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes.FileManagement;
  public class FileUploadCommunicationMethod : FileTransferCommunicationMethod
  {
    #region static members

      /// <summary>
      /// SizeParamIndex ties the marshalled length of bufferIn to inSize and that of bufferOut to
      /// outSize, so bufferOut must already be allocated at its final size before the call.
      /// </summary>
      [DllImport("Compression.dll", SetLastError = false, CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
      protected static extern void Huffman_Uncompress(
        [MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.U1, SizeParamIndex = 2)]Byte[] bufferIn,
        [MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.U1, SizeParamIndex = 3), Out]Byte[] bufferOut, 
        Int32 inSize, Int32 outSize);
     
      /// <summary>
      /// Matches replies such as "1,B0010000018..." and yields "0010000018..." as responseValue.
      /// Singleline lets the value span line breaks, so a trailing "\r\n&gt;" is captured and
      /// stripped afterwards by ExtractUploadData.
      /// </summary>
      static readonly Regex answerRegEx =
          new Regex(@"^(?<moduleNumber>\d+),B(?<responseValue>.+)", RegexOptions.ExplicitCapture | RegexOptions.Compiled | RegexOptions.Singleline);

    #endregion static members

    #region constructor

    /// <summary>
    /// explicitRequestSupported decides whether each block request carries its block index (see
    /// UploadPackages).
    /// </summary>
    public FileUploadCommunicationMethod(string prefix, SendReceiveInterfaceMode sendReceiveMode, int modulePosition, int axisIndex, FileNumber fileNumber, byte[] replacementTable, ProgressWorker worker, bool explicitRequestSupported)
      : base(prefix, sendReceiveMode, modulePosition, axisIndex, fileNumber, replacementTable, worker)
    {
      this.ExplicitRequestSupported = explicitRequestSupported;
    }

    #endregion constructor

    private const int MaxUploadPackageRetryCount = 10;
    /// <summary>
    /// Counts consecutive failures, both failed sends and checksum mismatches, and is reset to 0
    /// only after a block passes its checksum.
    /// </summary>
    private int retryCount = 0;

    private MemoryStream stream;
    /// <summary>
    /// Null until an upload in this instance has passed the CRC check.
    /// </summary>
    public Stream Stream 
    {
      get { return this.stream; }
    }

    private bool ExplicitRequestSupported { get; set; }

    public override string MethodName
    {
      get { return "FileUpload"; }
    }

    public override string RuleName
    {
      get { return "FileUpload"; }
    }

    /// <summary>
    /// Returns 0 both after success and after a user abort. After either of these, OnEOF is raised,
    /// while any other exception leaves the method without it.
    /// </summary>
    protected override int Execute()
    {
      try
      {
        CommunicationWorkflow workflow = CreateCommunicationWorkflow();

        OnLog(new MethodLogEventArgs("Start file upload"));

        #region file upload

        // file upload command
        workflow.SendCommand(CreateCIRuleSetArgs(false, true),
                                CreateCommand(this.AxisIndex + 1, string.Format("{0}{1:d2}", 
                                    "FU", (int)this.FileNumber)));
      
        // The reply must be exactly 18 characters: five hex digits of decoded length, five of
        // stuffed length and eight of CRC32. For example "0010000018" followed by the CRC gives
        // 0x100 = 256 decoded bytes and 0x18 = 24 stuffed bytes; an unmatched payload yields an
        // empty string and is rejected.
        string uploadData = this.ExtractUploadData(workflow.ExtractAnswer());


        //Berechne die Anzahl der zu versendenden UploadData-Pakete
        //InitCommString+DatapackageLengthString+Checksum
        if ((uploadData == null) || (uploadData.Length != 5 + 5 + 8))
          throw new FileTransferException(string.Format( CultureInfo.InvariantCulture, "Invalid file upload initialization. Received wrong response '{0}'.", uploadData));

        // read init string
        byte[] receivedData = new byte[Convert.ToInt32(uploadData.Substring(0, 5), 16)];
        // This array only supplies the stuffed length; ReStuff assigns a new array to outStuffed
        // through its out parameter.
        byte[] outStuffed = new byte[Convert.ToInt32(uploadData.Substring(5, 5), 16)];
        uint packageChecksum = Convert.ToUInt32(uploadData.Substring(5 + 5, 8), 16);
        // Ceiling division into 27-byte blocks. For example, 60 stuffed bytes give (60 + 26) / 27
        // = 3 blocks, or 81 received bytes, and the stuffed length is passed to ReStuff
        // separately.
        ItemCount = ((int)outStuffed.Length + 27 - 1) / 27;

          // receive upload packages
          byte[] byteDump = this.UploadPackages(workflow);

          // unstuffing
          int inSize = StuffHandler.ReStuff(byteDump, out outStuffed, outStuffed.Length, ReplacementTable);

          //huffmann decoding
          Huffman_Uncompress(outStuffed, receivedData, inSize, receivedData.Length);

          // CRC32 starting from 0 over the whole decoded buffer, compared with the eight-digit
          // value from the initialization reply.
          ulong checksum = ChecksumGenerator.CRC32(0, (uint)receivedData.Length, receivedData);

          if (checksum == packageChecksum)
          {
              this.stream = new MemoryStream(receivedData);
          }
          else
          {
              throw new FileTransferException("Checksum error.");
          }

          // Leave upload to prevent that immediately afterwards a modify file download fails
          workflow.SendCommand(CreateCIRuleSetArgs(false, false, true), CreateCommand("S"));

        #endregion file upload
      }
      catch (AbortException liAbortException)
      {
        // reply to a particular user action, no further handling necessary
        this.OnLog(new MethodLogEventArgs(liAbortException.Message));
      }
      
      // Reached after success or a user abort, but not when any other exception propagates.
      this.OnEOF(new MethodProcessEventArgs());

      return (0);
    }

    

    /// <summary>
    /// If the payload does not match the pattern, the group value is an empty string.
    /// </summary>
    private string ExtractUploadData(CommunicationRequestAnswer answer)
    {
      Match match = answerRegEx.Match(answer.Payload);
      string uploadData = match.Groups["responseValue"].Value;       
      uploadData = uploadData.Replace("\r\n>", string.Empty);
      return uploadData;
    }
    
    /// <summary>
    /// Block j is stored at offset j * 27 in a buffer of ItemCount * 27 bytes. j only advances
    /// after a block passes its checksum, so a failed send or a bad checksum requests the same
    /// block again. A cancel sends "C" twice and then throws AbortException.
    /// </summary>
    private byte[] UploadPackages(CommunicationWorkflow workflow)
    {
      byte[] package = new byte[(int) this.ItemCount*27];

      int j = 0;

      while (j < ItemCount) // run through all initiated packages
      {
        CurrentItem = j;

        if (CancelPending) // abort operation
        {
          workflow.SendCommand(CreateCIRuleSetArgs(true), CreateCommand("C"));
          workflow.SendCommand(CreateCIRuleSetArgs(true), CreateCommand("C"));
          throw new AbortException("Upload canceled");
        }

        string sCommand = string.Empty;
        try
        {
          // With explicit requests the block index is sent as five uppercase hex digits, so j = 30
          // gives "U0001E"; otherwise a bare "U" without an index is sent.
          string uploadCommand = this.ExplicitRequestSupported ? CreateCommand(string.Format("U{0:X5}", j)) : CreateCommand("U");
            workflow.SendCommand(CreateCIRuleSetArgs(true, false, false, true), uploadCommand);
        }
        catch (Exception ex)
        {
          FileTransferCommunicationMethod.logger.Error("Error during upload packages.", ex);

          OnLog(new MethodLogEventArgs("Warning: Plug-in tries to resume file transfer..."));
          // The "F" reply in ReceivedData is parsed to decide whether the upload is still running
          // on the device; if it is not, the transfer fails at once.
          workflow.SendCommand(CreateCIRuleSetArgs(true, false, false, true), CreateCommand("F"));
          FileTransferStatusResponse resumeResult = new FileTransferStatusResponse(this.ReceivedData.Replace("\r\n>", string.Empty));
            if (!resumeResult.IsFileUploadRunning)
            {
              OnLog(new MethodLogEventArgs("Error: file upload no longer running"));
                    throw new OpenCommException("Transmission failure occurred!");            
            }

          // A failure while retryCount is already 10 throws, so ten retries in a row are allowed
          // before the transfer gives up.
          if (retryCount == FileUploadCommunicationMethod.MaxUploadPackageRetryCount)
            throw new OpenCommException("Transmission failure occurred!");
          retryCount++;

          // j is not incremented, so the same block is requested again.
          continue;
        }
        // A block reply holds 27 data characters followed by its checksum digits.
        string data = this.ExtractUploadData(workflow.ExtractAnswer());

        if (CheckBlockChecksum(data))
        {
          retryCount = 0;

          //Store UploadData-Pack..
          for (int i = 0; i < 27; i++)
          {
            package[i + j*27] = (byte) data[i];
          }
        }
        else
        {
            if (retryCount != FileUploadCommunicationMethod.MaxUploadPackageRetryCount)
            {
              // "E" is sent before the same block is requested again.
              workflow.SendCommand(CreateCIRuleSetArgs(true), CreateCommand("E"));
              retryCount++;
              continue;  //Fetch the block repeatly
            }
            else                                        
                
                throw new OpenCommException("Transmission failure occurred!");//Abort

        }

        j++;
      }

      return package;
    }

    /// <summary>
    /// Adds up the first 27 character codes and keeps only the low byte as two uppercase hex
    /// digits, so a sum of 0x1A3C gives "3C". This must equal everything after index 27, so any
    /// extra trailing characters make the block fail.
    /// </summary>
    private static bool CheckBlockChecksum(string uploadData)
    {
      //Compute checksum
      int csum = 0;
      string sCompChecksum = "";

      for (int i = 0; i < 27; i++)
      {
        csum += uploadData[i];
      }
      sCompChecksum += String.Format(CultureInfo.InvariantCulture, "{0:X}", (csum & 0xF0) >> 4)[0];
      sCompChecksum += String.Format(CultureInfo.InvariantCulture, "{0:X}", (csum & 0x0F))[0];


      return sCompChecksum == uploadData.Substring(27);
    }

  }
}
