/*
 * Wraps a set of request/reply operations made through an SdrBase, giving each one a blocking
 * form, a Begin/End pair and a delegate-based completion path. Every stub serializes its argument
 * into an SdrWriter obtained from aSdr and hands it to Call or BeginCall with a station, a fixed
 * integer code and a boolean flag. It then decodes the reply from an SdrReader in the same field
 * order and returns what EndReading reports. Asynchronous replies go to a private IASyncCallback
 * adapter, which checks the result code, decodes the value and forwards it to the caller's
 * delegate as NotifySuccess or NotifyException. The static methods share no state: everything
 * about the connection lives in the SdrBase passed to each call.
 */
using System;

namespace Evvario.Communication.Sdr {

  /// <summary>
  /// Has no instance members; every stub is static and takes its SdrBase as a parameter. Calls on
  /// different connections therefore never meet through this class. Each operation follows the same
  /// pattern, so a change to one form (code, flag, bound or result type) has to be made in its sync
  /// method, its Begin and End methods and its adapter together.
  /// </summary>
  public class StdSvcInterface {

    /// <summary>
    /// Blocking Echo: writes aArg as a variable-length opaque block with the bound 1022, sends it
    /// through Call with code 20 and flag false, and reads the reply back as an opaque block with
    /// the same bound. oRes receives the decoded bytes. The return value is EndReading's result, so
    /// a caller has to check it before trusting oRes; exceptions from Call or the read are not
    /// caught here and reach the caller.
    /// </summary>
    public static bool StdSvcEcho(byte[] aArg, out byte[] oRes, SdrBase aSdr, int aStation) {
      // The writer's using block encloses the reader's, so the writer is disposed only after the
      // reply has been read and checked.
      using(SdrWriter Hlp_Writer = aSdr.CreateWriter()) {
        // The 1022 bound is repeated in BeginStdSvcEcho, EndStdSvcEcho and the Echo adapter; all
        // of them must be kept equal, or the forms of Echo would stop matching each other.
        Hlp_Writer.WriteVLenOpaque(aArg, 1022);
        // The code 20 and the flag false are the same pair BeginStdSvcEcho passes to BeginCall.
        // The reader returned by Call is disposed when this block ends, even if a read throws.
        using(SdrReader Hlp_Reader=aSdr.Call(Hlp_Writer, aStation, 20, false)) {
          oRes = Hlp_Reader.ReadVLenOpaque(1022);
          // EndReading has to come after the last field is read. Its boolean is handed straight
          // back here, whereas the adapter turns false into a ProtocolViolationException.
          return Hlp_Reader.EndReading();
        }
      }
    }
  
    /// <summary>
    /// Completion interface for BeginStdSvcEcho. NotifySuccess receives the message number, the
    /// decoded bytes and the caller's user data. Failures arrive through NotifyException, which
    /// this interface gets from ISdrCallback because the adapter calls it on the same reference.
    /// </summary>
    public interface IStdSvcEchoDelegate : ISdrCallback {
      void NotifySuccess(int aMsgNo, byte[] aResult, int aUserData);
    }
  
    /// <summary>
    /// Adapter that turns a raw asynchronous reply into a call on the caller's Echo delegate.
    /// BeginStdSvcEcho creates one instance per request, and only when a delegate is supplied.
    /// </summary>
    private class StdSvcEchoCallback: ToolsCommSvcDotNet.IASyncCallback {
      /// <summary>
      /// The caller's delegate; every outcome of this reply is reported to it, either as success or
      /// as an exception.
      /// </summary>
      private StdSvcInterface.IStdSvcEchoDelegate mDelegate;
      /// <summary>
      /// The SdrBase that sent the request, kept so the same instance checks the result code and
      /// builds the reader for the reply.
      /// </summary>
      private SdrBase mSdr;
      public StdSvcEchoCallback(StdSvcInterface.IStdSvcEchoDelegate aDelegate, SdrBase aSdr) {
        mDelegate=aDelegate;
        mSdr=aSdr;
      }
      /// <summary>
      /// Runs when the reply arrives, and the order of its steps matters. CheckHResult comes first
      /// so an error code becomes an exception before any decoding. The payload is then read with
      /// the same 1022 bound the request used, and finally EndReading decides between success and a
      /// ProtocolViolationException. If NotifySuccess itself throws, the catch below also reports
      /// that exception through NotifyException.
      /// </summary>
      public void ReceiveReplyASync(int aMsgNo, int aHResult, ref byte[] aRets, int aUserData) {
        try {
          mSdr.CheckHResult(aHResult);
          // CreateReader receives both the reply bytes and aHResult. aRets is passed by ref from
          // the transport but is only read here, never replaced.
          using(SdrReader Hlp_Reader=mSdr.CreateReader(aRets, aHResult)) {
            byte[] Hlp_Value=Hlp_Reader.ReadVLenOpaque(1022);
            if (Hlp_Reader.EndReading()) {
              mDelegate.NotifySuccess(aMsgNo, Hlp_Value, aUserData);
            } else {
              // A false EndReading is reported as a new ProtocolViolationException with no message
              // or inner exception. The bytes already decoded are dropped and never reach
              // NotifySuccess.
              mDelegate.NotifyException(aMsgNo, new System.Net.ProtocolViolationException(), aUserData);
            };
          }      
        } catch (Exception e) {
          // The caught exception is passed on as is and nothing is rethrown, so the code calling
          // ReceiveReplyASync sees no decode or result-code failure, unless NotifyException itself
          // throws.
          mDelegate.NotifyException(aMsgNo, e, aUserData);
        }
      }

    }
  
    /// <summary>
    /// Starts Echo without waiting. The argument is encoded exactly as in StdSvcEcho and sent with
    /// BeginCall using the same code 20 and flag false. The returned int comes straight from
    /// BeginCall; EndStdSvcEcho takes such a number as aMsgNo, and the adapter hands aMsgNo and
    /// aUserdata back so the caller can match replies to requests.
    /// </summary>
    public static int BeginStdSvcEcho(byte[] aArg, SdrBase aSdr, int aStation, StdSvcInterface.IStdSvcEchoDelegate aDelegate, int aUserdata) {
    StdSvcEchoCallback aCb=null;
    // With a null delegate no adapter is built and BeginCall receives null. For example,
    // BeginStdSvcEcho(data, sdr, 3, null, 0) sends the request and only returns the number,
    // leaving the reply to EndStdSvcEcho.
    if (aDelegate!=null) { aCb=new StdSvcEchoCallback(aDelegate, aSdr); }
    // The writer is disposed as soon as BeginCall returns, so BeginCall must have taken what it
    // needs from the writer by then.
    using (SdrWriter Hlp_Writer = aSdr.CreateWriter()) {    
      Hlp_Writer.WriteVLenOpaque(aArg, 1022);
      return aSdr.BeginCall(Hlp_Writer, aStation, 20, aCb, aUserdata, false);
    }    
    }
  
    /// <summary>
    /// Collects an Echo reply by number. EndCall yields the reader for aMsgNo, which is decoded
    /// with the same 1022 bound and checked with EndReading. No station is passed here; the number
    /// alone identifies the call.
    /// </summary>
    public static bool EndStdSvcEcho(out byte[] oRes, SdrBase aSdr, int aMsgNo) {
      using(SdrReader Hlp_Reader=aSdr.EndCall(aMsgNo)) {
          oRes = Hlp_Reader.ReadVLenOpaque(1022);
          return Hlp_Reader.EndReading();
      }    
    }
  
    /// <summary>
    /// Same shape as StdSvcEcho, but it uses int.MaxValue as the length bound on both the write and
    /// the read, code 24 and the flag true. Every EchoL form, sync and async, passes true; changing
    /// the flag in one place and not the others would make the forms diverge.
    /// </summary>
    public static bool StdSvcEchoL(byte[] aArg, out byte[] oRes, SdrBase aSdr, int aStation) {
      using(SdrWriter Hlp_Writer = aSdr.CreateWriter()) {
        Hlp_Writer.WriteVLenOpaque(aArg, int.MaxValue);
        using(SdrReader Hlp_Reader=aSdr.Call(Hlp_Writer, aStation, 24, true)) {
          oRes = Hlp_Reader.ReadVLenOpaque(int.MaxValue);
          return Hlp_Reader.EndReading();
        }
      }
    }
  
    /// <summary>
    /// Completion interface for BeginStdSvcEchoL. It has the same signature as the Echo interface
    /// but is a separate type, so an object implementing only one of them can't be passed to the
    /// other Begin method.
    /// </summary>
    public interface IStdSvcEchoLDelegate : ISdrCallback {
      void NotifySuccess(int aMsgNo, byte[] aResult, int aUserData);
    }
  
    /// <summary>
    /// Reply adapter for EchoL. Its flow is identical to the Echo adapter; only the read bound
    /// differs.
    /// </summary>
    private class StdSvcEchoLCallback: ToolsCommSvcDotNet.IASyncCallback {
      private StdSvcInterface.IStdSvcEchoLDelegate mDelegate;
      private SdrBase mSdr;
      public StdSvcEchoLCallback(StdSvcInterface.IStdSvcEchoLDelegate aDelegate, SdrBase aSdr) {
        mDelegate=aDelegate;
        mSdr=aSdr;
      }
      public void ReceiveReplyASync(int aMsgNo, int aHResult, ref byte[] aRets, int aUserData) {
        try {
          mSdr.CheckHResult(aHResult);
          using(SdrReader Hlp_Reader=mSdr.CreateReader(aRets, aHResult)) {
            // Decodes with int.MaxValue, the bound StdSvcEchoL and EndStdSvcEchoL also use; the
            // three must stay in step.
            byte[] Hlp_Value=Hlp_Reader.ReadVLenOpaque(int.MaxValue);
            if (Hlp_Reader.EndReading()) {
              mDelegate.NotifySuccess(aMsgNo, Hlp_Value, aUserData);
            } else {
              mDelegate.NotifyException(aMsgNo, new System.Net.ProtocolViolationException(), aUserData);
            };
          }      
        } catch (Exception e) {
          mDelegate.NotifyException(aMsgNo, e, aUserData);
        }
      }

    }
  
    /// <summary>
    /// Async EchoL passes true as the last BeginCall argument, just as StdSvcEchoL does with Call,
    /// together with code 24.
    /// </summary>
    public static int BeginStdSvcEchoL(byte[] aArg, SdrBase aSdr, int aStation, StdSvcInterface.IStdSvcEchoLDelegate aDelegate, int aUserdata) {
    StdSvcEchoLCallback aCb=null;
    if (aDelegate!=null) { aCb=new StdSvcEchoLCallback(aDelegate, aSdr); }
    using (SdrWriter Hlp_Writer = aSdr.CreateWriter()) {    
      Hlp_Writer.WriteVLenOpaque(aArg, int.MaxValue);
      return aSdr.BeginCall(Hlp_Writer, aStation, 24, aCb, aUserdata, true);
    }    
    }
  
    /// <summary>
    /// Decodes an EchoL reply with the int.MaxValue limit, the same one the request was written
    /// with, then returns EndReading's verdict.
    /// </summary>
    public static bool EndStdSvcEchoL(out byte[] oRes, SdrBase aSdr, int aMsgNo) {
      using(SdrReader Hlp_Reader=aSdr.EndCall(aMsgNo)) {
          oRes = Hlp_Reader.ReadVLenOpaque(int.MaxValue);
          return Hlp_Reader.EndReading();
      }    
    }
  
    /// <summary>
    /// Workload sends a TStdSvcWorkloadRequ, which writes itself into the writer, with code 25 and
    /// flag false. It reads back a freshly created TStdSvcWorkloadResp. The response type decodes
    /// its own fields through Read, so the field order lives in that type rather than here.
    /// </summary>
    public static bool StdSvcWorkload(TStdSvcWorkloadRequ aArg, out TStdSvcWorkloadResp oRes, SdrBase aSdr, int aStation) {
      using(SdrWriter Hlp_Writer = aSdr.CreateWriter()) {
        aArg.Write(Hlp_Writer);
        using(SdrReader Hlp_Reader=aSdr.Call(Hlp_Writer, aStation, 25, false)) {
          // A new response object is built for every call and filled by Read, so no earlier result
          // is reused; oRes is assigned before EndReading runs, even when EndReading then returns
          // false.
          oRes=new TStdSvcWorkloadResp(); oRes.Read(Hlp_Reader);
          return Hlp_Reader.EndReading();
        }
      }
    }
  
    /// <summary>
    /// Delivers the TStdSvcWorkloadResp built inside the adapter for this one reply.
    /// </summary>
    public interface IStdSvcWorkloadDelegate : ISdrCallback {
      void NotifySuccess(int aMsgNo, TStdSvcWorkloadResp aResult, int aUserData);
    }
  
    private class StdSvcWorkloadCallback: ToolsCommSvcDotNet.IASyncCallback {
      private StdSvcInterface.IStdSvcWorkloadDelegate mDelegate;
      private SdrBase mSdr;
      public StdSvcWorkloadCallback(StdSvcInterface.IStdSvcWorkloadDelegate aDelegate, SdrBase aSdr) {
        mDelegate=aDelegate;
        mSdr=aSdr;
      }
      public void ReceiveReplyASync(int aMsgNo, int aHResult, ref byte[] aRets, int aUserData) {
        try {
          mSdr.CheckHResult(aHResult);
          using(SdrReader Hlp_Reader=mSdr.CreateReader(aRets, aHResult)) {
            // The response is constructed and filled before EndReading runs; when EndReading
            // returns false, the object is discarded and only the exception reaches the delegate.
            TStdSvcWorkloadResp Hlp_Value; Hlp_Value=new TStdSvcWorkloadResp(); Hlp_Value.Read(Hlp_Reader);
            if (Hlp_Reader.EndReading()) {
              mDelegate.NotifySuccess(aMsgNo, Hlp_Value, aUserData);
            } else {
              mDelegate.NotifyException(aMsgNo, new System.Net.ProtocolViolationException(), aUserData);
            };
          }      
        } catch (Exception e) {
          mDelegate.NotifyException(aMsgNo, e, aUserData);
        }
      }

    }
  
    /// <summary>
    /// Async Workload uses code 25 and false, matching StdSvcWorkload, so both forms send the same
    /// request.
    /// </summary>
    public static int BeginStdSvcWorkload(TStdSvcWorkloadRequ aArg, SdrBase aSdr, int aStation, StdSvcInterface.IStdSvcWorkloadDelegate aDelegate, int aUserdata) {
    StdSvcWorkloadCallback aCb=null;
    if (aDelegate!=null) { aCb=new StdSvcWorkloadCallback(aDelegate, aSdr); }
    using (SdrWriter Hlp_Writer = aSdr.CreateWriter()) {    
      aArg.Write(Hlp_Writer);
      return aSdr.BeginCall(Hlp_Writer, aStation, 25, aCb, aUserdata, false);
    }    
    }
  
    /// <summary>
    /// Decodes a Workload reply obtained by message number into a new TStdSvcWorkloadResp.
    /// </summary>
    public static bool EndStdSvcWorkload(out TStdSvcWorkloadResp oRes, SdrBase aSdr, int aMsgNo) {
      using(SdrReader Hlp_Reader=aSdr.EndCall(aMsgNo)) {
          oRes=new TStdSvcWorkloadResp(); oRes.Read(Hlp_Reader);
          return Hlp_Reader.EndReading();
      }    
    }
  
    /// <summary>
    /// GetRoutes takes a TSdrVoid, which is still serialized through its own Write, so the request
    /// body comes from that type rather than from an untouched writer. It is sent with code 21 and
    /// flag false, and the reply is decoded into TStdSvcRouteEntries.
    /// </summary>
    public static bool StdSvcGetRoutes(TSdrVoid aArg, out TStdSvcRouteEntries oRes, SdrBase aSdr, int aStation) {
      using(SdrWriter Hlp_Writer = aSdr.CreateWriter()) {
        aArg.Write(Hlp_Writer);
        using(SdrReader Hlp_Reader=aSdr.Call(Hlp_Writer, aStation, 21, false)) {
          // The route entries are read in one step by the response type's Read; EndReading then
          // confirms the reply was consumed as expected.
          oRes=new TStdSvcRouteEntries(); oRes.Read(Hlp_Reader);
          return Hlp_Reader.EndReading();
        }
      }
    }

    /// <summary>
    /// Completion interface carrying the decoded TStdSvcRouteEntries.
    /// </summary>
    public interface IStdSvcGetRoutesDelegate : ISdrCallback {
      void NotifySuccess(int aMsgNo, TStdSvcRouteEntries aResult, int aUserData);
    }
  
    private class StdSvcGetRoutesCallback: ToolsCommSvcDotNet.IASyncCallback {
      private StdSvcInterface.IStdSvcGetRoutesDelegate mDelegate;
      private SdrBase mSdr;
      public StdSvcGetRoutesCallback(StdSvcInterface.IStdSvcGetRoutesDelegate aDelegate, SdrBase aSdr) {
        mDelegate=aDelegate;
        mSdr=aSdr;
      }
      public void ReceiveReplyASync(int aMsgNo, int aHResult, ref byte[] aRets, int aUserData) {
        try {
          mSdr.CheckHResult(aHResult);
          using(SdrReader Hlp_Reader=mSdr.CreateReader(aRets, aHResult)) {
            // Builds and fills the route list before EndReading is checked, mirroring
            // StdSvcGetRoutes.
            TStdSvcRouteEntries Hlp_Value; Hlp_Value=new TStdSvcRouteEntries(); Hlp_Value.Read(Hlp_Reader);
            if (Hlp_Reader.EndReading()) {
              mDelegate.NotifySuccess(aMsgNo, Hlp_Value, aUserData);
            } else {
              mDelegate.NotifyException(aMsgNo, new System.Net.ProtocolViolationException(), aUserData);
            };
          }      
        } catch (Exception e) {
          mDelegate.NotifyException(aMsgNo, e, aUserData);
        }
      }

    }
  
    /// <summary>
    /// Async GetRoutes with code 21, matching the blocking form.
    /// </summary>
    public static int BeginStdSvcGetRoutes(TSdrVoid aArg, SdrBase aSdr, int aStation, StdSvcInterface.IStdSvcGetRoutesDelegate aDelegate, int aUserdata) {
    StdSvcGetRoutesCallback aCb=null;
    if (aDelegate!=null) { aCb=new StdSvcGetRoutesCallback(aDelegate, aSdr); }
    using (SdrWriter Hlp_Writer = aSdr.CreateWriter()) {    
      aArg.Write(Hlp_Writer);
      return aSdr.BeginCall(Hlp_Writer, aStation, 21, aCb, aUserdata, false);
    }    
    }
  
    /// <summary>
    /// Decodes a GetRoutes reply by message number into a fresh TStdSvcRouteEntries.
    /// </summary>
    public static bool EndStdSvcGetRoutes(out TStdSvcRouteEntries oRes, SdrBase aSdr, int aMsgNo) {
      using(SdrReader Hlp_Reader=aSdr.EndCall(aMsgNo)) {
          oRes=new TStdSvcRouteEntries(); oRes.Read(Hlp_Reader);
          return Hlp_Reader.EndReading();
      }    
    }
  
    /// <summary>
    /// SetRoute sends one TStdSvcRouteEntry with code 22 and reads a single bool via ReadBool. oRes
    /// is the value from the reply, while the return value is EndReading's result. The two booleans
    /// mean different things, and a caller has to check both.
    /// </summary>
    public static bool StdSvcSetRoute(TStdSvcRouteEntry aArg, out bool oRes, SdrBase aSdr, int aStation) {
      using(SdrWriter Hlp_Writer = aSdr.CreateWriter()) {
        aArg.Write(Hlp_Writer);
        using(SdrReader Hlp_Reader=aSdr.Call(Hlp_Writer, aStation, 22, false)) {
          oRes =         Hlp_Reader.ReadBool();
          return Hlp_Reader.EndReading();
        }
      }
    }
  
    /// <summary>
    /// Completion interface for SetRoute; aResult is the bool read from the reply, delivered only
    /// when EndReading succeeded.
    /// </summary>
    public interface IStdSvcSetRouteDelegate : ISdrCallback {
      void NotifySuccess(int aMsgNo, bool aResult, int aUserData);
    }
  
    private class StdSvcSetRouteCallback: ToolsCommSvcDotNet.IASyncCallback {
      private StdSvcInterface.IStdSvcSetRouteDelegate mDelegate;
      private SdrBase mSdr;
      public StdSvcSetRouteCallback(StdSvcInterface.IStdSvcSetRouteDelegate aDelegate, SdrBase aSdr) {
        mDelegate=aDelegate;
        mSdr=aSdr;
      }
      public void ReceiveReplyASync(int aMsgNo, int aHResult, ref byte[] aRets, int aUserData) {
        try {
          mSdr.CheckHResult(aHResult);
          using(SdrReader Hlp_Reader=mSdr.CreateReader(aRets, aHResult)) {
            // Reads the reply's bool; it counts as success only after EndReading below returns
            // true.
            bool Hlp_Value=Hlp_Reader.ReadBool();
            if (Hlp_Reader.EndReading()) {
              mDelegate.NotifySuccess(aMsgNo, Hlp_Value, aUserData);
            } else {
              mDelegate.NotifyException(aMsgNo, new System.Net.ProtocolViolationException(), aUserData);
            };
          }      
        } catch (Exception e) {
          mDelegate.NotifyException(aMsgNo, e, aUserData);
        }
      }

    }
  
    /// <summary>
    /// Async SetRoute with code 22; the entry is written exactly as in StdSvcSetRoute.
    /// </summary>
    public static int BeginStdSvcSetRoute(TStdSvcRouteEntry aArg, SdrBase aSdr, int aStation, StdSvcInterface.IStdSvcSetRouteDelegate aDelegate, int aUserdata) {
    StdSvcSetRouteCallback aCb=null;
    if (aDelegate!=null) { aCb=new StdSvcSetRouteCallback(aDelegate, aSdr); }
    using (SdrWriter Hlp_Writer = aSdr.CreateWriter()) {    
      aArg.Write(Hlp_Writer);
      return aSdr.BeginCall(Hlp_Writer, aStation, 22, aCb, aUserdata, false);
    }    
    }
  
    /// <summary>
    /// Decodes the bool from a SetRoute reply collected by message number.
    /// </summary>
    public static bool EndStdSvcSetRoute(out bool oRes, SdrBase aSdr, int aMsgNo) {
      using(SdrReader Hlp_Reader=aSdr.EndCall(aMsgNo)) {
          oRes =         Hlp_Reader.ReadBool();
          return Hlp_Reader.EndReading();
      }    
    }
  
    /// <summary>
    /// ReadSvcCommLogs sends a TSdrVoid with code 23 and decodes the reply into a new
    /// TStdSvcCommLog, whose Read defines the field layout.
    /// </summary>
    public static bool StdSvcReadSvcCommLogs(TSdrVoid aArg, out TStdSvcCommLog oRes, SdrBase aSdr, int aStation) {
      using(SdrWriter Hlp_Writer = aSdr.CreateWriter()) {
        aArg.Write(Hlp_Writer);
        using(SdrReader Hlp_Reader=aSdr.Call(Hlp_Writer, aStation, 23, false)) {
          oRes=new TStdSvcCommLog(); oRes.Read(Hlp_Reader);
          return Hlp_Reader.EndReading();
        }
      }
    }
  
    /// <summary>
    /// Completion interface carrying the TStdSvcCommLog decoded for one reply.
    /// </summary>
    public interface IStdSvcReadSvcCommLogsDelegate : ISdrCallback {
      void NotifySuccess(int aMsgNo, TStdSvcCommLog aResult, int aUserData);
    }
  
    private class StdSvcReadSvcCommLogsCallback: ToolsCommSvcDotNet.IASyncCallback {
      private StdSvcInterface.IStdSvcReadSvcCommLogsDelegate mDelegate;
      private SdrBase mSdr;
      public StdSvcReadSvcCommLogsCallback(StdSvcInterface.IStdSvcReadSvcCommLogsDelegate aDelegate, SdrBase aSdr) {
        mDelegate=aDelegate;
        mSdr=aSdr;
      }
      public void ReceiveReplyASync(int aMsgNo, int aHResult, ref byte[] aRets, int aUserData) {
        try {
          mSdr.CheckHResult(aHResult);
          using(SdrReader Hlp_Reader=mSdr.CreateReader(aRets, aHResult)) {
            // Fills a fresh TStdSvcCommLog from the reply; any exception thrown by its Read is
            // caught below and reported through NotifyException.
            TStdSvcCommLog Hlp_Value; Hlp_Value=new TStdSvcCommLog(); Hlp_Value.Read(Hlp_Reader);
            if (Hlp_Reader.EndReading()) {
              mDelegate.NotifySuccess(aMsgNo, Hlp_Value, aUserData);
            } else {
              mDelegate.NotifyException(aMsgNo, new System.Net.ProtocolViolationException(), aUserData);
            };
          }      
        } catch (Exception e) {
          mDelegate.NotifyException(aMsgNo, e, aUserData);
        }
      }

    }
  
    /// <summary>
    /// Async ReadSvcCommLogs with code 23 and flag false, matching the blocking form.
    /// </summary>
    public static int BeginStdSvcReadSvcCommLogs(TSdrVoid aArg, SdrBase aSdr, int aStation, StdSvcInterface.IStdSvcReadSvcCommLogsDelegate aDelegate, int aUserdata) {
    StdSvcReadSvcCommLogsCallback aCb=null;
    if (aDelegate!=null) { aCb=new StdSvcReadSvcCommLogsCallback(aDelegate, aSdr); }
    using (SdrWriter Hlp_Writer = aSdr.CreateWriter()) {    
      aArg.Write(Hlp_Writer);
      return aSdr.BeginCall(Hlp_Writer, aStation, 23, aCb, aUserdata, false);
    }    
    }
  
    /// <summary>
    /// Decodes a ReadSvcCommLogs reply by message number.
    /// </summary>
    public static bool EndStdSvcReadSvcCommLogs(out TStdSvcCommLog oRes, SdrBase aSdr, int aMsgNo) {
      using(SdrReader Hlp_Reader=aSdr.EndCall(aMsgNo)) {
          oRes=new TStdSvcCommLog(); oRes.Read(Hlp_Reader);
          return Hlp_Reader.EndReading();
      }    
    }
  
    /// <summary>
    /// GetDeviceInfo sends a TSdrVoid with code 30 and decodes a TStdSvcDeviceInfo from the reply.
    /// As everywhere in this class, the return value reports EndReading and not the device data.
    /// </summary>
    public static bool StdSvcGetDeviceInfo(TSdrVoid aArg, out TStdSvcDeviceInfo oRes, SdrBase aSdr, int aStation) {
      using(SdrWriter Hlp_Writer = aSdr.CreateWriter()) {
        aArg.Write(Hlp_Writer);
        using(SdrReader Hlp_Reader=aSdr.Call(Hlp_Writer, aStation, 30, false)) {
          oRes=new TStdSvcDeviceInfo(); oRes.Read(Hlp_Reader);
          return Hlp_Reader.EndReading();
        }
      }
    }
  
    /// <summary>
    /// Completion interface carrying the TStdSvcDeviceInfo.
    /// </summary>
    public interface IStdSvcGetDeviceInfoDelegate : ISdrCallback {
      void NotifySuccess(int aMsgNo, TStdSvcDeviceInfo aResult, int aUserData);
    }
  
    private class StdSvcGetDeviceInfoCallback: ToolsCommSvcDotNet.IASyncCallback {
      private StdSvcInterface.IStdSvcGetDeviceInfoDelegate mDelegate;
      private SdrBase mSdr;
      public StdSvcGetDeviceInfoCallback(StdSvcInterface.IStdSvcGetDeviceInfoDelegate aDelegate, SdrBase aSdr) {
        mDelegate=aDelegate;
        mSdr=aSdr;
      }
      public void ReceiveReplyASync(int aMsgNo, int aHResult, ref byte[] aRets, int aUserData) {
        try {
          mSdr.CheckHResult(aHResult);
          using(SdrReader Hlp_Reader=mSdr.CreateReader(aRets, aHResult)) {
            // Decodes the device info into a new object; it reaches NotifySuccess only if
            // EndReading returns true.
            TStdSvcDeviceInfo Hlp_Value; Hlp_Value=new TStdSvcDeviceInfo(); Hlp_Value.Read(Hlp_Reader);
            if (Hlp_Reader.EndReading()) {
              mDelegate.NotifySuccess(aMsgNo, Hlp_Value, aUserData);
            } else {
              mDelegate.NotifyException(aMsgNo, new System.Net.ProtocolViolationException(), aUserData);
            };
          }      
        } catch (Exception e) {
          mDelegate.NotifyException(aMsgNo, e, aUserData);
        }
      }

    }
  
    /// <summary>
    /// Async GetDeviceInfo with code 30.
    /// </summary>
    public static int BeginStdSvcGetDeviceInfo(TSdrVoid aArg, SdrBase aSdr, int aStation, StdSvcInterface.IStdSvcGetDeviceInfoDelegate aDelegate, int aUserdata) {
    StdSvcGetDeviceInfoCallback aCb=null;
    if (aDelegate!=null) { aCb=new StdSvcGetDeviceInfoCallback(aDelegate, aSdr); }
    using (SdrWriter Hlp_Writer = aSdr.CreateWriter()) {    
      aArg.Write(Hlp_Writer);
      return aSdr.BeginCall(Hlp_Writer, aStation, 30, aCb, aUserdata, false);
    }    
    }
  
    /// <summary>
    /// Decodes a GetDeviceInfo reply collected by message number.
    /// </summary>
    public static bool EndStdSvcGetDeviceInfo(out TStdSvcDeviceInfo oRes, SdrBase aSdr, int aMsgNo) {
      using(SdrReader Hlp_Reader=aSdr.EndCall(aMsgNo)) {
          oRes=new TStdSvcDeviceInfo(); oRes.Read(Hlp_Reader);
          return Hlp_Reader.EndReading();
      }    
    }
  
    /// <summary>
    /// Reset sends a TStdSvcReset with code 31 and reads a bool back. As with SetRoute, oRes holds
    /// the reply's bool and the return value says whether the reply was fully read.
    /// </summary>
    public static bool StdSvcReset(TStdSvcReset aArg, out bool oRes, SdrBase aSdr, int aStation) {
      using(SdrWriter Hlp_Writer = aSdr.CreateWriter()) {
        aArg.Write(Hlp_Writer);
        using(SdrReader Hlp_Reader=aSdr.Call(Hlp_Writer, aStation, 31, false)) {
          oRes =         Hlp_Reader.ReadBool();
          return Hlp_Reader.EndReading();
        }
      }
    }
  
    /// <summary>
    /// Completion interface for Reset, carrying the bool from the reply.
    /// </summary>
    public interface IStdSvcResetDelegate : ISdrCallback {
      void NotifySuccess(int aMsgNo, bool aResult, int aUserData);
    }
  
    private class StdSvcResetCallback: ToolsCommSvcDotNet.IASyncCallback {
      private StdSvcInterface.IStdSvcResetDelegate mDelegate;
      private SdrBase mSdr;
      public StdSvcResetCallback(StdSvcInterface.IStdSvcResetDelegate aDelegate, SdrBase aSdr) {
        mDelegate=aDelegate;
        mSdr=aSdr;
      }
      public void ReceiveReplyASync(int aMsgNo, int aHResult, ref byte[] aRets, int aUserData) {
        try {
          mSdr.CheckHResult(aHResult);
          using(SdrReader Hlp_Reader=mSdr.CreateReader(aRets, aHResult)) {
            // Reads the bool; the order is ReadBool first, then EndReading, which matches the
            // blocking form.
            bool Hlp_Value=Hlp_Reader.ReadBool();
            if (Hlp_Reader.EndReading()) {
              mDelegate.NotifySuccess(aMsgNo, Hlp_Value, aUserData);
            } else {
              mDelegate.NotifyException(aMsgNo, new System.Net.ProtocolViolationException(), aUserData);
            };
          }      
        } catch (Exception e) {
          mDelegate.NotifyException(aMsgNo, e, aUserData);
        }
      }

    }
  
    /// <summary>
    /// Async Reset with code 31 and flag false.
    /// </summary>
    public static int BeginStdSvcReset(TStdSvcReset aArg, SdrBase aSdr, int aStation, StdSvcInterface.IStdSvcResetDelegate aDelegate, int aUserdata) {
    StdSvcResetCallback aCb=null;
    if (aDelegate!=null) { aCb=new StdSvcResetCallback(aDelegate, aSdr); }
    using (SdrWriter Hlp_Writer = aSdr.CreateWriter()) {    
      aArg.Write(Hlp_Writer);
      return aSdr.BeginCall(Hlp_Writer, aStation, 31, aCb, aUserdata, false);
    }    
    }
  
    /// <summary>
    /// Reads the Reset reply's bool by message number.
    /// </summary>
    public static bool EndStdSvcReset(out bool oRes, SdrBase aSdr, int aMsgNo) {
      using(SdrReader Hlp_Reader=aSdr.EndCall(aMsgNo)) {
          oRes =         Hlp_Reader.ReadBool();
          return Hlp_Reader.EndReading();
      }    
    }
  
    /// <summary>
    /// Login sends a TStdSvcLoginRequ with code 50 and reads the reply as a uint through ReadUInt.
    /// The uint is returned in oRes. Several other operations here (Logout, TypeInfo, FileClose)
    /// take a uint argument written with WriteUInt.
    /// </summary>
    public static bool StdSvcLogin(TStdSvcLoginRequ aArg, out uint oRes, SdrBase aSdr, int aStation) {
      using(SdrWriter Hlp_Writer = aSdr.CreateWriter()) {
        aArg.Write(Hlp_Writer);
        using(SdrReader Hlp_Reader=aSdr.Call(Hlp_Writer, aStation, 50, false)) {
          oRes =         Hlp_Reader.ReadUInt();
          return Hlp_Reader.EndReading();
        }
      }
    }
  
    /// <summary>
    /// Completion interface for Login, carrying the uint read from the reply.
    /// </summary>
    public interface IStdSvcLoginDelegate : ISdrCallback {
      void NotifySuccess(int aMsgNo, uint aResult, int aUserData);
    }
  
    private class StdSvcLoginCallback: ToolsCommSvcDotNet.IASyncCallback {
      private StdSvcInterface.IStdSvcLoginDelegate mDelegate;
      private SdrBase mSdr;
      public StdSvcLoginCallback(StdSvcInterface.IStdSvcLoginDelegate aDelegate, SdrBase aSdr) {
        mDelegate=aDelegate;
        mSdr=aSdr;
      }
      public void ReceiveReplyASync(int aMsgNo, int aHResult, ref byte[] aRets, int aUserData) {
        try {
          mSdr.CheckHResult(aHResult);
          using(SdrReader Hlp_Reader=mSdr.CreateReader(aRets, aHResult)) {
            // Reads exactly one uint; any trailing data is left for EndReading to judge.
            uint Hlp_Value=Hlp_Reader.ReadUInt();
            if (Hlp_Reader.EndReading()) {
              mDelegate.NotifySuccess(aMsgNo, Hlp_Value, aUserData);
            } else {
              mDelegate.NotifyException(aMsgNo, new System.Net.ProtocolViolationException(), aUserData);
            };
          }      
        } catch (Exception e) {
          mDelegate.NotifyException(aMsgNo, e, aUserData);
        }
      }

    }
  
    /// <summary>
    /// Async Login with code 50; the request is written exactly as in StdSvcLogin.
    /// </summary>
    public static int BeginStdSvcLogin(TStdSvcLoginRequ aArg, SdrBase aSdr, int aStation, StdSvcInterface.IStdSvcLoginDelegate aDelegate, int aUserdata) {
    StdSvcLoginCallback aCb=null;
    if (aDelegate!=null) { aCb=new StdSvcLoginCallback(aDelegate, aSdr); }
    using (SdrWriter Hlp_Writer = aSdr.CreateWriter()) {    
      aArg.Write(Hlp_Writer);
      return aSdr.BeginCall(Hlp_Writer, aStation, 50, aCb, aUserdata, false);
    }    
    }
  
    /// <summary>
    /// Reads the Login reply's uint by message number.
    /// </summary>
    public static bool EndStdSvcLogin(out uint oRes, SdrBase aSdr, int aMsgNo) {
      using(SdrReader Hlp_Reader=aSdr.EndCall(aMsgNo)) {
          oRes =         Hlp_Reader.ReadUInt();
          return Hlp_Reader.EndReading();
      }    
    }
  
    /// <summary>
    /// Logout writes its uint argument directly with WriteUInt rather than through a request
    /// object, and sends it with code 51. The reply is decoded into a TSdrVoid, so a caller mainly
    /// relies on the returned EndReading result.
    /// </summary>
    public static bool StdSvcLogout(uint aArg, out TSdrVoid oRes, SdrBase aSdr, int aStation) {
      using(SdrWriter Hlp_Writer = aSdr.CreateWriter()) {
        // A plain uint written as the whole request; BeginStdSvcLogout writes it the same way.
        Hlp_Writer.WriteUInt(aArg);
        using(SdrReader Hlp_Reader=aSdr.Call(Hlp_Writer, aStation, 51, false)) {
          oRes=new TSdrVoid(); oRes.Read(Hlp_Reader);
          return Hlp_Reader.EndReading();
        }
      }
    }
  
    /// <summary>
    /// Completion interface for Logout; aResult is the decoded TSdrVoid.
    /// </summary>
    public interface IStdSvcLogoutDelegate : ISdrCallback {
      void NotifySuccess(int aMsgNo, TSdrVoid aResult, int aUserData);
    }
  
    private class StdSvcLogoutCallback: ToolsCommSvcDotNet.IASyncCallback {
      private StdSvcInterface.IStdSvcLogoutDelegate mDelegate;
      private SdrBase mSdr;
      public StdSvcLogoutCallback(StdSvcInterface.IStdSvcLogoutDelegate aDelegate, SdrBase aSdr) {
        mDelegate=aDelegate;
        mSdr=aSdr;
      }
      public void ReceiveReplyASync(int aMsgNo, int aHResult, ref byte[] aRets, int aUserData) {
        try {
          mSdr.CheckHResult(aHResult);
          using(SdrReader Hlp_Reader=mSdr.CreateReader(aRets, aHResult)) {
            // Even the void result goes through Read, so the reader advances exactly as in the
            // blocking form before EndReading checks it.
            TSdrVoid Hlp_Value; Hlp_Value=new TSdrVoid(); Hlp_Value.Read(Hlp_Reader);
            if (Hlp_Reader.EndReading()) {
              mDelegate.NotifySuccess(aMsgNo, Hlp_Value, aUserData);
            } else {
              mDelegate.NotifyException(aMsgNo, new System.Net.ProtocolViolationException(), aUserData);
            };
          }      
        } catch (Exception e) {
          mDelegate.NotifyException(aMsgNo, e, aUserData);
        }
      }

    }
  
    /// <summary>
    /// Async Logout with code 51, writing the uint with WriteUInt as the blocking form does.
    /// </summary>
    public static int BeginStdSvcLogout(uint aArg, SdrBase aSdr, int aStation, StdSvcInterface.IStdSvcLogoutDelegate aDelegate, int aUserdata) {
    StdSvcLogoutCallback aCb=null;
    if (aDelegate!=null) { aCb=new StdSvcLogoutCallback(aDelegate, aSdr); }
    using (SdrWriter Hlp_Writer = aSdr.CreateWriter()) {    
      Hlp_Writer.WriteUInt(aArg);
      return aSdr.BeginCall(Hlp_Writer, aStation, 51, aCb, aUserdata, false);
    }    
    }
  
    /// <summary>
    /// Decodes the Logout reply into a new TSdrVoid by message number.
    /// </summary>
    public static bool EndStdSvcLogout(out TSdrVoid oRes, SdrBase aSdr, int aMsgNo) {
      using(SdrReader Hlp_Reader=aSdr.EndCall(aMsgNo)) {
          oRes=new TSdrVoid(); oRes.Read(Hlp_Reader);
          return Hlp_Reader.EndReading();
      }    
    }
  
    /// <summary>
    /// ViewChanges sends a TStdSvcViewChangesRequ with code 52 and decodes a
    /// TStdSvcViewChangesResp. Both request and response encode themselves, so this stub only fixes
    /// the code, the flag and the order of write, call and read.
    /// </summary>
    public static bool StdSvcViewChanges(TStdSvcViewChangesRequ aArg, out TStdSvcViewChangesResp oRes, SdrBase aSdr, int aStation) {
      using(SdrWriter Hlp_Writer = aSdr.CreateWriter()) {
        aArg.Write(Hlp_Writer);
        using(SdrReader Hlp_Reader=aSdr.Call(Hlp_Writer, aStation, 52, false)) {
          oRes=new TStdSvcViewChangesResp(); oRes.Read(Hlp_Reader);
          return Hlp_Reader.EndReading();
        }
      }
    }
  
    /// <summary>
    /// Completion interface carrying the TStdSvcViewChangesResp.
    /// </summary>
    public interface IStdSvcViewChangesDelegate : ISdrCallback {
      void NotifySuccess(int aMsgNo, TStdSvcViewChangesResp aResult, int aUserData);
    }
  
    private class StdSvcViewChangesCallback: ToolsCommSvcDotNet.IASyncCallback {
      private StdSvcInterface.IStdSvcViewChangesDelegate mDelegate;
      private SdrBase mSdr;
      public StdSvcViewChangesCallback(StdSvcInterface.IStdSvcViewChangesDelegate aDelegate, SdrBase aSdr) {
        mDelegate=aDelegate;
        mSdr=aSdr;
      }
      public void ReceiveReplyASync(int aMsgNo, int aHResult, ref byte[] aRets, int aUserData) {
        try {
          mSdr.CheckHResult(aHResult);
          using(SdrReader Hlp_Reader=mSdr.CreateReader(aRets, aHResult)) {
            // Builds and fills the ViewChanges response before EndReading is checked.
            TStdSvcViewChangesResp Hlp_Value; Hlp_Value=new TStdSvcViewChangesResp(); Hlp_Value.Read(Hlp_Reader);
            if (Hlp_Reader.EndReading()) {
              mDelegate.NotifySuccess(aMsgNo, Hlp_Value, aUserData);
            } else {
              mDelegate.NotifyException(aMsgNo, new System.Net.ProtocolViolationException(), aUserData);
            };
          }      
        } catch (Exception e) {
          mDelegate.NotifyException(aMsgNo, e, aUserData);
        }
      }

    }
  
    /// <summary>
    /// Async ViewChanges with code 52.
    /// </summary>
    public static int BeginStdSvcViewChanges(TStdSvcViewChangesRequ aArg, SdrBase aSdr, int aStation, StdSvcInterface.IStdSvcViewChangesDelegate aDelegate, int aUserdata) {
    StdSvcViewChangesCallback aCb=null;
    if (aDelegate!=null) { aCb=new StdSvcViewChangesCallback(aDelegate, aSdr); }
    using (SdrWriter Hlp_Writer = aSdr.CreateWriter()) {    
      aArg.Write(Hlp_Writer);
      return aSdr.BeginCall(Hlp_Writer, aStation, 52, aCb, aUserdata, false);
    }    
    }
  
    /// <summary>
    /// Decodes a ViewChanges reply by message number.
    /// </summary>
    public static bool EndStdSvcViewChanges(out TStdSvcViewChangesResp oRes, SdrBase aSdr, int aMsgNo) {
      using(SdrReader Hlp_Reader=aSdr.EndCall(aMsgNo)) {
          oRes=new TStdSvcViewChangesResp(); oRes.Read(Hlp_Reader);
          return Hlp_Reader.EndReading();
      }    
    }
  
    /// <summary>
    /// TypeInfo writes a bare uint with WriteUInt, sends it with code 53 and decodes a
    /// TStdSvcTypeInfoResp.
    /// </summary>
    public static bool StdSvcTypeInfo(uint aArg, out TStdSvcTypeInfoResp oRes, SdrBase aSdr, int aStation) {
      using(SdrWriter Hlp_Writer = aSdr.CreateWriter()) {
        Hlp_Writer.WriteUInt(aArg);
        using(SdrReader Hlp_Reader=aSdr.Call(Hlp_Writer, aStation, 53, false)) {
          oRes=new TStdSvcTypeInfoResp(); oRes.Read(Hlp_Reader);
          return Hlp_Reader.EndReading();
        }
      }
    }
  
    /// <summary>
    /// Completion interface for TypeInfo.
    /// </summary>
    public interface IStdSvcTypeInfoDelegate : ISdrCallback {
      void NotifySuccess(int aMsgNo, TStdSvcTypeInfoResp aResult, int aUserData);
    }
  
    private class StdSvcTypeInfoCallback: ToolsCommSvcDotNet.IASyncCallback {
      private StdSvcInterface.IStdSvcTypeInfoDelegate mDelegate;
      private SdrBase mSdr;
      public StdSvcTypeInfoCallback(StdSvcInterface.IStdSvcTypeInfoDelegate aDelegate, SdrBase aSdr) {
        mDelegate=aDelegate;
        mSdr=aSdr;
      }
      public void ReceiveReplyASync(int aMsgNo, int aHResult, ref byte[] aRets, int aUserData) {
        try {
          mSdr.CheckHResult(aHResult);
          using(SdrReader Hlp_Reader=mSdr.CreateReader(aRets, aHResult)) {
            // Fills a new TStdSvcTypeInfoResp from the reply for this one message.
            TStdSvcTypeInfoResp Hlp_Value; Hlp_Value=new TStdSvcTypeInfoResp(); Hlp_Value.Read(Hlp_Reader);
            if (Hlp_Reader.EndReading()) {
              mDelegate.NotifySuccess(aMsgNo, Hlp_Value, aUserData);
            } else {
              mDelegate.NotifyException(aMsgNo, new System.Net.ProtocolViolationException(), aUserData);
            };
          }      
        } catch (Exception e) {
          mDelegate.NotifyException(aMsgNo, e, aUserData);
        }
      }

    }
  
    /// <summary>
    /// Async TypeInfo, writing the uint the same way as StdSvcTypeInfo, with code 53.
    /// </summary>
    public static int BeginStdSvcTypeInfo(uint aArg, SdrBase aSdr, int aStation, StdSvcInterface.IStdSvcTypeInfoDelegate aDelegate, int aUserdata) {
    StdSvcTypeInfoCallback aCb=null;
    if (aDelegate!=null) { aCb=new StdSvcTypeInfoCallback(aDelegate, aSdr); }
    using (SdrWriter Hlp_Writer = aSdr.CreateWriter()) {    
      Hlp_Writer.WriteUInt(aArg);
      return aSdr.BeginCall(Hlp_Writer, aStation, 53, aCb, aUserdata, false);
    }    
    }
  
    /// <summary>
    /// Decodes a TypeInfo reply by message number.
    /// </summary>
    public static bool EndStdSvcTypeInfo(out TStdSvcTypeInfoResp oRes, SdrBase aSdr, int aMsgNo) {
      using(SdrReader Hlp_Reader=aSdr.EndCall(aMsgNo)) {
          oRes=new TStdSvcTypeInfoResp(); oRes.Read(Hlp_Reader);
          return Hlp_Reader.EndReading();
      }    
    }
  
    /// <summary>
    /// PropertiesOfType sends a TStdSvcPropertiesOfTypeRequ with code 54. Its result type,
    /// TStdSvcPropertiesResp, is also what PropertiesOfNode returns, so a change to that type's
    /// Read affects both operations.
    /// </summary>
    public static bool StdSvcPropertiesOfType(TStdSvcPropertiesOfTypeRequ aArg, out TStdSvcPropertiesResp oRes, SdrBase aSdr, int aStation) {
      using(SdrWriter Hlp_Writer = aSdr.CreateWriter()) {
        aArg.Write(Hlp_Writer);
        using(SdrReader Hlp_Reader=aSdr.Call(Hlp_Writer, aStation, 54, false)) {
          oRes=new TStdSvcPropertiesResp(); oRes.Read(Hlp_Reader);
          return Hlp_Reader.EndReading();
        }
      }
    }
  
    /// <summary>
    /// Completion interface for PropertiesOfType. It carries the same result type as the
    /// PropertiesOfNode interface but is a distinct type.
    /// </summary>
    public interface IStdSvcPropertiesOfTypeDelegate : ISdrCallback {
      void NotifySuccess(int aMsgNo, TStdSvcPropertiesResp aResult, int aUserData);
    }
  
    private class StdSvcPropertiesOfTypeCallback: ToolsCommSvcDotNet.IASyncCallback {
      private StdSvcInterface.IStdSvcPropertiesOfTypeDelegate mDelegate;
      private SdrBase mSdr;
      public StdSvcPropertiesOfTypeCallback(StdSvcInterface.IStdSvcPropertiesOfTypeDelegate aDelegate, SdrBase aSdr) {
        mDelegate=aDelegate;
        mSdr=aSdr;
      }
      public void ReceiveReplyASync(int aMsgNo, int aHResult, ref byte[] aRets, int aUserData) {
        try {
          mSdr.CheckHResult(aHResult);
          using(SdrReader Hlp_Reader=mSdr.CreateReader(aRets, aHResult)) {
            // Decodes the shared TStdSvcPropertiesResp layout.
            TStdSvcPropertiesResp Hlp_Value; Hlp_Value=new TStdSvcPropertiesResp(); Hlp_Value.Read(Hlp_Reader);
            if (Hlp_Reader.EndReading()) {
              mDelegate.NotifySuccess(aMsgNo, Hlp_Value, aUserData);
            } else {
              mDelegate.NotifyException(aMsgNo, new System.Net.ProtocolViolationException(), aUserData);
            };
          }      
        } catch (Exception e) {
          mDelegate.NotifyException(aMsgNo, e, aUserData);
        }
      }

    }
  
    /// <summary>
    /// Async PropertiesOfType with code 54.
    /// </summary>
    public static int BeginStdSvcPropertiesOfType(TStdSvcPropertiesOfTypeRequ aArg, SdrBase aSdr, int aStation, StdSvcInterface.IStdSvcPropertiesOfTypeDelegate aDelegate, int aUserdata) {
    StdSvcPropertiesOfTypeCallback aCb=null;
    if (aDelegate!=null) { aCb=new StdSvcPropertiesOfTypeCallback(aDelegate, aSdr); }
    using (SdrWriter Hlp_Writer = aSdr.CreateWriter()) {    
      aArg.Write(Hlp_Writer);
      return aSdr.BeginCall(Hlp_Writer, aStation, 54, aCb, aUserdata, false);
    }    
    }
  
    /// <summary>
    /// Decodes a PropertiesOfType reply by message number.
    /// </summary>
    public static bool EndStdSvcPropertiesOfType(out TStdSvcPropertiesResp oRes, SdrBase aSdr, int aMsgNo) {
      using(SdrReader Hlp_Reader=aSdr.EndCall(aMsgNo)) {
          oRes=new TStdSvcPropertiesResp(); oRes.Read(Hlp_Reader);
          return Hlp_Reader.EndReading();
      }    
    }
  
    /// <summary>
    /// NodeInfo sends a TStdSvcNodeInfoRequ with code 55 and decodes a TStdSvcNodeInfoResp.
    /// </summary>
    public static bool StdSvcNodeInfo(TStdSvcNodeInfoRequ aArg, out TStdSvcNodeInfoResp oRes, SdrBase aSdr, int aStation) {
      using(SdrWriter Hlp_Writer = aSdr.CreateWriter()) {
        aArg.Write(Hlp_Writer);
        using(SdrReader Hlp_Reader=aSdr.Call(Hlp_Writer, aStation, 55, false)) {
          oRes=new TStdSvcNodeInfoResp(); oRes.Read(Hlp_Reader);
          return Hlp_Reader.EndReading();
        }
      }
    }
  
    /// <summary>
    /// Completion interface carrying the TStdSvcNodeInfoResp.
    /// </summary>
    public interface IStdSvcNodeInfoDelegate : ISdrCallback {
      void NotifySuccess(int aMsgNo, TStdSvcNodeInfoResp aResult, int aUserData);
    }
  
    private class StdSvcNodeInfoCallback: ToolsCommSvcDotNet.IASyncCallback {
      private StdSvcInterface.IStdSvcNodeInfoDelegate mDelegate;
      private SdrBase mSdr;
      public StdSvcNodeInfoCallback(StdSvcInterface.IStdSvcNodeInfoDelegate aDelegate, SdrBase aSdr) {
        mDelegate=aDelegate;
        mSdr=aSdr;
      }
      public void ReceiveReplyASync(int aMsgNo, int aHResult, ref byte[] aRets, int aUserData) {
        try {
          mSdr.CheckHResult(aHResult);
          using(SdrReader Hlp_Reader=mSdr.CreateReader(aRets, aHResult)) {
            // Builds the node info from the reply; an exception thrown by its Read goes to
            // NotifyException.
            TStdSvcNodeInfoResp Hlp_Value; Hlp_Value=new TStdSvcNodeInfoResp(); Hlp_Value.Read(Hlp_Reader);
            if (Hlp_Reader.EndReading()) {
              mDelegate.NotifySuccess(aMsgNo, Hlp_Value, aUserData);
            } else {
              mDelegate.NotifyException(aMsgNo, new System.Net.ProtocolViolationException(), aUserData);
            };
          }      
        } catch (Exception e) {
          mDelegate.NotifyException(aMsgNo, e, aUserData);
        }
      }

    }
  
    /// <summary>
    /// Async NodeInfo with code 55.
    /// </summary>
    public static int BeginStdSvcNodeInfo(TStdSvcNodeInfoRequ aArg, SdrBase aSdr, int aStation, StdSvcInterface.IStdSvcNodeInfoDelegate aDelegate, int aUserdata) {
    StdSvcNodeInfoCallback aCb=null;
    if (aDelegate!=null) { aCb=new StdSvcNodeInfoCallback(aDelegate, aSdr); }
    using (SdrWriter Hlp_Writer = aSdr.CreateWriter()) {    
      aArg.Write(Hlp_Writer);
      return aSdr.BeginCall(Hlp_Writer, aStation, 55, aCb, aUserdata, false);
    }    
    }
  
    /// <summary>
    /// Decodes a NodeInfo reply by message number.
    /// </summary>
    public static bool EndStdSvcNodeInfo(out TStdSvcNodeInfoResp oRes, SdrBase aSdr, int aMsgNo) {
      using(SdrReader Hlp_Reader=aSdr.EndCall(aMsgNo)) {
          oRes=new TStdSvcNodeInfoResp(); oRes.Read(Hlp_Reader);
          return Hlp_Reader.EndReading();
      }    
    }
  
    /// <summary>
    /// PropertiesOfNode differs from PropertiesOfType only in its request type,
    /// TStdSvcPropertiesOfNodeRequ, and its code, 56. The reply decodes into the same
    /// TStdSvcPropertiesResp.
    /// </summary>
    public static bool StdSvcPropertiesOfNode(TStdSvcPropertiesOfNodeRequ aArg, out TStdSvcPropertiesResp oRes, SdrBase aSdr, int aStation) {
      using(SdrWriter Hlp_Writer = aSdr.CreateWriter()) {
        aArg.Write(Hlp_Writer);
        using(SdrReader Hlp_Reader=aSdr.Call(Hlp_Writer, aStation, 56, false)) {
          oRes=new TStdSvcPropertiesResp(); oRes.Read(Hlp_Reader);
          return Hlp_Reader.EndReading();
        }
      }
    }
  
    /// <summary>
    /// Completion interface for PropertiesOfNode.
    /// </summary>
    public interface IStdSvcPropertiesOfNodeDelegate : ISdrCallback {
      void NotifySuccess(int aMsgNo, TStdSvcPropertiesResp aResult, int aUserData);
    }
  
    private class StdSvcPropertiesOfNodeCallback: ToolsCommSvcDotNet.IASyncCallback {
      private StdSvcInterface.IStdSvcPropertiesOfNodeDelegate mDelegate;
      private SdrBase mSdr;
      public StdSvcPropertiesOfNodeCallback(StdSvcInterface.IStdSvcPropertiesOfNodeDelegate aDelegate, SdrBase aSdr) {
        mDelegate=aDelegate;
        mSdr=aSdr;
      }
      public void ReceiveReplyASync(int aMsgNo, int aHResult, ref byte[] aRets, int aUserData) {
        try {
          mSdr.CheckHResult(aHResult);
          using(SdrReader Hlp_Reader=mSdr.CreateReader(aRets, aHResult)) {
            // Same decode as PropertiesOfType, into a fresh TStdSvcPropertiesResp.
            TStdSvcPropertiesResp Hlp_Value; Hlp_Value=new TStdSvcPropertiesResp(); Hlp_Value.Read(Hlp_Reader);
            if (Hlp_Reader.EndReading()) {
              mDelegate.NotifySuccess(aMsgNo, Hlp_Value, aUserData);
            } else {
              mDelegate.NotifyException(aMsgNo, new System.Net.ProtocolViolationException(), aUserData);
            };
          }      
        } catch (Exception e) {
          mDelegate.NotifyException(aMsgNo, e, aUserData);
        }
      }

    }
  
    /// <summary>
    /// Async PropertiesOfNode with code 56.
    /// </summary>
    public static int BeginStdSvcPropertiesOfNode(TStdSvcPropertiesOfNodeRequ aArg, SdrBase aSdr, int aStation, StdSvcInterface.IStdSvcPropertiesOfNodeDelegate aDelegate, int aUserdata) {
    StdSvcPropertiesOfNodeCallback aCb=null;
    if (aDelegate!=null) { aCb=new StdSvcPropertiesOfNodeCallback(aDelegate, aSdr); }
    using (SdrWriter Hlp_Writer = aSdr.CreateWriter()) {    
      aArg.Write(Hlp_Writer);
      return aSdr.BeginCall(Hlp_Writer, aStation, 56, aCb, aUserdata, false);
    }    
    }
  
    /// <summary>
    /// Decodes a PropertiesOfNode reply by message number.
    /// </summary>
    public static bool EndStdSvcPropertiesOfNode(out TStdSvcPropertiesResp oRes, SdrBase aSdr, int aMsgNo) {
      using(SdrReader Hlp_Reader=aSdr.EndCall(aMsgNo)) {
          oRes=new TStdSvcPropertiesResp(); oRes.Read(Hlp_Reader);
          return Hlp_Reader.EndReading();
      }    
    }
  
    /// <summary>
    /// ReadProperties sends a TStdSvcReadPropertiesRequ with code 57 and flag false, and decodes a
    /// TStdSvcReadPropertiesResp. ReadOversizeProperties takes the same request type but uses code
    /// 58, the flag true and a different response type.
    /// </summary>
    public static bool StdSvcReadProperties(TStdSvcReadPropertiesRequ aArg, out TStdSvcReadPropertiesResp oRes, SdrBase aSdr, int aStation) {
      using(SdrWriter Hlp_Writer = aSdr.CreateWriter()) {
        aArg.Write(Hlp_Writer);
        using(SdrReader Hlp_Reader=aSdr.Call(Hlp_Writer, aStation, 57, false)) {
          oRes=new TStdSvcReadPropertiesResp(); oRes.Read(Hlp_Reader);
          return Hlp_Reader.EndReading();
        }
      }
    }
  
    /// <summary>
    /// Completion interface carrying the TStdSvcReadPropertiesResp.
    /// </summary>
    public interface IStdSvcReadPropertiesDelegate : ISdrCallback {
      void NotifySuccess(int aMsgNo, TStdSvcReadPropertiesResp aResult, int aUserData);
    }
  
    private class StdSvcReadPropertiesCallback: ToolsCommSvcDotNet.IASyncCallback {
      private StdSvcInterface.IStdSvcReadPropertiesDelegate mDelegate;
      private SdrBase mSdr;
      public StdSvcReadPropertiesCallback(StdSvcInterface.IStdSvcReadPropertiesDelegate aDelegate, SdrBase aSdr) {
        mDelegate=aDelegate;
        mSdr=aSdr;
      }
      public void ReceiveReplyASync(int aMsgNo, int aHResult, ref byte[] aRets, int aUserData) {
        try {
          mSdr.CheckHResult(aHResult);
          using(SdrReader Hlp_Reader=mSdr.CreateReader(aRets, aHResult)) {
            // Decodes the ReadProperties response into a new object.
            TStdSvcReadPropertiesResp Hlp_Value; Hlp_Value=new TStdSvcReadPropertiesResp(); Hlp_Value.Read(Hlp_Reader);
            if (Hlp_Reader.EndReading()) {
              mDelegate.NotifySuccess(aMsgNo, Hlp_Value, aUserData);
            } else {
              mDelegate.NotifyException(aMsgNo, new System.Net.ProtocolViolationException(), aUserData);
            };
          }      
        } catch (Exception e) {
          mDelegate.NotifyException(aMsgNo, e, aUserData);
        }
      }

    }
  
    /// <summary>
    /// Async ReadProperties with code 57 and false.
    /// </summary>
    public static int BeginStdSvcReadProperties(TStdSvcReadPropertiesRequ aArg, SdrBase aSdr, int aStation, StdSvcInterface.IStdSvcReadPropertiesDelegate aDelegate, int aUserdata) {
    StdSvcReadPropertiesCallback aCb=null;
    if (aDelegate!=null) { aCb=new StdSvcReadPropertiesCallback(aDelegate, aSdr); }
    using (SdrWriter Hlp_Writer = aSdr.CreateWriter()) {    
      aArg.Write(Hlp_Writer);
      return aSdr.BeginCall(Hlp_Writer, aStation, 57, aCb, aUserdata, false);
    }    
    }
  
    /// <summary>
    /// Decodes a ReadProperties reply by message number.
    /// </summary>
    public static bool EndStdSvcReadProperties(out TStdSvcReadPropertiesResp oRes, SdrBase aSdr, int aMsgNo) {
      using(SdrReader Hlp_Reader=aSdr.EndCall(aMsgNo)) {
          oRes=new TStdSvcReadPropertiesResp(); oRes.Read(Hlp_Reader);
          return Hlp_Reader.EndReading();
      }    
    }
  
    /// <summary>
    /// ReadOversizeProperties reuses TStdSvcReadPropertiesRequ but sends it with code 58 and the
    /// flag true, and decodes a TStdSvcReadOversizePropertiesResp. Choosing between this and
    /// StdSvcReadProperties fixes both the flag and the response layout, so the two can't be mixed
    /// with each other's End method.
    /// </summary>
    public static bool StdSvcReadOversizeProperties(TStdSvcReadPropertiesRequ aArg, out TStdSvcReadOversizePropertiesResp oRes, SdrBase aSdr, int aStation) {
      using(SdrWriter Hlp_Writer = aSdr.CreateWriter()) {
        aArg.Write(Hlp_Writer);
        using(SdrReader Hlp_Reader=aSdr.Call(Hlp_Writer, aStation, 58, true)) {
          oRes=new TStdSvcReadOversizePropertiesResp(); oRes.Read(Hlp_Reader);
          return Hlp_Reader.EndReading();
        }
      }
    }
  
    /// <summary>
    /// Completion interface for ReadOversizeProperties, carrying the oversize response type.
    /// </summary>
    public interface IStdSvcReadOversizePropertiesDelegate : ISdrCallback {
      void NotifySuccess(int aMsgNo, TStdSvcReadOversizePropertiesResp aResult, int aUserData);
    }
  
    private class StdSvcReadOversizePropertiesCallback: ToolsCommSvcDotNet.IASyncCallback {
      private StdSvcInterface.IStdSvcReadOversizePropertiesDelegate mDelegate;
      private SdrBase mSdr;
      public StdSvcReadOversizePropertiesCallback(StdSvcInterface.IStdSvcReadOversizePropertiesDelegate aDelegate, SdrBase aSdr) {
        mDelegate=aDelegate;
        mSdr=aSdr;
      }
      public void ReceiveReplyASync(int aMsgNo, int aHResult, ref byte[] aRets, int aUserData) {
        try {
          mSdr.CheckHResult(aHResult);
          using(SdrReader Hlp_Reader=mSdr.CreateReader(aRets, aHResult)) {
            // Decodes with the oversize response type; using TStdSvcReadPropertiesResp here would
            // not match what StdSvcReadOversizeProperties reads.
            TStdSvcReadOversizePropertiesResp Hlp_Value; Hlp_Value=new TStdSvcReadOversizePropertiesResp(); Hlp_Value.Read(Hlp_Reader);
            if (Hlp_Reader.EndReading()) {
              mDelegate.NotifySuccess(aMsgNo, Hlp_Value, aUserData);
            } else {
              mDelegate.NotifyException(aMsgNo, new System.Net.ProtocolViolationException(), aUserData);
            };
          }      
        } catch (Exception e) {
          mDelegate.NotifyException(aMsgNo, e, aUserData);
        }
      }

    }
  
    /// <summary>
    /// Async ReadOversizeProperties; passes true as the last BeginCall argument, together with code
    /// 58.
    /// </summary>
    public static int BeginStdSvcReadOversizeProperties(TStdSvcReadPropertiesRequ aArg, SdrBase aSdr, int aStation, StdSvcInterface.IStdSvcReadOversizePropertiesDelegate aDelegate, int aUserdata) {
    StdSvcReadOversizePropertiesCallback aCb=null;
    if (aDelegate!=null) { aCb=new StdSvcReadOversizePropertiesCallback(aDelegate, aSdr); }
    using (SdrWriter Hlp_Writer = aSdr.CreateWriter()) {    
      aArg.Write(Hlp_Writer);
      return aSdr.BeginCall(Hlp_Writer, aStation, 58, aCb, aUserdata, true);
    }    
    }
  
    /// <summary>
    /// Decodes a ReadOversizeProperties reply by message number with the oversize response type.
    /// </summary>
    public static bool EndStdSvcReadOversizeProperties(out TStdSvcReadOversizePropertiesResp oRes, SdrBase aSdr, int aMsgNo) {
      using(SdrReader Hlp_Reader=aSdr.EndCall(aMsgNo)) {
          oRes=new TStdSvcReadOversizePropertiesResp(); oRes.Read(Hlp_Reader);
          return Hlp_Reader.EndReading();
      }    
    }
  
    /// <summary>
    /// WriteProperties sends a TStdSvcWritePropertiesRequ with code 59 and flag false, and decodes
    /// a TStdSvcWritePropertiesResp. WriteOversizeProperties returns the same response type.
    /// </summary>
    public static bool StdSvcWriteProperties(TStdSvcWritePropertiesRequ aArg, out TStdSvcWritePropertiesResp oRes, SdrBase aSdr, int aStation) {
      using(SdrWriter Hlp_Writer = aSdr.CreateWriter()) {
        aArg.Write(Hlp_Writer);
        using(SdrReader Hlp_Reader=aSdr.Call(Hlp_Writer, aStation, 59, false)) {
          oRes=new TStdSvcWritePropertiesResp(); oRes.Read(Hlp_Reader);
          return Hlp_Reader.EndReading();
        }
      }
    }
  
    /// <summary>
    /// Completion interface for WriteProperties.
    /// </summary>
    public interface IStdSvcWritePropertiesDelegate : ISdrCallback {
      void NotifySuccess(int aMsgNo, TStdSvcWritePropertiesResp aResult, int aUserData);
    }
  
    private class StdSvcWritePropertiesCallback: ToolsCommSvcDotNet.IASyncCallback {
      private StdSvcInterface.IStdSvcWritePropertiesDelegate mDelegate;
      private SdrBase mSdr;
      public StdSvcWritePropertiesCallback(StdSvcInterface.IStdSvcWritePropertiesDelegate aDelegate, SdrBase aSdr) {
        mDelegate=aDelegate;
        mSdr=aSdr;
      }
      public void ReceiveReplyASync(int aMsgNo, int aHResult, ref byte[] aRets, int aUserData) {
        try {
          mSdr.CheckHResult(aHResult);
          using(SdrReader Hlp_Reader=mSdr.CreateReader(aRets, aHResult)) {
            // Decodes the write result into a new TStdSvcWritePropertiesResp.
            TStdSvcWritePropertiesResp Hlp_Value; Hlp_Value=new TStdSvcWritePropertiesResp(); Hlp_Value.Read(Hlp_Reader);
            if (Hlp_Reader.EndReading()) {
              mDelegate.NotifySuccess(aMsgNo, Hlp_Value, aUserData);
            } else {
              mDelegate.NotifyException(aMsgNo, new System.Net.ProtocolViolationException(), aUserData);
            };
          }      
        } catch (Exception e) {
          mDelegate.NotifyException(aMsgNo, e, aUserData);
        }
      }

    }
  
    /// <summary>
    /// Async WriteProperties with code 59 and false.
    /// </summary>
    public static int BeginStdSvcWriteProperties(TStdSvcWritePropertiesRequ aArg, SdrBase aSdr, int aStation, StdSvcInterface.IStdSvcWritePropertiesDelegate aDelegate, int aUserdata) {
    StdSvcWritePropertiesCallback aCb=null;
    if (aDelegate!=null) { aCb=new StdSvcWritePropertiesCallback(aDelegate, aSdr); }
    using (SdrWriter Hlp_Writer = aSdr.CreateWriter()) {    
      aArg.Write(Hlp_Writer);
      return aSdr.BeginCall(Hlp_Writer, aStation, 59, aCb, aUserdata, false);
    }    
    }
  
    /// <summary>
    /// Decodes a WriteProperties reply by message number.
    /// </summary>
    public static bool EndStdSvcWriteProperties(out TStdSvcWritePropertiesResp oRes, SdrBase aSdr, int aMsgNo) {
      using(SdrReader Hlp_Reader=aSdr.EndCall(aMsgNo)) {
          oRes=new TStdSvcWritePropertiesResp(); oRes.Read(Hlp_Reader);
          return Hlp_Reader.EndReading();
      }    
    }
  
    /// <summary>
    /// WriteOversizeProperties sends a TStdSvcWriteOversizePropertiesRequ with code 60 and the flag
    /// true. Its reply uses the same TStdSvcWritePropertiesResp as WriteProperties, so only the
    /// request side and the flag differ.
    /// </summary>
    public static bool StdSvcWriteOversizeProperties(TStdSvcWriteOversizePropertiesRequ aArg, out TStdSvcWritePropertiesResp oRes, SdrBase aSdr, int aStation) {
      using(SdrWriter Hlp_Writer = aSdr.CreateWriter()) {
        aArg.Write(Hlp_Writer);
        using(SdrReader Hlp_Reader=aSdr.Call(Hlp_Writer, aStation, 60, true)) {
          oRes=new TStdSvcWritePropertiesResp(); oRes.Read(Hlp_Reader);
          return Hlp_Reader.EndReading();
        }
      }
    }
  
    /// <summary>
    /// Completion interface for WriteOversizeProperties; its result type is shared with
    /// WriteProperties.
    /// </summary>
    public interface IStdSvcWriteOversizePropertiesDelegate : ISdrCallback {
      void NotifySuccess(int aMsgNo, TStdSvcWritePropertiesResp aResult, int aUserData);
    }
  
    private class StdSvcWriteOversizePropertiesCallback: ToolsCommSvcDotNet.IASyncCallback {
      private StdSvcInterface.IStdSvcWriteOversizePropertiesDelegate mDelegate;
      private SdrBase mSdr;
      public StdSvcWriteOversizePropertiesCallback(StdSvcInterface.IStdSvcWriteOversizePropertiesDelegate aDelegate, SdrBase aSdr) {
        mDelegate=aDelegate;
        mSdr=aSdr;
      }
      public void ReceiveReplyASync(int aMsgNo, int aHResult, ref byte[] aRets, int aUserData) {
        try {
          mSdr.CheckHResult(aHResult);
          using(SdrReader Hlp_Reader=mSdr.CreateReader(aRets, aHResult)) {
            // Decodes the shared write response layout.
            TStdSvcWritePropertiesResp Hlp_Value; Hlp_Value=new TStdSvcWritePropertiesResp(); Hlp_Value.Read(Hlp_Reader);
            if (Hlp_Reader.EndReading()) {
              mDelegate.NotifySuccess(aMsgNo, Hlp_Value, aUserData);
            } else {
              mDelegate.NotifyException(aMsgNo, new System.Net.ProtocolViolationException(), aUserData);
            };
          }      
        } catch (Exception e) {
          mDelegate.NotifyException(aMsgNo, e, aUserData);
        }
      }

    }
  
    /// <summary>
    /// Async WriteOversizeProperties; passes true with code 60, as the blocking form does.
    /// </summary>
    public static int BeginStdSvcWriteOversizeProperties(TStdSvcWriteOversizePropertiesRequ aArg, SdrBase aSdr, int aStation, StdSvcInterface.IStdSvcWriteOversizePropertiesDelegate aDelegate, int aUserdata) {
    StdSvcWriteOversizePropertiesCallback aCb=null;
    if (aDelegate!=null) { aCb=new StdSvcWriteOversizePropertiesCallback(aDelegate, aSdr); }
    using (SdrWriter Hlp_Writer = aSdr.CreateWriter()) {    
      aArg.Write(Hlp_Writer);
      return aSdr.BeginCall(Hlp_Writer, aStation, 60, aCb, aUserdata, true);
    }    
    }
  
    /// <summary>
    /// Decodes a WriteOversizeProperties reply by message number.
    /// </summary>
    public static bool EndStdSvcWriteOversizeProperties(out TStdSvcWritePropertiesResp oRes, SdrBase aSdr, int aMsgNo) {
      using(SdrReader Hlp_Reader=aSdr.EndCall(aMsgNo)) {
          oRes=new TStdSvcWritePropertiesResp(); oRes.Read(Hlp_Reader);
          return Hlp_Reader.EndReading();
      }    
    }
  
    /// <summary>
    /// FileOpen sends a TStdSvcFileOpenRequ with code 71 and decodes a TStdSvcFileOpenResp.
    /// FileClose later takes a bare uint rather than a request object.
    /// </summary>
    public static bool StdSvcFileOpen(TStdSvcFileOpenRequ aArg, out TStdSvcFileOpenResp oRes, SdrBase aSdr, int aStation) {
      using(SdrWriter Hlp_Writer = aSdr.CreateWriter()) {
        aArg.Write(Hlp_Writer);
        using(SdrReader Hlp_Reader=aSdr.Call(Hlp_Writer, aStation, 71, false)) {
          oRes=new TStdSvcFileOpenResp(); oRes.Read(Hlp_Reader);
          return Hlp_Reader.EndReading();
        }
      }
    }
  
    /// <summary>
    /// Completion interface carrying the TStdSvcFileOpenResp.
    /// </summary>
    public interface IStdSvcFileOpenDelegate : ISdrCallback {
      void NotifySuccess(int aMsgNo, TStdSvcFileOpenResp aResult, int aUserData);
    }
  
    private class StdSvcFileOpenCallback: ToolsCommSvcDotNet.IASyncCallback {
      private StdSvcInterface.IStdSvcFileOpenDelegate mDelegate;
      private SdrBase mSdr;
      public StdSvcFileOpenCallback(StdSvcInterface.IStdSvcFileOpenDelegate aDelegate, SdrBase aSdr) {
        mDelegate=aDelegate;
        mSdr=aSdr;
      }
      public void ReceiveReplyASync(int aMsgNo, int aHResult, ref byte[] aRets, int aUserData) {
        try {
          mSdr.CheckHResult(aHResult);
          using(SdrReader Hlp_Reader=mSdr.CreateReader(aRets, aHResult)) {
            // Builds the open response from the reply before EndReading is checked.
            TStdSvcFileOpenResp Hlp_Value; Hlp_Value=new TStdSvcFileOpenResp(); Hlp_Value.Read(Hlp_Reader);
            if (Hlp_Reader.EndReading()) {
              mDelegate.NotifySuccess(aMsgNo, Hlp_Value, aUserData);
            } else {
              mDelegate.NotifyException(aMsgNo, new System.Net.ProtocolViolationException(), aUserData);
            };
          }      
        } catch (Exception e) {
          mDelegate.NotifyException(aMsgNo, e, aUserData);
        }
      }

    }
  
    /// <summary>
    /// Async FileOpen with code 71.
    /// </summary>
    public static int BeginStdSvcFileOpen(TStdSvcFileOpenRequ aArg, SdrBase aSdr, int aStation, StdSvcInterface.IStdSvcFileOpenDelegate aDelegate, int aUserdata) {
    StdSvcFileOpenCallback aCb=null;
    if (aDelegate!=null) { aCb=new StdSvcFileOpenCallback(aDelegate, aSdr); }
    using (SdrWriter Hlp_Writer = aSdr.CreateWriter()) {    
      aArg.Write(Hlp_Writer);
      return aSdr.BeginCall(Hlp_Writer, aStation, 71, aCb, aUserdata, false);
    }    
    }
  
    /// <summary>
    /// Decodes a FileOpen reply by message number.
    /// </summary>
    public static bool EndStdSvcFileOpen(out TStdSvcFileOpenResp oRes, SdrBase aSdr, int aMsgNo) {
      using(SdrReader Hlp_Reader=aSdr.EndCall(aMsgNo)) {
          oRes=new TStdSvcFileOpenResp(); oRes.Read(Hlp_Reader);
          return Hlp_Reader.EndReading();
      }    
    }
  
    /// <summary>
    /// FileRename sends a TStdSvcRenameRequ with code 72. The reply is read as an enum: ReadEnum is
    /// given typeof(TStdSvcResultSet), and its object result is cast to that type. FileCopy,
    /// RenameDir and CopyDir use the same request type and enum result with other codes.
    /// </summary>
    public static bool StdSvcFileRename(TStdSvcRenameRequ aArg, out TStdSvcResultSet oRes, SdrBase aSdr, int aStation) {
      using(SdrWriter Hlp_Writer = aSdr.CreateWriter()) {
        aArg.Write(Hlp_Writer);
        using(SdrReader Hlp_Reader=aSdr.Call(Hlp_Writer, aStation, 72, false)) {
          // The cast expects ReadEnum to return a value of TStdSvcResultSet, or something
          // unboxable to it; otherwise an InvalidCastException escapes before EndReading runs.
          oRes=(TStdSvcResultSet)(Hlp_Reader.ReadEnum(typeof(TStdSvcResultSet)));
          return Hlp_Reader.EndReading();
        }
      }
    }
  
    /// <summary>
    /// Completion interface for FileRename, carrying the TStdSvcResultSet value.
    /// </summary>
    public interface IStdSvcFileRenameDelegate : ISdrCallback {
      void NotifySuccess(int aMsgNo, TStdSvcResultSet aResult, int aUserData);
    }
  
    private class StdSvcFileRenameCallback: ToolsCommSvcDotNet.IASyncCallback {
      private StdSvcInterface.IStdSvcFileRenameDelegate mDelegate;
      private SdrBase mSdr;
      public StdSvcFileRenameCallback(StdSvcInterface.IStdSvcFileRenameDelegate aDelegate, SdrBase aSdr) {
        mDelegate=aDelegate;
        mSdr=aSdr;
      }
      public void ReceiveReplyASync(int aMsgNo, int aHResult, ref byte[] aRets, int aUserData) {
        try {
          mSdr.CheckHResult(aHResult);
          using(SdrReader Hlp_Reader=mSdr.CreateReader(aRets, aHResult)) {
            // Same ReadEnum-and-cast as the blocking form; a failing cast lands in the catch and
            // is reported through NotifyException.
            TStdSvcResultSet Hlp_Value=(TStdSvcResultSet)(Hlp_Reader.ReadEnum(typeof(TStdSvcResultSet)));
            if (Hlp_Reader.EndReading()) {
              mDelegate.NotifySuccess(aMsgNo, Hlp_Value, aUserData);
            } else {
              mDelegate.NotifyException(aMsgNo, new System.Net.ProtocolViolationException(), aUserData);
            };
          }      
        } catch (Exception e) {
          mDelegate.NotifyException(aMsgNo, e, aUserData);
        }
      }

    }
  
    /// <summary>
    /// Async FileRename with code 72.
    /// </summary>
    public static int BeginStdSvcFileRename(TStdSvcRenameRequ aArg, SdrBase aSdr, int aStation, StdSvcInterface.IStdSvcFileRenameDelegate aDelegate, int aUserdata) {
    StdSvcFileRenameCallback aCb=null;
    if (aDelegate!=null) { aCb=new StdSvcFileRenameCallback(aDelegate, aSdr); }
    using (SdrWriter Hlp_Writer = aSdr.CreateWriter()) {    
      aArg.Write(Hlp_Writer);
      return aSdr.BeginCall(Hlp_Writer, aStation, 72, aCb, aUserdata, false);
    }    
    }
  
    /// <summary>
    /// Reads the FileRename enum result by message number.
    /// </summary>
    public static bool EndStdSvcFileRename(out TStdSvcResultSet oRes, SdrBase aSdr, int aMsgNo) {
      using(SdrReader Hlp_Reader=aSdr.EndCall(aMsgNo)) {
          oRes=(TStdSvcResultSet)(Hlp_Reader.ReadEnum(typeof(TStdSvcResultSet)));
          return Hlp_Reader.EndReading();
      }    
    }
  
    /// <summary>
    /// FileClose writes a bare uint with WriteUInt, sends it with code 73 and reads back a
    /// TStdSvcResultSet through ReadEnum.
    /// </summary>
    public static bool StdSvcFileClose(uint aArg, out TStdSvcResultSet oRes, SdrBase aSdr, int aStation) {
      using(SdrWriter Hlp_Writer = aSdr.CreateWriter()) {
        Hlp_Writer.WriteUInt(aArg);
        using(SdrReader Hlp_Reader=aSdr.Call(Hlp_Writer, aStation, 73, false)) {
          oRes=(TStdSvcResultSet)(Hlp_Reader.ReadEnum(typeof(TStdSvcResultSet)));
          return Hlp_Reader.EndReading();
        }
      }
    }
  
    /// <summary>
    /// Completion interface for FileClose.
    /// </summary>
    public interface IStdSvcFileCloseDelegate : ISdrCallback {
      void NotifySuccess(int aMsgNo, TStdSvcResultSet aResult, int aUserData);
    }
  
    private class StdSvcFileCloseCallback: ToolsCommSvcDotNet.IASyncCallback {
      private StdSvcInterface.IStdSvcFileCloseDelegate mDelegate;
      private SdrBase mSdr;
      public StdSvcFileCloseCallback(StdSvcInterface.IStdSvcFileCloseDelegate aDelegate, SdrBase aSdr) {
        mDelegate=aDelegate;
        mSdr=aSdr;
      }
      public void ReceiveReplyASync(int aMsgNo, int aHResult, ref byte[] aRets, int aUserData) {
        try {
          mSdr.CheckHResult(aHResult);
          using(SdrReader Hlp_Reader=mSdr.CreateReader(aRets, aHResult)) {
            // Reads the enum result exactly as StdSvcFileClose does.
            TStdSvcResultSet Hlp_Value=(TStdSvcResultSet)(Hlp_Reader.ReadEnum(typeof(TStdSvcResultSet)));
            if (Hlp_Reader.EndReading()) {
              mDelegate.NotifySuccess(aMsgNo, Hlp_Value, aUserData);
            } else {
              mDelegate.NotifyException(aMsgNo, new System.Net.ProtocolViolationException(), aUserData);
            };
          }      
        } catch (Exception e) {
          mDelegate.NotifyException(aMsgNo, e, aUserData);
        }
      }

    }
  
    /// <summary>
    /// Async FileClose, writing the uint the same way, with code 73.
    /// </summary>
    public static int BeginStdSvcFileClose(uint aArg, SdrBase aSdr, int aStation, StdSvcInterface.IStdSvcFileCloseDelegate aDelegate, int aUserdata) {
    StdSvcFileCloseCallback aCb=null;
    if (aDelegate!=null) { aCb=new StdSvcFileCloseCallback(aDelegate, aSdr); }
    using (SdrWriter Hlp_Writer = aSdr.CreateWriter()) {    
      Hlp_Writer.WriteUInt(aArg);
      return aSdr.BeginCall(Hlp_Writer, aStation, 73, aCb, aUserdata, false);
    }    
    }
  
    /// <summary>
    /// Reads the FileClose enum result by message number.
    /// </summary>
    public static bool EndStdSvcFileClose(out TStdSvcResultSet oRes, SdrBase aSdr, int aMsgNo) {
      using(SdrReader Hlp_Reader=aSdr.EndCall(aMsgNo)) {
          oRes=(TStdSvcResultSet)(Hlp_Reader.ReadEnum(typeof(TStdSvcResultSet)));
          return Hlp_Reader.EndReading();
      }    
    }
  
    /// <summary>
    /// FileDelete sends a TStdSvcPathName with code 74 and reads a TStdSvcResultSet. The same path
    /// type is the argument of CreateDir, DeleteDir, GetEntries and GetAttribute.
    /// </summary>
    public static bool StdSvcFileDelete(TStdSvcPathName aArg, out TStdSvcResultSet oRes, SdrBase aSdr, int aStation) {
      using(SdrWriter Hlp_Writer = aSdr.CreateWriter()) {
        aArg.Write(Hlp_Writer);
        using(SdrReader Hlp_Reader=aSdr.Call(Hlp_Writer, aStation, 74, false)) {
          oRes=(TStdSvcResultSet)(Hlp_Reader.ReadEnum(typeof(TStdSvcResultSet)));
          return Hlp_Reader.EndReading();
        }
      }
    }
  
    /// <summary>
    /// Completion interface for FileDelete.
    /// </summary>
    public interface IStdSvcFileDeleteDelegate : ISdrCallback {
      void NotifySuccess(int aMsgNo, TStdSvcResultSet aResult, int aUserData);
    }
  
    private class StdSvcFileDeleteCallback: ToolsCommSvcDotNet.IASyncCallback {
      private StdSvcInterface.IStdSvcFileDeleteDelegate mDelegate;
      private SdrBase mSdr;
      public StdSvcFileDeleteCallback(StdSvcInterface.IStdSvcFileDeleteDelegate aDelegate, SdrBase aSdr) {
        mDelegate=aDelegate;
        mSdr=aSdr;
      }
      public void ReceiveReplyASync(int aMsgNo, int aHResult, ref byte[] aRets, int aUserData) {
        try {
          mSdr.CheckHResult(aHResult);
          using(SdrReader Hlp_Reader=mSdr.CreateReader(aRets, aHResult)) {
            // Reads the enum result for the delete.
            TStdSvcResultSet Hlp_Value=(TStdSvcResultSet)(Hlp_Reader.ReadEnum(typeof(TStdSvcResultSet)));
            if (Hlp_Reader.EndReading()) {
              mDelegate.NotifySuccess(aMsgNo, Hlp_Value, aUserData);
            } else {
              mDelegate.NotifyException(aMsgNo, new System.Net.ProtocolViolationException(), aUserData);
            };
          }      
        } catch (Exception e) {
          mDelegate.NotifyException(aMsgNo, e, aUserData);
        }
      }

    }
  
    /// <summary>
    /// Async FileDelete with code 74.
    /// </summary>
    public static int BeginStdSvcFileDelete(TStdSvcPathName aArg, SdrBase aSdr, int aStation, StdSvcInterface.IStdSvcFileDeleteDelegate aDelegate, int aUserdata) {
    StdSvcFileDeleteCallback aCb=null;
    if (aDelegate!=null) { aCb=new StdSvcFileDeleteCallback(aDelegate, aSdr); }
    using (SdrWriter Hlp_Writer = aSdr.CreateWriter()) {    
      aArg.Write(Hlp_Writer);
      return aSdr.BeginCall(Hlp_Writer, aStation, 74, aCb, aUserdata, false);
    }    
    }
  
    /// <summary>
    /// Reads the FileDelete enum result by message number.
    /// </summary>
    public static bool EndStdSvcFileDelete(out TStdSvcResultSet oRes, SdrBase aSdr, int aMsgNo) {
      using(SdrReader Hlp_Reader=aSdr.EndCall(aMsgNo)) {
          oRes=(TStdSvcResultSet)(Hlp_Reader.ReadEnum(typeof(TStdSvcResultSet)));
          return Hlp_Reader.EndReading();
      }    
    }
  
    /// <summary>
    /// FileRead sends a TStdSvcFileReadRequ with code 75 and flag false, and decodes a
    /// TStdSvcFileReadResp.
    /// </summary>
    public static bool StdSvcFileRead(TStdSvcFileReadRequ aArg, out TStdSvcFileReadResp oRes, SdrBase aSdr, int aStation) {
      using(SdrWriter Hlp_Writer = aSdr.CreateWriter()) {
        aArg.Write(Hlp_Writer);
        using(SdrReader Hlp_Reader=aSdr.Call(Hlp_Writer, aStation, 75, false)) {
          oRes=new TStdSvcFileReadResp(); oRes.Read(Hlp_Reader);
          return Hlp_Reader.EndReading();
        }
      }
    }
  
    /// <summary>
    /// Completion interface carrying the TStdSvcFileReadResp.
    /// </summary>
    public interface IStdSvcFileReadDelegate : ISdrCallback {
      void NotifySuccess(int aMsgNo, TStdSvcFileReadResp aResult, int aUserData);
    }
  
    private class StdSvcFileReadCallback: ToolsCommSvcDotNet.IASyncCallback {
      private StdSvcInterface.IStdSvcFileReadDelegate mDelegate;
      private SdrBase mSdr;
      public StdSvcFileReadCallback(StdSvcInterface.IStdSvcFileReadDelegate aDelegate, SdrBase aSdr) {
        mDelegate=aDelegate;
        mSdr=aSdr;
      }
      public void ReceiveReplyASync(int aMsgNo, int aHResult, ref byte[] aRets, int aUserData) {
        try {
          mSdr.CheckHResult(aHResult);
          using(SdrReader Hlp_Reader=mSdr.CreateReader(aRets, aHResult)) {
            // Decodes the read response; it reaches NotifySuccess only once EndReading has
            // accepted the reply.
            TStdSvcFileReadResp Hlp_Value; Hlp_Value=new TStdSvcFileReadResp(); Hlp_Value.Read(Hlp_Reader);
            if (Hlp_Reader.EndReading()) {
              mDelegate.NotifySuccess(aMsgNo, Hlp_Value, aUserData);
            } else {
              mDelegate.NotifyException(aMsgNo, new System.Net.ProtocolViolationException(), aUserData);
            };
          }      
        } catch (Exception e) {
          mDelegate.NotifyException(aMsgNo, e, aUserData);
        }
      }

    }
  
    /// <summary>
    /// Async FileRead with code 75.
    /// </summary>
    public static int BeginStdSvcFileRead(TStdSvcFileReadRequ aArg, SdrBase aSdr, int aStation, StdSvcInterface.IStdSvcFileReadDelegate aDelegate, int aUserdata) {
    StdSvcFileReadCallback aCb=null;
    if (aDelegate!=null) { aCb=new StdSvcFileReadCallback(aDelegate, aSdr); }
    using (SdrWriter Hlp_Writer = aSdr.CreateWriter()) {    
      aArg.Write(Hlp_Writer);
      return aSdr.BeginCall(Hlp_Writer, aStation, 75, aCb, aUserdata, false);
    }    
    }
  
    /// <summary>
    /// Decodes a FileRead reply by message number.
    /// </summary>
    public static bool EndStdSvcFileRead(out TStdSvcFileReadResp oRes, SdrBase aSdr, int aMsgNo) {
      using(SdrReader Hlp_Reader=aSdr.EndCall(aMsgNo)) {
          oRes=new TStdSvcFileReadResp(); oRes.Read(Hlp_Reader);
          return Hlp_Reader.EndReading();
      }    
    }
  
    /// <summary>
    /// FileWrite sends a TStdSvcFileWriteRequ with code 76 and decodes a TStdSvcFileWriteResp.
    /// </summary>
    public static bool StdSvcFileWrite(TStdSvcFileWriteRequ aArg, out TStdSvcFileWriteResp oRes, SdrBase aSdr, int aStation) {
      using(SdrWriter Hlp_Writer = aSdr.CreateWriter()) {
        aArg.Write(Hlp_Writer);
        using(SdrReader Hlp_Reader=aSdr.Call(Hlp_Writer, aStation, 76, false)) {
          oRes=new TStdSvcFileWriteResp(); oRes.Read(Hlp_Reader);
          return Hlp_Reader.EndReading();
        }
      }
    }
  
    /// <summary>
    /// Completion interface for FileWrite.
    /// </summary>
    public interface IStdSvcFileWriteDelegate : ISdrCallback {
      void NotifySuccess(int aMsgNo, TStdSvcFileWriteResp aResult, int aUserData);
    }
  
    private class StdSvcFileWriteCallback: ToolsCommSvcDotNet.IASyncCallback {
      private StdSvcInterface.IStdSvcFileWriteDelegate mDelegate;
      private SdrBase mSdr;
      public StdSvcFileWriteCallback(StdSvcInterface.IStdSvcFileWriteDelegate aDelegate, SdrBase aSdr) {
        mDelegate=aDelegate;
        mSdr=aSdr;
      }
      public void ReceiveReplyASync(int aMsgNo, int aHResult, ref byte[] aRets, int aUserData) {
        try {
          mSdr.CheckHResult(aHResult);
          using(SdrReader Hlp_Reader=mSdr.CreateReader(aRets, aHResult)) {
            // Decodes the write response into a new object.
            TStdSvcFileWriteResp Hlp_Value; Hlp_Value=new TStdSvcFileWriteResp(); Hlp_Value.Read(Hlp_Reader);
            if (Hlp_Reader.EndReading()) {
              mDelegate.NotifySuccess(aMsgNo, Hlp_Value, aUserData);
            } else {
              mDelegate.NotifyException(aMsgNo, new System.Net.ProtocolViolationException(), aUserData);
            };
          }      
        } catch (Exception e) {
          mDelegate.NotifyException(aMsgNo, e, aUserData);
        }
      }

    }
  
    /// <summary>
    /// Async FileWrite with code 76.
    /// </summary>
    public static int BeginStdSvcFileWrite(TStdSvcFileWriteRequ aArg, SdrBase aSdr, int aStation, StdSvcInterface.IStdSvcFileWriteDelegate aDelegate, int aUserdata) {
    StdSvcFileWriteCallback aCb=null;
    if (aDelegate!=null) { aCb=new StdSvcFileWriteCallback(aDelegate, aSdr); }
    using (SdrWriter Hlp_Writer = aSdr.CreateWriter()) {    
      aArg.Write(Hlp_Writer);
      return aSdr.BeginCall(Hlp_Writer, aStation, 76, aCb, aUserdata, false);
    }    
    }
  
    /// <summary>
    /// Decodes a FileWrite reply by message number.
    /// </summary>
    public static bool EndStdSvcFileWrite(out TStdSvcFileWriteResp oRes, SdrBase aSdr, int aMsgNo) {
      using(SdrReader Hlp_Reader=aSdr.EndCall(aMsgNo)) {
          oRes=new TStdSvcFileWriteResp(); oRes.Read(Hlp_Reader);
          return Hlp_Reader.EndReading();
      }    
    }
  
    /// <summary>
    /// FileSeek sends a TStdSvcFileSeekRequ with code 77 and decodes a TStdSvcFileSeekResp.
    /// </summary>
    public static bool StdSvcFileSeek(TStdSvcFileSeekRequ aArg, out TStdSvcFileSeekResp oRes, SdrBase aSdr, int aStation) {
      using(SdrWriter Hlp_Writer = aSdr.CreateWriter()) {
        aArg.Write(Hlp_Writer);
        using(SdrReader Hlp_Reader=aSdr.Call(Hlp_Writer, aStation, 77, false)) {
          oRes=new TStdSvcFileSeekResp(); oRes.Read(Hlp_Reader);
          return Hlp_Reader.EndReading();
        }
      }
    }
  
    /// <summary>
    /// Completion interface for FileSeek.
    /// </summary>
    public interface IStdSvcFileSeekDelegate : ISdrCallback {
      void NotifySuccess(int aMsgNo, TStdSvcFileSeekResp aResult, int aUserData);
    }
  
    private class StdSvcFileSeekCallback: ToolsCommSvcDotNet.IASyncCallback {
      private StdSvcInterface.IStdSvcFileSeekDelegate mDelegate;
      private SdrBase mSdr;
      public StdSvcFileSeekCallback(StdSvcInterface.IStdSvcFileSeekDelegate aDelegate, SdrBase aSdr) {
        mDelegate=aDelegate;
        mSdr=aSdr;
      }
      public void ReceiveReplyASync(int aMsgNo, int aHResult, ref byte[] aRets, int aUserData) {
        try {
          mSdr.CheckHResult(aHResult);
          using(SdrReader Hlp_Reader=mSdr.CreateReader(aRets, aHResult)) {
            // Decodes the seek response before EndReading is checked.
            TStdSvcFileSeekResp Hlp_Value; Hlp_Value=new TStdSvcFileSeekResp(); Hlp_Value.Read(Hlp_Reader);
            if (Hlp_Reader.EndReading()) {
              mDelegate.NotifySuccess(aMsgNo, Hlp_Value, aUserData);
            } else {
              mDelegate.NotifyException(aMsgNo, new System.Net.ProtocolViolationException(), aUserData);
            };
          }      
        } catch (Exception e) {
          mDelegate.NotifyException(aMsgNo, e, aUserData);
        }
      }

    }
  
    /// <summary>
    /// Async FileSeek with code 77.
    /// </summary>
    public static int BeginStdSvcFileSeek(TStdSvcFileSeekRequ aArg, SdrBase aSdr, int aStation, StdSvcInterface.IStdSvcFileSeekDelegate aDelegate, int aUserdata) {
    StdSvcFileSeekCallback aCb=null;
    if (aDelegate!=null) { aCb=new StdSvcFileSeekCallback(aDelegate, aSdr); }
    using (SdrWriter Hlp_Writer = aSdr.CreateWriter()) {    
      aArg.Write(Hlp_Writer);
      return aSdr.BeginCall(Hlp_Writer, aStation, 77, aCb, aUserdata, false);
    }    
    }
  
    /// <summary>
    /// Decodes a FileSeek reply by message number.
    /// </summary>
    public static bool EndStdSvcFileSeek(out TStdSvcFileSeekResp oRes, SdrBase aSdr, int aMsgNo) {
      using(SdrReader Hlp_Reader=aSdr.EndCall(aMsgNo)) {
          oRes=new TStdSvcFileSeekResp(); oRes.Read(Hlp_Reader);
          return Hlp_Reader.EndReading();
      }    
    }
  
    /// <summary>
    /// FileCopy takes a TStdSvcRenameRequ, the same type as FileRename, and sends it with code 78.
    /// The two operations differ here only in that code.
    /// </summary>
    public static bool StdSvcFileCopy(TStdSvcRenameRequ aArg, out TStdSvcResultSet oRes, SdrBase aSdr, int aStation) {
      using(SdrWriter Hlp_Writer = aSdr.CreateWriter()) {
        aArg.Write(Hlp_Writer);
        using(SdrReader Hlp_Reader=aSdr.Call(Hlp_Writer, aStation, 78, false)) {
          oRes=(TStdSvcResultSet)(Hlp_Reader.ReadEnum(typeof(TStdSvcResultSet)));
          return Hlp_Reader.EndReading();
        }
      }
    }
  
    /// <summary>
    /// Completion interface for FileCopy.
    /// </summary>
    public interface IStdSvcFileCopyDelegate : ISdrCallback {
      void NotifySuccess(int aMsgNo, TStdSvcResultSet aResult, int aUserData);
    }
  
    private class StdSvcFileCopyCallback: ToolsCommSvcDotNet.IASyncCallback {
      private StdSvcInterface.IStdSvcFileCopyDelegate mDelegate;
      private SdrBase mSdr;
      public StdSvcFileCopyCallback(StdSvcInterface.IStdSvcFileCopyDelegate aDelegate, SdrBase aSdr) {
        mDelegate=aDelegate;
        mSdr=aSdr;
      }
      public void ReceiveReplyASync(int aMsgNo, int aHResult, ref byte[] aRets, int aUserData) {
        try {
          mSdr.CheckHResult(aHResult);
          using(SdrReader Hlp_Reader=mSdr.CreateReader(aRets, aHResult)) {
            // Reads the copy's enum result.
            TStdSvcResultSet Hlp_Value=(TStdSvcResultSet)(Hlp_Reader.ReadEnum(typeof(TStdSvcResultSet)));
            if (Hlp_Reader.EndReading()) {
              mDelegate.NotifySuccess(aMsgNo, Hlp_Value, aUserData);
            } else {
              mDelegate.NotifyException(aMsgNo, new System.Net.ProtocolViolationException(), aUserData);
            };
          }      
        } catch (Exception e) {
          mDelegate.NotifyException(aMsgNo, e, aUserData);
        }
      }

    }
  
    /// <summary>
    /// Async FileCopy with code 78.
    /// </summary>
    public static int BeginStdSvcFileCopy(TStdSvcRenameRequ aArg, SdrBase aSdr, int aStation, StdSvcInterface.IStdSvcFileCopyDelegate aDelegate, int aUserdata) {
    StdSvcFileCopyCallback aCb=null;
    if (aDelegate!=null) { aCb=new StdSvcFileCopyCallback(aDelegate, aSdr); }
    using (SdrWriter Hlp_Writer = aSdr.CreateWriter()) {    
      aArg.Write(Hlp_Writer);
      return aSdr.BeginCall(Hlp_Writer, aStation, 78, aCb, aUserdata, false);
    }    
    }
  
    /// <summary>
    /// Reads the FileCopy enum result by message number.
    /// </summary>
    public static bool EndStdSvcFileCopy(out TStdSvcResultSet oRes, SdrBase aSdr, int aMsgNo) {
      using(SdrReader Hlp_Reader=aSdr.EndCall(aMsgNo)) {
          oRes=(TStdSvcResultSet)(Hlp_Reader.ReadEnum(typeof(TStdSvcResultSet)));
          return Hlp_Reader.EndReading();
      }    
    }
  
    /// <summary>
    /// CreateDir sends a TStdSvcPathName with code 79 and reads a TStdSvcResultSet.
    /// </summary>
    public static bool StdSvcCreateDir(TStdSvcPathName aArg, out TStdSvcResultSet oRes, SdrBase aSdr, int aStation) {
      using(SdrWriter Hlp_Writer = aSdr.CreateWriter()) {
        aArg.Write(Hlp_Writer);
        using(SdrReader Hlp_Reader=aSdr.Call(Hlp_Writer, aStation, 79, false)) {
          oRes=(TStdSvcResultSet)(Hlp_Reader.ReadEnum(typeof(TStdSvcResultSet)));
          return Hlp_Reader.EndReading();
        }
      }
    }
  
    /// <summary>
    /// Completion interface for CreateDir.
    /// </summary>
    public interface IStdSvcCreateDirDelegate : ISdrCallback {
      void NotifySuccess(int aMsgNo, TStdSvcResultSet aResult, int aUserData);
    }
  
    private class StdSvcCreateDirCallback: ToolsCommSvcDotNet.IASyncCallback {
      private StdSvcInterface.IStdSvcCreateDirDelegate mDelegate;
      private SdrBase mSdr;
      public StdSvcCreateDirCallback(StdSvcInterface.IStdSvcCreateDirDelegate aDelegate, SdrBase aSdr) {
        mDelegate=aDelegate;
        mSdr=aSdr;
      }
      public void ReceiveReplyASync(int aMsgNo, int aHResult, ref byte[] aRets, int aUserData) {
        try {
          mSdr.CheckHResult(aHResult);
          using(SdrReader Hlp_Reader=mSdr.CreateReader(aRets, aHResult)) {
            // Reads the enum result for the created directory.
            TStdSvcResultSet Hlp_Value=(TStdSvcResultSet)(Hlp_Reader.ReadEnum(typeof(TStdSvcResultSet)));
            if (Hlp_Reader.EndReading()) {
              mDelegate.NotifySuccess(aMsgNo, Hlp_Value, aUserData);
            } else {
              mDelegate.NotifyException(aMsgNo, new System.Net.ProtocolViolationException(), aUserData);
            };
          }      
        } catch (Exception e) {
          mDelegate.NotifyException(aMsgNo, e, aUserData);
        }
      }

    }
  
    /// <summary>
    /// Async CreateDir with code 79.
    /// </summary>
    public static int BeginStdSvcCreateDir(TStdSvcPathName aArg, SdrBase aSdr, int aStation, StdSvcInterface.IStdSvcCreateDirDelegate aDelegate, int aUserdata) {
    StdSvcCreateDirCallback aCb=null;
    if (aDelegate!=null) { aCb=new StdSvcCreateDirCallback(aDelegate, aSdr); }
    using (SdrWriter Hlp_Writer = aSdr.CreateWriter()) {    
      aArg.Write(Hlp_Writer);
      return aSdr.BeginCall(Hlp_Writer, aStation, 79, aCb, aUserdata, false);
    }    
    }
  
    /// <summary>
    /// Reads the CreateDir enum result by message number.
    /// </summary>
    public static bool EndStdSvcCreateDir(out TStdSvcResultSet oRes, SdrBase aSdr, int aMsgNo) {
      using(SdrReader Hlp_Reader=aSdr.EndCall(aMsgNo)) {
          oRes=(TStdSvcResultSet)(Hlp_Reader.ReadEnum(typeof(TStdSvcResultSet)));
          return Hlp_Reader.EndReading();
      }    
    }
  
    /// <summary>
    /// RenameDir reuses TStdSvcRenameRequ with code 80; its request is built the same way as for
    /// FileRename.
    /// </summary>
    public static bool StdSvcRenameDir(TStdSvcRenameRequ aArg, out TStdSvcResultSet oRes, SdrBase aSdr, int aStation) {
      using(SdrWriter Hlp_Writer = aSdr.CreateWriter()) {
        aArg.Write(Hlp_Writer);
        using(SdrReader Hlp_Reader=aSdr.Call(Hlp_Writer, aStation, 80, false)) {
          oRes=(TStdSvcResultSet)(Hlp_Reader.ReadEnum(typeof(TStdSvcResultSet)));
          return Hlp_Reader.EndReading();
        }
      }
    }
  
    /// <summary>
    /// Completion interface for RenameDir.
    /// </summary>
    public interface IStdSvcRenameDirDelegate : ISdrCallback {
      void NotifySuccess(int aMsgNo, TStdSvcResultSet aResult, int aUserData);
    }
  
    private class StdSvcRenameDirCallback: ToolsCommSvcDotNet.IASyncCallback {
      private StdSvcInterface.IStdSvcRenameDirDelegate mDelegate;
      private SdrBase mSdr;
      public StdSvcRenameDirCallback(StdSvcInterface.IStdSvcRenameDirDelegate aDelegate, SdrBase aSdr) {
        mDelegate=aDelegate;
        mSdr=aSdr;
      }
      public void ReceiveReplyASync(int aMsgNo, int aHResult, ref byte[] aRets, int aUserData) {
        try {
          mSdr.CheckHResult(aHResult);
          using(SdrReader Hlp_Reader=mSdr.CreateReader(aRets, aHResult)) {
            // Reads the enum result of the directory rename.
            TStdSvcResultSet Hlp_Value=(TStdSvcResultSet)(Hlp_Reader.ReadEnum(typeof(TStdSvcResultSet)));
            if (Hlp_Reader.EndReading()) {
              mDelegate.NotifySuccess(aMsgNo, Hlp_Value, aUserData);
            } else {
              mDelegate.NotifyException(aMsgNo, new System.Net.ProtocolViolationException(), aUserData);
            };
          }      
        } catch (Exception e) {
          mDelegate.NotifyException(aMsgNo, e, aUserData);
        }
      }

    }
  
    /// <summary>
    /// Async RenameDir with code 80.
    /// </summary>
    public static int BeginStdSvcRenameDir(TStdSvcRenameRequ aArg, SdrBase aSdr, int aStation, StdSvcInterface.IStdSvcRenameDirDelegate aDelegate, int aUserdata) {
    StdSvcRenameDirCallback aCb=null;
    if (aDelegate!=null) { aCb=new StdSvcRenameDirCallback(aDelegate, aSdr); }
    using (SdrWriter Hlp_Writer = aSdr.CreateWriter()) {    
      aArg.Write(Hlp_Writer);
      return aSdr.BeginCall(Hlp_Writer, aStation, 80, aCb, aUserdata, false);
    }    
    }
  
    /// <summary>
    /// Reads the RenameDir enum result by message number.
    /// </summary>
    public static bool EndStdSvcRenameDir(out TStdSvcResultSet oRes, SdrBase aSdr, int aMsgNo) {
      using(SdrReader Hlp_Reader=aSdr.EndCall(aMsgNo)) {
          oRes=(TStdSvcResultSet)(Hlp_Reader.ReadEnum(typeof(TStdSvcResultSet)));
          return Hlp_Reader.EndReading();
      }    
    }
  
    /// <summary>
    /// DeleteDir sends a TStdSvcPathName with code 81 and reads a TStdSvcResultSet.
    /// </summary>
    public static bool StdSvcDeleteDir(TStdSvcPathName aArg, out TStdSvcResultSet oRes, SdrBase aSdr, int aStation) {
      using(SdrWriter Hlp_Writer = aSdr.CreateWriter()) {
        aArg.Write(Hlp_Writer);
        using(SdrReader Hlp_Reader=aSdr.Call(Hlp_Writer, aStation, 81, false)) {
          oRes=(TStdSvcResultSet)(Hlp_Reader.ReadEnum(typeof(TStdSvcResultSet)));
          return Hlp_Reader.EndReading();
        }
      }
    }
  
    /// <summary>
    /// Completion interface for DeleteDir.
    /// </summary>
    public interface IStdSvcDeleteDirDelegate : ISdrCallback {
      void NotifySuccess(int aMsgNo, TStdSvcResultSet aResult, int aUserData);
    }
  
    private class StdSvcDeleteDirCallback: ToolsCommSvcDotNet.IASyncCallback {
      private StdSvcInterface.IStdSvcDeleteDirDelegate mDelegate;
      private SdrBase mSdr;
      public StdSvcDeleteDirCallback(StdSvcInterface.IStdSvcDeleteDirDelegate aDelegate, SdrBase aSdr) {
        mDelegate=aDelegate;
        mSdr=aSdr;
      }
      public void ReceiveReplyASync(int aMsgNo, int aHResult, ref byte[] aRets, int aUserData) {
        try {
          mSdr.CheckHResult(aHResult);
          using(SdrReader Hlp_Reader=mSdr.CreateReader(aRets, aHResult)) {
            // Reads the enum result of the directory delete.
            TStdSvcResultSet Hlp_Value=(TStdSvcResultSet)(Hlp_Reader.ReadEnum(typeof(TStdSvcResultSet)));
            if (Hlp_Reader.EndReading()) {
              mDelegate.NotifySuccess(aMsgNo, Hlp_Value, aUserData);
            } else {
              mDelegate.NotifyException(aMsgNo, new System.Net.ProtocolViolationException(), aUserData);
            };
          }      
        } catch (Exception e) {
          mDelegate.NotifyException(aMsgNo, e, aUserData);
        }
      }

    }
  
    /// <summary>
    /// Async DeleteDir with code 81.
    /// </summary>
    public static int BeginStdSvcDeleteDir(TStdSvcPathName aArg, SdrBase aSdr, int aStation, StdSvcInterface.IStdSvcDeleteDirDelegate aDelegate, int aUserdata) {
    StdSvcDeleteDirCallback aCb=null;
    if (aDelegate!=null) { aCb=new StdSvcDeleteDirCallback(aDelegate, aSdr); }
    using (SdrWriter Hlp_Writer = aSdr.CreateWriter()) {    
      aArg.Write(Hlp_Writer);
      return aSdr.BeginCall(Hlp_Writer, aStation, 81, aCb, aUserdata, false);
    }    
    }
  
    /// <summary>
    /// Reads the DeleteDir enum result by message number.
    /// </summary>
    public static bool EndStdSvcDeleteDir(out TStdSvcResultSet oRes, SdrBase aSdr, int aMsgNo) {
      using(SdrReader Hlp_Reader=aSdr.EndCall(aMsgNo)) {
          oRes=(TStdSvcResultSet)(Hlp_Reader.ReadEnum(typeof(TStdSvcResultSet)));
          return Hlp_Reader.EndReading();
      }    
    }
  
    /// <summary>
    /// CopyDir reuses TStdSvcRenameRequ with code 82 and reads a TStdSvcResultSet.
    /// </summary>
    public static bool StdSvcCopyDir(TStdSvcRenameRequ aArg, out TStdSvcResultSet oRes, SdrBase aSdr, int aStation) {
      using(SdrWriter Hlp_Writer = aSdr.CreateWriter()) {
        aArg.Write(Hlp_Writer);
        using(SdrReader Hlp_Reader=aSdr.Call(Hlp_Writer, aStation, 82, false)) {
          oRes=(TStdSvcResultSet)(Hlp_Reader.ReadEnum(typeof(TStdSvcResultSet)));
          return Hlp_Reader.EndReading();
        }
      }
    }
  
    /// <summary>
    /// Completion interface for CopyDir.
    /// </summary>
    public interface IStdSvcCopyDirDelegate : ISdrCallback {
      void NotifySuccess(int aMsgNo, TStdSvcResultSet aResult, int aUserData);
    }
  
    private class StdSvcCopyDirCallback: ToolsCommSvcDotNet.IASyncCallback {
      private StdSvcInterface.IStdSvcCopyDirDelegate mDelegate;
      private SdrBase mSdr;
      public StdSvcCopyDirCallback(StdSvcInterface.IStdSvcCopyDirDelegate aDelegate, SdrBase aSdr) {
        mDelegate=aDelegate;
        mSdr=aSdr;
      }
      public void ReceiveReplyASync(int aMsgNo, int aHResult, ref byte[] aRets, int aUserData) {
        try {
          mSdr.CheckHResult(aHResult);
          using(SdrReader Hlp_Reader=mSdr.CreateReader(aRets, aHResult)) {
            // Reads the enum result of the directory copy.
            TStdSvcResultSet Hlp_Value=(TStdSvcResultSet)(Hlp_Reader.ReadEnum(typeof(TStdSvcResultSet)));
            if (Hlp_Reader.EndReading()) {
              mDelegate.NotifySuccess(aMsgNo, Hlp_Value, aUserData);
            } else {
              mDelegate.NotifyException(aMsgNo, new System.Net.ProtocolViolationException(), aUserData);
            };
          }      
        } catch (Exception e) {
          mDelegate.NotifyException(aMsgNo, e, aUserData);
        }
      }

    }
  
    /// <summary>
    /// Async CopyDir with code 82.
    /// </summary>
    public static int BeginStdSvcCopyDir(TStdSvcRenameRequ aArg, SdrBase aSdr, int aStation, StdSvcInterface.IStdSvcCopyDirDelegate aDelegate, int aUserdata) {
    StdSvcCopyDirCallback aCb=null;
    if (aDelegate!=null) { aCb=new StdSvcCopyDirCallback(aDelegate, aSdr); }
    using (SdrWriter Hlp_Writer = aSdr.CreateWriter()) {    
      aArg.Write(Hlp_Writer);
      return aSdr.BeginCall(Hlp_Writer, aStation, 82, aCb, aUserdata, false);
    }    
    }
  
    /// <summary>
    /// Reads the CopyDir enum result by message number.
    /// </summary>
    public static bool EndStdSvcCopyDir(out TStdSvcResultSet oRes, SdrBase aSdr, int aMsgNo) {
      using(SdrReader Hlp_Reader=aSdr.EndCall(aMsgNo)) {
          oRes=(TStdSvcResultSet)(Hlp_Reader.ReadEnum(typeof(TStdSvcResultSet)));
          return Hlp_Reader.EndReading();
      }    
    }
  
    /// <summary>
    /// GetEntries sends a TStdSvcPathName with code 83 and the flag true, and decodes a
    /// TStdSvcGetEntriesResp. It is one of the five operations in this class that pass true,
    /// together with EchoL, ReadOversizeProperties, WriteOversizeProperties and GetServiceList.
    /// </summary>
    public static bool StdSvcGetEntries(TStdSvcPathName aArg, out TStdSvcGetEntriesResp oRes, SdrBase aSdr, int aStation) {
      using(SdrWriter Hlp_Writer = aSdr.CreateWriter()) {
        aArg.Write(Hlp_Writer);
        using(SdrReader Hlp_Reader=aSdr.Call(Hlp_Writer, aStation, 83, true)) {
          oRes=new TStdSvcGetEntriesResp(); oRes.Read(Hlp_Reader);
          return Hlp_Reader.EndReading();
        }
      }
    }
  
    /// <summary>
    /// Completion interface carrying the TStdSvcGetEntriesResp.
    /// </summary>
    public interface IStdSvcGetEntriesDelegate : ISdrCallback {
      void NotifySuccess(int aMsgNo, TStdSvcGetEntriesResp aResult, int aUserData);
    }
  
    private class StdSvcGetEntriesCallback: ToolsCommSvcDotNet.IASyncCallback {
      private StdSvcInterface.IStdSvcGetEntriesDelegate mDelegate;
      private SdrBase mSdr;
      public StdSvcGetEntriesCallback(StdSvcInterface.IStdSvcGetEntriesDelegate aDelegate, SdrBase aSdr) {
        mDelegate=aDelegate;
        mSdr=aSdr;
      }
      public void ReceiveReplyASync(int aMsgNo, int aHResult, ref byte[] aRets, int aUserData) {
        try {
          mSdr.CheckHResult(aHResult);
          using(SdrReader Hlp_Reader=mSdr.CreateReader(aRets, aHResult)) {
            // Decodes the directory entries into a new response object.
            TStdSvcGetEntriesResp Hlp_Value; Hlp_Value=new TStdSvcGetEntriesResp(); Hlp_Value.Read(Hlp_Reader);
            if (Hlp_Reader.EndReading()) {
              mDelegate.NotifySuccess(aMsgNo, Hlp_Value, aUserData);
            } else {
              mDelegate.NotifyException(aMsgNo, new System.Net.ProtocolViolationException(), aUserData);
            };
          }      
        } catch (Exception e) {
          mDelegate.NotifyException(aMsgNo, e, aUserData);
        }
      }

    }
  
    /// <summary>
    /// Async GetEntries; passes true with code 83, matching the blocking form.
    /// </summary>
    public static int BeginStdSvcGetEntries(TStdSvcPathName aArg, SdrBase aSdr, int aStation, StdSvcInterface.IStdSvcGetEntriesDelegate aDelegate, int aUserdata) {
    StdSvcGetEntriesCallback aCb=null;
    if (aDelegate!=null) { aCb=new StdSvcGetEntriesCallback(aDelegate, aSdr); }
    using (SdrWriter Hlp_Writer = aSdr.CreateWriter()) {    
      aArg.Write(Hlp_Writer);
      return aSdr.BeginCall(Hlp_Writer, aStation, 83, aCb, aUserdata, true);
    }    
    }
  
    /// <summary>
    /// Decodes a GetEntries reply by message number.
    /// </summary>
    public static bool EndStdSvcGetEntries(out TStdSvcGetEntriesResp oRes, SdrBase aSdr, int aMsgNo) {
      using(SdrReader Hlp_Reader=aSdr.EndCall(aMsgNo)) {
          oRes=new TStdSvcGetEntriesResp(); oRes.Read(Hlp_Reader);
          return Hlp_Reader.EndReading();
      }    
    }
  
    /// <summary>
    /// GetAttribute sends a TStdSvcPathName with code 84 and decodes a TStdSvcGetAttribResp.
    /// SetAttribute uses its own request type and returns only a TStdSvcResultSet.
    /// </summary>
    public static bool StdSvcGetAttribute(TStdSvcPathName aArg, out TStdSvcGetAttribResp oRes, SdrBase aSdr, int aStation) {
      using(SdrWriter Hlp_Writer = aSdr.CreateWriter()) {
        aArg.Write(Hlp_Writer);
        using(SdrReader Hlp_Reader=aSdr.Call(Hlp_Writer, aStation, 84, false)) {
          oRes=new TStdSvcGetAttribResp(); oRes.Read(Hlp_Reader);
          return Hlp_Reader.EndReading();
        }
      }
    }
  
    /// <summary>
    /// Completion interface for GetAttribute.
    /// </summary>
    public interface IStdSvcGetAttributeDelegate : ISdrCallback {
      void NotifySuccess(int aMsgNo, TStdSvcGetAttribResp aResult, int aUserData);
    }
  
    private class StdSvcGetAttributeCallback: ToolsCommSvcDotNet.IASyncCallback {
      private StdSvcInterface.IStdSvcGetAttributeDelegate mDelegate;
      private SdrBase mSdr;
      public StdSvcGetAttributeCallback(StdSvcInterface.IStdSvcGetAttributeDelegate aDelegate, SdrBase aSdr) {
        mDelegate=aDelegate;
        mSdr=aSdr;
      }
      public void ReceiveReplyASync(int aMsgNo, int aHResult, ref byte[] aRets, int aUserData) {
        try {
          mSdr.CheckHResult(aHResult);
          using(SdrReader Hlp_Reader=mSdr.CreateReader(aRets, aHResult)) {
            // Decodes the attribute response before EndReading is checked.
            TStdSvcGetAttribResp Hlp_Value; Hlp_Value=new TStdSvcGetAttribResp(); Hlp_Value.Read(Hlp_Reader);
            if (Hlp_Reader.EndReading()) {
              mDelegate.NotifySuccess(aMsgNo, Hlp_Value, aUserData);
            } else {
              mDelegate.NotifyException(aMsgNo, new System.Net.ProtocolViolationException(), aUserData);
            };
          }      
        } catch (Exception e) {
          mDelegate.NotifyException(aMsgNo, e, aUserData);
        }
      }

    }
  
    /// <summary>
    /// Async GetAttribute with code 84.
    /// </summary>
    public static int BeginStdSvcGetAttribute(TStdSvcPathName aArg, SdrBase aSdr, int aStation, StdSvcInterface.IStdSvcGetAttributeDelegate aDelegate, int aUserdata) {
    StdSvcGetAttributeCallback aCb=null;
    if (aDelegate!=null) { aCb=new StdSvcGetAttributeCallback(aDelegate, aSdr); }
    using (SdrWriter Hlp_Writer = aSdr.CreateWriter()) {    
      aArg.Write(Hlp_Writer);
      return aSdr.BeginCall(Hlp_Writer, aStation, 84, aCb, aUserdata, false);
    }    
    }
  
    /// <summary>
    /// Decodes a GetAttribute reply by message number.
    /// </summary>
    public static bool EndStdSvcGetAttribute(out TStdSvcGetAttribResp oRes, SdrBase aSdr, int aMsgNo) {
      using(SdrReader Hlp_Reader=aSdr.EndCall(aMsgNo)) {
          oRes=new TStdSvcGetAttribResp(); oRes.Read(Hlp_Reader);
          return Hlp_Reader.EndReading();
      }    
    }
  
    /// <summary>
    /// SetAttribute sends a TStdSvcSetAttribRequ with code 85 and reads a TStdSvcResultSet through
    /// ReadEnum.
    /// </summary>
    public static bool StdSvcSetAttribute(TStdSvcSetAttribRequ aArg, out TStdSvcResultSet oRes, SdrBase aSdr, int aStation) {
      using(SdrWriter Hlp_Writer = aSdr.CreateWriter()) {
        aArg.Write(Hlp_Writer);
        using(SdrReader Hlp_Reader=aSdr.Call(Hlp_Writer, aStation, 85, false)) {
          oRes=(TStdSvcResultSet)(Hlp_Reader.ReadEnum(typeof(TStdSvcResultSet)));
          return Hlp_Reader.EndReading();
        }
      }
    }
  
    /// <summary>
    /// Completion interface for SetAttribute.
    /// </summary>
    public interface IStdSvcSetAttributeDelegate : ISdrCallback {
      void NotifySuccess(int aMsgNo, TStdSvcResultSet aResult, int aUserData);
    }
  
    private class StdSvcSetAttributeCallback: ToolsCommSvcDotNet.IASyncCallback {
      private StdSvcInterface.IStdSvcSetAttributeDelegate mDelegate;
      private SdrBase mSdr;
      public StdSvcSetAttributeCallback(StdSvcInterface.IStdSvcSetAttributeDelegate aDelegate, SdrBase aSdr) {
        mDelegate=aDelegate;
        mSdr=aSdr;
      }
      public void ReceiveReplyASync(int aMsgNo, int aHResult, ref byte[] aRets, int aUserData) {
        try {
          mSdr.CheckHResult(aHResult);
          using(SdrReader Hlp_Reader=mSdr.CreateReader(aRets, aHResult)) {
            // Reads the enum result of the attribute change.
            TStdSvcResultSet Hlp_Value=(TStdSvcResultSet)(Hlp_Reader.ReadEnum(typeof(TStdSvcResultSet)));
            if (Hlp_Reader.EndReading()) {
              mDelegate.NotifySuccess(aMsgNo, Hlp_Value, aUserData);
            } else {
              mDelegate.NotifyException(aMsgNo, new System.Net.ProtocolViolationException(), aUserData);
            };
          }      
        } catch (Exception e) {
          mDelegate.NotifyException(aMsgNo, e, aUserData);
        }
      }

    }
  
    /// <summary>
    /// Async SetAttribute with code 85.
    /// </summary>
    public static int BeginStdSvcSetAttribute(TStdSvcSetAttribRequ aArg, SdrBase aSdr, int aStation, StdSvcInterface.IStdSvcSetAttributeDelegate aDelegate, int aUserdata) {
    StdSvcSetAttributeCallback aCb=null;
    if (aDelegate!=null) { aCb=new StdSvcSetAttributeCallback(aDelegate, aSdr); }
    using (SdrWriter Hlp_Writer = aSdr.CreateWriter()) {    
      aArg.Write(Hlp_Writer);
      return aSdr.BeginCall(Hlp_Writer, aStation, 85, aCb, aUserdata, false);
    }    
    }
  
    /// <summary>
    /// Reads the SetAttribute enum result by message number.
    /// </summary>
    public static bool EndStdSvcSetAttribute(out TStdSvcResultSet oRes, SdrBase aSdr, int aMsgNo) {
      using(SdrReader Hlp_Reader=aSdr.EndCall(aMsgNo)) {
          oRes=(TStdSvcResultSet)(Hlp_Reader.ReadEnum(typeof(TStdSvcResultSet)));
          return Hlp_Reader.EndReading();
      }    
    }
  
    /// <summary>
    /// GetSystemTime sends a TSdrVoid with code 150 and decodes a TStdSvcSysTimeResp. SetSystemTime
    /// takes a separate request type and answers with a bool.
    /// </summary>
    public static bool StdSvcGetSystemTime(TSdrVoid aArg, out TStdSvcSysTimeResp oRes, SdrBase aSdr, int aStation) {
      using(SdrWriter Hlp_Writer = aSdr.CreateWriter()) {
        aArg.Write(Hlp_Writer);
        using(SdrReader Hlp_Reader=aSdr.Call(Hlp_Writer, aStation, 150, false)) {
          oRes=new TStdSvcSysTimeResp(); oRes.Read(Hlp_Reader);
          return Hlp_Reader.EndReading();
        }
      }
    }
  
    /// <summary>
    /// Completion interface carrying the TStdSvcSysTimeResp.
    /// </summary>
    public interface IStdSvcGetSystemTimeDelegate : ISdrCallback {
      void NotifySuccess(int aMsgNo, TStdSvcSysTimeResp aResult, int aUserData);
    }
  
    private class StdSvcGetSystemTimeCallback: ToolsCommSvcDotNet.IASyncCallback {
      private StdSvcInterface.IStdSvcGetSystemTimeDelegate mDelegate;
      private SdrBase mSdr;
      public StdSvcGetSystemTimeCallback(StdSvcInterface.IStdSvcGetSystemTimeDelegate aDelegate, SdrBase aSdr) {
        mDelegate=aDelegate;
        mSdr=aSdr;
      }
      public void ReceiveReplyASync(int aMsgNo, int aHResult, ref byte[] aRets, int aUserData) {
        try {
          mSdr.CheckHResult(aHResult);
          using(SdrReader Hlp_Reader=mSdr.CreateReader(aRets, aHResult)) {
            // Decodes the time response into a new object.
            TStdSvcSysTimeResp Hlp_Value; Hlp_Value=new TStdSvcSysTimeResp(); Hlp_Value.Read(Hlp_Reader);
            if (Hlp_Reader.EndReading()) {
              mDelegate.NotifySuccess(aMsgNo, Hlp_Value, aUserData);
            } else {
              mDelegate.NotifyException(aMsgNo, new System.Net.ProtocolViolationException(), aUserData);
            };
          }      
        } catch (Exception e) {
          mDelegate.NotifyException(aMsgNo, e, aUserData);
        }
      }

    }
  
    /// <summary>
    /// Async GetSystemTime with code 150.
    /// </summary>
    public static int BeginStdSvcGetSystemTime(TSdrVoid aArg, SdrBase aSdr, int aStation, StdSvcInterface.IStdSvcGetSystemTimeDelegate aDelegate, int aUserdata) {
    StdSvcGetSystemTimeCallback aCb=null;
    if (aDelegate!=null) { aCb=new StdSvcGetSystemTimeCallback(aDelegate, aSdr); }
    using (SdrWriter Hlp_Writer = aSdr.CreateWriter()) {    
      aArg.Write(Hlp_Writer);
      return aSdr.BeginCall(Hlp_Writer, aStation, 150, aCb, aUserdata, false);
    }    
    }
  
    /// <summary>
    /// Decodes a GetSystemTime reply by message number.
    /// </summary>
    public static bool EndStdSvcGetSystemTime(out TStdSvcSysTimeResp oRes, SdrBase aSdr, int aMsgNo) {
      using(SdrReader Hlp_Reader=aSdr.EndCall(aMsgNo)) {
          oRes=new TStdSvcSysTimeResp(); oRes.Read(Hlp_Reader);
          return Hlp_Reader.EndReading();
      }    
    }
  
    /// <summary>
    /// SetSystemTime sends a TStdSvcSysTimeRequ with code 151 and reads a bool. As with SetRoute
    /// and Reset, that bool is separate from the EndReading result the method returns.
    /// </summary>
    public static bool StdSvcSetSystemTime(TStdSvcSysTimeRequ aArg, out bool oRes, SdrBase aSdr, int aStation) {
      using(SdrWriter Hlp_Writer = aSdr.CreateWriter()) {
        aArg.Write(Hlp_Writer);
        using(SdrReader Hlp_Reader=aSdr.Call(Hlp_Writer, aStation, 151, false)) {
          oRes =         Hlp_Reader.ReadBool();
          return Hlp_Reader.EndReading();
        }
      }
    }
  
    /// <summary>
    /// Completion interface for SetSystemTime, carrying the reply's bool.
    /// </summary>
    public interface IStdSvcSetSystemTimeDelegate : ISdrCallback {
      void NotifySuccess(int aMsgNo, bool aResult, int aUserData);
    }
  
    private class StdSvcSetSystemTimeCallback: ToolsCommSvcDotNet.IASyncCallback {
      private StdSvcInterface.IStdSvcSetSystemTimeDelegate mDelegate;
      private SdrBase mSdr;
      public StdSvcSetSystemTimeCallback(StdSvcInterface.IStdSvcSetSystemTimeDelegate aDelegate, SdrBase aSdr) {
        mDelegate=aDelegate;
        mSdr=aSdr;
      }
      public void ReceiveReplyASync(int aMsgNo, int aHResult, ref byte[] aRets, int aUserData) {
        try {
          mSdr.CheckHResult(aHResult);
          using(SdrReader Hlp_Reader=mSdr.CreateReader(aRets, aHResult)) {
            // Reads the bool before EndReading decides whether it is delivered.
            bool Hlp_Value=Hlp_Reader.ReadBool();
            if (Hlp_Reader.EndReading()) {
              mDelegate.NotifySuccess(aMsgNo, Hlp_Value, aUserData);
            } else {
              mDelegate.NotifyException(aMsgNo, new System.Net.ProtocolViolationException(), aUserData);
            };
          }      
        } catch (Exception e) {
          mDelegate.NotifyException(aMsgNo, e, aUserData);
        }
      }

    }
  
    /// <summary>
    /// Async SetSystemTime with code 151.
    /// </summary>
    public static int BeginStdSvcSetSystemTime(TStdSvcSysTimeRequ aArg, SdrBase aSdr, int aStation, StdSvcInterface.IStdSvcSetSystemTimeDelegate aDelegate, int aUserdata) {
    StdSvcSetSystemTimeCallback aCb=null;
    if (aDelegate!=null) { aCb=new StdSvcSetSystemTimeCallback(aDelegate, aSdr); }
    using (SdrWriter Hlp_Writer = aSdr.CreateWriter()) {    
      aArg.Write(Hlp_Writer);
      return aSdr.BeginCall(Hlp_Writer, aStation, 151, aCb, aUserdata, false);
    }    
    }
  
    /// <summary>
    /// Reads the SetSystemTime bool by message number.
    /// </summary>
    public static bool EndStdSvcSetSystemTime(out bool oRes, SdrBase aSdr, int aMsgNo) {
      using(SdrReader Hlp_Reader=aSdr.EndCall(aMsgNo)) {
          oRes =         Hlp_Reader.ReadBool();
          return Hlp_Reader.EndReading();
      }    
    }
  
    /// <summary>
    /// GetFirmwareVersion sends a TSdrVoid with code 152 and decodes a TStdSvcStringResp. The same
    /// response type is shared with GetCPUType, GetSystemName, GetSerialNumber and
    /// GetSoftwareVersion, which differ only in their codes.
    /// </summary>
    public static bool StdSvcGetFirmwareVersion(TSdrVoid aArg, out TStdSvcStringResp oRes, SdrBase aSdr, int aStation) {
      using(SdrWriter Hlp_Writer = aSdr.CreateWriter()) {
        aArg.Write(Hlp_Writer);
        using(SdrReader Hlp_Reader=aSdr.Call(Hlp_Writer, aStation, 152, false)) {
          oRes=new TStdSvcStringResp(); oRes.Read(Hlp_Reader);
          return Hlp_Reader.EndReading();
        }
      }
    }
  
    /// <summary>
    /// Completion interface for GetFirmwareVersion, carrying the shared string response type.
    /// </summary>
    public interface IStdSvcGetFirmwareVersionDelegate : ISdrCallback {
      void NotifySuccess(int aMsgNo, TStdSvcStringResp aResult, int aUserData);
    }
  
    private class StdSvcGetFirmwareVersionCallback: ToolsCommSvcDotNet.IASyncCallback {
      private StdSvcInterface.IStdSvcGetFirmwareVersionDelegate mDelegate;
      private SdrBase mSdr;
      public StdSvcGetFirmwareVersionCallback(StdSvcInterface.IStdSvcGetFirmwareVersionDelegate aDelegate, SdrBase aSdr) {
        mDelegate=aDelegate;
        mSdr=aSdr;
      }
      public void ReceiveReplyASync(int aMsgNo, int aHResult, ref byte[] aRets, int aUserData) {
        try {
          mSdr.CheckHResult(aHResult);
          using(SdrReader Hlp_Reader=mSdr.CreateReader(aRets, aHResult)) {
            // Decodes the shared string response.
            TStdSvcStringResp Hlp_Value; Hlp_Value=new TStdSvcStringResp(); Hlp_Value.Read(Hlp_Reader);
            if (Hlp_Reader.EndReading()) {
              mDelegate.NotifySuccess(aMsgNo, Hlp_Value, aUserData);
            } else {
              mDelegate.NotifyException(aMsgNo, new System.Net.ProtocolViolationException(), aUserData);
            };
          }      
        } catch (Exception e) {
          mDelegate.NotifyException(aMsgNo, e, aUserData);
        }
      }

    }
  
    /// <summary>
    /// Async GetFirmwareVersion with code 152.
    /// </summary>
    public static int BeginStdSvcGetFirmwareVersion(TSdrVoid aArg, SdrBase aSdr, int aStation, StdSvcInterface.IStdSvcGetFirmwareVersionDelegate aDelegate, int aUserdata) {
    StdSvcGetFirmwareVersionCallback aCb=null;
    if (aDelegate!=null) { aCb=new StdSvcGetFirmwareVersionCallback(aDelegate, aSdr); }
    using (SdrWriter Hlp_Writer = aSdr.CreateWriter()) {    
      aArg.Write(Hlp_Writer);
      return aSdr.BeginCall(Hlp_Writer, aStation, 152, aCb, aUserdata, false);
    }    
    }
  
    /// <summary>
    /// Decodes a GetFirmwareVersion reply by message number.
    /// </summary>
    public static bool EndStdSvcGetFirmwareVersion(out TStdSvcStringResp oRes, SdrBase aSdr, int aMsgNo) {
      using(SdrReader Hlp_Reader=aSdr.EndCall(aMsgNo)) {
          oRes=new TStdSvcStringResp(); oRes.Read(Hlp_Reader);
          return Hlp_Reader.EndReading();
      }    
    }
  
    /// <summary>
    /// GetCPUType is identical in shape to GetFirmwareVersion but uses code 153.
    /// </summary>
    public static bool StdSvcGetCPUType(TSdrVoid aArg, out TStdSvcStringResp oRes, SdrBase aSdr, int aStation) {
      using(SdrWriter Hlp_Writer = aSdr.CreateWriter()) {
        aArg.Write(Hlp_Writer);
        using(SdrReader Hlp_Reader=aSdr.Call(Hlp_Writer, aStation, 153, false)) {
          oRes=new TStdSvcStringResp(); oRes.Read(Hlp_Reader);
          return Hlp_Reader.EndReading();
        }
      }
    }
  
    /// <summary>
    /// Completion interface for GetCPUType.
    /// </summary>
    public interface IStdSvcGetCPUTypeDelegate : ISdrCallback {
      void NotifySuccess(int aMsgNo, TStdSvcStringResp aResult, int aUserData);
    }
  
    private class StdSvcGetCPUTypeCallback: ToolsCommSvcDotNet.IASyncCallback {
      private StdSvcInterface.IStdSvcGetCPUTypeDelegate mDelegate;
      private SdrBase mSdr;
      public StdSvcGetCPUTypeCallback(StdSvcInterface.IStdSvcGetCPUTypeDelegate aDelegate, SdrBase aSdr) {
        mDelegate=aDelegate;
        mSdr=aSdr;
      }
      public void ReceiveReplyASync(int aMsgNo, int aHResult, ref byte[] aRets, int aUserData) {
        try {
          mSdr.CheckHResult(aHResult);
          using(SdrReader Hlp_Reader=mSdr.CreateReader(aRets, aHResult)) {
            // Decodes the string response for this request.
            TStdSvcStringResp Hlp_Value; Hlp_Value=new TStdSvcStringResp(); Hlp_Value.Read(Hlp_Reader);
            if (Hlp_Reader.EndReading()) {
              mDelegate.NotifySuccess(aMsgNo, Hlp_Value, aUserData);
            } else {
              mDelegate.NotifyException(aMsgNo, new System.Net.ProtocolViolationException(), aUserData);
            };
          }      
        } catch (Exception e) {
          mDelegate.NotifyException(aMsgNo, e, aUserData);
        }
      }

    }
  
    /// <summary>
    /// Async GetCPUType with code 153.
    /// </summary>
    public static int BeginStdSvcGetCPUType(TSdrVoid aArg, SdrBase aSdr, int aStation, StdSvcInterface.IStdSvcGetCPUTypeDelegate aDelegate, int aUserdata) {
    StdSvcGetCPUTypeCallback aCb=null;
    if (aDelegate!=null) { aCb=new StdSvcGetCPUTypeCallback(aDelegate, aSdr); }
    using (SdrWriter Hlp_Writer = aSdr.CreateWriter()) {    
      aArg.Write(Hlp_Writer);
      return aSdr.BeginCall(Hlp_Writer, aStation, 153, aCb, aUserdata, false);
    }    
    }
  
    /// <summary>
    /// Decodes a GetCPUType reply by message number.
    /// </summary>
    public static bool EndStdSvcGetCPUType(out TStdSvcStringResp oRes, SdrBase aSdr, int aMsgNo) {
      using(SdrReader Hlp_Reader=aSdr.EndCall(aMsgNo)) {
          oRes=new TStdSvcStringResp(); oRes.Read(Hlp_Reader);
          return Hlp_Reader.EndReading();
      }    
    }
  
    /// <summary>
    /// GetSystemName sends a TSdrVoid with code 154 and decodes a TStdSvcStringResp.
    /// </summary>
    public static bool StdSvcGetSystemName(TSdrVoid aArg, out TStdSvcStringResp oRes, SdrBase aSdr, int aStation) {
      using(SdrWriter Hlp_Writer = aSdr.CreateWriter()) {
        aArg.Write(Hlp_Writer);
        using(SdrReader Hlp_Reader=aSdr.Call(Hlp_Writer, aStation, 154, false)) {
          oRes=new TStdSvcStringResp(); oRes.Read(Hlp_Reader);
          return Hlp_Reader.EndReading();
        }
      }
    }
  
    /// <summary>
    /// Completion interface for GetSystemName.
    /// </summary>
    public interface IStdSvcGetSystemNameDelegate : ISdrCallback {
      void NotifySuccess(int aMsgNo, TStdSvcStringResp aResult, int aUserData);
    }
  
    private class StdSvcGetSystemNameCallback: ToolsCommSvcDotNet.IASyncCallback {
      private StdSvcInterface.IStdSvcGetSystemNameDelegate mDelegate;
      private SdrBase mSdr;
      public StdSvcGetSystemNameCallback(StdSvcInterface.IStdSvcGetSystemNameDelegate aDelegate, SdrBase aSdr) {
        mDelegate=aDelegate;
        mSdr=aSdr;
      }
      public void ReceiveReplyASync(int aMsgNo, int aHResult, ref byte[] aRets, int aUserData) {
        try {
          mSdr.CheckHResult(aHResult);
          using(SdrReader Hlp_Reader=mSdr.CreateReader(aRets, aHResult)) {
            // Decodes the string response for this request.
            TStdSvcStringResp Hlp_Value; Hlp_Value=new TStdSvcStringResp(); Hlp_Value.Read(Hlp_Reader);
            if (Hlp_Reader.EndReading()) {
              mDelegate.NotifySuccess(aMsgNo, Hlp_Value, aUserData);
            } else {
              mDelegate.NotifyException(aMsgNo, new System.Net.ProtocolViolationException(), aUserData);
            };
          }      
        } catch (Exception e) {
          mDelegate.NotifyException(aMsgNo, e, aUserData);
        }
      }

    }
  
    /// <summary>
    /// Async GetSystemName with code 154.
    /// </summary>
    public static int BeginStdSvcGetSystemName(TSdrVoid aArg, SdrBase aSdr, int aStation, StdSvcInterface.IStdSvcGetSystemNameDelegate aDelegate, int aUserdata) {
    StdSvcGetSystemNameCallback aCb=null;
    if (aDelegate!=null) { aCb=new StdSvcGetSystemNameCallback(aDelegate, aSdr); }
    using (SdrWriter Hlp_Writer = aSdr.CreateWriter()) {    
      aArg.Write(Hlp_Writer);
      return aSdr.BeginCall(Hlp_Writer, aStation, 154, aCb, aUserdata, false);
    }    
    }
  
    /// <summary>
    /// Decodes a GetSystemName reply by message number.
    /// </summary>
    public static bool EndStdSvcGetSystemName(out TStdSvcStringResp oRes, SdrBase aSdr, int aMsgNo) {
      using(SdrReader Hlp_Reader=aSdr.EndCall(aMsgNo)) {
          oRes=new TStdSvcStringResp(); oRes.Read(Hlp_Reader);
          return Hlp_Reader.EndReading();
      }    
    }
  
    /// <summary>
    /// GetSerialNumber sends a TSdrVoid with code 155 and decodes a TStdSvcStringResp.
    /// </summary>
    public static bool StdSvcGetSerialNumber(TSdrVoid aArg, out TStdSvcStringResp oRes, SdrBase aSdr, int aStation) {
      using(SdrWriter Hlp_Writer = aSdr.CreateWriter()) {
        aArg.Write(Hlp_Writer);
        using(SdrReader Hlp_Reader=aSdr.Call(Hlp_Writer, aStation, 155, false)) {
          oRes=new TStdSvcStringResp(); oRes.Read(Hlp_Reader);
          return Hlp_Reader.EndReading();
        }
      }
    }
  
    /// <summary>
    /// Completion interface for GetSerialNumber.
    /// </summary>
    public interface IStdSvcGetSerialNumberDelegate : ISdrCallback {
      void NotifySuccess(int aMsgNo, TStdSvcStringResp aResult, int aUserData);
    }
  
    private class StdSvcGetSerialNumberCallback: ToolsCommSvcDotNet.IASyncCallback {
      private StdSvcInterface.IStdSvcGetSerialNumberDelegate mDelegate;
      private SdrBase mSdr;
      public StdSvcGetSerialNumberCallback(StdSvcInterface.IStdSvcGetSerialNumberDelegate aDelegate, SdrBase aSdr) {
        mDelegate=aDelegate;
        mSdr=aSdr;
      }
      public void ReceiveReplyASync(int aMsgNo, int aHResult, ref byte[] aRets, int aUserData) {
        try {
          mSdr.CheckHResult(aHResult);
          using(SdrReader Hlp_Reader=mSdr.CreateReader(aRets, aHResult)) {
            // Decodes the string response for this request.
            TStdSvcStringResp Hlp_Value; Hlp_Value=new TStdSvcStringResp(); Hlp_Value.Read(Hlp_Reader);
            if (Hlp_Reader.EndReading()) {
              mDelegate.NotifySuccess(aMsgNo, Hlp_Value, aUserData);
            } else {
              mDelegate.NotifyException(aMsgNo, new System.Net.ProtocolViolationException(), aUserData);
            };
          }      
        } catch (Exception e) {
          mDelegate.NotifyException(aMsgNo, e, aUserData);
        }
      }

    }
  
    /// <summary>
    /// Async GetSerialNumber with code 155.
    /// </summary>
    public static int BeginStdSvcGetSerialNumber(TSdrVoid aArg, SdrBase aSdr, int aStation, StdSvcInterface.IStdSvcGetSerialNumberDelegate aDelegate, int aUserdata) {
    StdSvcGetSerialNumberCallback aCb=null;
    if (aDelegate!=null) { aCb=new StdSvcGetSerialNumberCallback(aDelegate, aSdr); }
    using (SdrWriter Hlp_Writer = aSdr.CreateWriter()) {    
      aArg.Write(Hlp_Writer);
      return aSdr.BeginCall(Hlp_Writer, aStation, 155, aCb, aUserdata, false);
    }    
    }
  
    /// <summary>
    /// Decodes a GetSerialNumber reply by message number.
    /// </summary>
    public static bool EndStdSvcGetSerialNumber(out TStdSvcStringResp oRes, SdrBase aSdr, int aMsgNo) {
      using(SdrReader Hlp_Reader=aSdr.EndCall(aMsgNo)) {
          oRes=new TStdSvcStringResp(); oRes.Read(Hlp_Reader);
          return Hlp_Reader.EndReading();
      }    
    }
  
    /// <summary>
    /// GetHwRevisionNumber sends a TSdrVoid with code 156. Unlike its string-returning neighbours,
    /// it decodes a TStdSvcRevNumberResp.
    /// </summary>
    public static bool StdSvcGetHwRevisionNumber(TSdrVoid aArg, out TStdSvcRevNumberResp oRes, SdrBase aSdr, int aStation) {
      using(SdrWriter Hlp_Writer = aSdr.CreateWriter()) {
        aArg.Write(Hlp_Writer);
        using(SdrReader Hlp_Reader=aSdr.Call(Hlp_Writer, aStation, 156, false)) {
          oRes=new TStdSvcRevNumberResp(); oRes.Read(Hlp_Reader);
          return Hlp_Reader.EndReading();
        }
      }
    }
  
    /// <summary>
    /// Completion interface carrying the TStdSvcRevNumberResp.
    /// </summary>
    public interface IStdSvcGetHwRevisionNumberDelegate : ISdrCallback {
      void NotifySuccess(int aMsgNo, TStdSvcRevNumberResp aResult, int aUserData);
    }
  
    private class StdSvcGetHwRevisionNumberCallback: ToolsCommSvcDotNet.IASyncCallback {
      private StdSvcInterface.IStdSvcGetHwRevisionNumberDelegate mDelegate;
      private SdrBase mSdr;
      public StdSvcGetHwRevisionNumberCallback(StdSvcInterface.IStdSvcGetHwRevisionNumberDelegate aDelegate, SdrBase aSdr) {
        mDelegate=aDelegate;
        mSdr=aSdr;
      }
      public void ReceiveReplyASync(int aMsgNo, int aHResult, ref byte[] aRets, int aUserData) {
        try {
          mSdr.CheckHResult(aHResult);
          using(SdrReader Hlp_Reader=mSdr.CreateReader(aRets, aHResult)) {
            // Decodes the revision response into a new object.
            TStdSvcRevNumberResp Hlp_Value; Hlp_Value=new TStdSvcRevNumberResp(); Hlp_Value.Read(Hlp_Reader);
            if (Hlp_Reader.EndReading()) {
              mDelegate.NotifySuccess(aMsgNo, Hlp_Value, aUserData);
            } else {
              mDelegate.NotifyException(aMsgNo, new System.Net.ProtocolViolationException(), aUserData);
            };
          }      
        } catch (Exception e) {
          mDelegate.NotifyException(aMsgNo, e, aUserData);
        }
      }

    }
  
    /// <summary>
    /// Async GetHwRevisionNumber with code 156.
    /// </summary>
    public static int BeginStdSvcGetHwRevisionNumber(TSdrVoid aArg, SdrBase aSdr, int aStation, StdSvcInterface.IStdSvcGetHwRevisionNumberDelegate aDelegate, int aUserdata) {
    StdSvcGetHwRevisionNumberCallback aCb=null;
    if (aDelegate!=null) { aCb=new StdSvcGetHwRevisionNumberCallback(aDelegate, aSdr); }
    using (SdrWriter Hlp_Writer = aSdr.CreateWriter()) {    
      aArg.Write(Hlp_Writer);
      return aSdr.BeginCall(Hlp_Writer, aStation, 156, aCb, aUserdata, false);
    }    
    }
  
    /// <summary>
    /// Decodes a GetHwRevisionNumber reply by message number.
    /// </summary>
    public static bool EndStdSvcGetHwRevisionNumber(out TStdSvcRevNumberResp oRes, SdrBase aSdr, int aMsgNo) {
      using(SdrReader Hlp_Reader=aSdr.EndCall(aMsgNo)) {
          oRes=new TStdSvcRevNumberResp(); oRes.Read(Hlp_Reader);
          return Hlp_Reader.EndReading();
      }    
    }
  
    /// <summary>
    /// GetSoftwareVersion sends a TSdrVoid with code 157 and decodes a TStdSvcStringResp.
    /// </summary>
    public static bool StdSvcGetSoftwareVersion(TSdrVoid aArg, out TStdSvcStringResp oRes, SdrBase aSdr, int aStation) {
      using(SdrWriter Hlp_Writer = aSdr.CreateWriter()) {
        aArg.Write(Hlp_Writer);
        using(SdrReader Hlp_Reader=aSdr.Call(Hlp_Writer, aStation, 157, false)) {
          oRes=new TStdSvcStringResp(); oRes.Read(Hlp_Reader);
          return Hlp_Reader.EndReading();
        }
      }
    }
  
    /// <summary>
    /// Completion interface for GetSoftwareVersion.
    /// </summary>
    public interface IStdSvcGetSoftwareVersionDelegate : ISdrCallback {
      void NotifySuccess(int aMsgNo, TStdSvcStringResp aResult, int aUserData);
    }
  
    private class StdSvcGetSoftwareVersionCallback: ToolsCommSvcDotNet.IASyncCallback {
      private StdSvcInterface.IStdSvcGetSoftwareVersionDelegate mDelegate;
      private SdrBase mSdr;
      public StdSvcGetSoftwareVersionCallback(StdSvcInterface.IStdSvcGetSoftwareVersionDelegate aDelegate, SdrBase aSdr) {
        mDelegate=aDelegate;
        mSdr=aSdr;
      }
      public void ReceiveReplyASync(int aMsgNo, int aHResult, ref byte[] aRets, int aUserData) {
        try {
          mSdr.CheckHResult(aHResult);
          using(SdrReader Hlp_Reader=mSdr.CreateReader(aRets, aHResult)) {
            // Decodes the string response for this request.
            TStdSvcStringResp Hlp_Value; Hlp_Value=new TStdSvcStringResp(); Hlp_Value.Read(Hlp_Reader);
            if (Hlp_Reader.EndReading()) {
              mDelegate.NotifySuccess(aMsgNo, Hlp_Value, aUserData);
            } else {
              mDelegate.NotifyException(aMsgNo, new System.Net.ProtocolViolationException(), aUserData);
            };
          }      
        } catch (Exception e) {
          mDelegate.NotifyException(aMsgNo, e, aUserData);
        }
      }

    }
  
    /// <summary>
    /// Async GetSoftwareVersion with code 157.
    /// </summary>
    public static int BeginStdSvcGetSoftwareVersion(TSdrVoid aArg, SdrBase aSdr, int aStation, StdSvcInterface.IStdSvcGetSoftwareVersionDelegate aDelegate, int aUserdata) {
    StdSvcGetSoftwareVersionCallback aCb=null;
    if (aDelegate!=null) { aCb=new StdSvcGetSoftwareVersionCallback(aDelegate, aSdr); }
    using (SdrWriter Hlp_Writer = aSdr.CreateWriter()) {    
      aArg.Write(Hlp_Writer);
      return aSdr.BeginCall(Hlp_Writer, aStation, 157, aCb, aUserdata, false);
    }    
    }
  
    /// <summary>
    /// Decodes a GetSoftwareVersion reply by message number.
    /// </summary>
    public static bool EndStdSvcGetSoftwareVersion(out TStdSvcStringResp oRes, SdrBase aSdr, int aMsgNo) {
      using(SdrReader Hlp_Reader=aSdr.EndCall(aMsgNo)) {
          oRes=new TStdSvcStringResp(); oRes.Read(Hlp_Reader);
          return Hlp_Reader.EndReading();
      }    
    }
  
    /// <summary>
    /// GetHoursCounter sends a TSdrVoid with code 158 and decodes a TStdSvcHoursCountResp.
    /// </summary>
    public static bool StdSvcGetHoursCounter(TSdrVoid aArg, out TStdSvcHoursCountResp oRes, SdrBase aSdr, int aStation) {
      using(SdrWriter Hlp_Writer = aSdr.CreateWriter()) {
        aArg.Write(Hlp_Writer);
        using(SdrReader Hlp_Reader=aSdr.Call(Hlp_Writer, aStation, 158, false)) {
          oRes=new TStdSvcHoursCountResp(); oRes.Read(Hlp_Reader);
          return Hlp_Reader.EndReading();
        }
      }
    }
  
    /// <summary>
    /// Completion interface carrying the TStdSvcHoursCountResp.
    /// </summary>
    public interface IStdSvcGetHoursCounterDelegate : ISdrCallback {
      void NotifySuccess(int aMsgNo, TStdSvcHoursCountResp aResult, int aUserData);
    }
  
    private class StdSvcGetHoursCounterCallback: ToolsCommSvcDotNet.IASyncCallback {
      private StdSvcInterface.IStdSvcGetHoursCounterDelegate mDelegate;
      private SdrBase mSdr;
      public StdSvcGetHoursCounterCallback(StdSvcInterface.IStdSvcGetHoursCounterDelegate aDelegate, SdrBase aSdr) {
        mDelegate=aDelegate;
        mSdr=aSdr;
      }
      public void ReceiveReplyASync(int aMsgNo, int aHResult, ref byte[] aRets, int aUserData) {
        try {
          mSdr.CheckHResult(aHResult);
          using(SdrReader Hlp_Reader=mSdr.CreateReader(aRets, aHResult)) {
            // Decodes the counter response before EndReading is checked.
            TStdSvcHoursCountResp Hlp_Value; Hlp_Value=new TStdSvcHoursCountResp(); Hlp_Value.Read(Hlp_Reader);
            if (Hlp_Reader.EndReading()) {
              mDelegate.NotifySuccess(aMsgNo, Hlp_Value, aUserData);
            } else {
              mDelegate.NotifyException(aMsgNo, new System.Net.ProtocolViolationException(), aUserData);
            };
          }      
        } catch (Exception e) {
          mDelegate.NotifyException(aMsgNo, e, aUserData);
        }
      }

    }
  
    /// <summary>
    /// Async GetHoursCounter with code 158.
    /// </summary>
    public static int BeginStdSvcGetHoursCounter(TSdrVoid aArg, SdrBase aSdr, int aStation, StdSvcInterface.IStdSvcGetHoursCounterDelegate aDelegate, int aUserdata) {
    StdSvcGetHoursCounterCallback aCb=null;
    if (aDelegate!=null) { aCb=new StdSvcGetHoursCounterCallback(aDelegate, aSdr); }
    using (SdrWriter Hlp_Writer = aSdr.CreateWriter()) {    
      aArg.Write(Hlp_Writer);
      return aSdr.BeginCall(Hlp_Writer, aStation, 158, aCb, aUserdata, false);
    }    
    }
  
    /// <summary>
    /// Decodes a GetHoursCounter reply by message number.
    /// </summary>
    public static bool EndStdSvcGetHoursCounter(out TStdSvcHoursCountResp oRes, SdrBase aSdr, int aMsgNo) {
      using(SdrReader Hlp_Reader=aSdr.EndCall(aMsgNo)) {
          oRes=new TStdSvcHoursCountResp(); oRes.Read(Hlp_Reader);
          return Hlp_Reader.EndReading();
      }    
    }
  
    /// <summary>
    /// GetServiceList sends a TStdSvcPrioRequ with code 159 and the flag true, and decodes a
    /// TStdSvcServiceListResp. Like the other true-flag operations, all of its forms have to keep
    /// passing true.
    /// </summary>
    public static bool StdSvcGetServiceList(TStdSvcPrioRequ aArg, out TStdSvcServiceListResp oRes, SdrBase aSdr, int aStation) {
      using(SdrWriter Hlp_Writer = aSdr.CreateWriter()) {
        aArg.Write(Hlp_Writer);
        using(SdrReader Hlp_Reader=aSdr.Call(Hlp_Writer, aStation, 159, true)) {
          oRes=new TStdSvcServiceListResp(); oRes.Read(Hlp_Reader);
          return Hlp_Reader.EndReading();
        }
      }
    }
  
    /// <summary>
    /// Completion interface carrying the TStdSvcServiceListResp.
    /// </summary>
    public interface IStdSvcGetServiceListDelegate : ISdrCallback {
      void NotifySuccess(int aMsgNo, TStdSvcServiceListResp aResult, int aUserData);
    }
  
    private class StdSvcGetServiceListCallback: ToolsCommSvcDotNet.IASyncCallback {
      private StdSvcInterface.IStdSvcGetServiceListDelegate mDelegate;
      private SdrBase mSdr;
      public StdSvcGetServiceListCallback(StdSvcInterface.IStdSvcGetServiceListDelegate aDelegate, SdrBase aSdr) {
        mDelegate=aDelegate;
        mSdr=aSdr;
      }
      public void ReceiveReplyASync(int aMsgNo, int aHResult, ref byte[] aRets, int aUserData) {
        try {
          mSdr.CheckHResult(aHResult);
          using(SdrReader Hlp_Reader=mSdr.CreateReader(aRets, aHResult)) {
            // Decodes the service list into a new response object.
            TStdSvcServiceListResp Hlp_Value; Hlp_Value=new TStdSvcServiceListResp(); Hlp_Value.Read(Hlp_Reader);
            if (Hlp_Reader.EndReading()) {
              mDelegate.NotifySuccess(aMsgNo, Hlp_Value, aUserData);
            } else {
              mDelegate.NotifyException(aMsgNo, new System.Net.ProtocolViolationException(), aUserData);
            };
          }      
        } catch (Exception e) {
          mDelegate.NotifyException(aMsgNo, e, aUserData);
        }
      }

    }
  
    /// <summary>
    /// Async GetServiceList; passes true with code 159, matching StdSvcGetServiceList.
    /// </summary>
    public static int BeginStdSvcGetServiceList(TStdSvcPrioRequ aArg, SdrBase aSdr, int aStation, StdSvcInterface.IStdSvcGetServiceListDelegate aDelegate, int aUserdata) {
    StdSvcGetServiceListCallback aCb=null;
    if (aDelegate!=null) { aCb=new StdSvcGetServiceListCallback(aDelegate, aSdr); }
    using (SdrWriter Hlp_Writer = aSdr.CreateWriter()) {    
      aArg.Write(Hlp_Writer);
      return aSdr.BeginCall(Hlp_Writer, aStation, 159, aCb, aUserdata, true);
    }    
    }
  
    /// <summary>
    /// Decodes a GetServiceList reply by message number.
    /// </summary>
    public static bool EndStdSvcGetServiceList(out TStdSvcServiceListResp oRes, SdrBase aSdr, int aMsgNo) {
      using(SdrReader Hlp_Reader=aSdr.EndCall(aMsgNo)) {
          oRes=new TStdSvcServiceListResp(); oRes.Read(Hlp_Reader);
          return Hlp_Reader.EndReading();
      }    
    }
  
    /// <summary>
    /// GetCatHdlByHardwareName sends a TStdSvcIoHdlRequ with code 160 and flag false, and decodes a
    /// TStdSvcIOHdlResp. The request and response type names differ in case ("Io" versus "IO") and
    /// must be used exactly as written.
    /// </summary>
    public static bool StdSvcGetCatHdlByHardwareName(TStdSvcIoHdlRequ aArg, out TStdSvcIOHdlResp oRes, SdrBase aSdr, int aStation) {
      using(SdrWriter Hlp_Writer = aSdr.CreateWriter()) {
        aArg.Write(Hlp_Writer);
        using(SdrReader Hlp_Reader=aSdr.Call(Hlp_Writer, aStation, 160, false)) {
          oRes=new TStdSvcIOHdlResp(); oRes.Read(Hlp_Reader);
          return Hlp_Reader.EndReading();
        }
      }
    }
  
    /// <summary>
    /// Completion interface carrying the TStdSvcIOHdlResp.
    /// </summary>
    public interface IStdSvcGetCatHdlByHardwareNameDelegate : ISdrCallback {
      void NotifySuccess(int aMsgNo, TStdSvcIOHdlResp aResult, int aUserData);
    }
  
    private class StdSvcGetCatHdlByHardwareNameCallback: ToolsCommSvcDotNet.IASyncCallback {
      private StdSvcInterface.IStdSvcGetCatHdlByHardwareNameDelegate mDelegate;
      private SdrBase mSdr;
      public StdSvcGetCatHdlByHardwareNameCallback(StdSvcInterface.IStdSvcGetCatHdlByHardwareNameDelegate aDelegate, SdrBase aSdr) {
        mDelegate=aDelegate;
        mSdr=aSdr;
      }
      public void ReceiveReplyASync(int aMsgNo, int aHResult, ref byte[] aRets, int aUserData) {
        try {
          mSdr.CheckHResult(aHResult);
          using(SdrReader Hlp_Reader=mSdr.CreateReader(aRets, aHResult)) {
            // Decodes the handle response; a failure in its Read is reported through
            // NotifyException like every other decode error.
            TStdSvcIOHdlResp Hlp_Value; Hlp_Value=new TStdSvcIOHdlResp(); Hlp_Value.Read(Hlp_Reader);
            if (Hlp_Reader.EndReading()) {
              mDelegate.NotifySuccess(aMsgNo, Hlp_Value, aUserData);
            } else {
              mDelegate.NotifyException(aMsgNo, new System.Net.ProtocolViolationException(), aUserData);
            };
          }      
        } catch (Exception e) {
          mDelegate.NotifyException(aMsgNo, e, aUserData);
        }
      }

    }
  
    /// <summary>
    /// Async GetCatHdlByHardwareName with code 160 and false.
    /// </summary>
    public static int BeginStdSvcGetCatHdlByHardwareName(TStdSvcIoHdlRequ aArg, SdrBase aSdr, int aStation, StdSvcInterface.IStdSvcGetCatHdlByHardwareNameDelegate aDelegate, int aUserdata) {
    StdSvcGetCatHdlByHardwareNameCallback aCb=null;
    if (aDelegate!=null) { aCb=new StdSvcGetCatHdlByHardwareNameCallback(aDelegate, aSdr); }
    using (SdrWriter Hlp_Writer = aSdr.CreateWriter()) {    
      aArg.Write(Hlp_Writer);
      return aSdr.BeginCall(Hlp_Writer, aStation, 160, aCb, aUserdata, false);
    }    
    }
  
    /// <summary>
    /// Decodes a GetCatHdlByHardwareName reply by message number and returns EndReading's result.
    /// </summary>
    public static bool EndStdSvcGetCatHdlByHardwareName(out TStdSvcIOHdlResp oRes, SdrBase aSdr, int aMsgNo) {
      using(SdrReader Hlp_Reader=aSdr.EndCall(aMsgNo)) {
          oRes=new TStdSvcIOHdlResp(); oRes.Read(Hlp_Reader);
          return Hlp_Reader.EndReading();
      }    
    }
  
  }
  
}
