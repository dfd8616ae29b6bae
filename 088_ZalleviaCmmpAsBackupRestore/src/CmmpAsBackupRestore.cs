/*
 * Device entry point: Connect opens a UDP connection to the given address on port 8802, and Backup
 * and Restore each build a new worker over the shared client.
 */
using System.Net;
using Zallevia.Interfaces.DeviceCommunication;
using Zallevia.MtxClient;
using Zallevia.CmmpAs.BackupRestore.BackupRestore;
using Zallevia.RawCommunication.Connections.Udp;

namespace Zallevia.CmmpAs.BackupRestore
{
    public class CmmpAsBackupRestore : IToolDevice, IToolBackupRestore
    {
        public ZalleviaMtxClient MtxClient { get; set; }

        public CmmpAsBackupRestore()
        {
            MtxClient = new ZalleviaMtxClient();
        }

        public void Connect(string ipAdress)
        {
            IPEndPoint mMtxIpEndPoint = new IPEndPoint(IPAddress.Parse(ipAdress), 8802);
            var parameters = new RawUdpConnectionParameters(mMtxIpEndPoint);
            MtxClient.Connect(parameters);
        }

        public void Disconnect()
        {
            MtxClient.Disconnect();
        }

        public void Backup(string backupFile, IToolProgress progress)
        {
            BackupDevice bu = new BackupDevice(this, backupFile, progress);
            // The object-list pass must run first, since the value pass reads the .obj file it
            // writes.
            bu.UploadParameterDataBase();
            bu.UploadBackupParameters();
        }

        public void Restore(string restoreFile, IToolProgress progress)
        {
            RestoreDevice rs = new RestoreDevice(this, restoreFile, progress);
            rs.DownloadRestoreParameters();
        }
    }
}
