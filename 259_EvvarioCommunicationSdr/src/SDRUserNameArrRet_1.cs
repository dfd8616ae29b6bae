/*
 * Returns a result code, a flag for more users, and up to 30 SDRUserName_1 entries. The entries
 * are written as an unsigned count followed by each name, and Read restores them as an array of
 * exactly that count.
 */
using System;
using System.Collections;

using Evvario.Communication.Sdr;

namespace Evvario.Communication.Sdr
{
public class SDRUserNameArrRet_1 : ISdrElem
{
    public const int cMaxLen_field = 30;

    public SDRUserResult result = 0;
    public bool moreUsers = false;
    public IList field = null;

    public void Write(SdrWriter aWriter)
    {
        aWriter.WriteEnum(this.result);
        aWriter.WriteBool(this.moreUsers);
        // field must be non-null, and every element must be an SDRUserName_1, or the foreach cast
        // throws.
        SdrBase.CheckVLength(this.field, cMaxLen_field);
        aWriter.WriteUInt((uint)this.field.Count);
        foreach (SDRUserName_1 tempVar in this.field)
        {
            tempVar.Write(aWriter);
        }
    }

    public void Read(SdrReader aReader)
    {
        this.result = (SDRUserResult)aReader.ReadEnum(typeof(SDRUserResult));
        this.moreUsers = aReader.ReadBool();
        uint length;
        length = aReader.ReadUInt();
        // The count read is checked against 30 before it sizes the array.
        SdrBase.CheckLength(length, cMaxLen_field);
        // After Read, field is a fixed-size array and does not support Add through IList.
        this.field = new SDRUserName_1[length];
        for (uint i = 0; (i < length); i = (i + 1)) {
            ((SDRUserName_1[])this.field)[i] = new SDRUserName_1();
            ((SDRUserName_1[])this.field)[i].Read(aReader);
        }
    }
}
}
