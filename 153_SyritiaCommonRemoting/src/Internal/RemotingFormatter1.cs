/*
 * Encodes a remote method call into a command header followed by a packed parameter block, and
 * decodes the peer's reply into out arguments, a return value or an exception. SerializeMessage
 * builds the block through SerializeParameters and the recursive SerializeValue.
 * DeserializeMessage polls the stream, gathers the bodies of one or more response frames into a
 * memory buffer, then walks it with DeSerializeValue, which mirrors the writer's 2-byte widening,
 * 4-byte alignment pads and odd-byte padding. Values typed as object carry a 2-byte type code
 * built by GetCorElementType and GetLegthOfType and read back through DeSerializeObjectValue and
 * GetSystemType. SerializeGetServiceRequest and DeserializeGetServiceResponse form a separate
 * exchange that looks up a service handle by name, and both read loops share maxTimeoutCount.
 */
using System; 
using System.IO;
using System.Text;
using System.Threading;
using System.Reflection; 

namespace Syritia.CommonRemoting.Internal
{
    /// <summary>
    /// Holds no state of its own; the methods work only on their arguments and the two constants.
    /// </summary>
    internal static class RemotingFormatter1
    {
        /// <summary>
        /// Remoting version 1
        /// </summary>
        const int remotingVersion = 1;

        /// <summary>
        /// Passes without any data read, after which a response counts as timed out (this build's
        /// choice: about 10 s at the 10 ms pause of a message read)
        /// </summary>
        const int maxTimeoutCount = 1000;

        /// <summary>
        /// Serialize message to memory array
        /// </summary>
        /// <param name="ServiceHandle">handle of hosted service</param>
        /// <param name="serviceProviderHandle">handle of service provider</param>
        /// <param name="message">message to be serialized</param>
        /// <param name="stream">Output stream</param>
        internal static void SerializeMessage(short ServiceHandle, short serviceProviderHandle, CallMessage message, Stream stream)
        {
            Type[] signature = (Type[])message.MethodSignature;
            object[] args = message.InArgs;
            message.MethodBase.GetParameters(); 
            // MethodSignature, InArgs and the SyritiaInMarshalling property are indexed together
            // in parameter order, so both arrays must have at least InArgs.Length entries.
            MemoryStream serializedParemeters = SerializeParameters(signature, args, ((SyritiaMarshalType[])message.Properties["SyritiaInMarshalling"]));

            CommandHeader header = new CommandHeader();
            BinaryWriter bw = new BinaryWriter(stream);

            // fill header
            header.Version = remotingVersion;
            header.CommandType = CommandType.InvokeRequest;
            // The writer's position after the last parameter is the block size, e.g. a bool then
            // an int gives 2 + 2 pad + 4 = 8; the value is cast to short for the header field.
            header.DataLength = (short)serializedParemeters.Position;
            header.ServiceHandle = ServiceHandle;
            header.ServiceProviderHandle = serviceProviderHandle;
            // SyritiaMethodIndex must hold a boxed short, since unboxing any other integer type
            // throws InvalidCastException.
            header.MethodHandle = (short)message.Properties["SyritiaMethodIndex"];
            // send header
            CommandHeader.Write(header, bw, false);
            // send data
            bw.Write(serializedParemeters.GetBuffer(), 0, (int)serializedParemeters.Position);
            // The BinaryWriter is flushed but not disposed, so the caller's stream stays open for
            // the reply.
            bw.Flush();
        }

        /// <summary>
        /// Serializes values to the memory stream
        /// </summary>
        /// <param name="types">types of parameters to serialize</param>
        /// <param name="inArgs">serialized input values</param>
        /// <param name="marshalTypes">strings encodings</param>
        /// <returns>stream with serialized values</returns>
        internal static MemoryStream SerializeParameters(Type[] types, object[] inArgs, SyritiaMarshalType[] marshalTypes)
        {
            MemoryStream ms = null;
            BinaryWriter bw = null; 
            // The returned MemoryStream belongs to the caller; it is disposed here only when
            // encoding throws, and the exception is rethrown unchanged.
            try
            {
                ms = new MemoryStream(1024); 
                bw = new BinaryWriter(ms);
                
                // types and marshalTypes are indexed by position in inArgs, so shorter arrays
                // throw IndexOutOfRangeException; an empty inArgs gives an empty stream.
                for (int idx = 0; idx < inArgs.Length; idx++)
                {
                    SerializeValue(types[idx], inArgs[idx], marshalTypes[idx], bw);
                }
                // The writer is left undisposed because disposing it would close ms before the
                // caller reads it.
                bw.Flush();

            }
            catch (Exception)
            {
                if (ms != null)
                {
                    ms.Dispose();
                    ms = null;
                }
                throw;
            }
            // Position is left at the end of the written data, and SerializeMessage uses it as the
            // block length.
            return ms;
        }

        /// <summary>
        /// Serialize a single value to output stream
        /// </summary>
        /// <param name="type">type of object to be serialized</param>
        /// <param name="obj">object to be serialized</param>
        /// <param name="marshalType">string type</param>
        /// <param name="bw">output stream</param>
        internal static void SerializeValue(Type type, object obj, SyritiaMarshalType marshalType, BinaryWriter bw)
        {
            // Branches are tested in order, so exact scalar types win before the array, enum,
            // struct and object branches, and Byte[] and Boolean[] are matched before the general
            // primitive-array case.
            if (type == typeof(System.Boolean))
            {
                // true goes out as -1 (0xFFFF) and false as 0; DeSerializeValue treats any nonzero
                // value as true.
                short bval = ((bool)obj) ? (short)-1: (short)0;
                bw.Write(bval);
            }
            else if (type == typeof(SByte))
            {
                // 1-byte values are widened to 2 bytes, which keeps the position even: sbyte -1
                // goes out as 0xFFFF and byte 255 as 0x00FF.
                bw.Write((short)(sbyte)obj);
            }
            else if (type == typeof(Byte))
            {
                bw.Write((ushort)(byte)obj);
            }
            else if (type == typeof(Int16))
            {
                bw.Write((short)obj);
            }
            else if (type == typeof(UInt16))
            {
                bw.Write((ushort)obj);
            }
            else if (type == typeof(Int32))
            {
                // Aligns 4-byte values to a multiple of 4 from the start of the stream, e.g. at
                // position 6 a zero short moves it to 8 before the int; DeSerializeValue skips the
                // same pad.
                if ((bw.BaseStream.Position & 0x03) != 0)
                    bw.Write((short)0);
                bw.Write((int)obj);
            }
            else if (type == typeof(UInt32))
            {
                if ((bw.BaseStream.Position & 0x03) != 0)
                    bw.Write((short)0);
                bw.Write((uint)obj);
            }
            else if (type == typeof(Int64))
            {
                if ((bw.BaseStream.Position & 0x03) != 0)
                    bw.Write((short)0);
                // 8-byte values get the same 4-byte alignment, not 8, so at position 4 no pad is
                // written.
                bw.Write((Int64)obj);
            }
            else if (type == typeof(UInt64))
            {
                if ((bw.BaseStream.Position & 0x03) != 0)
                    bw.Write((short)0);
                bw.Write((UInt64)obj);
            }
            else if (type == typeof(Single))
            {
                if ((bw.BaseStream.Position & 0x03) != 0)
                    bw.Write((short)0);
                bw.Write((Single)obj);
            }
            else if (type == typeof(Double))
            {
                if ((bw.BaseStream.Position & 0x03) != 0)
                    bw.Write((short)0);
                bw.Write((Double)obj);
            }
            else if (type == typeof(Char))
            {
                // A char goes out as its 2-byte UTF-16 code unit.
                bw.Write((ushort)(char)obj);
            }
            else if (type == typeof(String))
            {
                // A null string is sent exactly like the empty string.
                string retVal = string.Empty;
                if (obj != null)
                {
                    retVal = (string)obj;
                }
                byte[] bytes;
                // AnsiString and Utf8String pick their encodings; None and every other marshal
                // type fall to UTF-16 little-endian (Encoding.Unicode).
                switch (marshalType)
                {
                    case SyritiaMarshalType.AnsiString:
                        // Encoding.Default is the system ANSI code page on .NET Framework but
                        // UTF-8 on .NET Core and later, so both ends must agree on it.
                        bytes = Encoding.Default.GetBytes(retVal);
                        break;
                    case SyritiaMarshalType.Utf8String:
                        bytes = Encoding.UTF8.GetBytes(retVal);
                        break;
                    case SyritiaMarshalType.Utf16String:
                    default:
                        bytes = Encoding.Unicode.GetBytes(retVal);
                        break;
                }
                // The length counts the bytes (with the terminating zero), as the reader takes it.
                bw.Write((ushort)(bytes.Length + 1));
                bw.Write(bytes);
                bw.Write((byte)0);
                // Length plus terminator is odd when the byte count is even, so one pad byte
                // restores an even position: UTF-8 "ab" takes 2 + 2 + 1 + 1 pad = 6 bytes, while
                // "abc" takes 2 + 3 + 1 = 6 with no pad.
                if (0 == (bytes.Length & 1))
                {
                    bw.Write((byte)0);
                }
            }
            else if (type == typeof(Byte[]))
            {
                if ((bw.BaseStream.Position & 0x03) != 0)
                    bw.Write((short)0);
                // Byte arrays carry a 4-byte element count after the alignment pad, then the raw
                // bytes, then one pad byte when the count is odd, e.g. 3 bytes take 4 + 3 + 1 = 8.
                bw.Write(((Byte[])obj).Length);
                byte[] retVal = (Byte[])obj;
                bw.Write((Byte[])obj);
                if ((retVal.Length & 1) != 0)
                {
                    bw.Write((byte)0);
                }
            }
            else if (type == typeof(Boolean[]))
            {
                if ((bw.BaseStream.Position & 0x03) != 0)
                    bw.Write((short)0);
                bw.Write(((Boolean[])obj).Length);
                // Each bool becomes one byte, 0xFF or 0x00, and no pad follows the array.
                foreach (bool item in (Boolean[])obj)
                {
                    byte bval = (byte)((item) ? 0xFF : 0x00);
                    bw.Write(bval);
                }
            }
            else if (type.IsArray && type.GetElementType().IsPrimitive)
            {
                // A null array of primitives is sent as an empty one: count 0 and no data.
                if (null == obj)
                {
                    obj = Array.CreateInstance(type.GetElementType(), 0);
                }
                if ((bw.BaseStream.Position & 0x03) != 0)
                    bw.Write((short)0);
                int arrayLength = ((Array)obj).Length;
                // ByteLength and BlockCopy copy the elements' raw memory in the machine's byte
                // order, e.g. short[] {1, 2} writes count 2, then 4 bytes.
                int byteLength = Buffer.ByteLength((Array)obj);
                bw.Write(arrayLength);
                byte[] retVal = new byte[byteLength];
                Buffer.BlockCopy((Array)obj, 0, retVal, 0, byteLength);
                bw.Write(retVal);
                // Only 1-byte element types such as sbyte can leave an odd byte count; sbyte[3]
                // writes 3 bytes plus one pad.
                if ((retVal.Length & 1) != 0)
                {
                    bw.Write((byte)0);
                }
            }
            else if (type.IsArray)
            {
                if (null == obj)
                {
                    obj = Array.CreateInstance(type.GetElementType(), 0);
                }
                if ((bw.BaseStream.Position & 0x03) != 0)
                    bw.Write((short)0);
                int arrayLength = ((Array)obj).Length;
                bw.Write(arrayLength);

                // Elements are encoded one by one with the array's marshal type, so every string
                // in a string[] uses the same encoding, and each element starts where the previous
                // one ended.
                foreach (object arrayItem in ((Array)obj))
                {
                    SerializeValue(type.GetElementType(), arrayItem, marshalType, bw);
                }
            }
            else if (type.IsEnum)
            {
                // Enums go out as their underlying integer type, with string marshalling dropped.
                SerializeValue(Enum.GetUnderlyingType(type), obj, SyritiaMarshalType.None, bw);
            }
            else if (type.IsValueType) // running code for structure
            {
                // Fields are written in the order reflection's GetFields returns them, each with
                // the marshal type taken from its own attributes; DeSerializeValue walks the same
                // list, so both sides must see the same field order.
                foreach (FieldInfo field in type.GetFields())
                {
                    SyritiaMarshalType marshalOption = RemotingFormatter.GetMarshalType(field.GetCustomAttributes(false));
                    SerializeValue(field.FieldType, field.GetValue(obj), marshalOption, bw);
                }
            }
            else if (type == typeof(Object))
            {
                // A null object is sent as the code of typeof(void), which GetCorElementType maps
                // to 0x01, giving 0x0100 with no data after it.
                if (null == obj)
                {
                    bw.Write((short)(RemotingFormatter1.GetCorElementType(typeof(void)) << 8));
                    return;
                }

                Type localType = obj.GetType();
                // The high byte is the type code, e.g. a boxed int starts as 0x08 << 8 = 0x0800.
                short code = (short)(RemotingFormatter1.GetCorElementType(localType) << 8);

                // For arrays (code 0x14) the low byte holds the element's code, e.g. int[] gives
                // 0x1408.
                if (code == (short)(0x14 << 8)) // for array first member is element type
                {
                    code |= RemotingFormatter1.GetCorElementType(localType.GetElementType());
                }
                else // non array element has lenght after code itself
                {
                    // Otherwise the low byte is the wire size from GetLegthOfType: a boxed int
                    // gives 0x0804 and a string 0x0E00.
                    code |= RemotingFormatter1.GetLegthOfType(localType);
                }


                bw.Write(code);
                // The value follows, encoded by its runtime type with the caller's marshal type,
                // so alignment pads still apply after the code.
                SerializeValue(localType, obj, marshalType, bw);
            }
            else
            {
                // Class types other than string and object reach this branch and are rejected.
                throw new CommonRemotingException("Data type not supported yet.");
            }
        }

        /// <summary>
        /// Get length of primitive data type
        /// </summary>
        /// <param name="tp">Data type</param>
        /// <returns>Type lenght in bytes</returns>
        private static short GetLegthOfType(Type tp)
        {
            // Sizes are wire sizes, not CLR sizes: 1-byte types report 2 because SerializeValue
            // widens them, while strings, arrays and unlisted codes report 0.
            switch ((CoreType)GetCorElementType(tp))
            {
                case CoreType.Boolean:
                case CoreType.Char:
                case CoreType.I1:
                case CoreType.U1:
                case CoreType.I2:
                case CoreType.U2:
                    return 2;

                case CoreType.I4:
                case CoreType.U4:
                case CoreType.R4:
                    return 4;

                case CoreType.I8:
                case CoreType.U8:
                case CoreType.R8:
                    return 8;

                default:
                    return 0;
            }
        }

        /// <summary>
        /// Deserialize data read from the input stream.
        /// </summary>
        /// <param name="stream">Input stream</param>
        /// <param name="message">Message to deserialize</param>
        /// <returns>Reponse message</returns>
        internal static ResponseMessage DeserializeMessage(Stream stream, CallMessage message)
        {
            CommandHeader header = new CommandHeader();
            // Marshal.SizeOf gives the fixed unmanaged sizes of the two header structures, which
            // set how many bytes each header read collects.
            int headerLen = System.Runtime.InteropServices.Marshal.SizeOf(header);
            ExtendedBlockHeader extHeader = new ExtendedBlockHeader();
            int extHeaderLen = (int)System.Runtime.InteropServices.Marshal.SizeOf(extHeader);

            // buffer first holds a header; once a reply header is parsed it is replaced by one
            // sized to the frame's data length, which also receives the extended header.
            byte[] buffer = new byte[headerLen];
            int readedBytes = 0;
            int restBytes = 0;
            // tout counts consecutive passes without data, and each successful Read resets it.
            int tout = 0;

            // headersRead: a reply header is parsed and its body is being read; extHeaders: the
            // body still begins with an extended header; respOnError: an Error frame was seen, so
            // ms holds an error report; internalError: an unexpected command type arrived.
            bool responseReaded = false;
            bool headersRead = false;
            bool extHeaders = false;
            bool respOnError = false;
            bool internalError = false;
            
            // ms accumulates the bodies of all frames of one reply and is decoded only after the
            // loop ends.
            using(MemoryStream ms = new MemoryStream())
            {
                do
                {
                    bool isHeartBeat = false;
                    if (!headersRead)
                    {
                        // Read may return fewer bytes than asked, so readedBytes keeps how much of
                        // the header is already in buffer across passes.
                        int readed = stream.Read(buffer, readedBytes, headerLen - readedBytes);
                        if (readed > 0)
                        {
                            readedBytes += readed;
                            tout = 0;
                        }
                        if (headerLen == readedBytes)
                        {
                            using (MemoryStream mem = new MemoryStream(buffer))
                            {
                                BinaryReader br = new BinaryReader(mem);
                                header = CommandHeader.Read(br);
                                // Flag value 2 announces an extended header at the start of the
                                // body.
                                if ((header.Flags & 2) == 2)
                                {
                                    extHeaders = true;
                                }
                                // A heartbeat header only restarts the header read.
                                if (header.CommandType == CommandType.IAmAlive)
                                {
                                    readedBytes = 0;
                                }
                                else if (header.CommandType == 0 ||
                                header.CommandType == CommandType.GetServiceConfirmation)
                                {
                                    // Command type 0 and a service confirmation, like the invoke
                                    // request below, are not replies to this call; they set
                                    // internalError and leave headersRead false.
                                    internalError = true;
                                }
                                else if (header.CommandType == CommandType.InvokeRequest) // let others applications send invoke request without response
                                {
                                    internalError = true;
                                }
                                else if (header.CommandType == CommandType.InvokeConfirmation || header.CommandType == CommandType.Error)
                                {
                                    if (header.CommandType == CommandType.Error && !respOnError)
                                    {
                                        // The first Error frame rewinds ms, so the error body is
                                        // written from offset 0 over any data buffered from
                                        // earlier frames.
                                        ms.Position = 0;
                                        respOnError = true; 
                                    }
                                    headersRead = true;
                                    restBytes = header.DataLength;
                                    // A body that announces an extended header must be at least
                                    // that header's size, or the frame is rejected.
                                    if (extHeaders && restBytes < extHeaderLen)
                                    {
                                        throw new CommonRemotingFatalException("Invalid data.");
                                    }
                                    if(restBytes > 0)
                                    {
                                        // With DataLength 0 the old buffer is kept, since nothing
                                        // more is read into it.
                                        buffer = new byte[restBytes];
                                    }
                                    readedBytes = 0;
                                }

                            }

                        }

                    }
                    if (headersRead)
                    {
                        if (extHeaders)
                        {
                            // The extended header is read into the start of the body buffer;
                            // readedBytes counts toward extHeaderLen here, not toward restBytes.
                            int readed = stream.Read(buffer, readedBytes, extHeaderLen - readedBytes);
                            if (readed > 0)
                            {
                                readedBytes += readed;
                                tout = 0;
                            }
                            if (extHeaderLen == readedBytes)
                            {
                                using (MemoryStream mem = new MemoryStream(buffer))
                                {
                                    BinaryReader br = new BinaryReader(mem);
                                    // The fields are read as two Int16 values, then an Int32
                                    // offset into ms.
                                    extHeader.AdditionalArrayLength = br.ReadInt16();
                                    extHeader.Padding = br.ReadInt16();
                                    extHeader.DividedArrayLengthPos = br.ReadInt32();
                                    extHeaders = false;
                                    // The remaining body shrinks by the extended header, and the
                                    // payload then refills buffer from offset 0.
                                    restBytes -= extHeaderLen;
                                    readedBytes = 0;
                                    
                                    // For an array split across frames, the 4-byte count already
                                    // stored at DividedArrayLengthPos in ms is raised in place,
                                    // e.g. 100 plus AdditionalArrayLength 50 becomes 150; ms's
                                    // position is then restored so later data appends.
                                    if (extHeader.AdditionalArrayLength > 0) // update array length
                                    {
                                        long tmp = ms.Position;
                                        ms.Position = extHeader.DividedArrayLengthPos;
                                        BinaryReader locBr = new BinaryReader(ms);
                                        int arrayLen = locBr.ReadInt32();
                                        arrayLen += extHeader.AdditionalArrayLength;
                                        ms.Position = extHeader.DividedArrayLengthPos;
                                        BinaryWriter writer = new BinaryWriter(ms); 
                                        writer.Write(arrayLen);
                                        ms.Position = tmp;
                                    }
                                }
                            }
                        }
                        if (!extHeaders)
                        {
                            // A body of zero bytes, or one already read in full, completes the
                            // frame without another Read.
                            if (restBytes == readedBytes)
                            {
                                responseReaded = true;
                            }
                            else if (!responseReaded)
                            {
                                int readed = stream.Read(buffer, readedBytes, restBytes - readedBytes);
                                if (readed > 0)
                                {
                                    readedBytes += readed;
                                    tout = 0;
                                }
                                if (readedBytes == restBytes)
                                {
                                    responseReaded = true;
                                    if (readedBytes > 0)
                                    {
                                        // Only a complete body is copied into ms, at its current
                                        // position.
                                        ms.Write(buffer, 0, readedBytes);
                                        readedBytes = 0;
                                    }
                                }
                            }
                        }
                    }

                    // Flag value 1 marks that more frames follow: the data stays in ms, the loop
                    // returns to reading a header, and isHeartBeat here only skips the pause.
                    if (responseReaded && (header.Flags & 1) == 1)
                    {
                        responseReaded = false;
                        headersRead = false;
                        isHeartBeat = true;
                    }
                    // Pauses 10 ms on passes that neither finished a frame nor chained into the
                    // next one; the counter below still rises on every pass.
                    if (!isHeartBeat && !responseReaded)
                        Thread.Sleep(10);

                    tout++;
                    // The full reset of read state runs only when internalError and responseReaded
                    // are both set, and it leaves ms as it is.
                    if (internalError)
                    {
                        if (responseReaded)
                        {
                            readedBytes = 0;
                            restBytes = 0;
                            tout = 0;
                            responseReaded = false;
                            headersRead = false;
                            extHeaders = false;
                            internalError = false;
                        }                        
                    }

                } while (!responseReaded && tout < maxTimeoutCount);
                ResponseMessage retMsg = null;
                // Decoding starts at offset 0 of ms, so alignment is reckoned from the start of
                // the first frame's body, as on the sending side.
                ms.Position = 0;
                BinaryReader respReader = new BinaryReader(ms);

                if (responseReaded && !respOnError)
                {
                    // Out values are stored into the array message.Args returned, and by-value
                    // entries keep what they held.
                    object[] arguments = message.Args;
                    object retVal = null;
                    if (header.CommandType == CommandType.InvokeConfirmation)
                    {

                        // demarshal arguments
                        Type[] types = (Type[])message.MethodSignature;
                        // SyritiaOutMarshalling holds one entry per by-ref parameter, in order,
                        // then one for a non-void return, so mIdx advances apart from idx; for
                        // (int a, ref string b) returning int, the entries are [b, return].
                        SyritiaMarshalType[] marshals = (SyritiaMarshalType[])message.Properties["SyritiaOutMarshalling"];

                        int mIdx = 0;
                        for (int idx = 0; idx < arguments.Length; idx++)
                        {
                            // Only by-ref parameters come back, decoded by the type behind the &.
                            if (types[idx].IsByRef)
                            {
                                arguments[idx] = DeSerializeValue(((Type[])message.MethodSignature)[idx].GetElementType(), marshals[mIdx], respReader);
                                mIdx++;
                            }
                        }
                        if (((MethodInfo)message.MethodBase).ReturnType != typeof(void))
                        {
                            retVal = DeSerializeValue(((MethodInfo)message.MethodBase).ReturnType, marshals[mIdx], respReader);
                        }
                    }
                    // The argument count passed is the full parameter count, including by-value
                    // entries.
                    retMsg = new ResponseMessage(retVal, arguments, arguments.Length, message);
                }
                else if (responseReaded && respOnError)
                {
                    object[] arguments = null;
                    uint errCode = 0; 
                    // The error body starts with a 32-bit code; with bit 31 set it counts as
                    // fatal, and nothing after the code is read.
                    errCode = respReader.ReadUInt32();
                    if(Convert.ToBoolean(errCode & 0x80000000)) // remote host signalised fatal error
                    {
                        retMsg = new ResponseMessage(new CommonRemotingFatalException(errCode), message);
                    }
                    else if (respReader.BaseStream.Length > respReader.BaseStream.Position)
                    {
                        // An optional ANSI message follows the code, then an optional object array
                        // whose elements are type-tagged values read through
                        // DeSerializeObjectValue, with strings in UTF-8 unless their own code says
                        // otherwise.
                        string errMsg = (string)DeSerializeValue(typeof(System.String), SyritiaMarshalType.AnsiString, respReader);
                        if (respReader.BaseStream.Length > respReader.BaseStream.Position)
                        {
                            arguments = (object[])DeSerializeValue(typeof(System.Object[]), SyritiaMarshalType.Utf8String, respReader);
                            retMsg = new ResponseMessage(new CommonRemotingServerException(errCode, errMsg, arguments), message);
                        }
                        else
                        {
                            retMsg = new ResponseMessage(new CommonRemotingServerException(errCode, errMsg), message);
                        }
                    }
                    else
                    {
                        retMsg = new ResponseMessage(new CommonRemotingServerException(errCode, "error from server"), message);
                    }
                }
                else
                {
                    // A timeout is returned inside a ResponseMessage, not thrown.
                    retMsg = new ResponseMessage(new CommonRemotingFatalException("Timeout - no response from server."), message);
                }

                return retMsg;
            }            
        }

        /// <summary>
        /// Deserialize values from binary reader using specified type and string marshaling.
        /// </summary>
        /// <param name="type">desired type</param>
        /// <param name="marshalType">string marshaling method</param>
        /// <param name="br">input binary reader</param>
        /// <returns>object with deserialized data</returns>
        internal static object DeSerializeValue(Type type, SyritiaMarshalType marshalType, BinaryReader br)
        {
            // value starts as a boxed int 0, and every supported branch replaces it.
            object value = 0;
            if (type == typeof(System.Boolean))
            {
                short val = br.ReadInt16();
                // Any nonzero 16-bit value is true, so both -1 and 1 decode as true.
                value = ((val == 0) ? false : true);
            }
            else if (type == typeof(SByte))
            {
                // 1-byte types arrive widened to 2 bytes, and the cast keeps the low byte, e.g.
                // 0xFFFF gives sbyte -1.
                value = (sbyte)br.ReadInt16();
            }
            else if (type == typeof(Byte))
            {
                value = (byte)br.ReadUInt16();
            }
            else if (type == typeof(Int16))
            {
                value = br.ReadInt16();
            }
            else if (type == typeof(UInt16))
            {
                value = br.ReadUInt16();
            }
            else if (type == typeof(Int32))
            {
                // Mirrors the writer's alignment: at an offset not divisible by 4, two pad bytes
                // are skipped, counting from the start of br's stream.
                if ((br.BaseStream.Position & 0x03) != 0)
                    br.ReadInt16();
                value = br.ReadInt32();
            }
            else if (type == typeof(UInt32))
            {
                if ((br.BaseStream.Position & 0x03) != 0)
                    br.ReadInt16();
                value = br.ReadUInt32();
            }
            else if (type == typeof(Int64))
            {
                if ((br.BaseStream.Position & 0x03) != 0)
                    br.ReadInt16();
                value = br.ReadInt64();
            }
            else if (type == typeof(UInt64))
            {
                if ((br.BaseStream.Position & 0x03) != 0)
                    br.ReadInt16();
                value = br.ReadUInt64();
            }
            else if (type == typeof(Single))
            {
                if ((br.BaseStream.Position & 0x03) != 0)
                    br.ReadInt16();
                value = br.ReadSingle();
            }
            else if (type == typeof(Double))
            {
                if ((br.BaseStream.Position & 0x03) != 0)
                    br.ReadInt16();
                value = br.ReadDouble();
            }
            else if (type == typeof(Char))
            {
                value = (char)br.ReadUInt16();
            }
            else if (type == typeof(String))
            {
                // strLen counts the string bytes plus terminator; all strLen bytes are consumed,
                // but the decoded count drops one byte for ANSI and UTF-8 and two for UTF-16, e.g.
                // UTF-8 "ab" arrives as strLen 3 and 2 bytes are decoded.
                int strLen = br.ReadUInt16();
                switch (marshalType)
                {
                    case SyritiaMarshalType.AnsiString:
                        value = Encoding.Default.GetString(br.ReadBytes(strLen), 0, strLen - 1);
                        break;
                    case SyritiaMarshalType.Utf8String:
                        value = Encoding.UTF8.GetString(br.ReadBytes(strLen), 0, strLen - 1);
                        break;
                    case SyritiaMarshalType.Utf16String:
                    default:
                        value = Encoding.Unicode.GetString(br.ReadBytes(strLen), 0, strLen - 2);
                        break;
                }
            }
            else if (type.IsEnum)
            {
                // unmarshal value (use the only int marshaling method)
                value = Enum.ToObject(type, DeSerializeValue(Enum.GetUnderlyingType(type), SyritiaMarshalType.None, br));
            }
            else if (type.IsArray)
            {
                // The count is aligned like other 4-byte values, and a count of 0 or less yields
                // null, not an empty array.
                if ((br.BaseStream.Position & 0x03) != 0)
                    br.ReadInt16();
                int arrayLen = br.ReadInt32();
                if (arrayLen > 0)
                {
                    Type locType = type.GetElementType();
                    if (locType == typeof(bool)) // faster proces for booleans
                    {
                        // A seekable stream must hold one byte per bool before the array is
                        // allocated, so a corrupt count fails with "Invalid data." instead of a
                        // large allocation.
                        EnsureAvailable(br, arrayLen);
                        Boolean[] boolArray = new Boolean[arrayLen];
                        value = boolArray;
                        for (int idx = 0; idx < boolArray.Length; idx++)
                        {
                            boolArray[idx] = ((br.ReadByte()) != 0);
                        }
                    }
                    else if (locType.IsPrimitive)
                    {
                        // byteLen is the CLR element size; an unlisted primitive such as IntPtr
                        // leaves it 0, so no bytes are read and the array stays zero-filled.
                        int byteLen = 0;
                        if (locType == typeof(byte) || locType == typeof(sbyte))
                            byteLen = 1;
                        else if (locType == typeof(short)|| locType == typeof(ushort) || locType == typeof(char))
                            byteLen = 2;
                        else if (locType == typeof(int) || locType == typeof(uint) || locType == typeof(float))
                            byteLen = 4;
                        else if (locType == typeof(double) || locType == typeof(long) || locType == typeof(ulong))
                            byteLen = 8;

                        EnsureAvailable(br, (long)arrayLen * byteLen);
                        value = Array.CreateInstance(locType, arrayLen); // by default created as array
                        // Elements are copied as raw memory to match the writer's BlockCopy, e.g.
                        // 3 Int16 take 6 bytes; the odd-position check at the end skips the pad
                        // after an odd byte count.
                        System.Buffer.BlockCopy(br.ReadBytes(arrayLen * byteLen), 0, ((Array)value), 0, arrayLen * byteLen);
                    }
                    else
                    {
                        // Reference, enum and non-empty struct elements each take at least one
                        // byte, so arrayLen bytes is a lower bound to check; structs without
                        // fields read nothing and are not checked.
                        if (!locType.IsValueType || locType.IsEnum || locType.GetFields().Length > 0)
                        {
                            EnsureAvailable(br, arrayLen);
                        }
                        value = Array.CreateInstance(locType, arrayLen); // by default created as array
                        for (int idx = 0; idx < arrayLen; idx++)
                        {
                            ((Array)value).SetValue(DeSerializeValue(locType, marshalType, br), idx);
                        }
                    }
                }
                else
                {
                    value = null;
                }
            }
            else if (type.IsValueType) // runig code for structure
            {
                // Activator returns a boxed default struct, and FieldInfo.SetValue on the box
                // changes it in place, so value ends up holding every field.
                value = Activator.CreateInstance(type); // create new value - boxing
                foreach (FieldInfo field in type.GetFields())
                {
                    SyritiaMarshalType marshalOption = RemotingFormatter.GetMarshalType(field.GetCustomAttributes(false));
                    field.SetValue(value, DeSerializeValue(field.FieldType, marshalOption, br));
                }
            }

            else if (type == typeof(Object)) 
            {
                // Values typed as object carry their own 2-byte type code.
                value = DeSerializeObjectValue(br, marshalType);
            }
            else
            {
                throw new CommonRemotingException("Data type not supported yet: " + type.ToString());
            }

            // After every value, an odd position means a pad byte follows, as after a string with
            // an even byte count or an odd-length byte array; skipping it makes the next value
            // start even.
            if ((br.BaseStream.Position & 0x01) != 0)
            {
                br.ReadByte();
            }

            return value;
        }
        /// <summary>
        /// Checks that the input holds at least the given number of bytes when its length is known.
        /// </summary>
        /// <param name="br">input binary reader</param>
        /// <param name="byteCount">number of bytes required</param>
        private static void EnsureAvailable(BinaryReader br, long byteCount)
        {
            // Only seekable streams have a known length, so others pass unchecked.
            Stream s = br.BaseStream;
            if (s.CanSeek && byteCount > s.Length - s.Position)
            {
                throw new CommonRemotingFatalException("Invalid data.");
            }
        }

        /// <summary>
        /// Reads the 2-byte code written by SerializeValue's object branch and decodes the value
        /// with the type its high byte names; the low byte matters only for arrays.
        /// </summary>
        internal static object DeSerializeObjectValue(BinaryReader br, SyritiaMarshalType marshalType)
        {
            short corElementType = br.ReadInt16();
            // For scalars the low byte, the size, is ignored; the three explicit string codes
            // override the caller's marshal type, while CoreType.String keeps it.
            switch ((CoreType)(short)(corElementType >> 8))
            {
                case CoreType.Boolean:
                    return RemotingFormatter1.DeSerializeValue(typeof(System.Boolean), marshalType, br);
                case CoreType.U1:
                    return RemotingFormatter1.DeSerializeValue(typeof(Byte), marshalType, br);
                case CoreType.Char:
                    return RemotingFormatter1.DeSerializeValue(typeof(Char), marshalType, br);
                case CoreType.R8:
                    return RemotingFormatter1.DeSerializeValue(typeof(Double), marshalType, br);
                case CoreType.I2:
                    return RemotingFormatter1.DeSerializeValue(typeof(Int16), marshalType, br);
                case CoreType.I4:
                    return RemotingFormatter1.DeSerializeValue(typeof(Int32), marshalType, br);
                case CoreType.I8:
                    return RemotingFormatter1.DeSerializeValue(typeof(Int64), marshalType, br);
                case CoreType.I1:
                    return RemotingFormatter1.DeSerializeValue(typeof(SByte), marshalType, br);
                case CoreType.R4:
                    return RemotingFormatter1.DeSerializeValue(typeof(Single), marshalType, br);
                case CoreType.String:
                    return RemotingFormatter1.DeSerializeValue(typeof(String), marshalType, br);
                case CoreType.AnsiString:
                    return RemotingFormatter1.DeSerializeValue(typeof(String), SyritiaMarshalType.AnsiString, br);
                case CoreType.UTF8String:
                    return RemotingFormatter1.DeSerializeValue(typeof(String), SyritiaMarshalType.Utf8String, br);
                case CoreType.UTF16String:
                    // None falls to the UTF-16 case in DeSerializeValue.
                    return RemotingFormatter1.DeSerializeValue(typeof(String), SyritiaMarshalType.None, br);
                case CoreType.U2:
                    return RemotingFormatter1.DeSerializeValue(typeof(UInt16), marshalType, br);
                case CoreType.U4:
                    return RemotingFormatter1.DeSerializeValue(typeof(UInt32), marshalType, br);
                case CoreType.U8:
                    return RemotingFormatter1.DeSerializeValue(typeof(UInt64), marshalType, br);
                case CoreType.Void:
                    {
                        return null;
                    }
                case CoreType.Array:
                    {
                        // The low byte names the element type through GetSystemType, e.g. 0x1408
                        // yields an int array.
                        return RemotingFormatter1.DeSerializeValue(RemotingFormatter1.GetSystemType((short)(corElementType & 0xff)).MakeArrayType(1), marshalType, br);
                    }

                // Unrecognised codes yield null and consume nothing after the code.
                default:
                    {
                        return null;
                    }
            }
        }

        /// <summary>
        /// convert System type to corresponding CorelementType value
        /// </summary>
        /// <param name="type">system type</param>
        /// <returns>short init from enum CorelementType</returns>
        internal static short GetCorElementType(Type type)
        {
            // Types are tested one by one; every array gives 0x14, and any type not listed,
            // including void, enums and structs, gives 0x01.
            if (type == typeof(System.Boolean))
            {
                return 0x02;
            }
            if (type == typeof(System.Byte))
            {
                return 0x05;
            }
            if (type == typeof(System.Char))
            {
                return 0x03;
            }
            if (type == typeof(System.Double))
            {
                return 0x0d;
            }
            if (type == typeof(System.Int16))
            {
                return 0x06;
            }
            if (type == typeof(System.Int32))
            {
                return 0x08;
            }
            if (type == typeof(System.Int64))
            {
                return 0x0a;
            }
            if (type == typeof(System.SByte))
            {
                return 0x04;
            }
            if (type == typeof(System.Single))
            {
                return 0x0c;
            }
            if (type == typeof(System.String))
            {
                return 0x0e;
            }
            if (type == typeof(System.UInt16))
            {
                return 0x07;
            }
            if (type == typeof(System.UInt32))
            {
                return 0x09;
            }
            if (type == typeof(System.UInt64))
            {
                return 0x0b;
            }
            if (type.IsArray)
            {
                return 0x14;
            }
            return 0x01;
        }


        /// <summary>
        /// Converts [Core Elementtypes] to [System types] of c# language
        /// </summary>
        /// <param name="coreElementType">core elementtype</param>
        /// <returns>system type</returns>
        internal static Type GetSystemType(short coreElementType)
        {
            // Reverses GetCorElementType for scalar codes; 0x1a, 0x13 and 0x1E, which
            // GetCorElementType never produces, also map to string, and any other code, including
            // 0x14 and 0x01, gives typeof(void).
            if (coreElementType == 0x02)
            {
                return typeof(bool);
            }
            else if (coreElementType == 0x05)
            {
                return typeof(byte);
            }
            else if (coreElementType == 0x03)
            {
                return typeof(char);
            }
            else if (coreElementType == 0x0d)
            {
                return typeof (double);
            }
            else if (coreElementType == 0x06)
            {
                return typeof(short);
            }
            else if (coreElementType == 0x08)
            {
                return typeof(int);
            }
            else if (coreElementType == 0x0a)
            {
                return typeof(long);
            }
            else if (coreElementType == 0x04)
            {
                return typeof(sbyte);
            }
            else if (coreElementType == 0x0c)
            {
                return typeof(float );
            }
            else if (coreElementType == 0x0e)
            {
                return typeof(string);
            }
            else if (coreElementType == 0x1a)
            {
                return typeof(string);
            }
            else if (coreElementType == 0x13)
            {
                return typeof(string);
            }
            else if (coreElementType == 0x1E)
            {
                return typeof(string);
            } 
            else if (coreElementType == 0x07)
            {
                return typeof(ushort);
            }
            else if (coreElementType == 0x09)
            {
                return typeof(uint);
            }
            else if (coreElementType == 0x0b)
            {
                return typeof(ulong);
            }
            else
            {
                return typeof(void);
            }
        }

        /// <summary>
        /// Serialize Get Protocol request message 
        /// </summary>
        /// <param name="writer">Output stream writer</param>
        /// <param name="serviceName">service name to request</param>
        /// <param name="header">header to set message type</param>
        internal static void SerializeGetServiceRequest(BinaryWriter writer, string serviceName, ref CommandHeader header)
        {
            // header is passed by ref, so the caller's header keeps the command type and length
            // set here.
            header.CommandType = CommandType.GetServiceRequest;
            // DataLength counts the UTF-8 bytes plus the zero terminator, e.g. "calc" gives 5; the
            // sum is cast to short, so it must stay below 32768.
            header.DataLength = (short)(Encoding.UTF8.GetByteCount(serviceName) + 1);
            CommandHeader.Write(header, writer, false);
            writer.Write(Encoding.UTF8.GetBytes(serviceName));
            writer.Write((byte)0);
        }

        /// <summary>
        /// Deserialize message from incoming stream
        /// </summary>
        /// <param name="stream">stream to read</param>
        /// <returns>service handle</returns>
        internal static short DeserializeGetServiceResponse(Stream stream)
        {
            CommandHeader header = new CommandHeader();
            int headerLen = System.Runtime.InteropServices.Marshal.SizeOf(header);
            byte[] buffer = new byte[headerLen];
            int restBytes = 0;
            int tout = 0;
            bool responseReaded = false;
            int readedBytes = 0;

            do
            {
                bool isHeartBeat = false;

                if (!responseReaded)
                {
                    // The header is collected across passes the same way as in DeserializeMessage.
                    int readed = stream.Read(buffer, readedBytes, headerLen - readedBytes);
                    if (readed > 0)
                    {
                        readedBytes += readed;
                        tout = 0;
                    }
                    if (headerLen == readedBytes)
                    {
                        using (MemoryStream mem = new MemoryStream(buffer))
                        {
                            BinaryReader br = new BinaryReader(mem);
                            header = CommandHeader.Read(br);

                            if (header.CommandType == CommandType.IAmAlive)
                            {
                                readedBytes = 0;
                                isHeartBeat = true;
                                // continue jumps to the loop test, skipping both the pause and the
                                // counter, so heartbeats do not count toward the timeout.
                                continue;
                            }
                            else if (header.CommandType == 0 || header.CommandType == CommandType.InvokeConfirmation || header.CommandType == CommandType.InvokeRequest)
                            {
                                // Command type 0 and invoke messages are rejected with
                                // IOException.
                                throw new IOException("Wrong Command header");
                            }
                            else if (header.CommandType == CommandType.GetServiceConfirmation || header.CommandType == CommandType.Error)
                            {
                                // Only an Error header's DataLength is kept, for reading its body
                                // below.
                                if (header.CommandType == CommandType.Error)
                                {
                                    restBytes = header.DataLength;
                                }
                                readedBytes = 0;
                            }
                            // Every other header ends the loop here, including command types not
                            // listed above.
                            responseReaded = true;
                        }
                    }
                }

                // The pause in this loop is 1 ms rather than the 10 ms of DeserializeMessage.
                if (!isHeartBeat && !responseReaded)
                    Thread.Sleep(1);

                tout++;

            } while (!responseReaded && tout < maxTimeoutCount);

            if (!responseReaded)
            {
                throw new CommonRemotingFatalException("Timeout - no response from server.");
            }

            // An Error body is read in full and dropped so the stream moves past it; this read has
            // its own idle counter.
            if (header.CommandType == CommandType.Error)
            {
                tout = 0;
                if (restBytes > 0)
                {
                    buffer = new byte[restBytes];
                    while (readedBytes < restBytes && tout < maxTimeoutCount)
                    {
                        tout++;

                        int readed = stream.Read(buffer, readedBytes, restBytes - readedBytes);
                        if (readed > 0)
                        {
                            readedBytes += readed;
                            tout = 0;
                        }
                        if (restBytes > readedBytes)
                        {
                            Thread.Sleep(1);
                        }
                    }
                    if (readedBytes < restBytes)
                    {
                        throw new CommonRemotingFatalException("Timeout - no response from server.");
                    }
                }
            }
            if (header.CommandType == CommandType.GetServiceConfirmation)
            {
                return header.ServiceHandle;
            }
            // Errors and other command types return 0, the same value a zero service handle would
            // give.
            return 0;
        }

    }
}
