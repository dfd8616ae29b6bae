/*
 * Runs a set of remote operations against a station, each offered in three forms: a blocking call,
 * a Begin call that starts the request and returns the int from BeginCall, and an End call that
 * reads the reply for a message number. Every form gets an SdrWriter from the SdrBase it is given,
 * writes one argument into it, and passes it to Call or BeginCall together with the station, a
 * constant specific to the operation and a false flag. Replies are decoded from an SdrReader into
 * one value, and EndReading then decides whether the reply counts as well formed. For a Begin call
 * with a delegate, a private callback object holds that delegate and the SdrBase, decodes the
 * reply the same way when it arrives, and reports either success or an exception. The class keeps
 * no state of its own, so everything about the connection comes from the SdrBase passed into each
 * call.
 */
namespace Evvario.Communication.Sdr
{
	using System;
	using System.Net;

	/// <summary>
	/// Has no instance members. Each operation is laid out the same way: a callback class, a
	/// delegate interface, then the blocking, Begin and End methods, with the blocking and Begin
	/// forms of an operation passing the same constant.
	/// </summary>
	public class AadSdr
	{
		/// <summary>
		/// Adapter given to BeginCall for the IsLocalStation request. It turns the raw reply bytes
		/// into a bool and forwards it to the caller's delegate, so the delegate never handles the
		/// reader or the status code itself.
		/// </summary>
		private class aadIsLocalStationCallback : ToolsCommSvcDotNet.IASyncCallback
		{
			/// <summary>
			/// Receives every outcome of this one request, whether success or failure.
			/// </summary>
			private IaadIsLocalStationDelegate mDelegate;
			/// <summary>
			/// Kept so that the reply is checked and decoded by the same SdrBase that sent the
			/// request.
			/// </summary>
			private SdrBase mSdr;

			public aadIsLocalStationCallback(IaadIsLocalStationDelegate aDelegate, SdrBase aSdr)
			{
				this.mDelegate = aDelegate;
				this.mSdr = aSdr;
			}

			/// <summary>
			/// Gets the message number, the status code, the reply bytes and the user data.
			/// aUserData is passed back unchanged in every notification, so the caller can match a
			/// reply to its request. aRets is taken by ref only to fit the interface and is not
			/// reassigned here.
			/// </summary>
			public void ReceiveReplyASync(int aMsgNo, int aHResult, ref byte[] aRets, int aUserData)
			{
				try
				{
					// Runs before any decoding. If it throws for a failing status, the catch below
					// turns that into NotifyException, and no attempt is made to read a reply
					// body.
					this.mSdr.CheckHResult(aHResult);
					// The status code is passed to CreateReader as well as the bytes; the using
					// block disposes the reader on every path, including when the delegate call
					// throws.
					using (SdrReader reader = this.mSdr.CreateReader(aRets, aHResult))
					{
						bool oRes = reader.ReadBool();
						// When EndReading returns false the bool already read is thrown away, and
						// the delegate gets a ProtocolViolationException. The blocking form reacts
						// differently: it just returns false and keeps the value it read.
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
				catch (System.Exception ex)
				{
					// Every exception raised above ends up here and is reported for the same
					// message number, whether it came from CheckHResult, CreateReader, ReadBool or
					// the delegate's own NotifySuccess. As a result, a delegate whose
					// NotifySuccess throws also receives NotifyException for that message. An
					// exception thrown by NotifyException itself leaves ReceiveReplyASync.
					this.mDelegate.NotifyException(aMsgNo, ex, aUserData);
				}
			}
		}

		/// <summary>
		/// Implemented by the caller to receive IsLocalStation replies. It adds only the typed
		/// success call; NotifyException, which the callback uses on failure, comes from
		/// ISdrCallback.
		/// </summary>
		public interface IaadIsLocalStationDelegate : ISdrCallback
		{
			void NotifySuccess(int aMsgNo, bool aResult, int aUserData);
		}

		/// <summary>
		/// Blocking form: writes aArg, gets a reader for aStation's reply from Call, and stores the
		/// decoded bool in oRes. The return value is the EndReading check, so false means the reply
		/// did not read as expected even though oRes has already been set. If Call throws, the
		/// method exits before oRes is assigned.
		/// </summary>
		public static bool aadIsLocalStation(TSdrVoid aArg, out bool oRes, SdrBase aSdr, int aStation)
		{
			using (SdrWriter sdrWriter = aSdr.CreateWriter())
			{
				// The argument is written before the writer is given to Call;
				// BeginaadIsLocalStation does the same step, so both forms build their request
				// from the same argument.
				aArg.Write(sdrWriter);
				// The reader is disposed before the writer, because the using blocks are nested.
				using (SdrReader reader = aSdr.Call(sdrWriter, aStation, 3100, false))
				{
					oRes = reader.ReadBool();
					return reader.EndReading();
				}
			}
		}

		/// <summary>
		/// Starts the same request without waiting and returns the int from BeginCall. When
		/// aDelegate is given, the reply comes back through an aadIsLocalStationCallback. aUserdata
		/// is handed to BeginCall, and the callback passes the user data it receives on to the
		/// delegate unchanged.
		/// </summary>
		public static int BeginaadIsLocalStation(TSdrVoid aArg, SdrBase aSdr, int aStation, IaadIsLocalStationDelegate aDelegate, int aUserdata)
		{
			aadIsLocalStationCallback asyncCallback = null;
			// With a null delegate no callback object is built, and null is what BeginCall
			// receives as its callback.
			if (aDelegate != null)
			{
				asyncCallback = new aadIsLocalStationCallback(aDelegate, aSdr);
			}
			using (SdrWriter sdrWriter = aSdr.CreateWriter())
			{
				aArg.Write(sdrWriter);
				// The result is whatever BeginCall returns, not a decoded reply. The writer is
				// disposed once BeginCall has returned.
				return aSdr.BeginCall(sdrWriter, aStation, 3100, asyncCallback, aUserdata, false);
			}
		}

		/// <summary>
		/// Reads the reply for a message number through EndCall and decodes it exactly as the
		/// blocking form does. It returns the EndReading check, with oRes already set.
		/// </summary>
		public static bool EndaadIsLocalStation(out bool oRes, SdrBase aSdr, int aMsgNo)
		{
			using (SdrReader reader = aSdr.EndCall(aMsgNo))
			{
				oRes = reader.ReadBool();
				return reader.EndReading();
			}
		}

		/// <summary>
		/// Uses the same reply path as the IsLocalStation callback, but decodes the reply into a
		/// new SDRSysStatusRet_1 through its own Read method.
		/// </summary>
		private class aadGetSystemStatusCallback : ToolsCommSvcDotNet.IASyncCallback
		{
			private IaadGetSystemStatusDelegate mDelegate;
			private SdrBase mSdr;

			public aadGetSystemStatusCallback(IaadGetSystemStatusDelegate aDelegate, SdrBase aSdr)
			{
				this.mDelegate = aDelegate;
				this.mSdr = aSdr;
			}

			public void ReceiveReplyASync(int aMsgNo, int aHResult, ref byte[] aRets, int aUserData)
			{
				try
				{
					this.mSdr.CheckHResult(aHResult);
					using (SdrReader reader = this.mSdr.CreateReader(aRets, aHResult))
					{
						// A new instance is made for each reply, so each NotifySuccess gets its
						// own object. Read takes its fields from the reader before EndReading
						// runs.
						SDRSysStatusRet_1 oRes = new SDRSysStatusRet_1();
						oRes.Read(reader);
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
				catch (System.Exception ex)
				{
					this.mDelegate.NotifyException(aMsgNo, ex, aUserData);
				}
			}
		}

		public interface IaadGetSystemStatusDelegate : ISdrCallback
		{
			void NotifySuccess(int aMsgNo, SDRSysStatusRet_1 aResult, int aUserData);
		}

		/// <summary>
		/// Blocking status query. The int aArg is written directly with WriteInt instead of through
		/// a Write method, and oRes is assigned before Read runs. A false return therefore still
		/// hands back the object that Read filled.
		/// </summary>
		public static bool aadGetSystemStatus(int aArg, out SDRSysStatusRet_1 oRes, SdrBase aSdr, int aStation)
		{
			using (SdrWriter sdrWriter = aSdr.CreateWriter())
			{
				sdrWriter.WriteInt(aArg);
				using (SdrReader reader = aSdr.Call(sdrWriter, aStation, 3101, false))
				{
					oRes = new SDRSysStatusRet_1();
					oRes.Read(reader);
					return reader.EndReading();
				}
			}
		}

		/// <summary>
		/// Begin form of the status query. It writes the int the same way and uses 3101, as its
		/// blocking counterpart does.
		/// </summary>
		public static int BeginaadGetSystemStatus(int aArg, SdrBase aSdr, int aStation, IaadGetSystemStatusDelegate aDelegate, int aUserdata)
		{
			aadGetSystemStatusCallback asyncCallback = null;
			if (aDelegate != null)
			{
				asyncCallback = new aadGetSystemStatusCallback(aDelegate, aSdr);
			}
			using (SdrWriter sdrWriter = aSdr.CreateWriter())
			{
				sdrWriter.WriteInt(aArg);
				return aSdr.BeginCall(sdrWriter, aStation, 3101, asyncCallback, aUserdata, false);
			}
		}

		/// <summary>
		/// Decodes the SDRSysStatusRet_1 for aMsgNo. A false return still gives the caller the
		/// object, filled as far as Read went.
		/// </summary>
		public static bool EndaadGetSystemStatus(out SDRSysStatusRet_1 oRes, SdrBase aSdr, int aMsgNo)
		{
			using (SdrReader reader = aSdr.EndCall(aMsgNo))
			{
				oRes = new SDRSysStatusRet_1();
				oRes.Read(reader);
				return reader.EndReading();
			}
		}

		/// <summary>
		/// Callback for the user-name query. It decodes an SDRUserNameArrRet_1 and otherwise
		/// behaves like the other callbacks, including the ProtocolViolationException when
		/// EndReading fails.
		/// </summary>
		private class aadGetUserNamesCallback : ToolsCommSvcDotNet.IASyncCallback
		{
			private IaadGetUserNamesDelegate mDelegate;
			private SdrBase mSdr;

			public aadGetUserNamesCallback(IaadGetUserNamesDelegate aDelegate, SdrBase aSdr)
			{
				this.mDelegate = aDelegate;
				this.mSdr = aSdr;
			}

			public void ReceiveReplyASync(int aMsgNo, int aHResult, ref byte[] aRets, int aUserData)
			{
				try
				{
					this.mSdr.CheckHResult(aHResult);
					using (SdrReader reader = this.mSdr.CreateReader(aRets, aHResult))
					{
						SDRUserNameArrRet_1 oRes = new SDRUserNameArrRet_1();
						oRes.Read(reader);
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
				catch (System.Exception ex)
				{
					this.mDelegate.NotifyException(aMsgNo, ex, aUserData);
				}
			}
		}

		public interface IaadGetUserNamesDelegate : ISdrCallback
		{
			void NotifySuccess(int aMsgNo, SDRUserNameArrRet_1 aResult, int aUserData);
		}

		/// <summary>
		/// Blocking user-name query: a TSdrVoid argument, the constant 3102, and an
		/// SDRUserNameArrRet_1 reply filled by its Read method before EndReading is checked.
		/// </summary>
		public static bool aadGetUserNames(TSdrVoid aArg, out SDRUserNameArrRet_1 oRes, SdrBase aSdr, int aStation)
		{
			using (SdrWriter sdrWriter = aSdr.CreateWriter())
			{
				aArg.Write(sdrWriter);
				using (SdrReader reader = aSdr.Call(sdrWriter, aStation, 3102, false))
				{
					oRes = new SDRUserNameArrRet_1();
					oRes.Read(reader);
					return reader.EndReading();
				}
			}
		}

		/// <summary>
		/// With a delegate, the reply goes to an aadGetUserNamesCallback; without one, BeginCall
		/// gets null. The writer holds only what the TSdrVoid argument writes.
		/// </summary>
		public static int BeginaadGetUserNames(TSdrVoid aArg, SdrBase aSdr, int aStation, IaadGetUserNamesDelegate aDelegate, int aUserdata)
		{
			aadGetUserNamesCallback asyncCallback = null;
			if (aDelegate != null)
			{
				asyncCallback = new aadGetUserNamesCallback(aDelegate, aSdr);
			}
			using (SdrWriter sdrWriter = aSdr.CreateWriter())
			{
				aArg.Write(sdrWriter);
				return aSdr.BeginCall(sdrWriter, aStation, 3102, asyncCallback, aUserdata, false);
			}
		}

		/// <summary>
		/// Builds a new SDRUserNameArrRet_1 on each call, so repeated calls never share an
		/// instance.
		/// </summary>
		public static bool EndaadGetUserNames(out SDRUserNameArrRet_1 oRes, SdrBase aSdr, int aMsgNo)
		{
			using (SdrReader reader = aSdr.EndCall(aMsgNo))
			{
				oRes = new SDRUserNameArrRet_1();
				oRes.Read(reader);
				return reader.EndReading();
			}
		}

		/// <summary>
		/// Decodes an SDRUserRet_1 for the user-attribute query and passes it to
		/// IaadGetUserAttrsDelegate, or reports the failure instead.
		/// </summary>
		private class aadGetUserAttrsCallback : ToolsCommSvcDotNet.IASyncCallback
		{
			private IaadGetUserAttrsDelegate mDelegate;
			private SdrBase mSdr;

			public aadGetUserAttrsCallback(IaadGetUserAttrsDelegate aDelegate, SdrBase aSdr)
			{
				this.mDelegate = aDelegate;
				this.mSdr = aSdr;
			}

			public void ReceiveReplyASync(int aMsgNo, int aHResult, ref byte[] aRets, int aUserData)
			{
				try
				{
					this.mSdr.CheckHResult(aHResult);
					using (SdrReader reader = this.mSdr.CreateReader(aRets, aHResult))
					{
						SDRUserRet_1 oRes = new SDRUserRet_1();
						oRes.Read(reader);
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
				catch (System.Exception ex)
				{
					this.mDelegate.NotifyException(aMsgNo, ex, aUserData);
				}
			}
		}

		public interface IaadGetUserAttrsDelegate : ISdrCallback
		{
			void NotifySuccess(int aMsgNo, SDRUserRet_1 aResult, int aUserData);
		}

		/// <summary>
		/// Blocking user-attribute query. The SDRUserName_1 argument writes itself into the writer,
		/// and the SDRUserRet_1 reply is filled by Read before EndReading is checked.
		/// </summary>
		public static bool aadGetUserAttrs(SDRUserName_1 aArg, out SDRUserRet_1 oRes, SdrBase aSdr, int aStation)
		{
			using (SdrWriter sdrWriter = aSdr.CreateWriter())
			{
				aArg.Write(sdrWriter);
				using (SdrReader reader = aSdr.Call(sdrWriter, aStation, 3103, false))
				{
					oRes = new SDRUserRet_1();
					oRes.Read(reader);
					return reader.EndReading();
				}
			}
		}

		/// <summary>
		/// Starts the attribute query with 3103. aArg is written through SDRUserName_1.Write here
		/// as well.
		/// </summary>
		public static int BeginaadGetUserAttrs(SDRUserName_1 aArg, SdrBase aSdr, int aStation, IaadGetUserAttrsDelegate aDelegate, int aUserdata)
		{
			aadGetUserAttrsCallback asyncCallback = null;
			if (aDelegate != null)
			{
				asyncCallback = new aadGetUserAttrsCallback(aDelegate, aSdr);
			}
			using (SdrWriter sdrWriter = aSdr.CreateWriter())
			{
				aArg.Write(sdrWriter);
				return aSdr.BeginCall(sdrWriter, aStation, 3103, asyncCallback, aUserdata, false);
			}
		}

		/// <summary>
		/// Reads the SDRUserRet_1 for aMsgNo, the same way the blocking form does.
		/// </summary>
		public static bool EndaadGetUserAttrs(out SDRUserRet_1 oRes, SdrBase aSdr, int aMsgNo)
		{
			using (SdrReader reader = aSdr.EndCall(aMsgNo))
			{
				oRes = new SDRUserRet_1();
				oRes.Read(reader);
				return reader.EndReading();
			}
		}

		/// <summary>
		/// Callback for the user-configuration query. A reply that fails EndReading is not
		/// delivered, even when Read has already filled the SDRUserConfigRet_1.
		/// </summary>
		private class aadGetUserConfigCallback : ToolsCommSvcDotNet.IASyncCallback
		{
			private IaadGetUserConfigDelegate mDelegate;
			private SdrBase mSdr;

			public aadGetUserConfigCallback(IaadGetUserConfigDelegate aDelegate, SdrBase aSdr)
			{
				this.mDelegate = aDelegate;
				this.mSdr = aSdr;
			}

			public void ReceiveReplyASync(int aMsgNo, int aHResult, ref byte[] aRets, int aUserData)
			{
				try
				{
					this.mSdr.CheckHResult(aHResult);
					using (SdrReader reader = this.mSdr.CreateReader(aRets, aHResult))
					{
						SDRUserConfigRet_1 oRes = new SDRUserConfigRet_1();
						oRes.Read(reader);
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
				catch (System.Exception ex)
				{
					this.mDelegate.NotifyException(aMsgNo, ex, aUserData);
				}
			}
		}

		public interface IaadGetUserConfigDelegate : ISdrCallback
		{
			void NotifySuccess(int aMsgNo, SDRUserConfigRet_1 aResult, int aUserData);
		}

		/// <summary>
		/// Blocking configuration query with a TSdrVoid argument and 3104. oRes is set whether
		/// EndReading returns true or false.
		/// </summary>
		public static bool aadGetUserConfig(TSdrVoid aArg, out SDRUserConfigRet_1 oRes, SdrBase aSdr, int aStation)
		{
			using (SdrWriter sdrWriter = aSdr.CreateWriter())
			{
				aArg.Write(sdrWriter);
				using (SdrReader reader = aSdr.Call(sdrWriter, aStation, 3104, false))
				{
					oRes = new SDRUserConfigRet_1();
					oRes.Read(reader);
					return reader.EndReading();
				}
			}
		}

		/// <summary>
		/// Begin form of the configuration query. It returns BeginCall's int directly, without
		/// inspecting it.
		/// </summary>
		public static int BeginaadGetUserConfig(TSdrVoid aArg, SdrBase aSdr, int aStation, IaadGetUserConfigDelegate aDelegate, int aUserdata)
		{
			aadGetUserConfigCallback asyncCallback = null;
			if (aDelegate != null)
			{
				asyncCallback = new aadGetUserConfigCallback(aDelegate, aSdr);
			}
			using (SdrWriter sdrWriter = aSdr.CreateWriter())
			{
				aArg.Write(sdrWriter);
				return aSdr.BeginCall(sdrWriter, aStation, 3104, asyncCallback, aUserdata, false);
			}
		}

		/// <summary>
		/// Collects and decodes the SDRUserConfigRet_1 for aMsgNo.
		/// </summary>
		public static bool EndaadGetUserConfig(out SDRUserConfigRet_1 oRes, SdrBase aSdr, int aMsgNo)
		{
			using (SdrReader reader = aSdr.EndCall(aMsgNo))
			{
				oRes = new SDRUserConfigRet_1();
				oRes.Read(reader);
				return reader.EndReading();
			}
		}

		/// <summary>
		/// Callback for the password check. Like the IsLocalStation callback, it reads a single
		/// bool, and a failed EndReading becomes a ProtocolViolationException.
		/// </summary>
		private class aadIsValidPasswordCallback : ToolsCommSvcDotNet.IASyncCallback
		{
			private IaadIsValidPasswordDelegate mDelegate;
			private SdrBase mSdr;

			public aadIsValidPasswordCallback(IaadIsValidPasswordDelegate aDelegate, SdrBase aSdr)
			{
				this.mDelegate = aDelegate;
				this.mSdr = aSdr;
			}

			public void ReceiveReplyASync(int aMsgNo, int aHResult, ref byte[] aRets, int aUserData)
			{
				try
				{
					this.mSdr.CheckHResult(aHResult);
					using (SdrReader reader = this.mSdr.CreateReader(aRets, aHResult))
					{
						bool oRes = reader.ReadBool();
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
				catch (System.Exception ex)
				{
					this.mDelegate.NotifyException(aMsgNo, ex, aUserData);
				}
			}
		}

		/// <summary>
		/// Has the same NotifySuccess signature as IaadIsLocalStationDelegate. A class implementing
		/// both interfaces with one public NotifySuccess would therefore receive replies from both
		/// operations in that one method, and could tell them apart only by message number or user
		/// data.
		/// </summary>
		public interface IaadIsValidPasswordDelegate : ISdrCallback
		{
			void NotifySuccess(int aMsgNo, bool aResult, int aUserData);
		}

		/// <summary>
		/// Blocking password check. The SDRUserPassword_1 argument writes itself, the constant is
		/// 3105, and the bool reply goes to oRes before EndReading is checked.
		/// </summary>
		public static bool aadIsValidPassword(SDRUserPassword_1 aArg, out bool oRes, SdrBase aSdr, int aStation)
		{
			using (SdrWriter sdrWriter = aSdr.CreateWriter())
			{
				aArg.Write(sdrWriter);
				using (SdrReader reader = aSdr.Call(sdrWriter, aStation, 3105, false))
				{
					oRes = reader.ReadBool();
					return reader.EndReading();
				}
			}
		}

		/// <summary>
		/// Starts the password check without waiting. Replies reach the delegate only when one was
		/// given.
		/// </summary>
		public static int BeginaadIsValidPassword(SDRUserPassword_1 aArg, SdrBase aSdr, int aStation, IaadIsValidPasswordDelegate aDelegate, int aUserdata)
		{
			aadIsValidPasswordCallback asyncCallback = null;
			if (aDelegate != null)
			{
				asyncCallback = new aadIsValidPasswordCallback(aDelegate, aSdr);
			}
			using (SdrWriter sdrWriter = aSdr.CreateWriter())
			{
				aArg.Write(sdrWriter);
				return aSdr.BeginCall(sdrWriter, aStation, 3105, asyncCallback, aUserdata, false);
			}
		}

		/// <summary>
		/// Reads the bool reply for aMsgNo. A false return means the reply did not pass EndReading,
		/// not that the password check answered false; that answer is in oRes.
		/// </summary>
		public static bool EndaadIsValidPassword(out bool oRes, SdrBase aSdr, int aMsgNo)
		{
			using (SdrReader reader = aSdr.EndCall(aMsgNo))
			{
				oRes = reader.ReadBool();
				return reader.EndReading();
			}
		}

		/// <summary>
		/// Decodes an SDRSessionsRet_1 for the session-list query and hands it to the delegate.
		/// </summary>
		private class aadGetSessionsCallback : ToolsCommSvcDotNet.IASyncCallback
		{
			private IaadGetSessionsDelegate mDelegate;
			private SdrBase mSdr;

			public aadGetSessionsCallback(IaadGetSessionsDelegate aDelegate, SdrBase aSdr)
			{
				this.mDelegate = aDelegate;
				this.mSdr = aSdr;
			}

			public void ReceiveReplyASync(int aMsgNo, int aHResult, ref byte[] aRets, int aUserData)
			{
				try
				{
					this.mSdr.CheckHResult(aHResult);
					using (SdrReader reader = this.mSdr.CreateReader(aRets, aHResult))
					{
						SDRSessionsRet_1 oRes = new SDRSessionsRet_1();
						oRes.Read(reader);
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
				catch (System.Exception ex)
				{
					this.mDelegate.NotifyException(aMsgNo, ex, aUserData);
				}
			}
		}

		public interface IaadGetSessionsDelegate : ISdrCallback
		{
			void NotifySuccess(int aMsgNo, SDRSessionsRet_1 aResult, int aUserData);
		}

		/// <summary>
		/// Blocking session-list query with a TSdrVoid argument and 3106.
		/// </summary>
		public static bool aadGetSessions(TSdrVoid aArg, out SDRSessionsRet_1 oRes, SdrBase aSdr, int aStation)
		{
			using (SdrWriter sdrWriter = aSdr.CreateWriter())
			{
				aArg.Write(sdrWriter);
				using (SdrReader reader = aSdr.Call(sdrWriter, aStation, 3106, false))
				{
					oRes = new SDRSessionsRet_1();
					oRes.Read(reader);
					return reader.EndReading();
				}
			}
		}

		/// <summary>
		/// Begin form of the session-list query. The callback is created before the writer, so
		/// nothing is written when constructing it fails.
		/// </summary>
		public static int BeginaadGetSessions(TSdrVoid aArg, SdrBase aSdr, int aStation, IaadGetSessionsDelegate aDelegate, int aUserdata)
		{
			aadGetSessionsCallback asyncCallback = null;
			if (aDelegate != null)
			{
				asyncCallback = new aadGetSessionsCallback(aDelegate, aSdr);
			}
			using (SdrWriter sdrWriter = aSdr.CreateWriter())
			{
				aArg.Write(sdrWriter);
				return aSdr.BeginCall(sdrWriter, aStation, 3106, asyncCallback, aUserdata, false);
			}
		}

		/// <summary>
		/// Decodes the SDRSessionsRet_1 for aMsgNo, building a fresh instance for the call.
		/// </summary>
		public static bool EndaadGetSessions(out SDRSessionsRet_1 oRes, SdrBase aSdr, int aMsgNo)
		{
			using (SdrReader reader = aSdr.EndCall(aMsgNo))
			{
				oRes = new SDRSessionsRet_1();
				oRes.Read(reader);
				return reader.EndReading();
			}
		}

		/// <summary>
		/// Callback for the single-session query. The reply type is SDRSessionRet_1, not the list
		/// type used by the session-list callback.
		/// </summary>
		private class aadGetSessionCallback : ToolsCommSvcDotNet.IASyncCallback
		{
			private IaadGetSessionDelegate mDelegate;
			private SdrBase mSdr;

			public aadGetSessionCallback(IaadGetSessionDelegate aDelegate, SdrBase aSdr)
			{
				this.mDelegate = aDelegate;
				this.mSdr = aSdr;
			}

			public void ReceiveReplyASync(int aMsgNo, int aHResult, ref byte[] aRets, int aUserData)
			{
				try
				{
					this.mSdr.CheckHResult(aHResult);
					using (SdrReader reader = this.mSdr.CreateReader(aRets, aHResult))
					{
						SDRSessionRet_1 oRes = new SDRSessionRet_1();
						oRes.Read(reader);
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
				catch (System.Exception ex)
				{
					this.mDelegate.NotifyException(aMsgNo, ex, aUserData);
				}
			}
		}

		public interface IaadGetSessionDelegate : ISdrCallback
		{
			void NotifySuccess(int aMsgNo, SDRSessionRet_1 aResult, int aUserData);
		}

		/// <summary>
		/// Blocking single-session query. The int aArg goes straight into the writer with WriteInt,
		/// and the constant is 3107.
		/// </summary>
		public static bool aadGetSession(int aArg, out SDRSessionRet_1 oRes, SdrBase aSdr, int aStation)
		{
			using (SdrWriter sdrWriter = aSdr.CreateWriter())
			{
				sdrWriter.WriteInt(aArg);
				using (SdrReader reader = aSdr.Call(sdrWriter, aStation, 3107, false))
				{
					oRes = new SDRSessionRet_1();
					oRes.Read(reader);
					return reader.EndReading();
				}
			}
		}

		/// <summary>
		/// Begin form of the single-session query. The int argument is written the same way as in
		/// the blocking form.
		/// </summary>
		public static int BeginaadGetSession(int aArg, SdrBase aSdr, int aStation, IaadGetSessionDelegate aDelegate, int aUserdata)
		{
			aadGetSessionCallback asyncCallback = null;
			if (aDelegate != null)
			{
				asyncCallback = new aadGetSessionCallback(aDelegate, aSdr);
			}
			using (SdrWriter sdrWriter = aSdr.CreateWriter())
			{
				sdrWriter.WriteInt(aArg);
				return aSdr.BeginCall(sdrWriter, aStation, 3107, asyncCallback, aUserdata, false);
			}
		}

		/// <summary>
		/// Reads the SDRSessionRet_1 for aMsgNo.
		/// </summary>
		public static bool EndaadGetSession(out SDRSessionRet_1 oRes, SdrBase aSdr, int aMsgNo)
		{
			using (SdrReader reader = aSdr.EndCall(aMsgNo))
			{
				oRes = new SDRSessionRet_1();
				oRes.Read(reader);
				return reader.EndReading();
			}
		}

		/// <summary>
		/// Decodes an SDRWriteAccessRet_1 for the write-access session query.
		/// </summary>
		private class aadGetWriteAccessSessionsCallback : ToolsCommSvcDotNet.IASyncCallback
		{
			private IaadGetWriteAccessSessionsDelegate mDelegate;
			private SdrBase mSdr;

			public aadGetWriteAccessSessionsCallback(IaadGetWriteAccessSessionsDelegate aDelegate, SdrBase aSdr)
			{
				this.mDelegate = aDelegate;
				this.mSdr = aSdr;
			}

			public void ReceiveReplyASync(int aMsgNo, int aHResult, ref byte[] aRets, int aUserData)
			{
				try
				{
					this.mSdr.CheckHResult(aHResult);
					using (SdrReader reader = this.mSdr.CreateReader(aRets, aHResult))
					{
						SDRWriteAccessRet_1 oRes = new SDRWriteAccessRet_1();
						oRes.Read(reader);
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
				catch (System.Exception ex)
				{
					this.mDelegate.NotifyException(aMsgNo, ex, aUserData);
				}
			}
		}

		public interface IaadGetWriteAccessSessionsDelegate : ISdrCallback
		{
			void NotifySuccess(int aMsgNo, SDRWriteAccessRet_1 aResult, int aUserData);
		}

		/// <summary>
		/// Blocking write-access session query with a TSdrVoid argument and 3108.
		/// </summary>
		public static bool aadGetWriteAccessSessions(TSdrVoid aArg, out SDRWriteAccessRet_1 oRes, SdrBase aSdr, int aStation)
		{
			using (SdrWriter sdrWriter = aSdr.CreateWriter())
			{
				aArg.Write(sdrWriter);
				using (SdrReader reader = aSdr.Call(sdrWriter, aStation, 3108, false))
				{
					oRes = new SDRWriteAccessRet_1();
					oRes.Read(reader);
					return reader.EndReading();
				}
			}
		}

		/// <summary>
		/// Starts the write-access session query and returns BeginCall's int.
		/// </summary>
		public static int BeginaadGetWriteAccessSessions(TSdrVoid aArg, SdrBase aSdr, int aStation, IaadGetWriteAccessSessionsDelegate aDelegate, int aUserdata)
		{
			aadGetWriteAccessSessionsCallback asyncCallback = null;
			if (aDelegate != null)
			{
				asyncCallback = new aadGetWriteAccessSessionsCallback(aDelegate, aSdr);
			}
			using (SdrWriter sdrWriter = aSdr.CreateWriter())
			{
				aArg.Write(sdrWriter);
				return aSdr.BeginCall(sdrWriter, aStation, 3108, asyncCallback, aUserdata, false);
			}
		}

		/// <summary>
		/// Decodes the SDRWriteAccessRet_1 for aMsgNo, returning the EndReading check.
		/// </summary>
		public static bool EndaadGetWriteAccessSessions(out SDRWriteAccessRet_1 oRes, SdrBase aSdr, int aMsgNo)
		{
			using (SdrReader reader = aSdr.EndCall(aMsgNo))
			{
				oRes = new SDRWriteAccessRet_1();
				oRes.Read(reader);
				return reader.EndReading();
			}
		}

		/// <summary>
		/// Callback for the login request. It reads an SDRLoginRet_1, the same reply type the
		/// temporary-user login callback reads.
		/// </summary>
		private class aadLoginCallback : ToolsCommSvcDotNet.IASyncCallback
		{
			private IaadLoginDelegate mDelegate;
			private SdrBase mSdr;

			public aadLoginCallback(IaadLoginDelegate aDelegate, SdrBase aSdr)
			{
				this.mDelegate = aDelegate;
				this.mSdr = aSdr;
			}

			public void ReceiveReplyASync(int aMsgNo, int aHResult, ref byte[] aRets, int aUserData)
			{
				try
				{
					this.mSdr.CheckHResult(aHResult);
					using (SdrReader reader = this.mSdr.CreateReader(aRets, aHResult))
					{
						SDRLoginRet_1 oRes = new SDRLoginRet_1();
						oRes.Read(reader);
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
				catch (System.Exception ex)
				{
					this.mDelegate.NotifyException(aMsgNo, ex, aUserData);
				}
			}
		}

		/// <summary>
		/// Has the same NotifySuccess signature as IaadLoginTempUserDelegate. One public
		/// implementation would serve both kinds of login, and the message number or user data is
		/// then the only way to tell which request replied.
		/// </summary>
		public interface IaadLoginDelegate : ISdrCallback
		{
			void NotifySuccess(int aMsgNo, SDRLoginRet_1 aResult, int aUserData);
		}

		/// <summary>
		/// Blocking login. The SDRLogin_1 argument writes itself, the constant is 3109, and the
		/// SDRLoginRet_1 reply is filled before EndReading is checked.
		/// </summary>
		public static bool aadLogin(SDRLogin_1 aArg, out SDRLoginRet_1 oRes, SdrBase aSdr, int aStation)
		{
			using (SdrWriter sdrWriter = aSdr.CreateWriter())
			{
				aArg.Write(sdrWriter);
				using (SdrReader reader = aSdr.Call(sdrWriter, aStation, 3109, false))
				{
					oRes = new SDRLoginRet_1();
					oRes.Read(reader);
					return reader.EndReading();
				}
			}
		}

		/// <summary>
		/// Begin form of the login. aUserdata reaches the delegate only through the callback.
		/// </summary>
		public static int BeginaadLogin(SDRLogin_1 aArg, SdrBase aSdr, int aStation, IaadLoginDelegate aDelegate, int aUserdata)
		{
			aadLoginCallback asyncCallback = null;
			if (aDelegate != null)
			{
				asyncCallback = new aadLoginCallback(aDelegate, aSdr);
			}
			using (SdrWriter sdrWriter = aSdr.CreateWriter())
			{
				aArg.Write(sdrWriter);
				return aSdr.BeginCall(sdrWriter, aStation, 3109, asyncCallback, aUserdata, false);
			}
		}

		/// <summary>
		/// Reads the SDRLoginRet_1 reply for aMsgNo.
		/// </summary>
		public static bool EndaadLogin(out SDRLoginRet_1 oRes, SdrBase aSdr, int aMsgNo)
		{
			using (SdrReader reader = aSdr.EndCall(aMsgNo))
			{
				oRes = new SDRLoginRet_1();
				oRes.Read(reader);
				return reader.EndReading();
			}
		}

		/// <summary>
		/// Same decoding as aadLoginCallback. Only the interface the result is delivered through
		/// differs.
		/// </summary>
		private class aadLoginTempUserCallback : ToolsCommSvcDotNet.IASyncCallback
		{
			private IaadLoginTempUserDelegate mDelegate;
			private SdrBase mSdr;

			public aadLoginTempUserCallback(IaadLoginTempUserDelegate aDelegate, SdrBase aSdr)
			{
				this.mDelegate = aDelegate;
				this.mSdr = aSdr;
			}

			public void ReceiveReplyASync(int aMsgNo, int aHResult, ref byte[] aRets, int aUserData)
			{
				try
				{
					this.mSdr.CheckHResult(aHResult);
					using (SdrReader reader = this.mSdr.CreateReader(aRets, aHResult))
					{
						SDRLoginRet_1 oRes = new SDRLoginRet_1();
						oRes.Read(reader);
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
				catch (System.Exception ex)
				{
					this.mDelegate.NotifyException(aMsgNo, ex, aUserData);
				}
			}
		}

		public interface IaadLoginTempUserDelegate : ISdrCallback
		{
			void NotifySuccess(int aMsgNo, SDRLoginRet_1 aResult, int aUserData);
		}

		/// <summary>
		/// Blocking temporary-user login. It sends an SDRTempLogin_1 with 3110, but decodes the
		/// same SDRLoginRet_1 type as aadLogin.
		/// </summary>
		public static bool aadLoginTempUser(SDRTempLogin_1 aArg, out SDRLoginRet_1 oRes, SdrBase aSdr, int aStation)
		{
			using (SdrWriter sdrWriter = aSdr.CreateWriter())
			{
				aArg.Write(sdrWriter);
				using (SdrReader reader = aSdr.Call(sdrWriter, aStation, 3110, false))
				{
					oRes = new SDRLoginRet_1();
					oRes.Read(reader);
					return reader.EndReading();
				}
			}
		}

		/// <summary>
		/// Begin form of the temporary-user login, using 3110 like the blocking form.
		/// </summary>
		public static int BeginaadLoginTempUser(SDRTempLogin_1 aArg, SdrBase aSdr, int aStation, IaadLoginTempUserDelegate aDelegate, int aUserdata)
		{
			aadLoginTempUserCallback asyncCallback = null;
			if (aDelegate != null)
			{
				asyncCallback = new aadLoginTempUserCallback(aDelegate, aSdr);
			}
			using (SdrWriter sdrWriter = aSdr.CreateWriter())
			{
				aArg.Write(sdrWriter);
				return aSdr.BeginCall(sdrWriter, aStation, 3110, asyncCallback, aUserdata, false);
			}
		}

		/// <summary>
		/// Decodes the SDRLoginRet_1 for aMsgNo.
		/// </summary>
		public static bool EndaadLoginTempUser(out SDRLoginRet_1 oRes, SdrBase aSdr, int aMsgNo)
		{
			using (SdrReader reader = aSdr.EndCall(aMsgNo))
			{
				oRes = new SDRLoginRet_1();
				oRes.Read(reader);
				return reader.EndReading();
			}
		}

		/// <summary>
		/// Callback whose reply is a single int read with ReadInt. The value is passed on to the
		/// delegate unchanged, without interpretation.
		/// </summary>
		private class aadGetLoginStatusCallback : ToolsCommSvcDotNet.IASyncCallback
		{
			private IaadGetLoginStatusDelegate mDelegate;
			private SdrBase mSdr;

			public aadGetLoginStatusCallback(IaadGetLoginStatusDelegate aDelegate, SdrBase aSdr)
			{
				this.mDelegate = aDelegate;
				this.mSdr = aSdr;
			}

			public void ReceiveReplyASync(int aMsgNo, int aHResult, ref byte[] aRets, int aUserData)
			{
				try
				{
					this.mSdr.CheckHResult(aHResult);
					using (SdrReader reader = this.mSdr.CreateReader(aRets, aHResult))
					{
						int oRes = reader.ReadInt();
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
				catch (System.Exception ex)
				{
					this.mDelegate.NotifyException(aMsgNo, ex, aUserData);
				}
			}
		}

		public interface IaadGetLoginStatusDelegate : ISdrCallback
		{
			void NotifySuccess(int aMsgNo, int aResult, int aUserData);
		}

		/// <summary>
		/// Blocking login-status query: an int in, written with WriteInt, and an int out, read with
		/// ReadInt. The constant is 3111.
		/// </summary>
		public static bool aadGetLoginStatus(int aArg, out int oRes, SdrBase aSdr, int aStation)
		{
			using (SdrWriter sdrWriter = aSdr.CreateWriter())
			{
				sdrWriter.WriteInt(aArg);
				using (SdrReader reader = aSdr.Call(sdrWriter, aStation, 3111, false))
				{
					oRes = reader.ReadInt();
					return reader.EndReading();
				}
			}
		}

		/// <summary>
		/// Begin form of the login-status query.
		/// </summary>
		public static int BeginaadGetLoginStatus(int aArg, SdrBase aSdr, int aStation, IaadGetLoginStatusDelegate aDelegate, int aUserdata)
		{
			aadGetLoginStatusCallback asyncCallback = null;
			if (aDelegate != null)
			{
				asyncCallback = new aadGetLoginStatusCallback(aDelegate, aSdr);
			}
			using (SdrWriter sdrWriter = aSdr.CreateWriter())
			{
				sdrWriter.WriteInt(aArg);
				return aSdr.BeginCall(sdrWriter, aStation, 3111, asyncCallback, aUserdata, false);
			}
		}

		/// <summary>
		/// Reads the int reply for aMsgNo. The return value reports only whether EndReading passed.
		/// </summary>
		public static bool EndaadGetLoginStatus(out int oRes, SdrBase aSdr, int aMsgNo)
		{
			using (SdrReader reader = aSdr.EndCall(aMsgNo))
			{
				oRes = reader.ReadInt();
				return reader.EndReading();
			}
		}

		/// <summary>
		/// Callback for cancelling a login. The reply is decoded into a TSdrVoid, and EndReading is
		/// still checked, so a malformed empty reply is reported as a ProtocolViolationException.
		/// </summary>
		private class aadCancelLoginCallback : ToolsCommSvcDotNet.IASyncCallback
		{
			private IaadCancelLoginDelegate mDelegate;
			private SdrBase mSdr;

			public aadCancelLoginCallback(IaadCancelLoginDelegate aDelegate, SdrBase aSdr)
			{
				this.mDelegate = aDelegate;
				this.mSdr = aSdr;
			}

			public void ReceiveReplyASync(int aMsgNo, int aHResult, ref byte[] aRets, int aUserData)
			{
				try
				{
					this.mSdr.CheckHResult(aHResult);
					using (SdrReader reader = this.mSdr.CreateReader(aRets, aHResult))
					{
						TSdrVoid oRes = new TSdrVoid();
						oRes.Read(reader);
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
				catch (System.Exception ex)
				{
					this.mDelegate.NotifyException(aMsgNo, ex, aUserData);
				}
			}
		}

		/// <summary>
		/// Has the same NotifySuccess signature as IaadAckLoginRequestDelegate, so one
		/// implementation can serve both operations.
		/// </summary>
		public interface IaadCancelLoginDelegate : ISdrCallback
		{
			void NotifySuccess(int aMsgNo, TSdrVoid aResult, int aUserData);
		}

		/// <summary>
		/// Blocking cancel. The int argument is written with WriteInt, the constant is 3112, and
		/// the reply is read into a new TSdrVoid, so the bool result is the only useful outcome.
		/// </summary>
		public static bool aadCancelLogin(int aArg, out TSdrVoid oRes, SdrBase aSdr, int aStation)
		{
			using (SdrWriter sdrWriter = aSdr.CreateWriter())
			{
				sdrWriter.WriteInt(aArg);
				using (SdrReader reader = aSdr.Call(sdrWriter, aStation, 3112, false))
				{
					oRes = new TSdrVoid();
					oRes.Read(reader);
					return reader.EndReading();
				}
			}
		}

		/// <summary>
		/// Begin form of the cancel request.
		/// </summary>
		public static int BeginaadCancelLogin(int aArg, SdrBase aSdr, int aStation, IaadCancelLoginDelegate aDelegate, int aUserdata)
		{
			aadCancelLoginCallback asyncCallback = null;
			if (aDelegate != null)
			{
				asyncCallback = new aadCancelLoginCallback(aDelegate, aSdr);
			}
			using (SdrWriter sdrWriter = aSdr.CreateWriter())
			{
				sdrWriter.WriteInt(aArg);
				return aSdr.BeginCall(sdrWriter, aStation, 3112, asyncCallback, aUserdata, false);
			}
		}

		/// <summary>
		/// Reads the TSdrVoid reply for aMsgNo, returning the EndReading check.
		/// </summary>
		public static bool EndaadCancelLogin(out TSdrVoid oRes, SdrBase aSdr, int aMsgNo)
		{
			using (SdrReader reader = aSdr.EndCall(aMsgNo))
			{
				oRes = new TSdrVoid();
				oRes.Read(reader);
				return reader.EndReading();
			}
		}

		/// <summary>
		/// Callback for the password change. It reads an int reply, like several operations below
		/// whose delegates have the same NotifySuccess signature.
		/// </summary>
		private class aadModifyPwdCallback : ToolsCommSvcDotNet.IASyncCallback
		{
			private IaadModifyPwdDelegate mDelegate;
			private SdrBase mSdr;

			public aadModifyPwdCallback(IaadModifyPwdDelegate aDelegate, SdrBase aSdr)
			{
				this.mDelegate = aDelegate;
				this.mSdr = aSdr;
			}

			public void ReceiveReplyASync(int aMsgNo, int aHResult, ref byte[] aRets, int aUserData)
			{
				try
				{
					this.mSdr.CheckHResult(aHResult);
					using (SdrReader reader = this.mSdr.CreateReader(aRets, aHResult))
					{
						int oRes = reader.ReadInt();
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
				catch (System.Exception ex)
				{
					this.mDelegate.NotifyException(aMsgNo, ex, aUserData);
				}
			}
		}

		public interface IaadModifyPwdDelegate : ISdrCallback
		{
			void NotifySuccess(int aMsgNo, int aResult, int aUserData);
		}

		/// <summary>
		/// Blocking password change. The SDRIdOpaque_1 argument writes itself, the constant is
		/// 3113, and the int reply is stored in oRes.
		/// </summary>
		public static bool aadModifyPwd(SDRIdOpaque_1 aArg, out int oRes, SdrBase aSdr, int aStation)
		{
			using (SdrWriter sdrWriter = aSdr.CreateWriter())
			{
				aArg.Write(sdrWriter);
				using (SdrReader reader = aSdr.Call(sdrWriter, aStation, 3113, false))
				{
					oRes = reader.ReadInt();
					return reader.EndReading();
				}
			}
		}

		/// <summary>
		/// Begin form of the password change, sending the same SDRIdOpaque_1 body.
		/// </summary>
		public static int BeginaadModifyPwd(SDRIdOpaque_1 aArg, SdrBase aSdr, int aStation, IaadModifyPwdDelegate aDelegate, int aUserdata)
		{
			aadModifyPwdCallback asyncCallback = null;
			if (aDelegate != null)
			{
				asyncCallback = new aadModifyPwdCallback(aDelegate, aSdr);
			}
			using (SdrWriter sdrWriter = aSdr.CreateWriter())
			{
				aArg.Write(sdrWriter);
				return aSdr.BeginCall(sdrWriter, aStation, 3113, asyncCallback, aUserdata, false);
			}
		}

		/// <summary>
		/// Reads the int reply for aMsgNo.
		/// </summary>
		public static bool EndaadModifyPwd(out int oRes, SdrBase aSdr, int aMsgNo)
		{
			using (SdrReader reader = aSdr.EndCall(aMsgNo))
			{
				oRes = reader.ReadInt();
				return reader.EndReading();
			}
		}

		/// <summary>
		/// Callback for logout with an int reply. Because its delegate has the same signature as
		/// IaadModifyPwdDelegate and others, a shared implementation must use the message number to
		/// tell replies apart.
		/// </summary>
		private class aadLogoutCallback : ToolsCommSvcDotNet.IASyncCallback
		{
			private IaadLogoutDelegate mDelegate;
			private SdrBase mSdr;

			public aadLogoutCallback(IaadLogoutDelegate aDelegate, SdrBase aSdr)
			{
				this.mDelegate = aDelegate;
				this.mSdr = aSdr;
			}

			public void ReceiveReplyASync(int aMsgNo, int aHResult, ref byte[] aRets, int aUserData)
			{
				try
				{
					this.mSdr.CheckHResult(aHResult);
					using (SdrReader reader = this.mSdr.CreateReader(aRets, aHResult))
					{
						int oRes = reader.ReadInt();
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
				catch (System.Exception ex)
				{
					this.mDelegate.NotifyException(aMsgNo, ex, aUserData);
				}
			}
		}

		public interface IaadLogoutDelegate : ISdrCallback
		{
			void NotifySuccess(int aMsgNo, int aResult, int aUserData);
		}

		/// <summary>
		/// Blocking logout: int argument with WriteInt, constant 3114, int reply.
		/// </summary>
		public static bool aadLogout(int aArg, out int oRes, SdrBase aSdr, int aStation)
		{
			using (SdrWriter sdrWriter = aSdr.CreateWriter())
			{
				sdrWriter.WriteInt(aArg);
				using (SdrReader reader = aSdr.Call(sdrWriter, aStation, 3114, false))
				{
					oRes = reader.ReadInt();
					return reader.EndReading();
				}
			}
		}

		/// <summary>
		/// Begin form of logout.
		/// </summary>
		public static int BeginaadLogout(int aArg, SdrBase aSdr, int aStation, IaadLogoutDelegate aDelegate, int aUserdata)
		{
			aadLogoutCallback asyncCallback = null;
			if (aDelegate != null)
			{
				asyncCallback = new aadLogoutCallback(aDelegate, aSdr);
			}
			using (SdrWriter sdrWriter = aSdr.CreateWriter())
			{
				sdrWriter.WriteInt(aArg);
				return aSdr.BeginCall(sdrWriter, aStation, 3114, asyncCallback, aUserdata, false);
			}
		}

		/// <summary>
		/// Reads the int reply for aMsgNo after a BeginaadLogout.
		/// </summary>
		public static bool EndaadLogout(out int oRes, SdrBase aSdr, int aMsgNo)
		{
			using (SdrReader reader = aSdr.EndCall(aMsgNo))
			{
				oRes = reader.ReadInt();
				return reader.EndReading();
			}
		}

		/// <summary>
		/// Callback for the logout-and-modify request. It differs from aadLogoutCallback only in
		/// the interface it reports to.
		/// </summary>
		private class aadLogoutAndModifyCallback : ToolsCommSvcDotNet.IASyncCallback
		{
			private IaadLogoutAndModifyDelegate mDelegate;
			private SdrBase mSdr;

			public aadLogoutAndModifyCallback(IaadLogoutAndModifyDelegate aDelegate, SdrBase aSdr)
			{
				this.mDelegate = aDelegate;
				this.mSdr = aSdr;
			}

			public void ReceiveReplyASync(int aMsgNo, int aHResult, ref byte[] aRets, int aUserData)
			{
				try
				{
					this.mSdr.CheckHResult(aHResult);
					using (SdrReader reader = this.mSdr.CreateReader(aRets, aHResult))
					{
						int oRes = reader.ReadInt();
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
				catch (System.Exception ex)
				{
					this.mDelegate.NotifyException(aMsgNo, ex, aUserData);
				}
			}
		}

		public interface IaadLogoutAndModifyDelegate : ISdrCallback
		{
			void NotifySuccess(int aMsgNo, int aResult, int aUserData);
		}

		/// <summary>
		/// Blocking logout-and-modify. The SDRLogout_1 argument writes itself, the constant is
		/// 3115, and the int reply is stored in oRes.
		/// </summary>
		public static bool aadLogoutAndModify(SDRLogout_1 aArg, out int oRes, SdrBase aSdr, int aStation)
		{
			using (SdrWriter sdrWriter = aSdr.CreateWriter())
			{
				aArg.Write(sdrWriter);
				using (SdrReader reader = aSdr.Call(sdrWriter, aStation, 3115, false))
				{
					oRes = reader.ReadInt();
					return reader.EndReading();
				}
			}
		}

		/// <summary>
		/// Begin form of logout-and-modify, also using 3115.
		/// </summary>
		public static int BeginaadLogoutAndModify(SDRLogout_1 aArg, SdrBase aSdr, int aStation, IaadLogoutAndModifyDelegate aDelegate, int aUserdata)
		{
			aadLogoutAndModifyCallback asyncCallback = null;
			if (aDelegate != null)
			{
				asyncCallback = new aadLogoutAndModifyCallback(aDelegate, aSdr);
			}
			using (SdrWriter sdrWriter = aSdr.CreateWriter())
			{
				aArg.Write(sdrWriter);
				return aSdr.BeginCall(sdrWriter, aStation, 3115, asyncCallback, aUserdata, false);
			}
		}

		/// <summary>
		/// Reads the int reply for aMsgNo.
		/// </summary>
		public static bool EndaadLogoutAndModify(out int oRes, SdrBase aSdr, int aMsgNo)
		{
			using (SdrReader reader = aSdr.EndCall(aMsgNo))
			{
				oRes = reader.ReadInt();
				return reader.EndReading();
			}
		}

		/// <summary>
		/// Decodes an SDRLoginRequestsRet_1 for the login-request list.
		/// </summary>
		private class aadGetLoginRequestsCallback : ToolsCommSvcDotNet.IASyncCallback
		{
			private IaadGetLoginRequestsDelegate mDelegate;
			private SdrBase mSdr;

			public aadGetLoginRequestsCallback(IaadGetLoginRequestsDelegate aDelegate, SdrBase aSdr)
			{
				this.mDelegate = aDelegate;
				this.mSdr = aSdr;
			}

			public void ReceiveReplyASync(int aMsgNo, int aHResult, ref byte[] aRets, int aUserData)
			{
				try
				{
					this.mSdr.CheckHResult(aHResult);
					using (SdrReader reader = this.mSdr.CreateReader(aRets, aHResult))
					{
						SDRLoginRequestsRet_1 oRes = new SDRLoginRequestsRet_1();
						oRes.Read(reader);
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
				catch (System.Exception ex)
				{
					this.mDelegate.NotifyException(aMsgNo, ex, aUserData);
				}
			}
		}

		public interface IaadGetLoginRequestsDelegate : ISdrCallback
		{
			void NotifySuccess(int aMsgNo, SDRLoginRequestsRet_1 aResult, int aUserData);
		}

		/// <summary>
		/// Blocking login-request list query. The int argument is written with WriteInt, and the
		/// constant is 3116.
		/// </summary>
		public static bool aadGetLoginRequests(int aArg, out SDRLoginRequestsRet_1 oRes, SdrBase aSdr, int aStation)
		{
			using (SdrWriter sdrWriter = aSdr.CreateWriter())
			{
				sdrWriter.WriteInt(aArg);
				using (SdrReader reader = aSdr.Call(sdrWriter, aStation, 3116, false))
				{
					oRes = new SDRLoginRequestsRet_1();
					oRes.Read(reader);
					return reader.EndReading();
				}
			}
		}

		/// <summary>
		/// Begin form of the login-request list query.
		/// </summary>
		public static int BeginaadGetLoginRequests(int aArg, SdrBase aSdr, int aStation, IaadGetLoginRequestsDelegate aDelegate, int aUserdata)
		{
			aadGetLoginRequestsCallback asyncCallback = null;
			if (aDelegate != null)
			{
				asyncCallback = new aadGetLoginRequestsCallback(aDelegate, aSdr);
			}
			using (SdrWriter sdrWriter = aSdr.CreateWriter())
			{
				sdrWriter.WriteInt(aArg);
				return aSdr.BeginCall(sdrWriter, aStation, 3116, asyncCallback, aUserdata, false);
			}
		}

		/// <summary>
		/// Decodes the SDRLoginRequestsRet_1 for aMsgNo.
		/// </summary>
		public static bool EndaadGetLoginRequests(out SDRLoginRequestsRet_1 oRes, SdrBase aSdr, int aMsgNo)
		{
			using (SdrReader reader = aSdr.EndCall(aMsgNo))
			{
				oRes = new SDRLoginRequestsRet_1();
				oRes.Read(reader);
				return reader.EndReading();
			}
		}

		/// <summary>
		/// Callback for acknowledging a login request. As with the cancel callback, the reply is a
		/// TSdrVoid and EndReading alone decides between success and ProtocolViolationException.
		/// </summary>
		private class aadAckLoginRequestCallback : ToolsCommSvcDotNet.IASyncCallback
		{
			private IaadAckLoginRequestDelegate mDelegate;
			private SdrBase mSdr;

			public aadAckLoginRequestCallback(IaadAckLoginRequestDelegate aDelegate, SdrBase aSdr)
			{
				this.mDelegate = aDelegate;
				this.mSdr = aSdr;
			}

			public void ReceiveReplyASync(int aMsgNo, int aHResult, ref byte[] aRets, int aUserData)
			{
				try
				{
					this.mSdr.CheckHResult(aHResult);
					using (SdrReader reader = this.mSdr.CreateReader(aRets, aHResult))
					{
						TSdrVoid oRes = new TSdrVoid();
						oRes.Read(reader);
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
				catch (System.Exception ex)
				{
					this.mDelegate.NotifyException(aMsgNo, ex, aUserData);
				}
			}
		}

		public interface IaadAckLoginRequestDelegate : ISdrCallback
		{
			void NotifySuccess(int aMsgNo, TSdrVoid aResult, int aUserData);
		}

		/// <summary>
		/// Blocking acknowledgement. The SDRLoginAck_1 argument writes itself, the constant is
		/// 3117, and the reply is read into a TSdrVoid.
		/// </summary>
		public static bool aadAckLoginRequest(SDRLoginAck_1 aArg, out TSdrVoid oRes, SdrBase aSdr, int aStation)
		{
			using (SdrWriter sdrWriter = aSdr.CreateWriter())
			{
				aArg.Write(sdrWriter);
				using (SdrReader reader = aSdr.Call(sdrWriter, aStation, 3117, false))
				{
					oRes = new TSdrVoid();
					oRes.Read(reader);
					return reader.EndReading();
				}
			}
		}

		/// <summary>
		/// Begin form of the acknowledgement.
		/// </summary>
		public static int BeginaadAckLoginRequest(SDRLoginAck_1 aArg, SdrBase aSdr, int aStation, IaadAckLoginRequestDelegate aDelegate, int aUserdata)
		{
			aadAckLoginRequestCallback asyncCallback = null;
			if (aDelegate != null)
			{
				asyncCallback = new aadAckLoginRequestCallback(aDelegate, aSdr);
			}
			using (SdrWriter sdrWriter = aSdr.CreateWriter())
			{
				aArg.Write(sdrWriter);
				return aSdr.BeginCall(sdrWriter, aStation, 3117, asyncCallback, aUserdata, false);
			}
		}

		/// <summary>
		/// Reads the TSdrVoid reply for aMsgNo.
		/// </summary>
		public static bool EndaadAckLoginRequest(out TSdrVoid oRes, SdrBase aSdr, int aMsgNo)
		{
			using (SdrReader reader = aSdr.EndCall(aMsgNo))
			{
				oRes = new TSdrVoid();
				oRes.Read(reader);
				return reader.EndReading();
			}
		}

		/// <summary>
		/// Callback for the user modification, reading a single int reply.
		/// </summary>
		private class aadModifyUserCallback : ToolsCommSvcDotNet.IASyncCallback
		{
			private IaadModifyUserDelegate mDelegate;
			private SdrBase mSdr;

			public aadModifyUserCallback(IaadModifyUserDelegate aDelegate, SdrBase aSdr)
			{
				this.mDelegate = aDelegate;
				this.mSdr = aSdr;
			}

			public void ReceiveReplyASync(int aMsgNo, int aHResult, ref byte[] aRets, int aUserData)
			{
				try
				{
					this.mSdr.CheckHResult(aHResult);
					using (SdrReader reader = this.mSdr.CreateReader(aRets, aHResult))
					{
						int oRes = reader.ReadInt();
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
				catch (System.Exception ex)
				{
					this.mDelegate.NotifyException(aMsgNo, ex, aUserData);
				}
			}
		}

		public interface IaadModifyUserDelegate : ISdrCallback
		{
			void NotifySuccess(int aMsgNo, int aResult, int aUserData);
		}

		/// <summary>
		/// Blocking user modification. It takes the same SDRIdUser_1 argument type as aadAddUser;
		/// only the constant differs, 3120 here and 3118 there. Mixing the two up would send the
		/// same body to a different operation.
		/// </summary>
		public static bool aadModifyUser(SDRIdUser_1 aArg, out int oRes, SdrBase aSdr, int aStation)
		{
			using (SdrWriter sdrWriter = aSdr.CreateWriter())
			{
				aArg.Write(sdrWriter);
				using (SdrReader reader = aSdr.Call(sdrWriter, aStation, 3120, false))
				{
					oRes = reader.ReadInt();
					return reader.EndReading();
				}
			}
		}

		/// <summary>
		/// Begin form of the user modification, using 3120 like the blocking form.
		/// </summary>
		public static int BeginaadModifyUser(SDRIdUser_1 aArg, SdrBase aSdr, int aStation, IaadModifyUserDelegate aDelegate, int aUserdata)
		{
			aadModifyUserCallback asyncCallback = null;
			if (aDelegate != null)
			{
				asyncCallback = new aadModifyUserCallback(aDelegate, aSdr);
			}
			using (SdrWriter sdrWriter = aSdr.CreateWriter())
			{
				aArg.Write(sdrWriter);
				return aSdr.BeginCall(sdrWriter, aStation, 3120, asyncCallback, aUserdata, false);
			}
		}

		/// <summary>
		/// Reads the int reply for aMsgNo.
		/// </summary>
		public static bool EndaadModifyUser(out int oRes, SdrBase aSdr, int aMsgNo)
		{
			using (SdrReader reader = aSdr.EndCall(aMsgNo))
			{
				oRes = reader.ReadInt();
				return reader.EndReading();
			}
		}

		/// <summary>
		/// Callback for adding a user, reading a single int reply.
		/// </summary>
		private class aadAddUserCallback : ToolsCommSvcDotNet.IASyncCallback
		{
			private IaadAddUserDelegate mDelegate;
			private SdrBase mSdr;

			public aadAddUserCallback(IaadAddUserDelegate aDelegate, SdrBase aSdr)
			{
				this.mDelegate = aDelegate;
				this.mSdr = aSdr;
			}

			public void ReceiveReplyASync(int aMsgNo, int aHResult, ref byte[] aRets, int aUserData)
			{
				try
				{
					this.mSdr.CheckHResult(aHResult);
					using (SdrReader reader = this.mSdr.CreateReader(aRets, aHResult))
					{
						int oRes = reader.ReadInt();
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
				catch (System.Exception ex)
				{
					this.mDelegate.NotifyException(aMsgNo, ex, aUserData);
				}
			}
		}

		public interface IaadAddUserDelegate : ISdrCallback
		{
			void NotifySuccess(int aMsgNo, int aResult, int aUserData);
		}

		/// <summary>
		/// Blocking add-user call. It writes an SDRIdUser_1 and uses 3118, which falls between
		/// AckLoginRequest's 3117 and RemoveUser's 3119, although this method appears after
		/// ModifyUser in the file.
		/// </summary>
		public static bool aadAddUser(SDRIdUser_1 aArg, out int oRes, SdrBase aSdr, int aStation)
		{
			using (SdrWriter sdrWriter = aSdr.CreateWriter())
			{
				aArg.Write(sdrWriter);
				using (SdrReader reader = aSdr.Call(sdrWriter, aStation, 3118, false))
				{
					oRes = reader.ReadInt();
					return reader.EndReading();
				}
			}
		}

		/// <summary>
		/// Begin form of add-user, sending the same body with 3118.
		/// </summary>
		public static int BeginaadAddUser(SDRIdUser_1 aArg, SdrBase aSdr, int aStation, IaadAddUserDelegate aDelegate, int aUserdata)
		{
			aadAddUserCallback asyncCallback = null;
			if (aDelegate != null)
			{
				asyncCallback = new aadAddUserCallback(aDelegate, aSdr);
			}
			using (SdrWriter sdrWriter = aSdr.CreateWriter())
			{
				aArg.Write(sdrWriter);
				return aSdr.BeginCall(sdrWriter, aStation, 3118, asyncCallback, aUserdata, false);
			}
		}

		/// <summary>
		/// Reads the int reply for aMsgNo.
		/// </summary>
		public static bool EndaadAddUser(out int oRes, SdrBase aSdr, int aMsgNo)
		{
			using (SdrReader reader = aSdr.EndCall(aMsgNo))
			{
				oRes = reader.ReadInt();
				return reader.EndReading();
			}
		}

		/// <summary>
		/// Callback for removing a user, reading a single int reply.
		/// </summary>
		private class aadRemoveUserCallback : ToolsCommSvcDotNet.IASyncCallback
		{
			private IaadRemoveUserDelegate mDelegate;
			private SdrBase mSdr;

			public aadRemoveUserCallback(IaadRemoveUserDelegate aDelegate, SdrBase aSdr)
			{
				this.mDelegate = aDelegate;
				this.mSdr = aSdr;
			}

			public void ReceiveReplyASync(int aMsgNo, int aHResult, ref byte[] aRets, int aUserData)
			{
				try
				{
					this.mSdr.CheckHResult(aHResult);
					using (SdrReader reader = this.mSdr.CreateReader(aRets, aHResult))
					{
						int oRes = reader.ReadInt();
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
				catch (System.Exception ex)
				{
					this.mDelegate.NotifyException(aMsgNo, ex, aUserData);
				}
			}
		}

		public interface IaadRemoveUserDelegate : ISdrCallback
		{
			void NotifySuccess(int aMsgNo, int aResult, int aUserData);
		}

		/// <summary>
		/// Blocking remove-user call. The SDRIdString_1 argument writes itself, and the constant is
		/// 3119. aadTerminateUserSessions takes the same argument type with a different constant.
		/// </summary>
		public static bool aadRemoveUser(SDRIdString_1 aArg, out int oRes, SdrBase aSdr, int aStation)
		{
			using (SdrWriter sdrWriter = aSdr.CreateWriter())
			{
				aArg.Write(sdrWriter);
				using (SdrReader reader = aSdr.Call(sdrWriter, aStation, 3119, false))
				{
					oRes = reader.ReadInt();
					return reader.EndReading();
				}
			}
		}

		/// <summary>
		/// Begin form of remove-user.
		/// </summary>
		public static int BeginaadRemoveUser(SDRIdString_1 aArg, SdrBase aSdr, int aStation, IaadRemoveUserDelegate aDelegate, int aUserdata)
		{
			aadRemoveUserCallback asyncCallback = null;
			if (aDelegate != null)
			{
				asyncCallback = new aadRemoveUserCallback(aDelegate, aSdr);
			}
			using (SdrWriter sdrWriter = aSdr.CreateWriter())
			{
				aArg.Write(sdrWriter);
				return aSdr.BeginCall(sdrWriter, aStation, 3119, asyncCallback, aUserdata, false);
			}
		}

		/// <summary>
		/// Reads the int reply for aMsgNo.
		/// </summary>
		public static bool EndaadRemoveUser(out int oRes, SdrBase aSdr, int aMsgNo)
		{
			using (SdrReader reader = aSdr.EndCall(aMsgNo))
			{
				oRes = reader.ReadInt();
				return reader.EndReading();
			}
		}

		/// <summary>
		/// Callback for terminating a user's sessions, reading a single int reply like the
		/// user-management callbacks before it.
		/// </summary>
		private class aadTerminateUserSessionsCallback : ToolsCommSvcDotNet.IASyncCallback
		{
			private IaadTerminateUserSessionsDelegate mDelegate;
			private SdrBase mSdr;

			public aadTerminateUserSessionsCallback(IaadTerminateUserSessionsDelegate aDelegate, SdrBase aSdr)
			{
				this.mDelegate = aDelegate;
				this.mSdr = aSdr;
			}

			public void ReceiveReplyASync(int aMsgNo, int aHResult, ref byte[] aRets, int aUserData)
			{
				try
				{
					this.mSdr.CheckHResult(aHResult);
					using (SdrReader reader = this.mSdr.CreateReader(aRets, aHResult))
					{
						int oRes = reader.ReadInt();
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
				catch (System.Exception ex)
				{
					this.mDelegate.NotifyException(aMsgNo, ex, aUserData);
				}
			}
		}

		public interface IaadTerminateUserSessionsDelegate : ISdrCallback
		{
			void NotifySuccess(int aMsgNo, int aResult, int aUserData);
		}

		/// <summary>
		/// Blocking session termination. It writes an SDRIdString_1 and uses 3121, the highest
		/// constant in the class.
		/// </summary>
		public static bool aadTerminateUserSessions(SDRIdString_1 aArg, out int oRes, SdrBase aSdr, int aStation)
		{
			using (SdrWriter sdrWriter = aSdr.CreateWriter())
			{
				aArg.Write(sdrWriter);
				using (SdrReader reader = aSdr.Call(sdrWriter, aStation, 3121, false))
				{
					oRes = reader.ReadInt();
					return reader.EndReading();
				}
			}
		}

		/// <summary>
		/// Begin form of session termination, using the same 3121 constant and writing the argument
		/// the same way.
		/// </summary>
		public static int BeginaadTerminateUserSessions(SDRIdString_1 aArg, SdrBase aSdr, int aStation, IaadTerminateUserSessionsDelegate aDelegate, int aUserdata)
		{
			aadTerminateUserSessionsCallback asyncCallback = null;
			if (aDelegate != null)
			{
				asyncCallback = new aadTerminateUserSessionsCallback(aDelegate, aSdr);
			}
			using (SdrWriter sdrWriter = aSdr.CreateWriter())
			{
				aArg.Write(sdrWriter);
				return aSdr.BeginCall(sdrWriter, aStation, 3121, asyncCallback, aUserdata, false);
			}
		}

		/// <summary>
		/// Reads the int reply for aMsgNo. As in every End method here, oRes is assigned before
		/// EndReading, so it is set even when the method returns false.
		/// </summary>
		public static bool EndaadTerminateUserSessions(out int oRes, SdrBase aSdr, int aMsgNo)
		{
			using (SdrReader reader = aSdr.EndCall(aMsgNo))
			{
				oRes = reader.ReadInt();
				return reader.EndReading();
			}
		}
	}
}
