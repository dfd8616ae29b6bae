using System;
using Evvario.Communication.Sdr;

using System.Net;

namespace Evvario.Communication.Sdr
{
    /// <summary>
    /// Static wrappers for four supervisor requests. Each request has a blocking form, a Begin/End
    /// pair and a private callback class, and all forms of one request must use the same message
    /// number and the same reply layout.
    /// </summary>
    public class SysSm
    {
        #region SysSmGetSystemState

        /// <summary>
        /// \ingroup SysSm0       
        /// Request the current system state.
        ///  
        /// Returns also when only reading error-variables (errCode, ledAction, ledColor) are uncompleted. To read the current Error variables use SysSmGetLastError.
        /// 
        ///	
        /// </summary>
        /// <param name="aArg">
        ///<p class="qmldoc">
        ///</p>
        /// </param>
        /// <param name="oRes">
        /// <p class="qmldoc">Sdr request result code with read error variables.
        ///If the call succeeded, the system sw will response with the current system state.
        ///If the system sw does not respond within the system time out or if the communication connection
        ///is blocked by another connection, an error will be returned.
        ///If the standard communication procedure is used, new message procedures
        ///calls must be delayed until the current message procedure completes.
        ///Only read error variables( errCode, ledAction, ledColor) uncompleted.
        ///</p>
        ///<p class="qmldoc">in
        ///<p class="qmldoc">none</p>
        ///</p>
        ///<p class="qmldoc">out
        ///<P class="qmldoc">SysSmState aState<br/>SystemStates of SysSM.
        ///</P>
        ///<P class="qmldoc">int errCode<br/>Error code 0-65535.
        ///SysSmErrors and custom error codes(32768 to 65535) define the error codes. 
        ///</P>
        ///<p class="qmldoc">SysSmColor ledColor<br/>Current color of the LED.</p>
        ///<p class="qmldoc">SysSmState ledAction<br/>If ledAction = SysSmState.SYSSM_LED_UNDEFINED, a custom error is indicated.
        ///</p> 
        ///</P>
        ///</p>
        ///</param>
        /// <param name="aSdr">
        /// <p class="qmldoc">Instance of communication library</p>
        /// </param>
        /// <param name="aStation">
        /// <p class="qmldoc">Station ID to read</p>
        /// </param>
        /// <returns>
        /// <p class="qmldoc">TRUE: Read succeeded; FALSE: Read failed </p>
        /// </returns>
        public static bool SysSmGetSystemState(TSdrVoid aArg, out TSysSmSystemState oRes, SdrBase aSdr, int aStation)
        {
            // The writer and reader are disposed on every path, including when Call or ReadEnum
            // throws. Exceptions from the link are not caught here and reach the caller.
            using (SdrWriter aWriter = aSdr.CreateWriter())
            {
                aArg.Write(aWriter);
                // 61 is the message number the station uses for this request. The blocking call,
                // the Begin call and the station must all agree on it. The final false is passed
                // the same way by every call in this class.
                using (SdrReader aReader = aSdr.Call(aWriter, aStation, 61 /*SysSmGetSystemState*/, false))
                {
                    // The reply holds only the state enum. The error code and LED fields are not
                    // part of this reply and have to be read with SysSmGetLastError.
                    oRes = (TSysSmSystemState)aReader.ReadEnum(typeof(TSysSmSystemState));
                    // EndReading returns false when the reply does not match the expected layout.
                    // The caller then gets false even though oRes has already been assigned.
                    return aReader.EndReading();
                }
            }
        }

        /// <summary>
        /// Sends the request without waiting and returns the message number that identifies the
        /// reply. The doc comment further down gives a value above 0 as accepted and below 0 as
        /// failed. A null delegate sends no callback, so the reply must then be collected with
        /// EndSysSmGetSystemState using that number.
        /// </summary>
        public static int BeginSysSmGetSystemState(TSdrVoid aArg, SdrBase aSdr, int aStation
            , ISysSmGetSystemStateDelegate aDelegate, int aUserdata)
        {
            // The callback object is created only when a delegate is given, so BeginCall receives
            // null otherwise.
            SysSmGetSystemStateCallback lCB = null;
            if (aDelegate != null)
                lCB = new SysSmGetSystemStateCallback(aDelegate, aSdr);
            using (SdrWriter aWriter = aSdr.CreateWriter())
            {
                aArg.Write(aWriter);
                // The writer is disposed when the method returns. BeginCall is expected to have
                // taken what it needs from the writer before that.
                return aSdr.BeginCall(aWriter, aStation, 61 /*SysSmGetSystemState*/, lCB, aUserdata, false);
            }
        }

        /// <summary>
        /// Collects the reply of a Begin call that was made without a delegate. aMsgNo must be the
        /// value Begin returned. The reply is decoded in the same way as the blocking form.
        /// </summary>
        public static bool EndSysSmGetSystemState(out TSysSmSystemState oRes, SdrBase aSdr, int aMsgNo)
        {
            using (SdrReader aReader = aSdr.EndCall(aMsgNo))
            {
                oRes = (TSysSmSystemState)aReader.ReadEnum(typeof(TSysSmSystemState));
                return aReader.EndReading();
            }
        }

        /// <summary>
        /// Decodes an asynchronous reply and turns every outcome into exactly one delegate
        /// notification. Only the caught exception types, which here are all exceptions, can end up
        /// on NotifyException.
        /// </summary>
        private class SysSmGetSystemStateCallback : ToolsCommSvcDotNet.IASyncCallback
        {
            private ISysSmGetSystemStateDelegate mDelegate;
            private SdrBase mSdr;
            public SysSmGetSystemStateCallback(ISysSmGetSystemStateDelegate aDelegate, SdrBase aSdr)
            {
                mDelegate = aDelegate;
                mSdr = aSdr;
            }

            /// <summary>
            /// This runs on whatever thread the link library delivers replies on. A Windows Forms
            /// delegate must marshal to the UI thread itself.
            /// </summary>
            public void ReceiveReplyASync(int aMsgNo, int aHResult, ref byte[] aRets, int aUserData)
            {
                try
                {
                    // A failed HResult is checked before the buffer is parsed, so a failed call is
                    // reported as an exception and is never decoded as data.
                    mSdr.CheckHResult(aHResult);
                    using (SdrReader aReader = mSdr.CreateReader(aRets, aHResult))
                    {
                        TSysSmSystemState oRes;
                        oRes = (TSysSmSystemState)aReader.ReadEnum(typeof(TSysSmSystemState));
                        // A trailing or short payload is reported as ProtocolViolationException
                        // and not as success with a partly read value.
                        if (aReader.EndReading())
                            mDelegate.NotifySuccess(aMsgNo, oRes, aUserData);
                        else
                            mDelegate.NotifyException(aMsgNo, new System.Net.ProtocolViolationException(), aUserData);
                    }
                }
                catch (Exception e)
                {
                    // Exceptions raised by NotifySuccess itself also land here, so the delegate
                    // can receive NotifyException after NotifySuccess for the same message.
                    mDelegate.NotifyException(aMsgNo, e, aUserData);
                }
            }
        }

        /// <summary>
        /// \ingroup SysSm0       
        /// Request the current system state.
        ///  
        /// Returns also when only reading error-variables (errCode, ledAction, ledColor) are uncompleted. To read the current Error variables use SysSmGetLastError.
        /// 
        ///	
        /// </summary>
        /// <param name="aArg">
        ///<p class="qmldoc">
        ///</p>
        /// </param>
        /// <param name="oRes">
        /// <p class="qmldoc">Sdr request result code with read error variables.
        ///If the call succeeded, the system sw will response with the current system state.
        ///If the system sw does not respond within the system time out or if the communication connection
        ///is blocked by another connection, an error will be returned.
        ///If the standard communication procedure is used, new message procedures
        ///calls must be delayed until the current message procedure completes.
        ///Only read error variables( errCode, ledAction, ledColor) uncompleted.
        ///</p>
        ///<p class="qmldoc">in
        ///<p class="qmldoc">none</p>
        ///</p>
        ///<p class="qmldoc">out
        ///<P class="qmldoc">SysSmState aState<br/>SystemStates of SysSM.
        ///</P>
        ///<P class="qmldoc">int errCode<br/>Error code 0-65535.
        ///SysSmErrors and custom error codes(32768 to 65535) define the error codes. 
        ///</P>
        ///<p class="qmldoc">SysSmColor ledColor<br/>Current color of the LED.</p>
        ///<p class="qmldoc">SysSmState ledAction<br/>If ledAction = SysSmState.SYSSM_LED_UNDEFINED, a custom error is indicated.
        ///</p> 
        ///</P>
        ///</p>
        ///</param>
        /// <param name="aSdr">
        /// <p class="qmldoc">Instance of communication library</p>
        /// </param>
        /// <param name="aStation">
        /// <p class="qmldoc">Station ID to read</p>
        /// </param>
        /// <param name="aDelegate">
        /// <p class="qmldoc">Callback when the reply is received (or <code>null</code> for synchronous calls)</p>
        /// </param>
        /// <param name="aUserdata">
        /// <p class="qmldoc">User data which is passed to the callback function</p>
        /// </param>
        /// <returns>
        /// <p class="qmldoc">&gt;0: Read is accepted and will return a reply with the given number (use this to match the callback additionally if you wish); &lt;0: Read failed </p>
        /// </returns>
        public interface ISysSmGetSystemStateDelegate : ISdrCallback
        {
            /// <summary>
            /// aMsgNo matches the value returned by BeginSysSmGetSystemState, and aUserData is the
            /// value that was passed to it.
            /// </summary>
            void NotifySuccess(int aMsgNo, TSysSmSystemState aResult, int aUserData);
        }

        #endregion SysSmGetSystemState
        #region SysSmSetSystemCmd

        /// <summary>
        /// \ingroup SysSm0       
        /// Change system state by host command.
        ///  
        /// 
        /// 
        ///	
        /// </summary>
        /// <param name="aArg">
        ///<p class="qmldoc">
        ///Host command:<br/>
        ///SysSmColorCmd.SYSSM_CMD_LED_BLINK 	Host Command: Start LED Blinking, LED: Infinite<br/>
        ///SysSmColorCmd.SYSSM_CMD_LED_FLASH	Host Command: Start LED Flashing, LED: Infinite<br/>
        ///SysSmColorCmd.SYSSM_CMD_LED_OFF	    Host command: LED Off<br/>
        ///SysSmColorCmd.SYSSM_CMD_LED_ON 	Host Command: LED On<br/>
        ///SysSmColorCmd.SYSSM_CMD_RESET	Host Command: Execute system SW reset<br/>
        ///SysSmColorCmd.SYSSM_CMD_SHUTDOWN   Host Command: Switch OFF system power<br/>
        ///</p>
        /// </param>
        /// <param name="oRes">
        /// <p class="qmldoc">Sdr request result code.
        ///If the call succeeded, the system sw will response called command.
        ///If the system sw does not respond within the system time out or if the communication connection
        ///is blocked by another connection, an error will be returned.
        ///If the standard communication procedure is used, new message procedures
        ///calls must be delayed until the current message procedure completes.
        ///</p>
        ///<p class="qmldoc">in
        ///<p class="qmldoc">SysSmErrors and custom error codes(32768 to 65535) define the error codes.</p>
        ///</p>
        ///<p class="qmldoc">out
        ///<p class="qmldoc">bool isOk<br/>TRUE, if command running: FALSE
        ///</p></p>
        ///</param>
        /// <param name="aSdr">
        /// <p class="qmldoc">Instance of communication library</p>
        /// </param>
        /// <param name="aStation">
        /// <p class="qmldoc">Station ID to read</p>
        /// </param>
        /// <returns>
        /// <p class="qmldoc">TRUE: Read succeeded; FALSE: Read failed </p>
        /// </returns>
        public static bool SysSmSetSystemCmd(TSysSmSystemCmd aArg, out bool oRes, SdrBase aSdr, int aStation)
        {
            using (SdrWriter aWriter = aSdr.CreateWriter())
            {
                aWriter.WriteEnum(aArg);
                // 62 is the message number for host commands. The argument is written as an enum
                // with no wrapper object, unlike the TSdrVoid requests.
                using (SdrReader aReader = aSdr.Call(aWriter, aStation, 62 /*SysSmSetSystemCmd*/, false))
                {
                    // The reply is one boolean from the station, kept apart from the return value.
                    // A true return only means the reply was well formed, so oRes has to be
                    // checked separately.
                    oRes = aReader.ReadBool();
                    return aReader.EndReading();
                }
            }
        }

        /// <summary>
        /// Starts a host command without waiting for it. When no delegate is given,
        /// EndSysSmSetSystemCmd must later be called with the returned number to read the boolean.
        /// </summary>
        public static int BeginSysSmSetSystemCmd(TSysSmSystemCmd aArg, SdrBase aSdr, int aStation
            , ISysSmSetSystemCmdDelegate aDelegate, int aUserdata)
        {
            SysSmSetSystemCmdCallback lCB = null;
            if (aDelegate != null)
                lCB = new SysSmSetSystemCmdCallback(aDelegate, aSdr);
            using (SdrWriter aWriter = aSdr.CreateWriter())
            {
                aWriter.WriteEnum(aArg);
                return aSdr.BeginCall(aWriter, aStation, 62 /*SysSmSetSystemCmd*/, lCB, aUserdata, false);
            }
        }

        public static bool EndSysSmSetSystemCmd(out bool oRes, SdrBase aSdr, int aMsgNo)
        {
            using (SdrReader aReader = aSdr.EndCall(aMsgNo))
            {
                oRes = aReader.ReadBool();
                return aReader.EndReading();
            }
        }

        /// <summary>
        /// This callback mirrors the blocking decode of one boolean. A failed HResult or a
        /// malformed payload is reported through NotifyException.
        /// </summary>
        private class SysSmSetSystemCmdCallback : ToolsCommSvcDotNet.IASyncCallback
        {
            private ISysSmSetSystemCmdDelegate mDelegate;
            private SdrBase mSdr;
            public SysSmSetSystemCmdCallback(ISysSmSetSystemCmdDelegate aDelegate, SdrBase aSdr)
            {
                mDelegate = aDelegate;
                mSdr = aSdr;
            }

            public void ReceiveReplyASync(int aMsgNo, int aHResult, ref byte[] aRets, int aUserData)
            {
                try
                {
                    // The HResult is checked before parsing, so an error code from the link never
                    // reaches the boolean read.
                    mSdr.CheckHResult(aHResult);
                    using (SdrReader aReader = mSdr.CreateReader(aRets, aHResult))
                    {
                        bool oRes;
                        oRes = aReader.ReadBool();
                        if (aReader.EndReading())
                            mDelegate.NotifySuccess(aMsgNo, oRes, aUserData);
                        else
                            mDelegate.NotifyException(aMsgNo, new System.Net.ProtocolViolationException(), aUserData);
                    }
                }
                catch (Exception e)
                {
                    // This also catches exceptions thrown from the delegate's NotifySuccess.
                    mDelegate.NotifyException(aMsgNo, e, aUserData);
                }
            }
        }

        /// <summary>
        /// \ingroup SysSm0       
        /// Change system state by host command.
        ///  
        /// 
        /// 
        ///	
        /// </summary>
        /// <param name="aArg">
        ///<p class="qmldoc">
        ///Host command:<br/>
        ///SysSmColorCmd.SYSSM_CMD_LED_BLINK 	Host Command: Start LED Blinking, LED: Infinite<br/>
        ///SysSmColorCmd.SYSSM_CMD_LED_FLASH	Host Command: Start LED Flashing, LED: Infinite<br/>
        ///SysSmColorCmd.SYSSM_CMD_LED_OFF	    Host command: LED Off<br/>
        ///SysSmColorCmd.SYSSM_CMD_LED_ON 	Host Command: LED On<br/>
        ///SysSmColorCmd.SYSSM_CMD_RESET	Host Command: Execute system SW reset<br/>
        ///SysSmColorCmd.SYSSM_CMD_SHUTDOWN   Host Command: Switch OFF system power<br/>
        ///</p>
        /// </param>
        /// <param name="oRes">
        /// <p class="qmldoc">Sdr request result code.
        ///If the call succeeded, the system sw will response called command.
        ///If the system sw does not respond within the system time out or if the communication connection
        ///is blocked by another connection, an error will be returned.
        ///If the standard communication procedure is used, new message procedures
        ///calls must be delayed until the current message procedure completes.
        ///</p>
        ///<p class="qmldoc">in
        ///<p class="qmldoc">SysSmErrors and custom error codes(32768 to 65535) define the error codes.</p>
        ///</p>
        ///<p class="qmldoc">out
        ///<p class="qmldoc">bool isOk<br/>TRUE, if command running: FALSE
        ///</p></p>
        ///</param>
        /// <param name="aSdr">
        /// <p class="qmldoc">Instance of communication library</p>
        /// </param>
        /// <param name="aStation">
        /// <p class="qmldoc">Station ID to read</p>
        /// </param>
        /// <param name="aDelegate">
        /// <p class="qmldoc">Callback when the reply is received (or <code>null</code> for synchronous calls)</p>
        /// </param>
        /// <param name="aUserdata">
        /// <p class="qmldoc">User data which is passed to the callback function</p>
        /// </param>
        /// <returns>
        /// <p class="qmldoc">&gt;0: Read is accepted and will return a reply with the given number (use this to match the callback additionally if you wish); &lt;0: Read failed </p>
        /// </returns>
        public interface ISysSmSetSystemCmdDelegate : ISdrCallback
        {
            /// <summary>
            /// aResult is the station's boolean for the command. It is not the transport result.
            /// </summary>
            void NotifySuccess(int aMsgNo, bool aResult, int aUserData);
        }

        #endregion SysSmSetSystemCmd
        #region SysSmGetLastError

        /// <summary>
        /// 
        /// Read variables in sysSmState rapid data.
        ///  
        /// 
        /// 
        ///	
        /// </summary>
        /// <param name="aArg">
        ///<p class="qmldoc">
        ///</p>
        /// </param>
        /// <param name="oRes">
        /// <p class="qmldoc">Sdr request result code.
        ///If the call succeeded, the system sw will response error info.
        ///If the system sw does not respond within the system time out or if the communication connection
        ///is blocked by another connection, an error will be returned.
        ///If the standard communication procedure is used, new message procedures
        ///calls must be delayed until the current message procedure completes.
        ///</p>
        ///<p class="qmldoc">in
        ///<p class="qmldoc">SysSmErrors and custom error codes(32768 to 65535) define the error codes.
        ///</p>
        ///</p>
        ///<p class="qmldoc">out
        ///<p class="qmldoc">TSysSmErrorInfo info<br/>current state of sysSm and error variables.
        ///</p></p>
        ///</param>
        /// <param name="aSdr">
        /// <p class="qmldoc">Instance of communication library</p>
        /// </param>
        /// <param name="aStation">
        /// <p class="qmldoc">Station ID to read</p>
        /// </param>
        /// <returns>
        /// <p class="qmldoc">TRUE: Read succeeded; FALSE: Read failed </p>
        /// </returns>
        public static bool SysSmGetLastError(TSdrVoid aArg, out TSysSmErrorInfo oRes, SdrBase aSdr, int aStation)
        {
            using (SdrWriter aWriter = aSdr.CreateWriter())
            {
                aArg.Write(aWriter);
                // 3302 is the message number for reading the last error. Begin and the blocking
                // form have to agree on it.
                using (SdrReader aReader = aSdr.Call(aWriter, aStation, 3302 /*SysSmGetLastError*/, false))
                {
                    // A fresh object is filled field by field in wire order, so the order inside
                    // TSysSmErrorInfo.Read has to match the station's reply layout.
                    oRes = new TSysSmErrorInfo();
                    oRes.Read(aReader);
                    // On false, oRes still holds whatever fields were read before the mismatch.
                    return aReader.EndReading();
                }
            }
        }

        public static int BeginSysSmGetLastError(TSdrVoid aArg, SdrBase aSdr, int aStation
            , ISysSmGetLastErrorDelegate aDelegate, int aUserdata)
        {
            SysSmGetLastErrorCallback lCB = null;
            if (aDelegate != null)
                lCB = new SysSmGetLastErrorCallback(aDelegate, aSdr);
            using (SdrWriter aWriter = aSdr.CreateWriter())
            {
                aArg.Write(aWriter);
                return aSdr.BeginCall(aWriter, aStation, 3302 /*SysSmGetLastError*/, lCB, aUserdata, false);
            }
        }

        public static bool EndSysSmGetLastError(out TSysSmErrorInfo oRes, SdrBase aSdr, int aMsgNo)
        {
            using (SdrReader aReader = aSdr.EndCall(aMsgNo))
            {
                oRes = new TSysSmErrorInfo();
                oRes.Read(aReader);
                return aReader.EndReading();
            }
        }

        /// <summary>
        /// This uses the same decode as the blocking form, so any change to the reply layout has to
        /// be made in all three readers.
        /// </summary>
        private class SysSmGetLastErrorCallback : ToolsCommSvcDotNet.IASyncCallback
        {
            private ISysSmGetLastErrorDelegate mDelegate;
            private SdrBase mSdr;
            public SysSmGetLastErrorCallback(ISysSmGetLastErrorDelegate aDelegate, SdrBase aSdr)
            {
                mDelegate = aDelegate;
                mSdr = aSdr;
            }

            public void ReceiveReplyASync(int aMsgNo, int aHResult, ref byte[] aRets, int aUserData)
            {
                try
                {
                    mSdr.CheckHResult(aHResult);
                    using (SdrReader aReader = mSdr.CreateReader(aRets, aHResult))
                    {
                        TSysSmErrorInfo oRes;
                        // A new object is made for each reply, so delegates can keep the instance
                        // without later replies overwriting it.
                        oRes = new TSysSmErrorInfo();
                        oRes.Read(aReader);
                        if (aReader.EndReading())
                            mDelegate.NotifySuccess(aMsgNo, oRes, aUserData);
                        else
                            mDelegate.NotifyException(aMsgNo, new System.Net.ProtocolViolationException(), aUserData);
                    }
                }
                catch (Exception e)
                {
                    mDelegate.NotifyException(aMsgNo, e, aUserData);
                }
            }
        }

        /// <summary>
        /// 
        /// Read variables in sysSmState rapid data.
        ///  
        /// 
        /// 
        ///	
        /// </summary>
        /// <param name="aArg">
        ///<p class="qmldoc">
        ///</p>
        /// </param>
        /// <param name="oRes">
        /// <p class="qmldoc">Sdr request result code.
        ///If the call succeeded, the system sw will response error info.
        ///If the system sw does not respond within the system time out or if the communication connection
        ///is blocked by another connection, an error will be returned.
        ///If the standard communication procedure is used, new message procedures
        ///calls must be delayed until the current message procedure completes.
        ///</p>
        ///<p class="qmldoc">in
        ///<p class="qmldoc">SysSmErrors and custom error codes(32768 to 65535) define the error codes.
        ///</p>
        ///</p>
        ///<p class="qmldoc">out
        ///<p class="qmldoc">TSysSmErrorInfo info<br/>current state of sysSm and error variables.
        ///</p></p>
        ///</param>
        /// <param name="aSdr">
        /// <p class="qmldoc">Instance of communication library</p>
        /// </param>
        /// <param name="aStation">
        /// <p class="qmldoc">Station ID to read</p>
        /// </param>
        /// <param name="aDelegate">
        /// <p class="qmldoc">Callback when the reply is received (or <code>null</code> for synchronous calls)</p>
        /// </param>
        /// <param name="aUserdata">
        /// <p class="qmldoc">User data which is passed to the callback function</p>
        /// </param>
        /// <returns>
        /// <p class="qmldoc">&gt;0: Read is accepted and will return a reply with the given number (use this to match the callback additionally if you wish); &lt;0: Read failed </p>
        /// </returns>
        public interface ISysSmGetLastErrorDelegate : ISdrCallback
        {
            void NotifySuccess(int aMsgNo, TSysSmErrorInfo aResult, int aUserData);
        }

        #endregion SysSmGetLastError
        #region SysSmResetLastError

        /// <summary>
        /// 
        /// Reset the current error conditions.
        /// Set System to SYSSM_RUNNING.
        /// Set following variables to default:
        ///   ErrorCode to SYSSM_ERR_NO.
        ///   LedAction to SINGLE current given color.
        ///  
        /// 
        ///	
        /// </summary>
        /// <param name="aArg">
        ///<p class="qmldoc">
        ///</p>
        /// </param>
        /// <param name="oRes">
        /// <p class="qmldoc">Sdr request result code.
        ///If the call succeeded, the system sw will reset the error variables.
        ///If the system sw does not respond within the system time out or if the communication connection
        ///is blocked by another connection, an error will be returned.
        ///If the standard communication procedure is used, new message procedures
        ///calls must be delayed until the current message procedure completes.
        ///</p>
        ///<p class="qmldoc">in
        ///<p class="qmldoc">SysSmErrors and custom error codes(32768 to 65535) define the error codes.
        ///</p>
        ///</p>
        ///<p class="qmldoc">out
        ///<p class="qmldoc">none</p>
        ///</p>
        ///</param>
        /// <param name="aSdr">
        /// <p class="qmldoc">Instance of communication library</p>
        /// </param>
        /// <param name="aStation">
        /// <p class="qmldoc">Station ID to read</p>
        /// </param>
        /// <returns>
        /// <p class="qmldoc">TRUE: Read succeeded; FALSE: Read failed </p>
        /// </returns>
        public static bool SysSmResetLastError(TSdrVoid aArg, out bool oRes, SdrBase aSdr, int aStation)
        {
            using (SdrWriter aWriter = aSdr.CreateWriter())
            {
                aArg.Write(aWriter);
                // 3303 is the message number for resetting the error. The reply is one boolean,
                // read just as for a host command.
                using (SdrReader aReader = aSdr.Call(aWriter, aStation, 3303 /*SysSmResetLastError*/, false))
                {
                    oRes = aReader.ReadBool();
                    return aReader.EndReading();
                }
            }
        }

        /// <summary>
        /// Starts the reset without waiting. With a null delegate the result is read through
        /// EndSysSmResetLastError.
        /// </summary>
        public static int BeginSysSmResetLastError(TSdrVoid aArg, SdrBase aSdr, int aStation
            , ISysSmResetLastErrorDelegate aDelegate, int aUserdata)
        {
            SysSmResetLastErrorCallback lCB = null;
            if (aDelegate != null)
                lCB = new SysSmResetLastErrorCallback(aDelegate, aSdr);
            using (SdrWriter aWriter = aSdr.CreateWriter())
            {
                aArg.Write(aWriter);
                return aSdr.BeginCall(aWriter, aStation, 3303 /*SysSmResetLastError*/, lCB, aUserdata, false);
            }
        }

        public static bool EndSysSmResetLastError(out bool oRes, SdrBase aSdr, int aMsgNo)
        {
            using (SdrReader aReader = aSdr.EndCall(aMsgNo))
            {
                oRes = aReader.ReadBool();
                return aReader.EndReading();
            }
        }

        /// <summary>
        /// The reset reply is a boolean, handled the same way as in the host command callback.
        /// </summary>
        private class SysSmResetLastErrorCallback : ToolsCommSvcDotNet.IASyncCallback
        {
            private ISysSmResetLastErrorDelegate mDelegate;
            private SdrBase mSdr;
            public SysSmResetLastErrorCallback(ISysSmResetLastErrorDelegate aDelegate, SdrBase aSdr)
            {
                mDelegate = aDelegate;
                mSdr = aSdr;
            }

            public void ReceiveReplyASync(int aMsgNo, int aHResult, ref byte[] aRets, int aUserData)
            {
                try
                {
                    // The transport status is checked first, so a failed reset surfaces as an
                    // exception and not as false.
                    mSdr.CheckHResult(aHResult);
                    using (SdrReader aReader = mSdr.CreateReader(aRets, aHResult))
                    {
                        bool oRes;
                        oRes = aReader.ReadBool();
                        if (aReader.EndReading())
                            mDelegate.NotifySuccess(aMsgNo, oRes, aUserData);
                        else
                            mDelegate.NotifyException(aMsgNo, new System.Net.ProtocolViolationException(), aUserData);
                    }
                }
                catch (Exception e)
                {
                    mDelegate.NotifyException(aMsgNo, e, aUserData);
                }
            }
        }

        /// <summary>
        /// 
        /// Reset the current error conditions.
        /// Set System to SYSSM_RUNNING.
        /// Set following variables to default:
        ///   ErrorCode to SYSSM_ERR_NO.
        ///   LedAction to SINGLE current given color.
        ///  
        /// 
        ///	
        /// </summary>
        /// <param name="aArg">
        ///<p class="qmldoc">
        ///</p>
        /// </param>
        /// <param name="oRes">
        /// <p class="qmldoc">Sdr request result code.
        ///If the call succeeded, the system sw will reset the error variables.
        ///If the system sw does not respond within the system time out or if the communication connection
        ///is blocked by another connection, an error will be returned.
        ///If the standard communication procedure is used, new message procedures
        ///calls must be delayed until the current message procedure completes.
        ///</p>
        ///<p class="qmldoc">in
        ///<p class="qmldoc">SysSmErrors and custom error codes(32768 to 65535) define the error codes.
        ///</p>
        ///</p>
        ///<p class="qmldoc">out
        ///<p class="qmldoc">none</p>
        ///</p>
        ///</param>
        /// <param name="aSdr">
        /// <p class="qmldoc">Instance of communication library</p>
        /// </param>
        /// <param name="aStation">
        /// <p class="qmldoc">Station ID to read</p>
        /// </param>
        /// <param name="aDelegate">
        /// <p class="qmldoc">Callback when the reply is received (or <code>null</code> for synchronous calls)</p>
        /// </param>
        /// <param name="aUserdata">
        /// <p class="qmldoc">User data which is passed to the callback function</p>
        /// </param>
        /// <returns>
        /// <p class="qmldoc">&gt;0: Read is accepted and will return a reply with the given number (use this to match the callback additionally if you wish); &lt;0: Read failed </p>
        /// </returns>
        public interface ISysSmResetLastErrorDelegate : ISdrCallback
        {
            /// <summary>
            /// aResult is the station's boolean reply to the reset.
            /// </summary>
            void NotifySuccess(int aMsgNo, bool aResult, int aUserData);
        }

        #endregion SysSmResetLastError
    }
}
