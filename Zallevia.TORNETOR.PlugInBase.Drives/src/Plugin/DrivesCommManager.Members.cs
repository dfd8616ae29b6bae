// The drive plug-ins send CI commands, with the checksum where the device wants one; they run methods on the
// device's connection by its descriptor, read the history of the calls, hold the cyclic calls and check the device's
// password.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using Zallevia.TORNETOR.PlugInBase.Communication;
using Zallevia.TORNETOR.PlugInBase.Drives.Exceptions;
using Zallevia.TORNETOR.PlugInBase.Drives.Password;

namespace Zallevia.TORNETOR.PlugInBase.Drives
{
    public abstract partial class DrivesCommManager
    {
        /// <summary>Whether commands sent as text get a checksum (GenerateChecksum) before their end sign.</summary>
        public bool ChecksumSendEnabled { get; set; }

        /// <summary>
        /// The checksum to append to a text command: ':' and the low byte of the sum of the character codes of the command
        /// and that ':', as two hex digits (the CMMX rule set checks answers the same way).
        /// </summary>
        public string GenerateChecksum(string command)
        {
            int sum = 0;
            foreach (byte b in Encoding.ASCII.GetBytes((command ?? string.Empty) + ":")) sum += b;
            return ":" + (sum & 0xFF).ToString("X2", CultureInfo.InvariantCulture);
        }

        private readonly DeviceDescriptor deviceDescriptor = new DeviceDescriptor(Guid.NewGuid().ToString("N"));
        private readonly Queue<MethodSendReceiveEventArgs> history = new Queue<MethodSendReceiveEventArgs>();

        /// <summary>The device's connection in the CommunicationInterfaceManager (registered while the channel is open).</summary>
        public DeviceDescriptor DeviceDescriptor
        {
            get { return deviceDescriptor; }
        }

        /// <summary>The timeouts (ms) and retries of the check that the device answers when going online.</summary>
        protected virtual int DeviceValidationSendTimeout { get { return 1000; } }
        protected virtual int DeviceValidationReceiveTimeout { get { return 1000; } }
        protected virtual int DeviceValidationStreamTimeout { get { return 500; } }
        protected virtual int DeviceValidationRetryCount { get { return 2; } }

        /// <summary>The last calls (command sent and answer), at most HistoryQueueSize, oldest first.</summary>
        public object[] GetHistoryEntries()
        {
            lock (history)
            {
                return history.ToArray();
            }
        }

        protected override void OnSendReceive(MethodSendReceiveEventArgs e)
        {
            lock (history)
            {
                history.Enqueue(e);
                while (history.Count > Math.Max(1, HistoryQueueSize)) history.Dequeue();
            }
        }

        /// <summary>A failed method throws CommunicationMethodTimeoutException (timeout) or CommunicationMethodErrorException.</summary>
        protected override Exception CreateMethodException(CommunicationMethod method, SyncMethodCallResult result)
        {
            string message = result.ErrorDescription.Description;
            if (result.Timeout) return new CommunicationMethodTimeoutException(message, result.ErrorDescription);
            return new CommunicationMethodErrorException(message, result.ErrorDescription);
        }

        /// <summary>Whether the device has a password (the plug-in's password algorithm asks it).</summary>
        protected bool IsPasswordProtected()
        {
            IPassword algorithm = CreatePasswordAlgorithm();
            return algorithm != null && algorithm.IsPasswordProtected();
        }

        /// <summary>
        /// Checks the password of the plug-in's data against the device: TORNETORPasswordEnteredCorrect is set when the
        /// device has no password or the password verifies.
        /// </summary>
        protected void CheckPassword()
        {
            IDrivesVarsT vars = ServiceProvider != null ? ServiceProvider.GlobalVariables as IDrivesVarsT : null;
            if (vars == null) return;
            IPassword algorithm = CreatePasswordAlgorithm();
            bool correct = algorithm == null || !algorithm.IsPasswordProtected() ||
                           algorithm.VerifyPassword(vars.Drives.Plugin.Data.TORNETORPassword.Value);
            vars.Drives.Plugin.Status.TORNETORPasswordEnteredCorrect.Value = correct;
        }
    }
}
