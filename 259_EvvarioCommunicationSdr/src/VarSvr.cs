/*
 * Wraps eight remote operations as static calls on an SdrBase, each in a synchronous, a Begin and
 * an End form. Every call serializes its argument into a writer from CreateWriter and sends it
 * with a fixed number per operation. The reply is decoded into a freshly created result object,
 * and the bool returned is EndReading's verdict. Begin methods send without waiting; when a
 * delegate is given, they wrap it in a private callback that later decodes the reply bytes and
 * calls NotifySuccess, or NotifyException on failure. End methods decode a reply fetched through
 * EndCall by message number.
 */
using System;
using ToolsCommSvcDotNet;

namespace Evvario.Communication.Sdr
{
    /// <summary>
    /// Holds no state: every member is static or nested, so callers pass the SdrBase and the
    /// station on each call.
    /// </summary>
    public class VarSvr
    {
        /// <summary>
        /// Sends a Browse request and blocks until Call hands back a reader. It returns
        /// EndReading's result only after oRes has been read, so a false return still leaves oRes
        /// filled.
        /// </summary>
        public static bool varSvr_Browse(SDRVarSvr_Browse_Param aArg, out SDRVarSvr_Browse_Ret oRes, SdrBase aSdr, int aStation)
        {
            using (SdrWriter writer = aSdr.CreateWriter())
            {
                aArg.Write(writer);
                // BeginvarSvr_Browse sends under the same 4200, so keep the two in step when
                // changing either one.
                using (SdrReader reader = aSdr.Call(writer, aStation, 4200, true))
                {
                    // The result object is created before decoding; if Read throws, the exception
                    // escapes and the using blocks still dispose the reader and the writer.
                    oRes = new SDRVarSvr_Browse_Ret();
                    oRes.Read(reader);
                    return reader.EndReading();
                }
            }
        }

        /// <summary>
        /// Starts a Browse request without waiting and returns BeginCall's int unchanged; with a
        /// null delegate, no callback is built and null is passed as the callback.
        /// </summary>
        public static int BeginvarSvr_Browse(SDRVarSvr_Browse_Param aArg, SdrBase aSdr, int aStation, IvarSvr_BrowseDelegate aDelegate, int aUserdata)
        {
            varSvr_BrowseCallback cb = null;
            if (aDelegate != null)
            {
                // The callback keeps aSdr so that, when the reply arrives, it can check the
                // HResult and build a reader.
                cb = new varSvr_BrowseCallback(aDelegate, aSdr);
            }

            using (SdrWriter writer = aSdr.CreateWriter())
            {
                aArg.Write(writer);
                // The writer is disposed as soon as BeginCall returns, so this call is the
                // writer's last use here.
                return aSdr.BeginCall(writer, aStation, 4200, cb, aUserdata, true);
            }
        }

        /// <summary>
        /// Decodes the reply for aMsgNo obtained from EndCall, following the same
        /// read-then-EndReading steps as the synchronous form.
        /// </summary>
        public static bool EndvarSvr_Browse(out SDRVarSvr_Browse_Ret oRes, SdrBase aSdr, int aMsgNo)
        {
            using (SdrReader reader = aSdr.EndCall(aMsgNo))
            {
                oRes = new SDRVarSvr_Browse_Ret();
                oRes.Read(reader);
                return reader.EndReading();
            }
        }

        /// <summary>
        /// Follows the same pattern as varSvr_Browse but with a BrowseNext argument and number
        /// 4201; the reply is decoded into SDRVarSvr_Browse_Ret, the type Browse also uses.
        /// </summary>
        public static bool varSvr_BrowseNext(SDRVarSvr_BrowseNext_Param aArg, out SDRVarSvr_Browse_Ret oRes, SdrBase aSdr, int aStation)
        {
            using (SdrWriter writer = aSdr.CreateWriter())
            {
                aArg.Write(writer);
                // BeginvarSvr_BrowseNext must use the same 4201 for both forms to reach one
                // operation.
                using (SdrReader reader = aSdr.Call(writer, aStation, 4201, true))
                {
                    oRes = new SDRVarSvr_Browse_Ret();
                    oRes.Read(reader);
                    return reader.EndReading();
                }
            }
        }

        /// <summary>
        /// Asynchronous BrowseNext: it sends under 4201 and, when aDelegate is set, wraps it so
        /// that NotifySuccess later receives an SDRVarSvr_Browse_Ret.
        /// </summary>
        public static int BeginvarSvr_BrowseNext(SDRVarSvr_BrowseNext_Param aArg, SdrBase aSdr, int aStation, IvarSvr_BrowseNextDelegate aDelegate, int aUserdata)
        {
            varSvr_BrowseNextCallback cb = null;
            if (aDelegate != null)
            {
                cb = new varSvr_BrowseNextCallback(aDelegate, aSdr);
            }

            using (SdrWriter writer = aSdr.CreateWriter())
            {
                aArg.Write(writer);
                return aSdr.BeginCall(writer, aStation, 4201, cb, aUserdata, true);
            }
        }

        /// <summary>
        /// Completes a BrowseNext call by message number, decoding into the reply type that Browse
        /// also uses.
        /// </summary>
        public static bool EndvarSvr_BrowseNext(out SDRVarSvr_Browse_Ret oRes, SdrBase aSdr, int aMsgNo)
        {
            using (SdrReader reader = aSdr.EndCall(aMsgNo))
            {
                oRes = new SDRVarSvr_Browse_Ret();
                oRes.Read(reader);
                return reader.EndReading();
            }
        }

        /// <summary>
        /// Synchronous BrowsePaths2NodeIds call under number 4230, which fills oRes from the reply
        /// and returns EndReading's result.
        /// </summary>
        public static bool varSvr_BrowsePaths2NodeIds(SDRVarSvr_BPs2NIds_Param aArg, out SDRVarSvr_BPs2NIds_Ret oRes, SdrBase aSdr, int aStation)
        {
            using (SdrWriter writer = aSdr.CreateWriter())
            {
                aArg.Write(writer);
                using (SdrReader reader = aSdr.Call(writer, aStation, 4230, true))
                {
                    oRes = new SDRVarSvr_BPs2NIds_Ret();
                    oRes.Read(reader);
                    return reader.EndReading();
                }
            }
        }

        /// <summary>
        /// Begin form of BrowsePaths2NodeIds under 4230; a null delegate sends the request with no
        /// callback attached.
        /// </summary>
        public static int BeginvarSvr_BrowsePaths2NodeIds(SDRVarSvr_BPs2NIds_Param aArg, SdrBase aSdr, int aStation, IvarSvr_BrowsePaths2NodeIdsDelegate aDelegate, int aUserdata)
        {
            varSvr_BrowsePaths2NodeIdsCallback cb = null;
            if (aDelegate != null)
            {
                cb = new varSvr_BrowsePaths2NodeIdsCallback(aDelegate, aSdr);
            }

            using (SdrWriter writer = aSdr.CreateWriter())
            {
                aArg.Write(writer);
                return aSdr.BeginCall(writer, aStation, 4230, cb, aUserdata, true);
            }
        }

        /// <summary>
        /// End form of BrowsePaths2NodeIds, which reads an SDRVarSvr_BPs2NIds_Ret from the reader
        /// that EndCall returns for aMsgNo.
        /// </summary>
        public static bool EndvarSvr_BrowsePaths2NodeIds(out SDRVarSvr_BPs2NIds_Ret oRes, SdrBase aSdr, int aMsgNo)
        {
            using (SdrReader reader = aSdr.EndCall(aMsgNo))
            {
                oRes = new SDRVarSvr_BPs2NIds_Ret();
                oRes.Read(reader);
                return reader.EndReading();
            }
        }

        /// <summary>
        /// Synchronous NodeIds2BrowsePaths call under 4231, using the NIds2BPs param and reply
        /// types in the same write, call, read and EndReading sequence.
        /// </summary>
        public static bool varSvr_NodeIds2BrowsePaths(SDRVarSvr_NIds2BPs_Param aArg, out SDRVarSvr_NIds2BPs_Ret oRes, SdrBase aSdr, int aStation)
        {
            using (SdrWriter writer = aSdr.CreateWriter())
            {
                aArg.Write(writer);
                using (SdrReader reader = aSdr.Call(writer, aStation, 4231, true))
                {
                    oRes = new SDRVarSvr_NIds2BPs_Ret();
                    oRes.Read(reader);
                    return reader.EndReading();
                }
            }
        }

        /// <summary>
        /// Begin form of NodeIds2BrowsePaths under 4231; it returns BeginCall's int as is.
        /// </summary>
        public static int BeginvarSvr_NodeIds2BrowsePaths(SDRVarSvr_NIds2BPs_Param aArg, SdrBase aSdr, int aStation, IvarSvr_NodeIds2BrowsePathsDelegate aDelegate, int aUserdata)
        {
            varSvr_NodeIds2BrowsePathsCallback cb = null;
            if (aDelegate != null)
            {
                cb = new varSvr_NodeIds2BrowsePathsCallback(aDelegate, aSdr);
            }

            using (SdrWriter writer = aSdr.CreateWriter())
            {
                aArg.Write(writer);
                return aSdr.BeginCall(writer, aStation, 4231, cb, aUserdata, true);
            }
        }

        /// <summary>
        /// End form of NodeIds2BrowsePaths, which decodes an SDRVarSvr_NIds2BPs_Ret for aMsgNo.
        /// </summary>
        public static bool EndvarSvr_NodeIds2BrowsePaths(out SDRVarSvr_NIds2BPs_Ret oRes, SdrBase aSdr, int aMsgNo)
        {
            using (SdrReader reader = aSdr.EndCall(aMsgNo))
            {
                oRes = new SDRVarSvr_NIds2BPs_Ret();
                oRes.Read(reader);
                return reader.EndReading();
            }
        }

        /// <summary>
        /// Synchronous BrowseAttrs call under 4235, with its own param and reply types.
        /// </summary>
        public static bool varSvr_BrowseAttrs(SDRVarSvr_BrowseAttrs_Param aArg, out SDRVarSvr_BrowseAttrs_Ret oRes, SdrBase aSdr, int aStation)
        {
            using (SdrWriter writer = aSdr.CreateWriter())
            {
                aArg.Write(writer);
                using (SdrReader reader = aSdr.Call(writer, aStation, 4235, true))
                {
                    oRes = new SDRVarSvr_BrowseAttrs_Ret();
                    oRes.Read(reader);
                    return reader.EndReading();
                }
            }
        }

        /// <summary>
        /// Begin form of BrowseAttrs under 4235; the wrapped delegate receives an
        /// SDRVarSvr_BrowseAttrs_Ret.
        /// </summary>
        public static int BeginvarSvr_BrowseAttrs(SDRVarSvr_BrowseAttrs_Param aArg, SdrBase aSdr, int aStation, IvarSvr_BrowseAttrsDelegate aDelegate, int aUserdata)
        {
            varSvr_BrowseAttrsCallback cb = null;
            if (aDelegate != null)
            {
                cb = new varSvr_BrowseAttrsCallback(aDelegate, aSdr);
            }

            using (SdrWriter writer = aSdr.CreateWriter())
            {
                aArg.Write(writer);
                return aSdr.BeginCall(writer, aStation, 4235, cb, aUserdata, true);
            }
        }

        /// <summary>
        /// End form of BrowseAttrs, which decodes the reply for aMsgNo into a new
        /// SDRVarSvr_BrowseAttrs_Ret.
        /// </summary>
        public static bool EndvarSvr_BrowseAttrs(out SDRVarSvr_BrowseAttrs_Ret oRes, SdrBase aSdr, int aMsgNo)
        {
            using (SdrReader reader = aSdr.EndCall(aMsgNo))
            {
                oRes = new SDRVarSvr_BrowseAttrs_Ret();
                oRes.Read(reader);
                return reader.EndReading();
            }
        }

        /// <summary>
        /// Synchronous ReadValues call under 4240, which serializes an SDRVarSvr_ReadVals_Param and
        /// decodes an SDRVarSvr_ReadVals_Ret.
        /// </summary>
        public static bool varSvr_ReadValues(SDRVarSvr_ReadVals_Param aArg, out SDRVarSvr_ReadVals_Ret oRes, SdrBase aSdr, int aStation)
        {
            using (SdrWriter writer = aSdr.CreateWriter())
            {
                aArg.Write(writer);
                using (SdrReader reader = aSdr.Call(writer, aStation, 4240, true))
                {
                    oRes = new SDRVarSvr_ReadVals_Ret();
                    oRes.Read(reader);
                    return reader.EndReading();
                }
            }
        }

        /// <summary>
        /// Begin form of ReadValues under 4240, which uses the same argument writing as the
        /// synchronous call.
        /// </summary>
        public static int BeginvarSvr_ReadValues(SDRVarSvr_ReadVals_Param aArg, SdrBase aSdr, int aStation, IvarSvr_ReadValuesDelegate aDelegate, int aUserdata)
        {
            varSvr_ReadValuesCallback cb = null;
            if (aDelegate != null)
            {
                cb = new varSvr_ReadValuesCallback(aDelegate, aSdr);
            }

            using (SdrWriter writer = aSdr.CreateWriter())
            {
                aArg.Write(writer);
                return aSdr.BeginCall(writer, aStation, 4240, cb, aUserdata, true);
            }
        }

        /// <summary>
        /// End form of ReadValues, which reads the reply for aMsgNo and returns EndReading's
        /// result.
        /// </summary>
        public static bool EndvarSvr_ReadValues(out SDRVarSvr_ReadVals_Ret oRes, SdrBase aSdr, int aMsgNo)
        {
            using (SdrReader reader = aSdr.EndCall(aMsgNo))
            {
                oRes = new SDRVarSvr_ReadVals_Ret();
                oRes.Read(reader);
                return reader.EndReading();
            }
        }

        /// <summary>
        /// Synchronous WriteValues call under 4241, with the WriteVals param and reply types.
        /// </summary>
        public static bool varSvr_WriteValues(SDRVarSvr_WriteVals_Param aArg, out SDRVarSvr_WriteVals_Ret oRes, SdrBase aSdr, int aStation)
        {
            using (SdrWriter writer = aSdr.CreateWriter())
            {
                aArg.Write(writer);
                using (SdrReader reader = aSdr.Call(writer, aStation, 4241, true))
                {
                    oRes = new SDRVarSvr_WriteVals_Ret();
                    oRes.Read(reader);
                    return reader.EndReading();
                }
            }
        }

        /// <summary>
        /// Begin form of WriteValues under 4241; the callback is built only when aDelegate is
        /// non-null.
        /// </summary>
        public static int BeginvarSvr_WriteValues(SDRVarSvr_WriteVals_Param aArg, SdrBase aSdr, int aStation, IvarSvr_WriteValuesDelegate aDelegate, int aUserdata)
        {
            varSvr_WriteValuesCallback cb = null;
            if (aDelegate != null)
            {
                cb = new varSvr_WriteValuesCallback(aDelegate, aSdr);
            }

            using (SdrWriter writer = aSdr.CreateWriter())
            {
                aArg.Write(writer);
                return aSdr.BeginCall(writer, aStation, 4241, cb, aUserdata, true);
            }
        }

        /// <summary>
        /// End form of WriteValues, which decodes an SDRVarSvr_WriteVals_Ret for aMsgNo.
        /// </summary>
        public static bool EndvarSvr_WriteValues(out SDRVarSvr_WriteVals_Ret oRes, SdrBase aSdr, int aMsgNo)
        {
            using (SdrReader reader = aSdr.EndCall(aMsgNo))
            {
                oRes = new SDRVarSvr_WriteVals_Ret();
                oRes.Read(reader);
                return reader.EndReading();
            }
        }

        /// <summary>
        /// Unlike the other operations, this one writes a bare int as the argument and reads a
        /// single string as the reply, with no param or result classes. It also passes false where
        /// every other call passes true as the last Call argument.
        /// </summary>
        public static bool varSvr_ResultCode2String(int aArg, out string oRes, SdrBase aSdr, int aStation)
        {
            using (SdrWriter writer = aSdr.CreateWriter())
            {
                writer.WriteInt(aArg);
                using (SdrReader reader = aSdr.Call(writer, aStation, 4350, false))
                {
                    // ReadString gets 80 here, in EndvarSvr_ResultCode2String and in its callback;
                    // changing it in one place only would make the three decoders disagree.
                    oRes = reader.ReadString(80);
                    return reader.EndReading();
                }
            }
        }

        /// <summary>
        /// Begin form that sends the int under 4350 with the same false flag as the synchronous
        /// call.
        /// </summary>
        public static int BeginvarSvr_ResultCode2String(int aArg, SdrBase aSdr, int aStation, IvarSvr_ResultCode2StringDelegate aDelegate, int aUserdata)
        {
            varSvr_ResultCode2StringCallback cb = null;
            if (aDelegate != null)
            {
                cb = new varSvr_ResultCode2StringCallback(aDelegate, aSdr);
            }

            using (SdrWriter writer = aSdr.CreateWriter())
            {
                writer.WriteInt(aArg);
                return aSdr.BeginCall(writer, aStation, 4350, cb, aUserdata, false);
            }
        }

        /// <summary>
        /// Reads the reply string with the same 80 argument as the synchronous form.
        /// </summary>
        public static bool EndvarSvr_ResultCode2String(out string oRes, SdrBase aSdr, int aMsgNo)
        {
            using (SdrReader reader = aSdr.EndCall(aMsgNo))
            {
                oRes = reader.ReadString(80);
                return reader.EndReading();
            }
        }

        /// <summary>
        /// Contract for Browse completions: NotifySuccess receives the message number, the decoded
        /// reply and the aUserdata given to Begin, while failures go to NotifyException, which is
        /// not declared here.
        /// </summary>
        public interface IvarSvr_BrowseDelegate : ISdrCallback
        {
            void NotifySuccess(int aMsgNo, SDRVarSvr_Browse_Ret aResult, int aUserData);
        }

        /// <summary>
        /// BrowseNext completions use the Browse reply type but have their own interface, so
        /// BeginvarSvr_BrowseNext accepts only this delegate.
        /// </summary>
        public interface IvarSvr_BrowseNextDelegate : ISdrCallback
        {
            void NotifySuccess(int aMsgNo, SDRVarSvr_Browse_Ret aResult, int aUserData);
        }

        /// <summary>
        /// Receives a decoded SDRVarSvr_BPs2NIds_Ret when a BrowsePaths2NodeIds call completes.
        /// </summary>
        public interface IvarSvr_BrowsePaths2NodeIdsDelegate : ISdrCallback
        {
            void NotifySuccess(int aMsgNo, SDRVarSvr_BPs2NIds_Ret aResult, int aUserData);
        }

        /// <summary>
        /// Receives a decoded SDRVarSvr_NIds2BPs_Ret when a NodeIds2BrowsePaths call completes.
        /// </summary>
        public interface IvarSvr_NodeIds2BrowsePathsDelegate : ISdrCallback
        {
            void NotifySuccess(int aMsgNo, SDRVarSvr_NIds2BPs_Ret aResult, int aUserData);
        }

        /// <summary>
        /// Receives a decoded SDRVarSvr_BrowseAttrs_Ret when a BrowseAttrs call completes.
        /// </summary>
        public interface IvarSvr_BrowseAttrsDelegate : ISdrCallback
        {
            void NotifySuccess(int aMsgNo, SDRVarSvr_BrowseAttrs_Ret aResult, int aUserData);
        }

        /// <summary>
        /// Receives a decoded SDRVarSvr_ReadVals_Ret when a ReadValues call completes.
        /// </summary>
        public interface IvarSvr_ReadValuesDelegate : ISdrCallback
        {
            void NotifySuccess(int aMsgNo, SDRVarSvr_ReadVals_Ret aResult, int aUserData);
        }

        /// <summary>
        /// Receives a decoded SDRVarSvr_WriteVals_Ret when a WriteValues call completes.
        /// </summary>
        public interface IvarSvr_WriteValuesDelegate : ISdrCallback
        {
            void NotifySuccess(int aMsgNo, SDRVarSvr_WriteVals_Ret aResult, int aUserData);
        }

        /// <summary>
        /// Receives the decoded string reply of ResultCode2String; the result is a plain string,
        /// not a reply object.
        /// </summary>
        public interface IvarSvr_ResultCode2StringDelegate : ISdrCallback
        {
            void NotifySuccess(int aMsgNo, string aResult, int aUserData);
        }

        /// <summary>
        /// Turns an IASyncCallback reply for Browse into typed delegate calls. It holds the
        /// delegate and SdrBase given by BeginvarSvr_Browse and is created only when that delegate
        /// is non-null.
        /// </summary>
        private class varSvr_BrowseCallback : IASyncCallback
        {
            private IvarSvr_BrowseDelegate mDelegate;
            /// <summary>
            /// Both fields are set once by the constructor; mSdr supplies CheckHResult and
            /// CreateReader when the reply arrives.
            /// </summary>
            private SdrBase mSdr;

            public varSvr_BrowseCallback(IvarSvr_BrowseDelegate aDelegate, SdrBase aSdr)
            {
                mDelegate = aDelegate;
                mSdr = aSdr;
            }

            /// <summary>
            /// CheckHResult runs before the reader is built from the raw aRets bytes. A clean
            /// EndReading leads to NotifySuccess; otherwise a ProtocolViolationException is
            /// reported. Any exception, including one thrown by NotifySuccess itself, is caught and
            /// passed to NotifyException, so one message can reach the delegate through both calls.
            /// </summary>
            public void ReceiveReplyASync(int aMsgNo, int aHResult, ref byte[] aRets, int aUserData)
            {
                try
                {
                    mSdr.CheckHResult(aHResult);
                    using (SdrReader reader = mSdr.CreateReader(aRets, aHResult))
                    {
                        SDRVarSvr_Browse_Ret result = new SDRVarSvr_Browse_Ret();
                        result.Read(reader);
                        if (reader.EndReading())
                        {
                            mDelegate.NotifySuccess(aMsgNo, result, aUserData);
                        }
                        else
                        {
                            // A reply that decoded but did not end cleanly is reported as a
                            // protocol violation, not as a success.
                            mDelegate.NotifyException(aMsgNo, new System.Net.ProtocolViolationException(), aUserData);
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Catching Exception covers CheckHResult, CreateReader, Read and NotifySuccess
                    // alike, and this block does not rethrow.
                    mDelegate.NotifyException(aMsgNo, ex, aUserData);
                }
            }
        }

        /// <summary>
        /// Typed callback for BrowseNext, identical in flow to the Browse callback and decoding the
        /// same reply type.
        /// </summary>
        private class varSvr_BrowseNextCallback : IASyncCallback
        {
            private IvarSvr_BrowseNextDelegate mDelegate;
            private SdrBase mSdr;

            public varSvr_BrowseNextCallback(IvarSvr_BrowseNextDelegate aDelegate, SdrBase aSdr)
            {
                mDelegate = aDelegate;
                mSdr = aSdr;
            }

            /// <summary>
            /// Same steps as the Browse callback: check the HResult, decode, then NotifySuccess or
            /// a protocol-violation NotifyException; any exception goes to NotifyException.
            /// </summary>
            public void ReceiveReplyASync(int aMsgNo, int aHResult, ref byte[] aRets, int aUserData)
            {
                try
                {
                    mSdr.CheckHResult(aHResult);
                    using (SdrReader reader = mSdr.CreateReader(aRets, aHResult))
                    {
                        SDRVarSvr_Browse_Ret result = new SDRVarSvr_Browse_Ret();
                        result.Read(reader);
                        if (reader.EndReading())
                        {
                            mDelegate.NotifySuccess(aMsgNo, result, aUserData);
                        }
                        else
                        {
                            mDelegate.NotifyException(aMsgNo, new System.Net.ProtocolViolationException(), aUserData);
                        }
                    }
                }
                catch (Exception ex)
                {
                    mDelegate.NotifyException(aMsgNo, ex, aUserData);
                }
            }
        }

        /// <summary>
        /// Typed callback for BrowsePaths2NodeIds, built by its Begin method only for a non-null
        /// delegate.
        /// </summary>
        private class varSvr_BrowsePaths2NodeIdsCallback : IASyncCallback
        {
            private IvarSvr_BrowsePaths2NodeIdsDelegate mDelegate;
            private SdrBase mSdr;

            public varSvr_BrowsePaths2NodeIdsCallback(IvarSvr_BrowsePaths2NodeIdsDelegate aDelegate, SdrBase aSdr)
            {
                mDelegate = aDelegate;
                mSdr = aSdr;
            }

            /// <summary>
            /// Decodes an SDRVarSvr_BPs2NIds_Ret from aRets; an HResult failure, a decode exception
            /// or an unclean end all end in NotifyException.
            /// </summary>
            public void ReceiveReplyASync(int aMsgNo, int aHResult, ref byte[] aRets, int aUserData)
            {
                try
                {
                    mSdr.CheckHResult(aHResult);
                    using (SdrReader reader = mSdr.CreateReader(aRets, aHResult))
                    {
                        SDRVarSvr_BPs2NIds_Ret result = new SDRVarSvr_BPs2NIds_Ret();
                        result.Read(reader);
                        if (reader.EndReading())
                        {
                            mDelegate.NotifySuccess(aMsgNo, result, aUserData);
                        }
                        else
                        {
                            mDelegate.NotifyException(aMsgNo, new System.Net.ProtocolViolationException(), aUserData);
                        }
                    }
                }
                catch (Exception ex)
                {
                    mDelegate.NotifyException(aMsgNo, ex, aUserData);
                }
            }
        }

        /// <summary>
        /// Typed callback for NodeIds2BrowsePaths, holding its delegate and SdrBase for the reply.
        /// </summary>
        private class varSvr_NodeIds2BrowsePathsCallback : IASyncCallback
        {
            private IvarSvr_NodeIds2BrowsePathsDelegate mDelegate;
            private SdrBase mSdr;

            public varSvr_NodeIds2BrowsePathsCallback(IvarSvr_NodeIds2BrowsePathsDelegate aDelegate, SdrBase aSdr)
            {
                mDelegate = aDelegate;
                mSdr = aSdr;
            }

            /// <summary>
            /// Decodes an SDRVarSvr_NIds2BPs_Ret, with the same split between success and exception
            /// as the other callbacks.
            /// </summary>
            public void ReceiveReplyASync(int aMsgNo, int aHResult, ref byte[] aRets, int aUserData)
            {
                try
                {
                    mSdr.CheckHResult(aHResult);
                    using (SdrReader reader = mSdr.CreateReader(aRets, aHResult))
                    {
                        SDRVarSvr_NIds2BPs_Ret result = new SDRVarSvr_NIds2BPs_Ret();
                        result.Read(reader);
                        if (reader.EndReading())
                        {
                            mDelegate.NotifySuccess(aMsgNo, result, aUserData);
                        }
                        else
                        {
                            mDelegate.NotifyException(aMsgNo, new System.Net.ProtocolViolationException(), aUserData);
                        }
                    }
                }
                catch (Exception ex)
                {
                    mDelegate.NotifyException(aMsgNo, ex, aUserData);
                }
            }
        }

        /// <summary>
        /// Typed callback for BrowseAttrs, holding its delegate and SdrBase for the reply.
        /// </summary>
        private class varSvr_BrowseAttrsCallback : IASyncCallback
        {
            private IvarSvr_BrowseAttrsDelegate mDelegate;
            private SdrBase mSdr;

            public varSvr_BrowseAttrsCallback(IvarSvr_BrowseAttrsDelegate aDelegate, SdrBase aSdr)
            {
                mDelegate = aDelegate;
                mSdr = aSdr;
            }

            /// <summary>
            /// Decodes an SDRVarSvr_BrowseAttrs_Ret; NotifySuccess is called only when EndReading
            /// returns true.
            /// </summary>
            public void ReceiveReplyASync(int aMsgNo, int aHResult, ref byte[] aRets, int aUserData)
            {
                try
                {
                    mSdr.CheckHResult(aHResult);
                    using (SdrReader reader = mSdr.CreateReader(aRets, aHResult))
                    {
                        SDRVarSvr_BrowseAttrs_Ret result = new SDRVarSvr_BrowseAttrs_Ret();
                        result.Read(reader);
                        if (reader.EndReading())
                        {
                            mDelegate.NotifySuccess(aMsgNo, result, aUserData);
                        }
                        else
                        {
                            mDelegate.NotifyException(aMsgNo, new System.Net.ProtocolViolationException(), aUserData);
                        }
                    }
                }
                catch (Exception ex)
                {
                    mDelegate.NotifyException(aMsgNo, ex, aUserData);
                }
            }
        }

        /// <summary>
        /// Typed callback for ReadValues, holding its delegate and SdrBase for the reply.
        /// </summary>
        private class varSvr_ReadValuesCallback : IASyncCallback
        {
            private IvarSvr_ReadValuesDelegate mDelegate;
            private SdrBase mSdr;

            public varSvr_ReadValuesCallback(IvarSvr_ReadValuesDelegate aDelegate, SdrBase aSdr)
            {
                mDelegate = aDelegate;
                mSdr = aSdr;
            }

            /// <summary>
            /// Decodes an SDRVarSvr_ReadVals_Ret from aRets after the HResult check, then notifies
            /// the delegate of success or exception.
            /// </summary>
            public void ReceiveReplyASync(int aMsgNo, int aHResult, ref byte[] aRets, int aUserData)
            {
                try
                {
                    mSdr.CheckHResult(aHResult);
                    using (SdrReader reader = mSdr.CreateReader(aRets, aHResult))
                    {
                        SDRVarSvr_ReadVals_Ret result = new SDRVarSvr_ReadVals_Ret();
                        result.Read(reader);
                        if (reader.EndReading())
                        {
                            mDelegate.NotifySuccess(aMsgNo, result, aUserData);
                        }
                        else
                        {
                            mDelegate.NotifyException(aMsgNo, new System.Net.ProtocolViolationException(), aUserData);
                        }
                    }
                }
                catch (Exception ex)
                {
                    mDelegate.NotifyException(aMsgNo, ex, aUserData);
                }
            }
        }

        /// <summary>
        /// Typed callback for WriteValues, holding its delegate and SdrBase for the reply.
        /// </summary>
        private class varSvr_WriteValuesCallback : IASyncCallback
        {
            private IvarSvr_WriteValuesDelegate mDelegate;
            private SdrBase mSdr;

            public varSvr_WriteValuesCallback(IvarSvr_WriteValuesDelegate aDelegate, SdrBase aSdr)
            {
                mDelegate = aDelegate;
                mSdr = aSdr;
            }

            /// <summary>
            /// Decodes an SDRVarSvr_WriteVals_Ret; an exception from NotifySuccess is also routed
            /// to NotifyException.
            /// </summary>
            public void ReceiveReplyASync(int aMsgNo, int aHResult, ref byte[] aRets, int aUserData)
            {
                try
                {
                    mSdr.CheckHResult(aHResult);
                    using (SdrReader reader = mSdr.CreateReader(aRets, aHResult))
                    {
                        SDRVarSvr_WriteVals_Ret result = new SDRVarSvr_WriteVals_Ret();
                        result.Read(reader);
                        if (reader.EndReading())
                        {
                            mDelegate.NotifySuccess(aMsgNo, result, aUserData);
                        }
                        else
                        {
                            mDelegate.NotifyException(aMsgNo, new System.Net.ProtocolViolationException(), aUserData);
                        }
                    }
                }
                catch (Exception ex)
                {
                    mDelegate.NotifyException(aMsgNo, ex, aUserData);
                }
            }
        }

        /// <summary>
        /// Typed callback for ResultCode2String, which decodes a string instead of a reply object.
        /// </summary>
        private class varSvr_ResultCode2StringCallback : IASyncCallback
        {
            private IvarSvr_ResultCode2StringDelegate mDelegate;
            private SdrBase mSdr;

            public varSvr_ResultCode2StringCallback(IvarSvr_ResultCode2StringDelegate aDelegate, SdrBase aSdr)
            {
                mDelegate = aDelegate;
                mSdr = aSdr;
            }

            public void ReceiveReplyASync(int aMsgNo, int aHResult, ref byte[] aRets, int aUserData)
            {
                try
                {
                    mSdr.CheckHResult(aHResult);
                    using (SdrReader reader = mSdr.CreateReader(aRets, aHResult))
                    {
                        // Uses the same 80 argument as the other ResultCode2String decoders before
                        // EndReading is checked.
                        string result = reader.ReadString(80);
                        if (reader.EndReading())
                        {
                            mDelegate.NotifySuccess(aMsgNo, result, aUserData);
                        }
                        else
                        {
                            mDelegate.NotifyException(aMsgNo, new System.Net.ProtocolViolationException(), aUserData);
                        }
                    }
                }
                catch (Exception ex)
                {
                    mDelegate.NotifyException(aMsgNo, ex, aUserData);
                }
            }
        }
    }

}
