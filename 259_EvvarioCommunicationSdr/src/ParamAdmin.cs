/*
 * Client-side calls for four remote parameter operations over an SdrBase connection: read one
 * parameter, write one, read a batch and write a batch. Each operation comes in three forms that
 * share one request encoding and one operation number. A blocking method sends the request and
 * decodes the reply. A Begin method sends it and returns a message number, and the matching End
 * method decodes the reply for that number. When a Begin method is given a delegate, a private
 * callback class decodes the reply and reports success or an exception to that delegate.
 */
namespace Evvario.Communication.Sdr {
    using System;
    using System.Collections;
    using System.Net.Sockets;
    using ToolsCommSvcDotNet;
    /// <summary>
    /// All members are static and the class holds no state; the SdrBase instance and station number
    /// are passed to each call, so one class serves any number of connections.
    /// </summary>
    public class ParamAdmin {
        /// <summary>
        /// Encodes the request, blocks in Call for the reply from aStation, then decodes one
        /// TParAdminGetParamResp from it. The returned bool is the value of EndReading, so oRes is
        /// filled in even when the method returns false; callers must check the bool before using
        /// oRes.
        /// </summary>
        public static bool GetParam(TParAdminGetParamRequ aArg, out TParAdminGetParamResp oRes, SdrBase aSdr, int aStation) {
            using (SdrWriter writer = aSdr.CreateWriter()) {
                aArg.Write(writer);
                // 3100 is the operation number shared with BeginGetParam, so the request and reply
                // encodings of the two forms must stay identical.
                using (SdrReader reader = aSdr.Call(writer, aStation, 3100, true)) {
                    oRes = new TParAdminGetParamResp();
                    oRes.Read(reader);
                    return reader.EndReading();
                }
            }
        }
        /// <summary>
        /// Sends the same request as GetParam without waiting and returns the message number from
        /// BeginCall, which is what EndGetParam takes as aMsgNo. With a null aDelegate no callback
        /// object is made and BeginCall receives null.
        /// </summary>
        public static int BeginGetParam(TParAdminGetParamRequ aArg, SdrBase aSdr, int aStation, ParamAdmin.IGetParamDelegate aDelegate, int aUserdata) {
            ParamAdmin.GetParamCallback callback = null;
            if ((aDelegate != null)) {
                callback = new ParamAdmin.GetParamCallback(aDelegate, aSdr);
            }
            using (SdrWriter writer = aSdr.CreateWriter()) {
                aArg.Write(writer);
                return aSdr.BeginCall(writer, aStation, 3100, callback, aUserdata, true);
            }
        }
        /// <summary>
        /// Decodes the reply for a message number from BeginGetParam in the same way GetParam
        /// decodes its direct reply; the returned flag again comes from EndReading.
        /// </summary>
        public static bool EndGetParam(out TParAdminGetParamResp oRes, SdrBase aSdr, int aMsgNo) {
            using (SdrReader reader = aSdr.EndCall(aMsgNo)) {
                oRes = new TParAdminGetParamResp();
                oRes.Read(reader);
                return reader.EndReading();
            }
        }
        /// <summary>
        /// The reply holds a single TParAdminParSvcErr read as an enum, so oRes is the decoded
        /// status and the bool only reports EndReading.
        /// </summary>
        public static bool SetParam(TParAdminSetParamRequ aArg, out TParAdminParSvcErr oRes, SdrBase aSdr, int aStation) {
            using (SdrWriter writer = aSdr.CreateWriter()) {
                aArg.Write(writer);
                using (SdrReader reader = aSdr.Call(writer, aStation, 3101, true)) {
                    oRes = ((TParAdminParSvcErr)(reader.ReadEnum(typeof(TParAdminParSvcErr))));
                    return reader.EndReading();
                }
            }
        }
        /// <summary>
        /// Sends the SetParam request under the same operation number without waiting; the delegate
        /// rule is the same as in BeginGetParam.
        /// </summary>
        public static int BeginSetParam(TParAdminSetParamRequ aArg, SdrBase aSdr, int aStation, ParamAdmin.ISetParamDelegate aDelegate, int aUserdata) {
            ParamAdmin.SetParamCallback callback = null;
            if ((aDelegate != null)) {
                callback = new ParamAdmin.SetParamCallback(aDelegate, aSdr);
            }
            using (SdrWriter writer = aSdr.CreateWriter()) {
                aArg.Write(writer);
                return aSdr.BeginCall(writer, aStation, 3101, callback, aUserdata, true);
            }
        }
        /// <summary>
        /// Reads the single status enum from the reply for aMsgNo, as SetParam does.
        /// </summary>
        public static bool EndSetParam(out TParAdminParSvcErr oRes, SdrBase aSdr, int aMsgNo) {
            using (SdrReader reader = aSdr.EndCall(aMsgNo)) {
                oRes = ((TParAdminParSvcErr)(reader.ReadEnum(typeof(TParAdminParSvcErr))));
                return reader.EndReading();
            }
        }
        /// <summary>
        /// Batches several reads into one message. The request is the element count as a uint
        /// followed by each request in list order, and the reply is a count followed by that many
        /// TParAdminGetParamResp. For example, two requests are written as count 2, then request 0
        /// and request 1, and a reply with count 2 yields a two-element array. An empty list sends
        /// count 0.
        /// </summary>
        public static bool MultiGetParam(IList aArg, out IList oRes, SdrBase aSdr, int aStation) {
            using (SdrWriter writer = aSdr.CreateWriter()) {
                // The list length is checked against int.MaxValue before the count is cast to uint
                // and written.
                SdrBase.CheckVLength(aArg, int.MaxValue);
                writer.WriteUInt(((uint)(aArg.Count)));
                // foreach casts every element to TParAdminGetParamRequ, so an element of another
                // type throws InvalidCastException, and a null element fails when Write is called
                // on it.
                foreach (TParAdminGetParamRequ item in aArg) {
                    item.Write(writer);
                }
                using (SdrReader reader = aSdr.Call(writer, aStation, 3102, true)) {
                    uint size = reader.ReadUInt();
                    // The count is checked against int.MaxValue before it is cast to int for the
                    // array size, because a uint above that limit would turn negative in the cast.
                    SdrBase.CheckLength(size, int.MaxValue);
                    // oRes is a TParAdminGetParamResp array exposed as IList, so callers cast each
                    // element back to that type.
                    oRes = new TParAdminGetParamResp[((int)(size))];
                    for (uint i = 0; (i < size); i++) {
                        oRes[((int)(i))] = new TParAdminGetParamResp();
                        ((TParAdminGetParamResp)(oRes[((int)(i))])).Read(reader);
                    }
                    return reader.EndReading();
                }
            }
        }
        /// <summary>
        /// Encodes the batch exactly as MultiGetParam does and sends it with the same operation
        /// number without waiting.
        /// </summary>
        public static int BeginMultiGetParam(IList aArg, SdrBase aSdr, int aStation, ParamAdmin.IMultiGetParamDelegate aDelegate, int aUserdata) {
            ParamAdmin.MultiGetParamCallback callback = null;
            if ((aDelegate != null)) {
                callback = new ParamAdmin.MultiGetParamCallback(aDelegate, aSdr);
            }
            using (SdrWriter writer = aSdr.CreateWriter()) {
                SdrBase.CheckVLength(aArg, int.MaxValue);
                writer.WriteUInt(((uint)(aArg.Count)));
                foreach (TParAdminGetParamRequ item in aArg) {
                    item.Write(writer);
                }
                return aSdr.BeginCall(writer, aStation, 3102, callback, aUserdata, true);
            }
        }
        /// <summary>
        /// Decodes a counted list of TParAdminGetParamResp for aMsgNo, with the same length check
        /// as MultiGetParam.
        /// </summary>
        public static bool EndMultiGetParam(out IList oRes, SdrBase aSdr, int aMsgNo) {
            using (SdrReader reader = aSdr.EndCall(aMsgNo)) {
                uint size = reader.ReadUInt();
                SdrBase.CheckLength(size, int.MaxValue);
                oRes = new TParAdminGetParamResp[((int)(size))];
                for (uint i = 0; (i < size); i++) {
                    oRes[((int)(i))] = new TParAdminGetParamResp();
                    ((TParAdminGetParamResp)(oRes[((int)(i))])).Read(reader);
                }
                return reader.EndReading();
            }
        }
        /// <summary>
        /// Uses the same framing as MultiGetParam but with TParAdminSetParamRequ elements. The
        /// reply is a count followed by that many TParAdminParSvcErr values, returned as an array
        /// behind IList.
        /// </summary>
        public static bool MultiSetParam(IList aArg, out IList oRes, SdrBase aSdr, int aStation) {
            using (SdrWriter writer = aSdr.CreateWriter()) {
                SdrBase.CheckVLength(aArg, int.MaxValue);
                writer.WriteUInt(((uint)(aArg.Count)));
                // Each element is cast to TParAdminSetParamRequ here, so a list of read requests
                // fails with InvalidCastException.
                foreach (TParAdminSetParamRequ item in aArg) {
                    item.Write(writer);
                }
                using (SdrReader reader = aSdr.Call(writer, aStation, 3103, true)) {
                    uint size = reader.ReadUInt();
                    SdrBase.CheckLength(size, int.MaxValue);
                    oRes = new TParAdminParSvcErr[((int)(size))];
                    for (uint i = 0; (i < size); i++) {
                        oRes[((int)(i))] = ((TParAdminParSvcErr)(reader.ReadEnum(typeof(TParAdminParSvcErr))));
                    }
                    return reader.EndReading();
                }
            }
        }
        /// <summary>
        /// Encodes the batch exactly as MultiSetParam does and sends it without waiting.
        /// </summary>
        public static int BeginMultiSetParam(IList aArg, SdrBase aSdr, int aStation, ParamAdmin.IMultiSetParamDelegate aDelegate, int aUserdata) {
            ParamAdmin.MultiSetParamCallback callback = null;
            if ((aDelegate != null)) {
                callback = new ParamAdmin.MultiSetParamCallback(aDelegate, aSdr);
            }
            using (SdrWriter writer = aSdr.CreateWriter()) {
                SdrBase.CheckVLength(aArg, int.MaxValue);
                writer.WriteUInt(((uint)(aArg.Count)));
                foreach (TParAdminSetParamRequ item in aArg) {
                    item.Write(writer);
                }
                return aSdr.BeginCall(writer, aStation, 3103, callback, aUserdata, true);
            }
        }
        /// <summary>
        /// Decodes a counted list of TParAdminParSvcErr for aMsgNo, as MultiSetParam does.
        /// </summary>
        public static bool EndMultiSetParam(out IList oRes, SdrBase aSdr, int aMsgNo) {
            using (SdrReader reader = aSdr.EndCall(aMsgNo)) {
                uint size = reader.ReadUInt();
                SdrBase.CheckLength(size, int.MaxValue);
                oRes = new TParAdminParSvcErr[((int)(size))];
                for (uint i = 0; (i < size); i++) {
                    oRes[((int)(i))] = ((TParAdminParSvcErr)(reader.ReadEnum(typeof(TParAdminParSvcErr))));
                }
                return reader.EndReading();
            }
        }
        /// <summary>
        /// Passed to BeginCall; it decodes a GetParam reply and routes the outcome to the caller's
        /// delegate, keeping the SdrBase only to check the result code and build a reader.
        /// </summary>
        private class GetParamCallback : IASyncCallback {
            private ParamAdmin.IGetParamDelegate mDelegate;
            private SdrBase mSdr;
            public GetParamCallback(ParamAdmin.IGetParamDelegate aDelegate, SdrBase aSdr) {
                this.mDelegate = aDelegate;
                this.mSdr = aSdr;
            }
            /// <summary>
            /// Runs when the reply arrives. CheckHResult and all decoding sit inside the try, so
            /// any exception goes to NotifyException, inherited from ISdrCallback, and does not
            /// escape. An exception thrown by NotifySuccess itself is caught as well and is
            /// reported again through NotifyException.
            /// </summary>
            public void ReceiveReplyASync(int aMsgNo, int aHResult, ref byte[] aRets, int aUserData) {
                try {
                    mSdr.CheckHResult(aHResult);
                    using (SdrReader reader = mSdr.CreateReader(aRets, aHResult)) {
                        TParAdminGetParamResp result = new TParAdminGetParamResp();
                        result.Read(reader);
                        if (reader.EndReading()) {
                            mDelegate.NotifySuccess(aMsgNo, result, aUserData);
                        }
                        else {
                            // A false EndReading becomes a ProtocolViolationException here, where
                            // the blocking and End forms return false instead.
                            mDelegate.NotifyException(aMsgNo, new System.Net.ProtocolViolationException(), aUserData);
                        }
                    }
                }
                catch (System.Exception e) {
                    mDelegate.NotifyException(aMsgNo, e, aUserData);
                }
            }
        }
        /// <summary>
        /// Follows the same flow as GetParamCallback but decodes a single TParAdminParSvcErr.
        /// </summary>
        private class SetParamCallback : IASyncCallback {
            private ParamAdmin.ISetParamDelegate mDelegate;
            private SdrBase mSdr;
            public SetParamCallback(ParamAdmin.ISetParamDelegate aDelegate, SdrBase aSdr) {
                this.mDelegate = aDelegate;
                this.mSdr = aSdr;
            }
            public void ReceiveReplyASync(int aMsgNo, int aHResult, ref byte[] aRets, int aUserData) {
                try {
                    mSdr.CheckHResult(aHResult);
                    using (SdrReader reader = mSdr.CreateReader(aRets, aHResult)) {
                        TParAdminParSvcErr result = ((TParAdminParSvcErr)(reader.ReadEnum(typeof(TParAdminParSvcErr))));
                        if (reader.EndReading()) {
                            mDelegate.NotifySuccess(aMsgNo, result, aUserData);
                        }
                        else {
                            mDelegate.NotifyException(aMsgNo, new System.Net.ProtocolViolationException(), aUserData);
                        }
                    }
                }
                catch (System.Exception e) {
                    mDelegate.NotifyException(aMsgNo, e, aUserData);
                }
            }
        }
        /// <summary>
        /// Follows the same flow as GetParamCallback but decodes a counted list of
        /// TParAdminGetParamResp, as EndMultiGetParam does.
        /// </summary>
        private class MultiGetParamCallback : IASyncCallback {
            private ParamAdmin.IMultiGetParamDelegate mDelegate;
            private SdrBase mSdr;
            public MultiGetParamCallback(ParamAdmin.IMultiGetParamDelegate aDelegate, SdrBase aSdr) {
                this.mDelegate = aDelegate;
                this.mSdr = aSdr;
            }
            public void ReceiveReplyASync(int aMsgNo, int aHResult, ref byte[] aRets, int aUserData) {
                try {
                    mSdr.CheckHResult(aHResult);
                    using (SdrReader reader = mSdr.CreateReader(aRets, aHResult)) {
                        IList result;
                        uint size = reader.ReadUInt();
                        SdrBase.CheckLength(size, int.MaxValue);
                        result = new TParAdminGetParamResp[((int)(size))];
                        for (uint i = 0; (i < size); i++) {
                            result[((int)(i))] = new TParAdminGetParamResp();
                            ((TParAdminGetParamResp)(result[((int)(i))])).Read(reader);
                        }
                        if (reader.EndReading()) {
                            mDelegate.NotifySuccess(aMsgNo, result, aUserData);
                        }
                        else {
                            mDelegate.NotifyException(aMsgNo, new System.Net.ProtocolViolationException(), aUserData);
                        }
                    }
                }
                catch (System.Exception e) {
                    mDelegate.NotifyException(aMsgNo, e, aUserData);
                }
            }
        }
        /// <summary>
        /// Follows the same flow but decodes a counted list of TParAdminParSvcErr, as
        /// EndMultiSetParam does.
        /// </summary>
        private class MultiSetParamCallback : IASyncCallback {
            private ParamAdmin.IMultiSetParamDelegate mDelegate;
            private SdrBase mSdr;
            public MultiSetParamCallback(ParamAdmin.IMultiSetParamDelegate aDelegate, SdrBase aSdr) {
                this.mDelegate = aDelegate;
                this.mSdr = aSdr;
            }
            public void ReceiveReplyASync(int aMsgNo, int aHResult, ref byte[] aRets, int aUserData) {
                try {
                    mSdr.CheckHResult(aHResult);
                    using (SdrReader reader = mSdr.CreateReader(aRets, aHResult)) {
                        IList result;
                        uint size = reader.ReadUInt();
                        SdrBase.CheckLength(size, int.MaxValue);
                        result = new TParAdminParSvcErr[((int)(size))];
                        for (uint i = 0; (i < size); i++) {
                            result[((int)(i))] = ((TParAdminParSvcErr)(reader.ReadEnum(typeof(TParAdminParSvcErr))));
                        }
                        if (reader.EndReading()) {
                            mDelegate.NotifySuccess(aMsgNo, result, aUserData);
                        }
                        else {
                            mDelegate.NotifyException(aMsgNo, new System.Net.ProtocolViolationException(), aUserData);
                        }
                    }
                }
                catch (System.Exception e) {
                    mDelegate.NotifyException(aMsgNo, e, aUserData);
                }
            }
        }
        /// <summary>
        /// Receives a fully decoded GetParam reply; result-code and decoding failures never reach
        /// NotifySuccess and arrive through NotifyException from ISdrCallback.
        /// </summary>
        public interface IGetParamDelegate : ISdrCallback {
            void NotifySuccess(int aMsgNo, TParAdminGetParamResp aResult, int aUserData);
        }
        public interface ISetParamDelegate : ISdrCallback {
            void NotifySuccess(int aMsgNo, TParAdminParSvcErr aResult, int aUserData);
        }
        /// <summary>
        /// The IList passed to NotifySuccess is a TParAdminGetParamResp array.
        /// </summary>
        public interface IMultiGetParamDelegate : ISdrCallback {
            void NotifySuccess(int aMsgNo, IList aResult, int aUserData);
        }
        /// <summary>
        /// Has the same signature as IMultiGetParamDelegate, but here the IList holds
        /// TParAdminParSvcErr values.
        /// </summary>
        public interface IMultiSetParamDelegate : ISdrCallback {
            void NotifySuccess(int aMsgNo, IList aResult, int aUserData);
        }
    }
}
