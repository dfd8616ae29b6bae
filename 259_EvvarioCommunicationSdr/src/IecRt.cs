/*
 * Wraps twenty remote calls made through an SdrBase, each offered in three forms: a blocking call,
 * a Begin call that returns a message number and can report through a delegate, and an End call
 * that collects a reply by that number. Every form encodes its argument with an SdrWriter and
 * hands it to SdrBase together with a station and a fixed numeric operation code. It then decodes
 * the reply from an SdrReader, either as a TIecRtServiceState enum or as a response object that
 * reads itself. The boolean each method returns is whatever EndReading reports after the result
 * has been read. For asynchronous use, a private callback class per operation turns the raw reply
 * into a NotifySuccess call, or into NotifyException when the reply fails its checks or decoding
 * throws. The class keeps no state of its own; all of its members are static methods or nested
 * types.
 */
using System;
using System.Collections;
using ToolsCommSvcDotNet;
using System.Net;
using System.Net.Sockets;
namespace Evvario.Communication.Sdr {
  /// <summary>
  /// Holds no fields, so each method works only through the SdrBase passed to it and calls on
  /// different SdrBase instances do not touch each other here.
  /// </summary>
  public class IecRt {
    /// <summary>
    /// Delegate that BeginIecRtStart reports to: NotifySuccess receives the decoded state, while
    /// failures arrive through NotifyException, which comes from ISdrCallback because this
    /// interface declares only NotifySuccess.
    /// </summary>
    public interface IIecRtStartDelegate : ISdrCallback {
      void NotifySuccess(
        int aMsgNo,
        TIecRtServiceState aResult,
        int aUserData);
    }
    /// <summary>
    /// Blocking form: writes aArg as a single uint, sends it with operation code 10000 and waits in
    /// Call for the reply, then reads one TIecRtServiceState into oRes.
    /// </summary>
    public static bool IecRtStart(
      uint aArg,
      out TIecRtServiceState oRes,
      SdrBase aSdr, int aStation) {
      using (SdrWriter o = aSdr.CreateWriter()) {
        o.WriteUInt(aArg);
        // The reader's using block sits inside the writer's, so the writer is not disposed until
        // the reply has been read; the final false is the same value BeginIecRtStart passes.
        using (SdrReader i = aSdr.Call(o, aStation,
          10000, false))
        {
          oRes = (TIecRtServiceState)i.ReadEnum(typeof(TIecRtServiceState));
          // Returns EndReading's result unchanged; oRes has already been assigned even when this
          // is false, so callers should check the bool before relying on oRes.
          return i.EndReading();
        }
      }
    }
    /// <summary>
    /// Adapter from IASyncCallback to an IIecRtStartDelegate; it keeps the SdrBase as well because
    /// CheckHResult and CreateReader are called on that instance when the reply comes in.
    /// </summary>
    private class IecRtStartCallback : IASyncCallback {
      private IIecRtStartDelegate mDelegate;
      private SdrBase mSdr;
      public IecRtStartCallback(
        IIecRtStartDelegate aDelegate, SdrBase aSdr) {
        mDelegate = aDelegate;
        mSdr = aSdr;
      }
      /// <summary>
      /// Runs when the reply arrives. CheckHResult comes before the reader is built, so any
      /// exception it throws skips decoding entirely and reaches the delegate through
      /// NotifyException.
      /// </summary>
      public void ReceiveReplyASync(int aMsgNo, int aHResult,
        ref byte[] aRets, int aUserData)
      {
        try  {
          mSdr.CheckHResult(aHResult);
          using (SdrReader o = mSdr.CreateReader(aRets, aHResult)) {
            TIecRtServiceState oRes;
            oRes = (TIecRtServiceState)o.ReadEnum(typeof(TIecRtServiceState));
            // A false EndReading is reported as a new ProtocolViolationException instead of
            // NotifySuccess, so the delegate never receives a value from a reply that failed this
            // check.
            if (o.EndReading()) {
              mDelegate.NotifySuccess(aMsgNo, oRes, aUserData);
            } else {
              mDelegate.NotifyException(
                aMsgNo, new ProtocolViolationException(), aUserData);
            }
          }
        } catch (Exception e) {
          // The catch covers the whole try, including the delegate's own NotifySuccess; if that
          // handler throws, the same message is also reported through NotifyException, so handlers
          // can see both calls for one message.
          mDelegate.NotifyException(aMsgNo, e, aUserData);
        }
      }
    }
    /// <summary>
    /// Asynchronous form: with a null aDelegate no callback object is made and null is passed to
    /// BeginCall. The int BeginCall returns is handed back as the message number, the kind of value
    /// EndIecRtStart takes as aMsgNo.
    /// </summary>
    public static int BeginIecRtStart(
      uint aArg,
      SdrBase aSdr, int aStation,
      IIecRtStartDelegate aDelegate,
      int aUserdata) {
      IecRtStartCallback oCB = null;
      if (aDelegate != null) {
        oCB = new IecRtStartCallback(aDelegate, aSdr);
      }
      // The using block disposes the writer as soon as BeginCall returns, so the request must be
      // completely written before that call.
      using (SdrWriter o = aSdr.CreateWriter()) {
        o.WriteUInt(aArg);
        // Code 10000 and the final false match the blocking IecRtStart; aUserdata goes to
        // BeginCall, and ReceiveReplyASync forwards the aUserData it receives to the delegate
        // unchanged.
        return aSdr.BeginCall(
          o, aStation, 10000, oCB, aUserdata, false);
      }
    }
    /// <summary>
    /// Collects a reply by message number: EndCall(aMsgNo) yields the reader, and decoding then
    /// matches IecRtStart exactly, one enum read followed by EndReading's result.
    /// </summary>
    public static bool EndIecRtStart(
      out TIecRtServiceState oRes, SdrBase aSdr, int aMsgNo)
    {
      using (SdrReader o = aSdr.EndCall(aMsgNo)) {
        oRes = (TIecRtServiceState)o.ReadEnum(typeof(TIecRtServiceState));
        return o.EndReading();
      }
    }
    /// <summary>
    /// Same shape as IIecRtStartDelegate. BeginIecRtStop accepts only this type, so a Start handler
    /// can be passed to it only if it implements this interface as well.
    /// </summary>
    public interface IIecRtStopDelegate : ISdrCallback {
      void NotifySuccess(
        int aMsgNo,
        TIecRtServiceState aResult,
        int aUserData);
    }
    /// <summary>
    /// Identical to IecRtStart apart from operation code 10001; the uint argument and the enum
    /// reply are encoded in the same way.
    /// </summary>
    public static bool IecRtStop(
      uint aArg,
      out TIecRtServiceState oRes,
      SdrBase aSdr, int aStation) {
      using (SdrWriter o = aSdr.CreateWriter()) {
        o.WriteUInt(aArg);
        using (SdrReader i = aSdr.Call(o, aStation,
          10001, false))
        {
          oRes = (TIecRtServiceState)i.ReadEnum(typeof(TIecRtServiceState));
          return i.EndReading();
        }
      }
    }
    /// <summary>
    /// Callback for code 10001; its ReceiveReplyASync keeps the same order of result check, decode,
    /// EndReading test and notify as IecRtStartCallback.
    /// </summary>
    private class IecRtStopCallback : IASyncCallback {
      private IIecRtStopDelegate mDelegate;
      private SdrBase mSdr;
      public IecRtStopCallback(
        IIecRtStopDelegate aDelegate, SdrBase aSdr) {
        mDelegate = aDelegate;
        mSdr = aSdr;
      }
      public void ReceiveReplyASync(int aMsgNo, int aHResult,
        ref byte[] aRets, int aUserData)
      {
        try  {
          // If CheckHResult throws here, no reader is created over aRets and the exception goes to
          // the catch below.
          mSdr.CheckHResult(aHResult);
          using (SdrReader o = mSdr.CreateReader(aRets, aHResult)) {
            TIecRtServiceState oRes;
            oRes = (TIecRtServiceState)o.ReadEnum(typeof(TIecRtServiceState));
            if (o.EndReading()) {
              mDelegate.NotifySuccess(aMsgNo, oRes, aUserData);
            } else {
              mDelegate.NotifyException(
                aMsgNo, new ProtocolViolationException(), aUserData);
            }
          }
        } catch (Exception e) {
          mDelegate.NotifyException(aMsgNo, e, aUserData);
        }
      }
    }
    /// <summary>
    /// Builds the callback only when there is a delegate to call; the request is written and sent
    /// exactly as in the blocking IecRtStop.
    /// </summary>
    public static int BeginIecRtStop(
      uint aArg,
      SdrBase aSdr, int aStation,
      IIecRtStopDelegate aDelegate,
      int aUserdata) {
      IecRtStopCallback oCB = null;
      if (aDelegate != null) {
        oCB = new IecRtStopCallback(aDelegate, aSdr);
      }
      using (SdrWriter o = aSdr.CreateWriter()) {
        o.WriteUInt(aArg);
        return aSdr.BeginCall(
          o, aStation, 10001, oCB, aUserdata, false);
      }
    }
    /// <summary>
    /// Reads the reply of a BeginIecRtStop by its message number; oRes is set before EndReading
    /// decides the return value.
    /// </summary>
    public static bool EndIecRtStop(
      out TIecRtServiceState oRes, SdrBase aSdr, int aMsgNo)
    {
      using (SdrReader o = aSdr.EndCall(aMsgNo)) {
        oRes = (TIecRtServiceState)o.ReadEnum(typeof(TIecRtServiceState));
        return o.EndReading();
      }
    }
    /// <summary>
    /// Delegate type that BeginIecRtHalt requires; NotifySuccess carries the TIecRtServiceState
    /// decoded from the reply, the message number and the caller's aUserData.
    /// </summary>
    public interface IIecRtHaltDelegate : ISdrCallback {
      void NotifySuccess(
        int aMsgNo,
        TIecRtServiceState aResult,
        int aUserData);
    }
    /// <summary>
    /// Blocking call for code 10002; like the other uint-argument operations it writes exactly one
    /// uint and reads exactly one enum back.
    /// </summary>
    public static bool IecRtHalt(
      uint aArg,
      out TIecRtServiceState oRes,
      SdrBase aSdr, int aStation) {
      using (SdrWriter o = aSdr.CreateWriter()) {
        o.WriteUInt(aArg);
        using (SdrReader i = aSdr.Call(o, aStation,
          10002, false))
        {
          oRes = (TIecRtServiceState)i.ReadEnum(typeof(TIecRtServiceState));
          return i.EndReading();
        }
      }
    }
    /// <summary>
    /// Per-call adapter: BeginIecRtHalt creates a fresh instance on every call, so concurrent Halt
    /// requests share no callback object.
    /// </summary>
    private class IecRtHaltCallback : IASyncCallback {
      private IIecRtHaltDelegate mDelegate;
      private SdrBase mSdr;
      public IecRtHaltCallback(
        IIecRtHaltDelegate aDelegate, SdrBase aSdr) {
        mDelegate = aDelegate;
        mSdr = aSdr;
      }
      public void ReceiveReplyASync(int aMsgNo, int aHResult,
        ref byte[] aRets, int aUserData)
      {
        try  {
          mSdr.CheckHResult(aHResult);
          using (SdrReader o = mSdr.CreateReader(aRets, aHResult)) {
            TIecRtServiceState oRes;
            oRes = (TIecRtServiceState)o.ReadEnum(typeof(TIecRtServiceState));
            // The delegate gets the value only after both the enum read and EndReading have
            // succeeded; an exception from ReadEnum goes to the catch instead.
            if (o.EndReading()) {
              mDelegate.NotifySuccess(aMsgNo, oRes, aUserData);
            } else {
              mDelegate.NotifyException(
                aMsgNo, new ProtocolViolationException(), aUserData);
            }
          }
        } catch (Exception e) {
          mDelegate.NotifyException(aMsgNo, e, aUserData);
        }
      }
    }
    /// <summary>
    /// Returns BeginCall's message number whether or not a delegate was given; without one,
    /// EndIecRtHalt is the shown way to decode that reply.
    /// </summary>
    public static int BeginIecRtHalt(
      uint aArg,
      SdrBase aSdr, int aStation,
      IIecRtHaltDelegate aDelegate,
      int aUserdata) {
      IecRtHaltCallback oCB = null;
      if (aDelegate != null) {
        oCB = new IecRtHaltCallback(aDelegate, aSdr);
      }
      using (SdrWriter o = aSdr.CreateWriter()) {
        o.WriteUInt(aArg);
        return aSdr.BeginCall(
          o, aStation, 10002, oCB, aUserdata, false);
      }
    }
    /// <summary>
    /// End counterpart for code 10002: decodes the reply found under aMsgNo the same way IecRtHalt
    /// decodes its own.
    /// </summary>
    public static bool EndIecRtHalt(
      out TIecRtServiceState oRes, SdrBase aSdr, int aMsgNo)
    {
      using (SdrReader o = aSdr.EndCall(aMsgNo)) {
        oRes = (TIecRtServiceState)o.ReadEnum(typeof(TIecRtServiceState));
        return o.EndReading();
      }
    }
    /// <summary>
    /// Delegate for Continue replies; as with the other state-only delegates, the only result is a
    /// TIecRtServiceState.
    /// </summary>
    public interface IIecRtContinueDelegate : ISdrCallback {
      void NotifySuccess(
        int aMsgNo,
        TIecRtServiceState aResult,
        int aUserData);
    }
    /// <summary>
    /// Sends aArg as one uint with code 10003. For example, aArg 5 becomes a single WriteUInt(5),
    /// the reply yields one enum, and the bool returned is EndReading's.
    /// </summary>
    public static bool IecRtContinue(
      uint aArg,
      out TIecRtServiceState oRes,
      SdrBase aSdr, int aStation) {
      using (SdrWriter o = aSdr.CreateWriter()) {
        o.WriteUInt(aArg);
        using (SdrReader i = aSdr.Call(o, aStation,
          10003, false))
        {
          oRes = (TIecRtServiceState)i.ReadEnum(typeof(TIecRtServiceState));
          return i.EndReading();
        }
      }
    }
    /// <summary>
    /// Adapter for Continue replies; mSdr is needed again at reply time because CheckHResult and
    /// CreateReader are instance methods of SdrBase.
    /// </summary>
    private class IecRtContinueCallback : IASyncCallback {
      private IIecRtContinueDelegate mDelegate;
      private SdrBase mSdr;
      public IecRtContinueCallback(
        IIecRtContinueDelegate aDelegate, SdrBase aSdr) {
        mDelegate = aDelegate;
        mSdr = aSdr;
      }
      public void ReceiveReplyASync(int aMsgNo, int aHResult,
        ref byte[] aRets, int aUserData)
      {
        try  {
          mSdr.CheckHResult(aHResult);
          // In the callbacks o names the reader, whereas in the blocking and Begin methods o is
          // the writer and i the reader.
          using (SdrReader o = mSdr.CreateReader(aRets, aHResult)) {
            TIecRtServiceState oRes;
            oRes = (TIecRtServiceState)o.ReadEnum(typeof(TIecRtServiceState));
            if (o.EndReading()) {
              mDelegate.NotifySuccess(aMsgNo, oRes, aUserData);
            } else {
              mDelegate.NotifyException(
                aMsgNo, new ProtocolViolationException(), aUserData);
            }
          }
        } catch (Exception e) {
          mDelegate.NotifyException(aMsgNo, e, aUserData);
        }
      }
    }
    /// <summary>
    /// Starts code 10003 without waiting; the same uint encoding as IecRtContinue is used so either
    /// form produces the same request.
    /// </summary>
    public static int BeginIecRtContinue(
      uint aArg,
      SdrBase aSdr, int aStation,
      IIecRtContinueDelegate aDelegate,
      int aUserdata) {
      IecRtContinueCallback oCB = null;
      if (aDelegate != null) {
        oCB = new IecRtContinueCallback(aDelegate, aSdr);
      }
      using (SdrWriter o = aSdr.CreateWriter()) {
        o.WriteUInt(aArg);
        return aSdr.BeginCall(
          o, aStation, 10003, oCB, aUserdata, false);
      }
    }
    /// <summary>
    /// Decodes the reply for aMsgNo as one TIecRtServiceState and reports through the bool whether
    /// EndReading accepted it.
    /// </summary>
    public static bool EndIecRtContinue(
      out TIecRtServiceState oRes, SdrBase aSdr, int aMsgNo)
    {
      using (SdrReader o = aSdr.EndCall(aMsgNo)) {
        oRes = (TIecRtServiceState)o.ReadEnum(typeof(TIecRtServiceState));
        return o.EndReading();
      }
    }
    /// <summary>
    /// Unlike the state-only delegates, NotifySuccess here receives a TIecRtCreateDebuggerResp
    /// object built from the reply.
    /// </summary>
    public interface IIecRtCreateDebuggerDelegate : ISdrCallback {
      void NotifySuccess(
        int aMsgNo,
        TIecRtCreateDebuggerResp aResult,
        int aUserData);
    }
    /// <summary>
    /// Sends one uint with code 10020; the reply is decoded by a new TIecRtCreateDebuggerResp
    /// reading itself from the reader rather than by ReadEnum.
    /// </summary>
    public static bool IecRtCreateDebugger(
      uint aArg,
      out TIecRtCreateDebuggerResp oRes,
      SdrBase aSdr, int aStation) {
      using (SdrWriter o = aSdr.CreateWriter()) {
        o.WriteUInt(aArg);
        using (SdrReader i = aSdr.Call(o, aStation,
          10020, false))
        {
          // The response object is created before Read fills it, so whatever fields Read sets come
          // from this reply only.
          oRes = new TIecRtCreateDebuggerResp();
          oRes.Read(i);
          return i.EndReading();
        }
      }
    }
    /// <summary>
    /// Each reply builds its own response object, so the instance a delegate receives is not reused
    /// by later replies in this code.
    /// </summary>
    private class IecRtCreateDebuggerCallback : IASyncCallback {
      private IIecRtCreateDebuggerDelegate mDelegate;
      private SdrBase mSdr;
      public IecRtCreateDebuggerCallback(
        IIecRtCreateDebuggerDelegate aDelegate, SdrBase aSdr) {
        mDelegate = aDelegate;
        mSdr = aSdr;
      }
      public void ReceiveReplyASync(int aMsgNo, int aHResult,
        ref byte[] aRets, int aUserData)
      {
        try {
          mSdr.CheckHResult(aHResult);
          using (SdrReader o = mSdr.CreateReader(aRets, aHResult)) {
            // A new TIecRtCreateDebuggerResp per reply; it reaches NotifySuccess only if
            // EndReading returns true after Read.
            TIecRtCreateDebuggerResp oRes = new TIecRtCreateDebuggerResp();
            oRes.Read(o);
            if (o.EndReading()) {
              mDelegate.NotifySuccess(aMsgNo, oRes, aUserData);
            } else {
              mDelegate.NotifyException(
                aMsgNo, new ProtocolViolationException(), aUserData);
            }
          }
        } catch (Exception e) {
          mDelegate.NotifyException(aMsgNo, e, aUserData);
        }
      }
    }
    /// <summary>
    /// Begin form for code 10020; aArg is encoded identically to IecRtCreateDebugger, one uint.
    /// </summary>
    public static int BeginIecRtCreateDebugger(
      uint aArg,
      SdrBase aSdr, int aStation,
      IIecRtCreateDebuggerDelegate aDelegate,
      int aUserdata) {
      IecRtCreateDebuggerCallback oCB = null;
      if (aDelegate != null) {
        oCB = new IecRtCreateDebuggerCallback(aDelegate, aSdr);
      }
      using (SdrWriter o = aSdr.CreateWriter()) {
        o.WriteUInt(aArg);
        return aSdr.BeginCall(
          o, aStation, 10020, oCB, aUserdata, false);
      }
    }
    /// <summary>
    /// Same decoding as the blocking form: a fresh response object reads itself, then EndReading
    /// decides the return value.
    /// </summary>
    public static bool EndIecRtCreateDebugger(
      out TIecRtCreateDebuggerResp oRes, SdrBase aSdr, int aMsgNo)
    {
      using (SdrReader o = aSdr.EndCall(aMsgNo)) {
        oRes = new TIecRtCreateDebuggerResp();
        oRes.Read(o);
        return o.EndReading();
      }
    }
    /// <summary>
    /// The result type here is TIecRtServiceState again, as for every Destroy operation in this
    /// class.
    /// </summary>
    public interface IIecRtDestroyDebuggerDelegate : ISdrCallback {
      void NotifySuccess(
        int aMsgNo,
        TIecRtServiceState aResult,
        int aUserData);
    }
    /// <summary>
    /// Code 10021 with a single uint argument and an enum reply.
    /// </summary>
    public static bool IecRtDestroyDebugger(
      uint aArg,
      out TIecRtServiceState oRes,
      SdrBase aSdr, int aStation) {
      using (SdrWriter o = aSdr.CreateWriter()) {
        o.WriteUInt(aArg);
        using (SdrReader i = aSdr.Call(o, aStation,
          10021, false))
        {
          oRes = (TIecRtServiceState)i.ReadEnum(typeof(TIecRtServiceState));
          return i.EndReading();
        }
      }
    }
    /// <summary>
    /// Callback for code 10021; exceptions from the result check, the decoding or the handler all
    /// end in NotifyException.
    /// </summary>
    private class IecRtDestroyDebuggerCallback : IASyncCallback {
      private IIecRtDestroyDebuggerDelegate mDelegate;
      private SdrBase mSdr;
      public IecRtDestroyDebuggerCallback(
        IIecRtDestroyDebuggerDelegate aDelegate, SdrBase aSdr) {
        mDelegate = aDelegate;
        mSdr = aSdr;
      }
      public void ReceiveReplyASync(int aMsgNo, int aHResult,
        ref byte[] aRets, int aUserData)
      {
        try  {
          mSdr.CheckHResult(aHResult);
          using (SdrReader o = mSdr.CreateReader(aRets, aHResult)) {
            TIecRtServiceState oRes;
            oRes = (TIecRtServiceState)o.ReadEnum(typeof(TIecRtServiceState));
            if (o.EndReading()) {
              mDelegate.NotifySuccess(aMsgNo, oRes, aUserData);
            } else {
              mDelegate.NotifyException(
                aMsgNo, new ProtocolViolationException(), aUserData);
            }
          }
        } catch (Exception e) {
          mDelegate.NotifyException(aMsgNo, e, aUserData);
        }
      }
    }
    /// <summary>
    /// Creates the callback only for a non-null delegate, then writes the uint and starts code
    /// 10021.
    /// </summary>
    public static int BeginIecRtDestroyDebugger(
      uint aArg,
      SdrBase aSdr, int aStation,
      IIecRtDestroyDebuggerDelegate aDelegate,
      int aUserdata) {
      IecRtDestroyDebuggerCallback oCB = null;
      if (aDelegate != null) {
        oCB = new IecRtDestroyDebuggerCallback(aDelegate, aSdr);
      }
      using (SdrWriter o = aSdr.CreateWriter()) {
        o.WriteUInt(aArg);
        return aSdr.BeginCall(
          o, aStation, 10021, oCB, aUserdata, false);
      }
    }
    /// <summary>
    /// Reads the Destroy-debugger reply for aMsgNo; oRes is assigned before EndReading is asked.
    /// </summary>
    public static bool EndIecRtDestroyDebugger(
      out TIecRtServiceState oRes, SdrBase aSdr, int aMsgNo)
    {
      using (SdrReader o = aSdr.EndCall(aMsgNo)) {
        oRes = (TIecRtServiceState)o.ReadEnum(typeof(TIecRtServiceState));
        return o.EndReading();
      }
    }
    /// <summary>
    /// Delegate for Destroy-var replies; it receives the message number so one handler can tell
    /// several outstanding requests apart.
    /// </summary>
    public interface IIecRtDestroyVarDelegate : ISdrCallback {
      void NotifySuccess(
        int aMsgNo,
        TIecRtServiceState aResult,
        int aUserData);
    }
    /// <summary>
    /// Code 10023; request and reply layout are the same uint-in, enum-out pair used by Start and
    /// the other simple operations.
    /// </summary>
    public static bool IecRtDestroyVar(
      uint aArg,
      out TIecRtServiceState oRes,
      SdrBase aSdr, int aStation) {
      using (SdrWriter o = aSdr.CreateWriter()) {
        o.WriteUInt(aArg);
        using (SdrReader i = aSdr.Call(o, aStation,
          10023, false))
        {
          oRes = (TIecRtServiceState)i.ReadEnum(typeof(TIecRtServiceState));
          return i.EndReading();
        }
      }
    }
    /// <summary>
    /// Callback for code 10023; mDelegate is never null here because BeginIecRtDestroyVar only
    /// builds this object for a non-null delegate.
    /// </summary>
    private class IecRtDestroyVarCallback : IASyncCallback {
      private IIecRtDestroyVarDelegate mDelegate;
      private SdrBase mSdr;
      public IecRtDestroyVarCallback(
        IIecRtDestroyVarDelegate aDelegate, SdrBase aSdr) {
        mDelegate = aDelegate;
        mSdr = aSdr;
      }
      public void ReceiveReplyASync(int aMsgNo, int aHResult,
        ref byte[] aRets, int aUserData)
      {
        try  {
          mSdr.CheckHResult(aHResult);
          using (SdrReader o = mSdr.CreateReader(aRets, aHResult)) {
            TIecRtServiceState oRes;
            oRes = (TIecRtServiceState)o.ReadEnum(typeof(TIecRtServiceState));
            if (o.EndReading()) {
              mDelegate.NotifySuccess(aMsgNo, oRes, aUserData);
            } else {
              mDelegate.NotifyException(
                aMsgNo, new ProtocolViolationException(), aUserData);
            }
          }
        } catch (Exception e) {
          mDelegate.NotifyException(aMsgNo, e, aUserData);
        }
      }
    }
    /// <summary>
    /// Begin form for code 10023; the returned message number is the key EndIecRtDestroyVar needs.
    /// </summary>
    public static int BeginIecRtDestroyVar(
      uint aArg,
      SdrBase aSdr, int aStation,
      IIecRtDestroyVarDelegate aDelegate,
      int aUserdata) {
      IecRtDestroyVarCallback oCB = null;
      if (aDelegate != null) {
        oCB = new IecRtDestroyVarCallback(aDelegate, aSdr);
      }
      using (SdrWriter o = aSdr.CreateWriter()) {
        o.WriteUInt(aArg);
        return aSdr.BeginCall(
          o, aStation, 10023, oCB, aUserdata, false);
      }
    }
    /// <summary>
    /// End form for code 10023, decoding one enum from the reader EndCall returns.
    /// </summary>
    public static bool EndIecRtDestroyVar(
      out TIecRtServiceState oRes, SdrBase aSdr, int aMsgNo)
    {
      using (SdrReader o = aSdr.EndCall(aMsgNo)) {
        oRes = (TIecRtServiceState)o.ReadEnum(typeof(TIecRtServiceState));
        return o.EndReading();
      }
    }
    /// <summary>
    /// Delegate for Destroy-code-point replies, carrying a TIecRtServiceState result.
    /// </summary>
    public interface IIecRtDestroyCodePointDelegate : ISdrCallback {
      void NotifySuccess(
        int aMsgNo,
        TIecRtServiceState aResult,
        int aUserData);
    }
    /// <summary>
    /// Code 10025 with one uint argument; the enum is read into oRes before EndReading decides the
    /// return value.
    /// </summary>
    public static bool IecRtDestroyCodePoint(
      uint aArg,
      out TIecRtServiceState oRes,
      SdrBase aSdr, int aStation) {
      using (SdrWriter o = aSdr.CreateWriter()) {
        o.WriteUInt(aArg);
        using (SdrReader i = aSdr.Call(o, aStation,
          10025, false))
        {
          oRes = (TIecRtServiceState)i.ReadEnum(typeof(TIecRtServiceState));
          return i.EndReading();
        }
      }
    }
    /// <summary>
    /// Callback for code 10025, built per Begin call and holding only the delegate and the SdrBase.
    /// </summary>
    private class IecRtDestroyCodePointCallback : IASyncCallback {
      private IIecRtDestroyCodePointDelegate mDelegate;
      private SdrBase mSdr;
      public IecRtDestroyCodePointCallback(
        IIecRtDestroyCodePointDelegate aDelegate, SdrBase aSdr) {
        mDelegate = aDelegate;
        mSdr = aSdr;
      }
      public void ReceiveReplyASync(int aMsgNo, int aHResult,
        ref byte[] aRets, int aUserData)
      {
        try  {
          mSdr.CheckHResult(aHResult);
          using (SdrReader o = mSdr.CreateReader(aRets, aHResult)) {
            TIecRtServiceState oRes;
            oRes = (TIecRtServiceState)o.ReadEnum(typeof(TIecRtServiceState));
            if (o.EndReading()) {
              mDelegate.NotifySuccess(aMsgNo, oRes, aUserData);
            } else {
              mDelegate.NotifyException(
                aMsgNo, new ProtocolViolationException(), aUserData);
            }
          }
        } catch (Exception e) {
          mDelegate.NotifyException(aMsgNo, e, aUserData);
        }
      }
    }
    /// <summary>
    /// Begin form for code 10025; passes null to BeginCall when no delegate is given.
    /// </summary>
    public static int BeginIecRtDestroyCodePoint(
      uint aArg,
      SdrBase aSdr, int aStation,
      IIecRtDestroyCodePointDelegate aDelegate,
      int aUserdata) {
      IecRtDestroyCodePointCallback oCB = null;
      if (aDelegate != null) {
        oCB = new IecRtDestroyCodePointCallback(aDelegate, aSdr);
      }
      using (SdrWriter o = aSdr.CreateWriter()) {
        o.WriteUInt(aArg);
        return aSdr.BeginCall(
          o, aStation, 10025, oCB, aUserdata, false);
      }
    }
    /// <summary>
    /// End form for code 10025.
    /// </summary>
    public static bool EndIecRtDestroyCodePoint(
      out TIecRtServiceState oRes, SdrBase aSdr, int aMsgNo)
    {
      using (SdrReader o = aSdr.EndCall(aMsgNo)) {
        oRes = (TIecRtServiceState)o.ReadEnum(typeof(TIecRtServiceState));
        return o.EndReading();
      }
    }
    /// <summary>
    /// Delegate for Destroy-watch-var replies, carrying a TIecRtServiceState result.
    /// </summary>
    public interface IIecRtDestroyWatchVarDelegate : ISdrCallback {
      void NotifySuccess(
        int aMsgNo,
        TIecRtServiceState aResult,
        int aUserData);
    }
    /// <summary>
    /// Code 10027, one uint in and one enum out, like the other Destroy operations except
    /// DestroyDebugObjects, which sends a list.
    /// </summary>
    public static bool IecRtDestroyWatchVar(
      uint aArg,
      out TIecRtServiceState oRes,
      SdrBase aSdr, int aStation) {
      using (SdrWriter o = aSdr.CreateWriter()) {
        o.WriteUInt(aArg);
        using (SdrReader i = aSdr.Call(o, aStation,
          10027, false))
        {
          oRes = (TIecRtServiceState)i.ReadEnum(typeof(TIecRtServiceState));
          return i.EndReading();
        }
      }
    }
    /// <summary>
    /// Callback for code 10027; a false EndReading becomes a ProtocolViolationException for the
    /// delegate.
    /// </summary>
    private class IecRtDestroyWatchVarCallback : IASyncCallback {
      private IIecRtDestroyWatchVarDelegate mDelegate;
      private SdrBase mSdr;
      public IecRtDestroyWatchVarCallback(
        IIecRtDestroyWatchVarDelegate aDelegate, SdrBase aSdr) {
        mDelegate = aDelegate;
        mSdr = aSdr;
      }
      public void ReceiveReplyASync(int aMsgNo, int aHResult,
        ref byte[] aRets, int aUserData)
      {
        try  {
          mSdr.CheckHResult(aHResult);
          using (SdrReader o = mSdr.CreateReader(aRets, aHResult)) {
            TIecRtServiceState oRes;
            oRes = (TIecRtServiceState)o.ReadEnum(typeof(TIecRtServiceState));
            if (o.EndReading()) {
              mDelegate.NotifySuccess(aMsgNo, oRes, aUserData);
            } else {
              mDelegate.NotifyException(
                aMsgNo, new ProtocolViolationException(), aUserData);
            }
          }
        } catch (Exception e) {
          mDelegate.NotifyException(aMsgNo, e, aUserData);
        }
      }
    }
    /// <summary>
    /// Begin form for code 10027; the writer is disposed once BeginCall returns.
    /// </summary>
    public static int BeginIecRtDestroyWatchVar(
      uint aArg,
      SdrBase aSdr, int aStation,
      IIecRtDestroyWatchVarDelegate aDelegate,
      int aUserdata) {
      IecRtDestroyWatchVarCallback oCB = null;
      if (aDelegate != null) {
        oCB = new IecRtDestroyWatchVarCallback(aDelegate, aSdr);
      }
      using (SdrWriter o = aSdr.CreateWriter()) {
        o.WriteUInt(aArg);
        return aSdr.BeginCall(
          o, aStation, 10027, oCB, aUserdata, false);
      }
    }
    /// <summary>
    /// End form for code 10027.
    /// </summary>
    public static bool EndIecRtDestroyWatchVar(
      out TIecRtServiceState oRes, SdrBase aSdr, int aMsgNo)
    {
      using (SdrReader o = aSdr.EndCall(aMsgNo)) {
        oRes = (TIecRtServiceState)o.ReadEnum(typeof(TIecRtServiceState));
        return o.EndReading();
      }
    }
    /// <summary>
    /// Delegate for Go replies, carrying a TIecRtServiceState result.
    /// </summary>
    public interface IIecRtGoDelegate : ISdrCallback {
      void NotifySuccess(
        int aMsgNo,
        TIecRtServiceState aResult,
        int aUserData);
    }
    /// <summary>
    /// The argument is a TSdrVoid whose own Write method encodes it, instead of WriteUInt; the
    /// reply is still one enum, under code 10030.
    /// </summary>
    public static bool IecRtGo(
      TSdrVoid aArg,
      out TIecRtServiceState oRes,
      SdrBase aSdr, int aStation) {
      using (SdrWriter o = aSdr.CreateWriter()) {
        aArg.Write(o);
        using (SdrReader i = aSdr.Call(o, aStation,
          10030, false))
        {
          oRes = (TIecRtServiceState)i.ReadEnum(typeof(TIecRtServiceState));
          return i.EndReading();
        }
      }
    }
    /// <summary>
    /// Callback for code 10030, following the same check, decode and notify order as the others.
    /// </summary>
    private class IecRtGoCallback : IASyncCallback {
      private IIecRtGoDelegate mDelegate;
      private SdrBase mSdr;
      public IecRtGoCallback(
        IIecRtGoDelegate aDelegate, SdrBase aSdr) {
        mDelegate = aDelegate;
        mSdr = aSdr;
      }
      public void ReceiveReplyASync(int aMsgNo, int aHResult,
        ref byte[] aRets, int aUserData)
      {
        try  {
          mSdr.CheckHResult(aHResult);
          using (SdrReader o = mSdr.CreateReader(aRets, aHResult)) {
            TIecRtServiceState oRes;
            oRes = (TIecRtServiceState)o.ReadEnum(typeof(TIecRtServiceState));
            if (o.EndReading()) {
              mDelegate.NotifySuccess(aMsgNo, oRes, aUserData);
            } else {
              mDelegate.NotifyException(
                aMsgNo, new ProtocolViolationException(), aUserData);
            }
          }
        } catch (Exception e) {
          mDelegate.NotifyException(aMsgNo, e, aUserData);
        }
      }
    }
    /// <summary>
    /// Begin form for code 10030; aArg.Write fills the writer before BeginCall, just as in IecRtGo.
    /// </summary>
    public static int BeginIecRtGo(
      TSdrVoid aArg,
      SdrBase aSdr, int aStation,
      IIecRtGoDelegate aDelegate,
      int aUserdata) {
      IecRtGoCallback oCB = null;
      if (aDelegate != null) {
        oCB = new IecRtGoCallback(aDelegate, aSdr);
      }
      using (SdrWriter o = aSdr.CreateWriter()) {
        aArg.Write(o);
        return aSdr.BeginCall(
          o, aStation, 10030, oCB, aUserdata, false);
      }
    }
    /// <summary>
    /// End form for code 10030.
    /// </summary>
    public static bool EndIecRtGo(
      out TIecRtServiceState oRes, SdrBase aSdr, int aMsgNo)
    {
      using (SdrReader o = aSdr.EndCall(aMsgNo)) {
        oRes = (TIecRtServiceState)o.ReadEnum(typeof(TIecRtServiceState));
        return o.EndReading();
      }
    }
    /// <summary>
    /// Delegate for Create-code-point replies; NotifySuccess receives a TIecRtCreateCodePointResp
    /// object.
    /// </summary>
    public interface IIecRtCreateCodePointOlCDelegate : ISdrCallback {
      void NotifySuccess(
        int aMsgNo,
        TIecRtCreateCodePointResp aResult,
        int aUserData);
    }
    /// <summary>
    /// Sends a TIecRtCreateCodePointRequOlC that writes itself, under code 10051, and decodes a
    /// TIecRtCreateCodePointResp.
    /// </summary>
    public static bool IecRtCreateCodePointOlC(
      TIecRtCreateCodePointRequOlC aArg,
      out TIecRtCreateCodePointResp oRes,
      SdrBase aSdr, int aStation) {
      using (SdrWriter o = aSdr.CreateWriter()) {
        aArg.Write(o);
        // This is one of three operations, with codes 10051, 10055 and 10066, that pass true as
        // the last argument to Call and BeginCall; all others pass false.
        using (SdrReader i = aSdr.Call(o, aStation,
          10051, true))
        {
          oRes = new TIecRtCreateCodePointResp();
          oRes.Read(i);
          return i.EndReading();
        }
      }
    }
    /// <summary>
    /// Callback for code 10051; it builds a fresh TIecRtCreateCodePointResp for each reply.
    /// </summary>
    private class IecRtCreateCodePointOlCCallback : IASyncCallback {
      private IIecRtCreateCodePointOlCDelegate mDelegate;
      private SdrBase mSdr;
      public IecRtCreateCodePointOlCCallback(
        IIecRtCreateCodePointOlCDelegate aDelegate, SdrBase aSdr) {
        mDelegate = aDelegate;
        mSdr = aSdr;
      }
      public void ReceiveReplyASync(int aMsgNo, int aHResult,
        ref byte[] aRets, int aUserData)
      {
        try {
          mSdr.CheckHResult(aHResult);
          using (SdrReader o = mSdr.CreateReader(aRets, aHResult)) {
            TIecRtCreateCodePointResp oRes = new TIecRtCreateCodePointResp();
            oRes.Read(o);
            if (o.EndReading()) {
              mDelegate.NotifySuccess(aMsgNo, oRes, aUserData);
            } else {
              mDelegate.NotifyException(
                aMsgNo, new ProtocolViolationException(), aUserData);
            }
          }
        } catch (Exception e) {
          mDelegate.NotifyException(aMsgNo, e, aUserData);
        }
      }
    }
    /// <summary>
    /// Begin form for code 10051; the request object encodes itself into the writer.
    /// </summary>
    public static int BeginIecRtCreateCodePointOlC(
      TIecRtCreateCodePointRequOlC aArg,
      SdrBase aSdr, int aStation,
      IIecRtCreateCodePointOlCDelegate aDelegate,
      int aUserdata) {
      IecRtCreateCodePointOlCCallback oCB = null;
      if (aDelegate != null) {
        oCB = new IecRtCreateCodePointOlCCallback(aDelegate, aSdr);
      }
      using (SdrWriter o = aSdr.CreateWriter()) {
        aArg.Write(o);
        // Keeps the same true flag as the blocking IecRtCreateCodePointOlC, so both forms send
        // with the same setting.
        return aSdr.BeginCall(
          o, aStation, 10051, oCB, aUserdata, true);
      }
    }
    /// <summary>
    /// End form for code 10051, decoding a fresh response object and returning EndReading's result.
    /// </summary>
    public static bool EndIecRtCreateCodePointOlC(
      out TIecRtCreateCodePointResp oRes, SdrBase aSdr, int aMsgNo)
    {
      using (SdrReader o = aSdr.EndCall(aMsgNo)) {
        oRes = new TIecRtCreateCodePointResp();
        oRes.Read(o);
        return o.EndReading();
      }
    }
    /// <summary>
    /// Delegate for Read-call-stack replies; NotifySuccess receives a TIecRtReadCallStackRespOlC.
    /// </summary>
    public interface IIecRtReadCallStackOlCDelegate : ISdrCallback {
      void NotifySuccess(
        int aMsgNo,
        TIecRtReadCallStackRespOlC aResult,
        int aUserData);
    }
    /// <summary>
    /// Code 10053 takes one uint and decodes a TIecRtReadCallStackRespOlC that reads itself; the
    /// last argument is false.
    /// </summary>
    public static bool IecRtReadCallStackOlC(
      uint aArg,
      out TIecRtReadCallStackRespOlC oRes,
      SdrBase aSdr, int aStation) {
      using (SdrWriter o = aSdr.CreateWriter()) {
        o.WriteUInt(aArg);
        using (SdrReader i = aSdr.Call(o, aStation,
          10053, false))
        {
          oRes = new TIecRtReadCallStackRespOlC();
          oRes.Read(i);
          return i.EndReading();
        }
      }
    }
    /// <summary>
    /// Callback for code 10053; the response object reaches the delegate only after EndReading
    /// returns true.
    /// </summary>
    private class IecRtReadCallStackOlCCallback : IASyncCallback {
      private IIecRtReadCallStackOlCDelegate mDelegate;
      private SdrBase mSdr;
      public IecRtReadCallStackOlCCallback(
        IIecRtReadCallStackOlCDelegate aDelegate, SdrBase aSdr) {
        mDelegate = aDelegate;
        mSdr = aSdr;
      }
      public void ReceiveReplyASync(int aMsgNo, int aHResult,
        ref byte[] aRets, int aUserData)
      {
        try {
          mSdr.CheckHResult(aHResult);
          using (SdrReader o = mSdr.CreateReader(aRets, aHResult)) {
            TIecRtReadCallStackRespOlC oRes = new TIecRtReadCallStackRespOlC();
            oRes.Read(o);
            if (o.EndReading()) {
              mDelegate.NotifySuccess(aMsgNo, oRes, aUserData);
            } else {
              mDelegate.NotifyException(
                aMsgNo, new ProtocolViolationException(), aUserData);
            }
          }
        } catch (Exception e) {
          mDelegate.NotifyException(aMsgNo, e, aUserData);
        }
      }
    }
    /// <summary>
    /// Begin form for code 10053, with the uint written exactly as in the blocking form.
    /// </summary>
    public static int BeginIecRtReadCallStackOlC(
      uint aArg,
      SdrBase aSdr, int aStation,
      IIecRtReadCallStackOlCDelegate aDelegate,
      int aUserdata) {
      IecRtReadCallStackOlCCallback oCB = null;
      if (aDelegate != null) {
        oCB = new IecRtReadCallStackOlCCallback(aDelegate, aSdr);
      }
      using (SdrWriter o = aSdr.CreateWriter()) {
        o.WriteUInt(aArg);
        return aSdr.BeginCall(
          o, aStation, 10053, oCB, aUserdata, false);
      }
    }
    /// <summary>
    /// End form for code 10053.
    /// </summary>
    public static bool EndIecRtReadCallStackOlC(
      out TIecRtReadCallStackRespOlC oRes, SdrBase aSdr, int aMsgNo)
    {
      using (SdrReader o = aSdr.EndCall(aMsgNo)) {
        oRes = new TIecRtReadCallStackRespOlC();
        oRes.Read(o);
        return o.EndReading();
      }
    }
    /// <summary>
    /// Delegate for Step replies, carrying a TIecRtServiceState result.
    /// </summary>
    public interface IIecRtStepOlCDelegate : ISdrCallback {
      void NotifySuccess(
        int aMsgNo,
        TIecRtServiceState aResult,
        int aUserData);
    }
    /// <summary>
    /// Code 10054 sends a TIecRtTempBPsOlC that writes itself and expects one enum back; unlike the
    /// other structured requests shown here it is paired with an enum reply.
    /// </summary>
    public static bool IecRtStepOlC(
      TIecRtTempBPsOlC aArg,
      out TIecRtServiceState oRes,
      SdrBase aSdr, int aStation) {
      using (SdrWriter o = aSdr.CreateWriter()) {
        aArg.Write(o);
        using (SdrReader i = aSdr.Call(o, aStation,
          10054, false))
        {
          oRes = (TIecRtServiceState)i.ReadEnum(typeof(TIecRtServiceState));
          return i.EndReading();
        }
      }
    }
    /// <summary>
    /// Callback for code 10054, created per call with its delegate and SdrBase.
    /// </summary>
    private class IecRtStepOlCCallback : IASyncCallback {
      private IIecRtStepOlCDelegate mDelegate;
      private SdrBase mSdr;
      public IecRtStepOlCCallback(
        IIecRtStepOlCDelegate aDelegate, SdrBase aSdr) {
        mDelegate = aDelegate;
        mSdr = aSdr;
      }
      public void ReceiveReplyASync(int aMsgNo, int aHResult,
        ref byte[] aRets, int aUserData)
      {
        try  {
          mSdr.CheckHResult(aHResult);
          using (SdrReader o = mSdr.CreateReader(aRets, aHResult)) {
            TIecRtServiceState oRes;
            oRes = (TIecRtServiceState)o.ReadEnum(typeof(TIecRtServiceState));
            if (o.EndReading()) {
              mDelegate.NotifySuccess(aMsgNo, oRes, aUserData);
            } else {
              mDelegate.NotifyException(
                aMsgNo, new ProtocolViolationException(), aUserData);
            }
          }
        } catch (Exception e) {
          mDelegate.NotifyException(aMsgNo, e, aUserData);
        }
      }
    }
    /// <summary>
    /// Begin form for code 10054.
    /// </summary>
    public static int BeginIecRtStepOlC(
      TIecRtTempBPsOlC aArg,
      SdrBase aSdr, int aStation,
      IIecRtStepOlCDelegate aDelegate,
      int aUserdata) {
      IecRtStepOlCCallback oCB = null;
      if (aDelegate != null) {
        oCB = new IecRtStepOlCCallback(aDelegate, aSdr);
      }
      using (SdrWriter o = aSdr.CreateWriter()) {
        aArg.Write(o);
        return aSdr.BeginCall(
          o, aStation, 10054, oCB, aUserdata, false);
      }
    }
    /// <summary>
    /// End form for code 10054.
    /// </summary>
    public static bool EndIecRtStepOlC(
      out TIecRtServiceState oRes, SdrBase aSdr, int aMsgNo)
    {
      using (SdrReader o = aSdr.EndCall(aMsgNo)) {
        oRes = (TIecRtServiceState)o.ReadEnum(typeof(TIecRtServiceState));
        return o.EndReading();
      }
    }
    /// <summary>
    /// Delegate for Set-online-change replies, carrying a TIecRtServiceState result.
    /// </summary>
    public interface IIecRtSetOnlineChangeDelegate : ISdrCallback {
      void NotifySuccess(
        int aMsgNo,
        TIecRtServiceState aResult,
        int aUserData);
    }
    /// <summary>
    /// Code 10055 sends a raw byte array and, like 10051 and 10066, passes true as the last
    /// argument.
    /// </summary>
    public static bool IecRtSetOnlineChange(
      byte[] aArg,
      out TIecRtServiceState oRes,
      SdrBase aSdr, int aStation) {
      using (SdrWriter o = aSdr.CreateWriter()) {
        // The array goes out as variable-length opaque data with int.MaxValue as the second
        // argument, so this call sets no bound of its own below what an int allows.
        o.WriteVLenOpaque(aArg, int.MaxValue);
        using (SdrReader i = aSdr.Call(o, aStation,
          10055, true))
        {
          oRes = (TIecRtServiceState)i.ReadEnum(typeof(TIecRtServiceState));
          return i.EndReading();
        }
      }
    }
    /// <summary>
    /// Callback for code 10055; it decodes only the enum, whatever size the sent byte array had.
    /// </summary>
    private class IecRtSetOnlineChangeCallback : IASyncCallback {
      private IIecRtSetOnlineChangeDelegate mDelegate;
      private SdrBase mSdr;
      public IecRtSetOnlineChangeCallback(
        IIecRtSetOnlineChangeDelegate aDelegate, SdrBase aSdr) {
        mDelegate = aDelegate;
        mSdr = aSdr;
      }
      public void ReceiveReplyASync(int aMsgNo, int aHResult,
        ref byte[] aRets, int aUserData)
      {
        try  {
          mSdr.CheckHResult(aHResult);
          using (SdrReader o = mSdr.CreateReader(aRets, aHResult)) {
            TIecRtServiceState oRes;
            oRes = (TIecRtServiceState)o.ReadEnum(typeof(TIecRtServiceState));
            if (o.EndReading()) {
              mDelegate.NotifySuccess(aMsgNo, oRes, aUserData);
            } else {
              mDelegate.NotifyException(
                aMsgNo, new ProtocolViolationException(), aUserData);
            }
          }
        } catch (Exception e) {
          mDelegate.NotifyException(aMsgNo, e, aUserData);
        }
      }
    }
    /// <summary>
    /// Begin form for code 10055; the byte array is written the same way as in
    /// IecRtSetOnlineChange.
    /// </summary>
    public static int BeginIecRtSetOnlineChange(
      byte[] aArg,
      SdrBase aSdr, int aStation,
      IIecRtSetOnlineChangeDelegate aDelegate,
      int aUserdata) {
      IecRtSetOnlineChangeCallback oCB = null;
      if (aDelegate != null) {
        oCB = new IecRtSetOnlineChangeCallback(aDelegate, aSdr);
      }
      using (SdrWriter o = aSdr.CreateWriter()) {
        // Same int.MaxValue argument and the same true flag as the blocking form, so both paths
        // send identical requests.
        o.WriteVLenOpaque(aArg, int.MaxValue);
        return aSdr.BeginCall(
          o, aStation, 10055, oCB, aUserdata, true);
      }
    }
    /// <summary>
    /// End form for code 10055.
    /// </summary>
    public static bool EndIecRtSetOnlineChange(
      out TIecRtServiceState oRes, SdrBase aSdr, int aMsgNo)
    {
      using (SdrReader o = aSdr.EndCall(aMsgNo)) {
        oRes = (TIecRtServiceState)o.ReadEnum(typeof(TIecRtServiceState));
        return o.EndReading();
      }
    }
    /// <summary>
    /// Delegate for Reset-online-changes replies, carrying a TIecRtServiceState result.
    /// </summary>
    public interface IIecRtResetOnlineChangesDelegate : ISdrCallback {
      void NotifySuccess(
        int aMsgNo,
        TIecRtServiceState aResult,
        int aUserData);
    }
    /// <summary>
    /// Code 10056 sends a TSdrVoid that writes itself and reads one enum back.
    /// </summary>
    public static bool IecRtResetOnlineChanges(
      TSdrVoid aArg,
      out TIecRtServiceState oRes,
      SdrBase aSdr, int aStation) {
      using (SdrWriter o = aSdr.CreateWriter()) {
        aArg.Write(o);
        using (SdrReader i = aSdr.Call(o, aStation,
          10056, false))
        {
          oRes = (TIecRtServiceState)i.ReadEnum(typeof(TIecRtServiceState));
          return i.EndReading();
        }
      }
    }
    /// <summary>
    /// Callback for code 10056.
    /// </summary>
    private class IecRtResetOnlineChangesCallback : IASyncCallback {
      private IIecRtResetOnlineChangesDelegate mDelegate;
      private SdrBase mSdr;
      public IecRtResetOnlineChangesCallback(
        IIecRtResetOnlineChangesDelegate aDelegate, SdrBase aSdr) {
        mDelegate = aDelegate;
        mSdr = aSdr;
      }
      public void ReceiveReplyASync(int aMsgNo, int aHResult,
        ref byte[] aRets, int aUserData)
      {
        try  {
          mSdr.CheckHResult(aHResult);
          using (SdrReader o = mSdr.CreateReader(aRets, aHResult)) {
            TIecRtServiceState oRes;
            oRes = (TIecRtServiceState)o.ReadEnum(typeof(TIecRtServiceState));
            if (o.EndReading()) {
              mDelegate.NotifySuccess(aMsgNo, oRes, aUserData);
            } else {
              mDelegate.NotifyException(
                aMsgNo, new ProtocolViolationException(), aUserData);
            }
          }
        } catch (Exception e) {
          mDelegate.NotifyException(aMsgNo, e, aUserData);
        }
      }
    }
    /// <summary>
    /// Begin form for code 10056.
    /// </summary>
    public static int BeginIecRtResetOnlineChanges(
      TSdrVoid aArg,
      SdrBase aSdr, int aStation,
      IIecRtResetOnlineChangesDelegate aDelegate,
      int aUserdata) {
      IecRtResetOnlineChangesCallback oCB = null;
      if (aDelegate != null) {
        oCB = new IecRtResetOnlineChangesCallback(aDelegate, aSdr);
      }
      using (SdrWriter o = aSdr.CreateWriter()) {
        aArg.Write(o);
        return aSdr.BeginCall(
          o, aStation, 10056, oCB, aUserdata, false);
      }
    }
    /// <summary>
    /// End form for code 10056.
    /// </summary>
    public static bool EndIecRtResetOnlineChanges(
      out TIecRtServiceState oRes, SdrBase aSdr, int aMsgNo)
    {
      using (SdrReader o = aSdr.EndCall(aMsgNo)) {
        oRes = (TIecRtServiceState)o.ReadEnum(typeof(TIecRtServiceState));
        return o.EndReading();
      }
    }
    /// <summary>
    /// Delegate for Cancel-online-changes replies, carrying a TIecRtServiceState result.
    /// </summary>
    public interface IIecRtCancelOnlineChangesDelegate : ISdrCallback {
      void NotifySuccess(
        int aMsgNo,
        TIecRtServiceState aResult,
        int aUserData);
    }
    /// <summary>
    /// Code 10058 with a TSdrVoid argument; the layout matches IecRtResetOnlineChanges and only the
    /// code differs.
    /// </summary>
    public static bool IecRtCancelOnlineChanges(
      TSdrVoid aArg,
      out TIecRtServiceState oRes,
      SdrBase aSdr, int aStation) {
      using (SdrWriter o = aSdr.CreateWriter()) {
        aArg.Write(o);
        using (SdrReader i = aSdr.Call(o, aStation,
          10058, false))
        {
          oRes = (TIecRtServiceState)i.ReadEnum(typeof(TIecRtServiceState));
          return i.EndReading();
        }
      }
    }
    /// <summary>
    /// Callback for code 10058.
    /// </summary>
    private class IecRtCancelOnlineChangesCallback : IASyncCallback {
      private IIecRtCancelOnlineChangesDelegate mDelegate;
      private SdrBase mSdr;
      public IecRtCancelOnlineChangesCallback(
        IIecRtCancelOnlineChangesDelegate aDelegate, SdrBase aSdr) {
        mDelegate = aDelegate;
        mSdr = aSdr;
      }
      public void ReceiveReplyASync(int aMsgNo, int aHResult,
        ref byte[] aRets, int aUserData)
      {
        try  {
          mSdr.CheckHResult(aHResult);
          using (SdrReader o = mSdr.CreateReader(aRets, aHResult)) {
            TIecRtServiceState oRes;
            oRes = (TIecRtServiceState)o.ReadEnum(typeof(TIecRtServiceState));
            if (o.EndReading()) {
              mDelegate.NotifySuccess(aMsgNo, oRes, aUserData);
            } else {
              mDelegate.NotifyException(
                aMsgNo, new ProtocolViolationException(), aUserData);
            }
          }
        } catch (Exception e) {
          mDelegate.NotifyException(aMsgNo, e, aUserData);
        }
      }
    }
    /// <summary>
    /// Begin form for code 10058.
    /// </summary>
    public static int BeginIecRtCancelOnlineChanges(
      TSdrVoid aArg,
      SdrBase aSdr, int aStation,
      IIecRtCancelOnlineChangesDelegate aDelegate,
      int aUserdata) {
      IecRtCancelOnlineChangesCallback oCB = null;
      if (aDelegate != null) {
        oCB = new IecRtCancelOnlineChangesCallback(aDelegate, aSdr);
      }
      using (SdrWriter o = aSdr.CreateWriter()) {
        aArg.Write(o);
        return aSdr.BeginCall(
          o, aStation, 10058, oCB, aUserdata, false);
      }
    }
    /// <summary>
    /// End form for code 10058.
    /// </summary>
    public static bool EndIecRtCancelOnlineChanges(
      out TIecRtServiceState oRes, SdrBase aSdr, int aMsgNo)
    {
      using (SdrReader o = aSdr.EndCall(aMsgNo)) {
        oRes = (TIecRtServiceState)o.ReadEnum(typeof(TIecRtServiceState));
        return o.EndReading();
      }
    }
    /// <summary>
    /// Delegate for Destroy-debug-objects replies, carrying a TIecRtServiceState result.
    /// </summary>
    public interface IIecRtDestroyDebugObjectsDelegate : ISdrCallback {
      void NotifySuccess(
        int aMsgNo,
        TIecRtServiceState aResult,
        int aUserData);
    }
    /// <summary>
    /// Code 10059 sends a whole list: a uint count followed by one uint per element, then reads one
    /// enum back.
    /// </summary>
    public static bool IecRtDestroyDebugObjects(
      System.Collections.IList aArg,
      out TIecRtServiceState oRes,
      SdrBase aSdr, int aStation) {
      using (SdrWriter o = aSdr.CreateWriter()) {
        // The list goes through SdrBase.CheckVLength with 204 before anything is written, so a
        // list rejected there produces no request.
        SdrBase.CheckVLength(aArg, 204);
        // The count goes first. For example, a list holding 7, 8 and 9 is written as 3, 7, 8, 9,
        // four uint values in all.
        o.WriteUInt((uint)aArg.Count);
        // The foreach casts each element to uint, so a boxed int or any other type in the list
        // throws InvalidCastException during writing.
        foreach (uint i in aArg) {
          o.WriteUInt(i);
        }
        using (SdrReader i = aSdr.Call(o, aStation,
          10059, false))
        {
          oRes = (TIecRtServiceState)i.ReadEnum(typeof(TIecRtServiceState));
          return i.EndReading();
        }
      }
    }
    /// <summary>
    /// Callback for code 10059; only the request differs from the other state-only operations, the
    /// reply handling is the same.
    /// </summary>
    private class IecRtDestroyDebugObjectsCallback : IASyncCallback {
      private IIecRtDestroyDebugObjectsDelegate mDelegate;
      private SdrBase mSdr;
      public IecRtDestroyDebugObjectsCallback(
        IIecRtDestroyDebugObjectsDelegate aDelegate, SdrBase aSdr) {
        mDelegate = aDelegate;
        mSdr = aSdr;
      }
      public void ReceiveReplyASync(int aMsgNo, int aHResult,
        ref byte[] aRets, int aUserData)
      {
        try  {
          mSdr.CheckHResult(aHResult);
          using (SdrReader o = mSdr.CreateReader(aRets, aHResult)) {
            TIecRtServiceState oRes;
            oRes = (TIecRtServiceState)o.ReadEnum(typeof(TIecRtServiceState));
            if (o.EndReading()) {
              mDelegate.NotifySuccess(aMsgNo, oRes, aUserData);
            } else {
              mDelegate.NotifyException(
                aMsgNo, new ProtocolViolationException(), aUserData);
            }
          }
        } catch (Exception e) {
          mDelegate.NotifyException(aMsgNo, e, aUserData);
        }
      }
    }
    /// <summary>
    /// Begin form for code 10059.
    /// </summary>
    public static int BeginIecRtDestroyDebugObjects(
      System.Collections.IList aArg,
      SdrBase aSdr, int aStation,
      IIecRtDestroyDebugObjectsDelegate aDelegate,
      int aUserdata) {
      IecRtDestroyDebugObjectsCallback oCB = null;
      if (aDelegate != null) {
        oCB = new IecRtDestroyDebugObjectsCallback(aDelegate, aSdr);
      }
      using (SdrWriter o = aSdr.CreateWriter()) {
        // Same check and count-then-elements layout as the blocking IecRtDestroyDebugObjects, so
        // both forms send identical bytes for the same list.
        SdrBase.CheckVLength(aArg, 204);
        o.WriteUInt((uint)aArg.Count);
        foreach (uint i in aArg) {
          o.WriteUInt(i);
        }
        return aSdr.BeginCall(
          o, aStation, 10059, oCB, aUserdata, false);
      }
    }
    /// <summary>
    /// End form for code 10059.
    /// </summary>
    public static bool EndIecRtDestroyDebugObjects(
      out TIecRtServiceState oRes, SdrBase aSdr, int aMsgNo)
    {
      using (SdrReader o = aSdr.EndCall(aMsgNo)) {
        oRes = (TIecRtServiceState)o.ReadEnum(typeof(TIecRtServiceState));
        return o.EndReading();
      }
    }
    /// <summary>
    /// Delegate for Create-var replies; NotifySuccess receives a TIecRtCreateVarResp.
    /// </summary>
    public interface IIecRtCreateVarOlCDelegate : ISdrCallback {
      void NotifySuccess(
        int aMsgNo,
        TIecRtCreateVarResp aResult,
        int aUserData);
    }
    /// <summary>
    /// Code 10064 sends a TIecRtVarRefOlC that writes itself and decodes a TIecRtCreateVarResp; the
    /// last argument is false.
    /// </summary>
    public static bool IecRtCreateVarOlC(
      TIecRtVarRefOlC aArg,
      out TIecRtCreateVarResp oRes,
      SdrBase aSdr, int aStation) {
      using (SdrWriter o = aSdr.CreateWriter()) {
        aArg.Write(o);
        using (SdrReader i = aSdr.Call(o, aStation,
          10064, false))
        {
          oRes = new TIecRtCreateVarResp();
          oRes.Read(i);
          return i.EndReading();
        }
      }
    }
    /// <summary>
    /// Callback for code 10064, building a fresh TIecRtCreateVarResp for each reply.
    /// </summary>
    private class IecRtCreateVarOlCCallback : IASyncCallback {
      private IIecRtCreateVarOlCDelegate mDelegate;
      private SdrBase mSdr;
      public IecRtCreateVarOlCCallback(
        IIecRtCreateVarOlCDelegate aDelegate, SdrBase aSdr) {
        mDelegate = aDelegate;
        mSdr = aSdr;
      }
      public void ReceiveReplyASync(int aMsgNo, int aHResult,
        ref byte[] aRets, int aUserData)
      {
        try {
          mSdr.CheckHResult(aHResult);
          using (SdrReader o = mSdr.CreateReader(aRets, aHResult)) {
            TIecRtCreateVarResp oRes = new TIecRtCreateVarResp();
            oRes.Read(o);
            if (o.EndReading()) {
              mDelegate.NotifySuccess(aMsgNo, oRes, aUserData);
            } else {
              mDelegate.NotifyException(
                aMsgNo, new ProtocolViolationException(), aUserData);
            }
          }
        } catch (Exception e) {
          mDelegate.NotifyException(aMsgNo, e, aUserData);
        }
      }
    }
    /// <summary>
    /// Begin form for code 10064.
    /// </summary>
    public static int BeginIecRtCreateVarOlC(
      TIecRtVarRefOlC aArg,
      SdrBase aSdr, int aStation,
      IIecRtCreateVarOlCDelegate aDelegate,
      int aUserdata) {
      IecRtCreateVarOlCCallback oCB = null;
      if (aDelegate != null) {
        oCB = new IecRtCreateVarOlCCallback(aDelegate, aSdr);
      }
      using (SdrWriter o = aSdr.CreateWriter()) {
        aArg.Write(o);
        return aSdr.BeginCall(
          o, aStation, 10064, oCB, aUserdata, false);
      }
    }
    /// <summary>
    /// End form for code 10064.
    /// </summary>
    public static bool EndIecRtCreateVarOlC(
      out TIecRtCreateVarResp oRes, SdrBase aSdr, int aMsgNo)
    {
      using (SdrReader o = aSdr.EndCall(aMsgNo)) {
        oRes = new TIecRtCreateVarResp();
        oRes.Read(o);
        return o.EndReading();
      }
    }
    /// <summary>
    /// Delegate for Create-watch-var replies; it uses the same TIecRtCreateVarResp result type as
    /// IIecRtCreateVarOlCDelegate but remains a separate interface.
    /// </summary>
    public interface IIecRtCreateWatchVarOlCDelegate : ISdrCallback {
      void NotifySuccess(
        int aMsgNo,
        TIecRtCreateVarResp aResult,
        int aUserData);
    }
    /// <summary>
    /// Code 10065 sends a TIecRtCreateWatchVarRequOlC and decodes the same response type as
    /// IecRtCreateVarOlC.
    /// </summary>
    public static bool IecRtCreateWatchVarOlC(
      TIecRtCreateWatchVarRequOlC aArg,
      out TIecRtCreateVarResp oRes,
      SdrBase aSdr, int aStation) {
      using (SdrWriter o = aSdr.CreateWriter()) {
        aArg.Write(o);
        using (SdrReader i = aSdr.Call(o, aStation,
          10065, false))
        {
          oRes = new TIecRtCreateVarResp();
          oRes.Read(i);
          return i.EndReading();
        }
      }
    }
    /// <summary>
    /// Callback for code 10065.
    /// </summary>
    private class IecRtCreateWatchVarOlCCallback : IASyncCallback {
      private IIecRtCreateWatchVarOlCDelegate mDelegate;
      private SdrBase mSdr;
      public IecRtCreateWatchVarOlCCallback(
        IIecRtCreateWatchVarOlCDelegate aDelegate, SdrBase aSdr) {
        mDelegate = aDelegate;
        mSdr = aSdr;
      }
      public void ReceiveReplyASync(int aMsgNo, int aHResult,
        ref byte[] aRets, int aUserData)
      {
        try {
          mSdr.CheckHResult(aHResult);
          using (SdrReader o = mSdr.CreateReader(aRets, aHResult)) {
            TIecRtCreateVarResp oRes = new TIecRtCreateVarResp();
            oRes.Read(o);
            if (o.EndReading()) {
              mDelegate.NotifySuccess(aMsgNo, oRes, aUserData);
            } else {
              mDelegate.NotifyException(
                aMsgNo, new ProtocolViolationException(), aUserData);
            }
          }
        } catch (Exception e) {
          mDelegate.NotifyException(aMsgNo, e, aUserData);
        }
      }
    }
    /// <summary>
    /// Begin form for code 10065.
    /// </summary>
    public static int BeginIecRtCreateWatchVarOlC(
      TIecRtCreateWatchVarRequOlC aArg,
      SdrBase aSdr, int aStation,
      IIecRtCreateWatchVarOlCDelegate aDelegate,
      int aUserdata) {
      IecRtCreateWatchVarOlCCallback oCB = null;
      if (aDelegate != null) {
        oCB = new IecRtCreateWatchVarOlCCallback(aDelegate, aSdr);
      }
      using (SdrWriter o = aSdr.CreateWriter()) {
        aArg.Write(o);
        return aSdr.BeginCall(
          o, aStation, 10065, oCB, aUserdata, false);
      }
    }
    /// <summary>
    /// End form for code 10065.
    /// </summary>
    public static bool EndIecRtCreateWatchVarOlC(
      out TIecRtCreateVarResp oRes, SdrBase aSdr, int aMsgNo)
    {
      using (SdrReader o = aSdr.EndCall(aMsgNo)) {
        oRes = new TIecRtCreateVarResp();
        oRes.Read(o);
        return o.EndReading();
      }
    }
    /// <summary>
    /// Delegate for Activate-online-changes replies; NotifySuccess receives a
    /// TIecRtActivateOnlineChangesResp.
    /// </summary>
    public interface IIecRtActivateOnlineChangesDelegate : ISdrCallback {
      void NotifySuccess(
        int aMsgNo,
        TIecRtActivateOnlineChangesResp aResult,
        int aUserData);
    }
    /// <summary>
    /// Code 10066 sends a TIecRtActivateOnlineChangesRequ and decodes a
    /// TIecRtActivateOnlineChangesResp that reads itself.
    /// </summary>
    public static bool IecRtActivateOnlineChanges(
      TIecRtActivateOnlineChangesRequ aArg,
      out TIecRtActivateOnlineChangesResp oRes,
      SdrBase aSdr, int aStation) {
      using (SdrWriter o = aSdr.CreateWriter()) {
        aArg.Write(o);
        // The third operation that passes true here, alongside codes 10051 and 10055.
        using (SdrReader i = aSdr.Call(o, aStation,
          10066, true))
        {
          oRes = new TIecRtActivateOnlineChangesResp();
          oRes.Read(i);
          return i.EndReading();
        }
      }
    }
    /// <summary>
    /// Callback for code 10066; a false EndReading turns the decoded response into a
    /// ProtocolViolationException report instead.
    /// </summary>
    private class IecRtActivateOnlineChangesCallback : IASyncCallback {
      private IIecRtActivateOnlineChangesDelegate mDelegate;
      private SdrBase mSdr;
      public IecRtActivateOnlineChangesCallback(
        IIecRtActivateOnlineChangesDelegate aDelegate, SdrBase aSdr) {
        mDelegate = aDelegate;
        mSdr = aSdr;
      }
      public void ReceiveReplyASync(int aMsgNo, int aHResult,
        ref byte[] aRets, int aUserData)
      {
        try {
          mSdr.CheckHResult(aHResult);
          using (SdrReader o = mSdr.CreateReader(aRets, aHResult)) {
            TIecRtActivateOnlineChangesResp oRes =
              new TIecRtActivateOnlineChangesResp();
            oRes.Read(o);
            if (o.EndReading()) {
              mDelegate.NotifySuccess(aMsgNo, oRes, aUserData);
            } else {
              mDelegate.NotifyException(
                aMsgNo, new ProtocolViolationException(), aUserData);
            }
          }
        } catch (Exception e) {
          mDelegate.NotifyException(aMsgNo, e, aUserData);
        }
      }
    }
    /// <summary>
    /// Begin form for code 10066; the request writes itself and BeginCall gets the same true flag
    /// as the blocking call.
    /// </summary>
    public static int BeginIecRtActivateOnlineChanges(
      TIecRtActivateOnlineChangesRequ aArg,
      SdrBase aSdr, int aStation,
      IIecRtActivateOnlineChangesDelegate aDelegate,
      int aUserdata) {
      IecRtActivateOnlineChangesCallback oCB = null;
      if (aDelegate != null) {
        oCB = new IecRtActivateOnlineChangesCallback(aDelegate, aSdr);
      }
      using (SdrWriter o = aSdr.CreateWriter()) {
        aArg.Write(o);
        return aSdr.BeginCall(
          o, aStation, 10066, oCB, aUserdata, true);
      }
    }
    /// <summary>
    /// End form for code 10066: a fresh response object reads itself from EndCall's reader, and
    /// EndReading's result is returned.
    /// </summary>
    public static bool EndIecRtActivateOnlineChanges(
      out TIecRtActivateOnlineChangesResp oRes, SdrBase aSdr, int aMsgNo)
    {
      using (SdrReader o = aSdr.EndCall(aMsgNo)) {
        oRes = new TIecRtActivateOnlineChangesResp();
        oRes.Read(o);
        return o.EndReading();
      }
    }
  };
} // Evvario.Communication.Sdr
