// Stand-in for the DynaZip .NET zip engine (CDZipNET): only the members CArchivate/Information (part 240) and ZipWrapper (part 154) use.
// Setting ActionDZ runs the action at once (as the caller expects), built on SharpZipLib.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using ICSharpCode.SharpZipLib.Zip;

public class CDZipNET
{
    public enum DZACTION { DZ_NOACTION = 0, DZ_ZIP = 1, DZA_ADD = DZ_ZIP }

    [Flags]
    // ZSO_ABSPATHS: the item list holds absolute paths; entries are stored relative to each item's folder either way.
    public enum ZIPSUBOPTION { SUB_NONE = 0, SUB_USEJAR = 1, ZSO_ABSPATHS = 2 }

    public enum ZIPRESPONSE { ZE_OK = 0, RE_OKAY = ZE_OK, ZE_NONE = 12, ZE_OPEN = 18, ZE_CANCEL = 30, ZE_ERROR = 99 }

    /// <summary>Multi-volume archives are not made; the setting is kept.</summary>
    public enum MULTIVOLCONTROL { MVC_NONE = 0, MVC_NOALLOWNOZIP = 1 }

    public delegate void OnZipMinorStatus(string ItemName, int Percent, ref int bCancel);

    public event OnZipMinorStatus ZipMinorStatus;

    public bool BackgroundProcessFlag { get; set; }
    public bool UseEncodedBinary { get; set; }
    public int WaitSeconds { get; set; }
    public bool AddCommentFlag { get; set; }
    public string Comment { get; set; }
    public bool AfterDateFlag { get; set; }
    public bool AllQuiet { get; set; }
    public bool ConvertLFToCRLFFlag { get; set; }
    public bool DeleteOriginalFlag { get; set; }
    public bool DiagnosticFlag { get; set; }
    public bool DontCompressTheseSuffixesFlag { get; set; }
    public string StoreSuffixes { get; set; }
    public bool DosifyFlag { get; set; }
    public bool EncryptFlag { get; set; }
    public string EncryptCode { get; set; }
    public bool ExcludeFollowingFlag { get; set; }
    public string ExcludeFollowing { get; set; }
    public string ExtProgTitle { get; set; }
    public bool FixFlag { get; set; }
    public bool FixHarderFlag { get; set; }
    public bool GrowExistingFlag { get; set; }
    public bool IncludeOnlyFollowingFlag { get; set; }
    public string IncludeFollowing { get; set; }
    public bool IncludeSysandHiddenFlag { get; set; }
    public bool IncludeVolumeFlag { get; set; }
    public string ItemList { get; set; }
    public bool NoDirectoryEntriesFlag { get; set; }
    public bool NoDirectoryNamesFlag { get; set; }
    public bool OldAsLatestFlag { get; set; }
    public bool PathForTempFlag { get; set; }
    public string TempPath { get; set; }
    public bool QuietFlag { get; set; }
    public bool RecurseFlag { get; set; }
    public bool LargeZIPFilesFlag { get; set; }
    public string ZIPFile { get; set; }
    public string ZIPString { get; set; }
    public byte[] MemoryBlock { get; set; }
    public int MemoryBlockSize { get; set; }
    public ZIPSUBOPTION ZipSubOptions { get; set; }
    public MULTIVOLCONTROL MultiVolumeControl { get; set; }
    public bool MajorStatusFlag { get; set; }
    public bool MinorStatusFlag { get; set; }
    public bool MessageCallbackFlag { get; set; }
    public bool RenameCallbackFlag { get; set; }
    public int CompressionFactor { get; set; }
    public ZIPRESPONSE ErrorCode { get; private set; }

    private DZACTION action;
    public DZACTION ActionDZ
    {
        get { return action; }
        set
        {
            action = value;
            if (value == DZACTION.DZ_ZIP)
                ErrorCode = Zip();
        }
    }

    private ZIPRESPONSE Zip()
    {
        // Items: quoted paths (a folder, a file or a wildcard pattern), stored relative to their folder.
        var files = new List<KeyValuePair<string, string>>();
        foreach (string item in DzPath.SplitItems(ItemList))
        {
            string baseDir, pattern;
            if (Directory.Exists(item)) { baseDir = item; pattern = "*"; }
            else { baseDir = Path.GetDirectoryName(item); pattern = Path.GetFileName(item); }
            if (string.IsNullOrEmpty(baseDir)) baseDir = ".";
            if (!Directory.Exists(baseDir)) continue;
            if (pattern == "*.*") pattern = "*";
            foreach (string f in Directory.GetFiles(baseDir, pattern, RecurseFlag ? SearchOption.AllDirectories : SearchOption.TopDirectoryOnly))
            {
                string rel = f.Substring(baseDir.Length).TrimStart(Path.DirectorySeparatorChar, '/');
                files.Add(new KeyValuePair<string, string>(f, NoDirectoryNamesFlag ? Path.GetFileName(f) : rel.Replace('\\', '/')));
            }
        }
        if (files.Count == 0)
            return ZIPRESPONSE.ZE_NONE;

        string zipPath = DzPath.Local(ZIPFile);
        string[] stored = (DontCompressTheseSuffixesFlag && StoreSuffixes != null)
            ? StoreSuffixes.Split(new[] { ':', ';', ',', ' ' }, StringSplitOptions.RemoveEmptyEntries) : new string[0];
        try
        {
            using (ZipFile zf = GrowExistingFlag && File.Exists(zipPath) ? new ZipFile(zipPath) : ZipFile.Create(zipPath))
            {
                if (EncryptFlag)
                    zf.Password = EncryptCode;
                zf.BeginUpdate();
                for (int i = 0; i < files.Count; i++)
                {
                    if (MinorStatusFlag && ZipMinorStatus != null)
                    {
                        int cancel = 0;
                        ZipMinorStatus(files[i].Value, 100, ref cancel);
                        if (cancel != 0) { zf.AbortUpdate(); return ZIPRESPONSE.ZE_CANCEL; }
                    }
                    bool store = CompressionFactor == 0 || stored.Any(s => files[i].Key.EndsWith(s, StringComparison.OrdinalIgnoreCase));
                    zf.Add(new StaticDiskDataSource(files[i].Key), files[i].Value, store ? CompressionMethod.Stored : CompressionMethod.Deflated);
                }
                if (AddCommentFlag)
                    zf.SetComment(Comment ?? "");
                zf.CommitUpdate();
            }
            return ZIPRESPONSE.ZE_OK;
        }
        catch (IOException)
        {
            return ZIPRESPONSE.ZE_OPEN;
        }
        catch (Exception)
        {
            return ZIPRESPONSE.ZE_ERROR;
        }
    }
}

internal static class DzPath
{
    /// <summary>Windows-style paths ("dir\file.zip") as the caller builds them, for the local file system.</summary>
    public static string Local(string path)
    {
        return Path.DirectorySeparatorChar == '\\' || path == null ? path : path.Replace('\\', Path.DirectorySeparatorChar);
    }

    public static IEnumerable<string> SplitItems(string list)
    {
        if (string.IsNullOrEmpty(list))
            yield break;
        string[] parts = list.Split('"');
        for (int i = 0; i < parts.Length; i++)
        {
            if (i % 2 == 1) { if (parts[i].Length > 0) yield return Local(parts[i]); }
            else foreach (string p in parts[i].Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries)) yield return Local(p);
        }
    }
}
