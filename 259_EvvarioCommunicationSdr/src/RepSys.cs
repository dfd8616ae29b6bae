/*
 * Wraps eighteen request/reply operations that an SdrBase exchanges with a station, and offers
 * each in three forms: a blocking call, a Begin call that can attach a reply callback, and an End
 * call. Each form serializes the argument with an SdrWriter, passes it to SdrBase with a fixed
 * operation number, and then reads the reply from an SdrReader in a fixed field order. It reports
 * whether EndReading accepted what was read. The private callback classes keep the caller's
 * delegate and the SdrBase, so that an asynchronous reply can be checked, parsed and sent to
 * NotifySuccess or NotifyException. For each operation, the blocking form, the Begin/End pair and
 * the callback use the same operation number and the same parse order, so a change to one must be
 * repeated in all of them.
 */
namespace Evvario.Communication.Sdr {

/// <summary>
/// Has only static methods and nested types and keeps no state of its own. All shared state lives
/// in the SdrBase passed to each call and in the callback objects that the Begin methods create.
/// </summary>
public class RepSys {
	
	/// <summary>
	/// Each delegate interface adds a NotifySuccess typed for one operation to ISdrCallback. The
	/// callbacks below also call NotifyException on these delegates, so that member must come from
	/// ISdrCallback. The aMsgNo and aUserData handed back are the values that ReceiveReplyASync
	/// received.
	/// </summary>
	public interface IGetAllClassIdsDelegate : ISdrCallback {
		void NotifySuccess( int aMsgNo, TRepSysClassIdMultiResp aResult, int aUserData );
	}
	
	public interface IGetClassNameDelegate : ISdrCallback {
		void NotifySuccess( int aMsgNo, TRepSysEntryTypeResp aResult, int aUserData );
	}
	
	/// <summary>
	/// QuitMsg, and ResetMsg below, deliver a TRepSysRespErr enum value that is read directly from
	/// the reply, not a response object with its own Read method.
	/// </summary>
	public interface IQuitMsgDelegate : ISdrCallback {
		void NotifySuccess( int aMsgNo, TRepSysRespErr aResult, int aUserData );
	}
	
	public interface IGetLastMsgOfBufDelegate : ISdrCallback {
		void NotifySuccess( int aMsgNo, TRepSysMsgEntryResp aResult, int aUserData );
	}
	
	/// <summary>
	/// Receives the TRepSysMsgEntryResp[] built by the callback, typed only as IList. Arrays are
	/// fixed-size, so calling Add or Remove on this list throws NotSupportedException. Casting it
	/// back to TRepSysMsgEntryResp[] works.
	/// </summary>
	public interface IGetAllMsgOfBufStartWithNDelegate : ISdrCallback {
		void NotifySuccess( int aMsgNo, System.Collections.IList aResult, int aUserData );
	}
	
	public interface IResetMsgDelegate : ISdrCallback {
		void NotifySuccess( int aMsgNo, TRepSysRespErr aResult, int aUserData );
	}
	
	public interface IGetFirstMsgOfBufDelegate : ISdrCallback {
		void NotifySuccess( int aMsgNo, TRepSysMsgEntryResp aResult, int aUserData );
	}
	
	public interface IGetNextMsgOfBufDelegate : ISdrCallback {
		void NotifySuccess( int aMsgNo, TRepSysMsgEntryResp aResult, int aUserData );
	}
	
	public interface IGetPrevMsgOfBufDelegate : ISdrCallback {
		void NotifySuccess( int aMsgNo, TRepSysMsgEntryResp aResult, int aUserData );
	}

	public interface IGetLastMsgOfProtDelegate : ISdrCallback {
		void NotifySuccess( int aMsgNo, TRepSysMsgEntryResp aResult, int aUserData );
	}

	/// <summary>
	/// The value passed here is also a TRepSysMsgEntryResp array seen through IList, built the same
	/// way as for the buffer variant.
	/// </summary>
	public interface IGetAllMsgOfProtStartWithNDelegate : ISdrCallback {
		void NotifySuccess( int aMsgNo, System.Collections.IList aResult, int aUserData );
	}

	public interface IGetFirstMsgOfProtDelegate : ISdrCallback {
		void NotifySuccess( int aMsgNo, TRepSysMsgEntryResp aResult, int aUserData );
	}

	public interface IGetNextMsgOfProtDelegate : ISdrCallback {
		void NotifySuccess( int aMsgNo, TRepSysMsgEntryResp aResult, int aUserData );
	}

	public interface IGetPrevMsgOfProtDelegate : ISdrCallback {
		void NotifySuccess( int aMsgNo, TRepSysMsgEntryResp aResult, int aUserData );
	}

	public interface IGetMsgTextTemplDelegate : ISdrCallback {
		void NotifySuccess( int aMsgNo, TRepSysMsgTextResp aResult, int aUserData );
	}

	public interface IGetMsgTextPlainDelegate : ISdrCallback {
		void NotifySuccess( int aMsgNo, TRepSysMsgTextResp aResult, int aUserData );
	}

	public interface IGetLanguageDelegate : ISdrCallback {
		void NotifySuccess( int aMsgNo, TRepSysLanguageResp aResult, int aUserData );
	}

	/// <summary>
	/// Receives a bare uint read from the reply. This is the only delegate whose result is neither
	/// a response object nor an enum.
	/// </summary>
	public interface IGetNrOfNewBufEntriesDelegate : ISdrCallback {
		void NotifySuccess( int aMsgNo, uint aResult, int aUserData );
	}

	/// <summary>
	/// Blocks in SdrBase.Call with operation number 3000 and a TSdrVoid argument, then fills a new
	/// TRepSysClassIdMultiResp from the reply. The return value is EndReading's verdict, so callers
	/// must check the bool as well as oRes. Exceptions from Write, Call or Read are not caught here
	/// and reach the caller.
	/// </summary>
	public static bool GetAllClassIds( TSdrVoid aArg, out TRepSysClassIdMultiResp oRes, SdrBase aSdr, int aStation ) {
		using( SdrWriter lWtr = aSdr.CreateWriter() ) {
			aArg.Write( lWtr );
			// The reader is nested inside the writer's using block. The writer is therefore
			// disposed only after the reply has been parsed and EndReading has run.
			using( SdrReader lRdr = aSdr.Call( lWtr, aStation, 3000, false ) ) {
				oRes = new TRepSysClassIdMultiResp();
				oRes.Read( lRdr );
				// When the sync form gets false from EndReading it returns false. The async
				// callback turns the same false into a ProtocolViolationException.
				return lRdr.EndReading();
			}
		}
	}

	/// <summary>
	/// Adapts the IASyncCallback reply for operation 3000 into a typed NotifySuccess or
	/// NotifyException call on the caller's delegate.
	/// </summary>
	private class GetAllClassIdsCallback : ToolsCommSvcDotNet.IASyncCallback {

		/// <summary>
		/// Never null: the only place this private class is constructed is BeginGetAllClassIds, and
		/// it does so only after checking that the delegate is not null.
		/// </summary>
		private IGetAllClassIdsDelegate mDelegate;
		/// <summary>
		/// Needed because the reply arrives as a raw HRESULT and byte array, and only SdrBase knows
		/// how to check the first and turn the second into an SdrReader.
		/// </summary>
		private SdrBase mSdr;

		public GetAllClassIdsCallback( IGetAllClassIdsDelegate aDelegate, SdrBase aSdr ) {
			mDelegate = aDelegate;
			mSdr = aSdr;
		}

		/// <summary>
		/// Parses the reply in the same order as GetAllClassIds. The try block covers every step,
		/// including the delegate's own NotifySuccess. If NotifySuccess throws, that exception is
		/// passed to NotifyException for the same message number.
		/// </summary>
		public void ReceiveReplyASync( int aMsgNo, int aHResult, ref byte[] aRets, int aUserData ) {
			try {
				// Runs before any bytes are read, so its outcome is settled before parsing starts.
				// Any exception it raises is routed to NotifyException by the catch block below.
				mSdr.CheckHResult( aHResult );
				using( SdrReader lRdr = mSdr.CreateReader( aRets, aHResult ) ) {
					TRepSysClassIdMultiResp lRes = new TRepSysClassIdMultiResp();
					lRes.Read( lRdr );
					if( lRdr.EndReading() ) {
						mDelegate.NotifySuccess( aMsgNo, lRes, aUserData );
					} else {
						// A reply that parsed but was not accepted by EndReading is reported as a
						// fresh ProtocolViolationException, with no message text.
						mDelegate.NotifyException( aMsgNo, new System.Net.ProtocolViolationException(), aUserData );
					}
				}
			} catch( System.Exception ex ) {
				mDelegate.NotifyException( aMsgNo, ex, aUserData );
			}
		}
	}

	/// <summary>
	/// Starts operation 3000 without waiting and returns whatever BeginCall returns. With a null
	/// delegate no callback object is built, and BeginCall receives null.
	/// </summary>
	public static int BeginGetAllClassIds( TSdrVoid aArg, SdrBase aSdr, int aStation, IGetAllClassIdsDelegate aDelegate, int aUserdata ) {
		GetAllClassIdsCallback lCallback = null;
		if( aDelegate != null ) {
			lCallback = new GetAllClassIdsCallback( aDelegate, aSdr );
		}
		using( SdrWriter lWtr = aSdr.CreateWriter() ) {
			aArg.Write( lWtr );
			// Returning from inside the using block disposes the writer as soon as BeginCall
			// returns, which may be before any reply arrives.
			return aSdr.BeginCall( lWtr, aStation, 3000, lCallback, aUserdata, false );
		}
	}

	/// <summary>
	/// Takes a message number, gets the reader for it from SdrBase.EndCall, and reads the same
	/// TRepSysClassIdMultiResp layout that the blocking form reads.
	/// </summary>
	public static bool EndGetAllClassIds( out TRepSysClassIdMultiResp oRes, SdrBase aSdr, int aMsgNo ) {
		using( SdrReader lRdr = aSdr.EndCall( aMsgNo ) ) {
			oRes = new TRepSysClassIdMultiResp();
			oRes.Read( lRdr );
			return lRdr.EndReading();
		}
	}

	/// <summary>
	/// Sends a TRepSysClassMaskRequ as operation 3001 and reads one TRepSysEntryTypeResp. The bool
	/// result has the same meaning as in GetAllClassIds.
	/// </summary>
	public static bool GetClassName( TRepSysClassMaskRequ aArg, out TRepSysEntryTypeResp oRes, SdrBase aSdr, int aStation ) {
		using( SdrWriter lWtr = aSdr.CreateWriter() ) {
			aArg.Write( lWtr );
			using( SdrReader lRdr = aSdr.Call( lWtr, aStation, 3001, false ) ) {
				oRes = new TRepSysEntryTypeResp();
				oRes.Read( lRdr );
				return lRdr.EndReading();
			}
		}
	}

	/// <summary>
	/// Callback for operation 3001. It must read TRepSysEntryTypeResp exactly as GetClassName does,
	/// or the async and sync results will differ.
	/// </summary>
	private class GetClassNameCallback : ToolsCommSvcDotNet.IASyncCallback {

		private IGetClassNameDelegate mDelegate;
		private SdrBase mSdr;

		public GetClassNameCallback( IGetClassNameDelegate aDelegate, SdrBase aSdr ) {
			mDelegate = aDelegate;
			mSdr = aSdr;
		}

		/// <summary>
		/// Catches any exception, including one from CreateReader, Read or NotifySuccess, and
		/// reports it through NotifyException with the original aMsgNo and aUserData.
		/// </summary>
		public void ReceiveReplyASync( int aMsgNo, int aHResult, ref byte[] aRets, int aUserData ) {
			try {
				mSdr.CheckHResult( aHResult );
				using( SdrReader lRdr = mSdr.CreateReader( aRets, aHResult ) ) {
					TRepSysEntryTypeResp lRes = new TRepSysEntryTypeResp();
					lRes.Read( lRdr );
					if( lRdr.EndReading() ) {
						mDelegate.NotifySuccess( aMsgNo, lRes, aUserData );
					} else {
						mDelegate.NotifyException( aMsgNo, new System.Net.ProtocolViolationException(), aUserData );
					}
				}
			} catch( System.Exception ex ) {
				mDelegate.NotifyException( aMsgNo, ex, aUserData );
			}
		}
	}

	/// <summary>
	/// Builds a GetClassNameCallback only when a delegate is given, then writes the mask request
	/// and starts operation 3001.
	/// </summary>
	public static int BeginGetClassName( TRepSysClassMaskRequ aArg, SdrBase aSdr, int aStation, IGetClassNameDelegate aDelegate, int aUserdata ) {
		GetClassNameCallback lCallback = null;
		if( aDelegate != null ) {
			lCallback = new GetClassNameCallback( aDelegate, aSdr );
		}
		using( SdrWriter lWtr = aSdr.CreateWriter() ) {
			aArg.Write( lWtr );
			return aSdr.BeginCall( lWtr, aStation, 3001, lCallback, aUserdata, false );
		}
	}

	/// <summary>
	/// Reads the 3001 reply for the given message number. It creates oRes before Read, so oRes is
	/// assigned even if EndReading later returns false.
	/// </summary>
	public static bool EndGetClassName( out TRepSysEntryTypeResp oRes, SdrBase aSdr, int aMsgNo ) {
		using( SdrReader lRdr = aSdr.EndCall( aMsgNo ) ) {
			oRes = new TRepSysEntryTypeResp();
			oRes.Read( lRdr );
			return lRdr.EndReading();
		}
	}

	/// <summary>
	/// Sends a TRepSysMsgNrStructRequ as operation 3005. The reply body is a single enum that
	/// ReadEnum returns as object and that is cast to TRepSysRespErr.
	/// </summary>
	public static bool QuitMsg( TRepSysMsgNrStructRequ aArg, out TRepSysRespErr oRes, SdrBase aSdr, int aStation ) {
		using( SdrWriter lWtr = aSdr.CreateWriter() ) {
			aArg.Write( lWtr );
			using( SdrReader lRdr = aSdr.Call( lWtr, aStation, 3005, false ) ) {
				// The cast works only if ReadEnum produces a boxed TRepSysRespErr. Changing the
				// type passed to typeof without changing the cast would make the cast throw
				// InvalidCastException.
				oRes = (TRepSysRespErr)lRdr.ReadEnum( typeof(TRepSysRespErr) );
				return lRdr.EndReading();
			}
		}
	}

	/// <summary>
	/// Callback for operation 3005. It reads the same single enum as QuitMsg before asking
	/// EndReading whether the reply is complete.
	/// </summary>
	private class QuitMsgCallback : ToolsCommSvcDotNet.IASyncCallback {

		private IQuitMsgDelegate mDelegate;
		private SdrBase mSdr;

		public QuitMsgCallback( IQuitMsgDelegate aDelegate, SdrBase aSdr ) {
			mDelegate = aDelegate;
			mSdr = aSdr;
		}

		public void ReceiveReplyASync( int aMsgNo, int aHResult, ref byte[] aRets, int aUserData ) {
			try {
				mSdr.CheckHResult( aHResult );
				using( SdrReader lRdr = mSdr.CreateReader( aRets, aHResult ) ) {
					// A failure of this cast is thrown inside the try block, so it reaches
					// NotifyException rather than the thread that delivers the reply.
					TRepSysRespErr lRes = (TRepSysRespErr)lRdr.ReadEnum( typeof(TRepSysRespErr) );
					if( lRdr.EndReading() ) {
						mDelegate.NotifySuccess( aMsgNo, lRes, aUserData );
					} else {
						mDelegate.NotifyException( aMsgNo, new System.Net.ProtocolViolationException(), aUserData );
					}
				}
			} catch( System.Exception ex ) {
				mDelegate.NotifyException( aMsgNo, ex, aUserData );
			}
		}
	}

	/// <summary>
	/// Starts operation 3005 with the message-number request. The delegate is optional, as in the
	/// other Begin methods.
	/// </summary>
	public static int BeginQuitMsg( TRepSysMsgNrStructRequ aArg, SdrBase aSdr, int aStation, IQuitMsgDelegate aDelegate, int aUserdata ) {
		QuitMsgCallback lCallback = null;
		if( aDelegate != null ) {
			lCallback = new QuitMsgCallback( aDelegate, aSdr );
		}
		using( SdrWriter lWtr = aSdr.CreateWriter() ) {
			aArg.Write( lWtr );
			return aSdr.BeginCall( lWtr, aStation, 3005, lCallback, aUserdata, false );
		}
	}

	/// <summary>
	/// Reads the 3005 reply for the given message number as a single TRepSysRespErr enum.
	/// </summary>
	public static bool EndQuitMsg( out TRepSysRespErr oRes, SdrBase aSdr, int aMsgNo ) {
		using( SdrReader lRdr = aSdr.EndCall( aMsgNo ) ) {
			oRes = (TRepSysRespErr)lRdr.ReadEnum( typeof(TRepSysRespErr) );
			return lRdr.EndReading();
		}
	}

	/// <summary>
	/// Sends a TRepSysClassIdAndIdxRequ as operation 3006 and reads one TRepSysMsgEntryResp. The
	/// First, Next and Prev buffer queries below use the same argument and result types, with
	/// numbers 3013, 3014 and 3019.
	/// </summary>
	public static bool GetLastMsgOfBuf( TRepSysClassIdAndIdxRequ aArg, out TRepSysMsgEntryResp oRes, SdrBase aSdr, int aStation ) {
		using( SdrWriter lWtr = aSdr.CreateWriter() ) {
			aArg.Write( lWtr );
			using( SdrReader lRdr = aSdr.Call( lWtr, aStation, 3006, false ) ) {
				oRes = new TRepSysMsgEntryResp();
				oRes.Read( lRdr );
				return lRdr.EndReading();
			}
		}
	}

	/// <summary>
	/// Callback for operation 3006. It reads one TRepSysMsgEntryResp before checking EndReading.
	/// </summary>
	private class GetLastMsgOfBufCallback : ToolsCommSvcDotNet.IASyncCallback {

		private IGetLastMsgOfBufDelegate mDelegate;
		private SdrBase mSdr;

		public GetLastMsgOfBufCallback( IGetLastMsgOfBufDelegate aDelegate, SdrBase aSdr ) {
			mDelegate = aDelegate;
			mSdr = aSdr;
		}

		/// <summary>
		/// Parses in the same order as GetLastMsgOfBuf, and sends the result or any failure to the
		/// delegate with the caller's aUserData unchanged.
		/// </summary>
		public void ReceiveReplyASync( int aMsgNo, int aHResult, ref byte[] aRets, int aUserData ) {
			try {
				mSdr.CheckHResult( aHResult );
				using( SdrReader lRdr = mSdr.CreateReader( aRets, aHResult ) ) {
					TRepSysMsgEntryResp lRes = new TRepSysMsgEntryResp();
					lRes.Read( lRdr );
					if( lRdr.EndReading() ) {
						mDelegate.NotifySuccess( aMsgNo, lRes, aUserData );
					} else {
						mDelegate.NotifyException( aMsgNo, new System.Net.ProtocolViolationException(), aUserData );
					}
				}
			} catch( System.Exception ex ) {
				mDelegate.NotifyException( aMsgNo, ex, aUserData );
			}
		}
	}

	/// <summary>
	/// Starts operation 3006. It is the asynchronous counterpart of GetLastMsgOfBuf and uses the
	/// same argument type.
	/// </summary>
	public static int BeginGetLastMsgOfBuf( TRepSysClassIdAndIdxRequ aArg, SdrBase aSdr, int aStation, IGetLastMsgOfBufDelegate aDelegate, int aUserdata ) {
		GetLastMsgOfBufCallback lCallback = null;
		if( aDelegate != null ) {
			lCallback = new GetLastMsgOfBufCallback( aDelegate, aSdr );
		}
		using( SdrWriter lWtr = aSdr.CreateWriter() ) {
			aArg.Write( lWtr );
			return aSdr.BeginCall( lWtr, aStation, 3006, lCallback, aUserdata, false );
		}
	}

	/// <summary>
	/// Reads a single TRepSysMsgEntryResp from the 3006 reply for aMsgNo.
	/// </summary>
	public static bool EndGetLastMsgOfBuf( out TRepSysMsgEntryResp oRes, SdrBase aSdr, int aMsgNo ) {
		using( SdrReader lRdr = aSdr.EndCall( aMsgNo ) ) {
			oRes = new TRepSysMsgEntryResp();
			oRes.Read( lRdr );
			return lRdr.EndReading();
		}
	}

	/// <summary>
	/// Unlike the other buffer queries, takes a TRepSysClassMaskAndIdxRequ, the argument type of
	/// the protocol queries, and sends it as operation 3008. The reply is a uint count followed by
	/// that many TRepSysMsgEntryResp records, which are returned as an array typed as IList.
	/// </summary>
	public static bool GetAllMsgOfBufStartWithN( TRepSysClassMaskAndIdxRequ aArg, out System.Collections.IList oRes, SdrBase aSdr, int aStation ) {
		using( SdrWriter lWtr = aSdr.CreateWriter() ) {
			aArg.Write( lWtr );
			using( SdrReader lRdr = aSdr.Call( lWtr, aStation, 3008, false ) ) {
				// The count comes first on the wire and sets the array length. For example, a
				// count of 2 gives a two-element array and exactly two Read calls, and EndReading
				// then judges whatever is left. A count of 0 gives an empty array and no Read
				// calls.
				uint lLen0 = lRdr.ReadUInt();
				// The count is passed to SdrBase.CheckLength before the array is allocated, so the
				// allocation size never comes straight from the reply without that check.
				SdrBase.CheckLength( lLen0, 3 );
				oRes = new TRepSysMsgEntryResp[lLen0];
				// Each element is created and then read in order. The array is stored in the IList
				// variable, so it is cast back to TRepSysMsgEntryResp[] on every access.
				for( uint i0 = 0; i0 < lLen0; i0++ ) {
					((TRepSysMsgEntryResp[])oRes)[ i0 ] = new TRepSysMsgEntryResp();
					((TRepSysMsgEntryResp[])oRes)[ i0 ].Read( lRdr );
				}
				return lRdr.EndReading();
			}
		}
	}

	/// <summary>
	/// Callback for operation 3008. It reads the count, runs CheckLength and then reads the
	/// elements in the same order as GetAllMsgOfBufStartWithN.
	/// </summary>
	private class GetAllMsgOfBufStartWithNCallback : ToolsCommSvcDotNet.IASyncCallback {

		private IGetAllMsgOfBufStartWithNDelegate mDelegate;
		private SdrBase mSdr;

		public GetAllMsgOfBufStartWithNCallback( IGetAllMsgOfBufStartWithNDelegate aDelegate, SdrBase aSdr ) {
			mDelegate = aDelegate;
			mSdr = aSdr;
		}

		public void ReceiveReplyASync( int aMsgNo, int aHResult, ref byte[] aRets, int aUserData ) {
			try {
				mSdr.CheckHResult( aHResult );
				using( SdrReader lRdr = mSdr.CreateReader( aRets, aHResult ) ) {
					// Declared as IList to match the delegate's parameter type. The object behind
					// it is always a TRepSysMsgEntryResp array.
					System.Collections.IList lRes;
					uint lLen0 = lRdr.ReadUInt();
					// Anything CheckLength throws here is caught below and reported through
					// NotifyException, not raised to the reply thread.
					SdrBase.CheckLength( lLen0, 3 );
					lRes = new TRepSysMsgEntryResp[lLen0];
					for( uint i0 = 0; i0 < lLen0; i0++ ) {
						((TRepSysMsgEntryResp[])lRes)[ i0 ] = new TRepSysMsgEntryResp();
						((TRepSysMsgEntryResp[])lRes)[ i0 ].Read( lRdr );
					}
					if( lRdr.EndReading() ) {
						mDelegate.NotifySuccess( aMsgNo, lRes, aUserData );
					} else {
						mDelegate.NotifyException( aMsgNo, new System.Net.ProtocolViolationException(), aUserData );
					}
				}
			} catch( System.Exception ex ) {
				mDelegate.NotifyException( aMsgNo, ex, aUserData );
			}
		}
	}

	/// <summary>
	/// Starts operation 3008 with the mask-and-index request. The element list is only available
	/// once the reply has been read.
	/// </summary>
	public static int BeginGetAllMsgOfBufStartWithN( TRepSysClassMaskAndIdxRequ aArg, SdrBase aSdr, int aStation, IGetAllMsgOfBufStartWithNDelegate aDelegate, int aUserdata ) {
		GetAllMsgOfBufStartWithNCallback lCallback = null;
		if( aDelegate != null ) {
			lCallback = new GetAllMsgOfBufStartWithNCallback( aDelegate, aSdr );
		}
		using( SdrWriter lWtr = aSdr.CreateWriter() ) {
			aArg.Write( lWtr );
			return aSdr.BeginCall( lWtr, aStation, 3008, lCallback, aUserdata, false );
		}
	}

	/// <summary>
	/// Reads the counted list from the 3008 reply for aMsgNo, using the same count, CheckLength and
	/// element loop as the blocking form.
	/// </summary>
	public static bool EndGetAllMsgOfBufStartWithN( out System.Collections.IList oRes, SdrBase aSdr, int aMsgNo ) {
		using( SdrReader lRdr = aSdr.EndCall( aMsgNo ) ) {
			uint lLen0 = lRdr.ReadUInt();
			SdrBase.CheckLength( lLen0, 3 );
			oRes = new TRepSysMsgEntryResp[lLen0];
			for( uint i0 = 0; i0 < lLen0; i0++ ) {
				((TRepSysMsgEntryResp[])oRes)[ i0 ] = new TRepSysMsgEntryResp();
				((TRepSysMsgEntryResp[])oRes)[ i0 ].Read( lRdr );
			}
			return lRdr.EndReading();
		}
	}

	/// <summary>
	/// Sends the same TRepSysMsgNrStructRequ argument type as QuitMsg, but as operation 3011, and
	/// reads the same single TRepSysRespErr reply.
	/// </summary>
	public static bool ResetMsg( TRepSysMsgNrStructRequ aArg, out TRepSysRespErr oRes, SdrBase aSdr, int aStation ) {
		using( SdrWriter lWtr = aSdr.CreateWriter() ) {
			aArg.Write( lWtr );
			using( SdrReader lRdr = aSdr.Call( lWtr, aStation, 3011, false ) ) {
				oRes = (TRepSysRespErr)lRdr.ReadEnum( typeof(TRepSysRespErr) );
				return lRdr.EndReading();
			}
		}
	}

	/// <summary>
	/// Callback for operation 3011. Apart from the operation it serves and its delegate type, its
	/// parsing matches QuitMsgCallback.
	/// </summary>
	private class ResetMsgCallback : ToolsCommSvcDotNet.IASyncCallback {

		private IResetMsgDelegate mDelegate;
		private SdrBase mSdr;

		public ResetMsgCallback( IResetMsgDelegate aDelegate, SdrBase aSdr ) {
			mDelegate = aDelegate;
			mSdr = aSdr;
		}

		/// <summary>
		/// Reads the enum, then delivers it only if EndReading accepts the reply. Any other outcome
		/// goes to NotifyException.
		/// </summary>
		public void ReceiveReplyASync( int aMsgNo, int aHResult, ref byte[] aRets, int aUserData ) {
			try {
				mSdr.CheckHResult( aHResult );
				using( SdrReader lRdr = mSdr.CreateReader( aRets, aHResult ) ) {
					TRepSysRespErr lRes = (TRepSysRespErr)lRdr.ReadEnum( typeof(TRepSysRespErr) );
					if( lRdr.EndReading() ) {
						mDelegate.NotifySuccess( aMsgNo, lRes, aUserData );
					} else {
						mDelegate.NotifyException( aMsgNo, new System.Net.ProtocolViolationException(), aUserData );
					}
				}
			} catch( System.Exception ex ) {
				mDelegate.NotifyException( aMsgNo, ex, aUserData );
			}
		}
	}

	/// <summary>
	/// Starts operation 3011. QuitMsg and ResetMsg differ only in the operation number they send.
	/// </summary>
	public static int BeginResetMsg( TRepSysMsgNrStructRequ aArg, SdrBase aSdr, int aStation, IResetMsgDelegate aDelegate, int aUserdata ) {
		ResetMsgCallback lCallback = null;
		if( aDelegate != null ) {
			lCallback = new ResetMsgCallback( aDelegate, aSdr );
		}
		using( SdrWriter lWtr = aSdr.CreateWriter() ) {
			aArg.Write( lWtr );
			return aSdr.BeginCall( lWtr, aStation, 3011, lCallback, aUserdata, false );
		}
	}

	/// <summary>
	/// Reads the 3011 reply for aMsgNo as a single TRepSysRespErr.
	/// </summary>
	public static bool EndResetMsg( out TRepSysRespErr oRes, SdrBase aSdr, int aMsgNo ) {
		using( SdrReader lRdr = aSdr.EndCall( aMsgNo ) ) {
			oRes = (TRepSysRespErr)lRdr.ReadEnum( typeof(TRepSysRespErr) );
			return lRdr.EndReading();
		}
	}

	/// <summary>
	/// Sends a TRepSysClassIdAndIdxRequ as operation 3013 and reads one TRepSysMsgEntryResp, the
	/// same layout as GetLastMsgOfBuf.
	/// </summary>
	public static bool GetFirstMsgOfBuf( TRepSysClassIdAndIdxRequ aArg, out TRepSysMsgEntryResp oRes, SdrBase aSdr, int aStation ) {
		using( SdrWriter lWtr = aSdr.CreateWriter() ) {
			aArg.Write( lWtr );
			using( SdrReader lRdr = aSdr.Call( lWtr, aStation, 3013, false ) ) {
				oRes = new TRepSysMsgEntryResp();
				oRes.Read( lRdr );
				return lRdr.EndReading();
			}
		}
	}

	/// <summary>
	/// Callback for operation 3013. It reads one TRepSysMsgEntryResp.
	/// </summary>
	private class GetFirstMsgOfBufCallback : ToolsCommSvcDotNet.IASyncCallback {

		private IGetFirstMsgOfBufDelegate mDelegate;
		private SdrBase mSdr;

		public GetFirstMsgOfBufCallback( IGetFirstMsgOfBufDelegate aDelegate, SdrBase aSdr ) {
			mDelegate = aDelegate;
			mSdr = aSdr;
		}

		/// <summary>
		/// Routes the parsed entry to NotifySuccess only when EndReading returns true. Failures
		/// from CheckHResult, CreateReader or Read go to NotifyException.
		/// </summary>
		public void ReceiveReplyASync( int aMsgNo, int aHResult, ref byte[] aRets, int aUserData ) {
			try {
				mSdr.CheckHResult( aHResult );
				using( SdrReader lRdr = mSdr.CreateReader( aRets, aHResult ) ) {
					TRepSysMsgEntryResp lRes = new TRepSysMsgEntryResp();
					lRes.Read( lRdr );
					if( lRdr.EndReading() ) {
						mDelegate.NotifySuccess( aMsgNo, lRes, aUserData );
					} else {
						mDelegate.NotifyException( aMsgNo, new System.Net.ProtocolViolationException(), aUserData );
					}
				}
			} catch( System.Exception ex ) {
				mDelegate.NotifyException( aMsgNo, ex, aUserData );
			}
		}
	}

	/// <summary>
	/// Starts operation 3013 with the class-id-and-index request, attaching a callback only for a
	/// non-null delegate.
	/// </summary>
	public static int BeginGetFirstMsgOfBuf( TRepSysClassIdAndIdxRequ aArg, SdrBase aSdr, int aStation, IGetFirstMsgOfBufDelegate aDelegate, int aUserdata ) {
		GetFirstMsgOfBufCallback lCallback = null;
		if( aDelegate != null ) {
			lCallback = new GetFirstMsgOfBufCallback( aDelegate, aSdr );
		}
		using( SdrWriter lWtr = aSdr.CreateWriter() ) {
			aArg.Write( lWtr );
			return aSdr.BeginCall( lWtr, aStation, 3013, lCallback, aUserdata, false );
		}
	}

	/// <summary>
	/// Reads one TRepSysMsgEntryResp from the 3013 reply for aMsgNo.
	/// </summary>
	public static bool EndGetFirstMsgOfBuf( out TRepSysMsgEntryResp oRes, SdrBase aSdr, int aMsgNo ) {
		using( SdrReader lRdr = aSdr.EndCall( aMsgNo ) ) {
			oRes = new TRepSysMsgEntryResp();
			oRes.Read( lRdr );
			return lRdr.EndReading();
		}
	}

	/// <summary>
	/// Sends a TRepSysClassIdAndIdxRequ as operation 3014. The reply layout is the same single
	/// TRepSysMsgEntryResp as the other buffer entry queries.
	/// </summary>
	public static bool GetNextMsgOfBuf( TRepSysClassIdAndIdxRequ aArg, out TRepSysMsgEntryResp oRes, SdrBase aSdr, int aStation ) {
		using( SdrWriter lWtr = aSdr.CreateWriter() ) {
			aArg.Write( lWtr );
			using( SdrReader lRdr = aSdr.Call( lWtr, aStation, 3014, false ) ) {
				oRes = new TRepSysMsgEntryResp();
				oRes.Read( lRdr );
				return lRdr.EndReading();
			}
		}
	}

	/// <summary>
	/// Callback for operation 3014, with the same parse-then-verify steps as the other single-entry
	/// callbacks.
	/// </summary>
	private class GetNextMsgOfBufCallback : ToolsCommSvcDotNet.IASyncCallback {

		private IGetNextMsgOfBufDelegate mDelegate;
		private SdrBase mSdr;

		public GetNextMsgOfBufCallback( IGetNextMsgOfBufDelegate aDelegate, SdrBase aSdr ) {
			mDelegate = aDelegate;
			mSdr = aSdr;
		}

		/// <summary>
		/// The order is CheckHResult, then CreateReader, Read and EndReading, and only then a
		/// notification. Exactly one of NotifySuccess or NotifyException is reached unless
		/// NotifySuccess itself throws, in which case NotifyException follows it.
		/// </summary>
		public void ReceiveReplyASync( int aMsgNo, int aHResult, ref byte[] aRets, int aUserData ) {
			try {
				mSdr.CheckHResult( aHResult );
				using( SdrReader lRdr = mSdr.CreateReader( aRets, aHResult ) ) {
					TRepSysMsgEntryResp lRes = new TRepSysMsgEntryResp();
					lRes.Read( lRdr );
					if( lRdr.EndReading() ) {
						mDelegate.NotifySuccess( aMsgNo, lRes, aUserData );
					} else {
						mDelegate.NotifyException( aMsgNo, new System.Net.ProtocolViolationException(), aUserData );
					}
				}
			} catch( System.Exception ex ) {
				mDelegate.NotifyException( aMsgNo, ex, aUserData );
			}
		}
	}

	/// <summary>
	/// Starts operation 3014. The arguments are the same as for the other buffer entry Begin
	/// methods.
	/// </summary>
	public static int BeginGetNextMsgOfBuf( TRepSysClassIdAndIdxRequ aArg, SdrBase aSdr, int aStation, IGetNextMsgOfBufDelegate aDelegate, int aUserdata ) {
		GetNextMsgOfBufCallback lCallback = null;
		if( aDelegate != null ) {
			lCallback = new GetNextMsgOfBufCallback( aDelegate, aSdr );
		}
		using( SdrWriter lWtr = aSdr.CreateWriter() ) {
			aArg.Write( lWtr );
			return aSdr.BeginCall( lWtr, aStation, 3014, lCallback, aUserdata, false );
		}
	}

	/// <summary>
	/// Reads the 3014 reply for aMsgNo into a new TRepSysMsgEntryResp.
	/// </summary>
	public static bool EndGetNextMsgOfBuf( out TRepSysMsgEntryResp oRes, SdrBase aSdr, int aMsgNo ) {
		using( SdrReader lRdr = aSdr.EndCall( aMsgNo ) ) {
			oRes = new TRepSysMsgEntryResp();
			oRes.Read( lRdr );
			return lRdr.EndReading();
		}
	}

	/// <summary>
	/// Sends a TRepSysClassIdAndIdxRequ as operation 3019 and reads one TRepSysMsgEntryResp.
	/// </summary>
	public static bool GetPrevMsgOfBuf( TRepSysClassIdAndIdxRequ aArg, out TRepSysMsgEntryResp oRes, SdrBase aSdr, int aStation ) {
		using( SdrWriter lWtr = aSdr.CreateWriter() ) {
			aArg.Write( lWtr );
			using( SdrReader lRdr = aSdr.Call( lWtr, aStation, 3019, false ) ) {
				oRes = new TRepSysMsgEntryResp();
				oRes.Read( lRdr );
				return lRdr.EndReading();
			}
		}
	}

	/// <summary>
	/// Callback for operation 3019, reading one TRepSysMsgEntryResp.
	/// </summary>
	private class GetPrevMsgOfBufCallback : ToolsCommSvcDotNet.IASyncCallback {

		private IGetPrevMsgOfBufDelegate mDelegate;
		private SdrBase mSdr;

		public GetPrevMsgOfBufCallback( IGetPrevMsgOfBufDelegate aDelegate, SdrBase aSdr ) {
			mDelegate = aDelegate;
			mSdr = aSdr;
		}

		/// <summary>
		/// Same parse path as the other single-entry callbacks. aUserData passes through unchanged
		/// so the caller can match the reply to its request.
		/// </summary>
		public void ReceiveReplyASync( int aMsgNo, int aHResult, ref byte[] aRets, int aUserData ) {
			try {
				mSdr.CheckHResult( aHResult );
				using( SdrReader lRdr = mSdr.CreateReader( aRets, aHResult ) ) {
					TRepSysMsgEntryResp lRes = new TRepSysMsgEntryResp();
					lRes.Read( lRdr );
					if( lRdr.EndReading() ) {
						mDelegate.NotifySuccess( aMsgNo, lRes, aUserData );
					} else {
						mDelegate.NotifyException( aMsgNo, new System.Net.ProtocolViolationException(), aUserData );
					}
				}
			} catch( System.Exception ex ) {
				mDelegate.NotifyException( aMsgNo, ex, aUserData );
			}
		}
	}

	/// <summary>
	/// Starts operation 3019, with the delegate optional as in the other Begin methods.
	/// </summary>
	public static int BeginGetPrevMsgOfBuf( TRepSysClassIdAndIdxRequ aArg, SdrBase aSdr, int aStation, IGetPrevMsgOfBufDelegate aDelegate, int aUserdata ) {
		GetPrevMsgOfBufCallback lCallback = null;
		if( aDelegate != null ) {
			lCallback = new GetPrevMsgOfBufCallback( aDelegate, aSdr );
		}
		using( SdrWriter lWtr = aSdr.CreateWriter() ) {
			aArg.Write( lWtr );
			return aSdr.BeginCall( lWtr, aStation, 3019, lCallback, aUserdata, false );
		}
	}

	/// <summary>
	/// Reads the 3019 reply for aMsgNo as one TRepSysMsgEntryResp.
	/// </summary>
	public static bool EndGetPrevMsgOfBuf( out TRepSysMsgEntryResp oRes, SdrBase aSdr, int aMsgNo ) {
		using( SdrReader lRdr = aSdr.EndCall( aMsgNo ) ) {
			oRes = new TRepSysMsgEntryResp();
			oRes.Read( lRdr );
			return lRdr.EndReading();
		}
	}

	/// <summary>
	/// The protocol queries take a TRepSysClassMaskAndIdxRequ rather than the class-id request used
	/// by the buffer queries. This one sends operation 3015 and reads one TRepSysMsgEntryResp.
	/// </summary>
	public static bool GetLastMsgOfProt( TRepSysClassMaskAndIdxRequ aArg, out TRepSysMsgEntryResp oRes, SdrBase aSdr, int aStation ) {
		using( SdrWriter lWtr = aSdr.CreateWriter() ) {
			aArg.Write( lWtr );
			using( SdrReader lRdr = aSdr.Call( lWtr, aStation, 3015, false ) ) {
				oRes = new TRepSysMsgEntryResp();
				oRes.Read( lRdr );
				return lRdr.EndReading();
			}
		}
	}

	/// <summary>
	/// Callback for operation 3015, reading one TRepSysMsgEntryResp.
	/// </summary>
	private class GetLastMsgOfProtCallback : ToolsCommSvcDotNet.IASyncCallback {

		private IGetLastMsgOfProtDelegate mDelegate;
		private SdrBase mSdr;

		public GetLastMsgOfProtCallback( IGetLastMsgOfProtDelegate aDelegate, SdrBase aSdr ) {
			mDelegate = aDelegate;
			mSdr = aSdr;
		}

		/// <summary>
		/// Parses the 3015 reply in the same order as GetLastMsgOfProt, so both forms yield the
		/// same entry for the same bytes.
		/// </summary>
		public void ReceiveReplyASync( int aMsgNo, int aHResult, ref byte[] aRets, int aUserData ) {
			try {
				mSdr.CheckHResult( aHResult );
				using( SdrReader lRdr = mSdr.CreateReader( aRets, aHResult ) ) {
					TRepSysMsgEntryResp lRes = new TRepSysMsgEntryResp();
					lRes.Read( lRdr );
					if( lRdr.EndReading() ) {
						mDelegate.NotifySuccess( aMsgNo, lRes, aUserData );
					} else {
						mDelegate.NotifyException( aMsgNo, new System.Net.ProtocolViolationException(), aUserData );
					}
				}
			} catch( System.Exception ex ) {
				mDelegate.NotifyException( aMsgNo, ex, aUserData );
			}
		}
	}

	/// <summary>
	/// Starts operation 3015 with the mask-and-index request.
	/// </summary>
	public static int BeginGetLastMsgOfProt( TRepSysClassMaskAndIdxRequ aArg, SdrBase aSdr, int aStation, IGetLastMsgOfProtDelegate aDelegate, int aUserdata ) {
		GetLastMsgOfProtCallback lCallback = null;
		if( aDelegate != null ) {
			lCallback = new GetLastMsgOfProtCallback( aDelegate, aSdr );
		}
		using( SdrWriter lWtr = aSdr.CreateWriter() ) {
			aArg.Write( lWtr );
			return aSdr.BeginCall( lWtr, aStation, 3015, lCallback, aUserdata, false );
		}
	}

	/// <summary>
	/// Reads one TRepSysMsgEntryResp from the 3015 reply for aMsgNo.
	/// </summary>
	public static bool EndGetLastMsgOfProt( out TRepSysMsgEntryResp oRes, SdrBase aSdr, int aMsgNo ) {
		using( SdrReader lRdr = aSdr.EndCall( aMsgNo ) ) {
			oRes = new TRepSysMsgEntryResp();
			oRes.Read( lRdr );
			return lRdr.EndReading();
		}
	}

	/// <summary>
	/// Sends operation 3017 and reads a uint count followed by that many TRepSysMsgEntryResp
	/// records, in the same way as GetAllMsgOfBufStartWithN.
	/// </summary>
	public static bool GetAllMsgOfProtStartWithN( TRepSysClassMaskAndIdxRequ aArg, out System.Collections.IList oRes, SdrBase aSdr, int aStation ) {
		using( SdrWriter lWtr = aSdr.CreateWriter() ) {
			aArg.Write( lWtr );
			using( SdrReader lRdr = aSdr.Call( lWtr, aStation, 3017, false ) ) {
				// A reply whose count is larger than the records actually present makes a Read
				// call fail or leaves EndReading false. In the blocking form, either result
				// reaches the caller.
				uint lLen0 = lRdr.ReadUInt();
				SdrBase.CheckLength( lLen0, 3 );
				oRes = new TRepSysMsgEntryResp[lLen0];
				for( uint i0 = 0; i0 < lLen0; i0++ ) {
					((TRepSysMsgEntryResp[])oRes)[ i0 ] = new TRepSysMsgEntryResp();
					((TRepSysMsgEntryResp[])oRes)[ i0 ].Read( lRdr );
				}
				return lRdr.EndReading();
			}
		}
	}

	/// <summary>
	/// Callback for operation 3017. Its count and element loop must stay in step with
	/// GetAllMsgOfProtStartWithN.
	/// </summary>
	private class GetAllMsgOfProtStartWithNCallback : ToolsCommSvcDotNet.IASyncCallback {

		private IGetAllMsgOfProtStartWithNDelegate mDelegate;
		private SdrBase mSdr;

		public GetAllMsgOfProtStartWithNCallback( IGetAllMsgOfProtStartWithNDelegate aDelegate, SdrBase aSdr ) {
			mDelegate = aDelegate;
			mSdr = aSdr;
		}

		/// <summary>
		/// Builds the array inside the try block, so a CheckLength or element Read failure is
		/// reported through NotifyException rather than as a partly filled list.
		/// </summary>
		public void ReceiveReplyASync( int aMsgNo, int aHResult, ref byte[] aRets, int aUserData ) {
			try {
				mSdr.CheckHResult( aHResult );
				using( SdrReader lRdr = mSdr.CreateReader( aRets, aHResult ) ) {
					System.Collections.IList lRes;
					uint lLen0 = lRdr.ReadUInt();
					SdrBase.CheckLength( lLen0, 3 );
					lRes = new TRepSysMsgEntryResp[lLen0];
					for( uint i0 = 0; i0 < lLen0; i0++ ) {
						((TRepSysMsgEntryResp[])lRes)[ i0 ] = new TRepSysMsgEntryResp();
						((TRepSysMsgEntryResp[])lRes)[ i0 ].Read( lRdr );
					}
					if( lRdr.EndReading() ) {
						mDelegate.NotifySuccess( aMsgNo, lRes, aUserData );
					} else {
						mDelegate.NotifyException( aMsgNo, new System.Net.ProtocolViolationException(), aUserData );
					}
				}
			} catch( System.Exception ex ) {
				mDelegate.NotifyException( aMsgNo, ex, aUserData );
			}
		}
	}

	/// <summary>
	/// Starts operation 3017. The list is produced only by the callback or by the End method.
	/// </summary>
	public static int BeginGetAllMsgOfProtStartWithN( TRepSysClassMaskAndIdxRequ aArg, SdrBase aSdr, int aStation, IGetAllMsgOfProtStartWithNDelegate aDelegate, int aUserdata ) {
		GetAllMsgOfProtStartWithNCallback lCallback = null;
		if( aDelegate != null ) {
			lCallback = new GetAllMsgOfProtStartWithNCallback( aDelegate, aSdr );
		}
		using( SdrWriter lWtr = aSdr.CreateWriter() ) {
			aArg.Write( lWtr );
			return aSdr.BeginCall( lWtr, aStation, 3017, lCallback, aUserdata, false );
		}
	}

	/// <summary>
	/// Reads the counted entry list from the 3017 reply for aMsgNo, with the same CheckLength guard
	/// as the other list readers.
	/// </summary>
	public static bool EndGetAllMsgOfProtStartWithN( out System.Collections.IList oRes, SdrBase aSdr, int aMsgNo ) {
		using( SdrReader lRdr = aSdr.EndCall( aMsgNo ) ) {
			uint lLen0 = lRdr.ReadUInt();
			SdrBase.CheckLength( lLen0, 3 );
			oRes = new TRepSysMsgEntryResp[lLen0];
			for( uint i0 = 0; i0 < lLen0; i0++ ) {
				((TRepSysMsgEntryResp[])oRes)[ i0 ] = new TRepSysMsgEntryResp();
				((TRepSysMsgEntryResp[])oRes)[ i0 ].Read( lRdr );
			}
			return lRdr.EndReading();
		}
	}

	/// <summary>
	/// Sends a TRepSysClassMaskAndIdxRequ as operation 3020 and reads one TRepSysMsgEntryResp.
	/// </summary>
	public static bool GetFirstMsgOfProt( TRepSysClassMaskAndIdxRequ aArg, out TRepSysMsgEntryResp oRes, SdrBase aSdr, int aStation ) {
		using( SdrWriter lWtr = aSdr.CreateWriter() ) {
			aArg.Write( lWtr );
			using( SdrReader lRdr = aSdr.Call( lWtr, aStation, 3020, false ) ) {
				oRes = new TRepSysMsgEntryResp();
				oRes.Read( lRdr );
				return lRdr.EndReading();
			}
		}
	}

	/// <summary>
	/// Callback for operation 3020, reading one TRepSysMsgEntryResp.
	/// </summary>
	private class GetFirstMsgOfProtCallback : ToolsCommSvcDotNet.IASyncCallback {

		private IGetFirstMsgOfProtDelegate mDelegate;
		private SdrBase mSdr;

		public GetFirstMsgOfProtCallback( IGetFirstMsgOfProtDelegate aDelegate, SdrBase aSdr ) {
			mDelegate = aDelegate;
			mSdr = aSdr;
		}

		/// <summary>
		/// Same steps as the other single-entry callbacks, applied to the 3020 reply.
		/// </summary>
		public void ReceiveReplyASync( int aMsgNo, int aHResult, ref byte[] aRets, int aUserData ) {
			try {
				mSdr.CheckHResult( aHResult );
				using( SdrReader lRdr = mSdr.CreateReader( aRets, aHResult ) ) {
					TRepSysMsgEntryResp lRes = new TRepSysMsgEntryResp();
					lRes.Read( lRdr );
					if( lRdr.EndReading() ) {
						mDelegate.NotifySuccess( aMsgNo, lRes, aUserData );
					} else {
						mDelegate.NotifyException( aMsgNo, new System.Net.ProtocolViolationException(), aUserData );
					}
				}
			} catch( System.Exception ex ) {
				mDelegate.NotifyException( aMsgNo, ex, aUserData );
			}
		}
	}

	/// <summary>
	/// Starts operation 3020. A null delegate means a null callback is passed to BeginCall.
	/// </summary>
	public static int BeginGetFirstMsgOfProt( TRepSysClassMaskAndIdxRequ aArg, SdrBase aSdr, int aStation, IGetFirstMsgOfProtDelegate aDelegate, int aUserdata ) {
		GetFirstMsgOfProtCallback lCallback = null;
		if( aDelegate != null ) {
			lCallback = new GetFirstMsgOfProtCallback( aDelegate, aSdr );
		}
		using( SdrWriter lWtr = aSdr.CreateWriter() ) {
			aArg.Write( lWtr );
			return aSdr.BeginCall( lWtr, aStation, 3020, lCallback, aUserdata, false );
		}
	}

	/// <summary>
	/// Reads the 3020 reply for aMsgNo as one TRepSysMsgEntryResp.
	/// </summary>
	public static bool EndGetFirstMsgOfProt( out TRepSysMsgEntryResp oRes, SdrBase aSdr, int aMsgNo ) {
		using( SdrReader lRdr = aSdr.EndCall( aMsgNo ) ) {
			oRes = new TRepSysMsgEntryResp();
			oRes.Read( lRdr );
			return lRdr.EndReading();
		}
	}

	/// <summary>
	/// Sends a TRepSysClassMaskAndIdxRequ as operation 3021 and reads one TRepSysMsgEntryResp.
	/// </summary>
	public static bool GetNextMsgOfProt( TRepSysClassMaskAndIdxRequ aArg, out TRepSysMsgEntryResp oRes, SdrBase aSdr, int aStation ) {
		using( SdrWriter lWtr = aSdr.CreateWriter() ) {
			aArg.Write( lWtr );
			using( SdrReader lRdr = aSdr.Call( lWtr, aStation, 3021, false ) ) {
				oRes = new TRepSysMsgEntryResp();
				oRes.Read( lRdr );
				return lRdr.EndReading();
			}
		}
	}

	/// <summary>
	/// Callback for operation 3021, reading one TRepSysMsgEntryResp.
	/// </summary>
	private class GetNextMsgOfProtCallback : ToolsCommSvcDotNet.IASyncCallback {

		private IGetNextMsgOfProtDelegate mDelegate;
		private SdrBase mSdr;

		public GetNextMsgOfProtCallback( IGetNextMsgOfProtDelegate aDelegate, SdrBase aSdr ) {
			mDelegate = aDelegate;
			mSdr = aSdr;
		}

		/// <summary>
		/// Parses the 3021 reply and notifies the delegate exactly as the sibling callbacks do.
		/// </summary>
		public void ReceiveReplyASync( int aMsgNo, int aHResult, ref byte[] aRets, int aUserData ) {
			try {
				mSdr.CheckHResult( aHResult );
				using( SdrReader lRdr = mSdr.CreateReader( aRets, aHResult ) ) {
					TRepSysMsgEntryResp lRes = new TRepSysMsgEntryResp();
					lRes.Read( lRdr );
					if( lRdr.EndReading() ) {
						mDelegate.NotifySuccess( aMsgNo, lRes, aUserData );
					} else {
						mDelegate.NotifyException( aMsgNo, new System.Net.ProtocolViolationException(), aUserData );
					}
				}
			} catch( System.Exception ex ) {
				mDelegate.NotifyException( aMsgNo, ex, aUserData );
			}
		}
	}

	/// <summary>
	/// Starts operation 3021 with the mask-and-index request.
	/// </summary>
	public static int BeginGetNextMsgOfProt( TRepSysClassMaskAndIdxRequ aArg, SdrBase aSdr, int aStation, IGetNextMsgOfProtDelegate aDelegate, int aUserdata ) {
		GetNextMsgOfProtCallback lCallback = null;
		if( aDelegate != null ) {
			lCallback = new GetNextMsgOfProtCallback( aDelegate, aSdr );
		}
		using( SdrWriter lWtr = aSdr.CreateWriter() ) {
			aArg.Write( lWtr );
			return aSdr.BeginCall( lWtr, aStation, 3021, lCallback, aUserdata, false );
		}
	}

	/// <summary>
	/// Reads one TRepSysMsgEntryResp from the 3021 reply for aMsgNo.
	/// </summary>
	public static bool EndGetNextMsgOfProt( out TRepSysMsgEntryResp oRes, SdrBase aSdr, int aMsgNo ) {
		using( SdrReader lRdr = aSdr.EndCall( aMsgNo ) ) {
			oRes = new TRepSysMsgEntryResp();
			oRes.Read( lRdr );
			return lRdr.EndReading();
		}
	}

	/// <summary>
	/// Sends a TRepSysClassMaskAndIdxRequ as operation 3022 and reads one TRepSysMsgEntryResp.
	/// </summary>
	public static bool GetPrevMsgOfProt( TRepSysClassMaskAndIdxRequ aArg, out TRepSysMsgEntryResp oRes, SdrBase aSdr, int aStation ) {
		using( SdrWriter lWtr = aSdr.CreateWriter() ) {
			aArg.Write( lWtr );
			using( SdrReader lRdr = aSdr.Call( lWtr, aStation, 3022, false ) ) {
				oRes = new TRepSysMsgEntryResp();
				oRes.Read( lRdr );
				return lRdr.EndReading();
			}
		}
	}

	/// <summary>
	/// Callback for operation 3022, reading one TRepSysMsgEntryResp.
	/// </summary>
	private class GetPrevMsgOfProtCallback : ToolsCommSvcDotNet.IASyncCallback {

		private IGetPrevMsgOfProtDelegate mDelegate;
		private SdrBase mSdr;

		public GetPrevMsgOfProtCallback( IGetPrevMsgOfProtDelegate aDelegate, SdrBase aSdr ) {
			mDelegate = aDelegate;
			mSdr = aSdr;
		}

		/// <summary>
		/// Parses the 3022 reply. An EndReading of false becomes a ProtocolViolationException, and
		/// any thrown exception passes through unchanged.
		/// </summary>
		public void ReceiveReplyASync( int aMsgNo, int aHResult, ref byte[] aRets, int aUserData ) {
			try {
				mSdr.CheckHResult( aHResult );
				using( SdrReader lRdr = mSdr.CreateReader( aRets, aHResult ) ) {
					TRepSysMsgEntryResp lRes = new TRepSysMsgEntryResp();
					lRes.Read( lRdr );
					if( lRdr.EndReading() ) {
						mDelegate.NotifySuccess( aMsgNo, lRes, aUserData );
					} else {
						mDelegate.NotifyException( aMsgNo, new System.Net.ProtocolViolationException(), aUserData );
					}
				}
			} catch( System.Exception ex ) {
				mDelegate.NotifyException( aMsgNo, ex, aUserData );
			}
		}
	}

	/// <summary>
	/// Starts operation 3022, attaching a callback only when a delegate is given.
	/// </summary>
	public static int BeginGetPrevMsgOfProt( TRepSysClassMaskAndIdxRequ aArg, SdrBase aSdr, int aStation, IGetPrevMsgOfProtDelegate aDelegate, int aUserdata ) {
		GetPrevMsgOfProtCallback lCallback = null;
		if( aDelegate != null ) {
			lCallback = new GetPrevMsgOfProtCallback( aDelegate, aSdr );
		}
		using( SdrWriter lWtr = aSdr.CreateWriter() ) {
			aArg.Write( lWtr );
			return aSdr.BeginCall( lWtr, aStation, 3022, lCallback, aUserdata, false );
		}
	}

	/// <summary>
	/// Reads the 3022 reply for aMsgNo as one TRepSysMsgEntryResp.
	/// </summary>
	public static bool EndGetPrevMsgOfProt( out TRepSysMsgEntryResp oRes, SdrBase aSdr, int aMsgNo ) {
		using( SdrReader lRdr = aSdr.EndCall( aMsgNo ) ) {
			oRes = new TRepSysMsgEntryResp();
			oRes.Read( lRdr );
			return lRdr.EndReading();
		}
	}

	/// <summary>
	/// Sends a TRepSysMsgTextTemplRequ as operation 3023 and reads a TRepSysMsgTextResp. The
	/// plain-text query below shares this result type but uses a different request type.
	/// </summary>
	public static bool GetMsgTextTempl( TRepSysMsgTextTemplRequ aArg, out TRepSysMsgTextResp oRes, SdrBase aSdr, int aStation ) {
		using( SdrWriter lWtr = aSdr.CreateWriter() ) {
			aArg.Write( lWtr );
			using( SdrReader lRdr = aSdr.Call( lWtr, aStation, 3023, false ) ) {
				oRes = new TRepSysMsgTextResp();
				oRes.Read( lRdr );
				return lRdr.EndReading();
			}
		}
	}

	/// <summary>
	/// Callback for operation 3023, reading one TRepSysMsgTextResp.
	/// </summary>
	private class GetMsgTextTemplCallback : ToolsCommSvcDotNet.IASyncCallback {

		private IGetMsgTextTemplDelegate mDelegate;
		private SdrBase mSdr;

		public GetMsgTextTemplCallback( IGetMsgTextTemplDelegate aDelegate, SdrBase aSdr ) {
			mDelegate = aDelegate;
			mSdr = aSdr;
		}

		/// <summary>
		/// Reads the text response, then lets EndReading decide between NotifySuccess and a
		/// ProtocolViolationException.
		/// </summary>
		public void ReceiveReplyASync( int aMsgNo, int aHResult, ref byte[] aRets, int aUserData ) {
			try {
				mSdr.CheckHResult( aHResult );
				using( SdrReader lRdr = mSdr.CreateReader( aRets, aHResult ) ) {
					TRepSysMsgTextResp lRes = new TRepSysMsgTextResp();
					lRes.Read( lRdr );
					if( lRdr.EndReading() ) {
						mDelegate.NotifySuccess( aMsgNo, lRes, aUserData );
					} else {
						mDelegate.NotifyException( aMsgNo, new System.Net.ProtocolViolationException(), aUserData );
					}
				}
			} catch( System.Exception ex ) {
				mDelegate.NotifyException( aMsgNo, ex, aUserData );
			}
		}
	}

	/// <summary>
	/// Starts operation 3023 with the template request.
	/// </summary>
	public static int BeginGetMsgTextTempl( TRepSysMsgTextTemplRequ aArg, SdrBase aSdr, int aStation, IGetMsgTextTemplDelegate aDelegate, int aUserdata ) {
		GetMsgTextTemplCallback lCallback = null;
		if( aDelegate != null ) {
			lCallback = new GetMsgTextTemplCallback( aDelegate, aSdr );
		}
		using( SdrWriter lWtr = aSdr.CreateWriter() ) {
			aArg.Write( lWtr );
			return aSdr.BeginCall( lWtr, aStation, 3023, lCallback, aUserdata, false );
		}
	}

	/// <summary>
	/// Reads one TRepSysMsgTextResp from the 3023 reply for aMsgNo.
	/// </summary>
	public static bool EndGetMsgTextTempl( out TRepSysMsgTextResp oRes, SdrBase aSdr, int aMsgNo ) {
		using( SdrReader lRdr = aSdr.EndCall( aMsgNo ) ) {
			oRes = new TRepSysMsgTextResp();
			oRes.Read( lRdr );
			return lRdr.EndReading();
		}
	}

	/// <summary>
	/// Sends a TRepSysMsgTextRequ as operation 3024 and reads the same TRepSysMsgTextResp layout as
	/// GetMsgTextTempl.
	/// </summary>
	public static bool GetMsgTextPlain( TRepSysMsgTextRequ aArg, out TRepSysMsgTextResp oRes, SdrBase aSdr, int aStation ) {
		using( SdrWriter lWtr = aSdr.CreateWriter() ) {
			aArg.Write( lWtr );
			using( SdrReader lRdr = aSdr.Call( lWtr, aStation, 3024, false ) ) {
				oRes = new TRepSysMsgTextResp();
				oRes.Read( lRdr );
				return lRdr.EndReading();
			}
		}
	}

	/// <summary>
	/// Callback for operation 3024, reading one TRepSysMsgTextResp.
	/// </summary>
	private class GetMsgTextPlainCallback : ToolsCommSvcDotNet.IASyncCallback {

		private IGetMsgTextPlainDelegate mDelegate;
		private SdrBase mSdr;

		public GetMsgTextPlainCallback( IGetMsgTextPlainDelegate aDelegate, SdrBase aSdr ) {
			mDelegate = aDelegate;
			mSdr = aSdr;
		}

		/// <summary>
		/// Identical to the template callback apart from the delegate type. Both read
		/// TRepSysMsgTextResp in the same way.
		/// </summary>
		public void ReceiveReplyASync( int aMsgNo, int aHResult, ref byte[] aRets, int aUserData ) {
			try {
				mSdr.CheckHResult( aHResult );
				using( SdrReader lRdr = mSdr.CreateReader( aRets, aHResult ) ) {
					TRepSysMsgTextResp lRes = new TRepSysMsgTextResp();
					lRes.Read( lRdr );
					if( lRdr.EndReading() ) {
						mDelegate.NotifySuccess( aMsgNo, lRes, aUserData );
					} else {
						mDelegate.NotifyException( aMsgNo, new System.Net.ProtocolViolationException(), aUserData );
					}
				}
			} catch( System.Exception ex ) {
				mDelegate.NotifyException( aMsgNo, ex, aUserData );
			}
		}
	}

	/// <summary>
	/// Starts operation 3024 with the plain-text request.
	/// </summary>
	public static int BeginGetMsgTextPlain( TRepSysMsgTextRequ aArg, SdrBase aSdr, int aStation, IGetMsgTextPlainDelegate aDelegate, int aUserdata ) {
		GetMsgTextPlainCallback lCallback = null;
		if( aDelegate != null ) {
			lCallback = new GetMsgTextPlainCallback( aDelegate, aSdr );
		}
		using( SdrWriter lWtr = aSdr.CreateWriter() ) {
			aArg.Write( lWtr );
			return aSdr.BeginCall( lWtr, aStation, 3024, lCallback, aUserdata, false );
		}
	}

	/// <summary>
	/// Reads the 3024 reply for aMsgNo as one TRepSysMsgTextResp.
	/// </summary>
	public static bool EndGetMsgTextPlain( out TRepSysMsgTextResp oRes, SdrBase aSdr, int aMsgNo ) {
		using( SdrReader lRdr = aSdr.EndCall( aMsgNo ) ) {
			oRes = new TRepSysMsgTextResp();
			oRes.Read( lRdr );
			return lRdr.EndReading();
		}
	}

	/// <summary>
	/// Sends an empty TSdrVoid argument as operation 3025, as GetAllClassIds does, and reads one
	/// TRepSysLanguageResp.
	/// </summary>
	public static bool GetLanguage( TSdrVoid aArg, out TRepSysLanguageResp oRes, SdrBase aSdr, int aStation ) {
		using( SdrWriter lWtr = aSdr.CreateWriter() ) {
			aArg.Write( lWtr );
			using( SdrReader lRdr = aSdr.Call( lWtr, aStation, 3025, false ) ) {
				oRes = new TRepSysLanguageResp();
				oRes.Read( lRdr );
				return lRdr.EndReading();
			}
		}
	}

	/// <summary>
	/// Callback for operation 3025, reading one TRepSysLanguageResp.
	/// </summary>
	private class GetLanguageCallback : ToolsCommSvcDotNet.IASyncCallback {

		private IGetLanguageDelegate mDelegate;
		private SdrBase mSdr;

		public GetLanguageCallback( IGetLanguageDelegate aDelegate, SdrBase aSdr ) {
			mDelegate = aDelegate;
			mSdr = aSdr;
		}

		/// <summary>
		/// Parses the language response and reports it, or the failure, to the delegate with the
		/// original message number.
		/// </summary>
		public void ReceiveReplyASync( int aMsgNo, int aHResult, ref byte[] aRets, int aUserData ) {
			try {
				mSdr.CheckHResult( aHResult );
				using( SdrReader lRdr = mSdr.CreateReader( aRets, aHResult ) ) {
					TRepSysLanguageResp lRes = new TRepSysLanguageResp();
					lRes.Read( lRdr );
					if( lRdr.EndReading() ) {
						mDelegate.NotifySuccess( aMsgNo, lRes, aUserData );
					} else {
						mDelegate.NotifyException( aMsgNo, new System.Net.ProtocolViolationException(), aUserData );
					}
				}
			} catch( System.Exception ex ) {
				mDelegate.NotifyException( aMsgNo, ex, aUserData );
			}
		}
	}

	/// <summary>
	/// Starts operation 3025. The TSdrVoid argument is still written, so the request body matches
	/// the blocking form.
	/// </summary>
	public static int BeginGetLanguage( TSdrVoid aArg, SdrBase aSdr, int aStation, IGetLanguageDelegate aDelegate, int aUserdata ) {
		GetLanguageCallback lCallback = null;
		if( aDelegate != null ) {
			lCallback = new GetLanguageCallback( aDelegate, aSdr );
		}
		using( SdrWriter lWtr = aSdr.CreateWriter() ) {
			aArg.Write( lWtr );
			return aSdr.BeginCall( lWtr, aStation, 3025, lCallback, aUserdata, false );
		}
	}

	/// <summary>
	/// Reads one TRepSysLanguageResp from the 3025 reply for aMsgNo.
	/// </summary>
	public static bool EndGetLanguage( out TRepSysLanguageResp oRes, SdrBase aSdr, int aMsgNo ) {
		using( SdrReader lRdr = aSdr.EndCall( aMsgNo ) ) {
			oRes = new TRepSysLanguageResp();
			oRes.Read( lRdr );
			return lRdr.EndReading();
		}
	}

	/// <summary>
	/// The only operation whose argument is written as a raw uint by the writer, with no request
	/// object. It sends operation 3026 and reads back a single uint.
	/// </summary>
	public static bool GetNrOfNewBufEntries( uint aArg, out uint oRes, SdrBase aSdr, int aStation ) {
		using( SdrWriter lWtr = aSdr.CreateWriter() ) {
			lWtr.WriteUInt( aArg );
			using( SdrReader lRdr = aSdr.Call( lWtr, aStation, 3026, false ) ) {
				oRes = lRdr.ReadUInt();
				return lRdr.EndReading();
			}
		}
	}

	/// <summary>
	/// Callback for operation 3026. It reads one uint and delivers it unchanged.
	/// </summary>
	private class GetNrOfNewBufEntriesCallback : ToolsCommSvcDotNet.IASyncCallback {

		private IGetNrOfNewBufEntriesDelegate mDelegate;
		private SdrBase mSdr;

		public GetNrOfNewBufEntriesCallback( IGetNrOfNewBufEntriesDelegate aDelegate, SdrBase aSdr ) {
			mDelegate = aDelegate;
			mSdr = aSdr;
		}

		/// <summary>
		/// Even a reply of a single uint goes through EndReading. Trailing or missing bytes
		/// therefore give a ProtocolViolationException or a caught read exception rather than a
		/// value.
		/// </summary>
		public void ReceiveReplyASync( int aMsgNo, int aHResult, ref byte[] aRets, int aUserData ) {
			try {
				mSdr.CheckHResult( aHResult );
				using( SdrReader lRdr = mSdr.CreateReader( aRets, aHResult ) ) {
					uint lRes = lRdr.ReadUInt();
					if( lRdr.EndReading() ) {
						mDelegate.NotifySuccess( aMsgNo, lRes, aUserData );
					} else {
						mDelegate.NotifyException( aMsgNo, new System.Net.ProtocolViolationException(), aUserData );
					}
				}
			} catch( System.Exception ex ) {
				mDelegate.NotifyException( aMsgNo, ex, aUserData );
			}
		}
	}

	/// <summary>
	/// Starts operation 3026, writing aArg directly as a uint before BeginCall.
	/// </summary>
	public static int BeginGetNrOfNewBufEntries( uint aArg, SdrBase aSdr, int aStation, IGetNrOfNewBufEntriesDelegate aDelegate, int aUserdata ) {
		GetNrOfNewBufEntriesCallback lCallback = null;
		if( aDelegate != null ) {
			lCallback = new GetNrOfNewBufEntriesCallback( aDelegate, aSdr );
		}
		using( SdrWriter lWtr = aSdr.CreateWriter() ) {
			lWtr.WriteUInt( aArg );
			return aSdr.BeginCall( lWtr, aStation, 3026, lCallback, aUserdata, false );
		}
	}

	/// <summary>
	/// Reads the single uint from the 3026 reply for aMsgNo and returns EndReading's verdict on it.
	/// </summary>
	public static bool EndGetNrOfNewBufEntries( out uint oRes, SdrBase aSdr, int aMsgNo ) {
		using( SdrReader lRdr = aSdr.EndCall( aMsgNo ) ) {
			oRes = lRdr.ReadUInt();
			return lRdr.EndReading();
		}
	}
}
}
