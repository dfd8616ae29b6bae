/*
 * Implements a text command exchange with a device on top of abstract transport hooks that derived
 * classes supply. Send(string) frames the command through PrepareSendCommand, reads the reply into
 * one shared buffer, and returns the text after the first '=' with TrimAnswer applied. The query
 * methods build on it with commands such as DV, DM and DO, and turn parse errors into LastError
 * and a false result. Because every text call uses the same buffer, calls on one instance must not
 * overlap.
 */
namespace Zallevia.Firmware.CPX
{
  using System;
  using System.Text;
  using Zallevia.FirmwareInterfaces.CPX;

  public abstract class CIConnection : ICIConnection, IDisposable
  {
    private byte[] buffer = new byte[2048];

    protected CIConnection()
    {
    }

    public string LastError { get; protected set; }

    public bool Send(string command, out string result)
    {
      if (!DoSend(PrepareSendCommand(command)))
      {
        result = string.Empty;
        return false;
      }

      int receiveDataCount;
      if (!DoReceive(buffer, out receiveDataCount))
      {
        result = string.Empty;
        return false;
      }

      // Only the byte count reported by DoReceive is decoded, so leftover bytes from an earlier,
      // longer reply are ignored.
      result = Encoding.ASCII.GetString(buffer, 0, receiveDataCount);
      // The reply must contain '='. For 'DM=5\r' the part after it, '5\r', goes to TrimAnswer and
      // yields '5'. Without '=', result keeps the raw text but the call returns false.
      var equalSign = result.IndexOf('=');
      if (equalSign < 0)
      {
        LastError = "Invalid answer received!";
        return false;
      }

      result = TrimAnswer(result.Substring(equalSign + 1));
      return true;
    }

    /// <summary>
    /// Raw exchange with no PrepareSendCommand, no decoding and no '=' check. DoReceive fills
    /// result directly, so result must be large enough for the whole reply.
    /// </summary>
    public bool Send(byte[] command, int commandLen, ref byte[] result, out int resultLen)
    {
      if (!DoSend(command, commandLen))
      {
        resultLen = 0;
        return false;
      }

      return DoReceive(result, out resultLen);
    }

    public bool Logon(out string result)
    {
      // Logon sends the single byte 20 and receives into the same buffer, so the reply overwrites
      // the command byte. Unlike Send(string), no '=' is required.
      buffer[0] = 20;
      int resultLen;
      if (!Send(buffer, 1, ref buffer, out resultLen))
      {
        result = string.Empty;
        LastError = "Error on logon (Ctrl-t)";
        return false;
      }

      result = TrimAnswer(Encoding.ASCII.GetString(buffer, 0, resultLen));

      return true;
    }

    public bool GetFirmwareVersion(out IDeviceVersion versionInfo)
    {
      string answer;
      if (Send("DV", out answer))
      {
        try
        {
          var firmwareVersions = answer.Split(",".ToCharArray());
          // The DV answer must have exactly four comma fields, and the fourth is split at its
          // first space into two parts. For 'A,SW:1.2,HW:3,X Y' this gives ProtocolName 'Y',
          // ProtocolVersion 'A', SWRevision '1.2', HWRevision 3 and OSVersion 'X'. A fourth field
          // without a space, or a non-numeric HW value, throws and the message ends up in
          // LastError.
          var protocolVector = firmwareVersions.Length == 4 ? firmwareVersions[3].Split(" ".ToCharArray(), 2) : null;
          if (protocolVector != null)
          {
            var fwVersion = new CIFirmwareVersion(protocolVector[1], firmwareVersions[0],
              firmwareVersions[1].Replace("SW:", string.Empty), int.Parse(firmwareVersions[2].Replace("HW:", string.Empty)),
              protocolVector[0]);
            versionInfo = fwVersion;
            return true;
          }
          LastError = "Invalid resonse '" + answer + "' on DV command!";
        }
        catch (Exception exception)
        {
          LastError = exception.Message;
        }
      }

      versionInfo = null;
      return false;
    }

    public bool GetMasterIndex(out int masterIndex)
    {
      string sMasterIndex;
      if (Send("DO6", out sMasterIndex))
      {
        try
        {
          masterIndex = int.Parse(sMasterIndex);
          return true;
        }
        catch (Exception exception)
        {
          LastError = exception.Message;
        }
      }

      masterIndex = -1;
      return false;
    }

    public bool GetModuleCount(out int moduleCount)
    {
      string sModuleCount;
      if (Send("DM", out sModuleCount))
      {
        try
        {
          moduleCount = int.Parse(sModuleCount);
          return true;
        }
        catch (Exception exception)
        {
          LastError = exception.Message;
        }
      }

      moduleCount = 0;
      return false;
    }

    public bool GetSerialNumber(int index, out uint serialNumber)
    {
      serialNumber = 0;
      // Four DO reads build the serial number one byte at a time, most significant byte first. For
      // index 2 the commands are DO792 to DO795, and answers 1, 2, 3, 4 give 0x01020304.
      for (var b = 0; b < 4; b++)
      {
        string result;
        if (Send(string.Format("DO{0}", (784 + (4 * index)) + b), out result))
        {
          try
          {
            var rb = int.Parse(result);
            // Each answer must be 0 to 255. Anything else fails and leaves serialNumber holding
            // the bytes gathered so far.
            if (rb >= 0 && rb < 0x100)
            {
              serialNumber <<= 8;
              serialNumber |= (uint) rb;
            }
            else
            {
              LastError = "Inavlid response to 'DO" + ((784 + (4 * index)) + b) + "' command: " + result;
              return false;
            }
          }
          catch (Exception exception)
          {
            // A parse failure sets LastError and ends the read with false.
            LastError = exception.Message;
            return false;
          }
        }
        else
        {
          return false;
        }
      }
      return true;
    }

    public bool GetModuleInfo(int index, out IModuleInfo moduleInfo)
    {
      string answer;

      if (Send("DM" + index, out answer))
      {
        try
        {
          var moduleInfoArray = answer.Split(",".ToCharArray());
          // The DM<index> answer must have four comma fields before the serial number is read. If
          // that read fails, the method returns false and LastError comes from GetSerialNumber.
          if (moduleInfoArray.Length == 4)
          {
            uint serialNumber;
            if (GetSerialNumber(index, out serialNumber))
            {
              // SerialNumber is written in uppercase hex without leading zeros, so 0x0001A2B3
              // becomes '1A2B3'.
              moduleInfo = new ModuleInfo
              {
                Index = index,
                Code = uint.Parse(moduleInfoArray[0]),
                SubCode = uint.Parse(moduleInfoArray[1]),
                ShortName = moduleInfoArray[2],
                LongName = moduleInfoArray[3],
                SerialNumber = serialNumber.ToString("X")
              };
              return true;
            }
          }
          else
          {
            LastError = "Inavlid response to DM" + index + " command: " + answer;
          }
        }
        catch (Exception exception)
        {
          LastError = exception.Message;
        }
      }

      moduleInfo = null;
      return false;
    }

    /// <summary>
    /// Cuts the answer at its last carriage return, dropping it and everything after it. 'a\rb\rc'
    /// becomes 'a\rb', and text with no '\r' is returned unchanged.
    /// </summary>
    public static string TrimAnswer(string answer)
    {
      var lastnl = -1;
      var nl = -1;
      while ((nl = answer.IndexOf('\r', nl + 1)) >= 0)
        lastnl = nl;
      if (lastnl >= 0)
        answer = answer.Substring(0, lastnl);
      return answer;
    }

    public abstract void Open();
    public abstract void Close();

    public virtual string PrepareSendCommand(string command)
    {
      return command;
    }

    protected abstract bool DoSend(byte[] command, int commandLen);
    protected abstract bool DoSend(string command);
    protected abstract bool DoReceive(byte[] receiveData, out int recLen);

    #region IDisposable

    public void Dispose()
    {
      Dispose(true);
    }

    protected virtual void Dispose(bool disposing)
    {
    }

    #endregion
  }
}
