// FileService.GetAttributes, which the CMXR plug-in (188, ControlInterfaceFileAccess) calls. The controller gives the
// dates in seconds since 1900-01-01 (cStartDate).
namespace ControlInterface
{
    using Evvario.Communication.Sdr;

    public partial class FileService
    {
        /// <summary>
        /// Reads size, dates and the read-only flag of a file; the attributes are filled from the reply whatever the
        /// result.
        /// </summary>
        [Service(0x54)]
        public FileServiceResult GetAttributes(string path, out FileAttributes attributes)
        {
            TStdSvcPathName oSendData = new TStdSvcPathName();
            oSendData.path = path;
            TStdSvcGetAttribResp pResp;
            StdSvcInterface.StdSvcGetAttribute(oSendData, out pResp, new SdrBase(this.mConnection), this.mConnection.Station);
            TFileSystemEntry entry = pResp.entry;
            attributes = new FileAttributes(entry.fileSize, cStartDate.AddSeconds(entry.modifiedDate), cStartDate.AddSeconds(entry.accessDate),
                cStartDate.AddSeconds(entry.creationDate), entry.attr == TStdSvcAttributes.eStdSvc_ReadOnly);
            return (FileServiceResult) pResp.result;
        }
    }
}
