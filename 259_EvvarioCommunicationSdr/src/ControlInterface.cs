/*
 * Defines the wire records of a message-report service and the code that sends them and decodes
 * the replies. Each record implements ISdrElem: Write emits its fields through SdrWriter and Read
 * takes the same fields back in the same order, so the two must always change together. SdrBase
 * turns a filled SdrWriter into a synchronous or asynchronous request over the communication
 * provider held by an ISdrConnection, checks HRESULTs, and wraps the reply bytes in an SdrReader.
 * SdrReader decodes a compact format in which the top two bits of an integer's first byte say how
 * many bytes follow, and floating-point values arrive as big-endian bit patterns.
 */
namespace Evvario.Communication.Sdr {

    using System;
    using System.IO;
    using System.Text;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Collections;
    using System.Collections.Generic;
    using ToolsCommSvcDotNet;
    using Talteto.FxCop.Base;

    /// <summary>
    /// Each of the eight holder classes from here down to cRepSysLanguageCodeClass wraps one
    /// constant. The records below pass literal limits such as 30, 8, 3, 32, 76 and 250 that equal
    /// these values, and they do not reference the constants, so editing a constant here does not
    /// change what is written or accepted.
    /// </summary>
    public class cRepSysMaxClassesClass {

        public const int cRepSysMaxClasses = 32;
    }

    public class cRepSysMaxMsgCntClass {

        public const int cRepSysMaxMsgCnt = 3;
    }

    public class cRepSysNrErrorParamsClass {

        public const int cRepSysNrErrorParams = 8;
    }

    public class cRepSysMaxFormatStringLengthClass {

        public const int cRepSysMaxFormatStringLength = 8;
    }

    public class cRepSysErrorStringBufferSizeClass {

        public const int cRepSysErrorStringBufferSize = 76;
    }

    public class cRepSysMaxNameSizeClass {

        public const int cRepSysMaxNameSize = 30;
    }

    public class cRepSysMaxMsgTextSizeClass {

        public const int cRepSysMaxMsgTextSize = 250;
    }

    public class cRepSysLanguageCodeClass {

        public const int cRepSysLanguageCode = 3;
    }

    /// <summary>
    /// A timestamp split into a signed seconds part and an unsigned microseconds part, each sent as
    /// a variable-length integer.
    /// </summary>
    public class TRepSysTime : ISdrElem {

        public int sec;

        public uint usec;

        public void Write(SdrWriter aWriter) {
            aWriter.WriteInt(this.sec);
            aWriter.WriteUInt(this.usec);
        }

        public void Read(SdrReader aReader) {
            this.sec = aReader.ReadInt();
            this.usec = aReader.ReadUInt();
        }
    }

    /// <summary>
    /// Pairs a class name with its numeric id. Read rejects names longer than 30 characters, the
    /// value of cRepSysMaxNameSize.
    /// </summary>
    public class TRepSysClassDesc : ISdrElem {

        public string mEntryName;

        public uint mClassId;

        public void Write(SdrWriter aWriter) {
            aWriter.WriteString(this.mEntryName, 30);
            aWriter.WriteUInt(this.mClassId);
        }

        public void Read(SdrReader aReader) {
            this.mEntryName = aReader.ReadString(30);
            this.mClassId = aReader.ReadUInt();
        }
    }

    /// <summary>
    /// Identifies one message by class, component, message and instance ids. The four values go on
    /// the wire in exactly that order, and several requests and entries embed this record.
    /// </summary>
    public class TRepSysNr : ISdrElem {

        public uint mClassId;

        public uint mCompId;

        public uint mMsgId;

        public uint mInstId;

        public void Write(SdrWriter aWriter) {
            aWriter.WriteUInt(this.mClassId);
            aWriter.WriteUInt(this.mCompId);
            aWriter.WriteUInt(this.mMsgId);
            aWriter.WriteUInt(this.mInstId);
        }

        public void Read(SdrReader aReader) {
            this.mClassId = aReader.ReadUInt();
            this.mCompId = aReader.ReadUInt();
            this.mMsgId = aReader.ReadUInt();
            this.mInstId = aReader.ReadUInt();
        }
    }

    /// <summary>
    /// A tagged value: the kind is written first and selects how the payload that follows is
    /// encoded.
    /// </summary>
    public class TRepSysMsgParamUnion : ISdrElem {

        /// <summary>
        /// The discriminator. It is changed only by Read and by the indexer setter.
        /// </summary>
        private TRepSysMsgParamKind mKind;

        /// <summary>
        /// Holds a boxed float for the float kind, a boxed int for the seven integer-coded kinds,
        /// and a TSdrVoid for every other kind.
        /// </summary>
        private object __mElem;

        /// <summary>
        /// The string, memory, wide-string, real and 64-bit kinds are all sent as a single
        /// variable-length int, the same as the plain int kind. Any kind not listed delegates to
        /// the stored TSdrVoid.
        /// </summary>
        public void Write(SdrWriter aWriter) {
            aWriter.WriteEnum(this.mKind);
            switch (this.mKind) {
                case TRepSysMsgParamKind.eRepSysFloatParam:
                    aWriter.WriteFloat(((float)(this.__mElem)));
                    break;
                case TRepSysMsgParamKind.eRepSysIntParam:
                case TRepSysMsgParamKind.eRepSysStringParam:
                case TRepSysMsgParamKind.eRepSysMemoryParam:
                case TRepSysMsgParamKind.eRepSysWStringParam:
                case TRepSysMsgParamKind.eRepSysUINT32Param:
                case TRepSysMsgParamKind.eRepSysRealParam:
                case TRepSysMsgParamKind.eRepSysUINT64Param:
                    aWriter.WriteInt(((int)(this.__mElem)));
                    break;
                default:
                    ((TSdrVoid)(this.__mElem)).Write(aWriter);
                    break;
            }
        }

        public void Read(SdrReader aReader) {
            // The kind must be decoded before the payload, because the switch below picks the
            // payload decoder from it.
            this.mKind = ((TRepSysMsgParamKind)(aReader.ReadEnum(typeof(TRepSysMsgParamKind))));
            switch (this.mKind) {
                case TRepSysMsgParamKind.eRepSysFloatParam:
                    this.__mElem = aReader.ReadFloat();
                    break;
                case TRepSysMsgParamKind.eRepSysIntParam:
                case TRepSysMsgParamKind.eRepSysStringParam:
                case TRepSysMsgParamKind.eRepSysMemoryParam:
                case TRepSysMsgParamKind.eRepSysWStringParam:
                case TRepSysMsgParamKind.eRepSysUINT32Param:
                case TRepSysMsgParamKind.eRepSysRealParam:
                case TRepSysMsgParamKind.eRepSysUINT64Param:
                    this.__mElem = aReader.ReadInt();
                    break;
                default:
                    this.__mElem = (new TSdrVoid());
                    ((TSdrVoid)(this.__mElem)).Read(aReader);
                    break;
            }
        }

        /// <summary>
        /// The getter unboxes according to the kind passed in, not the stored mKind. Passing a
        /// float kind while an int is stored, or the reverse, throws InvalidCastException, so
        /// callers should pass UnionKind.
        /// </summary>
        public object this[TRepSysMsgParamKind amKind] {
            get {
                switch (amKind) {
                    case TRepSysMsgParamKind.eRepSysFloatParam:
                        return ((float)(this.__mElem));
                    case TRepSysMsgParamKind.eRepSysIntParam:
                    case TRepSysMsgParamKind.eRepSysStringParam:
                    case TRepSysMsgParamKind.eRepSysMemoryParam:
                    case TRepSysMsgParamKind.eRepSysWStringParam:
                    case TRepSysMsgParamKind.eRepSysUINT32Param:
                    case TRepSysMsgParamKind.eRepSysRealParam:
                    case TRepSysMsgParamKind.eRepSysUINT64Param:
                        return ((int)(this.__mElem));
                }
                return this.__mElem;
            }
            // The kind is always updated. The float and int kinds store the value; every other kind
            // stores an empty TSdrVoid, which Write then encodes.
            set {
                switch (amKind) {
                    case TRepSysMsgParamKind.eRepSysFloatParam:
                        // An unboxing cast needs a boxed float exactly. A boxed double or int
                        // passed with the float kind throws InvalidCastException, and the same
                        // holds for a non-int passed with the integer kinds.
                        this.__mElem = ((float)(value));
                        break;
                    case TRepSysMsgParamKind.eRepSysIntParam:
                    case TRepSysMsgParamKind.eRepSysStringParam:
                    case TRepSysMsgParamKind.eRepSysMemoryParam:
                    case TRepSysMsgParamKind.eRepSysWStringParam:
                    case TRepSysMsgParamKind.eRepSysUINT32Param:
                    case TRepSysMsgParamKind.eRepSysRealParam:
                    case TRepSysMsgParamKind.eRepSysUINT64Param:
                        this.__mElem = ((int)(value));
                        break;
                    default:
                        this.__mElem = (new TSdrVoid());
                        break;
                }
                this.mKind = amKind;
            }
        }

        public TRepSysMsgParamKind UnionKind {
            get {
                return this.mKind;
            }
        }
    }

    /// <summary>
    /// A single format string of at most 8 characters when read, the value of
    /// cRepSysMaxFormatStringLength.
    /// </summary>
    public class TRepSysFormatString : ISdrElem {

        public string mFormatString;

        public void Write(SdrWriter aWriter) {
            aWriter.WriteString(this.mFormatString, 8);
        }

        public void Read(SdrReader aReader) {
            this.mFormatString = aReader.ReadString(8);
        }
    }

    /// <summary>
    /// Carries a message's parameters as three bounded sequences: format strings, tagged parameter
    /// values and a raw byte buffer.
    /// </summary>
    public class TRepSysMsgParamList : ISdrElem {

        public const int cMaxLen_mFormat = 8;

        public const int cMaxLen_mParam = 8;

        public const int cMaxLen_mString = 76;

        /// <summary>
        /// Sent as a plain int before the sequences. Neither Write nor Read compares it with the
        /// actual sequence lengths.
        /// </summary>
        public int mNrParams;

        public IList mFormat;

        public IList mParam;

        public IList mString;

        /// <summary>
        /// Each sequence is bounds-checked before its count is written, so an oversized list throws
        /// ArgumentException and nothing is written for that list. Lists that came from Read are
        /// arrays, but callers may supply any IList whose elements match the foreach types. An
        /// element of another type throws InvalidCastException.
        /// </summary>
        public void Write(SdrWriter aWriter) {
            aWriter.WriteInt(this.mNrParams);
            SdrBase.CheckVLength(this.mFormat, 8);
            aWriter.WriteUInt(((uint)(this.mFormat.Count)));
            foreach (TRepSysFormatString TRepSysFormatString_Elem in this.mFormat) {
                TRepSysFormatString_Elem.Write(aWriter);
            }
            SdrBase.CheckVLength(this.mParam, 8);
            aWriter.WriteUInt(((uint)(this.mParam.Count)));
            foreach (TRepSysMsgParamUnion TRepSysMsgParamUnion_Elem in this.mParam) {
                TRepSysMsgParamUnion_Elem.Write(aWriter);
            }
            SdrBase.CheckVLength(this.mString, cMaxLen_mString);
            aWriter.WriteUInt(((uint)(this.mString.Count)));
            foreach (byte ByteElem in this.mString) {
                aWriter.WriteUByte(ByteElem);
            }
        }

        public void Read(SdrReader aReader) {
            this.mNrParams = aReader.ReadInt();
            // Every count is checked before its array is allocated, so a corrupt length larger
            // than the limit throws instead of allocating a huge array. The lists are rebuilt as
            // fixed-size arrays, so Add on them after Read throws.
            uint TRepSysMsgParamUnion_Length = aReader.ReadUInt();
            SdrBase.CheckLength(TRepSysMsgParamUnion_Length, 8);
            this.mFormat = new TRepSysFormatString[TRepSysMsgParamUnion_Length];
            for (uint TRepSysMsgParamUnion_Index = 0; (TRepSysMsgParamUnion_Index
                        < TRepSysMsgParamUnion_Length); TRepSysMsgParamUnion_Index++) {
                ((TRepSysFormatString[])(this.mFormat))[TRepSysMsgParamUnion_Index] = new TRepSysFormatString();
                ((TRepSysFormatString[])(this.mFormat))[TRepSysMsgParamUnion_Index].Read(aReader);
            }
            uint TRepSysMsgParamUnion_Length2 = aReader.ReadUInt();
            SdrBase.CheckLength(TRepSysMsgParamUnion_Length2, 8);
            this.mParam = new TRepSysMsgParamUnion[TRepSysMsgParamUnion_Length2];
            for (uint TRepSysMsgParamUnion_Index2 = 0; (TRepSysMsgParamUnion_Index2
                        < TRepSysMsgParamUnion_Length2); TRepSysMsgParamUnion_Index2++) {
                ((TRepSysMsgParamUnion[])(this.mParam))[TRepSysMsgParamUnion_Index2] = new TRepSysMsgParamUnion();
                ((TRepSysMsgParamUnion[])(this.mParam))[TRepSysMsgParamUnion_Index2].Read(aReader);
            }
            // The raw byte buffer is limited to 76 bytes, the value of
            // cRepSysErrorStringBufferSize.
            uint ByteElemLen = aReader.ReadUInt();
            SdrBase.CheckLength(ByteElemLen, cMaxLen_mString);
            this.mString = new byte[ByteElemLen];
            for (uint ByteElemIndex = 0; (ByteElemIndex < ByteElemLen); ByteElemIndex++) {
                ((byte[])(this.mString))[ByteElemIndex] = aReader.ReadUByte();
            }
        }
    }

    /// <summary>
    /// One logged message: its index, flag, time, CPU id, message number and parameters, serialized
    /// in that order.
    /// </summary>
    public class TRepSysMsgEntry : ISdrElem {

        public uint mIndex;

        public TRepSysFlag mFlag;

        public TRepSysTime mTime;

        public ushort mCpuId;

        public TRepSysNr mNr;

        public TRepSysMsgParamList mParam;

        /// <summary>
        /// mTime, mNr and mParam must be set before Write, since each nested record is written
        /// through its own Write call.
        /// </summary>
        public void Write(SdrWriter aWriter) {
            aWriter.WriteUInt(this.mIndex);
            aWriter.WriteEnum(this.mFlag);
            this.mTime.Write(aWriter);
            aWriter.WriteUShort(this.mCpuId);
            this.mNr.Write(aWriter);
            this.mParam.Write(aWriter);
        }

        /// <summary>
        /// Read always replaces the nested records with new instances, so any references to the
        /// previous ones no longer reflect this entry.
        /// </summary>
        public void Read(SdrReader aReader) {
            this.mIndex = aReader.ReadUInt();
            this.mFlag = ((TRepSysFlag)(aReader.ReadEnum(typeof(TRepSysFlag))));
            this.mTime = new TRepSysTime();
            this.mTime.Read(aReader);
            this.mCpuId = aReader.ReadUShort();
            this.mNr = new TRepSysNr();
            this.mNr.Read(aReader);
            this.mParam = new TRepSysMsgParamList();
            this.mParam.Read(aReader);
        }
    }

    /// <summary>
    /// A request that carries only a class bit mask.
    /// </summary>
    public class TRepSysClassMaskRequ : ISdrElem {

        public uint classMask;

        public void Write(SdrWriter aWriter) {
            aWriter.WriteUInt(this.classMask);
        }

        public void Read(SdrReader aReader) {
            this.classMask = aReader.ReadUInt();
        }
    }

    /// <summary>
    /// A request carrying a class mask plus a message index, written mask first.
    /// </summary>
    public class TRepSysClassMaskAndIdxRequ : ISdrElem {

        public uint classMask;

        public uint msgIdx;

        public void Write(SdrWriter aWriter) {
            aWriter.WriteUInt(this.classMask);
            aWriter.WriteUInt(this.msgIdx);
        }

        public void Read(SdrReader aReader) {
            this.classMask = aReader.ReadUInt();
            this.msgIdx = aReader.ReadUInt();
        }
    }

    /// <summary>
    /// A request carrying a single class id plus a message index, written id first.
    /// </summary>
    public class TRepSysClassIdAndIdxRequ : ISdrElem {

        public uint classId;

        public uint msgIdx;

        public void Write(SdrWriter aWriter) {
            aWriter.WriteUInt(this.classId);
            aWriter.WriteUInt(this.msgIdx);
        }

        public void Read(SdrReader aReader) {
            this.classId = aReader.ReadUInt();
            this.msgIdx = aReader.ReadUInt();
        }
    }

    /// <summary>
    /// A request that wraps one message number.
    /// </summary>
    public class TRepSysMsgNrStructRequ : ISdrElem {

        public TRepSysNr msgNr;

        public void Write(SdrWriter aWriter) {
            this.msgNr.Write(aWriter);
        }

        public void Read(SdrReader aReader) {
            this.msgNr = new TRepSysNr();
            this.msgNr.Read(aReader);
        }
    }

    /// <summary>
    /// Asks for the text template of a component's message in a given format. The format is a
    /// 32-bit enum sent as a variable-length int.
    /// </summary>
    public class TRepSysMsgTextTemplRequ : ISdrElem {

        public uint compId;

        public uint msgId;

        public TRepSysKLinkTextFormat format;

        public void Write(SdrWriter aWriter) {
            aWriter.WriteUInt(this.compId);
            aWriter.WriteUInt(this.msgId);
            aWriter.WriteEnum(this.format);
        }

        public void Read(SdrReader aReader) {
            this.compId = aReader.ReadUInt();
            this.msgId = aReader.ReadUInt();
            this.format = ((TRepSysKLinkTextFormat)(aReader.ReadEnum(typeof(TRepSysKLinkTextFormat))));
        }
    }

    /// <summary>
    /// Asks for the formatted text of a message, given its number, its parameters and the output
    /// format, in that order.
    /// </summary>
    public class TRepSysMsgTextRequ : ISdrElem {

        public TRepSysNr msgData;

        public TRepSysMsgParamList param;

        public TRepSysKLinkTextFormat format;

        public void Write(SdrWriter aWriter) {
            this.msgData.Write(aWriter);
            this.param.Write(aWriter);
            aWriter.WriteEnum(this.format);
        }

        public void Read(SdrReader aReader) {
            this.msgData = new TRepSysNr();
            this.msgData.Read(aReader);
            this.param = new TRepSysMsgParamList();
            this.param.Read(aReader);
            this.format = ((TRepSysKLinkTextFormat)(aReader.ReadEnum(typeof(TRepSysKLinkTextFormat))));
        }
    }

    /// <summary>
    /// A reply with an error code and a class description. The description is written and read
    /// whatever the code is, so the value must be non-null even when an error is reported.
    /// </summary>
    public class TRepSysEntryTypeResp : ISdrElem {

        public TRepSysRespErr errorCode;

        public TRepSysClassDesc value;

        public void Write(SdrWriter aWriter) {
            aWriter.WriteEnum(this.errorCode);
            this.value.Write(aWriter);
        }

        public void Read(SdrReader aReader) {
            this.errorCode = ((TRepSysRespErr)(aReader.ReadEnum(typeof(TRepSysRespErr))));
            this.value = new TRepSysClassDesc();
            this.value.Read(aReader);
        }
    }

    /// <summary>
    /// Returns up to 32 class ids, then a separate count. The count is not checked against the
    /// array length.
    /// </summary>
    public class TRepSysClassIdMultiResp : ISdrElem {

        public const int cMaxLen_classIdArr = 32;

        public IList classIdArr;

        public uint classCnt;

        public void Write(SdrWriter aWriter) {
            SdrBase.CheckVLength(this.classIdArr, cMaxLen_classIdArr);
            aWriter.WriteUInt(((uint)(this.classIdArr.Count)));
            foreach (uint UIntElem in this.classIdArr) {
                aWriter.WriteUInt(UIntElem);
            }
            aWriter.WriteUInt(this.classCnt);
        }

        public void Read(SdrReader aReader) {
            uint UIntElemLen = aReader.ReadUInt();
            SdrBase.CheckLength(UIntElemLen, cMaxLen_classIdArr);
            this.classIdArr = new uint[UIntElemLen];
            for (uint UIntElemIndex = 0; (UIntElemIndex < UIntElemLen); UIntElemIndex++) {
                ((uint[])(this.classIdArr))[UIntElemIndex] = aReader.ReadUInt();
            }
            this.classCnt = aReader.ReadUInt();
        }
    }

    /// <summary>
    /// A reply with an error code and a message entry. As with the other replies, the entry is
    /// always present on the wire.
    /// </summary>
    public class TRepSysMsgEntryResp : ISdrElem {

        public TRepSysRespErr errorCode;

        public TRepSysMsgEntry value;

        public void Write(SdrWriter aWriter) {
            aWriter.WriteEnum(this.errorCode);
            this.value.Write(aWriter);
        }

        public void Read(SdrReader aReader) {
            this.errorCode = ((TRepSysRespErr)(aReader.ReadEnum(typeof(TRepSysRespErr))));
            this.value = new TRepSysMsgEntry();
            this.value.Read(aReader);
        }
    }

    /// <summary>
    /// Returns message text as raw bytes, at most 250 of them, the value of cRepSysMaxMsgTextSize.
    /// The format enum comes before the byte count.
    /// </summary>
    public class TRepSysMsgTextResp : ISdrElem {

        public const int cMaxLen_text = 250;

        public TRepSysKLinkTextFormat textFormat;

        public IList text;

        public void Write(SdrWriter aWriter) {
            aWriter.WriteEnum(this.textFormat);
            SdrBase.CheckVLength(this.text, cMaxLen_text);
            aWriter.WriteUInt(((uint)(this.text.Count)));
            foreach (byte ByteElem in this.text) {
                aWriter.WriteUByte(ByteElem);
            }
        }

        public void Read(SdrReader aReader) {
            this.textFormat = ((TRepSysKLinkTextFormat)(aReader.ReadEnum(typeof(TRepSysKLinkTextFormat))));
            uint ByteElemLen = aReader.ReadUInt();
            SdrBase.CheckLength(ByteElemLen, cMaxLen_text);
            this.text = new byte[ByteElemLen];
            for (uint ByteElemIndex = 0; (ByteElemIndex < ByteElemLen); ByteElemIndex++) {
                ((byte[])(this.text))[ByteElemIndex] = aReader.ReadUByte();
            }
        }
    }

    /// <summary>
    /// Returns a language code, which Read limits to 3 characters.
    /// </summary>
    public class TRepSysLanguageResp : ISdrElem {

        public string language;

        public void Write(SdrWriter aWriter) {
            aWriter.WriteString(this.language, 3);
        }

        public void Read(SdrReader aReader) {
            this.language = aReader.ReadString(3);
        }
    }

    /// <summary>
    /// Base for service proxies. It sends a serialized request over a connection and returns an
    /// SdrReader over the reply, and subclasses can override the encoding, reader creation and
    /// every call step.
    /// </summary>
    public class SdrBase {

        /// <summary>
        /// The masks and codes describe the integer layout that SdrReader decodes. The top two bits
        /// of the first byte select 6, 14 or 22 value bits, or a full-width value in the bytes that
        /// follow.
        /// </summary>
        public const uint cMask6Bits = 0x3F;

        public const uint cMask14Bits = 0x3FFF;

        public const uint cMask22Bits = 0x3FFFFF;

        public const uint c1ByteCode = 0;

        public const uint c2ByteCode = 1;

        public const uint c3ByteCode = 2;

        public const uint cFByteCode = 3;

        public const uint cCodeMask = 0xFFFFFFC0;

        public const uint c2ByteMask = 0x40;

        public const uint c3ByteMask = 0x80;

        public const uint cFByteMask = 0xC0;

        /// <summary>
        /// Set once by the constructor and never null afterwards, because a null connection is
        /// rejected.
        /// </summary>
        private ISdrConnection mConn = null;

        /// <summary>
        /// The station of the most recent BeginCall on this instance. It stays -1 until the first
        /// BeginCall, and EndCall and CheckHResult report errors against it.
        /// </summary>
        private int mStation = -1;

        public SdrBase(ISdrConnection conn) {
            if ((conn == null)) {
                throw new NotConnectedException();
            }
            this.mConn = conn;
        }

        public virtual SdrWriter CreateWriter() {
            return new SdrWriter(this.Encoding);
        }

        /// <summary>
        /// A failing HResult throws before any bytes are wrapped. A success code lets the reader be
        /// built over the reply.
        /// </summary>
        public virtual SdrReader CreateReader(byte[] bytes, int HResult) {
            Marshal.ThrowExceptionForHR(HResult);
            return new SdrReader(bytes, this.Encoding);
        }

        /// <summary>
        /// Requires an exact element count. The message contains the runtime list type and the
        /// expected length in brackets.
        /// </summary>
        public static void CheckFLength(IList arr, int fixedLen) {
            if ((arr.Count != fixedLen)) {
                throw new ArgumentException(((arr.GetType().ToString() + "[") + (fixedLen.ToString() + "]")));
            }
        }

        /// <summary>
        /// Allows any count up to maxLen inclusive, so an empty list passes.
        /// </summary>
        public static void CheckVLength(IList arr, int maxLen) {
            if ((arr.Count > maxLen)) {
                throw new ArgumentException(((arr.GetType().ToString() + "<") + (maxLen.ToString() + ">")));
            }
        }

        public static void CheckLength(string str, int maxLen) {
            if ((str.Length > maxLen)) {
                throw new ArgumentException(((str.GetType().ToString() + "<") + (maxLen.ToString() + ">")));
            }
        }

        public static void CheckLength(int newLen, int maxLen) {
            if ((newLen > maxLen)) {
                throw new ArgumentException(((("<" + (newLen.ToString() + ">  >  <")) + (maxLen.ToString() + ">"))));
            }
        }

        /// <summary>
        /// Widening to long keeps the comparison correct for counts above int.MaxValue, which would
        /// turn negative if cast to int.
        /// </summary>
        public static void CheckLength(uint newLen, int maxLen) {
            if ((((long)(newLen)) > maxLen)) {
                throw new ArgumentException(((("<" + (newLen.ToString() + ">  >  <")) + (maxLen.ToString() + ">"))));
            }
        }

        /// <summary>
        /// Sends the request synchronously, using the extended provider method when extraLarge is
        /// set. A COMException goes first to the connection's CheckHResult with this call's
        /// station. If that returns without throwing, the original exception is rethrown. On
        /// success the reply bytes are wrapped with a zero result.
        /// </summary>
        public virtual SdrReader Call(SdrWriter argWriter, int station, int serviceNo, bool extraLarge) {
            byte[] argBytes = argWriter.ToArray();
            byte[] replyBytes = null;
            try {
                if (extraLarge) {
                    this.mConn.CommSvc.SendRequestSyncEx(this.mConn.Connection, station, serviceNo, 0, ref argBytes, out replyBytes);
                }
                else {
                    this.mConn.CommSvc.SendRequestSync(this.mConn.Connection, station, serviceNo, 0, ref argBytes, out replyBytes);
                }
            }
            catch (COMException e) {
                this.mConn.CheckHResult(e.ErrorCode, station);
                throw;
            }
            this.mConn.CheckHResult(0, station);
            return this.CreateReader(replyBytes, 0);
        }

        /// <summary>
        /// Starts an asynchronous request and returns the message number that EndCall needs. The
        /// station is stored on the instance, so overlapping calls on one instance to different
        /// stations report EndCall errors against the last station started.
        /// </summary>
        public virtual int BeginCall(SdrWriter argWriter, int station, int serviceNo, IASyncCallback callback, int userdata, bool extraLarge) {
            byte[] argBytes = argWriter.ToArray();
            int msgNo;
            this.mStation = station;
            if (extraLarge) {
                this.mConn.CommSvc.SendRequestASyncEx(this.mConn.Connection, station, serviceNo, 0, ref argBytes, callback, userdata, out msgNo);
            }
            else {
                this.mConn.CommSvc.SendRequestASync(this.mConn.Connection, station, serviceNo, 0, ref argBytes, callback, userdata, out msgNo);
            }
            return msgNo;
        }

        /// <summary>
        /// Collects the reply for msgNo. A failing return code throws through CheckHResult before
        /// any reader is created. Transport COMExceptions are first reported against the stored
        /// station and then rethrown.
        /// </summary>
        public virtual SdrReader EndCall(int msgNo) {
            byte[] replyArr = null;
            int retCode;
            try {
                this.mConn.CommSvc.ReceiveReply(msgNo, out retCode, out replyArr);
            }
            catch (COMException e) {
                this.mConn.CheckHResult(e.ErrorCode, this.mStation);
                throw;
            }
            this.CheckHResult(retCode);
            SdrReader reader = this.CreateReader(replyArr, retCode);
            return reader;
        }

        /// <summary>
        /// The connection may throw its own exception for the code first. Otherwise
        /// Marshal.ThrowExceptionForHR throws for negative codes and does nothing for zero or
        /// positive ones.
        /// </summary>
        public virtual void CheckHResult(int hResult) {
            this.mConn.CheckHResult(hResult, this.mStation);
            Marshal.ThrowExceptionForHR(hResult);
        }

        /// <summary>
        /// The encoding used by every writer and reader this instance creates, and so the encoding
        /// that SdrReader.ReadString uses to turn bytes into characters.
        /// </summary>
        public virtual System.Text.Encoding Encoding {
            get {
                return System.Text.Encoding.Default;
            }
        }

        public virtual ISdrConnection Connection {
            get {
                return this.mConn;
            }
        }
    }

    /// <summary>
    /// Pairs a communication provider with a connection handle for SdrBase to send through.
    /// </summary>
    public class SdrConnection : ISdrConnection {

        private ICommunicationProvider mCommSvc;

        private int mConnection;

        public SdrConnection(ICommunicationProvider aCommSvc, int aConnection) {
            this.mCommSvc = aCommSvc;
            this.mConnection = aConnection;
        }

        public ICommunicationProvider CommSvc {
            get {
                return this.mCommSvc;
            }
        }

        public int Connection {
            get {
                return this.mConnection;
            }
        }

        /// <summary>
        /// The station is ignored here. Only negative HRESULTs throw, through the standard
        /// marshaller mapping.
        /// </summary>
        public void CheckHResult(int hResult, int station) {
            Marshal.ThrowExceptionForHR(hResult);
        }
    }

    /// <summary>
    /// Decodes reply bytes in the same field order the matching ISdrElem.Write produced them. It
    /// owns its BinaryReader and the memory stream under it.
    /// </summary>
    public class SdrReader : IDisposable {

        [IAmTheOwner()]
        protected BinaryReader mReader;

        /// <summary>
        /// The reader uses the given encoding only for ReadChars. All integer and float decoding
        /// below reads raw bytes.
        /// </summary>
        public SdrReader(byte[] Bytes, System.Text.Encoding Encoding) {
            MemoryStream Stream = new MemoryStream(Bytes);
            this.mReader = new BinaryReader(Stream, Encoding);
        }

        public void Dispose() {
            this.Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The reader is closed only on an explicit Dispose, which also closes the stream under it.
        /// The field is cleared either way, so a second Dispose does nothing.
        /// </summary>
        protected virtual void Dispose(bool disposing) {
            if ((this.mReader != null)) {
                if (disposing) {
                    this.mReader.Close();
                }
                this.mReader = null;
            }
        }

        /// <summary>
        /// Returns true only when every reply byte has been used. It always disposes the reader, so
        /// it must be the last call, and any later read fails on the cleared field.
        /// </summary>
        public virtual bool EndReading() {
            bool Result = (this.mReader.BaseStream.Length == this.mReader.BaseStream.Position);
            this.Dispose();
            return Result;
        }

        public virtual bool ReadBool() {
            return this.mReader.ReadBoolean();
        }

        /// <summary>
        /// The value is read before the enum type is checked, so its bytes are used up even when
        /// the method throws. The caller casts the returned int to the enum.
        /// </summary>
        public virtual int ReadEnum(Type enumType) {
            int retValue = this.ReadInt();
            Type underlyingType = Enum.GetUnderlyingType(enumType);
            if ((underlyingType != typeof(int))) {
                throw new ArgumentException("Enum not based on Int32");
            }
            return retValue;
        }

        /// <summary>
        /// Reads one raw byte as signed, with no size prefix. ReadUByte below is the unsigned form.
        /// </summary>
        public virtual sbyte ReadByte() {
            return this.mReader.ReadSByte();
        }

        public virtual byte ReadUByte() {
            return this.mReader.ReadByte();
        }

        /// <summary>
        /// A code of 0 gives a signed 6-bit value, and 0x40 gives a signed 14-bit value from the
        /// low 6 bits plus one byte. With 0x80 the next two bytes are the value and the low bits of
        /// the first byte are ignored, and 0xC0 throws. For example, bytes 0x7F 0xFF: the 6 bits
        /// sign-extend to -1, -1 &lt;&lt; 8 is -256, and OR 0xFF gives -1.
        /// </summary>
        public virtual short ReadShort() {
            short retValue;
            byte firstByte = this.mReader.ReadByte();
            // used for geting 2 MSB of first byte
            byte code = ((byte)((firstByte & -64)));
            // used for reading six bit value using sign extension
            //   1) shift bits two places left
            //   2) shift bits two places right (Right shift operator
            //      in C# performs sign extension)
            sbyte crtSByte = ((sbyte)((firstByte << 2)));
            crtSByte = ((sbyte)((crtSByte >> 2)));
            // decode using the first two bits of first byte
            //   if it's 0 then value is coded on 6 bits only
            if ((code == 0)) {
                retValue = crtSByte;
            }
            else {
                if ((code == 0x40)) retValue = (short)((crtSByte << 8 | this.mReader.ReadByte()));
                else {
                    if ((code == 0x80)) retValue = (short)((this.mReader.ReadByte() << 8 | this.mReader.ReadByte()));
                    else throw new ArgumentException("Invalid encoding bits for short value");
                }
            }
            return retValue;
        }

        public virtual ushort ReadUShort() {
            ushort retValue;
            // The unsigned form masks the size bits off with 63 instead of sign-extending. For
            // example, bytes 0x7F 0xFF decode to 0x3F << 8 | 0xFF = 16383, the largest two-byte
            // value.
            byte firstByte = this.mReader.ReadByte();
            // used for geting 2 MSB of first byte
            byte code = ((byte)((firstByte & -64)));
            // decode using the first two bits of first byte
            //   if it's 0 then value is coded on 6 bits only
            if ((code == 0)) {
                retValue = ((ushort)((firstByte & ((int)(63)))));
            }
            else {
                if ((code == 0x40)) retValue = (ushort)((((firstByte
                                    & ((int)(63))) << 8) | this.mReader.ReadByte()));
                else {
                    if ((code == 0x80)) retValue = (ushort)((((this.mReader.ReadByte() << 8) | this.mReader.ReadByte())));
                    else throw new ArgumentException("Invalid encoding bits for short value");
                }
            }
            return retValue;
        }

        /// <summary>
        /// For example, the single byte 0x3F has code 0. It shifts left to 0xFC, which is -4 as an
        /// sbyte, and shifts right arithmetically to -1, so the result is -1 in one byte.
        /// </summary>
        public virtual int ReadInt() {
            // read current byte and save it
            byte firstByte = this.mReader.ReadByte();
            // used for geting 2 MSB of first byte
            byte code = ((byte)((firstByte & -64)));
            // used for reading six bit value using sign extension
            //   1) shift bits two places left
            //   2) shift bits two places right (Right shift operator
            //      in C# performs sign extension)
            sbyte lByte = ((sbyte)((firstByte << 2)));
            lByte = ((sbyte)((lByte >> 2)));
            return this.ReadInt(code, lByte);
        }

        /// <summary>
        /// The 14-bit and 22-bit forms put the sign-extended 6 bits above one or two further bytes
        /// read in big-endian order. The 0xC0 form ignores the first byte's payload and reads four
        /// big-endian bytes as the full 32-bit value.
        /// </summary>
        private int ReadInt(byte lCode, sbyte lSByte) {
            int retValue;
            // decode using the first two bits of first byte
            //   if it's 0 then value is coded on 6 bits only
            if ((lCode == 0)) {
                retValue = lSByte;
            }
            else {
                if ((lCode == 0x40)) retValue = (int)((lSByte << 8 | this.mReader.ReadByte()));
                else {
                    if ((lCode == 0x80)) retValue = (int)((lSByte << 16 | (this.mReader.ReadByte() << 8) | this.mReader.ReadByte()));
                    else {
                        if ((lCode == 0xC0)) retValue = (int)((((((this.mReader.ReadByte() << 24) | (this.mReader.ReadByte() << 16)) | (this.mReader.ReadByte() << 8)) | this.mReader.ReadByte())));
                        else throw new ArgumentException("Invalid encoding bits for int value");
                    }
                }
            }

            return retValue;
        }

        public virtual uint ReadUInt() {
            // read current byte and save it
            byte firstByte = this.mReader.ReadByte();
            // used for geting 2 MSB of first byte
            byte code = ((byte)((firstByte & -64)));
            return this.ReadUInt(code, firstByte);
        }

        /// <summary>
        /// lByte is the whole first byte, so each branch masks it with 63 to drop the size bits.
        /// For example, 0x41 0x02 has code 0x40 and gives (1 &lt;&lt; 8) | 2 = 258, and the 22-bit
        /// form tops out at 0x3FFFFF.
        /// </summary>
        protected virtual uint ReadUInt(byte lCode, byte lByte) {
            uint retValue;
            // decode using the first two bits of first byte
            //   if it's 0 then value is coded on 6 bits only
            if ((lCode == 0)) {
                retValue = ((uint)((lByte & ((int)(63)))));
            }
            else {
                if ((lCode == 0x40)) retValue = (uint)((((lByte & ((int)(63))) << 8)
                                | this.mReader.ReadByte()));
                else {
                    if ((lCode == 0x80)) retValue = (uint)((((((lByte & ((int)(63))) << 16)
                                    | (this.mReader.ReadByte() << 8))
                                | this.mReader.ReadByte())));
                    else {
                        if ((lCode == 0xC0)) retValue = (uint)((((((this.mReader.ReadByte() << 24)
                                        | (this.mReader.ReadByte() << 16))
                                        | (this.mReader.ReadByte() << 8))
                                        | this.mReader.ReadByte())));
                        else throw new ArgumentException("Invalid encoding bits for short value");
                    }
                }
            }

            return retValue;
        }

        /// <summary>
        /// Codes below 0xC0 reuse the 32-bit decoder and widen the result. 0xC0 is followed by
        /// eight big-endian bytes instead of four.
        /// </summary>
        public virtual long ReadLong() {
            // read current byte and save it
            long retValue;
            byte firstByte = this.mReader.ReadByte();
            // used for geting 2 MSB of first byte
            byte code = ((byte)((firstByte & -64)));
            // used for reading six bit value using sign extension
            //   1) shift bits two places left
            //   2) shift bits two places right (Right shift operator
            //      in C# performs sign extension)
            sbyte lByte = ((sbyte)((firstByte << 2)));
            lByte = ((sbyte)((lByte >> 2)));
            // decode using the first two bits of first byte
            //   if it's 0 then value is coded on 6 bits only
            if ((code != 0xC0)) {
                retValue = (long)(this.ReadInt(code, lByte));
            }
            else {
                // Each group of four bytes is built as an int, so it is negative when its first
                // byte is 0x80 or above. Shifting the high word left by 32 drops its sign
                // extension, and masking the low word with uint.MaxValue drops the low word's sign
                // extension. For example, bytes 00 00 00 01 FF FF FF FF give 1 << 32 | 0xFFFFFFFF
                // = 0x1FFFFFFFF.
                long leftValue = (this.mReader.ReadByte() << 24
                            | (this.mReader.ReadByte() << 16)
                            | (this.mReader.ReadByte() << 8)
                            | this.mReader.ReadByte());
                retValue = (this.mReader.ReadByte() << 24
                            | (this.mReader.ReadByte() << 16)
                            | (this.mReader.ReadByte() << 8)
                            | this.mReader.ReadByte());
                retValue = (long)(((retValue & uint.MaxValue) | (leftValue << 32)));
            }

            return retValue;
        }

        /// <summary>
        /// Mirrors ReadLong. Short codes go through ReadUInt with the whole first byte, and 0xC0
        /// reads eight big-endian bytes using the same masking of the low word.
        /// </summary>
        public virtual ulong ReadULong() {
            // read current byte and save it
            ulong retValue;
            byte firstByte = this.mReader.ReadByte();
            // used for geting 2 MSB of first byte
            byte code = ((byte)((firstByte & -64)));
            // decode using the first two bits of first byte
            //   if it's 0 then value is coded on 6 bits only
            if ((code != 0xC0)) {
                retValue = (ulong)(this.ReadUInt(code, firstByte));
            }
            else {
                ulong leftValue = (ulong)((this.mReader.ReadByte() << 24
                            | (this.mReader.ReadByte() << 16)
                            | (this.mReader.ReadByte() << 8)
                            | this.mReader.ReadByte()));
                retValue = (ulong)((this.mReader.ReadByte() << 24
                            | (this.mReader.ReadByte() << 16)
                            | (this.mReader.ReadByte() << 8)
                            | this.mReader.ReadByte()));
                retValue = (ulong)(((retValue & uint.MaxValue) | (leftValue << 32)));
            }

            return retValue;
        }

        /// <summary>
        /// Floats have no size prefix: four big-endian bytes are assembled into an integer, and
        /// GetBytes and ToSingle use the same machine byte order, so the IEEE bit pattern passes
        /// through unchanged.
        /// </summary>
        public virtual float ReadFloat() {
            uint valuePart = (uint)((this.mReader.ReadByte() << 24
                        | (this.mReader.ReadByte() << 16)
                        | (this.mReader.ReadByte() << 8)
                        | this.mReader.ReadByte()));
            byte[] bytes = BitConverter.GetBytes(valuePart);
            return BitConverter.ToSingle(bytes, 0);
        }

        /// <summary>
        /// Eight big-endian bytes form the raw IEEE bits of the double, with no size prefix. The
        /// high word's sign extension is removed by the shift, and the low word is already
        /// unsigned.
        /// </summary>
        public virtual double ReadDouble() {
            ulong leftValue = (ulong)((this.mReader.ReadByte() << 24
                        | (this.mReader.ReadByte() << 16)
                        | (this.mReader.ReadByte() << 8)
                        | this.mReader.ReadByte()));
            uint rightValue = (uint)((this.mReader.ReadByte() << 24
                        | (this.mReader.ReadByte() << 16)
                        | (this.mReader.ReadByte() << 8)
                        | this.mReader.ReadByte()));
            ulong rawValue = (ulong)(((rightValue & uint.MaxValue) | (leftValue << 32)));
            return BitConverter.Int64BitsToDouble(((long)(rawValue)));
        }

        public virtual string ReadString() {
            return this.ReadString(int.MaxValue);
        }

        /// <summary>
        /// The length prefix counts characters, not bytes, because ReadChars decodes that many
        /// characters using the reader's encoding. A prefix larger than MaxLen throws before any
        /// characters are read.
        /// </summary>
        public virtual string ReadString(int MaxLen) {
            int strLen = ((int)(this.ReadUInt()));
            if ((strLen > MaxLen)) {
                throw new ArgumentException("String is longer than maximum");
            }
            char[] chars = this.mReader.ReadChars(strLen);
            return new string(chars);
        }

        /// <summary>
        /// Reads exactly fixedLen raw bytes with no length prefix. At the end of the stream,
        /// BinaryReader returns fewer bytes instead of throwing.
        /// </summary>
        public virtual byte[] ReadFLenOpaque(int fixedLen) {
            return this.mReader.ReadBytes((fixedLen));
        }

        /// <summary>
        /// A variable-length count prefix precedes the bytes, and it is checked against MaxLen
        /// before anything is read.
        /// </summary>
        public virtual byte[] ReadVLenOpaque(int MaxLen) {
            uint VLen = this.ReadUInt();
            if ((VLen > MaxLen)) {
                throw new ArgumentException("Required opaque data longer than maximum length");
            }
            return this.mReader.ReadBytes(((int)(VLen)));
        }
    }
}
