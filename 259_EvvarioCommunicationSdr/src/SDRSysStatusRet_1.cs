/*
 * Status snapshot made of a 64-bit date/time value, the login status, one session, a flag for more
 * pending requests, and a list of login requests. These are serialized in that order, with the
 * session nested inline and the requests written as a count followed by each element.
 */
using System;
using System.Collections;

using Evvario.Communication.Sdr;

namespace Evvario.Communication.Sdr
{
public class SDRSysStatusRet_1 : ISdrElem
{
    public const int cMaxLen_requests = 18;

    /// <summary>
    /// This is carried as a raw long, and nothing here converts it.
    /// </summary>
    public long dateAndTime = 0;
    public SDRUserLoginStatus loginStatus = 0;
    public SDRSession_1 session = null;
    public bool moreRequestsPending = false;
    public IList requests = null;

    public void Write(SdrWriter aWriter)
    {
        aWriter.WriteLong(this.dateAndTime);
        aWriter.WriteEnum(this.loginStatus);
        this.session.Write(aWriter);
        aWriter.WriteBool(this.moreRequestsPending);
        // The list here is held to 18, not the 20 of SDRLoginRequestsRet_1. A 19-item list is
        // therefore within that limit but over this one.
        SdrBase.CheckVLength(this.requests, cMaxLen_requests);
        aWriter.WriteUInt((uint)this.requests.Count);
        foreach (SDRLoginRequest_1 tempVar in this.requests)
        {
            tempVar.Write(aWriter);
        }
    }

    public void Read(SdrReader aReader)
    {
        this.dateAndTime = aReader.ReadLong();
        this.loginStatus = (SDRUserLoginStatus)aReader.ReadEnum(typeof(SDRUserLoginStatus));
        this.session = new SDRSession_1();
        this.session.Read(aReader);
        this.moreRequestsPending = aReader.ReadBool();
        uint length;
        length = aReader.ReadUInt();
        SdrBase.CheckLength(length, cMaxLen_requests);
        // Read rebuilds requests as a new SDRLoginRequest_1 array sized by the checked count.
        this.requests = new SDRLoginRequest_1[length];
        for (uint i = 0; (i < length); i = (i + 1)) {
            ((SDRLoginRequest_1[])this.requests)[i] = new SDRLoginRequest_1();
            ((SDRLoginRequest_1[])this.requests)[i].Read(aReader);
        }
    }
}
}
