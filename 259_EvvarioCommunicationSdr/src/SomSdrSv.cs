/*
 * Each remote operation here is wrapped as a set of static members on top of an SdrBase
 * connection: a blocking method, a Begin method, a private callback class, an End method and a
 * delegate interface. The blocking method serializes its argument into an SdrWriter and sends it
 * to a station with aSdr.Call, together with a fixed constant and a bool flag. It then decodes the
 * returned SdrReader into its out value and returns the EndReading result. The Begin method sends
 * the same request through aSdr.BeginCall and, when a delegate is given, attaches a callback
 * object that later checks, decodes and reports the reply to that delegate. The End method decodes
 * the reader that aSdr.EndCall returns for a message number, and no state is shared between
 * operations or between calls.
 */
namespace Evvario.Communication.Sdr
{
    using System;


    /// <summary>
    /// Holds only static methods, private nested callback classes and public nested interfaces,
    /// with no fields of its own, so callers never need an instance and calls carry all their
    /// context in the SdrBase and station arguments.
    /// </summary>
    public class SomSdrSv
    {

        /// <summary>
        /// Blocking form: writes aArg, sends it to aStation with constant 24000 and decodes an
        /// SDRSovIdRet_1 from the reply. The returned bool is whatever reader.EndReading reports,
        /// so true depends on the reply being consumed as expected, not only on Call completing; an
        /// exception from Write, Call or Read leaves the method with no return value and propagates
        /// to the caller.
        /// </summary>
        public static bool svGetNullNode(TSdrVoid aArg, out SDRSovIdRet_1 oRes, SdrBase aSdr, int aStation)
        {
            // The writer's using block encloses the whole exchange, so the request buffer stays
            // alive until the reply has been read and is disposed even when Call or Read throws.
            using (SdrWriter writer = aSdr.CreateWriter())
            {
                // TSdrVoid is serialized through its own Write, so the bytes of this argument are
                // decided by that type and not by this method.
                aArg.Write(writer);
                // The constant 24000 and the false flag must stay identical to those in
                // BeginsvGetNullNode; otherwise the blocking and asynchronous forms would send
                // different requests for the same operation.
                using (SdrReader reader = aSdr.Call(writer, aStation, 24000, false))
                {
                    // oRes is assigned before Read, so the out parameter is set on every path that
                    // returns normally; Read then fills this fresh object in place from the
                    // reader.
                    oRes = new SDRSovIdRet_1();
                    oRes.Read(reader);
                    // EndReading is called while the reader is still open; the inner using block
                    // disposes the reader only after this value has been produced.
                    return reader.EndReading();
                }
            }
        }

        /// <summary>
        /// Asynchronous form of svGetNullNode: it builds the same request and passes it to
        /// aSdr.BeginCall, returning BeginCall's int unchanged. aUserdata is not inspected here; it
        /// travels with the request and is handed back to the callback as aUserData.
        /// </summary>
        public static int BeginsvGetNullNode(
            TSdrVoid aArg, 
            SdrBase aSdr, 
            int aStation, 
            IsvGetNullNodeDelegate aDelegate, 
            int aUserdata)
        {
            // Stays null when aDelegate is null, and null is then what BeginCall receives in place
            // of a callback object.
            svGetNullNodeCallback cb = null;
            if (aDelegate != null)
            {
                // A new callback object is made for each request; it keeps aSdr so the reply is
                // checked and decoded by the same connection object that sent it.
                cb = new svGetNullNodeCallback(aDelegate, aSdr);
            }
            using (SdrWriter writer = aSdr.CreateWriter())
            {
                aArg.Write(writer);
                // The writer is disposed as soon as BeginCall returns, so BeginCall must have
                // taken everything it needs from the writer before it returns.
                return aSdr.BeginCall(writer, aStation, 24000, cb, aUserdata, false);
            }
        }
        /// <summary>
        /// Adapts the IASyncCallback reply notification to IsvGetNullNodeDelegate by decoding an
        /// SDRSovIdRet_1 from the reply bytes and reporting the outcome through NotifySuccess or
        /// NotifyException.
        /// </summary>
        private class svGetNullNodeCallback : ToolsCommSvcDotNet.IASyncCallback
        {

            /// <summary>
            /// Receiver of the outcome; assigned only in the constructor, and BeginsvGetNullNode
            /// constructs this class only with a non-null delegate.
            /// </summary>
            private IsvGetNullNodeDelegate mDelegate;

            /// <summary>
            /// Used for two steps of reply handling: checking aHResult and building the reader over
            /// aRets.
            /// </summary>
            private SdrBase mSdr;

            public svGetNullNodeCallback(IsvGetNullNodeDelegate aDelegate, SdrBase aSdr)
            {
                this.mDelegate = aDelegate;
                this.mSdr = aSdr;
            }

            /// <summary>
            /// The order of steps matters: CheckHResult runs first, so if it throws, no reader is
            /// created and the exception goes straight to NotifyException; aRets is decoded only
            /// after the check returns.
            /// </summary>
            public void ReceiveReplyASync(int aMsgNo, int aHResult, ref byte[] aRets, int aUserData)
            {
                try
                {
                    this.mSdr.CheckHResult(aHResult);

                    // aHResult is handed to CreateReader as well as to CheckHResult. The delegate
                    // is notified while this reader is still open, and the reader is disposed when
                    // the notify call returns.
                    using (SdrReader reader = mSdr.CreateReader(aRets, aHResult))
                    {
                        SDRSovIdRet_1 oRes = new SDRSovIdRet_1();
                        oRes.Read(reader);
                        // A false result from EndReading is treated as a malformed reply and
                        // reported as a ProtocolViolationException without a message, so the
                        // partly read oRes is never delivered.
                        if (reader.EndReading())
                        {
                            // oRes is a fresh object for each reply, so the delegate can keep it
                            // after this call returns.
                            this.mDelegate.NotifySuccess(aMsgNo, oRes, aUserData);
                        }
                        else
                        {
                            this.mDelegate.NotifyException(aMsgNo, new System.Net.ProtocolViolationException(), aUserData);
                        }
                    }
                }
                catch (System.Exception e)
                {
                    // The try covers CheckHResult, CreateReader, Read and NotifySuccess itself, so
                    // an exception thrown inside the delegate's success handler is also reported
                    // back to that delegate through NotifyException.
                    this.mDelegate.NotifyException(aMsgNo, e, aUserData);
                }
            }
        }

        /// <summary>
        /// Decodes the reader that aSdr.EndCall returns for aMsgNo exactly as svGetNullNode decodes
        /// its reply, so the result type must stay SDRSovIdRet_1 in all three places.
        /// </summary>
        public static bool EndsvGetNullNode(out SDRSovIdRet_1 oRes, SdrBase aSdr, int aMsgNo)
        {
            using (SdrReader reader = aSdr.EndCall(aMsgNo))
            {
                oRes = new SDRSovIdRet_1();
                oRes.Read(reader);
                return reader.EndReading();
            }
        }
        /// <summary>
        /// Receiver for replies to BeginsvGetNullNode. Only the typed success method is declared
        /// here; NotifyException, which the callback also calls, must therefore be a member of
        /// ISdrCallback.
        /// </summary>
        public interface IsvGetNullNodeDelegate : ISdrCallback
        {

            /// <summary>
            /// aMsgNo and aUserData arrive unchanged from ReceiveReplyASync, so the implementer can
            /// match this result to the request that produced it.
            /// </summary>
            void NotifySuccess(int aMsgNo, SDRSovIdRet_1 aResult, int aUserData);
        }



        /// <summary>
        /// Sends an SDRSvBrowseNodes_1 with constant 24001 and decodes an SDRSovIdsRet_1.
        /// svBrowseNodesEx takes the same argument type but uses a different constant and result
        /// type, so the two cannot be swapped without changing the decoding.
        /// </summary>
        public static bool svBrowseNodes(SDRSvBrowseNodes_1 aArg, out SDRSovIdsRet_1 oRes, SdrBase aSdr, int aStation)
        {
            using (SdrWriter writer = aSdr.CreateWriter())
            {
                aArg.Write(writer);
                // 24001 and false must match BeginsvBrowseNodes; the same result type also has to
                // be used in the callback and in EndsvBrowseNodes.
                using (SdrReader reader = aSdr.Call(writer, aStation, 24001, false))
                {
                    oRes = new SDRSovIdsRet_1();
                    oRes.Read(reader);
                    return reader.EndReading();
                }
            }
        }

        /// <summary>
        /// Same request as svBrowseNodes, sent without waiting; the int from BeginCall is passed
        /// back to the caller unchanged, and aUserdata goes along to the callback.
        /// </summary>
        public static int BeginsvBrowseNodes(
            SDRSvBrowseNodes_1 aArg, 
            SdrBase aSdr, 
            int aStation, 
            IsvBrowseNodesDelegate aDelegate, 
            int aUserdata)
        {
            svBrowseNodesCallback cb = null;
            // Without a delegate no callback object exists, so nothing in this class will decode
            // the reply.
            if (aDelegate != null)
            {
                cb = new svBrowseNodesCallback(aDelegate, aSdr);
            }
            using (SdrWriter writer = aSdr.CreateWriter())
            {
                aArg.Write(writer);
                // The writer is disposed when this statement completes, so BeginCall must have
                // consumed the request before returning.
                return aSdr.BeginCall(writer, aStation, 24001, cb, aUserdata, false);
            }
        }
        /// <summary>
        /// Created once per BeginsvBrowseNodes call that has a delegate; it decodes SDRSovIdsRet_1
        /// replies and forwards them with the message number and user data.
        /// </summary>
        private class svBrowseNodesCallback : ToolsCommSvcDotNet.IASyncCallback
        {

            private IsvBrowseNodesDelegate mDelegate;

            private SdrBase mSdr;

            public svBrowseNodesCallback(IsvBrowseNodesDelegate aDelegate, SdrBase aSdr)
            {
                this.mDelegate = aDelegate;
                this.mSdr = aSdr;
            }

            /// <summary>
            /// Runs the check, decode and notify steps in that order; any exception from them,
            /// including one from NotifySuccess, ends in NotifyException.
            /// </summary>
            public void ReceiveReplyASync(int aMsgNo, int aHResult, ref byte[] aRets, int aUserData)
            {
                try
                {
                    this.mSdr.CheckHResult(aHResult);

                    using (SdrReader reader = mSdr.CreateReader(aRets, aHResult))
                    {
                        SDRSovIdsRet_1 oRes = new SDRSovIdsRet_1();
                        oRes.Read(reader);
                        // Only a reply that EndReading accepts reaches NotifySuccess; otherwise
                        // the delegate gets a ProtocolViolationException instead of the decoded
                        // object.
                        if (reader.EndReading())
                        {
                            this.mDelegate.NotifySuccess(aMsgNo, oRes, aUserData);
                        }
                        else
                        {
                            this.mDelegate.NotifyException(aMsgNo, new System.Net.ProtocolViolationException(), aUserData);
                        }
                    }
                }
                catch (System.Exception e)
                {
                    this.mDelegate.NotifyException(aMsgNo, e, aUserData);
                }
            }
        }

        /// <summary>
        /// Counterpart to BeginsvBrowseNodes for callers that read the reply themselves; it decodes
        /// the reader from EndCall for aMsgNo with the same SDRSovIdsRet_1 layout as the blocking
        /// form.
        /// </summary>
        public static bool EndsvBrowseNodes(out SDRSovIdsRet_1 oRes, SdrBase aSdr, int aMsgNo)
        {
            using (SdrReader reader = aSdr.EndCall(aMsgNo))
            {
                oRes = new SDRSovIdsRet_1();
                oRes.Read(reader);
                return reader.EndReading();
            }
        }
        /// <summary>
        /// The typed success callback for browse replies; failures reach the implementer through
        /// NotifyException from ISdrCallback.
        /// </summary>
        public interface IsvBrowseNodesDelegate : ISdrCallback
        {

            void NotifySuccess(int aMsgNo, SDRSovIdsRet_1 aResult, int aUserData);
        }



        /// <summary>
        /// Same argument type as svBrowseNodes, but the reply is decoded as SDRSovIdsExRet_1 and
        /// the constant is 24002; keeping the result type and the constant together is what
        /// separates the two operations.
        /// </summary>
        public static bool svBrowseNodesEx(SDRSvBrowseNodes_1 aArg, out SDRSovIdsExRet_1 oRes, SdrBase aSdr, int aStation)
        {
            using (SdrWriter writer = aSdr.CreateWriter())
            {
                aArg.Write(writer);
                // 24002 with false must be repeated unchanged in BeginsvBrowseNodesEx.
                using (SdrReader reader = aSdr.Call(writer, aStation, 24002, false))
                {
                    oRes = new SDRSovIdsExRet_1();
                    oRes.Read(reader);
                    return reader.EndReading();
                }
            }
        }

        /// <summary>
        /// Non-blocking variant of svBrowseNodesEx: it builds the identical request and hands it to
        /// BeginCall with an optional callback.
        /// </summary>
        public static int BeginsvBrowseNodesEx(
            SDRSvBrowseNodes_1 aArg, 
            SdrBase aSdr, 
            int aStation, 
            IsvBrowseNodesExDelegate aDelegate, 
            int aUserdata)
        {
            // Null means the caller supplied no delegate, and BeginCall is given no callback
            // object.
            svBrowseNodesExCallback cb = null;
            if (aDelegate != null)
            {
                cb = new svBrowseNodesExCallback(aDelegate, aSdr);
            }
            using (SdrWriter writer = aSdr.CreateWriter())
            {
                aArg.Write(writer);
                // Disposing the writer right after this return requires BeginCall to have finished
                // with it already.
                return aSdr.BeginCall(writer, aStation, 24002, cb, aUserdata, false);
            }
        }
        /// <summary>
        /// Decodes SDRSovIdsExRet_1 replies for BeginsvBrowseNodesEx; using SDRSovIdsRet_1 here
        /// instead would decode the reply with the wrong layout.
        /// </summary>
        private class svBrowseNodesExCallback : ToolsCommSvcDotNet.IASyncCallback
        {

            private IsvBrowseNodesExDelegate mDelegate;

            private SdrBase mSdr;

            public svBrowseNodesExCallback(IsvBrowseNodesExDelegate aDelegate, SdrBase aSdr)
            {
                this.mDelegate = aDelegate;
                this.mSdr = aSdr;
            }

            /// <summary>
            /// The HRESULT is checked before the reply bytes are touched, and every failure along
            /// the way is routed into NotifyException.
            /// </summary>
            public void ReceiveReplyASync(int aMsgNo, int aHResult, ref byte[] aRets, int aUserData)
            {
                try
                {
                    this.mSdr.CheckHResult(aHResult);

                    using (SdrReader reader = mSdr.CreateReader(aRets, aHResult))
                    {
                        SDRSovIdsExRet_1 oRes = new SDRSovIdsExRet_1();
                        oRes.Read(reader);
                        // An incompletely consumed reply becomes a ProtocolViolationException for
                        // the delegate.
                        if (reader.EndReading())
                        {
                            this.mDelegate.NotifySuccess(aMsgNo, oRes, aUserData);
                        }
                        else
                        {
                            this.mDelegate.NotifyException(aMsgNo, new System.Net.ProtocolViolationException(), aUserData);
                        }
                    }
                }
                catch (System.Exception e)
                {
                    this.mDelegate.NotifyException(aMsgNo, e, aUserData);
                }
            }
        }

        /// <summary>
        /// Reads the reply for aMsgNo from EndCall and decodes it exactly as the blocking form
        /// does, returning the EndReading result.
        /// </summary>
        public static bool EndsvBrowseNodesEx(out SDRSovIdsExRet_1 oRes, SdrBase aSdr, int aMsgNo)
        {
            using (SdrReader reader = aSdr.EndCall(aMsgNo))
            {
                oRes = new SDRSovIdsExRet_1();
                oRes.Read(reader);
                return reader.EndReading();
            }
        }
        /// <summary>
        /// Implementers receive the decoded SDRSovIdsExRet_1 here; errors come through the
        /// inherited NotifyException.
        /// </summary>
        public interface IsvBrowseNodesExDelegate : ISdrCallback
        {

            void NotifySuccess(int aMsgNo, SDRSovIdsExRet_1 aResult, int aUserData);
        }



        /// <summary>
        /// Takes an SDRSovId_1, sends it with constant 24010 and decodes an SDRSvNodeNameRet_1;
        /// svGetNodeNames is the variant that takes SDRSovIds_1 and returns the plural result type.
        /// </summary>
        public static bool svGetNodeName(SDRSovId_1 aArg, out SDRSvNodeNameRet_1 oRes, SdrBase aSdr, int aStation)
        {
            using (SdrWriter writer = aSdr.CreateWriter())
            {
                aArg.Write(writer);
                // Constant 24010 and flag false are duplicated in BeginsvGetNodeName and must
                // change together.
                using (SdrReader reader = aSdr.Call(writer, aStation, 24010, false))
                {
                    oRes = new SDRSvNodeNameRet_1();
                    oRes.Read(reader);
                    return reader.EndReading();
                }
            }
        }

        /// <summary>
        /// Builds the same SDRSovId_1 request as svGetNodeName and starts it through BeginCall,
        /// returning BeginCall's int.
        /// </summary>
        public static int BeginsvGetNodeName(
            SDRSovId_1 aArg, 
            SdrBase aSdr, 
            int aStation, 
            IsvGetNodeNameDelegate aDelegate, 
            int aUserdata)
        {
            // Left null when aDelegate is null, in which case BeginCall receives null as the
            // callback.
            svGetNodeNameCallback cb = null;
            if (aDelegate != null)
            {
                cb = new svGetNodeNameCallback(aDelegate, aSdr);
            }
            using (SdrWriter writer = aSdr.CreateWriter())
            {
                aArg.Write(writer);
                // The using block disposes the writer immediately after BeginCall returns.
                return aSdr.BeginCall(writer, aStation, 24010, cb, aUserdata, false);
            }
        }
        /// <summary>
        /// Decodes SDRSvNodeNameRet_1 replies and hands them, together with the message number and
        /// user data, to IsvGetNodeNameDelegate.
        /// </summary>
        private class svGetNodeNameCallback : ToolsCommSvcDotNet.IASyncCallback
        {

            private IsvGetNodeNameDelegate mDelegate;

            private SdrBase mSdr;

            public svGetNodeNameCallback(IsvGetNodeNameDelegate aDelegate, SdrBase aSdr)
            {
                this.mDelegate = aDelegate;
                this.mSdr = aSdr;
            }

            /// <summary>
            /// CheckHResult must succeed before CreateReader runs; a thrown exception at any step,
            /// including in NotifySuccess, is reported through NotifyException.
            /// </summary>
            public void ReceiveReplyASync(int aMsgNo, int aHResult, ref byte[] aRets, int aUserData)
            {
                try
                {
                    this.mSdr.CheckHResult(aHResult);

                    using (SdrReader reader = mSdr.CreateReader(aRets, aHResult))
                    {
                        SDRSvNodeNameRet_1 oRes = new SDRSvNodeNameRet_1();
                        oRes.Read(reader);
                        // When EndReading returns false, the delegate is told about a
                        // ProtocolViolationException rather than receiving the node name result.
                        if (reader.EndReading())
                        {
                            this.mDelegate.NotifySuccess(aMsgNo, oRes, aUserData);
                        }
                        else
                        {
                            this.mDelegate.NotifyException(aMsgNo, new System.Net.ProtocolViolationException(), aUserData);
                        }
                    }
                }
                catch (System.Exception e)
                {
                    this.mDelegate.NotifyException(aMsgNo, e, aUserData);
                }
            }
        }

        /// <summary>
        /// Decoding matches svGetNodeName; only the source of the reader differs, coming from
        /// EndCall for aMsgNo.
        /// </summary>
        public static bool EndsvGetNodeName(out SDRSvNodeNameRet_1 oRes, SdrBase aSdr, int aMsgNo)
        {
            using (SdrReader reader = aSdr.EndCall(aMsgNo))
            {
                oRes = new SDRSvNodeNameRet_1();
                oRes.Read(reader);
                return reader.EndReading();
            }
        }
        /// <summary>
        /// Success callback for single node name replies, with failures delivered through
        /// ISdrCallback.
        /// </summary>
        public interface IsvGetNodeNameDelegate : ISdrCallback
        {

            void NotifySuccess(int aMsgNo, SDRSvNodeNameRet_1 aResult, int aUserData);
        }



        /// <summary>
        /// Sends an SDRSovIds_1 with constant 24011 and decodes an SDRSvNodeNamesRet_1 as the reply
        /// to the whole list.
        /// </summary>
        public static bool svGetNodeNames(SDRSovIds_1 aArg, out SDRSvNodeNamesRet_1 oRes, SdrBase aSdr, int aStation)
        {
            using (SdrWriter writer = aSdr.CreateWriter())
            {
                aArg.Write(writer);
                // 24011 and false must stay identical in BeginsvGetNodeNames.
                using (SdrReader reader = aSdr.Call(writer, aStation, 24011, false))
                {
                    oRes = new SDRSvNodeNamesRet_1();
                    oRes.Read(reader);
                    return reader.EndReading();
                }
            }
        }

        /// <summary>
        /// Asynchronous form of svGetNodeNames; the request is written the same way and the int
        /// from BeginCall is returned unchanged.
        /// </summary>
        public static int BeginsvGetNodeNames(
            SDRSovIds_1 aArg, 
            SdrBase aSdr, 
            int aStation, 
            IsvGetNodeNamesDelegate aDelegate, 
            int aUserdata)
        {
            // Only created when a delegate is supplied; otherwise BeginCall receives null.
            svGetNodeNamesCallback cb = null;
            if (aDelegate != null)
            {
                cb = new svGetNodeNamesCallback(aDelegate, aSdr);
            }
            using (SdrWriter writer = aSdr.CreateWriter())
            {
                aArg.Write(writer);
                // BeginCall must have taken the request before the writer is disposed at the end
                // of this block.
                return aSdr.BeginCall(writer, aStation, 24011, cb, aUserdata, false);
            }
        }
        /// <summary>
        /// Decodes SDRSvNodeNamesRet_1 replies for BeginsvGetNodeNames.
        /// </summary>
        private class svGetNodeNamesCallback : ToolsCommSvcDotNet.IASyncCallback
        {

            private IsvGetNodeNamesDelegate mDelegate;

            private SdrBase mSdr;

            public svGetNodeNamesCallback(IsvGetNodeNamesDelegate aDelegate, SdrBase aSdr)
            {
                this.mDelegate = aDelegate;
                this.mSdr = aSdr;
            }

            /// <summary>
            /// Checks the HRESULT, then decodes the reply and notifies the delegate; exceptions
            /// from any of these steps go to NotifyException.
            /// </summary>
            public void ReceiveReplyASync(int aMsgNo, int aHResult, ref byte[] aRets, int aUserData)
            {
                try
                {
                    this.mSdr.CheckHResult(aHResult);

                    using (SdrReader reader = mSdr.CreateReader(aRets, aHResult))
                    {
                        SDRSvNodeNamesRet_1 oRes = new SDRSvNodeNamesRet_1();
                        oRes.Read(reader);
                        // A false EndReading is reported as a ProtocolViolationException instead
                        // of delivering the decoded names.
                        if (reader.EndReading())
                        {
                            this.mDelegate.NotifySuccess(aMsgNo, oRes, aUserData);
                        }
                        else
                        {
                            this.mDelegate.NotifyException(aMsgNo, new System.Net.ProtocolViolationException(), aUserData);
                        }
                    }
                }
                catch (System.Exception e)
                {
                    this.mDelegate.NotifyException(aMsgNo, e, aUserData);
                }
            }
        }

        /// <summary>
        /// Decodes the reader for aMsgNo as SDRSvNodeNamesRet_1, the same type the blocking form
        /// and the callback use.
        /// </summary>
        public static bool EndsvGetNodeNames(out SDRSvNodeNamesRet_1 oRes, SdrBase aSdr, int aMsgNo)
        {
            using (SdrReader reader = aSdr.EndCall(aMsgNo))
            {
                oRes = new SDRSvNodeNamesRet_1();
                oRes.Read(reader);
                return reader.EndReading();
            }
        }
        /// <summary>
        /// Receives the decoded names result; NotifyException comes from ISdrCallback.
        /// </summary>
        public interface IsvGetNodeNamesDelegate : ISdrCallback
        {

            void NotifySuccess(int aMsgNo, SDRSvNodeNamesRet_1 aResult, int aUserData);
        }



        /// <summary>
        /// Sends an SDRSovId_1 with constant 24012 and decodes an SDRSvNodePathRet_1; the argument
        /// type is the same as svGetNodeName, so only the constant and result type select this
        /// operation.
        /// </summary>
        public static bool svGetNodePath(SDRSovId_1 aArg, out SDRSvNodePathRet_1 oRes, SdrBase aSdr, int aStation)
        {
            using (SdrWriter writer = aSdr.CreateWriter())
            {
                aArg.Write(writer);
                // Because svGetNodeName uses the same argument type, a wrong constant here would
                // still serialize and send without complaint, so 24012 has to be checked by eye
                // against BeginsvGetNodePath.
                using (SdrReader reader = aSdr.Call(writer, aStation, 24012, false))
                {
                    oRes = new SDRSvNodePathRet_1();
                    oRes.Read(reader);
                    return reader.EndReading();
                }
            }
        }

        /// <summary>
        /// Starts the svGetNodePath request without blocking and returns BeginCall's int.
        /// </summary>
        public static int BeginsvGetNodePath(
            SDRSovId_1 aArg, 
            SdrBase aSdr, 
            int aStation, 
            IsvGetNodePathDelegate aDelegate, 
            int aUserdata)
        {
            // Null when aDelegate is null; BeginCall then has no callback object for this request.
            svGetNodePathCallback cb = null;
            if (aDelegate != null)
            {
                cb = new svGetNodePathCallback(aDelegate, aSdr);
            }
            using (SdrWriter writer = aSdr.CreateWriter())
            {
                aArg.Write(writer);
                // The writer is disposed right after BeginCall, so the call must not rely on it
                // afterwards.
                return aSdr.BeginCall(writer, aStation, 24012, cb, aUserdata, false);
            }
        }
        /// <summary>
        /// Decodes SDRSvNodePathRet_1 replies and forwards them to IsvGetNodePathDelegate.
        /// </summary>
        private class svGetNodePathCallback : ToolsCommSvcDotNet.IASyncCallback
        {

            private IsvGetNodePathDelegate mDelegate;

            private SdrBase mSdr;

            public svGetNodePathCallback(IsvGetNodePathDelegate aDelegate, SdrBase aSdr)
            {
                this.mDelegate = aDelegate;
                this.mSdr = aSdr;
            }

            /// <summary>
            /// CheckHResult first, then decoding, then notification; every exception, including one
            /// from NotifySuccess, ends in NotifyException.
            /// </summary>
            public void ReceiveReplyASync(int aMsgNo, int aHResult, ref byte[] aRets, int aUserData)
            {
                try
                {
                    this.mSdr.CheckHResult(aHResult);

                    using (SdrReader reader = mSdr.CreateReader(aRets, aHResult))
                    {
                        SDRSvNodePathRet_1 oRes = new SDRSvNodePathRet_1();
                        oRes.Read(reader);
                        // A reply that is not read to its expected end is reported as a
                        // ProtocolViolationException.
                        if (reader.EndReading())
                        {
                            this.mDelegate.NotifySuccess(aMsgNo, oRes, aUserData);
                        }
                        else
                        {
                            this.mDelegate.NotifyException(aMsgNo, new System.Net.ProtocolViolationException(), aUserData);
                        }
                    }
                }
                catch (System.Exception e)
                {
                    this.mDelegate.NotifyException(aMsgNo, e, aUserData);
                }
            }
        }

        /// <summary>
        /// Reads the reply for aMsgNo through EndCall using the same SDRSvNodePathRet_1 decoding as
        /// the blocking form.
        /// </summary>
        public static bool EndsvGetNodePath(out SDRSvNodePathRet_1 oRes, SdrBase aSdr, int aMsgNo)
        {
            using (SdrReader reader = aSdr.EndCall(aMsgNo))
            {
                oRes = new SDRSvNodePathRet_1();
                oRes.Read(reader);
                return reader.EndReading();
            }
        }
        /// <summary>
        /// Typed success notification for node path replies.
        /// </summary>
        public interface IsvGetNodePathDelegate : ISdrCallback
        {

            void NotifySuccess(int aMsgNo, SDRSvNodePathRet_1 aResult, int aUserData);
        }



        /// <summary>
        /// Sends an SDRSovIds_1 with constant 24013 and decodes an SDRSvNodePathsRet_1;
        /// svGetNodeNames shares the argument type, so the constant is what tells the two apart.
        /// </summary>
        public static bool svGetNodePaths(SDRSovIds_1 aArg, out SDRSvNodePathsRet_1 oRes, SdrBase aSdr, int aStation)
        {
            using (SdrWriter writer = aSdr.CreateWriter())
            {
                aArg.Write(writer);
                // 24013 and false are repeated in BeginsvGetNodePaths and must change together
                // with this line.
                using (SdrReader reader = aSdr.Call(writer, aStation, 24013, false))
                {
                    oRes = new SDRSvNodePathsRet_1();
                    oRes.Read(reader);
                    return reader.EndReading();
                }
            }
        }

        /// <summary>
        /// Same request as svGetNodePaths, sent through BeginCall with an optional callback.
        /// </summary>
        public static int BeginsvGetNodePaths(
            SDRSovIds_1 aArg, 
            SdrBase aSdr, 
            int aStation, 
            IsvGetNodePathsDelegate aDelegate, 
            int aUserdata)
        {
            // Stays null without a delegate.
            svGetNodePathsCallback cb = null;
            if (aDelegate != null)
            {
                cb = new svGetNodePathsCallback(aDelegate, aSdr);
            }
            using (SdrWriter writer = aSdr.CreateWriter())
            {
                aArg.Write(writer);
                // BeginCall has to finish with the writer before this block disposes it.
                return aSdr.BeginCall(writer, aStation, 24013, cb, aUserdata, false);
            }
        }
        /// <summary>
        /// Decodes SDRSvNodePathsRet_1 replies for BeginsvGetNodePaths.
        /// </summary>
        private class svGetNodePathsCallback : ToolsCommSvcDotNet.IASyncCallback
        {

            private IsvGetNodePathsDelegate mDelegate;

            private SdrBase mSdr;

            public svGetNodePathsCallback(IsvGetNodePathsDelegate aDelegate, SdrBase aSdr)
            {
                this.mDelegate = aDelegate;
                this.mSdr = aSdr;
            }

            /// <summary>
            /// The HRESULT check precedes any reading of aRets; failures are reported through
            /// NotifyException.
            /// </summary>
            public void ReceiveReplyASync(int aMsgNo, int aHResult, ref byte[] aRets, int aUserData)
            {
                try
                {
                    this.mSdr.CheckHResult(aHResult);

                    using (SdrReader reader = mSdr.CreateReader(aRets, aHResult))
                    {
                        SDRSvNodePathsRet_1 oRes = new SDRSvNodePathsRet_1();
                        oRes.Read(reader);
                        // A false EndReading sends a ProtocolViolationException to the delegate
                        // instead of the decoded paths.
                        if (reader.EndReading())
                        {
                            this.mDelegate.NotifySuccess(aMsgNo, oRes, aUserData);
                        }
                        else
                        {
                            this.mDelegate.NotifyException(aMsgNo, new System.Net.ProtocolViolationException(), aUserData);
                        }
                    }
                }
                catch (System.Exception e)
                {
                    this.mDelegate.NotifyException(aMsgNo, e, aUserData);
                }
            }
        }

        /// <summary>
        /// Decodes the reader from EndCall for aMsgNo as SDRSvNodePathsRet_1.
        /// </summary>
        public static bool EndsvGetNodePaths(out SDRSvNodePathsRet_1 oRes, SdrBase aSdr, int aMsgNo)
        {
            using (SdrReader reader = aSdr.EndCall(aMsgNo))
            {
                oRes = new SDRSvNodePathsRet_1();
                oRes.Read(reader);
                return reader.EndReading();
            }
        }
        /// <summary>
        /// Receives decoded path lists for asynchronous svGetNodePaths calls.
        /// </summary>
        public interface IsvGetNodePathsDelegate : ISdrCallback
        {

            void NotifySuccess(int aMsgNo, SDRSvNodePathsRet_1 aResult, int aUserData);
        }



        /// <summary>
        /// Sends an SDRSovId_1 with constant 24014 and decodes an SDRSovMainIdRet_1, the same
        /// result type that svGetAbsNodeIdFromPath decodes from a string argument.
        /// </summary>
        public static bool svGetAbsNodeId(SDRSovId_1 aArg, out SDRSovMainIdRet_1 oRes, SdrBase aSdr, int aStation)
        {
            using (SdrWriter writer = aSdr.CreateWriter())
            {
                aArg.Write(writer);
                // Constant 24014 and false are shared with BeginsvGetAbsNodeId.
                using (SdrReader reader = aSdr.Call(writer, aStation, 24014, false))
                {
                    oRes = new SDRSovMainIdRet_1();
                    oRes.Read(reader);
                    return reader.EndReading();
                }
            }
        }

        /// <summary>
        /// Builds the svGetAbsNodeId request and starts it through BeginCall; the int result is
        /// passed back to the caller unchanged.
        /// </summary>
        public static int BeginsvGetAbsNodeId(
            SDRSovId_1 aArg, 
            SdrBase aSdr, 
            int aStation, 
            IsvGetAbsNodeIdDelegate aDelegate, 
            int aUserdata)
        {
            // Null unless a delegate is passed in.
            svGetAbsNodeIdCallback cb = null;
            if (aDelegate != null)
            {
                cb = new svGetAbsNodeIdCallback(aDelegate, aSdr);
            }
            using (SdrWriter writer = aSdr.CreateWriter())
            {
                aArg.Write(writer);
                // The writer's lifetime ends right after BeginCall returns.
                return aSdr.BeginCall(writer, aStation, 24014, cb, aUserdata, false);
            }
        }
        /// <summary>
        /// Decodes SDRSovMainIdRet_1 replies and notifies IsvGetAbsNodeIdDelegate.
        /// </summary>
        private class svGetAbsNodeIdCallback : ToolsCommSvcDotNet.IASyncCallback
        {

            private IsvGetAbsNodeIdDelegate mDelegate;

            private SdrBase mSdr;

            public svGetAbsNodeIdCallback(IsvGetAbsNodeIdDelegate aDelegate, SdrBase aSdr)
            {
                this.mDelegate = aDelegate;
                this.mSdr = aSdr;
            }

            /// <summary>
            /// Checks aHResult before decoding; exceptions from checking, decoding or NotifySuccess
            /// are all turned into a NotifyException call.
            /// </summary>
            public void ReceiveReplyASync(int aMsgNo, int aHResult, ref byte[] aRets, int aUserData)
            {
                try
                {
                    this.mSdr.CheckHResult(aHResult);

                    using (SdrReader reader = mSdr.CreateReader(aRets, aHResult))
                    {
                        SDRSovMainIdRet_1 oRes = new SDRSovMainIdRet_1();
                        oRes.Read(reader);
                        // Replies that EndReading rejects become a ProtocolViolationException.
                        if (reader.EndReading())
                        {
                            this.mDelegate.NotifySuccess(aMsgNo, oRes, aUserData);
                        }
                        else
                        {
                            this.mDelegate.NotifyException(aMsgNo, new System.Net.ProtocolViolationException(), aUserData);
                        }
                    }
                }
                catch (System.Exception e)
                {
                    this.mDelegate.NotifyException(aMsgNo, e, aUserData);
                }
            }
        }

        /// <summary>
        /// EndCall supplies the reader for aMsgNo, which is decoded as SDRSovMainIdRet_1 just as in
        /// the blocking form.
        /// </summary>
        public static bool EndsvGetAbsNodeId(out SDRSovMainIdRet_1 oRes, SdrBase aSdr, int aMsgNo)
        {
            using (SdrReader reader = aSdr.EndCall(aMsgNo))
            {
                oRes = new SDRSovMainIdRet_1();
                oRes.Read(reader);
                return reader.EndReading();
            }
        }
        /// <summary>
        /// Success callback carrying the decoded SDRSovMainIdRet_1.
        /// </summary>
        public interface IsvGetAbsNodeIdDelegate : ISdrCallback
        {

            void NotifySuccess(int aMsgNo, SDRSovMainIdRet_1 aResult, int aUserData);
        }



        /// <summary>
        /// Sends an SDRSovIds_1 with constant 24015 and decodes an SDRSovMainIdsRet_1, the same
        /// result type that svGetAbsNodeIdsFromPaths returns.
        /// </summary>
        public static bool svGetAbsNodeIds(SDRSovIds_1 aArg, out SDRSovMainIdsRet_1 oRes, SdrBase aSdr, int aStation)
        {
            using (SdrWriter writer = aSdr.CreateWriter())
            {
                aArg.Write(writer);
                // 24015 and false must match BeginsvGetAbsNodeIds.
                using (SdrReader reader = aSdr.Call(writer, aStation, 24015, false))
                {
                    oRes = new SDRSovMainIdsRet_1();
                    oRes.Read(reader);
                    return reader.EndReading();
                }
            }
        }

        /// <summary>
        /// Asynchronous form of svGetAbsNodeIds, writing the same SDRSovIds_1 request.
        /// </summary>
        public static int BeginsvGetAbsNodeIds(
            SDRSovIds_1 aArg, 
            SdrBase aSdr, 
            int aStation, 
            IsvGetAbsNodeIdsDelegate aDelegate, 
            int aUserdata)
        {
            // With a null aDelegate, BeginCall is given no callback object.
            svGetAbsNodeIdsCallback cb = null;
            if (aDelegate != null)
            {
                cb = new svGetAbsNodeIdsCallback(aDelegate, aSdr);
            }
            using (SdrWriter writer = aSdr.CreateWriter())
            {
                aArg.Write(writer);
                // The writer is disposed as this statement completes.
                return aSdr.BeginCall(writer, aStation, 24015, cb, aUserdata, false);
            }
        }
        /// <summary>
        /// Decodes SDRSovMainIdsRet_1 replies for BeginsvGetAbsNodeIds.
        /// </summary>
        private class svGetAbsNodeIdsCallback : ToolsCommSvcDotNet.IASyncCallback
        {

            private IsvGetAbsNodeIdsDelegate mDelegate;

            private SdrBase mSdr;

            public svGetAbsNodeIdsCallback(IsvGetAbsNodeIdsDelegate aDelegate, SdrBase aSdr)
            {
                this.mDelegate = aDelegate;
                this.mSdr = aSdr;
            }

            /// <summary>
            /// Runs the HRESULT check, decoding and notification in that order, with a single catch
            /// reporting any exception to the delegate.
            /// </summary>
            public void ReceiveReplyASync(int aMsgNo, int aHResult, ref byte[] aRets, int aUserData)
            {
                try
                {
                    this.mSdr.CheckHResult(aHResult);

                    using (SdrReader reader = mSdr.CreateReader(aRets, aHResult))
                    {
                        SDRSovMainIdsRet_1 oRes = new SDRSovMainIdsRet_1();
                        oRes.Read(reader);
                        // The decoded result reaches NotifySuccess only if EndReading accepts the
                        // reply.
                        if (reader.EndReading())
                        {
                            this.mDelegate.NotifySuccess(aMsgNo, oRes, aUserData);
                        }
                        else
                        {
                            this.mDelegate.NotifyException(aMsgNo, new System.Net.ProtocolViolationException(), aUserData);
                        }
                    }
                }
                catch (System.Exception e)
                {
                    this.mDelegate.NotifyException(aMsgNo, e, aUserData);
                }
            }
        }

        /// <summary>
        /// Decodes the reply for aMsgNo from EndCall as SDRSovMainIdsRet_1.
        /// </summary>
        public static bool EndsvGetAbsNodeIds(out SDRSovMainIdsRet_1 oRes, SdrBase aSdr, int aMsgNo)
        {
            using (SdrReader reader = aSdr.EndCall(aMsgNo))
            {
                oRes = new SDRSovMainIdsRet_1();
                oRes.Read(reader);
                return reader.EndReading();
            }
        }
        /// <summary>
        /// Typed success callback for the list form of the absolute id lookup.
        /// </summary>
        public interface IsvGetAbsNodeIdsDelegate : ISdrCallback
        {

            void NotifySuccess(int aMsgNo, SDRSovMainIdsRet_1 aResult, int aUserData);
        }



        /// <summary>
        /// Unlike most operations here, the argument is a plain string written with
        /// WriteString(aArg, 256) rather than by an object's own Write; the reply is decoded as
        /// SDRSovMainIdRet_1 under constant 24016.
        /// </summary>
        public static bool svGetAbsNodeIdFromPath(string aArg, out SDRSovMainIdRet_1 oRes, SdrBase aSdr, int aStation)
        {
            using (SdrWriter writer = aSdr.CreateWriter())
            {
                // The 256 passed to WriteString appears again in BeginsvGetAbsNodeIdFromPath; both
                // forms must use the same value so that they send the same request.
                writer.WriteString(aArg, 256);
                // 24016 and false must match the Begin form.
                using (SdrReader reader = aSdr.Call(writer, aStation, 24016, false))
                {
                    oRes = new SDRSovMainIdRet_1();
                    oRes.Read(reader);
                    return reader.EndReading();
                }
            }
        }

        /// <summary>
        /// Writes aArg with WriteString(aArg, 256), as the blocking form does, and starts the
        /// request through BeginCall.
        /// </summary>
        public static int BeginsvGetAbsNodeIdFromPath(
            string aArg, 
            SdrBase aSdr, 
            int aStation, 
            IsvGetAbsNodeIdFromPathDelegate aDelegate, 
            int aUserdata)
        {
            // Null when the caller passes no delegate.
            svGetAbsNodeIdFromPathCallback cb = null;
            if (aDelegate != null)
            {
                cb = new svGetAbsNodeIdFromPathCallback(aDelegate, aSdr);
            }
            using (SdrWriter writer = aSdr.CreateWriter())
            {
                // Must use the same second argument to WriteString as svGetAbsNodeIdFromPath.
                writer.WriteString(aArg, 256);
                return aSdr.BeginCall(writer, aStation, 24016, cb, aUserdata, false);
            }
        }
        /// <summary>
        /// Decodes SDRSovMainIdRet_1 replies for the string-based lookup; the decoding is identical
        /// to svGetAbsNodeIdCallback's, but the delegate type differs.
        /// </summary>
        private class svGetAbsNodeIdFromPathCallback : ToolsCommSvcDotNet.IASyncCallback
        {

            private IsvGetAbsNodeIdFromPathDelegate mDelegate;

            private SdrBase mSdr;

            public svGetAbsNodeIdFromPathCallback(IsvGetAbsNodeIdFromPathDelegate aDelegate, SdrBase aSdr)
            {
                this.mDelegate = aDelegate;
                this.mSdr = aSdr;
            }

            /// <summary>
            /// CheckHResult runs first; any failure, including an exception from NotifySuccess, is
            /// reported through NotifyException.
            /// </summary>
            public void ReceiveReplyASync(int aMsgNo, int aHResult, ref byte[] aRets, int aUserData)
            {
                try
                {
                    this.mSdr.CheckHResult(aHResult);

                    using (SdrReader reader = mSdr.CreateReader(aRets, aHResult))
                    {
                        SDRSovMainIdRet_1 oRes = new SDRSovMainIdRet_1();
                        oRes.Read(reader);
                        // A false EndReading is reported as a ProtocolViolationException.
                        if (reader.EndReading())
                        {
                            this.mDelegate.NotifySuccess(aMsgNo, oRes, aUserData);
                        }
                        else
                        {
                            this.mDelegate.NotifyException(aMsgNo, new System.Net.ProtocolViolationException(), aUserData);
                        }
                    }
                }
                catch (System.Exception e)
                {
                    this.mDelegate.NotifyException(aMsgNo, e, aUserData);
                }
            }
        }

        /// <summary>
        /// Decodes the reply for aMsgNo as SDRSovMainIdRet_1.
        /// </summary>
        public static bool EndsvGetAbsNodeIdFromPath(out SDRSovMainIdRet_1 oRes, SdrBase aSdr, int aMsgNo)
        {
            using (SdrReader reader = aSdr.EndCall(aMsgNo))
            {
                oRes = new SDRSovMainIdRet_1();
                oRes.Read(reader);
                return reader.EndReading();
            }
        }
        /// <summary>
        /// Success callback for string-based absolute id lookups.
        /// </summary>
        public interface IsvGetAbsNodeIdFromPathDelegate : ISdrCallback
        {

            void NotifySuccess(int aMsgNo, SDRSovMainIdRet_1 aResult, int aUserData);
        }



        /// <summary>
        /// Sends an SDRSvNodePaths_1 with constant 24017 and decodes an SDRSovMainIdsRet_1;
        /// svGetNodeIds takes the same argument type but returns SDRSovIdsRet_1 under 24019.
        /// </summary>
        public static bool svGetAbsNodeIdsFromPaths(SDRSvNodePaths_1 aArg, out SDRSovMainIdsRet_1 oRes, SdrBase aSdr, int aStation)
        {
            using (SdrWriter writer = aSdr.CreateWriter())
            {
                aArg.Write(writer);
                // 24017 and false are repeated in BeginsvGetAbsNodeIdsFromPaths.
                using (SdrReader reader = aSdr.Call(writer, aStation, 24017, false))
                {
                    oRes = new SDRSovMainIdsRet_1();
                    oRes.Read(reader);
                    return reader.EndReading();
                }
            }
        }

        /// <summary>
        /// Starts the svGetAbsNodeIdsFromPaths request through BeginCall and returns its int.
        /// </summary>
        public static int BeginsvGetAbsNodeIdsFromPaths(
            SDRSvNodePaths_1 aArg, 
            SdrBase aSdr, 
            int aStation, 
            IsvGetAbsNodeIdsFromPathsDelegate aDelegate, 
            int aUserdata)
        {
            // Left null when no delegate is given.
            svGetAbsNodeIdsFromPathsCallback cb = null;
            if (aDelegate != null)
            {
                cb = new svGetAbsNodeIdsFromPathsCallback(aDelegate, aSdr);
            }
            using (SdrWriter writer = aSdr.CreateWriter())
            {
                aArg.Write(writer);
                // BeginCall must be done with the writer by the time it returns.
                return aSdr.BeginCall(writer, aStation, 24017, cb, aUserdata, false);
            }
        }
        /// <summary>
        /// Decodes SDRSovMainIdsRet_1 replies for BeginsvGetAbsNodeIdsFromPaths.
        /// </summary>
        private class svGetAbsNodeIdsFromPathsCallback : ToolsCommSvcDotNet.IASyncCallback
        {

            private IsvGetAbsNodeIdsFromPathsDelegate mDelegate;

            private SdrBase mSdr;

            public svGetAbsNodeIdsFromPathsCallback(IsvGetAbsNodeIdsFromPathsDelegate aDelegate, SdrBase aSdr)
            {
                this.mDelegate = aDelegate;
                this.mSdr = aSdr;
            }

            /// <summary>
            /// HRESULT check, then decoding, then notification, with one catch reporting every
            /// exception.
            /// </summary>
            public void ReceiveReplyASync(int aMsgNo, int aHResult, ref byte[] aRets, int aUserData)
            {
                try
                {
                    this.mSdr.CheckHResult(aHResult);

                    using (SdrReader reader = mSdr.CreateReader(aRets, aHResult))
                    {
                        SDRSovMainIdsRet_1 oRes = new SDRSovMainIdsRet_1();
                        oRes.Read(reader);
                        // Only a reply fully accepted by EndReading is delivered through
                        // NotifySuccess.
                        if (reader.EndReading())
                        {
                            this.mDelegate.NotifySuccess(aMsgNo, oRes, aUserData);
                        }
                        else
                        {
                            this.mDelegate.NotifyException(aMsgNo, new System.Net.ProtocolViolationException(), aUserData);
                        }
                    }
                }
                catch (System.Exception e)
                {
                    this.mDelegate.NotifyException(aMsgNo, e, aUserData);
                }
            }
        }

        /// <summary>
        /// Decodes the reader from EndCall for aMsgNo as SDRSovMainIdsRet_1.
        /// </summary>
        public static bool EndsvGetAbsNodeIdsFromPaths(out SDRSovMainIdsRet_1 oRes, SdrBase aSdr, int aMsgNo)
        {
            using (SdrReader reader = aSdr.EndCall(aMsgNo))
            {
                oRes = new SDRSovMainIdsRet_1();
                oRes.Read(reader);
                return reader.EndReading();
            }
        }
        /// <summary>
        /// Typed success callback for path-list lookups returning absolute ids.
        /// </summary>
        public interface IsvGetAbsNodeIdsFromPathsDelegate : ISdrCallback
        {

            void NotifySuccess(int aMsgNo, SDRSovMainIdsRet_1 aResult, int aUserData);
        }

        /// <summary>
        /// Writes a string with WriteString(aArg, 256), sends it with constant 24018 and decodes an
        /// SDRSovIdRet_1, the same result type as svGetNullNode.
        /// </summary>
        public static bool svGetNodeId(string aArg, out SDRSovIdRet_1 oRes, SdrBase aSdr, int aStation)
        {
            using (SdrWriter writer = aSdr.CreateWriter())
            {
                // The second WriteString argument must match BeginsvGetNodeId so that both forms
                // serialize the string identically.
                writer.WriteString(aArg, 256);
                // 24018 and false pair with the same values in BeginsvGetNodeId.
                using (SdrReader reader = aSdr.Call(writer, aStation, 24018, false))
                {
                    oRes = new SDRSovIdRet_1();
                    oRes.Read(reader);
                    return reader.EndReading();
                }
            }
        }

        /// <summary>
        /// Asynchronous form of svGetNodeId; the string is written the same way and the int from
        /// BeginCall is returned unchanged.
        /// </summary>
        public static int BeginsvGetNodeId(
            string aArg, 
            SdrBase aSdr, 
            int aStation, 
            IsvGetNodeIdDelegate aDelegate, 
            int aUserdata)
        {
            // Null when aDelegate is null.
            svGetNodeIdCallback cb = null;
            if (aDelegate != null)
            {
                cb = new svGetNodeIdCallback(aDelegate, aSdr);
            }
            using (SdrWriter writer = aSdr.CreateWriter())
            {
                writer.WriteString(aArg, 256);
                // The writer is disposed immediately after BeginCall returns.
                return aSdr.BeginCall(writer, aStation, 24018, cb, aUserdata, false);
            }
        }
        /// <summary>
        /// Decodes SDRSovIdRet_1 replies for BeginsvGetNodeId and forwards them to
        /// IsvGetNodeIdDelegate.
        /// </summary>
        private class svGetNodeIdCallback : ToolsCommSvcDotNet.IASyncCallback
        {

            private IsvGetNodeIdDelegate mDelegate;

            private SdrBase mSdr;

            public svGetNodeIdCallback(IsvGetNodeIdDelegate aDelegate, SdrBase aSdr)
            {
                this.mDelegate = aDelegate;
                this.mSdr = aSdr;
            }

            /// <summary>
            /// The HRESULT is checked before decoding; all exceptions in this handler end in
            /// NotifyException.
            /// </summary>
            public void ReceiveReplyASync(int aMsgNo, int aHResult, ref byte[] aRets, int aUserData)
            {
                try
                {
                    this.mSdr.CheckHResult(aHResult);

                    using (SdrReader reader = mSdr.CreateReader(aRets, aHResult))
                    {
                        SDRSovIdRet_1 oRes = new SDRSovIdRet_1();
                        oRes.Read(reader);
                        // Replies that EndReading rejects are reported as a
                        // ProtocolViolationException.
                        if (reader.EndReading())
                        {
                            this.mDelegate.NotifySuccess(aMsgNo, oRes, aUserData);
                        }
                        else
                        {
                            this.mDelegate.NotifyException(aMsgNo, new System.Net.ProtocolViolationException(), aUserData);
                        }
                    }
                }
                catch (System.Exception e)
                {
                    this.mDelegate.NotifyException(aMsgNo, e, aUserData);
                }
            }
        }

        /// <summary>
        /// Decodes the reply for aMsgNo as SDRSovIdRet_1.
        /// </summary>
        public static bool EndsvGetNodeId(out SDRSovIdRet_1 oRes, SdrBase aSdr, int aMsgNo)
        {
            using (SdrReader reader = aSdr.EndCall(aMsgNo))
            {
                oRes = new SDRSovIdRet_1();
                oRes.Read(reader);
                return reader.EndReading();
            }
        }
        /// <summary>
        /// Success callback for string-to-id lookups.
        /// </summary>
        public interface IsvGetNodeIdDelegate : ISdrCallback
        {

            void NotifySuccess(int aMsgNo, SDRSovIdRet_1 aResult, int aUserData);
        }



        /// <summary>
        /// Sends an SDRSvNodePaths_1 with constant 24019 and decodes an SDRSovIdsRet_1, the same
        /// result type that svBrowseNodes and svGetVarGroupVars decode.
        /// </summary>
        public static bool svGetNodeIds(SDRSvNodePaths_1 aArg, out SDRSovIdsRet_1 oRes, SdrBase aSdr, int aStation)
        {
            using (SdrWriter writer = aSdr.CreateWriter())
            {
                aArg.Write(writer);
                // 24019 and false must match BeginsvGetNodeIds.
                using (SdrReader reader = aSdr.Call(writer, aStation, 24019, false))
                {
                    oRes = new SDRSovIdsRet_1();
                    oRes.Read(reader);
                    return reader.EndReading();
                }
            }
        }

        /// <summary>
        /// Builds the svGetNodeIds request and starts it through BeginCall.
        /// </summary>
        public static int BeginsvGetNodeIds(
            SDRSvNodePaths_1 aArg, 
            SdrBase aSdr, 
            int aStation, 
            IsvGetNodeIdsDelegate aDelegate, 
            int aUserdata)
        {
            // Stays null without a delegate.
            svGetNodeIdsCallback cb = null;
            if (aDelegate != null)
            {
                cb = new svGetNodeIdsCallback(aDelegate, aSdr);
            }
            using (SdrWriter writer = aSdr.CreateWriter())
            {
                aArg.Write(writer);
                // BeginCall must have consumed the request before the writer is disposed.
                return aSdr.BeginCall(writer, aStation, 24019, cb, aUserdata, false);
            }
        }
        /// <summary>
        /// Decodes SDRSovIdsRet_1 replies for BeginsvGetNodeIds.
        /// </summary>
        private class svGetNodeIdsCallback : ToolsCommSvcDotNet.IASyncCallback
        {

            private IsvGetNodeIdsDelegate mDelegate;

            private SdrBase mSdr;

            public svGetNodeIdsCallback(IsvGetNodeIdsDelegate aDelegate, SdrBase aSdr)
            {
                this.mDelegate = aDelegate;
                this.mSdr = aSdr;
            }

            /// <summary>
            /// CheckHResult, then decoding, then NotifySuccess; exceptions from any of these are
            /// sent to NotifyException.
            /// </summary>
            public void ReceiveReplyASync(int aMsgNo, int aHResult, ref byte[] aRets, int aUserData)
            {
                try
                {
                    this.mSdr.CheckHResult(aHResult);

                    using (SdrReader reader = mSdr.CreateReader(aRets, aHResult))
                    {
                        SDRSovIdsRet_1 oRes = new SDRSovIdsRet_1();
                        oRes.Read(reader);
                        // A false EndReading becomes a ProtocolViolationException for the
                        // delegate.
                        if (reader.EndReading())
                        {
                            this.mDelegate.NotifySuccess(aMsgNo, oRes, aUserData);
                        }
                        else
                        {
                            this.mDelegate.NotifyException(aMsgNo, new System.Net.ProtocolViolationException(), aUserData);
                        }
                    }
                }
                catch (System.Exception e)
                {
                    this.mDelegate.NotifyException(aMsgNo, e, aUserData);
                }
            }
        }

        /// <summary>
        /// Decodes the reply for aMsgNo as SDRSovIdsRet_1.
        /// </summary>
        public static bool EndsvGetNodeIds(out SDRSovIdsRet_1 oRes, SdrBase aSdr, int aMsgNo)
        {
            using (SdrReader reader = aSdr.EndCall(aMsgNo))
            {
                oRes = new SDRSovIdsRet_1();
                oRes.Read(reader);
                return reader.EndReading();
            }
        }
        /// <summary>
        /// Typed success callback for the list form of the path-to-id lookup.
        /// </summary>
        public interface IsvGetNodeIdsDelegate : ISdrCallback
        {

            void NotifySuccess(int aMsgNo, SDRSovIdsRet_1 aResult, int aUserData);
        }



        /// <summary>
        /// Sends a single SDRSovId_1 with constant 24020, yet decodes the plural
        /// SDRSvNodeTypeInfosRet_1, the same result type svGetNodeTypeInfos uses for a list of ids.
        /// </summary>
        public static bool svGetNodeTypeInfo(SDRSovId_1 aArg, out SDRSvNodeTypeInfosRet_1 oRes, SdrBase aSdr, int aStation)
        {
            using (SdrWriter writer = aSdr.CreateWriter())
            {
                aArg.Write(writer);
                // 24020 and false must match BeginsvGetNodeTypeInfo.
                using (SdrReader reader = aSdr.Call(writer, aStation, 24020, false))
                {
                    oRes = new SDRSvNodeTypeInfosRet_1();
                    oRes.Read(reader);
                    return reader.EndReading();
                }
            }
        }

        /// <summary>
        /// Starts the svGetNodeTypeInfo request without blocking and returns BeginCall's int.
        /// </summary>
        public static int BeginsvGetNodeTypeInfo(
            SDRSovId_1 aArg, 
            SdrBase aSdr, 
            int aStation, 
            IsvGetNodeTypeInfoDelegate aDelegate, 
            int aUserdata)
        {
            // Null when no delegate is passed.
            svGetNodeTypeInfoCallback cb = null;
            if (aDelegate != null)
            {
                cb = new svGetNodeTypeInfoCallback(aDelegate, aSdr);
            }
            using (SdrWriter writer = aSdr.CreateWriter())
            {
                aArg.Write(writer);
                // The writer is disposed once BeginCall returns.
                return aSdr.BeginCall(writer, aStation, 24020, cb, aUserdata, false);
            }
        }
        /// <summary>
        /// Decodes SDRSvNodeTypeInfosRet_1 replies for the single-id request.
        /// </summary>
        private class svGetNodeTypeInfoCallback : ToolsCommSvcDotNet.IASyncCallback
        {

            private IsvGetNodeTypeInfoDelegate mDelegate;

            private SdrBase mSdr;

            public svGetNodeTypeInfoCallback(IsvGetNodeTypeInfoDelegate aDelegate, SdrBase aSdr)
            {
                this.mDelegate = aDelegate;
                this.mSdr = aSdr;
            }

            /// <summary>
            /// Checks the HRESULT, then decodes and notifies; any exception, including one from
            /// NotifySuccess, is reported through NotifyException.
            /// </summary>
            public void ReceiveReplyASync(int aMsgNo, int aHResult, ref byte[] aRets, int aUserData)
            {
                try
                {
                    this.mSdr.CheckHResult(aHResult);

                    using (SdrReader reader = mSdr.CreateReader(aRets, aHResult))
                    {
                        SDRSvNodeTypeInfosRet_1 oRes = new SDRSvNodeTypeInfosRet_1();
                        oRes.Read(reader);
                        // Replies not accepted by EndReading are reported as a
                        // ProtocolViolationException.
                        if (reader.EndReading())
                        {
                            this.mDelegate.NotifySuccess(aMsgNo, oRes, aUserData);
                        }
                        else
                        {
                            this.mDelegate.NotifyException(aMsgNo, new System.Net.ProtocolViolationException(), aUserData);
                        }
                    }
                }
                catch (System.Exception e)
                {
                    this.mDelegate.NotifyException(aMsgNo, e, aUserData);
                }
            }
        }

        /// <summary>
        /// Decodes the reply for aMsgNo as SDRSvNodeTypeInfosRet_1, the same type as the blocking
        /// form.
        /// </summary>
        public static bool EndsvGetNodeTypeInfo(out SDRSvNodeTypeInfosRet_1 oRes, SdrBase aSdr, int aMsgNo)
        {
            using (SdrReader reader = aSdr.EndCall(aMsgNo))
            {
                oRes = new SDRSvNodeTypeInfosRet_1();
                oRes.Read(reader);
                return reader.EndReading();
            }
        }
        /// <summary>
        /// Although the request names one node, the success callback receives the plural result
        /// type.
        /// </summary>
        public interface IsvGetNodeTypeInfoDelegate : ISdrCallback
        {

            void NotifySuccess(int aMsgNo, SDRSvNodeTypeInfosRet_1 aResult, int aUserData);
        }



        /// <summary>
        /// Sends an SDRSovIds_1 with constant 24021 and decodes an SDRSvNodeTypeInfosRet_1; only
        /// the argument type and constant differ from svGetNodeTypeInfo.
        /// </summary>
        public static bool svGetNodeTypeInfos(SDRSovIds_1 aArg, out SDRSvNodeTypeInfosRet_1 oRes, SdrBase aSdr, int aStation)
        {
            using (SdrWriter writer = aSdr.CreateWriter())
            {
                aArg.Write(writer);
                // 24021 and false must be kept in step with BeginsvGetNodeTypeInfos.
                using (SdrReader reader = aSdr.Call(writer, aStation, 24021, false))
                {
                    oRes = new SDRSvNodeTypeInfosRet_1();
                    oRes.Read(reader);
                    return reader.EndReading();
                }
            }
        }

        /// <summary>
        /// Asynchronous form of svGetNodeTypeInfos, writing the same SDRSovIds_1 request.
        /// </summary>
        public static int BeginsvGetNodeTypeInfos(
            SDRSovIds_1 aArg
            , SdrBase aSdr
            , int aStation
            , IsvGetNodeTypeInfosDelegate aDelegate
            , int aUserdata)
        {
            // Null when aDelegate is null.
            svGetNodeTypeInfosCallback cb = null;
            if (aDelegate != null)
            {
                cb = new svGetNodeTypeInfosCallback(aDelegate, aSdr);
            }
            using (SdrWriter writer = aSdr.CreateWriter())
            {
                aArg.Write(writer);
                // BeginCall must not need the writer after returning, since it is disposed here.
                return aSdr.BeginCall(writer, aStation, 24021, cb, aUserdata, false);
            }
        }
        /// <summary>
        /// Decodes SDRSvNodeTypeInfosRet_1 replies for BeginsvGetNodeTypeInfos.
        /// </summary>
        private class svGetNodeTypeInfosCallback : ToolsCommSvcDotNet.IASyncCallback
        {

            private IsvGetNodeTypeInfosDelegate mDelegate;

            private SdrBase mSdr;

            public svGetNodeTypeInfosCallback(IsvGetNodeTypeInfosDelegate aDelegate, SdrBase aSdr)
            {
                this.mDelegate = aDelegate;
                this.mSdr = aSdr;
            }

            /// <summary>
            /// HRESULT check first, then decoding, then notification; every exception goes to
            /// NotifyException.
            /// </summary>
            public void ReceiveReplyASync(int aMsgNo, int aHResult, ref byte[] aRets, int aUserData)
            {
                try
                {
                    this.mSdr.CheckHResult(aHResult);

                    using (SdrReader reader = mSdr.CreateReader(aRets, aHResult))
                    {
                        SDRSvNodeTypeInfosRet_1 oRes = new SDRSvNodeTypeInfosRet_1();
                        oRes.Read(reader);
                        // A false EndReading is reported as a ProtocolViolationException.
                        if (reader.EndReading())
                        {
                            this.mDelegate.NotifySuccess(aMsgNo, oRes, aUserData);
                        }
                        else
                        {
                            this.mDelegate.NotifyException(aMsgNo, new System.Net.ProtocolViolationException(), aUserData);
                        }
                    }
                }
                catch (System.Exception e)
                {
                    this.mDelegate.NotifyException(aMsgNo, e, aUserData);
                }
            }
        }

        /// <summary>
        /// Decodes the reply for aMsgNo with the same result type as the blocking form.
        /// </summary>
        public static bool EndsvGetNodeTypeInfos(out SDRSvNodeTypeInfosRet_1 oRes, SdrBase aSdr, int aMsgNo)
        {
            using (SdrReader reader = aSdr.EndCall(aMsgNo))
            {
                oRes = new SDRSvNodeTypeInfosRet_1();
                oRes.Read(reader);
                return reader.EndReading();
            }
        }
        /// <summary>
        /// Typed success callback for the list form of the type info query.
        /// </summary>
        public interface IsvGetNodeTypeInfosDelegate : ISdrCallback
        {

            void NotifySuccess(int aMsgNo, SDRSvNodeTypeInfosRet_1 aResult, int aUserData);
        }

        /// <summary>
        /// Sends an SDRSovId_1 with constant 24050 and decodes an SDRIecBasicValueRet_1; the list
        /// form is svGetBasicNodeValues and the oversize form is svGetOversizeNodeValue.
        /// </summary>
        public static bool svGetBasicNodeValue(SDRSovId_1 aArg, out SDRIecBasicValueRet_1 oRes, SdrBase aSdr, int aStation)
        {
            using (SdrWriter writer = aSdr.CreateWriter())
            {
                aArg.Write(writer);
                // 24050 and false must match BeginsvGetBasicNodeValue.
                using (SdrReader reader = aSdr.Call(writer, aStation, 24050, false))
                {
                    oRes = new SDRIecBasicValueRet_1();
                    oRes.Read(reader);
                    return reader.EndReading();
                }
            }
        }

        /// <summary>
        /// Builds the svGetBasicNodeValue request and hands it to BeginCall with an optional
        /// callback.
        /// </summary>
        public static int BeginsvGetBasicNodeValue(
            SDRSovId_1 aArg, 
            SdrBase aSdr, 
            int aStation, 
            IsvGetBasicNodeValueDelegate aDelegate, 
            int aUserdata)
        {
            // Stays null without a delegate.
            svGetBasicNodeValueCallback cb = null;
            if (aDelegate != null)
            {
                cb = new svGetBasicNodeValueCallback(aDelegate, aSdr);
            }
            using (SdrWriter writer = aSdr.CreateWriter())
            {
                aArg.Write(writer);
                // The writer is disposed right after BeginCall returns.
                return aSdr.BeginCall(writer, aStation, 24050, cb, aUserdata, false);
            }
        }
        /// <summary>
        /// Decodes SDRIecBasicValueRet_1 replies and forwards them to IsvGetBasicNodeValueDelegate.
        /// </summary>
        private class svGetBasicNodeValueCallback : ToolsCommSvcDotNet.IASyncCallback
        {

            private IsvGetBasicNodeValueDelegate mDelegate;

            private SdrBase mSdr;

            public svGetBasicNodeValueCallback(IsvGetBasicNodeValueDelegate aDelegate, SdrBase aSdr)
            {
                this.mDelegate = aDelegate;
                this.mSdr = aSdr;
            }

            /// <summary>
            /// CheckHResult guards the decoding; any exception, including one from NotifySuccess,
            /// ends in NotifyException.
            /// </summary>
            public void ReceiveReplyASync(int aMsgNo, int aHResult, ref byte[] aRets, int aUserData)
            {
                try
                {
                    this.mSdr.CheckHResult(aHResult);

                    using (SdrReader reader = mSdr.CreateReader(aRets, aHResult))
                    {
                        SDRIecBasicValueRet_1 oRes = new SDRIecBasicValueRet_1();
                        oRes.Read(reader);
                        // Only replies accepted by EndReading reach NotifySuccess.
                        if (reader.EndReading())
                        {
                            this.mDelegate.NotifySuccess(aMsgNo, oRes, aUserData);
                        }
                        else
                        {
                            this.mDelegate.NotifyException(aMsgNo, new System.Net.ProtocolViolationException(), aUserData);
                        }
                    }
                }
                catch (System.Exception e)
                {
                    this.mDelegate.NotifyException(aMsgNo, e, aUserData);
                }
            }
        }

        /// <summary>
        /// Decodes the reply for aMsgNo as SDRIecBasicValueRet_1.
        /// </summary>
        public static bool EndsvGetBasicNodeValue(out SDRIecBasicValueRet_1 oRes, SdrBase aSdr, int aMsgNo)
        {
            using (SdrReader reader = aSdr.EndCall(aMsgNo))
            {
                oRes = new SDRIecBasicValueRet_1();
                oRes.Read(reader);
                return reader.EndReading();
            }
        }
        /// <summary>
        /// Success callback for single basic value reads.
        /// </summary>
        public interface IsvGetBasicNodeValueDelegate : ISdrCallback
        {

            void NotifySuccess(int aMsgNo, SDRIecBasicValueRet_1 aResult, int aUserData);
        }



        /// <summary>
        /// Sends an SDRSovIds_1 with constant 24051 and decodes an SDRIecBasicValuesRet_1, the same
        /// result type that svGetBasicGroupValues decodes from a group request.
        /// </summary>
        public static bool svGetBasicNodeValues(SDRSovIds_1 aArg, out SDRIecBasicValuesRet_1 oRes, SdrBase aSdr, int aStation)
        {
            using (SdrWriter writer = aSdr.CreateWriter())
            {
                aArg.Write(writer);
                // 24051 and false must match BeginsvGetBasicNodeValues.
                using (SdrReader reader = aSdr.Call(writer, aStation, 24051, false))
                {
                    oRes = new SDRIecBasicValuesRet_1();
                    oRes.Read(reader);
                    return reader.EndReading();
                }
            }
        }

        /// <summary>
        /// Asynchronous form of svGetBasicNodeValues; it returns BeginCall's int unchanged.
        /// </summary>
        public static int BeginsvGetBasicNodeValues(
            SDRSovIds_1 aArg, 
            SdrBase aSdr, 
            int aStation, 
            IsvGetBasicNodeValuesDelegate aDelegate, 
            int aUserdata)
        {
            // Null when the caller gives no delegate.
            svGetBasicNodeValuesCallback cb = null;
            if (aDelegate != null)
            {
                cb = new svGetBasicNodeValuesCallback(aDelegate, aSdr);
            }
            using (SdrWriter writer = aSdr.CreateWriter())
            {
                aArg.Write(writer);
                // The writer must be finished with by the time BeginCall returns.
                return aSdr.BeginCall(writer, aStation, 24051, cb, aUserdata, false);
            }
        }
        /// <summary>
        /// Decodes SDRIecBasicValuesRet_1 replies for BeginsvGetBasicNodeValues.
        /// </summary>
        private class svGetBasicNodeValuesCallback : ToolsCommSvcDotNet.IASyncCallback
        {

            private IsvGetBasicNodeValuesDelegate mDelegate;

            private SdrBase mSdr;

            public svGetBasicNodeValuesCallback(IsvGetBasicNodeValuesDelegate aDelegate, SdrBase aSdr)
            {
                this.mDelegate = aDelegate;
                this.mSdr = aSdr;
            }

            /// <summary>
            /// Check, decode and notify in that order, with one catch covering all three.
            /// </summary>
            public void ReceiveReplyASync(int aMsgNo, int aHResult, ref byte[] aRets, int aUserData)
            {
                try
                {
                    this.mSdr.CheckHResult(aHResult);

                    using (SdrReader reader = mSdr.CreateReader(aRets, aHResult))
                    {
                        SDRIecBasicValuesRet_1 oRes = new SDRIecBasicValuesRet_1();
                        oRes.Read(reader);
                        // A false EndReading is reported as a ProtocolViolationException.
                        if (reader.EndReading())
                        {
                            this.mDelegate.NotifySuccess(aMsgNo, oRes, aUserData);
                        }
                        else
                        {
                            this.mDelegate.NotifyException(aMsgNo, new System.Net.ProtocolViolationException(), aUserData);
                        }
                    }
                }
                catch (System.Exception e)
                {
                    this.mDelegate.NotifyException(aMsgNo, e, aUserData);
                }
            }
        }

        /// <summary>
        /// Decodes the reply for aMsgNo as SDRIecBasicValuesRet_1.
        /// </summary>
        public static bool EndsvGetBasicNodeValues(out SDRIecBasicValuesRet_1 oRes, SdrBase aSdr, int aMsgNo)
        {
            using (SdrReader reader = aSdr.EndCall(aMsgNo))
            {
                oRes = new SDRIecBasicValuesRet_1();
                oRes.Read(reader);
                return reader.EndReading();
            }
        }
        /// <summary>
        /// Typed success callback for multi-node basic value reads.
        /// </summary>
        public interface IsvGetBasicNodeValuesDelegate : ISdrCallback
        {

            void NotifySuccess(int aMsgNo, SDRIecBasicValuesRet_1 aResult, int aUserData);
        }



        /// <summary>
        /// Sends an SDRSovId_1 with constant 24052 and decodes an SDRIecOversizeValueRet_1, the
        /// result type that svGetOversizeGroupValue also returns.
        /// </summary>
        public static bool svGetOversizeNodeValue(SDRSovId_1 aArg, out SDRIecOversizeValueRet_1 oRes, SdrBase aSdr, int aStation)
        {
            using (SdrWriter writer = aSdr.CreateWriter())
            {
                aArg.Write(writer);
                // 24052 and false pair with the same values in BeginsvGetOversizeNodeValue.
                using (SdrReader reader = aSdr.Call(writer, aStation, 24052, false))
                {
                    oRes = new SDRIecOversizeValueRet_1();
                    oRes.Read(reader);
                    return reader.EndReading();
                }
            }
        }

        /// <summary>
        /// Starts the svGetOversizeNodeValue request through BeginCall.
        /// </summary>
        public static int BeginsvGetOversizeNodeValue(
            SDRSovId_1 aArg, 
            SdrBase aSdr, 
            int aStation, 
            IsvGetOversizeNodeValueDelegate aDelegate, 
            int aUserdata)
        {
            // Null unless a delegate is supplied.
            svGetOversizeNodeValueCallback cb = null;
            if (aDelegate != null)
            {
                cb = new svGetOversizeNodeValueCallback(aDelegate, aSdr);
            }
            using (SdrWriter writer = aSdr.CreateWriter())
            {
                aArg.Write(writer);
                // The writer is disposed as soon as this returns.
                return aSdr.BeginCall(writer, aStation, 24052, cb, aUserdata, false);
            }
        }
        /// <summary>
        /// Decodes SDRIecOversizeValueRet_1 replies for BeginsvGetOversizeNodeValue.
        /// </summary>
        private class svGetOversizeNodeValueCallback : ToolsCommSvcDotNet.IASyncCallback
        {

            private IsvGetOversizeNodeValueDelegate mDelegate;

            private SdrBase mSdr;

            public svGetOversizeNodeValueCallback(IsvGetOversizeNodeValueDelegate aDelegate, SdrBase aSdr)
            {
                this.mDelegate = aDelegate;
                this.mSdr = aSdr;
            }

            /// <summary>
            /// The HRESULT is checked before decoding; failures in any step go to NotifyException.
            /// </summary>
            public void ReceiveReplyASync(int aMsgNo, int aHResult, ref byte[] aRets, int aUserData)
            {
                try
                {
                    this.mSdr.CheckHResult(aHResult);

                    using (SdrReader reader = mSdr.CreateReader(aRets, aHResult))
                    {
                        SDRIecOversizeValueRet_1 oRes = new SDRIecOversizeValueRet_1();
                        oRes.Read(reader);
                        // Replies rejected by EndReading become a ProtocolViolationException.
                        if (reader.EndReading())
                        {
                            this.mDelegate.NotifySuccess(aMsgNo, oRes, aUserData);
                        }
                        else
                        {
                            this.mDelegate.NotifyException(aMsgNo, new System.Net.ProtocolViolationException(), aUserData);
                        }
                    }
                }
                catch (System.Exception e)
                {
                    this.mDelegate.NotifyException(aMsgNo, e, aUserData);
                }
            }
        }

        /// <summary>
        /// Decodes the reply for aMsgNo as SDRIecOversizeValueRet_1.
        /// </summary>
        public static bool EndsvGetOversizeNodeValue(out SDRIecOversizeValueRet_1 oRes, SdrBase aSdr, int aMsgNo)
        {
            using (SdrReader reader = aSdr.EndCall(aMsgNo))
            {
                oRes = new SDRIecOversizeValueRet_1();
                oRes.Read(reader);
                return reader.EndReading();
            }
        }
        /// <summary>
        /// Success callback for oversize value reads.
        /// </summary>
        public interface IsvGetOversizeNodeValueDelegate : ISdrCallback
        {

            void NotifySuccess(int aMsgNo, SDRIecOversizeValueRet_1 aResult, int aUserData);
        }



        /// <summary>
        /// Sends an SDRSetBasicNodeValue_1 with constant 24053; the reply is a single SDRSvResult
        /// read directly with ReadEnum instead of a result object with its own Read.
        /// </summary>
        public static bool svSetBasicNodeValue(SDRSetBasicNodeValue_1 aArg, out SDRSvResult oRes, SdrBase aSdr, int aStation)
        {
            using (SdrWriter writer = aSdr.CreateWriter())
            {
                aArg.Write(writer);
                // 24053 and false must match BeginsvSetBasicNodeValue.
                using (SdrReader reader = aSdr.Call(writer, aStation, 24053, false))
                {
                    // ReadEnum is given typeof(SDRSvResult) and its result is cast to that enum;
                    // this read must stay the same in the callback and in EndsvSetBasicNodeValue
                    // so that all three decode the reply alike.
                    oRes = ((SDRSvResult)(reader.ReadEnum(typeof(SDRSvResult))));
                    return reader.EndReading();
                }
            }
        }

        /// <summary>
        /// Asynchronous form of svSetBasicNodeValue; it writes the same argument and returns
        /// BeginCall's int.
        /// </summary>
        public static int BeginsvSetBasicNodeValue(
            SDRSetBasicNodeValue_1 aArg, 
            SdrBase aSdr, 
            int aStation, 
            IsvSetBasicNodeValueDelegate aDelegate, 
            int aUserdata)
        {
            // Null when no delegate is given.
            svSetBasicNodeValueCallback cb = null;
            if (aDelegate != null)
            {
                cb = new svSetBasicNodeValueCallback(aDelegate, aSdr);
            }
            using (SdrWriter writer = aSdr.CreateWriter())
            {
                aArg.Write(writer);
                // The writer is disposed immediately after BeginCall.
                return aSdr.BeginCall(writer, aStation, 24053, cb, aUserdata, false);
            }
        }
        /// <summary>
        /// Decodes the SDRSvResult reply for BeginsvSetBasicNodeValue and passes the enum value to
        /// the delegate.
        /// </summary>
        private class svSetBasicNodeValueCallback : ToolsCommSvcDotNet.IASyncCallback
        {

            private IsvSetBasicNodeValueDelegate mDelegate;

            private SdrBase mSdr;

            public svSetBasicNodeValueCallback(IsvSetBasicNodeValueDelegate aDelegate, SdrBase aSdr)
            {
                this.mDelegate = aDelegate;
                this.mSdr = aSdr;
            }

            /// <summary>
            /// CheckHResult runs before the enum is read; an exception from the check, from
            /// ReadEnum or from NotifySuccess is reported through NotifyException.
            /// </summary>
            public void ReceiveReplyASync(int aMsgNo, int aHResult, ref byte[] aRets, int aUserData)
            {
                try
                {
                    this.mSdr.CheckHResult(aHResult);

                    using (SdrReader reader = mSdr.CreateReader(aRets, aHResult))
                    {
                        // No result object is created here; the enum value is read and passed on
                        // as is.
                        SDRSvResult oRes = ((SDRSvResult)(reader.ReadEnum(typeof(SDRSvResult))));
                        // Even a single enum reply must satisfy EndReading; otherwise a
                        // ProtocolViolationException is reported instead of the value.
                        if (reader.EndReading())
                        {
                            this.mDelegate.NotifySuccess(aMsgNo, oRes, aUserData);
                        }
                        else
                        {
                            this.mDelegate.NotifyException(aMsgNo, new System.Net.ProtocolViolationException(), aUserData);
                        }
                    }
                }
                catch (System.Exception e)
                {
                    this.mDelegate.NotifyException(aMsgNo, e, aUserData);
                }
            }
        }

        /// <summary>
        /// Reads the SDRSvResult for aMsgNo from EndCall, matching the blocking form.
        /// </summary>
        public static bool EndsvSetBasicNodeValue(out SDRSvResult oRes, SdrBase aSdr, int aMsgNo)
        {
            using (SdrReader reader = aSdr.EndCall(aMsgNo))
            {
                oRes = ((SDRSvResult)(reader.ReadEnum(typeof(SDRSvResult))));
                return reader.EndReading();
            }
        }
        /// <summary>
        /// Success callback carrying the enum outcome of a single write.
        /// </summary>
        public interface IsvSetBasicNodeValueDelegate : ISdrCallback
        {

            void NotifySuccess(int aMsgNo, SDRSvResult aResult, int aUserData);
        }



        /// <summary>
        /// Sends an SDRSetBasicNodeValues_1 with constant 24054. Unlike the single write, the reply
        /// is decoded into an SDRSvResults object through its own Read rather than with ReadEnum.
        /// </summary>
        public static bool svSetBasicNodeValues(SDRSetBasicNodeValues_1 aArg, out SDRSvResults oRes, SdrBase aSdr, int aStation)
        {
            using (SdrWriter writer = aSdr.CreateWriter())
            {
                aArg.Write(writer);
                // 24054 and false must match BeginsvSetBasicNodeValues.
                using (SdrReader reader = aSdr.Call(writer, aStation, 24054, false))
                {
                    // A fresh SDRSvResults is created and filled by Read, so the out parameter is
                    // set before any reading can fail.
                    oRes = new SDRSvResults();
                    oRes.Read(reader);
                    return reader.EndReading();
                }
            }
        }

        /// <summary>
        /// Starts the multi-value write through BeginCall with an optional callback.
        /// </summary>
        public static int BeginsvSetBasicNodeValues(
            SDRSetBasicNodeValues_1 aArg, 
            SdrBase aSdr, 
            int aStation, 
            IsvSetBasicNodeValuesDelegate aDelegate, 
            int aUserdata)
        {
            // Stays null without a delegate.
            svSetBasicNodeValuesCallback cb = null;
            if (aDelegate != null)
            {
                cb = new svSetBasicNodeValuesCallback(aDelegate, aSdr);
            }
            using (SdrWriter writer = aSdr.CreateWriter())
            {
                aArg.Write(writer);
                // The writer is disposed right after BeginCall returns.
                return aSdr.BeginCall(writer, aStation, 24054, cb, aUserdata, false);
            }
        }
        /// <summary>
        /// Decodes SDRSvResults replies for BeginsvSetBasicNodeValues.
        /// </summary>
        private class svSetBasicNodeValuesCallback : ToolsCommSvcDotNet.IASyncCallback
        {

            private IsvSetBasicNodeValuesDelegate mDelegate;

            private SdrBase mSdr;

            public svSetBasicNodeValuesCallback(IsvSetBasicNodeValuesDelegate aDelegate, SdrBase aSdr)
            {
                this.mDelegate = aDelegate;
                this.mSdr = aSdr;
            }

            /// <summary>
            /// HRESULT check, then decoding, then notification; all exceptions are routed to
            /// NotifyException.
            /// </summary>
            public void ReceiveReplyASync(int aMsgNo, int aHResult, ref byte[] aRets, int aUserData)
            {
                try
                {
                    this.mSdr.CheckHResult(aHResult);

                    using (SdrReader reader = mSdr.CreateReader(aRets, aHResult))
                    {
                        SDRSvResults oRes = new SDRSvResults();
                        oRes.Read(reader);
                        // A false EndReading produces a ProtocolViolationException for the
                        // delegate.
                        if (reader.EndReading())
                        {
                            this.mDelegate.NotifySuccess(aMsgNo, oRes, aUserData);
                        }
                        else
                        {
                            this.mDelegate.NotifyException(aMsgNo, new System.Net.ProtocolViolationException(), aUserData);
                        }
                    }
                }
                catch (System.Exception e)
                {
                    this.mDelegate.NotifyException(aMsgNo, e, aUserData);
                }
            }
        }

        /// <summary>
        /// Decodes the reply for aMsgNo as SDRSvResults.
        /// </summary>
        public static bool EndsvSetBasicNodeValues(out SDRSvResults oRes, SdrBase aSdr, int aMsgNo)
        {
            using (SdrReader reader = aSdr.EndCall(aMsgNo))
            {
                oRes = new SDRSvResults();
                oRes.Read(reader);
                return reader.EndReading();
            }
        }
        /// <summary>
        /// Typed success callback for multi-value writes.
        /// </summary>
        public interface IsvSetBasicNodeValuesDelegate : ISdrCallback
        {

            void NotifySuccess(int aMsgNo, SDRSvResults aResult, int aUserData);
        }



        /// <summary>
        /// Sends an SDRSetOversizeNodeValue_1 with constant 24055 and reads a single SDRSvResult
        /// via ReadEnum, like svSetBasicNodeValue.
        /// </summary>
        public static bool svSetOversizeNodeValue(SDRSetOversizeNodeValue_1 aArg, out SDRSvResult oRes, SdrBase aSdr, int aStation)
        {
            using (SdrWriter writer = aSdr.CreateWriter())
            {
                aArg.Write(writer);
                // 24055 and false must match BeginsvSetOversizeNodeValue.
                using (SdrReader reader = aSdr.Call(writer, aStation, 24055, false))
                {
                    // The enum read here must stay the same as in the callback and in the End
                    // form.
                    oRes = ((SDRSvResult)(reader.ReadEnum(typeof(SDRSvResult))));
                    return reader.EndReading();
                }
            }
        }

        /// <summary>
        /// Asynchronous form of svSetOversizeNodeValue.
        /// </summary>
        public static int BeginsvSetOversizeNodeValue(
            SDRSetOversizeNodeValue_1 aArg, 
            SdrBase aSdr, 
            int aStation, 
            IsvSetOversizeNodeValueDelegate aDelegate, 
            int aUserdata)
        {
            // Null when aDelegate is null.
            svSetOversizeNodeValueCallback cb = null;
            if (aDelegate != null)
            {
                cb = new svSetOversizeNodeValueCallback(aDelegate, aSdr);
            }
            using (SdrWriter writer = aSdr.CreateWriter())
            {
                aArg.Write(writer);
                // BeginCall must have taken the request before the writer is disposed.
                return aSdr.BeginCall(writer, aStation, 24055, cb, aUserdata, false);
            }
        }
        /// <summary>
        /// Decodes the SDRSvResult reply for BeginsvSetOversizeNodeValue.
        /// </summary>
        private class svSetOversizeNodeValueCallback : ToolsCommSvcDotNet.IASyncCallback
        {

            private IsvSetOversizeNodeValueDelegate mDelegate;

            private SdrBase mSdr;

            public svSetOversizeNodeValueCallback(IsvSetOversizeNodeValueDelegate aDelegate, SdrBase aSdr)
            {
                this.mDelegate = aDelegate;
                this.mSdr = aSdr;
            }

            /// <summary>
            /// Checks the HRESULT, reads the enum and notifies; any exception along the way goes to
            /// NotifyException.
            /// </summary>
            public void ReceiveReplyASync(int aMsgNo, int aHResult, ref byte[] aRets, int aUserData)
            {
                try
                {
                    this.mSdr.CheckHResult(aHResult);

                    using (SdrReader reader = mSdr.CreateReader(aRets, aHResult))
                    {
                        SDRSvResult oRes = ((SDRSvResult)(reader.ReadEnum(typeof(SDRSvResult))));
                        // A reply not consumed as expected is reported as a
                        // ProtocolViolationException.
                        if (reader.EndReading())
                        {
                            this.mDelegate.NotifySuccess(aMsgNo, oRes, aUserData);
                        }
                        else
                        {
                            this.mDelegate.NotifyException(aMsgNo, new System.Net.ProtocolViolationException(), aUserData);
                        }
                    }
                }
                catch (System.Exception e)
                {
                    this.mDelegate.NotifyException(aMsgNo, e, aUserData);
                }
            }
        }

        /// <summary>
        /// Reads the SDRSvResult for aMsgNo from EndCall.
        /// </summary>
        public static bool EndsvSetOversizeNodeValue(out SDRSvResult oRes, SdrBase aSdr, int aMsgNo)
        {
            using (SdrReader reader = aSdr.EndCall(aMsgNo))
            {
                oRes = ((SDRSvResult)(reader.ReadEnum(typeof(SDRSvResult))));
                return reader.EndReading();
            }
        }
        /// <summary>
        /// Success callback carrying the enum outcome of an oversize write.
        /// </summary>
        public interface IsvSetOversizeNodeValueDelegate : ISdrCallback
        {

            void NotifySuccess(int aMsgNo, SDRSvResult aResult, int aUserData);
        }



        /// <summary>
        /// Sends an SDRSvIdBasicNodeValue_1 with constant 24080 and decodes an SDRSvPlausRet_1, the
        /// same result type that svPlausOversizeNodeValue returns.
        /// </summary>
        public static bool svPlausBasicNodeValue(SDRSvIdBasicNodeValue_1 aArg, out SDRSvPlausRet_1 oRes, SdrBase aSdr, int aStation)
        {
            using (SdrWriter writer = aSdr.CreateWriter())
            {
                aArg.Write(writer);
                // 24080 and false must match BeginsvPlausBasicNodeValue.
                using (SdrReader reader = aSdr.Call(writer, aStation, 24080, false))
                {
                    oRes = new SDRSvPlausRet_1();
                    oRes.Read(reader);
                    return reader.EndReading();
                }
            }
        }

        /// <summary>
        /// Starts the svPlausBasicNodeValue request through BeginCall and returns its int.
        /// </summary>
        public static int BeginsvPlausBasicNodeValue(
            SDRSvIdBasicNodeValue_1 aArg, 
            SdrBase aSdr, 
            int aStation, 
            IsvPlausBasicNodeValueDelegate aDelegate, 
            int aUserdata)
        {
            // Null when no delegate is passed.
            svPlausBasicNodeValueCallback cb = null;
            if (aDelegate != null)
            {
                cb = new svPlausBasicNodeValueCallback(aDelegate, aSdr);
            }
            using (SdrWriter writer = aSdr.CreateWriter())
            {
                aArg.Write(writer);
                // The writer is disposed once BeginCall returns.
                return aSdr.BeginCall(writer, aStation, 24080, cb, aUserdata, false);
            }
        }
        /// <summary>
        /// Decodes SDRSvPlausRet_1 replies for BeginsvPlausBasicNodeValue.
        /// </summary>
        private class svPlausBasicNodeValueCallback : ToolsCommSvcDotNet.IASyncCallback
        {

            private IsvPlausBasicNodeValueDelegate mDelegate;

            private SdrBase mSdr;

            public svPlausBasicNodeValueCallback(IsvPlausBasicNodeValueDelegate aDelegate, SdrBase aSdr)
            {
                this.mDelegate = aDelegate;
                this.mSdr = aSdr;
            }

            /// <summary>
            /// CheckHResult guards decoding; every exception, including one from NotifySuccess, is
            /// reported through NotifyException.
            /// </summary>
            public void ReceiveReplyASync(int aMsgNo, int aHResult, ref byte[] aRets, int aUserData)
            {
                try
                {
                    this.mSdr.CheckHResult(aHResult);

                    using (SdrReader reader = mSdr.CreateReader(aRets, aHResult))
                    {
                        SDRSvPlausRet_1 oRes = new SDRSvPlausRet_1();
                        oRes.Read(reader);
                        // Only replies accepted by EndReading are delivered.
                        if (reader.EndReading())
                        {
                            this.mDelegate.NotifySuccess(aMsgNo, oRes, aUserData);
                        }
                        else
                        {
                            this.mDelegate.NotifyException(aMsgNo, new System.Net.ProtocolViolationException(), aUserData);
                        }
                    }
                }
                catch (System.Exception e)
                {
                    this.mDelegate.NotifyException(aMsgNo, e, aUserData);
                }
            }
        }

        /// <summary>
        /// Decodes the reply for aMsgNo as SDRSvPlausRet_1.
        /// </summary>
        public static bool EndsvPlausBasicNodeValue(out SDRSvPlausRet_1 oRes, SdrBase aSdr, int aMsgNo)
        {
            using (SdrReader reader = aSdr.EndCall(aMsgNo))
            {
                oRes = new SDRSvPlausRet_1();
                oRes.Read(reader);
                return reader.EndReading();
            }
        }
        /// <summary>
        /// Success callback for single basic value plausibility replies.
        /// </summary>
        public interface IsvPlausBasicNodeValueDelegate : ISdrCallback
        {

            void NotifySuccess(int aMsgNo, SDRSvPlausRet_1 aResult, int aUserData);
        }



        /// <summary>
        /// Sends an SDRSvIdBasicNodeValues_1 with constant 24081 and decodes the plural
        /// SDRSvPlausesRet_1.
        /// </summary>
        public static bool svPlausBasicNodeValues(SDRSvIdBasicNodeValues_1 aArg, out SDRSvPlausesRet_1 oRes, SdrBase aSdr, int aStation)
        {
            using (SdrWriter writer = aSdr.CreateWriter())
            {
                aArg.Write(writer);
                // 24081 and false must match BeginsvPlausBasicNodeValues.
                using (SdrReader reader = aSdr.Call(writer, aStation, 24081, false))
                {
                    oRes = new SDRSvPlausesRet_1();
                    oRes.Read(reader);
                    return reader.EndReading();
                }
            }
        }

        /// <summary>
        /// Asynchronous form of svPlausBasicNodeValues, writing the same request.
        /// </summary>
        public static int BeginsvPlausBasicNodeValues(
            SDRSvIdBasicNodeValues_1 aArg
            , SdrBase aSdr
            , int aStation
            , IsvPlausBasicNodeValuesDelegate aDelegate
            , int aUserdata)
        {
            // Stays null without a delegate.
            svPlausBasicNodeValuesCallback cb = null;
            if (aDelegate != null)
            {
                cb = new svPlausBasicNodeValuesCallback(aDelegate, aSdr);
            }
            using (SdrWriter writer = aSdr.CreateWriter())
            {
                aArg.Write(writer);
                // The writer's using block ends right after BeginCall.
                return aSdr.BeginCall(writer, aStation, 24081, cb, aUserdata, false);
            }
        }
        /// <summary>
        /// Decodes SDRSvPlausesRet_1 replies for BeginsvPlausBasicNodeValues.
        /// </summary>
        private class svPlausBasicNodeValuesCallback : ToolsCommSvcDotNet.IASyncCallback
        {

            private IsvPlausBasicNodeValuesDelegate mDelegate;

            private SdrBase mSdr;

            public svPlausBasicNodeValuesCallback(IsvPlausBasicNodeValuesDelegate aDelegate, SdrBase aSdr)
            {
                this.mDelegate = aDelegate;
                this.mSdr = aSdr;
            }

            /// <summary>
            /// HRESULT check, decoding and notification in order, with one catch for all of them.
            /// </summary>
            public void ReceiveReplyASync(int aMsgNo, int aHResult, ref byte[] aRets, int aUserData)
            {
                try
                {
                    this.mSdr.CheckHResult(aHResult);

                    using (SdrReader reader = mSdr.CreateReader(aRets, aHResult))
                    {
                        SDRSvPlausesRet_1 oRes = new SDRSvPlausesRet_1();
                        oRes.Read(reader);
                        // A false EndReading is reported as a ProtocolViolationException.
                        if (reader.EndReading())
                        {
                            this.mDelegate.NotifySuccess(aMsgNo, oRes, aUserData);
                        }
                        else
                        {
                            this.mDelegate.NotifyException(aMsgNo, new System.Net.ProtocolViolationException(), aUserData);
                        }
                    }
                }
                catch (System.Exception e)
                {
                    this.mDelegate.NotifyException(aMsgNo, e, aUserData);
                }
            }
        }

        /// <summary>
        /// Decodes the reply for aMsgNo as SDRSvPlausesRet_1.
        /// </summary>
        public static bool EndsvPlausBasicNodeValues(out SDRSvPlausesRet_1 oRes, SdrBase aSdr, int aMsgNo)
        {
            using (SdrReader reader = aSdr.EndCall(aMsgNo))
            {
                oRes = new SDRSvPlausesRet_1();
                oRes.Read(reader);
                return reader.EndReading();
            }
        }
        /// <summary>
        /// Typed success callback for the list form of the basic plausibility request.
        /// </summary>
        public interface IsvPlausBasicNodeValuesDelegate : ISdrCallback
        {

            void NotifySuccess(int aMsgNo, SDRSvPlausesRet_1 aResult, int aUserData);
        }



        /// <summary>
        /// Sends an SDRSvIdOversizeNodeValue_1 with constant 24082 and decodes an SDRSvPlausRet_1,
        /// sharing its result type with svPlausBasicNodeValue.
        /// </summary>
        public static bool svPlausOversizeNodeValue(SDRSvIdOversizeNodeValue_1 aArg, out SDRSvPlausRet_1 oRes, SdrBase aSdr, int aStation)
        {
            using (SdrWriter writer = aSdr.CreateWriter())
            {
                aArg.Write(writer);
                // 24082 and false must match BeginsvPlausOversizeNodeValue.
                using (SdrReader reader = aSdr.Call(writer, aStation, 24082, false))
                {
                    oRes = new SDRSvPlausRet_1();
                    oRes.Read(reader);
                    return reader.EndReading();
                }
            }
        }

        /// <summary>
        /// Starts the svPlausOversizeNodeValue request without blocking.
        /// </summary>
        public static int BeginsvPlausOversizeNodeValue(
            SDRSvIdOversizeNodeValue_1 aArg
            , SdrBase aSdr
            , int aStation
            , IsvPlausOversizeNodeValueDelegate aDelegate
            , int aUserdata)
        {
            // Null unless a delegate is supplied.
            svPlausOversizeNodeValueCallback cb = null;
            if (aDelegate != null)
            {
                cb = new svPlausOversizeNodeValueCallback(aDelegate, aSdr);
            }
            using (SdrWriter writer = aSdr.CreateWriter())
            {
                aArg.Write(writer);
                // BeginCall must be done with the writer before this block disposes it.
                return aSdr.BeginCall(writer, aStation, 24082, cb, aUserdata, false);
            }
        }
        /// <summary>
        /// Decodes SDRSvPlausRet_1 replies for BeginsvPlausOversizeNodeValue.
        /// </summary>
        private class svPlausOversizeNodeValueCallback : ToolsCommSvcDotNet.IASyncCallback
        {

            private IsvPlausOversizeNodeValueDelegate mDelegate;

            private SdrBase mSdr;

            public svPlausOversizeNodeValueCallback(IsvPlausOversizeNodeValueDelegate aDelegate, SdrBase aSdr)
            {
                this.mDelegate = aDelegate;
                this.mSdr = aSdr;
            }

            /// <summary>
            /// The HRESULT is checked first; failures in checking, decoding or notifying end in
            /// NotifyException.
            /// </summary>
            public void ReceiveReplyASync(int aMsgNo, int aHResult, ref byte[] aRets, int aUserData)
            {
                try
                {
                    this.mSdr.CheckHResult(aHResult);

                    using (SdrReader reader = mSdr.CreateReader(aRets, aHResult))
                    {
                        SDRSvPlausRet_1 oRes = new SDRSvPlausRet_1();
                        oRes.Read(reader);
                        // Replies rejected by EndReading become a ProtocolViolationException.
                        if (reader.EndReading())
                        {
                            this.mDelegate.NotifySuccess(aMsgNo, oRes, aUserData);
                        }
                        else
                        {
                            this.mDelegate.NotifyException(aMsgNo, new System.Net.ProtocolViolationException(), aUserData);
                        }
                    }
                }
                catch (System.Exception e)
                {
                    this.mDelegate.NotifyException(aMsgNo, e, aUserData);
                }
            }
        }

        /// <summary>
        /// Decodes the reply for aMsgNo as SDRSvPlausRet_1.
        /// </summary>
        public static bool EndsvPlausOversizeNodeValue(out SDRSvPlausRet_1 oRes, SdrBase aSdr, int aMsgNo)
        {
            using (SdrReader reader = aSdr.EndCall(aMsgNo))
            {
                oRes = new SDRSvPlausRet_1();
                oRes.Read(reader);
                return reader.EndReading();
            }
        }
        /// <summary>
        /// Success callback for oversize plausibility replies.
        /// </summary>
        public interface IsvPlausOversizeNodeValueDelegate : ISdrCallback
        {

            void NotifySuccess(int aMsgNo, SDRSvPlausRet_1 aResult, int aUserData);
        }



        /// <summary>
        /// Sends a TSdrVoid argument with constant 24083 and reads a single SDRSvResult via
        /// ReadEnum; its result is not an object, unlike svGetPlausCheckResult.
        /// </summary>
        public static bool svStartPlausCheck(TSdrVoid aArg, out SDRSvResult oRes, SdrBase aSdr, int aStation)
        {
            using (SdrWriter writer = aSdr.CreateWriter())
            {
                aArg.Write(writer);
                // 24083 and false must match BeginsvStartPlausCheck.
                using (SdrReader reader = aSdr.Call(writer, aStation, 24083, false))
                {
                    // The enum read must be the same in the callback and in EndsvStartPlausCheck.
                    oRes = ((SDRSvResult)(reader.ReadEnum(typeof(SDRSvResult))));
                    return reader.EndReading();
                }
            }
        }

        /// <summary>
        /// Asynchronous form of svStartPlausCheck; the TSdrVoid argument is still serialized
        /// through its own Write.
        /// </summary>
        public static int BeginsvStartPlausCheck(
            TSdrVoid aArg, 
            SdrBase aSdr, 
            int aStation, 
            IsvStartPlausCheckDelegate aDelegate, 
            int aUserdata)
        {
            // Null when aDelegate is null.
            svStartPlausCheckCallback cb = null;
            if (aDelegate != null)
            {
                cb = new svStartPlausCheckCallback(aDelegate, aSdr);
            }
            using (SdrWriter writer = aSdr.CreateWriter())
            {
                aArg.Write(writer);
                // The writer is disposed immediately after BeginCall.
                return aSdr.BeginCall(writer, aStation, 24083, cb, aUserdata, false);
            }
        }
        /// <summary>
        /// Decodes the SDRSvResult reply for BeginsvStartPlausCheck.
        /// </summary>
        private class svStartPlausCheckCallback : ToolsCommSvcDotNet.IASyncCallback
        {

            private IsvStartPlausCheckDelegate mDelegate;

            private SdrBase mSdr;

            public svStartPlausCheckCallback(IsvStartPlausCheckDelegate aDelegate, SdrBase aSdr)
            {
                this.mDelegate = aDelegate;
                this.mSdr = aSdr;
            }

            /// <summary>
            /// Checks the HRESULT, reads the enum and notifies; any exception goes to
            /// NotifyException.
            /// </summary>
            public void ReceiveReplyASync(int aMsgNo, int aHResult, ref byte[] aRets, int aUserData)
            {
                try
                {
                    this.mSdr.CheckHResult(aHResult);

                    using (SdrReader reader = mSdr.CreateReader(aRets, aHResult))
                    {
                        SDRSvResult oRes = ((SDRSvResult)(reader.ReadEnum(typeof(SDRSvResult))));
                        // A false EndReading is reported as a ProtocolViolationException.
                        if (reader.EndReading())
                        {
                            this.mDelegate.NotifySuccess(aMsgNo, oRes, aUserData);
                        }
                        else
                        {
                            this.mDelegate.NotifyException(aMsgNo, new System.Net.ProtocolViolationException(), aUserData);
                        }
                    }
                }
                catch (System.Exception e)
                {
                    this.mDelegate.NotifyException(aMsgNo, e, aUserData);
                }
            }
        }

        /// <summary>
        /// Reads the SDRSvResult for aMsgNo from EndCall.
        /// </summary>
        public static bool EndsvStartPlausCheck(out SDRSvResult oRes, SdrBase aSdr, int aMsgNo)
        {
            using (SdrReader reader = aSdr.EndCall(aMsgNo))
            {
                oRes = ((SDRSvResult)(reader.ReadEnum(typeof(SDRSvResult))));
                return reader.EndReading();
            }
        }
        /// <summary>
        /// Success callback carrying the enum outcome of the start request.
        /// </summary>
        public interface IsvStartPlausCheckDelegate : ISdrCallback
        {

            void NotifySuccess(int aMsgNo, SDRSvResult aResult, int aUserData);
        }



        /// <summary>
        /// Sends a TSdrVoid argument with constant 24084 and decodes an SDRSvPlausCheckRet_1. This
        /// is one of the few operations passing true as the last argument to Call.
        /// </summary>
        public static bool svGetPlausCheckResult(TSdrVoid aArg, out SDRSvPlausCheckRet_1 oRes, SdrBase aSdr, int aStation)
        {
            using (SdrWriter writer = aSdr.CreateWriter())
            {
                aArg.Write(writer);
                // The true flag here must match the true passed to BeginCall in
                // BeginsvGetPlausCheckResult; most other operations in this class pass false.
                using (SdrReader reader = aSdr.Call(writer, aStation, 24084, true))
                {
                    oRes = new SDRSvPlausCheckRet_1();
                    oRes.Read(reader);
                    return reader.EndReading();
                }
            }
        }

        /// <summary>
        /// Asynchronous form of svGetPlausCheckResult, also passing true to BeginCall.
        /// </summary>
        public static int BeginsvGetPlausCheckResult(
            TSdrVoid aArg
            , SdrBase aSdr
            , int aStation
            , IsvGetPlausCheckResultDelegate aDelegate
            , int aUserdata)
        {
            // Stays null without a delegate.
            svGetPlausCheckResultCallback cb = null;
            if (aDelegate != null)
            {
                cb = new svGetPlausCheckResultCallback(aDelegate, aSdr);
            }
            using (SdrWriter writer = aSdr.CreateWriter())
            {
                aArg.Write(writer);
                // The last argument is true, matching the blocking form, and the writer is
                // disposed after BeginCall returns.
                return aSdr.BeginCall(writer, aStation, 24084, cb, aUserdata, true);
            }
        }
        /// <summary>
        /// Decodes SDRSvPlausCheckRet_1 replies for BeginsvGetPlausCheckResult.
        /// </summary>
        private class svGetPlausCheckResultCallback : ToolsCommSvcDotNet.IASyncCallback
        {

            private IsvGetPlausCheckResultDelegate mDelegate;

            private SdrBase mSdr;

            public svGetPlausCheckResultCallback(IsvGetPlausCheckResultDelegate aDelegate, SdrBase aSdr)
            {
                this.mDelegate = aDelegate;
                this.mSdr = aSdr;
            }

            /// <summary>
            /// HRESULT check, decoding and notification in that order, with every exception routed
            /// to NotifyException.
            /// </summary>
            public void ReceiveReplyASync(int aMsgNo, int aHResult, ref byte[] aRets, int aUserData)
            {
                try
                {
                    this.mSdr.CheckHResult(aHResult);

                    using (SdrReader reader = mSdr.CreateReader(aRets, aHResult))
                    {
                        SDRSvPlausCheckRet_1 oRes = new SDRSvPlausCheckRet_1();
                        oRes.Read(reader);
                        // Only a reply accepted by EndReading reaches NotifySuccess.
                        if (reader.EndReading())
                        {
                            this.mDelegate.NotifySuccess(aMsgNo, oRes, aUserData);
                        }
                        else
                        {
                            this.mDelegate.NotifyException(aMsgNo, new System.Net.ProtocolViolationException(), aUserData);
                        }
                    }
                }
                catch (System.Exception e)
                {
                    this.mDelegate.NotifyException(aMsgNo, e, aUserData);
                }
            }
        }

        /// <summary>
        /// EndCall takes no flag, so the true used when sending does not appear here; decoding
        /// matches the blocking form.
        /// </summary>
        public static bool EndsvGetPlausCheckResult(out SDRSvPlausCheckRet_1 oRes, SdrBase aSdr, int aMsgNo)
        {
            using (SdrReader reader = aSdr.EndCall(aMsgNo))
            {
                oRes = new SDRSvPlausCheckRet_1();
                oRes.Read(reader);
                return reader.EndReading();
            }
        }
        /// <summary>
        /// Typed success callback for plausibility check results.
        /// </summary>
        public interface IsvGetPlausCheckResultDelegate : ISdrCallback
        {

            void NotifySuccess(int aMsgNo, SDRSvPlausCheckRet_1 aResult, int aUserData);
        }



        /// <summary>
        /// Takes a plain int, written with WriteInt, sends it with constant 24085 and reads a
        /// single SDRSvResult via ReadEnum.
        /// </summary>
        public static bool svStartPlausCorr(int aArg, out SDRSvResult oRes, SdrBase aSdr, int aStation)
        {
            using (SdrWriter writer = aSdr.CreateWriter())
            {
                // The int is written directly, with no wrapper object, and the Begin form must
                // write it the same way.
                writer.WriteInt(aArg);
                // 24085 and false must match BeginsvStartPlausCorr.
                using (SdrReader reader = aSdr.Call(writer, aStation, 24085, false))
                {
                    oRes = ((SDRSvResult)(reader.ReadEnum(typeof(SDRSvResult))));
                    return reader.EndReading();
                }
            }
        }

        /// <summary>
        /// Asynchronous form of svStartPlausCorr; it writes aArg with WriteInt and returns
        /// BeginCall's int.
        /// </summary>
        public static int BeginsvStartPlausCorr(
            int aArg, 
            SdrBase aSdr, 
            int aStation, 
            IsvStartPlausCorrDelegate aDelegate, 
            int aUserdata)
        {
            // Null when no delegate is given.
            svStartPlausCorrCallback cb = null;
            if (aDelegate != null)
            {
                cb = new svStartPlausCorrCallback(aDelegate, aSdr);
            }
            using (SdrWriter writer = aSdr.CreateWriter())
            {
                writer.WriteInt(aArg);
                // The writer is disposed once BeginCall returns.
                return aSdr.BeginCall(writer, aStation, 24085, cb, aUserdata, false);
            }
        }
        /// <summary>
        /// Decodes the SDRSvResult reply for BeginsvStartPlausCorr.
        /// </summary>
        private class svStartPlausCorrCallback : ToolsCommSvcDotNet.IASyncCallback
        {

            private IsvStartPlausCorrDelegate mDelegate;

            private SdrBase mSdr;

            public svStartPlausCorrCallback(IsvStartPlausCorrDelegate aDelegate, SdrBase aSdr)
            {
                this.mDelegate = aDelegate;
                this.mSdr = aSdr;
            }

            /// <summary>
            /// CheckHResult runs before the enum is read; failures at any step, including
            /// NotifySuccess, go to NotifyException.
            /// </summary>
            public void ReceiveReplyASync(int aMsgNo, int aHResult, ref byte[] aRets, int aUserData)
            {
                try
                {
                    this.mSdr.CheckHResult(aHResult);

                    using (SdrReader reader = mSdr.CreateReader(aRets, aHResult))
                    {
                        SDRSvResult oRes = ((SDRSvResult)(reader.ReadEnum(typeof(SDRSvResult))));
                        // A reply not consumed as expected is reported as a
                        // ProtocolViolationException.
                        if (reader.EndReading())
                        {
                            this.mDelegate.NotifySuccess(aMsgNo, oRes, aUserData);
                        }
                        else
                        {
                            this.mDelegate.NotifyException(aMsgNo, new System.Net.ProtocolViolationException(), aUserData);
                        }
                    }
                }
                catch (System.Exception e)
                {
                    this.mDelegate.NotifyException(aMsgNo, e, aUserData);
                }
            }
        }

        /// <summary>
        /// Reads the SDRSvResult for aMsgNo from EndCall.
        /// </summary>
        public static bool EndsvStartPlausCorr(out SDRSvResult oRes, SdrBase aSdr, int aMsgNo)
        {
            using (SdrReader reader = aSdr.EndCall(aMsgNo))
            {
                oRes = ((SDRSvResult)(reader.ReadEnum(typeof(SDRSvResult))));
                return reader.EndReading();
            }
        }
        /// <summary>
        /// Success callback carrying the enum outcome of the correction start.
        /// </summary>
        public interface IsvStartPlausCorrDelegate : ISdrCallback
        {

            void NotifySuccess(int aMsgNo, SDRSvResult aResult, int aUserData);
        }



        /// <summary>
        /// Sends a TSdrVoid argument with constant 24086 and decodes an SDRSvPlausCorrRet_1,
        /// passing true as the last argument to Call as svGetPlausCheckResult does.
        /// </summary>
        public static bool svGetPlausCorrResult(TSdrVoid aArg, out SDRSvPlausCorrRet_1 oRes, SdrBase aSdr, int aStation)
        {
            using (SdrWriter writer = aSdr.CreateWriter())
            {
                aArg.Write(writer);
                // true here must match the flag given to BeginCall in BeginsvGetPlausCorrResult.
                using (SdrReader reader = aSdr.Call(writer, aStation, 24086, true))
                {
                    oRes = new SDRSvPlausCorrRet_1();
                    oRes.Read(reader);
                    return reader.EndReading();
                }
            }
        }

        /// <summary>
        /// Asynchronous form of svGetPlausCorrResult, passing true to BeginCall.
        /// </summary>
        public static int BeginsvGetPlausCorrResult(
            TSdrVoid aArg
            , SdrBase aSdr
            , int aStation
            , IsvGetPlausCorrResultDelegate aDelegate
            , int aUserdata)
        {
            // Null unless a delegate is supplied.
            svGetPlausCorrResultCallback cb = null;
            if (aDelegate != null)
            {
                cb = new svGetPlausCorrResultCallback(aDelegate, aSdr);
            }
            using (SdrWriter writer = aSdr.CreateWriter())
            {
                aArg.Write(writer);
                // Keeps the true flag of the blocking form, and the writer is disposed after this
                // returns.
                return aSdr.BeginCall(writer, aStation, 24086, cb, aUserdata, true);
            }
        }
        /// <summary>
        /// Decodes SDRSvPlausCorrRet_1 replies for BeginsvGetPlausCorrResult.
        /// </summary>
        private class svGetPlausCorrResultCallback : ToolsCommSvcDotNet.IASyncCallback
        {

            private IsvGetPlausCorrResultDelegate mDelegate;

            private SdrBase mSdr;

            public svGetPlausCorrResultCallback(IsvGetPlausCorrResultDelegate aDelegate, SdrBase aSdr)
            {
                this.mDelegate = aDelegate;
                this.mSdr = aSdr;
            }

            /// <summary>
            /// The HRESULT check precedes decoding; any exception is reported through
            /// NotifyException.
            /// </summary>
            public void ReceiveReplyASync(int aMsgNo, int aHResult, ref byte[] aRets, int aUserData)
            {
                try
                {
                    this.mSdr.CheckHResult(aHResult);

                    using (SdrReader reader = mSdr.CreateReader(aRets, aHResult))
                    {
                        SDRSvPlausCorrRet_1 oRes = new SDRSvPlausCorrRet_1();
                        oRes.Read(reader);
                        // A false EndReading becomes a ProtocolViolationException.
                        if (reader.EndReading())
                        {
                            this.mDelegate.NotifySuccess(aMsgNo, oRes, aUserData);
                        }
                        else
                        {
                            this.mDelegate.NotifyException(aMsgNo, new System.Net.ProtocolViolationException(), aUserData);
                        }
                    }
                }
                catch (System.Exception e)
                {
                    this.mDelegate.NotifyException(aMsgNo, e, aUserData);
                }
            }
        }

        /// <summary>
        /// Decodes the reply for aMsgNo as SDRSvPlausCorrRet_1.
        /// </summary>
        public static bool EndsvGetPlausCorrResult(out SDRSvPlausCorrRet_1 oRes, SdrBase aSdr, int aMsgNo)
        {
            using (SdrReader reader = aSdr.EndCall(aMsgNo))
            {
                oRes = new SDRSvPlausCorrRet_1();
                oRes.Read(reader);
                return reader.EndReading();
            }
        }
        /// <summary>
        /// Typed success callback for correction results.
        /// </summary>
        public interface IsvGetPlausCorrResultDelegate : ISdrCallback
        {

            void NotifySuccess(int aMsgNo, SDRSvPlausCorrRet_1 aResult, int aUserData);
        }



        /// <summary>
        /// Sends an SDRSovId_1 with constant 24087 and decodes an SDRSvBasicPlausValues_1; unlike
        /// its oversize counterpart svGetOversizeNodePlaus, it passes false to Call.
        /// </summary>
        public static bool svGetBasicNodePlaus(SDRSovId_1 aArg, out SDRSvBasicPlausValues_1 oRes, SdrBase aSdr, int aStation)
        {
            using (SdrWriter writer = aSdr.CreateWriter())
            {
                aArg.Write(writer);
                // 24087 with false must match BeginsvGetBasicNodePlaus.
                using (SdrReader reader = aSdr.Call(writer, aStation, 24087, false))
                {
                    oRes = new SDRSvBasicPlausValues_1();
                    oRes.Read(reader);
                    return reader.EndReading();
                }
            }
        }

        /// <summary>
        /// Starts the svGetBasicNodePlaus request through BeginCall.
        /// </summary>
        public static int BeginsvGetBasicNodePlaus(
            SDRSovId_1 aArg
            , SdrBase aSdr
            , int aStation
            , IsvGetBasicNodePlausDelegate aDelegate
            , int aUserdata)
        {
            // Stays null without a delegate.
            svGetBasicNodePlausCallback cb = null;
            if (aDelegate != null)
            {
                cb = new svGetBasicNodePlausCallback(aDelegate, aSdr);
            }
            using (SdrWriter writer = aSdr.CreateWriter())
            {
                aArg.Write(writer);
                // The writer is disposed right after BeginCall.
                return aSdr.BeginCall(writer, aStation, 24087, cb, aUserdata, false);
            }
        }
        /// <summary>
        /// Decodes SDRSvBasicPlausValues_1 replies for BeginsvGetBasicNodePlaus.
        /// </summary>
        private class svGetBasicNodePlausCallback : ToolsCommSvcDotNet.IASyncCallback
        {

            private IsvGetBasicNodePlausDelegate mDelegate;

            private SdrBase mSdr;

            public svGetBasicNodePlausCallback(IsvGetBasicNodePlausDelegate aDelegate, SdrBase aSdr)
            {
                this.mDelegate = aDelegate;
                this.mSdr = aSdr;
            }

            /// <summary>
            /// Check, decode and notify, with any exception from these steps sent to
            /// NotifyException.
            /// </summary>
            public void ReceiveReplyASync(int aMsgNo, int aHResult, ref byte[] aRets, int aUserData)
            {
                try
                {
                    this.mSdr.CheckHResult(aHResult);

                    using (SdrReader reader = mSdr.CreateReader(aRets, aHResult))
                    {
                        SDRSvBasicPlausValues_1 oRes = new SDRSvBasicPlausValues_1();
                        oRes.Read(reader);
                        // Replies rejected by EndReading are reported as a
                        // ProtocolViolationException.
                        if (reader.EndReading())
                        {
                            this.mDelegate.NotifySuccess(aMsgNo, oRes, aUserData);
                        }
                        else
                        {
                            this.mDelegate.NotifyException(aMsgNo, new System.Net.ProtocolViolationException(), aUserData);
                        }
                    }
                }
                catch (System.Exception e)
                {
                    this.mDelegate.NotifyException(aMsgNo, e, aUserData);
                }
            }
        }

        /// <summary>
        /// Decodes the reply for aMsgNo as SDRSvBasicPlausValues_1.
        /// </summary>
        public static bool EndsvGetBasicNodePlaus(out SDRSvBasicPlausValues_1 oRes, SdrBase aSdr, int aMsgNo)
        {
            using (SdrReader reader = aSdr.EndCall(aMsgNo))
            {
                oRes = new SDRSvBasicPlausValues_1();
                oRes.Read(reader);
                return reader.EndReading();
            }
        }
        /// <summary>
        /// Success callback for basic plausibility values.
        /// </summary>
        public interface IsvGetBasicNodePlausDelegate : ISdrCallback
        {

            void NotifySuccess(int aMsgNo, SDRSvBasicPlausValues_1 aResult, int aUserData);
        }



        /// <summary>
        /// Sends an SDRSovId_1 with constant 24088 and decodes an SDRSvOversizePlausValues_1,
        /// passing true as the last argument to Call, unlike svGetBasicNodePlaus.
        /// </summary>
        public static bool svGetOversizeNodePlaus(SDRSovId_1 aArg, out SDRSvOversizePlausValues_1 oRes, SdrBase aSdr, int aStation)
        {
            using (SdrWriter writer = aSdr.CreateWriter())
            {
                aArg.Write(writer);
                // true here must match BeginsvGetOversizeNodePlaus, which also passes true.
                using (SdrReader reader = aSdr.Call(writer, aStation, 24088, true))
                {
                    oRes = new SDRSvOversizePlausValues_1();
                    oRes.Read(reader);
                    return reader.EndReading();
                }
            }
        }

        /// <summary>
        /// Asynchronous form of svGetOversizeNodePlaus with the same true flag.
        /// </summary>
        public static int BeginsvGetOversizeNodePlaus(
            SDRSovId_1 aArg
            , SdrBase aSdr
            , int aStation
            , IsvGetOversizeNodePlausDelegate aDelegate
            , int aUserdata)
        {
            // Null when aDelegate is null.
            svGetOversizeNodePlausCallback cb = null;
            if (aDelegate != null)
            {
                cb = new svGetOversizeNodePlausCallback(aDelegate, aSdr);
            }
            using (SdrWriter writer = aSdr.CreateWriter())
            {
                aArg.Write(writer);
                // The flag stays true as in the blocking form, and the writer is disposed after
                // BeginCall returns.
                return aSdr.BeginCall(writer, aStation, 24088, cb, aUserdata, true);
            }
        }
        /// <summary>
        /// Decodes SDRSvOversizePlausValues_1 replies for BeginsvGetOversizeNodePlaus.
        /// </summary>
        private class svGetOversizeNodePlausCallback : ToolsCommSvcDotNet.IASyncCallback
        {

            private IsvGetOversizeNodePlausDelegate mDelegate;

            private SdrBase mSdr;

            public svGetOversizeNodePlausCallback(IsvGetOversizeNodePlausDelegate aDelegate, SdrBase aSdr)
            {
                this.mDelegate = aDelegate;
                this.mSdr = aSdr;
            }

            /// <summary>
            /// The HRESULT is checked before decoding; all exceptions end in NotifyException.
            /// </summary>
            public void ReceiveReplyASync(int aMsgNo, int aHResult, ref byte[] aRets, int aUserData)
            {
                try
                {
                    this.mSdr.CheckHResult(aHResult);

                    using (SdrReader reader = mSdr.CreateReader(aRets, aHResult))
                    {
                        SDRSvOversizePlausValues_1 oRes = new SDRSvOversizePlausValues_1();
                        oRes.Read(reader);
                        // A false EndReading is reported as a ProtocolViolationException.
                        if (reader.EndReading())
                        {
                            this.mDelegate.NotifySuccess(aMsgNo, oRes, aUserData);
                        }
                        else
                        {
                            this.mDelegate.NotifyException(aMsgNo, new System.Net.ProtocolViolationException(), aUserData);
                        }
                    }
                }
                catch (System.Exception e)
                {
                    this.mDelegate.NotifyException(aMsgNo, e, aUserData);
                }
            }
        }

        /// <summary>
        /// Decodes the reply for aMsgNo as SDRSvOversizePlausValues_1.
        /// </summary>
        public static bool EndsvGetOversizeNodePlaus(out SDRSvOversizePlausValues_1 oRes, SdrBase aSdr, int aMsgNo)
        {
            using (SdrReader reader = aSdr.EndCall(aMsgNo))
            {
                oRes = new SDRSvOversizePlausValues_1();
                oRes.Read(reader);
                return reader.EndReading();
            }
        }
        /// <summary>
        /// Success callback for oversize plausibility values.
        /// </summary>
        public interface IsvGetOversizeNodePlausDelegate : ISdrCallback
        {

            void NotifySuccess(int aMsgNo, SDRSvOversizePlausValues_1 aResult, int aUserData);
        }

        /// <summary>
        /// Writes a string with WriteString(aArg, 32), a different second argument from the 256
        /// used by the path lookups, sends it with constant 24110 and decodes an SDRSvFormatRet_1.
        /// </summary>
        public static bool svGetFormat(string aArg, out SDRSvFormatRet_1 oRes, SdrBase aSdr, int aStation)
        {
            using (SdrWriter writer = aSdr.CreateWriter())
            {
                // The 32 must be repeated in BeginsvGetFormat so that both forms serialize the
                // string alike.
                writer.WriteString(aArg, 32);
                // 24110 and false must match the Begin form.
                using (SdrReader reader = aSdr.Call(writer, aStation, 24110, false))
                {
                    oRes = new SDRSvFormatRet_1();
                    oRes.Read(reader);
                    return reader.EndReading();
                }
            }
        }

        /// <summary>
        /// Asynchronous form of svGetFormat; it writes the string with the same 32 and returns
        /// BeginCall's int.
        /// </summary>
        public static int BeginsvGetFormat(
            string aArg, 
            SdrBase aSdr, 
            int aStation, 
            IsvGetFormatDelegate aDelegate, 
            int aUserdata)
        {
            // Null when no delegate is passed.
            svGetFormatCallback cb = null;
            if (aDelegate != null)
            {
                cb = new svGetFormatCallback(aDelegate, aSdr);
            }
            using (SdrWriter writer = aSdr.CreateWriter())
            {
                writer.WriteString(aArg, 32);
                // The writer is disposed once BeginCall returns.
                return aSdr.BeginCall(writer, aStation, 24110, cb, aUserdata, false);
            }
        }
        /// <summary>
        /// Decodes SDRSvFormatRet_1 replies for BeginsvGetFormat.
        /// </summary>
        private class svGetFormatCallback : ToolsCommSvcDotNet.IASyncCallback
        {

            private IsvGetFormatDelegate mDelegate;

            private SdrBase mSdr;

            public svGetFormatCallback(IsvGetFormatDelegate aDelegate, SdrBase aSdr)
            {
                this.mDelegate = aDelegate;
                this.mSdr = aSdr;
            }

            /// <summary>
            /// CheckHResult runs first; every exception, including one from NotifySuccess, is
            /// reported through NotifyException.
            /// </summary>
            public void ReceiveReplyASync(int aMsgNo, int aHResult, ref byte[] aRets, int aUserData)
            {
                try
                {
                    this.mSdr.CheckHResult(aHResult);

                    using (SdrReader reader = mSdr.CreateReader(aRets, aHResult))
                    {
                        SDRSvFormatRet_1 oRes = new SDRSvFormatRet_1();
                        oRes.Read(reader);
                        // Only replies accepted by EndReading reach NotifySuccess.
                        if (reader.EndReading())
                        {
                            this.mDelegate.NotifySuccess(aMsgNo, oRes, aUserData);
                        }
                        else
                        {
                            this.mDelegate.NotifyException(aMsgNo, new System.Net.ProtocolViolationException(), aUserData);
                        }
                    }
                }
                catch (System.Exception e)
                {
                    this.mDelegate.NotifyException(aMsgNo, e, aUserData);
                }
            }
        }

        /// <summary>
        /// Decodes the reply for aMsgNo as SDRSvFormatRet_1.
        /// </summary>
        public static bool EndsvGetFormat(out SDRSvFormatRet_1 oRes, SdrBase aSdr, int aMsgNo)
        {
            using (SdrReader reader = aSdr.EndCall(aMsgNo))
            {
                oRes = new SDRSvFormatRet_1();
                oRes.Read(reader);
                return reader.EndReading();
            }
        }
        /// <summary>
        /// Success callback for format replies.
        /// </summary>
        public interface IsvGetFormatDelegate : ISdrCallback
        {

            void NotifySuccess(int aMsgNo, SDRSvFormatRet_1 aResult, int aUserData);
        }



        /// <summary>
        /// Writes a string with WriteString(aArg, 32), sends it with constant 24111 and decodes an
        /// SDRSvUnitRet_1; it has the same shape as svGetFormat but a different constant and result
        /// type.
        /// </summary>
        public static bool svGetUnit(string aArg, out SDRSvUnitRet_1 oRes, SdrBase aSdr, int aStation)
        {
            using (SdrWriter writer = aSdr.CreateWriter())
            {
                // The second WriteString argument must match BeginsvGetUnit.
                writer.WriteString(aArg, 32);
                // 24111 and false must be kept in step with the Begin form.
                using (SdrReader reader = aSdr.Call(writer, aStation, 24111, false))
                {
                    oRes = new SDRSvUnitRet_1();
                    oRes.Read(reader);
                    return reader.EndReading();
                }
            }
        }

        /// <summary>
        /// Asynchronous form of svGetUnit, writing the same string.
        /// </summary>
        public static int BeginsvGetUnit(
            string aArg, 
            SdrBase aSdr, 
            int aStation, 
            IsvGetUnitDelegate aDelegate, 
            int aUserdata)
        {
            // Stays null without a delegate.
            svGetUnitCallback cb = null;
            if (aDelegate != null)
            {
                cb = new svGetUnitCallback(aDelegate, aSdr);
            }
            using (SdrWriter writer = aSdr.CreateWriter())
            {
                writer.WriteString(aArg, 32);
                // The writer is disposed right after BeginCall.
                return aSdr.BeginCall(writer, aStation, 24111, cb, aUserdata, false);
            }
        }
        /// <summary>
        /// Decodes SDRSvUnitRet_1 replies for BeginsvGetUnit.
        /// </summary>
        private class svGetUnitCallback : ToolsCommSvcDotNet.IASyncCallback
        {

            private IsvGetUnitDelegate mDelegate;

            private SdrBase mSdr;

            public svGetUnitCallback(IsvGetUnitDelegate aDelegate, SdrBase aSdr)
            {
                this.mDelegate = aDelegate;
                this.mSdr = aSdr;
            }

            /// <summary>
            /// HRESULT check, decoding and notification in order, with one catch for all of them.
            /// </summary>
            public void ReceiveReplyASync(int aMsgNo, int aHResult, ref byte[] aRets, int aUserData)
            {
                try
                {
                    this.mSdr.CheckHResult(aHResult);

                    using (SdrReader reader = mSdr.CreateReader(aRets, aHResult))
                    {
                        SDRSvUnitRet_1 oRes = new SDRSvUnitRet_1();
                        oRes.Read(reader);
                        // A false EndReading is reported as a ProtocolViolationException.
                        if (reader.EndReading())
                        {
                            this.mDelegate.NotifySuccess(aMsgNo, oRes, aUserData);
                        }
                        else
                        {
                            this.mDelegate.NotifyException(aMsgNo, new System.Net.ProtocolViolationException(), aUserData);
                        }
                    }
                }
                catch (System.Exception e)
                {
                    this.mDelegate.NotifyException(aMsgNo, e, aUserData);
                }
            }
        }

        /// <summary>
        /// Decodes the reply for aMsgNo as SDRSvUnitRet_1.
        /// </summary>
        public static bool EndsvGetUnit(out SDRSvUnitRet_1 oRes, SdrBase aSdr, int aMsgNo)
        {
            using (SdrReader reader = aSdr.EndCall(aMsgNo))
            {
                oRes = new SDRSvUnitRet_1();
                oRes.Read(reader);
                return reader.EndReading();
            }
        }
        /// <summary>
        /// Success callback for unit replies.
        /// </summary>
        public interface IsvGetUnitDelegate : ISdrCallback
        {

            void NotifySuccess(int aMsgNo, SDRSvUnitRet_1 aResult, int aUserData);
        }



        /// <summary>
        /// Writes a string with WriteString(aArg, 256), sends it with constant 24112 and decodes an
        /// SDRSvString256Ret, the same result type svGetHWPath uses.
        /// </summary>
        public static bool svGetPropertiesFile(string aArg, out SDRSvString256Ret oRes, SdrBase aSdr, int aStation)
        {
            using (SdrWriter writer = aSdr.CreateWriter())
            {
                // The 256 must match BeginsvGetPropertiesFile.
                writer.WriteString(aArg, 256);
                // 24112 and false must match the Begin form; svGetHWPath shares the argument and
                // result shapes, so only this constant tells them apart.
                using (SdrReader reader = aSdr.Call(writer, aStation, 24112, false))
                {
                    oRes = new SDRSvString256Ret();
                    oRes.Read(reader);
                    return reader.EndReading();
                }
            }
        }

        /// <summary>
        /// Asynchronous form of svGetPropertiesFile.
        /// </summary>
        public static int BeginsvGetPropertiesFile(
            string aArg, 
            SdrBase aSdr, 
            int aStation, 
            IsvGetPropertiesFileDelegate aDelegate, 
            int aUserdata)
        {
            // Null when aDelegate is null.
            svGetPropertiesFileCallback cb = null;
            if (aDelegate != null)
            {
                cb = new svGetPropertiesFileCallback(aDelegate, aSdr);
            }
            using (SdrWriter writer = aSdr.CreateWriter())
            {
                writer.WriteString(aArg, 256);
                // BeginCall must have taken the request before the writer is disposed.
                return aSdr.BeginCall(writer, aStation, 24112, cb, aUserdata, false);
            }
        }
        /// <summary>
        /// Decodes SDRSvString256Ret replies for BeginsvGetPropertiesFile.
        /// </summary>
        private class svGetPropertiesFileCallback : ToolsCommSvcDotNet.IASyncCallback
        {

            private IsvGetPropertiesFileDelegate mDelegate;

            private SdrBase mSdr;

            public svGetPropertiesFileCallback(IsvGetPropertiesFileDelegate aDelegate, SdrBase aSdr)
            {
                this.mDelegate = aDelegate;
                this.mSdr = aSdr;
            }

            /// <summary>
            /// The HRESULT is checked first; any failure goes to NotifyException.
            /// </summary>
            public void ReceiveReplyASync(int aMsgNo, int aHResult, ref byte[] aRets, int aUserData)
            {
                try
                {
                    this.mSdr.CheckHResult(aHResult);

                    using (SdrReader reader = mSdr.CreateReader(aRets, aHResult))
                    {
                        SDRSvString256Ret oRes = new SDRSvString256Ret();
                        oRes.Read(reader);
                        // Replies rejected by EndReading become a ProtocolViolationException.
                        if (reader.EndReading())
                        {
                            this.mDelegate.NotifySuccess(aMsgNo, oRes, aUserData);
                        }
                        else
                        {
                            this.mDelegate.NotifyException(aMsgNo, new System.Net.ProtocolViolationException(), aUserData);
                        }
                    }
                }
                catch (System.Exception e)
                {
                    this.mDelegate.NotifyException(aMsgNo, e, aUserData);
                }
            }
        }

        /// <summary>
        /// Decodes the reply for aMsgNo as SDRSvString256Ret.
        /// </summary>
        public static bool EndsvGetPropertiesFile(out SDRSvString256Ret oRes, SdrBase aSdr, int aMsgNo)
        {
            using (SdrReader reader = aSdr.EndCall(aMsgNo))
            {
                oRes = new SDRSvString256Ret();
                oRes.Read(reader);
                return reader.EndReading();
            }
        }
        /// <summary>
        /// Success callback for the string reply of this operation.
        /// </summary>
        public interface IsvGetPropertiesFileDelegate : ISdrCallback
        {

            void NotifySuccess(int aMsgNo, SDRSvString256Ret aResult, int aUserData);
        }



        /// <summary>
        /// Writes a string with WriteString(aArg, 256), sends it with constant 24113 and decodes an
        /// SDRSvString256Ret; it has the same shape as svGetPropertiesFile.
        /// </summary>
        public static bool svGetHWPath(string aArg, out SDRSvString256Ret oRes, SdrBase aSdr, int aStation)
        {
            using (SdrWriter writer = aSdr.CreateWriter())
            {
                // The second WriteString argument must match BeginsvGetHWPath.
                writer.WriteString(aArg, 256);
                // 24113 and false must match the Begin form.
                using (SdrReader reader = aSdr.Call(writer, aStation, 24113, false))
                {
                    oRes = new SDRSvString256Ret();
                    oRes.Read(reader);
                    return reader.EndReading();
                }
            }
        }

        /// <summary>
        /// Asynchronous form of svGetHWPath; it returns BeginCall's int unchanged.
        /// </summary>
        public static int BeginsvGetHWPath(
            string aArg, 
            SdrBase aSdr, 
            int aStation, 
            IsvGetHWPathDelegate aDelegate, 
            int aUserdata)
        {
            // Null unless a delegate is supplied.
            svGetHWPathCallback cb = null;
            if (aDelegate != null)
            {
                cb = new svGetHWPathCallback(aDelegate, aSdr);
            }
            using (SdrWriter writer = aSdr.CreateWriter())
            {
                writer.WriteString(aArg, 256);
                // The writer is disposed as soon as BeginCall returns.
                return aSdr.BeginCall(writer, aStation, 24113, cb, aUserdata, false);
            }
        }
        /// <summary>
        /// Decodes SDRSvString256Ret replies for BeginsvGetHWPath; it differs from
        /// svGetPropertiesFileCallback only in its delegate type.
        /// </summary>
        private class svGetHWPathCallback : ToolsCommSvcDotNet.IASyncCallback
        {

            private IsvGetHWPathDelegate mDelegate;

            private SdrBase mSdr;

            public svGetHWPathCallback(IsvGetHWPathDelegate aDelegate, SdrBase aSdr)
            {
                this.mDelegate = aDelegate;
                this.mSdr = aSdr;
            }

            /// <summary>
            /// Check, decode and notify, with exceptions from any step reported through
            /// NotifyException.
            /// </summary>
            public void ReceiveReplyASync(int aMsgNo, int aHResult, ref byte[] aRets, int aUserData)
            {
                try
                {
                    this.mSdr.CheckHResult(aHResult);

                    using (SdrReader reader = mSdr.CreateReader(aRets, aHResult))
                    {
                        SDRSvString256Ret oRes = new SDRSvString256Ret();
                        oRes.Read(reader);
                        // A false EndReading is reported as a ProtocolViolationException.
                        if (reader.EndReading())
                        {
                            this.mDelegate.NotifySuccess(aMsgNo, oRes, aUserData);
                        }
                        else
                        {
                            this.mDelegate.NotifyException(aMsgNo, new System.Net.ProtocolViolationException(), aUserData);
                        }
                    }
                }
                catch (System.Exception e)
                {
                    this.mDelegate.NotifyException(aMsgNo, e, aUserData);
                }
            }
        }

        /// <summary>
        /// Decodes the reply for aMsgNo as SDRSvString256Ret.
        /// </summary>
        public static bool EndsvGetHWPath(out SDRSvString256Ret oRes, SdrBase aSdr, int aMsgNo)
        {
            using (SdrReader reader = aSdr.EndCall(aMsgNo))
            {
                oRes = new SDRSvString256Ret();
                oRes.Read(reader);
                return reader.EndReading();
            }
        }
        /// <summary>
        /// Success callback for the string reply of this operation.
        /// </summary>
        public interface IsvGetHWPathDelegate : ISdrCallback
        {

            void NotifySuccess(int aMsgNo, SDRSvString256Ret aResult, int aUserData);
        }



        /// <summary>
        /// Sends an SDRSvGroupDef_1 with constant 24160 and decodes an SDRSvGroupIdResult_1;
        /// svRemoveGroup and svReadGroup take a plain int argument instead of an object.
        /// </summary>
        public static bool svNewGroup(SDRSvGroupDef_1 aArg, out SDRSvGroupIdResult_1 oRes, SdrBase aSdr, int aStation)
        {
            using (SdrWriter writer = aSdr.CreateWriter())
            {
                aArg.Write(writer);
                // 24160 and false must match BeginsvNewGroup.
                using (SdrReader reader = aSdr.Call(writer, aStation, 24160, false))
                {
                    oRes = new SDRSvGroupIdResult_1();
                    oRes.Read(reader);
                    return reader.EndReading();
                }
            }
        }

        /// <summary>
        /// Asynchronous form of svNewGroup, writing the same SDRSvGroupDef_1.
        /// </summary>
        public static int BeginsvNewGroup(
            SDRSvGroupDef_1 aArg, 
            SdrBase aSdr, 
            int aStation, 
            IsvNewGroupDelegate aDelegate, 
            int aUserdata)
        {
            // Stays null without a delegate.
            svNewGroupCallback cb = null;
            if (aDelegate != null)
            {
                cb = new svNewGroupCallback(aDelegate, aSdr);
            }
            using (SdrWriter writer = aSdr.CreateWriter())
            {
                aArg.Write(writer);
                // The writer is disposed right after BeginCall.
                return aSdr.BeginCall(writer, aStation, 24160, cb, aUserdata, false);
            }
        }
        /// <summary>
        /// Decodes SDRSvGroupIdResult_1 replies for BeginsvNewGroup.
        /// </summary>
        private class svNewGroupCallback : ToolsCommSvcDotNet.IASyncCallback
        {

            private IsvNewGroupDelegate mDelegate;

            private SdrBase mSdr;

            public svNewGroupCallback(IsvNewGroupDelegate aDelegate, SdrBase aSdr)
            {
                this.mDelegate = aDelegate;
                this.mSdr = aSdr;
            }

            /// <summary>
            /// CheckHResult guards decoding; any exception, including one from NotifySuccess, ends
            /// in NotifyException.
            /// </summary>
            public void ReceiveReplyASync(int aMsgNo, int aHResult, ref byte[] aRets, int aUserData)
            {
                try
                {
                    this.mSdr.CheckHResult(aHResult);

                    using (SdrReader reader = mSdr.CreateReader(aRets, aHResult))
                    {
                        SDRSvGroupIdResult_1 oRes = new SDRSvGroupIdResult_1();
                        oRes.Read(reader);
                        // Only a reply accepted by EndReading is delivered.
                        if (reader.EndReading())
                        {
                            this.mDelegate.NotifySuccess(aMsgNo, oRes, aUserData);
                        }
                        else
                        {
                            this.mDelegate.NotifyException(aMsgNo, new System.Net.ProtocolViolationException(), aUserData);
                        }
                    }
                }
                catch (System.Exception e)
                {
                    this.mDelegate.NotifyException(aMsgNo, e, aUserData);
                }
            }
        }

        /// <summary>
        /// Decodes the reply for aMsgNo as SDRSvGroupIdResult_1.
        /// </summary>
        public static bool EndsvNewGroup(out SDRSvGroupIdResult_1 oRes, SdrBase aSdr, int aMsgNo)
        {
            using (SdrReader reader = aSdr.EndCall(aMsgNo))
            {
                oRes = new SDRSvGroupIdResult_1();
                oRes.Read(reader);
                return reader.EndReading();
            }
        }
        /// <summary>
        /// Success callback for group creation replies.
        /// </summary>
        public interface IsvNewGroupDelegate : ISdrCallback
        {

            void NotifySuccess(int aMsgNo, SDRSvGroupIdResult_1 aResult, int aUserData);
        }



        /// <summary>
        /// Takes a plain int written with WriteInt, sends it with constant 24161 and reads a single
        /// SDRSvResult via ReadEnum.
        /// </summary>
        public static bool svRemoveGroup(int aArg, out SDRSvResult oRes, SdrBase aSdr, int aStation)
        {
            using (SdrWriter writer = aSdr.CreateWriter())
            {
                // The int goes on the wire directly with no wrapper object, and BeginsvRemoveGroup
                // must write it the same way.
                writer.WriteInt(aArg);
                // 24161 and false must match the Begin form.
                using (SdrReader reader = aSdr.Call(writer, aStation, 24161, false))
                {
                    oRes = ((SDRSvResult)(reader.ReadEnum(typeof(SDRSvResult))));
                    return reader.EndReading();
                }
            }
        }

        /// <summary>
        /// Asynchronous form of svRemoveGroup; it writes aArg with WriteInt.
        /// </summary>
        public static int BeginsvRemoveGroup(
            int aArg, 
            SdrBase aSdr, 
            int aStation, 
            IsvRemoveGroupDelegate aDelegate, 
            int aUserdata)
        {
            // Null when no delegate is given.
            svRemoveGroupCallback cb = null;
            if (aDelegate != null)
            {
                cb = new svRemoveGroupCallback(aDelegate, aSdr);
            }
            using (SdrWriter writer = aSdr.CreateWriter())
            {
                writer.WriteInt(aArg);
                // The writer is disposed once BeginCall returns.
                return aSdr.BeginCall(writer, aStation, 24161, cb, aUserdata, false);
            }
        }
        /// <summary>
        /// Decodes the SDRSvResult reply for BeginsvRemoveGroup.
        /// </summary>
        private class svRemoveGroupCallback : ToolsCommSvcDotNet.IASyncCallback
        {

            private IsvRemoveGroupDelegate mDelegate;

            private SdrBase mSdr;

            public svRemoveGroupCallback(IsvRemoveGroupDelegate aDelegate, SdrBase aSdr)
            {
                this.mDelegate = aDelegate;
                this.mSdr = aSdr;
            }

            /// <summary>
            /// The HRESULT is checked before the enum is read; all exceptions go to
            /// NotifyException.
            /// </summary>
            public void ReceiveReplyASync(int aMsgNo, int aHResult, ref byte[] aRets, int aUserData)
            {
                try
                {
                    this.mSdr.CheckHResult(aHResult);

                    using (SdrReader reader = mSdr.CreateReader(aRets, aHResult))
                    {
                        SDRSvResult oRes = ((SDRSvResult)(reader.ReadEnum(typeof(SDRSvResult))));
                        // A reply not consumed as expected is reported as a
                        // ProtocolViolationException.
                        if (reader.EndReading())
                        {
                            this.mDelegate.NotifySuccess(aMsgNo, oRes, aUserData);
                        }
                        else
                        {
                            this.mDelegate.NotifyException(aMsgNo, new System.Net.ProtocolViolationException(), aUserData);
                        }
                    }
                }
                catch (System.Exception e)
                {
                    this.mDelegate.NotifyException(aMsgNo, e, aUserData);
                }
            }
        }

        /// <summary>
        /// Reads the SDRSvResult for aMsgNo from EndCall.
        /// </summary>
        public static bool EndsvRemoveGroup(out SDRSvResult oRes, SdrBase aSdr, int aMsgNo)
        {
            using (SdrReader reader = aSdr.EndCall(aMsgNo))
            {
                oRes = ((SDRSvResult)(reader.ReadEnum(typeof(SDRSvResult))));
                return reader.EndReading();
            }
        }
        /// <summary>
        /// Success callback carrying the enum outcome of group removal.
        /// </summary>
        public interface IsvRemoveGroupDelegate : ISdrCallback
        {

            void NotifySuccess(int aMsgNo, SDRSvResult aResult, int aUserData);
        }



        /// <summary>
        /// Sends an SDRSvGroupVars_1 with constant 24162 and decodes an SDRSvGroupAddRet_1.
        /// </summary>
        public static bool svAddVarsToGroup(SDRSvGroupVars_1 aArg, out SDRSvGroupAddRet_1 oRes, SdrBase aSdr, int aStation)
        {
            using (SdrWriter writer = aSdr.CreateWriter())
            {
                aArg.Write(writer);
                // 24162 and false must match BeginsvAddVarsToGroup.
                using (SdrReader reader = aSdr.Call(writer, aStation, 24162, false))
                {
                    oRes = new SDRSvGroupAddRet_1();
                    oRes.Read(reader);
                    return reader.EndReading();
                }
            }
        }

        /// <summary>
        /// Asynchronous form of svAddVarsToGroup.
        /// </summary>
        public static int BeginsvAddVarsToGroup(
            SDRSvGroupVars_1 aArg, 
            SdrBase aSdr, 
            int aStation, 
            IsvAddVarsToGroupDelegate aDelegate, 
            int aUserdata)
        {
            // Null when aDelegate is null.
            svAddVarsToGroupCallback cb = null;
            if (aDelegate != null)
            {
                cb = new svAddVarsToGroupCallback(aDelegate, aSdr);
            }
            using (SdrWriter writer = aSdr.CreateWriter())
            {
                aArg.Write(writer);
                // BeginCall must not need the writer after it returns.
                return aSdr.BeginCall(writer, aStation, 24162, cb, aUserdata, false);
            }
        }
        /// <summary>
        /// Decodes SDRSvGroupAddRet_1 replies for BeginsvAddVarsToGroup.
        /// </summary>
        private class svAddVarsToGroupCallback : ToolsCommSvcDotNet.IASyncCallback
        {

            private IsvAddVarsToGroupDelegate mDelegate;

            private SdrBase mSdr;

            public svAddVarsToGroupCallback(IsvAddVarsToGroupDelegate aDelegate, SdrBase aSdr)
            {
                this.mDelegate = aDelegate;
                this.mSdr = aSdr;
            }

            /// <summary>
            /// HRESULT check, decoding and notification, with one catch reporting any exception.
            /// </summary>
            public void ReceiveReplyASync(int aMsgNo, int aHResult, ref byte[] aRets, int aUserData)
            {
                try
                {
                    this.mSdr.CheckHResult(aHResult);

                    using (SdrReader reader = mSdr.CreateReader(aRets, aHResult))
                    {
                        SDRSvGroupAddRet_1 oRes = new SDRSvGroupAddRet_1();
                        oRes.Read(reader);
                        // A false EndReading becomes a ProtocolViolationException.
                        if (reader.EndReading())
                        {
                            this.mDelegate.NotifySuccess(aMsgNo, oRes, aUserData);
                        }
                        else
                        {
                            this.mDelegate.NotifyException(aMsgNo, new System.Net.ProtocolViolationException(), aUserData);
                        }
                    }
                }
                catch (System.Exception e)
                {
                    this.mDelegate.NotifyException(aMsgNo, e, aUserData);
                }
            }
        }

        /// <summary>
        /// Decodes the reply for aMsgNo as SDRSvGroupAddRet_1.
        /// </summary>
        public static bool EndsvAddVarsToGroup(out SDRSvGroupAddRet_1 oRes, SdrBase aSdr, int aMsgNo)
        {
            using (SdrReader reader = aSdr.EndCall(aMsgNo))
            {
                oRes = new SDRSvGroupAddRet_1();
                oRes.Read(reader);
                return reader.EndReading();
            }
        }
        /// <summary>
        /// Success callback for add-to-group replies.
        /// </summary>
        public interface IsvAddVarsToGroupDelegate : ISdrCallback
        {

            void NotifySuccess(int aMsgNo, SDRSvGroupAddRet_1 aResult, int aUserData);
        }



        /// <summary>
        /// Sends an SDRSvGroupVarIdxs_1 with constant 24163 and decodes an SDRSvGroupRemoveRet_1.
        /// </summary>
        public static bool svRemoveVarsFromGroup(SDRSvGroupVarIdxs_1 aArg, out SDRSvGroupRemoveRet_1 oRes, SdrBase aSdr, int aStation)
        {
            using (SdrWriter writer = aSdr.CreateWriter())
            {
                aArg.Write(writer);
                // 24163 and false must match BeginsvRemoveVarsFromGroup.
                using (SdrReader reader = aSdr.Call(writer, aStation, 24163, false))
                {
                    oRes = new SDRSvGroupRemoveRet_1();
                    oRes.Read(reader);
                    return reader.EndReading();
                }
            }
        }

        /// <summary>
        /// Asynchronous form of svRemoveVarsFromGroup.
        /// </summary>
        public static int BeginsvRemoveVarsFromGroup(
            SDRSvGroupVarIdxs_1 aArg, 
            SdrBase aSdr, 
            int aStation, 
            IsvRemoveVarsFromGroupDelegate aDelegate, 
            int aUserdata)
        {
            // Stays null without a delegate.
            svRemoveVarsFromGroupCallback cb = null;
            if (aDelegate != null)
            {
                cb = new svRemoveVarsFromGroupCallback(aDelegate, aSdr);
            }
            using (SdrWriter writer = aSdr.CreateWriter())
            {
                aArg.Write(writer);
                // The writer is disposed right after BeginCall.
                return aSdr.BeginCall(writer, aStation, 24163, cb, aUserdata, false);
            }
        }
        /// <summary>
        /// Decodes SDRSvGroupRemoveRet_1 replies for BeginsvRemoveVarsFromGroup.
        /// </summary>
        private class svRemoveVarsFromGroupCallback : ToolsCommSvcDotNet.IASyncCallback
        {

            private IsvRemoveVarsFromGroupDelegate mDelegate;

            private SdrBase mSdr;

            public svRemoveVarsFromGroupCallback(IsvRemoveVarsFromGroupDelegate aDelegate, SdrBase aSdr)
            {
                this.mDelegate = aDelegate;
                this.mSdr = aSdr;
            }

            /// <summary>
            /// CheckHResult first; failures at any step, including NotifySuccess, are reported
            /// through NotifyException.
            /// </summary>
            public void ReceiveReplyASync(int aMsgNo, int aHResult, ref byte[] aRets, int aUserData)
            {
                try
                {
                    this.mSdr.CheckHResult(aHResult);

                    using (SdrReader reader = mSdr.CreateReader(aRets, aHResult))
                    {
                        SDRSvGroupRemoveRet_1 oRes = new SDRSvGroupRemoveRet_1();
                        oRes.Read(reader);
                        // Replies rejected by EndReading are reported as a
                        // ProtocolViolationException.
                        if (reader.EndReading())
                        {
                            this.mDelegate.NotifySuccess(aMsgNo, oRes, aUserData);
                        }
                        else
                        {
                            this.mDelegate.NotifyException(aMsgNo, new System.Net.ProtocolViolationException(), aUserData);
                        }
                    }
                }
                catch (System.Exception e)
                {
                    this.mDelegate.NotifyException(aMsgNo, e, aUserData);
                }
            }
        }

        /// <summary>
        /// Decodes the reply for aMsgNo as SDRSvGroupRemoveRet_1.
        /// </summary>
        public static bool EndsvRemoveVarsFromGroup(out SDRSvGroupRemoveRet_1 oRes, SdrBase aSdr, int aMsgNo)
        {
            using (SdrReader reader = aSdr.EndCall(aMsgNo))
            {
                oRes = new SDRSvGroupRemoveRet_1();
                oRes.Read(reader);
                return reader.EndReading();
            }
        }
        /// <summary>
        /// Success callback for remove-from-group replies.
        /// </summary>
        public interface IsvRemoveVarsFromGroupDelegate : ISdrCallback
        {

            void NotifySuccess(int aMsgNo, SDRSvGroupRemoveRet_1 aResult, int aUserData);
        }



        /// <summary>
        /// Sends an SDRSvListGroupVars_1 with constant 24164 and decodes an
        /// SDRSvListGroupVarsRet_1.
        /// </summary>
        public static bool svListGroupVars(SDRSvListGroupVars_1 aArg, out SDRSvListGroupVarsRet_1 oRes, SdrBase aSdr, int aStation)
        {
            using (SdrWriter writer = aSdr.CreateWriter())
            {
                aArg.Write(writer);
                // 24164 and false must match BeginsvListGroupVars.
                using (SdrReader reader = aSdr.Call(writer, aStation, 24164, false))
                {
                    oRes = new SDRSvListGroupVarsRet_1();
                    oRes.Read(reader);
                    return reader.EndReading();
                }
            }
        }

        /// <summary>
        /// Asynchronous form of svListGroupVars.
        /// </summary>
        public static int BeginsvListGroupVars(
            SDRSvListGroupVars_1 aArg, 
            SdrBase aSdr, 
            int aStation, 
            IsvListGroupVarsDelegate aDelegate, 
            int aUserdata)
        {
            // Null unless a delegate is supplied.
            svListGroupVarsCallback cb = null;
            if (aDelegate != null)
            {
                cb = new svListGroupVarsCallback(aDelegate, aSdr);
            }
            using (SdrWriter writer = aSdr.CreateWriter())
            {
                aArg.Write(writer);
                // The writer is disposed once BeginCall returns.
                return aSdr.BeginCall(writer, aStation, 24164, cb, aUserdata, false);
            }
        }
        /// <summary>
        /// Decodes SDRSvListGroupVarsRet_1 replies for BeginsvListGroupVars.
        /// </summary>
        private class svListGroupVarsCallback : ToolsCommSvcDotNet.IASyncCallback
        {

            private IsvListGroupVarsDelegate mDelegate;

            private SdrBase mSdr;

            public svListGroupVarsCallback(IsvListGroupVarsDelegate aDelegate, SdrBase aSdr)
            {
                this.mDelegate = aDelegate;
                this.mSdr = aSdr;
            }

            /// <summary>
            /// The HRESULT is checked before decoding; every exception ends in NotifyException.
            /// </summary>
            public void ReceiveReplyASync(int aMsgNo, int aHResult, ref byte[] aRets, int aUserData)
            {
                try
                {
                    this.mSdr.CheckHResult(aHResult);

                    using (SdrReader reader = mSdr.CreateReader(aRets, aHResult))
                    {
                        SDRSvListGroupVarsRet_1 oRes = new SDRSvListGroupVarsRet_1();
                        oRes.Read(reader);
                        // Only replies accepted by EndReading reach NotifySuccess.
                        if (reader.EndReading())
                        {
                            this.mDelegate.NotifySuccess(aMsgNo, oRes, aUserData);
                        }
                        else
                        {
                            this.mDelegate.NotifyException(aMsgNo, new System.Net.ProtocolViolationException(), aUserData);
                        }
                    }
                }
                catch (System.Exception e)
                {
                    this.mDelegate.NotifyException(aMsgNo, e, aUserData);
                }
            }
        }

        /// <summary>
        /// Decodes the reply for aMsgNo as SDRSvListGroupVarsRet_1.
        /// </summary>
        public static bool EndsvListGroupVars(out SDRSvListGroupVarsRet_1 oRes, SdrBase aSdr, int aMsgNo)
        {
            using (SdrReader reader = aSdr.EndCall(aMsgNo))
            {
                oRes = new SDRSvListGroupVarsRet_1();
                oRes.Read(reader);
                return reader.EndReading();
            }
        }
        /// <summary>
        /// Success callback for group variable listings.
        /// </summary>
        public interface IsvListGroupVarsDelegate : ISdrCallback
        {

            void NotifySuccess(int aMsgNo, SDRSvListGroupVarsRet_1 aResult, int aUserData);
        }



        /// <summary>
        /// Takes a plain int written with WriteInt, sends it with constant 24169 and decodes an
        /// SDRSvReadGroupRet_1. The constant does not follow the order of its neighbours in this
        /// file; what matters is that it is the same in both forms.
        /// </summary>
        public static bool svReadGroup(int aArg, out SDRSvReadGroupRet_1 oRes, SdrBase aSdr, int aStation)
        {
            using (SdrWriter writer = aSdr.CreateWriter())
            {
                // The int is written directly, and BeginsvReadGroup must write it the same way.
                writer.WriteInt(aArg);
                // 24169 and false must match BeginsvReadGroup.
                using (SdrReader reader = aSdr.Call(writer, aStation, 24169, false))
                {
                    oRes = new SDRSvReadGroupRet_1();
                    oRes.Read(reader);
                    return reader.EndReading();
                }
            }
        }

        /// <summary>
        /// Asynchronous form of svReadGroup; it writes aArg with WriteInt and returns BeginCall's
        /// int.
        /// </summary>
        public static int BeginsvReadGroup(
            int aArg, 
            SdrBase aSdr, 
            int aStation, 
            IsvReadGroupDelegate aDelegate, 
            int aUserdata)
        {
            // Null when no delegate is passed.
            svReadGroupCallback cb = null;
            if (aDelegate != null)
            {
                cb = new svReadGroupCallback(aDelegate, aSdr);
            }
            using (SdrWriter writer = aSdr.CreateWriter())
            {
                writer.WriteInt(aArg);
                // Uses 24169, matching the blocking form, and the writer is disposed afterwards.
                return aSdr.BeginCall(writer, aStation, 24169, cb, aUserdata, false);
            }
        }
        /// <summary>
        /// Decodes SDRSvReadGroupRet_1 replies for BeginsvReadGroup.
        /// </summary>
        private class svReadGroupCallback : ToolsCommSvcDotNet.IASyncCallback
        {

            private IsvReadGroupDelegate mDelegate;

            private SdrBase mSdr;

            public svReadGroupCallback(IsvReadGroupDelegate aDelegate, SdrBase aSdr)
            {
                this.mDelegate = aDelegate;
                this.mSdr = aSdr;
            }

            /// <summary>
            /// HRESULT check, decoding and notification in order, with exceptions routed to
            /// NotifyException.
            /// </summary>
            public void ReceiveReplyASync(int aMsgNo, int aHResult, ref byte[] aRets, int aUserData)
            {
                try
                {
                    this.mSdr.CheckHResult(aHResult);

                    using (SdrReader reader = mSdr.CreateReader(aRets, aHResult))
                    {
                        SDRSvReadGroupRet_1 oRes = new SDRSvReadGroupRet_1();
                        oRes.Read(reader);
                        // A false EndReading is reported as a ProtocolViolationException.
                        if (reader.EndReading())
                        {
                            this.mDelegate.NotifySuccess(aMsgNo, oRes, aUserData);
                        }
                        else
                        {
                            this.mDelegate.NotifyException(aMsgNo, new System.Net.ProtocolViolationException(), aUserData);
                        }
                    }
                }
                catch (System.Exception e)
                {
                    this.mDelegate.NotifyException(aMsgNo, e, aUserData);
                }
            }
        }

        /// <summary>
        /// Decodes the reply for aMsgNo as SDRSvReadGroupRet_1.
        /// </summary>
        public static bool EndsvReadGroup(out SDRSvReadGroupRet_1 oRes, SdrBase aSdr, int aMsgNo)
        {
            using (SdrReader reader = aSdr.EndCall(aMsgNo))
            {
                oRes = new SDRSvReadGroupRet_1();
                oRes.Read(reader);
                return reader.EndReading();
            }
        }
        /// <summary>
        /// Success callback for group read replies.
        /// </summary>
        public interface IsvReadGroupDelegate : ISdrCallback
        {

            void NotifySuccess(int aMsgNo, SDRSvReadGroupRet_1 aResult, int aUserData);
        }



        /// <summary>
        /// Sends an SDRGetBasicGrpVars_1 with constant 24165 and decodes an SDRIecBasicValuesRet_1,
        /// the same result type as svGetBasicNodeValues.
        /// </summary>
        public static bool svGetBasicGroupValues(SDRGetBasicGrpVars_1 aArg, out SDRIecBasicValuesRet_1 oRes, SdrBase aSdr, int aStation)
        {
            using (SdrWriter writer = aSdr.CreateWriter())
            {
                aArg.Write(writer);
                // 24165 and false must match BeginsvGetBasicGroupValues.
                using (SdrReader reader = aSdr.Call(writer, aStation, 24165, false))
                {
                    oRes = new SDRIecBasicValuesRet_1();
                    oRes.Read(reader);
                    return reader.EndReading();
                }
            }
        }

        /// <summary>
        /// Asynchronous form of svGetBasicGroupValues.
        /// </summary>
        public static int BeginsvGetBasicGroupValues(
            SDRGetBasicGrpVars_1 aArg, 
            SdrBase aSdr, 
            int aStation, 
            IsvGetBasicGroupValuesDelegate aDelegate, 
            int aUserdata)
        {
            // Stays null without a delegate.
            svGetBasicGroupValuesCallback cb = null;
            if (aDelegate != null)
            {
                cb = new svGetBasicGroupValuesCallback(aDelegate, aSdr);
            }
            using (SdrWriter writer = aSdr.CreateWriter())
            {
                aArg.Write(writer);
                // The writer is disposed right after BeginCall.
                return aSdr.BeginCall(writer, aStation, 24165, cb, aUserdata, false);
            }
        }
        /// <summary>
        /// Decodes SDRIecBasicValuesRet_1 replies for BeginsvGetBasicGroupValues; the decoding
        /// matches svGetBasicNodeValuesCallback, but the delegate type differs.
        /// </summary>
        private class svGetBasicGroupValuesCallback : ToolsCommSvcDotNet.IASyncCallback
        {

            private IsvGetBasicGroupValuesDelegate mDelegate;

            private SdrBase mSdr;

            public svGetBasicGroupValuesCallback(IsvGetBasicGroupValuesDelegate aDelegate, SdrBase aSdr)
            {
                this.mDelegate = aDelegate;
                this.mSdr = aSdr;
            }

            /// <summary>
            /// CheckHResult guards decoding; any exception, including one from NotifySuccess, goes
            /// to NotifyException.
            /// </summary>
            public void ReceiveReplyASync(int aMsgNo, int aHResult, ref byte[] aRets, int aUserData)
            {
                try
                {
                    this.mSdr.CheckHResult(aHResult);

                    using (SdrReader reader = mSdr.CreateReader(aRets, aHResult))
                    {
                        SDRIecBasicValuesRet_1 oRes = new SDRIecBasicValuesRet_1();
                        oRes.Read(reader);
                        // Replies rejected by EndReading become a ProtocolViolationException.
                        if (reader.EndReading())
                        {
                            this.mDelegate.NotifySuccess(aMsgNo, oRes, aUserData);
                        }
                        else
                        {
                            this.mDelegate.NotifyException(aMsgNo, new System.Net.ProtocolViolationException(), aUserData);
                        }
                    }
                }
                catch (System.Exception e)
                {
                    this.mDelegate.NotifyException(aMsgNo, e, aUserData);
                }
            }
        }

        /// <summary>
        /// Decodes the reply for aMsgNo as SDRIecBasicValuesRet_1.
        /// </summary>
        public static bool EndsvGetBasicGroupValues(out SDRIecBasicValuesRet_1 oRes, SdrBase aSdr, int aMsgNo)
        {
            using (SdrReader reader = aSdr.EndCall(aMsgNo))
            {
                oRes = new SDRIecBasicValuesRet_1();
                oRes.Read(reader);
                return reader.EndReading();
            }
        }
        /// <summary>
        /// Success callback for basic group value reads.
        /// </summary>
        public interface IsvGetBasicGroupValuesDelegate : ISdrCallback
        {

            void NotifySuccess(int aMsgNo, SDRIecBasicValuesRet_1 aResult, int aUserData);
        }



        /// <summary>
        /// Sends an SDRGetOversizeGrpVar_1 with constant 24166 and decodes an
        /// SDRIecOversizeValueRet_1; svGetChangedOversizeGroupValue takes the same argument type
        /// under 24168.
        /// </summary>
        public static bool svGetOversizeGroupValue(SDRGetOversizeGrpVar_1 aArg, out SDRIecOversizeValueRet_1 oRes, SdrBase aSdr, int aStation)
        {
            using (SdrWriter writer = aSdr.CreateWriter())
            {
                aArg.Write(writer);
                // Because the argument type is shared with svGetChangedOversizeGroupValue, a wrong
                // constant would still compile, so 24166 must be checked against
                // BeginsvGetOversizeGroupValue.
                using (SdrReader reader = aSdr.Call(writer, aStation, 24166, false))
                {
                    oRes = new SDRIecOversizeValueRet_1();
                    oRes.Read(reader);
                    return reader.EndReading();
                }
            }
        }

        /// <summary>
        /// Asynchronous form of svGetOversizeGroupValue.
        /// </summary>
        public static int BeginsvGetOversizeGroupValue(
            SDRGetOversizeGrpVar_1 aArg, 
            SdrBase aSdr, 
            int aStation, 
            IsvGetOversizeGroupValueDelegate aDelegate, 
            int aUserdata)
        {
            // Null when aDelegate is null.
            svGetOversizeGroupValueCallback cb = null;
            if (aDelegate != null)
            {
                cb = new svGetOversizeGroupValueCallback(aDelegate, aSdr);
            }
            using (SdrWriter writer = aSdr.CreateWriter())
            {
                aArg.Write(writer);
                // The writer is disposed once BeginCall returns.
                return aSdr.BeginCall(writer, aStation, 24166, cb, aUserdata, false);
            }
        }
        /// <summary>
        /// Decodes SDRIecOversizeValueRet_1 replies for BeginsvGetOversizeGroupValue.
        /// </summary>
        private class svGetOversizeGroupValueCallback : ToolsCommSvcDotNet.IASyncCallback
        {

            private IsvGetOversizeGroupValueDelegate mDelegate;

            private SdrBase mSdr;

            public svGetOversizeGroupValueCallback(IsvGetOversizeGroupValueDelegate aDelegate, SdrBase aSdr)
            {
                this.mDelegate = aDelegate;
                this.mSdr = aSdr;
            }

            /// <summary>
            /// The HRESULT is checked first; failures in any step end in NotifyException.
            /// </summary>
            public void ReceiveReplyASync(int aMsgNo, int aHResult, ref byte[] aRets, int aUserData)
            {
                try
                {
                    this.mSdr.CheckHResult(aHResult);

                    using (SdrReader reader = mSdr.CreateReader(aRets, aHResult))
                    {
                        SDRIecOversizeValueRet_1 oRes = new SDRIecOversizeValueRet_1();
                        oRes.Read(reader);
                        // A false EndReading is reported as a ProtocolViolationException.
                        if (reader.EndReading())
                        {
                            this.mDelegate.NotifySuccess(aMsgNo, oRes, aUserData);
                        }
                        else
                        {
                            this.mDelegate.NotifyException(aMsgNo, new System.Net.ProtocolViolationException(), aUserData);
                        }
                    }
                }
                catch (System.Exception e)
                {
                    this.mDelegate.NotifyException(aMsgNo, e, aUserData);
                }
            }
        }

        /// <summary>
        /// Decodes the reply for aMsgNo as SDRIecOversizeValueRet_1.
        /// </summary>
        public static bool EndsvGetOversizeGroupValue(out SDRIecOversizeValueRet_1 oRes, SdrBase aSdr, int aMsgNo)
        {
            using (SdrReader reader = aSdr.EndCall(aMsgNo))
            {
                oRes = new SDRIecOversizeValueRet_1();
                oRes.Read(reader);
                return reader.EndReading();
            }
        }
        /// <summary>
        /// Success callback for oversize group value reads.
        /// </summary>
        public interface IsvGetOversizeGroupValueDelegate : ISdrCallback
        {

            void NotifySuccess(int aMsgNo, SDRIecOversizeValueRet_1 aResult, int aUserData);
        }



        /// <summary>
        /// Sends an SDRGetChgBasicGrpVars_1 with constant 24167 and decodes an
        /// SDRSvGetChgGrpVarRet_1.
        /// </summary>
        public static bool svGetChangedBasicGroupValues(
            SDRGetChgBasicGrpVars_1 aArg
            , out SDRSvGetChgGrpVarRet_1 oRes
            , SdrBase aSdr
            , int aStation)
        {
            using (SdrWriter writer = aSdr.CreateWriter())
            {
                aArg.Write(writer);
                // 24167 and false must match BeginsvGetChangedBasicGroupValues.
                using (SdrReader reader = aSdr.Call(writer, aStation, 24167, false))
                {
                    oRes = new SDRSvGetChgGrpVarRet_1();
                    oRes.Read(reader);
                    return reader.EndReading();
                }
            }
        }

        /// <summary>
        /// Asynchronous form of svGetChangedBasicGroupValues.
        /// </summary>
        public static int BeginsvGetChangedBasicGroupValues(
            SDRGetChgBasicGrpVars_1 aArg
            , SdrBase aSdr
            , int aStation
            , IsvGetChangedBasicGroupValuesDelegate aDelegate
            , int aUserdata)
        {
            // Null unless a delegate is supplied.
            svGetChangedBasicGroupValuesCallback cb = null;
            if (aDelegate != null)
            {
                cb = new svGetChangedBasicGroupValuesCallback(aDelegate, aSdr);
            }
            using (SdrWriter writer = aSdr.CreateWriter())
            {
                aArg.Write(writer);
                // BeginCall must be done with the writer before it is disposed.
                return aSdr.BeginCall(writer, aStation, 24167, cb, aUserdata, false);
            }
        }
        /// <summary>
        /// Decodes SDRSvGetChgGrpVarRet_1 replies for BeginsvGetChangedBasicGroupValues.
        /// </summary>
        private class svGetChangedBasicGroupValuesCallback : ToolsCommSvcDotNet.IASyncCallback
        {

            private IsvGetChangedBasicGroupValuesDelegate mDelegate;

            private SdrBase mSdr;

            public svGetChangedBasicGroupValuesCallback(IsvGetChangedBasicGroupValuesDelegate aDelegate, SdrBase aSdr)
            {
                this.mDelegate = aDelegate;
                this.mSdr = aSdr;
            }

            /// <summary>
            /// Check, decode and notify, with one catch reporting every exception.
            /// </summary>
            public void ReceiveReplyASync(int aMsgNo, int aHResult, ref byte[] aRets, int aUserData)
            {
                try
                {
                    this.mSdr.CheckHResult(aHResult);

                    using (SdrReader reader = mSdr.CreateReader(aRets, aHResult))
                    {
                        SDRSvGetChgGrpVarRet_1 oRes = new SDRSvGetChgGrpVarRet_1();
                        oRes.Read(reader);
                        // Only a reply accepted by EndReading is delivered.
                        if (reader.EndReading())
                        {
                            this.mDelegate.NotifySuccess(aMsgNo, oRes, aUserData);
                        }
                        else
                        {
                            this.mDelegate.NotifyException(aMsgNo, new System.Net.ProtocolViolationException(), aUserData);
                        }
                    }
                }
                catch (System.Exception e)
                {
                    this.mDelegate.NotifyException(aMsgNo, e, aUserData);
                }
            }
        }

        /// <summary>
        /// Decodes the reply for aMsgNo as SDRSvGetChgGrpVarRet_1.
        /// </summary>
        public static bool EndsvGetChangedBasicGroupValues(out SDRSvGetChgGrpVarRet_1 oRes, SdrBase aSdr, int aMsgNo)
        {
            using (SdrReader reader = aSdr.EndCall(aMsgNo))
            {
                oRes = new SDRSvGetChgGrpVarRet_1();
                oRes.Read(reader);
                return reader.EndReading();
            }
        }
        /// <summary>
        /// Success callback for changed basic group values.
        /// </summary>
        public interface IsvGetChangedBasicGroupValuesDelegate : ISdrCallback
        {

            void NotifySuccess(int aMsgNo, SDRSvGetChgGrpVarRet_1 aResult, int aUserData);
        }



        /// <summary>
        /// Same argument type as svGetOversizeGroupValue, but sent with constant 24168 and decoded
        /// as SDRSvGetChgOversizeGrpValRet_1.
        /// </summary>
        public static bool svGetChangedOversizeGroupValue(SDRGetOversizeGrpVar_1 aArg, out SDRSvGetChgOversizeGrpValRet_1 oRes, SdrBase aSdr, int aStation)
        {
            using (SdrWriter writer = aSdr.CreateWriter())
            {
                aArg.Write(writer);
                // 24168 and false must match BeginsvGetChangedOversizeGroupValue.
                using (SdrReader reader = aSdr.Call(writer, aStation, 24168, false))
                {
                    oRes = new SDRSvGetChgOversizeGrpValRet_1();
                    oRes.Read(reader);
                    return reader.EndReading();
                }
            }
        }

        /// <summary>
        /// Asynchronous form of svGetChangedOversizeGroupValue.
        /// </summary>
        public static int BeginsvGetChangedOversizeGroupValue(
            SDRGetOversizeGrpVar_1 aArg, 
            SdrBase aSdr, 
            int aStation, 
            IsvGetChangedOversizeGroupValueDelegate aDelegate, 
            int aUserdata)
        {
            // Stays null without a delegate.
            svGetChangedOversizeGroupValueCallback cb = null;
            if (aDelegate != null)
            {
                cb = new svGetChangedOversizeGroupValueCallback(aDelegate, aSdr);
            }
            using (SdrWriter writer = aSdr.CreateWriter())
            {
                aArg.Write(writer);
                // The writer is disposed right after BeginCall.
                return aSdr.BeginCall(writer, aStation, 24168, cb, aUserdata, false);
            }
        }
        /// <summary>
        /// Decodes SDRSvGetChgOversizeGrpValRet_1 replies for BeginsvGetChangedOversizeGroupValue.
        /// </summary>
        private class svGetChangedOversizeGroupValueCallback : ToolsCommSvcDotNet.IASyncCallback
        {

            private IsvGetChangedOversizeGroupValueDelegate mDelegate;

            private SdrBase mSdr;

            public svGetChangedOversizeGroupValueCallback(IsvGetChangedOversizeGroupValueDelegate aDelegate, SdrBase aSdr)
            {
                this.mDelegate = aDelegate;
                this.mSdr = aSdr;
            }

            /// <summary>
            /// CheckHResult first; every exception, including one from NotifySuccess, ends in
            /// NotifyException.
            /// </summary>
            public void ReceiveReplyASync(int aMsgNo, int aHResult, ref byte[] aRets, int aUserData)
            {
                try
                {
                    this.mSdr.CheckHResult(aHResult);

                    using (SdrReader reader = mSdr.CreateReader(aRets, aHResult))
                    {
                        SDRSvGetChgOversizeGrpValRet_1 oRes = new SDRSvGetChgOversizeGrpValRet_1();
                        oRes.Read(reader);
                        // Replies rejected by EndReading are reported as a
                        // ProtocolViolationException.
                        if (reader.EndReading())
                        {
                            this.mDelegate.NotifySuccess(aMsgNo, oRes, aUserData);
                        }
                        else
                        {
                            this.mDelegate.NotifyException(aMsgNo, new System.Net.ProtocolViolationException(), aUserData);
                        }
                    }
                }
                catch (System.Exception e)
                {
                    this.mDelegate.NotifyException(aMsgNo, e, aUserData);
                }
            }
        }

        /// <summary>
        /// Decodes the reply for aMsgNo as SDRSvGetChgOversizeGrpValRet_1.
        /// </summary>
        public static bool EndsvGetChangedOversizeGroupValue(out SDRSvGetChgOversizeGrpValRet_1 oRes, SdrBase aSdr, int aMsgNo)
        {
            using (SdrReader reader = aSdr.EndCall(aMsgNo))
            {
                oRes = new SDRSvGetChgOversizeGrpValRet_1();
                oRes.Read(reader);
                return reader.EndReading();
            }
        }
        /// <summary>
        /// Success callback for a changed oversize group value.
        /// </summary>
        public interface IsvGetChangedOversizeGroupValueDelegate : ISdrCallback
        {

            void NotifySuccess(int aMsgNo, SDRSvGetChgOversizeGrpValRet_1 aResult, int aUserData);
        }

        /// <summary>
        /// Writes a string with WriteString(aArg, 32), sends it with constant 24200 and decodes an
        /// SDRSvGroupNamesRet_1; svGetListGroupNames has the same shape under 24220.
        /// </summary>
        public static bool svGetVarGroupNames(string aArg, out SDRSvGroupNamesRet_1 oRes, SdrBase aSdr, int aStation)
        {
            using (SdrWriter writer = aSdr.CreateWriter())
            {
                // The 32 must match BeginsvGetVarGroupNames.
                writer.WriteString(aArg, 32);
                // 24200 and false must match the Begin form; only this constant separates it from
                // svGetListGroupNames.
                using (SdrReader reader = aSdr.Call(writer, aStation, 24200, false))
                {
                    oRes = new SDRSvGroupNamesRet_1();
                    oRes.Read(reader);
                    return reader.EndReading();
                }
            }
        }

        /// <summary>
        /// Asynchronous form of svGetVarGroupNames.
        /// </summary>
        public static int BeginsvGetVarGroupNames(
            string aArg, 
            SdrBase aSdr, 
            int aStation, 
            IsvGetVarGroupNamesDelegate aDelegate, 
            int aUserdata)
        {
            // Null when no delegate is given.
            svGetVarGroupNamesCallback cb = null;
            if (aDelegate != null)
            {
                cb = new svGetVarGroupNamesCallback(aDelegate, aSdr);
            }
            using (SdrWriter writer = aSdr.CreateWriter())
            {
                writer.WriteString(aArg, 32);
                // The writer is disposed once BeginCall returns.
                return aSdr.BeginCall(writer, aStation, 24200, cb, aUserdata, false);
            }
        }
        /// <summary>
        /// Decodes SDRSvGroupNamesRet_1 replies for BeginsvGetVarGroupNames.
        /// </summary>
        private class svGetVarGroupNamesCallback : ToolsCommSvcDotNet.IASyncCallback
        {

            private IsvGetVarGroupNamesDelegate mDelegate;

            private SdrBase mSdr;

            public svGetVarGroupNamesCallback(IsvGetVarGroupNamesDelegate aDelegate, SdrBase aSdr)
            {
                this.mDelegate = aDelegate;
                this.mSdr = aSdr;
            }

            /// <summary>
            /// The HRESULT is checked before decoding; all exceptions go to NotifyException.
            /// </summary>
            public void ReceiveReplyASync(int aMsgNo, int aHResult, ref byte[] aRets, int aUserData)
            {
                try
                {
                    this.mSdr.CheckHResult(aHResult);

                    using (SdrReader reader = mSdr.CreateReader(aRets, aHResult))
                    {
                        SDRSvGroupNamesRet_1 oRes = new SDRSvGroupNamesRet_1();
                        oRes.Read(reader);
                        // A false EndReading becomes a ProtocolViolationException.
                        if (reader.EndReading())
                        {
                            this.mDelegate.NotifySuccess(aMsgNo, oRes, aUserData);
                        }
                        else
                        {
                            this.mDelegate.NotifyException(aMsgNo, new System.Net.ProtocolViolationException(), aUserData);
                        }
                    }
                }
                catch (System.Exception e)
                {
                    this.mDelegate.NotifyException(aMsgNo, e, aUserData);
                }
            }
        }

        /// <summary>
        /// Decodes the reply for aMsgNo as SDRSvGroupNamesRet_1.
        /// </summary>
        public static bool EndsvGetVarGroupNames(out SDRSvGroupNamesRet_1 oRes, SdrBase aSdr, int aMsgNo)
        {
            using (SdrReader reader = aSdr.EndCall(aMsgNo))
            {
                oRes = new SDRSvGroupNamesRet_1();
                oRes.Read(reader);
                return reader.EndReading();
            }
        }
        /// <summary>
        /// Success callback for variable group name replies.
        /// </summary>
        public interface IsvGetVarGroupNamesDelegate : ISdrCallback
        {

            void NotifySuccess(int aMsgNo, SDRSvGroupNamesRet_1 aResult, int aUserData);
        }



        /// <summary>
        /// Sends an SDRSvGetGroupVarIds_1 with constant 24201 and decodes an SDRSovIdsRet_1;
        /// svGetListGroupVars takes the same argument but returns SDRSovIdsListGrpRet_1.
        /// </summary>
        public static bool svGetVarGroupVars(SDRSvGetGroupVarIds_1 aArg, out SDRSovIdsRet_1 oRes, SdrBase aSdr, int aStation)
        {
            using (SdrWriter writer = aSdr.CreateWriter())
            {
                aArg.Write(writer);
                // 24201 and false must match BeginsvGetVarGroupVars.
                using (SdrReader reader = aSdr.Call(writer, aStation, 24201, false))
                {
                    oRes = new SDRSovIdsRet_1();
                    oRes.Read(reader);
                    return reader.EndReading();
                }
            }
        }

        /// <summary>
        /// Asynchronous form of svGetVarGroupVars.
        /// </summary>
        public static int BeginsvGetVarGroupVars(
            SDRSvGetGroupVarIds_1 aArg
            , SdrBase aSdr
            , int aStation, 
            IsvGetVarGroupVarsDelegate aDelegate
            , int aUserdata)
        {
            // Null when aDelegate is null.
            svGetVarGroupVarsCallback cb = null;
            if (aDelegate != null)
            {
                cb = new svGetVarGroupVarsCallback(aDelegate, aSdr);
            }
            using (SdrWriter writer = aSdr.CreateWriter())
            {
                aArg.Write(writer);
                // BeginCall must have consumed the request before the writer is disposed.
                return aSdr.BeginCall(writer, aStation, 24201, cb, aUserdata, false);
            }
        }
        /// <summary>
        /// Decodes SDRSovIdsRet_1 replies for BeginsvGetVarGroupVars.
        /// </summary>
        private class svGetVarGroupVarsCallback : ToolsCommSvcDotNet.IASyncCallback
        {

            private IsvGetVarGroupVarsDelegate mDelegate;

            private SdrBase mSdr;

            public svGetVarGroupVarsCallback(IsvGetVarGroupVarsDelegate aDelegate, SdrBase aSdr)
            {
                this.mDelegate = aDelegate;
                this.mSdr = aSdr;
            }

            /// <summary>
            /// HRESULT check, decoding and notification in order, with any exception reported
            /// through NotifyException.
            /// </summary>
            public void ReceiveReplyASync(int aMsgNo, int aHResult, ref byte[] aRets, int aUserData)
            {
                try
                {
                    this.mSdr.CheckHResult(aHResult);

                    using (SdrReader reader = mSdr.CreateReader(aRets, aHResult))
                    {
                        SDRSovIdsRet_1 oRes = new SDRSovIdsRet_1();
                        oRes.Read(reader);
                        // Only replies accepted by EndReading reach NotifySuccess.
                        if (reader.EndReading())
                        {
                            this.mDelegate.NotifySuccess(aMsgNo, oRes, aUserData);
                        }
                        else
                        {
                            this.mDelegate.NotifyException(aMsgNo, new System.Net.ProtocolViolationException(), aUserData);
                        }
                    }
                }
                catch (System.Exception e)
                {
                    this.mDelegate.NotifyException(aMsgNo, e, aUserData);
                }
            }
        }

        /// <summary>
        /// Decodes the reply for aMsgNo as SDRSovIdsRet_1.
        /// </summary>
        public static bool EndsvGetVarGroupVars(out SDRSovIdsRet_1 oRes, SdrBase aSdr, int aMsgNo)
        {
            using (SdrReader reader = aSdr.EndCall(aMsgNo))
            {
                oRes = new SDRSovIdsRet_1();
                oRes.Read(reader);
                return reader.EndReading();
            }
        }
        /// <summary>
        /// Success callback for variable group member ids.
        /// </summary>
        public interface IsvGetVarGroupVarsDelegate : ISdrCallback
        {

            void NotifySuccess(int aMsgNo, SDRSovIdsRet_1 aResult, int aUserData);
        }

        /// <summary>
        /// Writes a string with WriteString(aArg, 32), sends it with constant 24220 and decodes an
        /// SDRSvGroupNamesRet_1, the same shape as svGetVarGroupNames.
        /// </summary>
        public static bool svGetListGroupNames(string aArg, out SDRSvGroupNamesRet_1 oRes, SdrBase aSdr, int aStation)
        {
            using (SdrWriter writer = aSdr.CreateWriter())
            {
                // The second WriteString argument must match BeginsvGetListGroupNames.
                writer.WriteString(aArg, 32);
                // 24220 and false must match the Begin form.
                using (SdrReader reader = aSdr.Call(writer, aStation, 24220, false))
                {
                    oRes = new SDRSvGroupNamesRet_1();
                    oRes.Read(reader);
                    return reader.EndReading();
                }
            }
        }

        /// <summary>
        /// Asynchronous form of svGetListGroupNames.
        /// </summary>
        public static int BeginsvGetListGroupNames(
            string aArg, 
            SdrBase aSdr, 
            int aStation, 
            IsvGetListGroupNamesDelegate aDelegate, 
            int aUserdata)
        {
            // Stays null without a delegate.
            svGetListGroupNamesCallback cb = null;
            if (aDelegate != null)
            {
                cb = new svGetListGroupNamesCallback(aDelegate, aSdr);
            }
            using (SdrWriter writer = aSdr.CreateWriter())
            {
                writer.WriteString(aArg, 32);
                // The writer is disposed right after BeginCall.
                return aSdr.BeginCall(writer, aStation, 24220, cb, aUserdata, false);
            }
        }
        /// <summary>
        /// Decodes SDRSvGroupNamesRet_1 replies for BeginsvGetListGroupNames.
        /// </summary>
        private class svGetListGroupNamesCallback : ToolsCommSvcDotNet.IASyncCallback
        {

            private IsvGetListGroupNamesDelegate mDelegate;

            private SdrBase mSdr;

            public svGetListGroupNamesCallback(IsvGetListGroupNamesDelegate aDelegate, SdrBase aSdr)
            {
                this.mDelegate = aDelegate;
                this.mSdr = aSdr;
            }

            /// <summary>
            /// CheckHResult guards decoding; failures at any step, including NotifySuccess, go to
            /// NotifyException.
            /// </summary>
            public void ReceiveReplyASync(int aMsgNo, int aHResult, ref byte[] aRets, int aUserData)
            {
                try
                {
                    this.mSdr.CheckHResult(aHResult);

                    using (SdrReader reader = mSdr.CreateReader(aRets, aHResult))
                    {
                        SDRSvGroupNamesRet_1 oRes = new SDRSvGroupNamesRet_1();
                        oRes.Read(reader);
                        // A false EndReading is reported as a ProtocolViolationException.
                        if (reader.EndReading())
                        {
                            this.mDelegate.NotifySuccess(aMsgNo, oRes, aUserData);
                        }
                        else
                        {
                            this.mDelegate.NotifyException(aMsgNo, new System.Net.ProtocolViolationException(), aUserData);
                        }
                    }
                }
                catch (System.Exception e)
                {
                    this.mDelegate.NotifyException(aMsgNo, e, aUserData);
                }
            }
        }

        /// <summary>
        /// Decodes the reply for aMsgNo as SDRSvGroupNamesRet_1.
        /// </summary>
        public static bool EndsvGetListGroupNames(out SDRSvGroupNamesRet_1 oRes, SdrBase aSdr, int aMsgNo)
        {
            using (SdrReader reader = aSdr.EndCall(aMsgNo))
            {
                oRes = new SDRSvGroupNamesRet_1();
                oRes.Read(reader);
                return reader.EndReading();
            }
        }
        /// <summary>
        /// Success callback for list group name replies.
        /// </summary>
        public interface IsvGetListGroupNamesDelegate : ISdrCallback
        {

            void NotifySuccess(int aMsgNo, SDRSvGroupNamesRet_1 aResult, int aUserData);
        }



        /// <summary>
        /// Sends an SDRSvGetGroupVarIds_1 with constant 24221 and decodes an SDRSovIdsListGrpRet_1.
        /// </summary>
        public static bool svGetListGroupVars(SDRSvGetGroupVarIds_1 aArg, out SDRSovIdsListGrpRet_1 oRes, SdrBase aSdr, int aStation)
        {
            using (SdrWriter writer = aSdr.CreateWriter())
            {
                aArg.Write(writer);
                // 24221 and false must match BeginsvGetListGroupVars.
                using (SdrReader reader = aSdr.Call(writer, aStation, 24221, false))
                {
                    oRes = new SDRSovIdsListGrpRet_1();
                    oRes.Read(reader);
                    return reader.EndReading();
                }
            }
        }

        /// <summary>
        /// Asynchronous form of svGetListGroupVars.
        /// </summary>
        public static int BeginsvGetListGroupVars(
            SDRSvGetGroupVarIds_1 aArg, 
            SdrBase aSdr, 
            int aStation, 
            IsvGetListGroupVarsDelegate aDelegate, 
            int aUserdata)
        {
            // Null unless a delegate is supplied.
            svGetListGroupVarsCallback cb = null;
            if (aDelegate != null)
            {
                cb = new svGetListGroupVarsCallback(aDelegate, aSdr);
            }
            using (SdrWriter writer = aSdr.CreateWriter())
            {
                aArg.Write(writer);
                // The writer is disposed once BeginCall returns.
                return aSdr.BeginCall(writer, aStation, 24221, cb, aUserdata, false);
            }
        }
        /// <summary>
        /// Decodes SDRSovIdsListGrpRet_1 replies for BeginsvGetListGroupVars.
        /// </summary>
        private class svGetListGroupVarsCallback : ToolsCommSvcDotNet.IASyncCallback
        {

            private IsvGetListGroupVarsDelegate mDelegate;

            private SdrBase mSdr;

            public svGetListGroupVarsCallback(IsvGetListGroupVarsDelegate aDelegate, SdrBase aSdr)
            {
                this.mDelegate = aDelegate;
                this.mSdr = aSdr;
            }

            /// <summary>
            /// The HRESULT is checked first; every exception ends in NotifyException.
            /// </summary>
            public void ReceiveReplyASync(int aMsgNo, int aHResult, ref byte[] aRets, int aUserData)
            {
                try
                {
                    this.mSdr.CheckHResult(aHResult);

                    using (SdrReader reader = mSdr.CreateReader(aRets, aHResult))
                    {
                        SDRSovIdsListGrpRet_1 oRes = new SDRSovIdsListGrpRet_1();
                        oRes.Read(reader);
                        // Replies rejected by EndReading become a ProtocolViolationException.
                        if (reader.EndReading())
                        {
                            this.mDelegate.NotifySuccess(aMsgNo, oRes, aUserData);
                        }
                        else
                        {
                            this.mDelegate.NotifyException(aMsgNo, new System.Net.ProtocolViolationException(), aUserData);
                        }
                    }
                }
                catch (System.Exception e)
                {
                    this.mDelegate.NotifyException(aMsgNo, e, aUserData);
                }
            }
        }

        /// <summary>
        /// Decodes the reply for aMsgNo as SDRSovIdsListGrpRet_1.
        /// </summary>
        public static bool EndsvGetListGroupVars(out SDRSovIdsListGrpRet_1 oRes, SdrBase aSdr, int aMsgNo)
        {
            using (SdrReader reader = aSdr.EndCall(aMsgNo))
            {
                oRes = new SDRSovIdsListGrpRet_1();
                oRes.Read(reader);
                return reader.EndReading();
            }
        }
        /// <summary>
        /// Success callback for list group member ids.
        /// </summary>
        public interface IsvGetListGroupVarsDelegate : ISdrCallback
        {

            void NotifySuccess(int aMsgNo, SDRSovIdsListGrpRet_1 aResult, int aUserData);
        }

        /// <summary>
        /// Sends an SDRSvEv_1 with constant 24250 and decodes an SDRSvEvSetRet_1; it passes true as
        /// the last argument to Call, unlike the other event operations that follow.
        /// </summary>
        public static bool svSetEvent(SDRSvEv_1 aArg, out SDRSvEvSetRet_1 oRes, SdrBase aSdr, int aStation)
        {
            using (SdrWriter writer = aSdr.CreateWriter())
            {
                aArg.Write(writer);
                // true here must match the flag passed to BeginCall in BeginsvSetEvent.
                using (SdrReader reader = aSdr.Call(writer, aStation, 24250, true))
                {
                    oRes = new SDRSvEvSetRet_1();
                    oRes.Read(reader);
                    return reader.EndReading();
                }
            }
        }

        /// <summary>
        /// Asynchronous form of svSetEvent, passing true to BeginCall.
        /// </summary>
        public static int BeginsvSetEvent(
            SDRSvEv_1 aArg, 
            SdrBase aSdr, 
            int aStation, 
            IsvSetEventDelegate aDelegate, 
            int aUserdata)
        {
            // Null when no delegate is passed.
            svSetEventCallback cb = null;
            if (aDelegate != null)
            {
                cb = new svSetEventCallback(aDelegate, aSdr);
            }
            using (SdrWriter writer = aSdr.CreateWriter())
            {
                aArg.Write(writer);
                // Keeps the true flag of the blocking form, and the writer is disposed after this
                // returns.
                return aSdr.BeginCall(writer, aStation, 24250, cb, aUserdata, true);
            }
        }
        /// <summary>
        /// Decodes SDRSvEvSetRet_1 replies for BeginsvSetEvent.
        /// </summary>
        private class svSetEventCallback : ToolsCommSvcDotNet.IASyncCallback
        {

            private IsvSetEventDelegate mDelegate;

            private SdrBase mSdr;

            public svSetEventCallback(IsvSetEventDelegate aDelegate, SdrBase aSdr)
            {
                this.mDelegate = aDelegate;
                this.mSdr = aSdr;
            }

            /// <summary>
            /// HRESULT check, decoding and notification, with one catch covering all of them.
            /// </summary>
            public void ReceiveReplyASync(int aMsgNo, int aHResult, ref byte[] aRets, int aUserData)
            {
                try
                {
                    this.mSdr.CheckHResult(aHResult);

                    using (SdrReader reader = mSdr.CreateReader(aRets, aHResult))
                    {
                        SDRSvEvSetRet_1 oRes = new SDRSvEvSetRet_1();
                        oRes.Read(reader);
                        // A false EndReading is reported as a ProtocolViolationException.
                        if (reader.EndReading())
                        {
                            this.mDelegate.NotifySuccess(aMsgNo, oRes, aUserData);
                        }
                        else
                        {
                            this.mDelegate.NotifyException(aMsgNo, new System.Net.ProtocolViolationException(), aUserData);
                        }
                    }
                }
                catch (System.Exception e)
                {
                    this.mDelegate.NotifyException(aMsgNo, e, aUserData);
                }
            }
        }

        /// <summary>
        /// Decodes the reply for aMsgNo as SDRSvEvSetRet_1.
        /// </summary>
        public static bool EndsvSetEvent(out SDRSvEvSetRet_1 oRes, SdrBase aSdr, int aMsgNo)
        {
            using (SdrReader reader = aSdr.EndCall(aMsgNo))
            {
                oRes = new SDRSvEvSetRet_1();
                oRes.Read(reader);
                return reader.EndReading();
            }
        }
        /// <summary>
        /// Success callback for event setup replies.
        /// </summary>
        public interface IsvSetEventDelegate : ISdrCallback
        {

            void NotifySuccess(int aMsgNo, SDRSvEvSetRet_1 aResult, int aUserData);
        }



        /// <summary>
        /// Sends an SDRSovId_1 with constant 24251 and reads a single SDRSvResult via ReadEnum;
        /// svDisableEvent has the same shape under 24252.
        /// </summary>
        public static bool svEnableEvent(SDRSovId_1 aArg, out SDRSvResult oRes, SdrBase aSdr, int aStation)
        {
            using (SdrWriter writer = aSdr.CreateWriter())
            {
                aArg.Write(writer);
                // 24251 and false must match BeginsvEnableEvent; only the constant separates this
                // from svDisableEvent.
                using (SdrReader reader = aSdr.Call(writer, aStation, 24251, false))
                {
                    // The enum read must be the same in the callback and in EndsvEnableEvent.
                    oRes = ((SDRSvResult)(reader.ReadEnum(typeof(SDRSvResult))));
                    return reader.EndReading();
                }
            }
        }

        /// <summary>
        /// Asynchronous form of svEnableEvent.
        /// </summary>
        public static int BeginsvEnableEvent(
            SDRSovId_1 aArg, 
            SdrBase aSdr, 
            int aStation, 
            IsvEnableEventDelegate aDelegate, 
            int aUserdata)
        {
            // Stays null without a delegate.
            svEnableEventCallback cb = null;
            if (aDelegate != null)
            {
                cb = new svEnableEventCallback(aDelegate, aSdr);
            }
            using (SdrWriter writer = aSdr.CreateWriter())
            {
                aArg.Write(writer);
                // The writer is disposed right after BeginCall.
                return aSdr.BeginCall(writer, aStation, 24251, cb, aUserdata, false);
            }
        }
        /// <summary>
        /// Decodes the SDRSvResult reply for BeginsvEnableEvent.
        /// </summary>
        private class svEnableEventCallback : ToolsCommSvcDotNet.IASyncCallback
        {

            private IsvEnableEventDelegate mDelegate;

            private SdrBase mSdr;

            public svEnableEventCallback(IsvEnableEventDelegate aDelegate, SdrBase aSdr)
            {
                this.mDelegate = aDelegate;
                this.mSdr = aSdr;
            }

            /// <summary>
            /// CheckHResult runs before the enum is read; exceptions from any step go to
            /// NotifyException.
            /// </summary>
            public void ReceiveReplyASync(int aMsgNo, int aHResult, ref byte[] aRets, int aUserData)
            {
                try
                {
                    this.mSdr.CheckHResult(aHResult);

                    using (SdrReader reader = mSdr.CreateReader(aRets, aHResult))
                    {
                        SDRSvResult oRes = ((SDRSvResult)(reader.ReadEnum(typeof(SDRSvResult))));
                        // A reply not consumed as expected becomes a ProtocolViolationException.
                        if (reader.EndReading())
                        {
                            this.mDelegate.NotifySuccess(aMsgNo, oRes, aUserData);
                        }
                        else
                        {
                            this.mDelegate.NotifyException(aMsgNo, new System.Net.ProtocolViolationException(), aUserData);
                        }
                    }
                }
                catch (System.Exception e)
                {
                    this.mDelegate.NotifyException(aMsgNo, e, aUserData);
                }
            }
        }

        /// <summary>
        /// Reads the SDRSvResult for aMsgNo from EndCall.
        /// </summary>
        public static bool EndsvEnableEvent(out SDRSvResult oRes, SdrBase aSdr, int aMsgNo)
        {
            using (SdrReader reader = aSdr.EndCall(aMsgNo))
            {
                oRes = ((SDRSvResult)(reader.ReadEnum(typeof(SDRSvResult))));
                return reader.EndReading();
            }
        }
        /// <summary>
        /// Success callback carrying the enum outcome of enabling.
        /// </summary>
        public interface IsvEnableEventDelegate : ISdrCallback
        {

            void NotifySuccess(int aMsgNo, SDRSvResult aResult, int aUserData);
        }



        /// <summary>
        /// Sends an SDRSovId_1 with constant 24252 and reads a single SDRSvResult; it differs from
        /// svEnableEvent only in the constant.
        /// </summary>
        public static bool svDisableEvent(SDRSovId_1 aArg, out SDRSvResult oRes, SdrBase aSdr, int aStation)
        {
            using (SdrWriter writer = aSdr.CreateWriter())
            {
                aArg.Write(writer);
                // Because svEnableEvent has identical types, only 24252 makes this a different
                // request, so it must match BeginsvDisableEvent exactly.
                using (SdrReader reader = aSdr.Call(writer, aStation, 24252, false))
                {
                    // The enum read must be the same in the callback and in the End form.
                    oRes = ((SDRSvResult)(reader.ReadEnum(typeof(SDRSvResult))));
                    return reader.EndReading();
                }
            }
        }

        /// <summary>
        /// Asynchronous form of svDisableEvent.
        /// </summary>
        public static int BeginsvDisableEvent(
            SDRSovId_1 aArg, 
            SdrBase aSdr, 
            int aStation, 
            IsvDisableEventDelegate aDelegate, 
            int aUserdata)
        {
            // Null when aDelegate is null.
            svDisableEventCallback cb = null;
            if (aDelegate != null)
            {
                cb = new svDisableEventCallback(aDelegate, aSdr);
            }
            using (SdrWriter writer = aSdr.CreateWriter())
            {
                aArg.Write(writer);
                // The writer is disposed once BeginCall returns.
                return aSdr.BeginCall(writer, aStation, 24252, cb, aUserdata, false);
            }
        }
        /// <summary>
        /// Decodes the SDRSvResult reply for BeginsvDisableEvent.
        /// </summary>
        private class svDisableEventCallback : ToolsCommSvcDotNet.IASyncCallback
        {

            private IsvDisableEventDelegate mDelegate;

            private SdrBase mSdr;

            public svDisableEventCallback(IsvDisableEventDelegate aDelegate, SdrBase aSdr)
            {
                this.mDelegate = aDelegate;
                this.mSdr = aSdr;
            }

            /// <summary>
            /// The HRESULT check comes first; every exception, including one from NotifySuccess, is
            /// reported through NotifyException.
            /// </summary>
            public void ReceiveReplyASync(int aMsgNo, int aHResult, ref byte[] aRets, int aUserData)
            {
                try
                {
                    this.mSdr.CheckHResult(aHResult);

                    using (SdrReader reader = mSdr.CreateReader(aRets, aHResult))
                    {
                        SDRSvResult oRes = ((SDRSvResult)(reader.ReadEnum(typeof(SDRSvResult))));
                        // A false EndReading is reported as a ProtocolViolationException.
                        if (reader.EndReading())
                        {
                            this.mDelegate.NotifySuccess(aMsgNo, oRes, aUserData);
                        }
                        else
                        {
                            this.mDelegate.NotifyException(aMsgNo, new System.Net.ProtocolViolationException(), aUserData);
                        }
                    }
                }
                catch (System.Exception e)
                {
                    this.mDelegate.NotifyException(aMsgNo, e, aUserData);
                }
            }
        }

        /// <summary>
        /// Reads the SDRSvResult for aMsgNo from EndCall.
        /// </summary>
        public static bool EndsvDisableEvent(out SDRSvResult oRes, SdrBase aSdr, int aMsgNo)
        {
            using (SdrReader reader = aSdr.EndCall(aMsgNo))
            {
                oRes = ((SDRSvResult)(reader.ReadEnum(typeof(SDRSvResult))));
                return reader.EndReading();
            }
        }
        /// <summary>
        /// Success callback carrying the enum outcome of disabling.
        /// </summary>
        public interface IsvDisableEventDelegate : ISdrCallback
        {

            void NotifySuccess(int aMsgNo, SDRSvResult aResult, int aUserData);
        }



        /// <summary>
        /// Sends an SDRSovIds_1 with constant 24253 and decodes an SDRSvEvStateRets_1.
        /// </summary>
        public static bool svGetEventState(SDRSovIds_1 aArg, out SDRSvEvStateRets_1 oRes, SdrBase aSdr, int aStation)
        {
            using (SdrWriter writer = aSdr.CreateWriter())
            {
                aArg.Write(writer);
                // 24253 and false must match BeginsvGetEventState.
                using (SdrReader reader = aSdr.Call(writer, aStation, 24253, false))
                {
                    oRes = new SDRSvEvStateRets_1();
                    oRes.Read(reader);
                    return reader.EndReading();
                }
            }
        }

        /// <summary>
        /// Asynchronous form of svGetEventState.
        /// </summary>
        public static int BeginsvGetEventState(
            SDRSovIds_1 aArg, 
            SdrBase aSdr, 
            int aStation, 
            IsvGetEventStateDelegate aDelegate, 
            int aUserdata)
        {
            // Null unless a delegate is supplied.
            svGetEventStateCallback cb = null;
            if (aDelegate != null)
            {
                cb = new svGetEventStateCallback(aDelegate, aSdr);
            }
            using (SdrWriter writer = aSdr.CreateWriter())
            {
                aArg.Write(writer);
                // BeginCall must be done with the writer before it is disposed.
                return aSdr.BeginCall(writer, aStation, 24253, cb, aUserdata, false);
            }
        }
        /// <summary>
        /// Decodes SDRSvEvStateRets_1 replies for BeginsvGetEventState.
        /// </summary>
        private class svGetEventStateCallback : ToolsCommSvcDotNet.IASyncCallback
        {

            private IsvGetEventStateDelegate mDelegate;

            private SdrBase mSdr;

            public svGetEventStateCallback(IsvGetEventStateDelegate aDelegate, SdrBase aSdr)
            {
                this.mDelegate = aDelegate;
                this.mSdr = aSdr;
            }

            /// <summary>
            /// Check, decode and notify, with any exception routed to NotifyException.
            /// </summary>
            public void ReceiveReplyASync(int aMsgNo, int aHResult, ref byte[] aRets, int aUserData)
            {
                try
                {
                    this.mSdr.CheckHResult(aHResult);

                    using (SdrReader reader = mSdr.CreateReader(aRets, aHResult))
                    {
                        SDRSvEvStateRets_1 oRes = new SDRSvEvStateRets_1();
                        oRes.Read(reader);
                        // Only replies accepted by EndReading are delivered.
                        if (reader.EndReading())
                        {
                            this.mDelegate.NotifySuccess(aMsgNo, oRes, aUserData);
                        }
                        else
                        {
                            this.mDelegate.NotifyException(aMsgNo, new System.Net.ProtocolViolationException(), aUserData);
                        }
                    }
                }
                catch (System.Exception e)
                {
                    this.mDelegate.NotifyException(aMsgNo, e, aUserData);
                }
            }
        }

        /// <summary>
        /// Decodes the reply for aMsgNo as SDRSvEvStateRets_1.
        /// </summary>
        public static bool EndsvGetEventState(out SDRSvEvStateRets_1 oRes, SdrBase aSdr, int aMsgNo)
        {
            using (SdrReader reader = aSdr.EndCall(aMsgNo))
            {
                oRes = new SDRSvEvStateRets_1();
                oRes.Read(reader);
                return reader.EndReading();
            }
        }
        /// <summary>
        /// Success callback for event state replies.
        /// </summary>
        public interface IsvGetEventStateDelegate : ISdrCallback
        {

            void NotifySuccess(int aMsgNo, SDRSvEvStateRets_1 aResult, int aUserData);
        }



        /// <summary>
        /// Sends an SDRSvEvVg_1 with constant 24254 and reads a single SDRSvResult;
        /// svDisconnectEvFromVg takes the same argument type under 24255.
        /// </summary>
        public static bool svConnectEvToVg(SDRSvEvVg_1 aArg, out SDRSvResult oRes, SdrBase aSdr, int aStation)
        {
            using (SdrWriter writer = aSdr.CreateWriter())
            {
                aArg.Write(writer);
                // 24254 and false must match BeginsvConnectEvToVg; only the constant separates
                // this request from the disconnect.
                using (SdrReader reader = aSdr.Call(writer, aStation, 24254, false))
                {
                    // The enum read must stay the same in the callback and in the End form.
                    oRes = ((SDRSvResult)(reader.ReadEnum(typeof(SDRSvResult))));
                    return reader.EndReading();
                }
            }
        }

        /// <summary>
        /// Asynchronous form of svConnectEvToVg.
        /// </summary>
        public static int BeginsvConnectEvToVg(
            SDRSvEvVg_1 aArg
            , SdrBase aSdr
            , int aStation
            , IsvConnectEvToVgDelegate aDelegate
            , int aUserdata)
        {
            // Stays null without a delegate.
            svConnectEvToVgCallback cb = null;
            if (aDelegate != null)
            {
                cb = new svConnectEvToVgCallback(aDelegate, aSdr);
            }
            using (SdrWriter writer = aSdr.CreateWriter())
            {
                aArg.Write(writer);
                // The writer is disposed right after BeginCall.
                return aSdr.BeginCall(writer, aStation, 24254, cb, aUserdata, false);
            }
        }
        /// <summary>
        /// Decodes the SDRSvResult reply for BeginsvConnectEvToVg.
        /// </summary>
        private class svConnectEvToVgCallback : ToolsCommSvcDotNet.IASyncCallback
        {

            private IsvConnectEvToVgDelegate mDelegate;

            private SdrBase mSdr;

            public svConnectEvToVgCallback(IsvConnectEvToVgDelegate aDelegate, SdrBase aSdr)
            {
                this.mDelegate = aDelegate;
                this.mSdr = aSdr;
            }

            /// <summary>
            /// CheckHResult guards the enum read; failures at any step go to NotifyException.
            /// </summary>
            public void ReceiveReplyASync(int aMsgNo, int aHResult, ref byte[] aRets, int aUserData)
            {
                try
                {
                    this.mSdr.CheckHResult(aHResult);

                    using (SdrReader reader = mSdr.CreateReader(aRets, aHResult))
                    {
                        SDRSvResult oRes = ((SDRSvResult)(reader.ReadEnum(typeof(SDRSvResult))));
                        // A false EndReading becomes a ProtocolViolationException.
                        if (reader.EndReading())
                        {
                            this.mDelegate.NotifySuccess(aMsgNo, oRes, aUserData);
                        }
                        else
                        {
                            this.mDelegate.NotifyException(aMsgNo, new System.Net.ProtocolViolationException(), aUserData);
                        }
                    }
                }
                catch (System.Exception e)
                {
                    this.mDelegate.NotifyException(aMsgNo, e, aUserData);
                }
            }
        }

        /// <summary>
        /// Reads the SDRSvResult for aMsgNo from EndCall.
        /// </summary>
        public static bool EndsvConnectEvToVg(out SDRSvResult oRes, SdrBase aSdr, int aMsgNo)
        {
            using (SdrReader reader = aSdr.EndCall(aMsgNo))
            {
                oRes = ((SDRSvResult)(reader.ReadEnum(typeof(SDRSvResult))));
                return reader.EndReading();
            }
        }
        /// <summary>
        /// Success callback carrying the enum outcome of connecting.
        /// </summary>
        public interface IsvConnectEvToVgDelegate : ISdrCallback
        {

            void NotifySuccess(int aMsgNo, SDRSvResult aResult, int aUserData);
        }



        /// <summary>
        /// Same types as svConnectEvToVg, but sent with constant 24255.
        /// </summary>
        public static bool svDisconnectEvFromVg(SDRSvEvVg_1 aArg, out SDRSvResult oRes, SdrBase aSdr, int aStation)
        {
            using (SdrWriter writer = aSdr.CreateWriter())
            {
                aArg.Write(writer);
                // 24255 and false must match BeginsvDisconnectEvFromVg; using 24254 here would
                // silently send the connect request instead.
                using (SdrReader reader = aSdr.Call(writer, aStation, 24255, false))
                {
                    // The enum read must be the same in the callback and in the End form.
                    oRes = ((SDRSvResult)(reader.ReadEnum(typeof(SDRSvResult))));
                    return reader.EndReading();
                }
            }
        }

        /// <summary>
        /// Asynchronous form of svDisconnectEvFromVg.
        /// </summary>
        public static int BeginsvDisconnectEvFromVg(
            SDRSvEvVg_1 aArg, 
            SdrBase aSdr, 
            int aStation, 
            IsvDisconnectEvFromVgDelegate aDelegate, 
            int aUserdata)
        {
            // Null when no delegate is passed.
            svDisconnectEvFromVgCallback cb = null;
            if (aDelegate != null)
            {
                cb = new svDisconnectEvFromVgCallback(aDelegate, aSdr);
            }
            using (SdrWriter writer = aSdr.CreateWriter())
            {
                aArg.Write(writer);
                // The writer is disposed once BeginCall returns.
                return aSdr.BeginCall(writer, aStation, 24255, cb, aUserdata, false);
            }
        }
        /// <summary>
        /// Decodes the SDRSvResult reply for BeginsvDisconnectEvFromVg.
        /// </summary>
        private class svDisconnectEvFromVgCallback : ToolsCommSvcDotNet.IASyncCallback
        {

            private IsvDisconnectEvFromVgDelegate mDelegate;

            private SdrBase mSdr;

            public svDisconnectEvFromVgCallback(IsvDisconnectEvFromVgDelegate aDelegate, SdrBase aSdr)
            {
                this.mDelegate = aDelegate;
                this.mSdr = aSdr;
            }

            /// <summary>
            /// The HRESULT is checked first; every exception ends in NotifyException.
            /// </summary>
            public void ReceiveReplyASync(int aMsgNo, int aHResult, ref byte[] aRets, int aUserData)
            {
                try
                {
                    this.mSdr.CheckHResult(aHResult);

                    using (SdrReader reader = mSdr.CreateReader(aRets, aHResult))
                    {
                        SDRSvResult oRes = ((SDRSvResult)(reader.ReadEnum(typeof(SDRSvResult))));
                        // A reply not consumed as expected is reported as a
                        // ProtocolViolationException.
                        if (reader.EndReading())
                        {
                            this.mDelegate.NotifySuccess(aMsgNo, oRes, aUserData);
                        }
                        else
                        {
                            this.mDelegate.NotifyException(aMsgNo, new System.Net.ProtocolViolationException(), aUserData);
                        }
                    }
                }
                catch (System.Exception e)
                {
                    this.mDelegate.NotifyException(aMsgNo, e, aUserData);
                }
            }
        }

        /// <summary>
        /// Reads the SDRSvResult for aMsgNo from EndCall.
        /// </summary>
        public static bool EndsvDisconnectEvFromVg(out SDRSvResult oRes, SdrBase aSdr, int aMsgNo)
        {
            using (SdrReader reader = aSdr.EndCall(aMsgNo))
            {
                oRes = ((SDRSvResult)(reader.ReadEnum(typeof(SDRSvResult))));
                return reader.EndReading();
            }
        }
        /// <summary>
        /// Success callback carrying the enum outcome of disconnecting.
        /// </summary>
        public interface IsvDisconnectEvFromVgDelegate : ISdrCallback
        {

            void NotifySuccess(int aMsgNo, SDRSvResult aResult, int aUserData);
        }

        /// <summary>
        /// Sends an SDRSvAlarmHandles_1 with constant 24280 and decodes an SDRAlarmNamesRet_1.
        /// </summary>
        public static bool svGetAlarmNames(SDRSvAlarmHandles_1 aArg, out SDRAlarmNamesRet_1 oRes, SdrBase aSdr, int aStation)
        {
            using (SdrWriter writer = aSdr.CreateWriter())
            {
                aArg.Write(writer);
                // 24280 and false must match BeginsvGetAlarmNames.
                using (SdrReader reader = aSdr.Call(writer, aStation, 24280, false))
                {
                    oRes = new SDRAlarmNamesRet_1();
                    oRes.Read(reader);
                    return reader.EndReading();
                }
            }
        }

        /// <summary>
        /// Asynchronous form of svGetAlarmNames.
        /// </summary>
        public static int BeginsvGetAlarmNames(
            SDRSvAlarmHandles_1 aArg, 
            SdrBase aSdr, 
            int aStation, 
            IsvGetAlarmNamesDelegate aDelegate, 
            int aUserdata)
        {
            // Null when aDelegate is null.
            svGetAlarmNamesCallback cb = null;
            if (aDelegate != null)
            {
                cb = new svGetAlarmNamesCallback(aDelegate, aSdr);
            }
            using (SdrWriter writer = aSdr.CreateWriter())
            {
                aArg.Write(writer);
                // The writer is disposed right after BeginCall.
                return aSdr.BeginCall(writer, aStation, 24280, cb, aUserdata, false);
            }
        }
        /// <summary>
        /// Decodes SDRAlarmNamesRet_1 replies for BeginsvGetAlarmNames.
        /// </summary>
        private class svGetAlarmNamesCallback : ToolsCommSvcDotNet.IASyncCallback
        {

            private IsvGetAlarmNamesDelegate mDelegate;

            private SdrBase mSdr;

            public svGetAlarmNamesCallback(IsvGetAlarmNamesDelegate aDelegate, SdrBase aSdr)
            {
                this.mDelegate = aDelegate;
                this.mSdr = aSdr;
            }

            /// <summary>
            /// HRESULT check, decoding and notification in order, with one catch reporting any
            /// exception.
            /// </summary>
            public void ReceiveReplyASync(int aMsgNo, int aHResult, ref byte[] aRets, int aUserData)
            {
                try
                {
                    this.mSdr.CheckHResult(aHResult);

                    using (SdrReader reader = mSdr.CreateReader(aRets, aHResult))
                    {
                        SDRAlarmNamesRet_1 oRes = new SDRAlarmNamesRet_1();
                        oRes.Read(reader);
                        // Replies rejected by EndReading become a ProtocolViolationException.
                        if (reader.EndReading())
                        {
                            this.mDelegate.NotifySuccess(aMsgNo, oRes, aUserData);
                        }
                        else
                        {
                            this.mDelegate.NotifyException(aMsgNo, new System.Net.ProtocolViolationException(), aUserData);
                        }
                    }
                }
                catch (System.Exception e)
                {
                    this.mDelegate.NotifyException(aMsgNo, e, aUserData);
                }
            }
        }

        /// <summary>
        /// Decodes the reply for aMsgNo as SDRAlarmNamesRet_1.
        /// </summary>
        public static bool EndsvGetAlarmNames(out SDRAlarmNamesRet_1 oRes, SdrBase aSdr, int aMsgNo)
        {
            using (SdrReader reader = aSdr.EndCall(aMsgNo))
            {
                oRes = new SDRAlarmNamesRet_1();
                oRes.Read(reader);
                return reader.EndReading();
            }
        }
        /// <summary>
        /// Success callback for alarm name replies.
        /// </summary>
        public interface IsvGetAlarmNamesDelegate : ISdrCallback
        {

            void NotifySuccess(int aMsgNo, SDRAlarmNamesRet_1 aResult, int aUserData);
        }



        /// <summary>
        /// Sends a TSdrVoid argument with constant 24300 and reads the reply as a plain int with
        /// ReadInt rather than as a result object or enum.
        /// </summary>
        public static bool svGetRetainVarChangeCnt(TSdrVoid aArg, out int oRes, SdrBase aSdr, int aStation)
        {
            using (SdrWriter writer = aSdr.CreateWriter())
            {
                aArg.Write(writer);
                // 24300 and false must match BeginsvGetRetainVarChangeCnt.
                using (SdrReader reader = aSdr.Call(writer, aStation, 24300, false))
                {
                    // The int is read directly into the out parameter, and the callback and End
                    // form must read it the same way.
                    oRes = reader.ReadInt();
                    return reader.EndReading();
                }
            }
        }

        /// <summary>
        /// Asynchronous form of svGetRetainVarChangeCnt.
        /// </summary>
        public static int BeginsvGetRetainVarChangeCnt(
            TSdrVoid aArg, 
            SdrBase aSdr, 
            int aStation, 
            IsvGetRetainVarChangeCntDelegate aDelegate, 
            int aUserdata)
        {
            // Stays null without a delegate.
            svGetRetainVarChangeCntCallback cb = null;
            if (aDelegate != null)
            {
                cb = new svGetRetainVarChangeCntCallback(aDelegate, aSdr);
            }
            using (SdrWriter writer = aSdr.CreateWriter())
            {
                aArg.Write(writer);
                // The writer is disposed once BeginCall returns.
                return aSdr.BeginCall(writer, aStation, 24300, cb, aUserdata, false);
            }
        }
        /// <summary>
        /// Decodes the int reply for BeginsvGetRetainVarChangeCnt and passes it to the delegate.
        /// </summary>
        private class svGetRetainVarChangeCntCallback : ToolsCommSvcDotNet.IASyncCallback
        {

            private IsvGetRetainVarChangeCntDelegate mDelegate;

            private SdrBase mSdr;

            public svGetRetainVarChangeCntCallback(IsvGetRetainVarChangeCntDelegate aDelegate, SdrBase aSdr)
            {
                this.mDelegate = aDelegate;
                this.mSdr = aSdr;
            }

            /// <summary>
            /// CheckHResult runs before ReadInt; any exception, including one from NotifySuccess,
            /// is reported through NotifyException.
            /// </summary>
            public void ReceiveReplyASync(int aMsgNo, int aHResult, ref byte[] aRets, int aUserData)
            {
                try
                {
                    this.mSdr.CheckHResult(aHResult);

                    using (SdrReader reader = mSdr.CreateReader(aRets, aHResult))
                    {
                        // A plain local int with no object, passed on to the delegate as is.
                        int oRes = reader.ReadInt();
                        // Even a bare int reply must satisfy EndReading before it is delivered;
                        // otherwise a ProtocolViolationException is reported.
                        if (reader.EndReading())
                        {
                            this.mDelegate.NotifySuccess(aMsgNo, oRes, aUserData);
                        }
                        else
                        {
                            this.mDelegate.NotifyException(aMsgNo, new System.Net.ProtocolViolationException(), aUserData);
                        }
                    }
                }
                catch (System.Exception e)
                {
                    this.mDelegate.NotifyException(aMsgNo, e, aUserData);
                }
            }
        }

        /// <summary>
        /// Reads the int for aMsgNo from EndCall, matching the blocking form.
        /// </summary>
        public static bool EndsvGetRetainVarChangeCnt(out int oRes, SdrBase aSdr, int aMsgNo)
        {
            using (SdrReader reader = aSdr.EndCall(aMsgNo))
            {
                oRes = reader.ReadInt();
                return reader.EndReading();
            }
        }
        /// <summary>
        /// Success callback whose result is a plain int; NotifyException comes from ISdrCallback.
        /// </summary>
        public interface IsvGetRetainVarChangeCntDelegate : ISdrCallback
        {

            /// <summary>
            /// All three parameters are int, so the compiler cannot catch arguments passed in the
            /// wrong order; the callback passes aMsgNo, then the decoded value, then aUserData.
            /// </summary>
            void NotifySuccess(int aMsgNo, int aResult, int aUserData);
        }
    }
}
