using System;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;

namespace Zallevia.Scan.WhereAreYou.Firmware.Devices.CPX_FB34
{
    /// <summary>
    /// Wrapper class for the FMT_FB33.dll. This will call unmanaged methods inside the DLL. The actual DLL is not part of this software and
    /// will be installed with the "fmtcpx.exe" package, which installs the DLL in the global library path.
    /// </summary>
    public class FmtCPXDllWrapper
    {
        /// <summary>
        /// Lifecycle of the wrapper: Idle until Connect succeeds, Downloading while the worker
        /// thread polls the DLL, then back to Idle when the worker ends.
        /// </summary>
        public enum States
        {
            Idle,

            Connected,

            Downloading
        }

        /// <summary>
        /// Set by Connect and read again by the worker through CommunicationParameter, so a later
        /// Connect changes the target of a running download.
        /// </summary>
        private string ipAddress;

        /// <summary>
        /// Path to the firmware. This is the full path including filename, e.g. C:\FIRMWARE\EXAMPLE.IWS
        /// </summary>
        private string firmwareFile;

        public delegate void ProgressEventHandler(object sender, FmtCPXDllWrapperEventArgs e);

        /// <summary>
        /// Raised everytime the DLL does mark some progress.
        /// </summary>
        public event ProgressEventHandler Progress;

        /// <summary>
        /// True, if the FTD is connected to a local or remote node.
        /// </summary>
        private bool connected;

        /// <summary>
        /// True, if the FTD is connected to a local or remote node.
        /// </summary>
        public bool Connected
        {
            get { return connected; }
            private set { connected = value; }
        }

        /// <summary>
        /// Stores the release date of the firmware.
        /// </summary>
        private String firmwareReleaseDate;

        /// <summary>
        /// Returns the release date of the firmware.
        /// </summary>
        public String FirmwareReleaseDate
        {
            get { return firmwareReleaseDate; }
            private set { firmwareReleaseDate = value; }
        }

        private string CommunicationParameter
        {
            get { return String.Format("TCPIP {0}", this.ipAddress); }
        }

        private States state;

        public States State
        {
            get { return state; }
            private set { state = value; }
        }

        /// <summary>
        /// All imports use Cdecl and pass strings as ANSI LPStr, so non-ANSI characters in a path
        /// or address are not passed through unchanged.
        /// </summary>
        [DllImport("FMT_FB33.dll", CallingConvention = CallingConvention.Cdecl)]
        static extern int FMT_DLL_GetCommsMethods(int nAction);

        [DllImport("FMT_FB33.dll", CallingConvention = CallingConvention.Cdecl)]
        static extern int FMT_DLL_VerifyComms(int dwMethod, [MarshalAs(UnmanagedType.LPStr)]string szCommParms, [MarshalAs(UnmanagedType.LPStr)]string szLogon);

        [DllImport("FMT_FB33.dll", CallingConvention = CallingConvention.Cdecl)]
        static extern bool FMT_DLL_StartEx(int nModule, int nCode, int nAction, [MarshalAs(UnmanagedType.LPStr)]string szPathName, int dwMethod, [MarshalAs(UnmanagedType.LPStr)]string szCommParms, bool bWaitForConnection);

        /// <summary>
        /// The StringBuilder is created with a capacity of 1024 characters, the buffer size the DLL
        /// gets for the status text.
        /// </summary>
        [DllImport("FMT_FB33.dll", CallingConvention = CallingConvention.Cdecl)]
        static extern bool FMT_DLL_Status(ref int dwError, ref uint wStatus, [MarshalAs(UnmanagedType.LPStr)]StringBuilder szStatus, ref uint wPercent);

        [DllImport("FMT_FB33.dll", CallingConvention = CallingConvention.Cdecl)]
        static extern bool FMT_DLL_GetFirmwareInformation([MarshalAs(UnmanagedType.LPStr)]string szFirmwareFile, ref UInt64 ulImageSize, ref UInt64 ulDay, ref UInt64 ulMonth, ref UInt64 ulYear);

        [DllImport("FMT_FB33.dll", CallingConvention = CallingConvention.Cdecl)]
        static extern bool FMT_DLL_GetReleaseDate(ref UInt64 ulDay, ref UInt64 ulMonth, ref UInt64 ulYear);

        /// <summary>
        /// Constructor.
        /// </summary>
        public FmtCPXDllWrapper()
        {
            State = States.Idle;
            Connected = false;
        }

        /// <summary>
        /// Returns false, on any error. In this case we fall upon the assumption that the firmware file is damaged.
        /// </summary>
        /// <param name="path"></param>
        /// <param name="imageSize"></param>
        /// <param name="year"></param>
        /// <param name="month"></param>
        /// <param name="day"></param>
        /// <returns></returns>
        public static bool GetFirmwareInformation(string path, out UInt64 imageSize, out UInt64 year, out UInt64 month, out UInt64 day)
        {
            imageSize = 0;
            year = 0;
            month = 0;
            day = 0;

            // The DLL takes day, month and year in that order, while this method exposes year,
            // month and day; keep the mapping when editing either side.
            return FMT_DLL_GetFirmwareInformation(path, ref imageSize, ref day, ref month, ref year);
        }

        /// <summary>
        /// Connect to the device by verifying the communication. Returns zero on success, 3 if TCP/IP communication is not available,
        /// otherwise the error code of the DLL.
        /// </summary>
        /// <returns></returns>
        public int Connect(string ipAddress)
        {
            // Stored before any check, so a failed Connect still replaces the address a later
            // download would use.
            this.ipAddress = ipAddress;

            /// TCP/IP is CM_TCPIP with the value 2. Check if that method is available.
            if (FMT_DLL_GetCommsMethods(2) != 2)
            {
                /// TCP/IP communications doesn't seem to be available.
                return 3;
            }

            /// Verify the communication via CM_TCPIP with the value 2.
            int error = FMT_DLL_VerifyComms(2, CommunicationParameter, "");

            /// Everything was okay, let's act as if we are connected.
            Connected = error == 0 ? true : false;

            /// Update state.
            State = Connected ? States.Connected : States.Idle;

            // FirmwareReleaseDate is only set after a successful verification; after a failed one
            // it keeps its previous value, which is null on a new instance.
            if (Connected)
            {
                /// Lets try to read the firmware release date.
                UInt64 day = 0;
                UInt64 month = 0;
                UInt64 year = 0;

                try
                {
                    // The DateTime constructor throws for zero or out-of-range parts, and the
                    // casts can yield negative values, so a bad date from the DLL lands in the
                    // catch below.
                    FirmwareReleaseDate = FMT_DLL_GetReleaseDate(ref day, ref month, ref year) ? new DateTime((int)year, (int)month, (int)day).ToLongDateString() : "unknown";             
                }
                catch(Exception)
                {
                    // Shows the raw parts, e.g. day 0, month 13, year 2015 gives "DD:0 - MM:13 -
                    // YY:2015".
                    FirmwareReleaseDate = String.Format("DD:{0} - MM:{1} - YY:{2}", day, month, year);
                }
            }

            /// Return the error code.
            return error;
        }

        /// <summary>
        /// Worker function of the thread. Will download the firmware to the CPX and report the progress of the download.
        /// </summary>
        private void Worker()
        {
            int error = 0;

            // Holds the DLL state code, unrelated to the States enum of this class.
            uint state = 0;
            uint previousState = 0;                 /// To get our event kind of right.
            uint previousPercentage = 0;
            StringBuilder status = new StringBuilder(1024);
            uint percentage = 0;

            /// Starts the firmware download without waiting for the connection.
            if (FMT_DLL_StartEx(0, 0, 0x102, firmwareFile, 2, CommunicationParameter, false))
            {
                // Written from the worker thread while State may be read from other threads.
                State = States.Downloading;

                /// Report that we just started the download.
                OnProgress(error, 0, 0);

                /// Constantly check the state of the transfer until it ends.
                while (FMT_DLL_Status(ref error, ref state, status, ref percentage))
                {
                    // A state change first closes the previous state at 100 and then opens the new
                    // one at 0, so each step reaches subscribers as a complete 0 to 100 range.
                    if (previousState != state)
                    {
                        /// Mark the state between state and state + 1 as finished.
                        OnProgress(error, previousState, 100);

                        /// Mark the state between state and state + 1 as started.
                        OnProgress(error, state, 0);

                        /// Update state.
                        previousState = state;

                        /// Update percentage info.
                        previousPercentage = 0;
                    }
                    else if (previousPercentage != percentage)
                    {
                        /// We got a state between the states, so lets update the relative progress.
                        previousPercentage = percentage;

                        // Only changes are reported, so repeated polls with the same percentage
                        // raise no event.
                        OnProgress(error, state, percentage);
                    }

                    // Keeps the poll from spinning at full load while still checking about every
                    // millisecond.
                    Thread.Sleep(1);
                }

                /// Seems to have finished.
                OnProgress(error, previousState, 100);

                // Opens the last reported state at 0 before the finished event; when state equals
                // previousState, subscribers see 100 and then 0 for the same state.
                OnProgress(error, state, 0);
            }
            else
            {
                /// We could still hold a nice error message.
                FMT_DLL_Status(ref error, ref state, status, ref percentage);
            }

            /// Download finished.
            State = States.Idle;

            // Always sent last, on success or failure, with Finished set and progress 1.0;
            // subscribers must check Error to tell the two apart.
            OnProgress(error, state);
        }

        /// <summary>
        /// Starts the firmware download. Returns false if not connected.
        /// </summary>
        /// <returns></returns>
        public bool Download(string firmwareFile)
        {
            // A second call while a download runs is not refused and starts a second worker on the
            // same DLL.
            if (Connected == false) 
                 return false;

            // Read by the worker thread, so it must be set before the thread starts.
            this.firmwareFile = firmwareFile;

            /// Spawn a new worker thread.
            Thread thread = new Thread(new ThreadStart(this.Worker));

            /// Make it background so that the GUI may also exit, if this thread still runs.
            thread.IsBackground = true;

            /// Starts to the worker thread.
            thread.Start();

            return true;
        }

        /// <summary>
        /// Notify the subscribers that the download is finished.
        /// </summary>
        /// <param name="error"></param>
        /// <param name="state"></param>
        private void OnProgress(int error, uint state)
        {
            OnProgress(error, state, 100, true);
        }       

        /// <summary>
        /// Notify the subscribers of the progress. An error finishes the download.
        /// </summary>
        /// <param name="error"></param>
        /// <param name="state"></param>
        /// <param name="percentage"></param>
        private void OnProgress(int error, uint state, uint percentage)
        {
            // A nonzero error turns any progress report into a finished event, so an error is the
            // last reported step for subscribers.
            OnProgress(error, state, percentage, error != 0);        
        }

        /// <summary>
        /// Runs on the worker thread, so subscribers that touch controls must marshal to the UI
        /// thread.
        /// </summary>
        private void OnProgress(int error, uint state, uint percentage, bool finished)
        {
            // Progress is read twice; a subscriber removed between the check and the call can make
            // it null, and that exception is then swallowed below.
            if (Progress != null)
            {
                try
                {
                    if (!finished)
                        Progress(this, new FmtCPXDllWrapperEventArgs(error, state, percentage));
                    else
                        Progress(this, new FmtCPXDllWrapperEventArgs(error, state));
                }
                catch (Exception)
                {
                    // Exceptions of the subscribers are ignored.
                }
            }
        }
    }

    /// <summary>
    /// Arguments of the progress event.
    /// </summary>
    public class FmtCPXDllWrapperEventArgs : EventArgs
    {
        public enum Actions
        {
            FirmwareDownload
        }

        /// <summary>
        /// Error code. If not zero an error happened.
        /// </summary>
        private int error;

        /// <summary>
        /// Public interface, see above.
        /// </summary>
        public int Error
        {
            get { return error; }
            private set { error = value; }
        }

        /// <summary>
        /// Public interface.
        /// </summary>
        public Actions Action
        {
            get
            {
                return Actions.FirmwareDownload;
            }
        }

        /// <summary>
        /// True, if this is the last sequence in a download.
        /// </summary>
        private bool finished;

        /// <summary>
        /// True, if this is the last sequence in a download.
        /// </summary>
        public bool Finished
        {
            get { return finished; }
            private set { finished = value; }
        }

        /// <summary>
        /// This is a value between zero and one indicating the relative progress of the download.
        /// </summary>
        private double progress;

        /// <summary>
        /// This is a value between zero and one indicating the relative progress of the download.
        /// </summary>
        public double Progress
        {
            get { return progress; }
            private set { progress = value; }
        }

        /// <summary>
        /// State of the download as reported by the DLL.
        /// </summary>
        private uint state;

        /// <summary>
        /// State of the download as reported by the DLL.
        /// </summary>
        public uint State
        {
            get { return state; }
            private set { state = value; }
        }

        /// <summary>
        /// Create an instance of this object representing some progress made while updating the firmware.
        /// </summary>
        /// <param name="error"></param>
        /// <param name="state"></param>
        /// <param name="percent"></param>
        public FmtCPXDllWrapperEventArgs(int error, uint state, uint percent)
        {
            this.Error = error;

            this.State = state;

            // Maps DLL percent to 0.0 to 1.0, e.g. 45 gives 0.45; values above 100 are not
            // clamped.
            this.Progress = percent / 100.0;
        }

        /// <summary>
        /// Create an instance of this object representing the last sequence in a download.
        /// </summary>
        /// <param name="error"></param>
        /// <param name="state"></param>
        public FmtCPXDllWrapperEventArgs(int error, uint state)
        {
            this.Error = error;

            this.State = state;

            this.Progress = 1.0;

            this.Finished = true;
        }
    }
}
