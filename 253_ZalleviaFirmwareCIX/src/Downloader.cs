/*
 * Runs a firmware update over a serial port on a worker thread and reports text, progress and a
 * final result code through the callbacks given to the constructor. StartDownload stores the port
 * name and firmware variable and starts DoDownload, which sets up the port and a Serseq instance,
 * picks the baud rate and transport callback for the update type, calls RunUpdate, closes the port
 * and ends with OnFinished. RunUpdate issues CIX commands through SendCIX. The registered
 * transport callback writes each frame either as a framed serial packet
 * (SerialTransportFrameSendReceive) or as hex text inside BT3/BR3 commands
 * (CPXCixOverBt3SendRecv), and hands reply bytes to serseq.recv. SeqseqRecvCB, registered as
 * Serseq's receive callback, sets the shared recvState that RunUpdate checks after each command,
 * while isRunning lets StopDownload cancel between records.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.IO.Ports;
using System.Text;
using System.Threading;
using Zallevia.Firmware.CPX;
using Zallevia.FirmwareInterfaces;

namespace Zallevia.Firmware.CIX
{
    /// <summary>
    /// Downloads cix firmware to a device over a serial port.
    /// </summary>
    public class Downloader : IDisposable
    {
        /// <summary>
        /// States of RunUpdate's loop: Update runs the whole flash sequence in one pass, and any
        /// failure inside it moves to Error. Error clears the result and moves to Finished, which
        /// logs the duration and moves to Exit, ending the loop.
        /// </summary>
        private enum UpdateStep
        {
            Update = 0,
            Error = 1,
            Finished = 2,
            Exit = 3
        }

        /// <summary>
        /// Outcome of the last CIX command. SendCIX sets InProgress before each send. SeqseqRecvCB
        /// or a transport failure replaces it, and RunUpdate goes on only when it reads ValidData.
        /// SrecChksum makes RunUpdate resend the current record.
        /// </summary>
        private enum RxState
        {
            InProgress = 0x80,
            ValidData = 0x4,
            Error = 0x2,
            SrecChksum = 0x8,
        }

        private TextOutHandler textOut;
        private UpdateFinishedHandler updateFinish;
        private ProgressHandler updateProgress;
        /// <summary>
        /// Set by StartDownload and cleared by OnFinished and StopDownload. RunUpdate's record loop
        /// reads it between records, so clearing it cancels the transfer at the next record
        /// boundary.
        /// </summary>
        private bool isRunning;

        private Thread downloadThread;

        /// <summary>
        /// CPX bus module index written into every BT3 command. The CTEL_Master_CBUS path in
        /// DoDownload overwrites it with the matching module found by the DM queries, using 255 to
        /// mean "none found".
        /// </summary>
        private byte cpxModuleNo = 1;
        private RxState recvState;
        private string comPort = "COM1";
        private SerialPort serialPort;
        /// <summary>
        /// When false, CPXSendReceive and SerialTransportFrameSendReceive only write and read no
        /// reply. It is cleared before the reset and "sr0" commands, and DoDownload sets it back to
        /// true at the start of each run.
        /// </summary>
        private bool transmitReceive = true;
        /// <summary>
        /// Set when a framed serial reply times out or starts with SYN, which makes
        /// SerialTransportFrameSendReceive report a receive error instead of passing data on.
        /// </summary>
        private bool receiveTimeout;
        private Serseq serseq;

        /// <summary>
        /// Taken only by DisposeSerialPort, which can run on the download thread (through
        /// OnFinished) and on the caller's thread (StopDownload, Dispose).
        /// </summary>
        private readonly object serialPortLock = new object();

        private FirmwareVar firmwareVar;

        /// <summary>
        /// C'tor
        /// </summary>
        /// <param name="cb">The text output callback</param>
        /// <param name="updFinCB">The finished callback</param>
        /// <param name="oPCB">The Progress callback</param>
        public Downloader(TextOutHandler cb, UpdateFinishedHandler updFinCB, ProgressHandler oPCB)
        {
            // Any of the callbacks may be null: OnTextOut, OnFinished and the progress call all
            // check before invoking.
            this.textOut = cb;
            this.updateFinish = updFinCB;
            this.updateProgress = oPCB;
        }

        // ------------------------ SerSeq functions ----------------------------
        private int CPXSendReceive(byte[] buf, int sendLength)
        {
            // Writes the request, then reads one byte at a time into the same buffer from index 0
            // until a DC1 (0x11) byte arrives. It returns the number of bytes before DC1, -1 after
            // a 500 ms gap with no byte, -2 when the buffer fills, or 0 when transmitReceive is
            // false. Example: the reply bytes 'O','K',0x11 return 2 and leave "OK" at the start of
            // buf.
            serialPort.Write(buf, 0, sendLength);
            serialPort.ReadTimeout = 500;

            int count = 0;
            // The sent bytes share this buffer, so the first byte is cleared before reading;
            // callers decode only the first count bytes.
            buf[0] = 0;
            if (transmitReceive)
            {
                while (true)
                {
                    if (count >= buf.Length)
                    {
                        count = -2;
                        break;
                    }

                    int cc;
                    try
                    {
                        cc = serialPort.Read(buf, count, 1);
                    }
                    catch (TimeoutException)
                    {
                        count = -1;
                        break;
                    }

                    if (cc > 0)
                    {
                        // The DC1 byte is stored at buf[count] but count is not advanced, so it is
                        // excluded from the returned length.
                        if (buf[count] == 0x11) /* DC1 */
                        {
                            break;
                        }
                        else
                        {
                            count += cc;
                        }
                    }
                }
            }

            return count;
        }

        /// <summary>
        /// Transport callback for CTEL_Master_CBUS: the Serseq frame is sent as hex text in a BT3
        /// command to module cpxModuleNo, then BR3 is polled up to five times. A reply with
        /// function code 6 is decoded back to bytes for serseq.recv. The return value is always 0,
        /// so failures show only through log text, serseq.setXmitError and recvState.
        /// </summary>
        private int CPXCixOverBt3SendRecv(byte[] buf, ushort sendLength)
        {
            byte[] buffer = new byte[1500];
            int repeat = 5;
            string str = BitConverter.ToString(buf, 0, sendLength).Replace("-", string.Empty);

            // The frame text is "BT3=<module>,02", the length as two one-digit hex nibbles, "8D",
            // the payload hex and "03\n". The length is sendLength + 1 to count the 8D byte.
            // Example: sendLength 13 gives 14 = 0x0E, so the text begins "BT3=1,020E8D".
            str = string.Format("BT3={0},02{1:X}{2:X}8D", cpxModuleNo, (byte)((sendLength + 1) >> 4),
                (byte)((sendLength + 1) & 0x0f)) + str + "03\n";
            // ASCII gives one byte per character, so str.Length is also the byte count. The whole
            // hex string must fit in the 1500-byte buffer.
            Buffer.BlockCopy(Encoding.ASCII.GetBytes(str), 0, buffer, 0, str.Length);
            // The reply to BT3 itself is not examined; the answer frame is fetched by the BR3
            // polls below.
            CPXSendReceive(buffer, str.Length);

            while (repeat > 0)
            {
                str = "BR3\n";
                Buffer.BlockCopy(Encoding.ASCII.GetBytes(str), 0, buffer, 0, str.Length);
                int receivedLength = CPXSendReceive(buffer, str.Length);
                // A BR3 read that times out, overflows or returns nothing stops polling at once
                // without calling serseq.setXmitError.
                if (receivedLength > 0 && transmitReceive)
                {
                    str = Encoding.ASCII.GetString(buffer, 0, receivedLength);
                    // The answer is expected as "BR3=code,module,frame". A reply without '=' or
                    // an ok reply with fewer fields is treated as a failed response.
                    string[] parts = str.Split('=');
                    if (parts.Length < 2)
                    {
                        OnTextOut("CBUS answer wrong beginning");
                        repeat = 0;
                        continue;
                    }
                    string[] msg = parts[1].Split(',');
                    // The first field is a decimal status: 0 is ok and 0x80 (128) is busy;
                    // anything else is logged as a failure.
                    int responseCode = Convert.ToInt32(msg[0], 10);
                    if (responseCode == 0 && msg.Length >= 3) // query ok
                    {
                        responseCode = Convert.ToInt32(msg[1], 10);
                        if (responseCode == cpxModuleNo) // CPX modul no. match
                        {
                            // The third field is hex text: "02", a two-digit frame length, a
                            // two-digit function code, then the data byte pairs.
                            if (msg[2].Substring(0, 2) == "02") // "start of cbus frame" ok
                            {
                                // The frame length counts the function code plus the data, so
                                // after the decrement it is the number of data bytes. Example:
                                // "020506AABBCCDD" has length 5, giving 4 data bytes read from
                                // text offsets 6, 8, 10 and 12.
                                receivedLength = Convert.ToInt32(msg[2].Substring(2, 2), 16); // cbus frame length
                                receivedLength--; // reduce STX
                                responseCode = Convert.ToInt32(msg[2].Substring(4, 2), 16); // cbus function code
                                if (responseCode == 6)
                                {
                                    int index = 0;
                                    for (int i = 6; i < receivedLength * 2 + 6; i += 2, index++)
                                    {
                                        buffer[index] = (byte)Convert.ToInt32(msg[2].Substring(i, 2), 16);
                                    }

                                    // The decoded bytes overwrite the start of the local buffer,
                                    // and index is their count.
                                    serseq.recv(buffer, (ushort)index);
                                    repeat = 0;
                                }
                                else if (responseCode == 22 && repeat > 1)
                                {
                                    // For function code 22 with more than one try left, an empty
                                    // frame "02018D03" (length 1, only the 8D byte) is sent and
                                    // BR3 is polled again.
                                    repeat--;
                                    str = string.Format("BT3={0},02018D03\n", cpxModuleNo);
                                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(str), 0, buffer, 0, str.Length);
                                    CPXSendReceive(buffer, str.Length);
                                }
                                else
                                {
                                    OnTextOut("Transmission error");
                                    repeat = 0;
                                }
                            }
                            else
                            {
                                OnTextOut("CBUS answer wrong beginning");
                                repeat = 0;
                            }
                        }
                        else
                        {
                            OnTextOut("CBUS Module No is incorrect {0} vs {1}", responseCode, cpxModuleNo);
                            repeat = 0;
                        }
                    }
                    else if (responseCode == 0x80) //busy
                    {
                        // Busy replies wait 250 ms each. After the fifth consecutive busy reply
                        // the transmit is marked failed on serseq.
                        Thread.Sleep(250);
                        repeat--;
                        if (repeat == 0)
                            serseq.setXmitError();
                    }
                    else // other error
                    {
                        OnTextOut("CBUS response failed: {0}", responseCode);
                        repeat = 0;
                    }
                }
                else
                    repeat = 0;
            }

            return 0;
        }

        /// <summary>
        /// Transport callback for the FB13 and IDSTAD types. It frames the payload as STX, length,
        /// 0x8D, payload, ETX and writes it. It then reads the reply until its declared length and
        /// passes the inner bytes to serseq.recv when the third byte is 6.
        /// </summary>
        private int SerialTransportFrameSendReceive(byte[] buf, ushort sendLength)
        {
            int count = 0;
            int receiveLength = 255;

            byte[] buffer = new byte[1500];
            // The payload goes in at offset 3, after the three header bytes, so sendLength must
            // stay at or below 1496 to fit the 1500-byte buffer with the ETX.
            Buffer.BlockCopy(buf, 0, buffer, 3, sendLength);
            buffer[0] = 0x02; // STX
            // The length byte counts 0x8D plus the payload. Example: sendLength 13 gives 14, and
            // 17 bytes (sendLength + 4) are written.
            buffer[1] = (byte)(sendLength + 1);
            buffer[2] = 0x8D; // DLE/SID
            buffer[sendLength + 3] = 0x03; // ETX


            // Only IDSTAD gets a 30 ms pause before each frame.
            if (firmwareVar.UpdateType == FirmwareVar.UpdateTypes.IDSTAD)
                Thread.Sleep(30);

            serialPort.Write(buffer, 0, sendLength + 4);

            if (transmitReceive)
            {
                receiveTimeout = false;
                buffer[0] = 0;
                serialPort.ReadTimeout = 500;
                // Until the second byte arrives, receiveLength is 255 as an upper bound. After
                // that it becomes buffer[1] + 3, so a reply whose second byte is 5 is read to 8
                // bytes in total.
                do
                {
                    int cc;
                    try
                    {
                        cc = serialPort.Read(buffer, count, 1);
                    }
                    catch (TimeoutException)
                    {
                        // A timeout ends the loop through receiveTimeout; the bytes read so far
                        // stay in count.
                        cc = 0;
                        receiveTimeout = true;
                        OnTextOut("***ERROR*** Receive Timeout");
                    }

                    if (cc > 0) // ok
                    {
                        count += cc;
                        // Checked after every byte, so a reply starting with SYN (0x16) stops
                        // reading right away and is treated like a timeout.
                        if (buffer[0] == 0x16) /* SYN (error) */
                        {
                            receiveTimeout = true;
                            break;
                        }
                        else if (count == 2)
                        {
                            receiveLength = buffer[count - 1] + 3;
                        }
                    }

                } while (count < receiveLength && !receiveTimeout);

                // 2nd transport layer - check ETX(1) CMD(1) LENGTH(1) DATA(x) ETX(1) BCC(1/2)

                if (!receiveTimeout)
                {
                    // Only a third byte of 6 is accepted. The bytes from index 3 up to, but not
                    // including, the last received byte are moved to the front: an 8-byte reply
                    // passes 4 bytes.
                    if (buffer[2] == 6)
                    {
                        Buffer.BlockCopy(buffer, 3, buffer, 0, count - 4);
                        serseq.recv(buffer, (ushort)(count - 4));
                    }
                    else
                    {
                        OnTextOut("**** Receive error ****");
                        serseq.setXmitError();
                        // Besides telling serseq, recvState is set to Error here so RunUpdate
                        // stops even if no receive callback follows.
                        recvState = RxState.Error;
                    }
                }
                else
                {
                    OnTextOut("**** Receive error ****");
                    serseq.setXmitError();
                    recvState = RxState.Error;
                }
            }
            else
            {
                // With transmitReceive false nothing is read, so the return value is 0.
                OnTextOut("No answer is needed for this transfer");
            }

            return count;
        }

        private void SeqseqErrorCB(byte error)
        {
            // Logs the Serseq error code only; recvState is left as it is.
            OnTextOut("***ERROR*** Code: {0}", error.ToString(CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// Receive callback for decoded answers. Byte 7 selects which command the answer belongs
        /// to, and the values handled (3, 6, 7, 0x0a, 0x0b) are the indexes RunUpdate passes to
        /// SendCIX. Byte 9 and the bytes after it carry the status or text. Every branch sets
        /// recvState, and the return value is always 0.
        /// </summary>
        private int SeqseqRecvCB(byte[] buf, ushort len)
        {
            if (buf == null || len == 0)
            {
                OnTextOut("***ERROR*** Recv nothing !!");
                return 0;
            }

            // Byte 9 is the length of the ASCII text that starts at byte 10; a length of zero
            // counts as an error.
            if (buf[7] == 0x03)
            {
                if (buf[9] == 0)
                    recvState = RxState.Error;
                else
                {
                    OnTextOut("Recv FW Info: {0}", Encoding.ASCII.GetString(buf, 10, buf[9]));
                    recvState = RxState.ValidData;
                }
            }
            else if (buf[7] == 0x06)
                recvState = (buf[9] == 0) ? RxState.ValidData : RxState.Error;
            else if (buf[7] == 0x07)
            {
                // A record answer with byte 9 equal to 0xfb is a checksum failure, which RunUpdate
                // answers by resending. Otherwise a byte 10 of 0xff is a hard error and anything
                // else is accepted.
                if (buf[9] == 0xfb)
                {
                    OnTextOut("***ERROR*** srec line crc failed");
                    recvState = RxState.SrecChksum;
                }
                else if (buf[10] == 0xff)
                {
                    OnTextOut("***ERROR*** srec line failed with: {0}", BitConverter.ToString(buf, 9, 4));
                    recvState = RxState.Error;
                }
                else
                    recvState = RxState.ValidData;
            }
            else if (buf[7] == 0x0a)
            {
                // Any nonzero byte 9 fails the finish step, and bytes 9 to 12 are logged in hex.
                if (buf[9] != 0)
                {
                    OnTextOut("***ERROR*** finish download failed with: {0}", BitConverter.ToString(buf, 9, 4));
                    recvState = RxState.Error;
                }
                else
                    recvState = RxState.ValidData;
            }
            else if (buf[7] == 0x0b)
            {
                // The build-time text is logged and always counts as valid.
                OnTextOut("Recv FW Buildtime: {0}", Encoding.ASCII.GetString(buf, 10, buf[9]));
                recvState = RxState.ValidData;
            }
            else
            {
                // Answers with any other byte 7 are logged in hex and treated as valid.
                OnTextOut("Recv: {0}", BitConverter.ToString(buf, 0, len));
                recvState = RxState.ValidData;
            }

            return 0;
        }

        private void SendCIX(ushort index, byte[] data, ushort length)
        {
            // Moves the payload 9 bytes to the right inside the same array to make room for the
            // header, so data must hold at least length + 9 bytes. RunUpdate's 1500-byte buffer
            // provides that.
            Buffer.BlockCopy(data, 0, data, 9, length);
            data[0] = 0x00; // CIX messages to device
            data[1] = 0xaa;
            data[2] = 0x00;
            data[3] = 0x00;
            data[4] = 0x05;
            data[5] = 0x02;
            data[6] = 0x00;
            // The command index is stored little-endian: index 0x0b gives bytes 0x0b, 0x00.
            data[7] = (byte)index;
            data[8] = (byte)(index >> 8);

            // The caller reads recvState right after send returns. It therefore sees what the
            // callbacks set during the send, or still InProgress if none changed it.
            recvState = RxState.InProgress;
            serseq.send(data, (ushort)(length + 9));
        }

        private bool RunUpdate()
        {
            bool result = true;
            byte[] data = new byte[1500];
            uint crc = 0;
            byte[] result_buffer = new byte[256];
            byte[] result_buffer_size = new byte[5];
            Stopwatch stopwatch = new Stopwatch();
            int srecRetry = 0;
            stopwatch.Start();

            transmitReceive = true;
            UpdateStep updateStep = UpdateStep.Update;

            // Each pass runs the handler for the current step. The Update case either finishes the
            // whole sequence or breaks out with updateStep set to Error.
            do
            {
                switch (updateStep)
                {
                    case UpdateStep.Update:
                        // Set flash block
                        data[0] = (byte)firmwareVar.Flash2Update;
                        data[1] = 0x00;
                        data[2] = 0x00;
                        data[3] = 0x00;
                        SendCIX(3, data, 4);

                        if (recvState != RxState.ValidData)
                        {
                            OnTextOut("Firmware Segment is not supported to download");
                            updateStep = UpdateStep.Error;
                            break;
                        }

                        // Get Firmware Header
                        data[0] = 0x01;
                        data[1] = 0x00;
                        data[2] = 0x00;
                        data[3] = 0x00;
                        // The header request's answer is only logged through SeqseqRecvCB; its
                        // state is not checked before the next command resets it.
                        SendCIX(0x0b, data, 4);

                        // Initialise Srec conversion
                        ProcessSrecDLL.initSREC(0, 0xCD0000);

                        // Start Downloader to flash
                        data[0] = (byte)firmwareVar.Flash2Update;
                        data[1] = 0x00;
                        data[2] = 0x00;
                        data[3] = 0x00;
                        SendCIX(0x06, data, 4);

                        if (recvState != RxState.ValidData)
                        {
                            OnTextOut("Could not start firmware download!!");
                            updateStep = UpdateStep.Error;
                            break;
                        }
                        // Convert file and transmit record

                        try
                        {
                            StringBuilder record = new StringBuilder();
                            string[] strings = firmwareVar.Data;
                            double len = strings.Length;
                            var i = 0;
                            // Each record takes up to three lines, each ending in "\n". The loop
                            // stops when the lines run out, when a command does not return
                            // ValidData, or when isRunning is cleared.
                            while (i < strings.Length && recvState == RxState.ValidData && isRunning)
                            {
                                record.Length = 0;
                                record.Append(strings[i++]).Append("\n");
                                if (i < strings.Length)
                                    record.Append(strings[i++]).Append("\n");
                                if (i < strings.Length)
                                    record.Append(strings[i++]).Append("\n");

                                // Progress is worked out from the index after the lines are taken,
                                // so the last block reports 1.0.
                                updateProgress?.Invoke(i / len);

                                var srec = record.ToString();
                                crc = ProcessSrecDLL.processSREC(Encoding.ASCII.GetBytes(srec), (uint)srec.Length,
                                    result_buffer, result_buffer_size);

                                // The record text is sent after a one-byte length prefix, so the
                                // payload is srec.Length + 1 bytes and the SendCIX header adds
                                // nine more.
                                data[0] = (byte)srec.Length;
                                Buffer.BlockCopy(Encoding.ASCII.GetBytes(srec), 0, data, 1, srec.Length);
                                SendCIX(0x07, data, (ushort)(srec.Length + 1));

                                // Resend record on checksum error
                                if (recvState == RxState.SrecChksum)
                                {
                                    int retry = 1;
                                    while (retry <= 10 && recvState != RxState.ValidData)
                                    {
                                        OnTextOut("Srec error -> retry: {0}",
                                            retry.ToString(CultureInfo.InvariantCulture));
                                        data[0] = (byte)srec.Length;
                                        Buffer.BlockCopy(Encoding.ASCII.GetBytes(srec), 0, data, 1, srec.Length);
                                        SendCIX(0x07, data, (ushort)(srec.Length + 1));
                                        retry++;
                                        srecRetry++;
                                    }
                                }
                            }
                        }
                        catch (Exception exception)
                        {
                            OnTextOut("The data could not be read!");
                            OnTextOut(exception.Message);
                            OnTextOut("\r\n");
                            updateStep = UpdateStep.Error;
                            break;
                        }

                        if (srecRetry > 0)
                        {
                            OnTextOut("Retries for srec lines (over all): {0}",
                                srecRetry.ToString(CultureInfo.InvariantCulture));
                        }

                        // The device-failure check comes before the cancel check, so a failed
                        // record is reported as a download failure even if the user also
                        // cancelled.
                        if (recvState != RxState.ValidData)
                        {
                            OnTextOut("Firmware download failed while downloading data !!");
                            updateStep = UpdateStep.Error;
                            break;
                        }
                        if (!isRunning)
                        {
                            OnTextOut("Firmware download canceled by user!!");
                            updateStep = UpdateStep.Error;
                            break;
                        }

                        // finish donwload with crc check
                        data[0] = (byte)crc;
                        data[1] = (byte)(crc >> 8);
                        data[2] = (byte)(crc >> 16);
                        data[3] = (byte)(crc >> 24);
                        SendCIX(0x04, data, 4);
                        OnTextOut("CRC calculated: 0x{0}", crc.ToString("X"));

                        data[0] = (byte)firmwareVar.Flash2Update;
                        data[1] = 0x00;
                        data[2] = 0x00;
                        data[3] = 0x00;
                        SendCIX(0x0a, data, 4);
                        if (recvState != RxState.ValidData)
                        {
                            OnTextOut("Could not finish firmware download!! (maybe crc calculation fails)");
                            updateStep = UpdateStep.Error;
                            break;
                        }

                        // Reset device
                        OnTextOut("Resetting the device...");
                        data[0] = 0x01;
                        data[1] = 0x00;
                        data[2] = 0x00;
                        data[3] = 0x00;
                        // Replies are switched off before the reset command, so the frame is only
                        // written and its outcome is not checked.
                        transmitReceive = false;
                        SendCIX(0x08, data, 4);

                        updateStep = UpdateStep.Finished;
                        // Leaves the device a short pause after the reset frame before logging
                        // finishes.
                        Thread.Sleep(100);
                        break;
                    case UpdateStep.Error:
                        result = false;
                        updateStep = UpdateStep.Finished;
                        break;
                    case UpdateStep.Finished:
                        stopwatch.Stop();
                        OnTextOut("Finished");
                        // The parts are not zero-padded, so 125000 ms prints as "0:2:5
                        // (125000ms)".
                        OnTextOut("Duration: {0}:{1}:{2} ({3}ms)", stopwatch.Elapsed.Hours, stopwatch.Elapsed.Minutes,
                            stopwatch.Elapsed.Seconds, stopwatch.ElapsedMilliseconds);
                        updateStep = UpdateStep.Exit;
                        break;

                }
            } while (updateStep != UpdateStep.Exit);
            return result;
        }

        /// <summary>
        /// Worker thread body. It prepares the port and Serseq, runs the update in the way the
        /// UpdateType requires, closes the port and ends with OnFinished.
        /// </summary>
        private void DoDownload()
        {
            var buffer = new byte[1024];
            bool update_status = false;

            // reset global occurred variables
            recvState = 0;
            transmitReceive = true;
            receiveTimeout = false;

            // OnFinished sets serialPort to null, so after a completed run a new port object is
            // created here. An existing one is closed before its name is changed.
            if (serialPort != null)
            {
                if (serialPort.IsOpen)
                    serialPort.Close();
                serialPort.PortName = comPort;
            }
            else
            {
                serialPort = new SerialPort(comPort);
            }

            // 8N1 framing is used for every type; only the baud rate differs per branch.
            serialPort.Parity = Parity.None;
            serialPort.StopBits = StopBits.One;
            serialPort.DataBits = 8;

            string data;

            var cixConnection = new SerialCIConnection(serialPort);

            // An existing Serseq is reused with this firmware's segment size as its transmit limit
            // and then reset; otherwise one is created.
            if (serseq != null)
            {
                serseq.setMaxTransmitLength((ushort)firmwareVar.SegmentSize);
                serseq.reset();
            }
            else
                serseq = new Serseq(1500, 1500, (ushort)firmwareVar.SegmentSize);

            // FB13 application firmware first logs on at 57600 baud and sends 0x01 followed by
            // "ls0\n". It then falls into the next block, which switches to 115200 baud. A failed
            // logon skips the command but still goes on to the update.
            if (firmwareVar.UpdateType == FirmwareVar.UpdateTypes.FB13_Application)
            {
                serialPort.BaudRate = 57600;
                serialPort.Open();
                // FB13 application firmware is first switched to its bootloader at 57600 baud, then
                // flashed through the bootloader below.
                if (cixConnection.Logon(out var keyWord))
                {
                    OnTextOut("Data Received: {0}", keyWord);

                    data = "ls0\n";
                    buffer[0] = 0x01;
                    Encoding.ASCII.GetBytes(data, 0, data.Length, buffer, 1);
                    int cc = CPXSendReceive(buffer, data.Length + 1);

                    OnTextOut("Data Received: {0}",
                        CIConnection.TrimAnswer(Encoding.ASCII.GetString(buffer, 0, Math.Max(cc, 0))));
                    OnTextOut("Waiting for Bootloader...");
                    Thread.Sleep(150);
                    OnTextOut("Bootloader should be ready");
                }
            }

            // Both FB13 types run the framed serial transport at 115200 baud; the port stays open
            // if the application branch already opened it.
            if (firmwareVar.UpdateType == FirmwareVar.UpdateTypes.FB13_Bootloader_Seraux
                || firmwareVar.UpdateType == FirmwareVar.UpdateTypes.FB13_Application)
            {
                serialPort.BaudRate = 115200;
                if (!serialPort.IsOpen)
                    serialPort.Open();

                serseq.setErrorCallback(SeqseqErrorCB);
                serseq.setTransmitCallback(SerialTransportFrameSendReceive);
                serseq.setReceiveCallback(SeqseqRecvCB);
                serseq.setPolling(true);

                update_status = RunUpdate();
            }
            else if (firmwareVar.UpdateType == FirmwareVar.UpdateTypes.CTEL_Master_CBUS)
            {
                serialPort.BaudRate = 57600;
                if (!serialPort.IsOpen)
                    serialPort.Open();

                serseq.setErrorCallback(SeqseqErrorCB);
                serseq.setTransmitCallback(CPXCixOverBt3SendRecv);
                serseq.setReceiveCallback(SeqseqRecvCB);
                serseq.setPolling(true);

                transmitReceive = true;
                // A single 0x14 byte is sent first and its reply is only logged.
                buffer[0] = 0x14;
                int length = CPXSendReceive(buffer, 1);
                OnTextOut("Data Received: {0}", Encoding.ASCII.GetString(buffer, 0, Math.Max(length, 0)));

                data = "DM\n";
                Encoding.ASCII.GetBytes(data, 0, data.Length, buffer, 0);
                length = CPXSendReceive(buffer, data.Length);
                if (length < 0)
                {
                    OnTextOut("Error '{0}' occurred!", length);
                    OnFinished(-1);
                    return;
                }

                string master = Encoding.ASCII.GetString(buffer, 0, length);
                OnTextOut("Data Received: {0}", master);

                // The reply has its first three characters removed ("DM" plus one more), and the
                // number before the first '\r' is taken as the module count. For example, a reply
                // "DM=3\r\n" gives 3.
                master = master.Remove(0, "DM".Length + 1);
                int totalModules = int.Parse(master.Substring(0, master.IndexOf('\r')));
                // Modules DM0, DM1 and so on are queried in order. Each reply's first two
                // comma-separated fields are parsed as module code and slot code, and the first
                // module that the firmware accepts becomes cpxModuleNo. The loop ends on that
                // match.
                cpxModuleNo = 255;
                for (int i = 0; i < totalModules; i++)
                {
                    data = "DM" + i + "\n";
                    Encoding.ASCII.GetBytes(data, 0, data.Length, buffer, 0);
                    length = CPXSendReceive(buffer, data.Length);
                    if (length < 0)
                    {
                        OnTextOut("Error '{0}' occurred!", length);
                        OnFinished(-1);
                        return;
                    }

                    master = Encoding.ASCII.GetString(buffer, 0, length);
                    OnTextOut("Data Received: {0}", master);

                    master = master.Remove(0, ("DM" + i).Length + 1);
                    string[] params1 = master.Split(',');
                    uint moduleCode = uint.Parse(params1[0]);
                    uint slotCode = uint.Parse(params1[1]);

                    if (firmwareVar.ContainsModuleCode(moduleCode, slotCode))
                    {
                        cpxModuleNo = (byte)i;
                        break;
                    }
                }

                // 255 is still set when no module matched or the count was 0, and the run ends
                // without updating.
                if (cpxModuleNo == 255)
                {
                    OnTextOut("Unable to evaluate cpx module number");
                    OnFinished(-1);
                    return;
                }

                // Store the Baudrate
                data = "MC=0\n";
                Encoding.ASCII.GetBytes(data, 0, data.Length, buffer, 0);
                length = CPXSendReceive(buffer, data.Length);
                // The "MC=0" reply is only logged; its content does not affect the run.
                OnTextOut("Data Received: {0}", Encoding.ASCII.GetString(buffer, 0, Math.Max(length, 0)));

                update_status = RunUpdate();
                if (update_status)
                {
                    // After a successful update, 0x01 followed by "sr0\n" is written with replies
                    // switched off, and nothing is read back.
                    data = "sr0\n";
                    buffer[0] = 0x01;
                    Encoding.ASCII.GetBytes(data, 0, data.Length, buffer, 1);
                    transmitReceive = false;
                    length = CPXSendReceive(buffer, data.Length + 1);
                }
            }
            else if (firmwareVar.UpdateType == FirmwareVar.UpdateTypes.IDSTAD)
            {
                serialPort.BaudRate = 57600;
                if (!serialPort.IsOpen)
                    serialPort.Open();

                serseq.setErrorCallback(SeqseqErrorCB);
                serseq.setTransmitCallback(SerialTransportFrameSendReceive);
                serseq.setReceiveCallback(SeqseqRecvCB);
                serseq.setPolling(true);

                update_status = RunUpdate();
            }

            // Runs after the branches. An UpdateType outside 0 to 4 only produces this message,
            // and since no branch set update_status the result is -1.
            if ((int)firmwareVar.UpdateType < 0 || (int)firmwareVar.UpdateType > 4)
                OnTextOut("Inavlid update type {0}", (int)firmwareVar.UpdateType);

            if (serialPort.IsOpen)
                serialPort.Close();

            // OnFinished is reached on every path; the early returns when module lookup fails
            // call it themselves.
            OnFinished(update_status == true ? 0 : -1);
        }

        /// <summary>
        /// Starts the firmware download in another thread.
        /// </summary>
        /// <param name="port">The com port that should be used to transport the data.</param>
        /// <param name="var">The Firmware var.</param>
        public void StartDownload(string port, FirmwareVar var)
        {
            // Guards against starting a second worker while isRunning is set; it is cleared only
            // by OnFinished or StopDownload.
            if (isRunning)
            {
                OnTextOut("Download is already running!");
                return;
            }

            isRunning = true;

            this.comPort = port;
            firmwareVar = var;
            // The caller does not wait for the download; results arrive through the text, progress
            // and finish callbacks on the worker thread.
            downloadThread = new Thread(DoDownload);
            downloadThread.Start();
        }

        /// <summary>
        /// Called on finish of the firmware download
        /// </summary>
        protected virtual void OnFinished(int error)
        {
            // Runs on the worker thread. The port is released before isRunning is cleared and the
            // finish callback gets 0 for success or -1 for failure.
            DisposeSerialPort();
            isRunning = false;

            updateFinish?.Invoke(error);
        }

        /// <summary>
        /// Stops the firmware download.
        /// </summary>
        public void StopDownload()
        {
            // Clearing isRunning stops RunUpdate between records. Join then blocks until the
            // worker has finished, including its final OnFinished call.
            isRunning = false;
            if (downloadThread != null)
            {
                downloadThread.Join();
                downloadThread = null;
            }

            DisposeSerialPort();
        }

        private void DisposeSerialPort()
        {
            // The null check and the reset to null make a second call, from either thread, do
            // nothing.
            lock (serialPortLock)
            {
                if (serialPort != null)
                {
                    serialPort.Close();
                    serialPort.Dispose();
                    serialPort = null;
                }
            }
        }

        /// <summary>
        /// Translates the text and passes it to the text output callback
        /// </summary>
        /// <param name="text"></param>
        /// <param name="parameters"></param>
        protected virtual void OnTextOut(string text, params object[] parameters)
        {
            // The text is used as a key in the translation table, and the original is kept when
            // that returns null. A translated string must keep placeholders that match parameters,
            // or string.Format throws.
            if (textOut == null) return;

            var finalString = ServiceProvider.Singleton.TransTable.Translate(text) ?? text;

            textOut(string.Format(finalString, parameters));
        }

        /// <summary>
        /// Disposes the class
        /// </summary>
        public void Dispose()
        {
            // Clearing the callbacks stops further output. This call does not join a running
            // worker; StopDownload does that.
            DisposeSerialPort();
            textOut = null;
            updateFinish = null;
            updateProgress = null;
        }
    }
}
