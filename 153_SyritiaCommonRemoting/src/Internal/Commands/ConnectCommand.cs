/*
 * Negotiates the protocol with the server when a connection opens. When the compatibility modes
 * include Reomting1Or2, Execute first runs a GetServiceCommand probe under version 3 and reads its
 * error code to decide between version 1 and version 3; a version 1 result ends the handshake
 * there. Otherwise base.Execute runs with the connect request from SendRequest, and ReceiveReponse
 * records the version and the two flags the server confirms. After Execute, callers read
 * CurrentRemoteVersion and the two Target… properties to configure the stream.
 */
using System;
using System.IO;
using System.Net.Sockets;

namespace Syritia.CommonRemoting.Internal.Commands
{
    internal class ConnectCommand : RemotingCommandBase
    {
        #region Class Members
        /// <summary>
        /// Bit flags; only the Reomting1Or2 bit is ever tested, through SupportsRemoting1Or2.
        /// </summary>
        private RemotingCompabilityModes compabilityModes;
        /// <summary>
        /// Keeps its default until either the version probe or a ConnectConfirm header sets it.
        /// </summary>
        private RemotingVersion currentRemoteVersion;
        private bool targetRequiresDatagramming;
        /// <summary>
        /// Set only from confirm headers of version 4 or later, so an older confirm leaves it
        /// false.
        /// </summary>
        private bool targetRequiresDataTagging;
        #endregion

        #region Class Logic
        internal ConnectCommand(RemotingCompabilityModes compabilityModes)
        {
            this.compabilityModes = compabilityModes;
        }

        internal bool SupportsRemoting1Or2
        {
            get
            {
                return (compabilityModes & RemotingCompabilityModes.Reomting1Or2) != 0;
            }
        }

        internal RemotingVersion CurrentRemoteVersion
        {
            get
            {
                return currentRemoteVersion;
            }
        }

        internal bool TargetRequiresDatagramming
        {
            get
            {
                return targetRequiresDatagramming;
            }
        }

        internal bool TargetRequiresDataTagging
        {
            get
            {
                return targetRequiresDataTagging;
            }
        }
        #endregion   

        #region Framework  Logic
        internal override void Execute(RemotingStream stream, object syncRoot)
        {
            // The probe has to run before the connect request, because a version 1 server is
            // recognised by the error it returns to the probe and not by a confirm header.
            if (SupportsRemoting1Or2)
            {
                ExecuteRemotingVersionDetectionWorkaround(stream, syncRoot);

                //if we detected v1 or v2, we are done, othwerwise (v3 or v4) continue
                // ReSharper disable once RedundantIfElseBlock
                if ((byte)currentRemoteVersion < (byte)RemotingVersion.Version3)
                {
                    // Version 1 skips the connect request entirely, so the datagramming and
                    // tagging flags stay false.
                    return;
                }
            }

            base.Execute(stream, syncRoot);
        }

        protected internal override void SendRequest(BinaryWriter writer, ref CommandHeader header)
        {
            header.CommandType = CommandType.ConnectRequest;
            header.DataLength = 0;
            // The request always offers the newest version and both features; ReceiveReponse then
            // records what the server confirms.
            header.Version = (byte)RemotingVersion.Version4;
            header.HasDatagramming = true;
            header.HasDataTagging = true;

            CommandHeader.Write(header, writer, true);
        }

        protected internal override bool ReceiveReponse(RemotingStream stream)
        {
            CommandHeader inhdr = new CommandHeader();

            // A reply that is not a confirm records nothing and leaves the earlier values in
            // place. The method returns true either way.
            if (RemotingFormatter.ReadHeaderNonBlocking(stream, CommandType.ConnectConfirm, ref inhdr))
            {
                currentRemoteVersion = (RemotingVersion)inhdr.Version;
                targetRequiresDatagramming = inhdr.HasDatagramming;

                if (inhdr.Version >= (byte)RemotingVersion.Version4)
                {
                    targetRequiresDataTagging = inhdr.HasDataTagging;
                }
            }

            return true;
        }

        /// <summary>
        /// Switches stream.RemotingVersion around the probe: 3 while it runs, back to 4 afterwards,
        /// and to 1 only when the probe reports the single error code tested below. Any other
        /// outcome, success included, counts as version 3.
        /// </summary>
        private void ExecuteRemotingVersionDetectionWorkaround(RemotingStream stream, object syncRoot)
        {
            // Remoting exceptions pass through unchanged. I/O and socket failures become fatal
            // with a no-data message, and anything else becomes fatal with an internal-error
            // message.
            try
            {
                //initialize header
                stream.RemotingVersion = RemotingVersion.Version3;

                //if 3.4 not installed, it returns an error, but it doesn't matter
                GetServiceCommand rvdCmd = new GetServiceCommand("RemotingVersionDetectionService");
                rvdCmd.Execute(stream, syncRoot);

                //reinitialize header
                stream.RemotingVersion = RemotingVersion.Version4;

                if (rvdCmd.LastErrorCode == 0x40000001)
                {
                    currentRemoteVersion = RemotingVersion.Version1;
                    stream.RemotingVersion = RemotingVersion.Version1;
                }
                else
                {
                    currentRemoteVersion = RemotingVersion.Version3;
                }
            }
            catch (CommonRemotingException)
            {
                throw;
            }
            catch (IOException ex)
            {
                throw new CommonRemotingFatalException("Communication error - no data from server.", ex);
            }
            catch (SocketException ex)
            {
                throw new CommonRemotingFatalException("Communication error - no data from server.", ex);
            }
            catch (Exception ex)
            {
                throw new CommonRemotingFatalException("Communication error - internal error.", ex);
            }
        }
        #endregion
    }
}
