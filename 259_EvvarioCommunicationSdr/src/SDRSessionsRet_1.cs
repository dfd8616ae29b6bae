/*
 * Returns a result code, a flag for more sessions, and up to 22 SDRSession_1 records. The list
 * goes on the wire as an unsigned count followed by each session, and Read restores it as an array
 * of that length.
 */
using System;
using System.Collections;

using Evvario.Communication.Sdr;

namespace Evvario.Communication.Sdr
{
public class SDRSessionsRet_1 : ISdrElem
{
    public const int cMaxLen_sessions = 22;

    public SDRUserResult result = 0;
    public bool moreSessions = false;
    public IList sessions = null;

    public void Write(SdrWriter aWriter)
    {
        aWriter.WriteEnum(this.result);
        aWriter.WriteBool(this.moreSessions);
        // sessions must be non-null, and every element must be an SDRSession_1 for the foreach
        // cast to succeed. Its size is checked against 22 before the count is written.
        SdrBase.CheckVLength(this.sessions, cMaxLen_sessions);
        aWriter.WriteUInt((uint)this.sessions.Count);
        foreach (SDRSession_1 tempVar in this.sessions)
        {
            tempVar.Write(aWriter);
        }
    }

    public void Read(SdrReader aReader)
    {
        this.result = (SDRUserResult)aReader.ReadEnum(typeof(SDRUserResult));
        this.moreSessions = aReader.ReadBool();
        uint length;
        length = aReader.ReadUInt();
        // The count read is checked against the same limit of 22 before it sizes the array.
        SdrBase.CheckLength(length, cMaxLen_sessions);
        // After Read, sessions is a fixed-size array, so IList.Add on it is not supported.
        this.sessions = new SDRSession_1[length];
        for (uint i = 0; (i < length); i = (i + 1)) {
            ((SDRSession_1[])this.sessions)[i] = new SDRSession_1();
            ((SDRSession_1[])this.sessions)[i].Read(aReader);
        }
    }
}
}
