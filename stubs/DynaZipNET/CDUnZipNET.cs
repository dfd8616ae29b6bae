// Stand-in for the DynaZip .NET unzip engine (CDUnZipNET): only the members CArchivate (part 240) and ZipWrapper (part 154) use.
// Setting ActionDZ runs the action at once (as the caller expects), built on SharpZipLib.
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using ICSharpCode.SharpZipLib.Zip;

public class CDUnZipNET
{
    public enum DUZACTION { D_NOACTION = 0, D_UNZIP = 1, D_GETCOMMENT = 2, D_UNZIP_GETSTRING = 3, DUZA_UNZIP = D_UNZIP }

    public enum UNZIPRESPONSE { UE_OK = 0, UE_SKIP = 1, UE_NOFILE = 9, UE_OPEN = 11, UE_BADPASSWORD = 82, UE_ERROR = 99,
        // ZipWrapper (154) names: UZ_DPATH_MISSING is read where 240 reads UE_SKIP (not overwritten, quiet: success).
        UZ_OK = UE_OK, UZ_DPATH_MISSING = UE_SKIP }

    [Flags]
    public enum UNZIPSUBOPTION { USO_NONE = 0 }

    public bool UseEncodedBinary { get; set; }
    public int WaitSeconds { get; set; }
    public bool BackgroundProcessFlag { get; set; }
    public string DecryptCode { get; set; }
    public bool DecryptFlag { get; set; }
    public string Destination { get; set; }
    public string Filespec { get; set; }
    public string ExtProgTitle { get; set; }
    public string ZIPFile { get; set; }
    public int UnZIPIndex { get; set; }
    public bool FreshenFlag { get; set; }
    public bool UpdateFlag { get; set; }
    public int ReturnCount { get; set; }
    public string ReturnString { get; set; }
    public string UnZIPString { get; set; }
    public int UnZIPStringOffset { get; set; }
    public int UnZIPStringSize { get; set; }
    public byte[] MemoryBlock { get; set; }
    public int StartingOffset { get; set; }
    public int MemoryBlockSize { get; set; }
    public bool OverwriteFlag { get; set; }
    public bool TestFlag { get; set; }
    public bool QuietFlag { get; set; }
    public bool AllQuiet { get; set; }
    public bool RecurseFlag { get; set; }
    public bool NoDirectoryItemsFlag { get; set; }
    public bool NoDirectoryNamesFlag { get; set; }
    public bool ConvertLFToCRLFFlag { get; set; }
    public bool DiagnosticFlag { get; set; }
    public bool RenameCallbackFlag { get; set; }
    public UNZIPSUBOPTION UnzipSubOptions { get; set; }
    public int zi_attr { get; set; }
    public int zi_cMethod { get; set; }
    public int zi_cOption { get; set; }
    public int zi_cPathType { get; set; }
    public long zi_crc_32 { get; set; }
    public long zi_cSize { get; set; }
    public string zi_DateTime { get; set; }
    public string zi_DateTimeEx { get; set; }
    public string zi_FileName { get; set; }
    public int zi_Index { get; set; }
    public long zi_oSize { get; set; }
    public int zi_resv1 { get; set; }
    public int zi_resv2 { get; set; }
    public UNZIPRESPONSE ErrorCode { get; private set; }

    private DUZACTION action;
    public DUZACTION ActionDZ
    {
        get { return action; }
        set
        {
            action = value;
            ErrorCode = Run(value);
        }
    }

    private UNZIPRESPONSE Run(DUZACTION what)
    {
        string zipPath = DzPath.Local(ZIPFile);
        if (what == DUZACTION.D_NOACTION)
            return UNZIPRESPONSE.UE_OK;
        if (!File.Exists(zipPath))
            return UNZIPRESPONSE.UE_NOFILE;
        try
        {
            using (ZipFile zf = new ZipFile(zipPath))
            {
                if (what == DUZACTION.D_GETCOMMENT || what == DUZACTION.D_UNZIP_GETSTRING)
                {
                    // The archive comment: its length, then its text.
                    ReturnCount = zf.ZipFileComment.Length;
                    if (what == DUZACTION.D_UNZIP_GETSTRING)
                        ReturnString = zf.ZipFileComment;
                    return UNZIPRESPONSE.UE_OK;
                }
                if (DecryptFlag)
                    zf.Password = DecryptCode;
                return Extract(zf);
            }
        }
        catch (IOException)
        {
            return UNZIPRESPONSE.UE_OPEN;
        }
        catch (ZipException)
        {
            return UNZIPRESPONSE.UE_BADPASSWORD;
        }
    }

    private UNZIPRESPONSE Extract(ZipFile zf)
    {
        // Filespec: space separated names or wildcards, matched against the entry name (RecurseFlag:
        // also entries in sub-folders match by their file name).
        string[] specs = (string.IsNullOrWhiteSpace(Filespec) ? "*" : Filespec)
            .Split(new[] { ' ', '"' }, StringSplitOptions.RemoveEmptyEntries);
        Regex[] patterns = specs.Select(s => new Regex("^" + Regex.Escape(s.Replace('\\', '/')).Replace(@"\*\.\*", ".*").Replace(@"\*", ".*").Replace(@"\?", ".") + "$", RegexOptions.IgnoreCase)).ToArray();
        UNZIPRESPONSE result = UNZIPRESPONSE.UE_OK;
        int count = 0;
        foreach (ZipEntry entry in zf)
        {
            if (!entry.IsFile)
                continue;
            string name = entry.Name;
            string file = Path.GetFileName(name);
            if (!patterns.Any(p => p.IsMatch(name) || (RecurseFlag && p.IsMatch(file))))
                continue;
            string target = Path.Combine(DzPath.Local(Destination), NoDirectoryNamesFlag ? file : name.Replace('/', Path.DirectorySeparatorChar));
            if (File.Exists(target) && (!OverwriteFlag || (UpdateFlag && File.GetLastWriteTime(target) >= entry.DateTime)))
            {
                result = UNZIPRESPONSE.UE_SKIP;
                continue;
            }
            Directory.CreateDirectory(Path.GetDirectoryName(target));
            using (Stream input = zf.GetInputStream(entry))
            using (Stream output = File.Create(target))
                input.CopyTo(output);
            File.SetLastWriteTime(target, entry.DateTime);
            count++;
        }
        ReturnCount = count;
        return result;
    }
}
