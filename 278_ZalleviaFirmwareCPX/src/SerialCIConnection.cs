/*
 * Carries the CIConnection exchange over a SerialPort. Text commands get a trailing '\n', and
 * replies are read one byte at a time until the byte value 17 arrives. A port created here from a
 * name is disposed with the connection, while a port passed in is not.
 */
namespace Zallevia.Firmware.CPX
{
  using System.IO.Ports;

  public class SerialCIConnection : CIConnection
  {
    private readonly SerialPort serialPort;
    private readonly bool serialPortShared;

    public SerialCIConnection(string comPort)
    {
      serialPort = new SerialPort(comPort);
    }

    public SerialCIConnection(SerialPort serialPort)
    {
      this.serialPort = serialPort;
      serialPortShared = true;
    }

    public override void Open()
    {
    }

    public override void Close()
    {
    }

    public override string PrepareSendCommand(string command)
    {
      return command + "\n";
    }

    protected override bool DoSend(byte[] command, int commandLen)
    {
      serialPort.Write(command, 0, commandLen);
      return true;
    }

    protected override bool DoSend(string command)
    {
      serialPort.Write(command);
      return true;
    }

    protected override bool DoReceive(byte[] receiveData, out int receiveDataLen)
    {
      receiveDataLen = 0;
      // The 500 ms timeout applies to each single-byte read. It is set on the port itself, so it
      // also affects other users of a shared port.
      serialPort.ReadTimeout = 500;
      while (true)
      {

        // Checked before each read, so a buffer that fills up without the end byte fails.
        if (receiveDataLen >= receiveData.Length)
        {
          LastError = "Receive buffer full!";
          return false;
        }

        int bytesRead;
        try
        {
          bytesRead = serialPort.Read(receiveData, receiveDataLen, 1);
        }
        catch (System.TimeoutException)
        {
          LastError = "Timeout on receive!";
          return false;
        }
        if (bytesRead > 0)
        {
          // The end byte is written into the buffer but not counted in receiveDataLen.
          if (receiveData[receiveDataLen] == 17)
            break;
          receiveDataLen += bytesRead;
        }
      }

      return true;
    }

    protected override void Dispose(bool disposing)
    {
      if (!serialPortShared)
        serialPort.Dispose();
    }
  }
}
