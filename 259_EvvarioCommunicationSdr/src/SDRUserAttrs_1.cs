/*
 * Declares five length constants, each 32, in small holder classes, plus a user attribute record
 * that uses three of them. The attributes are locale, unit, function mask, text pattern, two
 * 64-bit dates and a list of booleans, written and read in that order. The boolean list goes out
 * as an unsigned count followed by one bool per entry.
 */
using System;
using System.Collections;

using Evvario.Communication.Sdr;

namespace Evvario.Communication.Sdr
{
/// <summary>
/// These holder classes give the limits used by login, session and user messages for passwords,
/// names, locales, text patterns and selected classes.
/// </summary>
public class cSDRAadPwdLenClass
{
    public const int cSDRAadPwdLen = 32;
}

public class cSDRAadUserLenClass
{
    public const int cSDRAadUserLen = 32;
}

public class cSDRAadLocaleLenClass
{
    public const int cSDRAadLocaleLen = 32;
}

public class cSDRAadTextPatternLenClass
{
    public const int cSDRAadTextPatternLen = 32;
}

public class cSDRAadSelClassesLenClass
{
    public const int cSDRAadSelClassesLen = 32;
}

public class SDRUserAttrs_1 : ISdrElem
{
    /// <summary>
    /// This reuses cSDRAadSelClassesLen, so changing that constant changes both the write check and
    /// the read check.
    /// </summary>
    public const int cMaxLen_selectedClasses = cSDRAadSelClassesLenClass.cSDRAadSelClassesLen;

    public string locale = null;
    public SDRUserUnit unit = 0;
    /// <summary>
    /// The mask is passed through as a plain int, and no bit of it is interpreted here.
    /// </summary>
    public int functionMask = 0;
    public string textPattern = null;
    public long beginDate = 0;
    public long endDate = 0;
    public IList selectedClasses = null;

    public void Write(SdrWriter aWriter)
    {
        aWriter.WriteString(this.locale, cSDRAadLocaleLenClass.cSDRAadLocaleLen);
        aWriter.WriteEnum(this.unit);
        aWriter.WriteInt(this.functionMask);
        aWriter.WriteString(this.textPattern, cSDRAadTextPatternLenClass.cSDRAadTextPatternLen);
        aWriter.WriteLong(this.beginDate);
        aWriter.WriteLong(this.endDate);
        // selectedClasses must be non-null and hold only bools, because the foreach unboxes each
        // element to bool.
        SdrBase.CheckVLength(this.selectedClasses, cMaxLen_selectedClasses);
        aWriter.WriteUInt((uint)this.selectedClasses.Count);
        foreach (bool tempVar in this.selectedClasses)
        {
            aWriter.WriteBool(tempVar);
        }
    }

    public void Read(SdrReader aReader)
    {
        this.locale = aReader.ReadString(cSDRAadLocaleLenClass.cSDRAadLocaleLen);
        this.unit = (SDRUserUnit)aReader.ReadEnum(typeof(SDRUserUnit));
        this.functionMask = aReader.ReadInt();
        this.textPattern = aReader.ReadString(cSDRAadTextPatternLenClass.cSDRAadTextPatternLen);
        this.beginDate = aReader.ReadLong();
        this.endDate = aReader.ReadLong();
        uint length;
        length = aReader.ReadUInt();
        SdrBase.CheckLength(length, cMaxLen_selectedClasses);
        // Read yields a bool[] of exactly the count read. A count of 0 gives an empty array, not
        // null.
        this.selectedClasses = new bool[length];
        for (uint i = 0; (i < length); i = (i + 1)) {
            ((bool[])this.selectedClasses)[i] = aReader.ReadBool();
        }
    }
}
}
