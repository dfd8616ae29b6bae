/*
 * Wraps the CDZipNET and CDUnZipNET components to add files to an archive and to extract files
 * from one. Each method sets every option on a fresh component, assigns the action last, then
 * reads ErrorCode and turns it into a string result. The two methods report success differently:
 * adding returns null and extracting returns an empty string. Option carries the flags that
 * Extract needs.
 */
using System;
using System.Collections.Generic;
using Zallevia.Common;
using System.IO;

namespace Zallevia.Scan.Utils
{
    public class ZipWrapper
    {
        /// <summary>
        /// Used only by Extract; AddFilesToArchiv takes its recursion flag as a separate argument.
        /// </summary>
        public struct Option
        {
            public bool Recursive;
            public bool Update;
            public bool Overwrite; 
            public bool Quiet;
        }

        /// <summary>
        /// Returns null on success and otherwise the name of the ErrorCode value. The compression
        /// argument goes straight to CompressionFactor with no range check here.
        /// </summary>
        public static string AddFilesToArchiv(string zipFile, string destination, List<string> files, string comment, string pwd, int compression, bool recursive)
        {
            CDZipNET zip = new CDZipNET();
            zip.BackgroundProcessFlag = true;
            zip.UseEncodedBinary = false;
            zip.WaitSeconds = 0;
            zip.AddCommentFlag = true;
            zip.Comment = comment;
            zip.AfterDateFlag = false;
            zip.AllQuiet = true;
            zip.ConvertLFToCRLFFlag = false;
            zip.DeleteOriginalFlag = false;
            zip.DiagnosticFlag = true;
            zip.DontCompressTheseSuffixesFlag = true;
            zip.StoreSuffixes = "zip";
            zip.DosifyFlag = false;
            zip.EncryptFlag = false;
            zip.EncryptCode = "";
            // A null pwd leaves encryption off. Any non-null value, even an empty one, turns
            // encryption on and uses that value as the code.
            if (pwd != null)
            {
                zip.EncryptFlag = true;
                zip.EncryptCode = pwd;
            }
            zip.ExcludeFollowingFlag = false;
            zip.ExcludeFollowing = "";
            zip.ExtProgTitle = "";
            zip.FixFlag = false;
            zip.FixHarderFlag = false;
            zip.GrowExistingFlag = true;
            zip.IncludeOnlyFollowingFlag = false;
            zip.IncludeFollowing = "";
            zip.IncludeSysandHiddenFlag = false;
            zip.IncludeVolumeFlag = false;
            // Each path is wrapped in double quotes and separated from the next by one space. For
            // example, a.txt and b c.txt become "a.txt" "b c.txt", so a space inside a path stays
            // within its quotes.
            for (int i = 0; i < files.Count; i++)
            {
                zip.ItemList = zip.ItemList + "\"" + files[i] + "\"";
                if( i != files.Count-1)
                    zip.ItemList += " ";
            }
         
            zip.NoDirectoryEntriesFlag = false;
            zip.NoDirectoryNamesFlag = false;
            zip.OldAsLatestFlag = false;
            zip.PathForTempFlag = false;
            zip.TempPath = "";
            zip.QuietFlag = true;
            zip.RecurseFlag = recursive;
            zip.LargeZIPFilesFlag = false;
            // The archive is placed under destination. Following Path.Combine, a rooted zipFile
            // ignores destination; otherwise out and a.zip give out\a.zip.
            zip.ZIPFile = Path.Combine(destination,zipFile);
            zip.ZIPString = "";
            zip.MemoryBlock = null;
            zip.MemoryBlockSize = 0;
            zip.ZipSubOptions = default(CDZipNET.ZIPSUBOPTION);
            zip.ZipSubOptions |= CDZipNET.ZIPSUBOPTION.ZSO_ABSPATHS;
            zip.MultiVolumeControl = CDZipNET.MULTIVOLCONTROL.MVC_NOALLOWNOZIP;
            zip.MajorStatusFlag = false;
            zip.MinorStatusFlag = false;
            zip.MessageCallbackFlag = false;
            zip.RenameCallbackFlag = false;
            zip.CompressionFactor = compression;
            // Assigned after every other setting; ErrorCode is read right after it to decide the
            // result.
            zip.ActionDZ = CDZipNET.DZACTION.DZA_ADD;
            if(zip.ErrorCode == CDZipNET.ZIPRESPONSE.RE_OKAY)
                return null; 
            return zip.ErrorCode.ToString();            
        }

        /// <summary>
        /// Throws DirectoryNotFoundException before touching the archive if destination does not
        /// exist. Unlike AddFilesToArchiv, this method uses zipFile as given and does not combine
        /// it with destination.
        /// </summary>
        public static string Extract(string zipFile, string destination, string files, Option options)
        {
            if (!Directory.Exists(destination))
                throw new DirectoryNotFoundException(String.Format("Directory '{0}' does not exist.", destination));

            CDUnZipNET unzip = new CDUnZipNET();
            unzip.UseEncodedBinary = false;
            unzip.WaitSeconds = 0;
            unzip.BackgroundProcessFlag = true;
            unzip.DecryptCode = "";
            unzip.DecryptFlag = false;
            unzip.Destination = destination; 
            unzip.Filespec = files;
            unzip.ExtProgTitle = "";
            unzip.ZIPFile = zipFile;
            unzip.UnZIPIndex = -1;
            unzip.FreshenFlag = false;
            unzip.UpdateFlag = options.Update;
            unzip.ReturnCount = 0;
            unzip.ReturnString = "";
            unzip.UnZIPString = "";
            unzip.UnZIPStringOffset = 0;
            unzip.UnZIPStringSize = 0;
            unzip.MemoryBlock = new byte[1];
            unzip.StartingOffset = 0;
            unzip.MemoryBlockSize = 0;
            unzip.OverwriteFlag = options.Overwrite;
            unzip.TestFlag = false;
            unzip.QuietFlag = options.Quiet;
            unzip.AllQuiet = true;
            unzip.RecurseFlag = options.Recursive; 
            unzip.NoDirectoryItemsFlag = false;
            unzip.NoDirectoryNamesFlag = false;
            unzip.ConvertLFToCRLFFlag = false;
            unzip.DiagnosticFlag = false;
            unzip.RenameCallbackFlag = false;
            unzip.UnzipSubOptions = default(CDUnZipNET.UNZIPSUBOPTION);
            unzip.zi_attr = 0;
            unzip.zi_cMethod = 0;
            unzip.zi_cOption = 0;
            unzip.zi_cPathType = 0;
            unzip.zi_crc_32 = 0;
            unzip.zi_cSize = 0;
            unzip.zi_DateTime = "";
            unzip.zi_DateTimeEx = "";
            unzip.zi_FileName = "";
            unzip.zi_Index = -1;
            unzip.zi_oSize = 0;
            unzip.zi_resv1 = 0;
            unzip.zi_resv2 = 0;
            unzip.ActionDZ = CDUnZipNET.DUZACTION.DUZA_UNZIP;


            // UZ_OK maps to an empty string, not null.
            if (unzip.ErrorCode == CDUnZipNET.UNZIPRESPONSE.UZ_OK)
                return string.Empty;
            
            // UZ_DPATH_MISSING also counts as success, but only when overwriting is off and quiet
            // mode is on. Any other code returns its name.
            if (unzip.ErrorCode == CDUnZipNET.UNZIPRESPONSE.UZ_DPATH_MISSING && !unzip.OverwriteFlag && unzip.QuietFlag)
            {
                return string.Empty;
            }
            // In order to see, which files have been replaced or not, use the Callback functions.
            // Just assign 'true' to RenameCallbackFlag and wait for the coresponding callbacks.

            return unzip.ErrorCode.ToString();
        }
    }
}
