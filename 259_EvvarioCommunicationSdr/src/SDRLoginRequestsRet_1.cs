/*
 * Returns a result code, a flag for more pending requests, and a batch of login requests. The list
 * goes out as an unsigned count followed by each SDRLoginRequest_1, and Read rebuilds it as an
 * array of that length.
 */
using System;
using System.Collections;

using Evvario.Communication.Sdr;

namespace Evvario.Communication.Sdr
{
public class SDRLoginRequestsRet_1 : ISdrElem
{
    public const int cMaxLen_requests = 20;

    public SDRUserResult result = 0;
    public bool moreRequestsPending = false;
    public IList requests = null;

    public void Write(SdrWriter aWriter)
    {
        aWriter.WriteEnum(this.result);
        aWriter.WriteBool(this.moreRequestsPending);
        // The list is checked against the limit of 20 before its count is written. requests must
        // not be null, and each element must be an SDRLoginRequest_1 or the foreach cast throws.
        SdrBase.CheckVLength(this.requests, cMaxLen_requests);
        aWriter.WriteUInt((uint)this.requests.Count);
        foreach (SDRLoginRequest_1 tempVar in this.requests)
        {
            tempVar.Write(aWriter);
        }
    }

    public void Read(SdrReader aReader)
    {
        this.result = (SDRUserResult)aReader.ReadEnum(typeof(SDRUserResult));
        this.moreRequestsPending = aReader.ReadBool();
        uint length;
        length = aReader.ReadUInt();
        // The count from the stream is checked before it is used to size the array.
        SdrBase.CheckLength(length, cMaxLen_requests);
        // After Read, requests is a fixed-size array, so Add or Remove through IList is not
        // supported.
        this.requests = new SDRLoginRequest_1[length];
        for (uint i = 0; (i < length); i = (i + 1)) {
            ((SDRLoginRequest_1[])this.requests)[i] = new SDRLoginRequest_1();
            ((SDRLoginRequest_1[])this.requests)[i].Read(aReader);
        }
    }
}
}
