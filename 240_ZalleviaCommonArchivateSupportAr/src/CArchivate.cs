/*
 * Wraps a zip engine object to add files to, extract from and read the comment of one zip archive,
 * whose name and optional folder are set first through a constructor, SetArchivName or
 * ArchivDirectory. Every operation finds the archive through GetArchivWithFullPath. The add
 * overloads store their arguments in fields and then reach AddFilesToArchiv, either directly or,
 * when a dialog is requested, through the Information form, which calls it with its own engine
 * object, so the fields must be set before that call. A non-null Password turns on encryption when
 * adding and decryption when extracting. Each operation reports success as null and failure as the
 * engine's error code as text.
 */
using System;
using System.Windows.Forms;
using System.IO;

namespace Zallevia.Common.ArchivateSupport.Archivate
{ 
	public class CArchivate
	{
		#region Fields

		/// <summary>
		/// File name of the archive, with the .zip extension already appended by SetArchivName.
		/// </summary>
		private string archivName;
		/// <summary>
		/// Arguments of the last AddFilesToArchive call, held here because AddFilesToArchiv reads
		/// them from fields, including when the Information form calls it later.
		/// </summary>
		private string fileName;
		private int compression;
		private bool recursive;

		/// <summary>
		/// True only on the dialog path, where the engine's minor status events drive the progress
		/// bars.
		/// </summary>
		private bool minorStatusFlag;

		private string comment;
		private string pwd;
		// contains the complete folder path in wich the zip file will be placed
		// is null if no special folder is provided
		private string archivDirectory = null;

		/// <summary>
		/// Folder part of the path being added; the Information form counts the files in it to size
		/// its overall progress bar.
		/// </summary>
		internal string DirectoryToArchivate
		{
			get { return Path.GetDirectoryName(fileName); }
		}

		/// <summary>
		/// Write-only; null, the value set by the constructor, leaves encryption and decryption
		/// off.
		/// </summary>
		public string Password
		{
			set { pwd = value; }
		}

		/// <summary>
		/// Holds the single-quote character so that it can be placed in the array below.
		/// </summary>
		private static string sDummy = "'";
		/// <summary>
		/// Characters that SetArchivName rejects anywhere in an archive name.
		/// </summary>
		private static char[] sInvalidCharacters =
			new char[] { '@', ',', '!', ':', '"', '§', '$', '%', '&', '/', '\\', '`', '´',
						'+', '~', '*', '#', sDummy[0], ';', ',', '°', '^' }; 

		#endregion

		#region Properties

		public string ArchivName
		{
			get { return archivName; }
		}

		public string ArchivDirectory
		{
			get
			{
				return archivDirectory; 
			}
			// Accepts only an existing folder; otherwise it resets the field to null, so the
			// archive falls back to its bare name, and then throws.
			set
			{
				if (Directory.Exists(value))
					archivDirectory = value;
				else
				{
					archivDirectory = null;
					Exception ex = new Exception("The directory '" + value + "' does not exist!");
					throw ex;
				}
			}
		}

		/// <summary>
		/// Joins folder and name with a backslash, so folder C:\Data and name backup.zip give
		/// C:\Data\backup.zip; with no folder the bare name is returned.
		/// </summary>
		public string GetArchivWithFullPath
		{
			get 
			{
				if (archivDirectory == null)
					return archivName;
				else
					return archivDirectory + @"\" + archivName;
			}
		}

		#endregion

		#region Construction

		public CArchivate()
		{
			pwd = null;
		}

        public CArchivate(string archivName) : this()
		{
			SetArchivName(archivName);
		}

        public CArchivate(string archivName, string archivDirectory) : this()
		{
			SetArchivName(archivName);
			ArchivDirectory = archivDirectory;
		}

		/// <summary>
		/// Throws if the name contains any character from sInvalidCharacters and otherwise appends
		/// .zip, so backup becomes backup.zip and backup.zip becomes backup.zip.zip; a null name
		/// throws at IndexOfAny.
		/// </summary>
		public void SetArchivName(string archivName)
		{
			if (archivName.IndexOfAny(sInvalidCharacters) != -1)
			{
				Exception ex = new Exception("Not a valid file name!");
				throw ex;
			}

			this.archivName = archivName + ".zip";
		}

		#endregion

		#region Public Methods

		/// <summary>
		/// Same as the comment overload with an empty comment.
		/// </summary>
		public string AddFilesToArchive(string fileName, int compression, bool recursive)
		{
			return AddFilesToArchive(fileName, "", compression, recursive);
		}

		/// <summary>
		/// Runs without a dialog and without status events, and returns null on success or the
		/// error code as text.
		/// </summary>
		public string AddFilesToArchive(string fileName, string comment, int compression, bool recursive)
		{
			this.fileName = fileName;
			this.compression = compression;
			this.recursive = recursive;
			this.comment = comment;
			minorStatusFlag = false;				// no MinorStatus dialog will be displayed

			CDZipNET dzn = new CDZipNET();
			return AddFilesToArchiv(dzn);
		}

		public string AddFilesToArchive(string fileName, int compression, bool recursive, bool showModalDialog,
																			string dialogCaption, string dialogInformation)
		{
			return AddFilesToArchive(fileName, "", compression, recursive, showModalDialog, dialogCaption,
																			dialogInformation);
		}

		/// <summary>
		/// Shows the Information form modally; its Activated handler runs the zip, and its
		/// ReturnValue carries the same null or error-code result back once the form closes.
		/// </summary>
		public string AddFilesToArchive(string fileName, string comment, int compression, bool recursive,
													bool showModalDialog, string dialogCaption, string dialogInformation)
		{
			this.fileName = fileName;
			this.compression = compression;
			this.recursive = recursive;
			this.comment = comment;
			minorStatusFlag = true;

			using (Information inf = new Information(dialogCaption, dialogInformation, this))
			{
				inf.ShowDialog();

				return inf.ReturnValue;
			}

		}

		/// <summary>
		/// Configures every engine option from the stored fields and the password, then sets
		/// ActionDZ last; ErrorCode is read right after that assignment, so the action must stay
		/// the final setting.
		/// </summary>
		internal string AddFilesToArchiv(CDZipNET dzn)
		{
            dzn.BackgroundProcessFlag = true;
            dzn.UseEncodedBinary = false;
            dzn.WaitSeconds = 0;

            dzn.AddCommentFlag = true;
            dzn.Comment = comment;

            dzn.AfterDateFlag = false;
            dzn.AllQuiet = true;
            dzn.ConvertLFToCRLFFlag = false;
            dzn.DeleteOriginalFlag = false;
            dzn.DiagnosticFlag = true;

            dzn.DontCompressTheseSuffixesFlag = true;
            dzn.StoreSuffixes = "zip";

            dzn.DosifyFlag = false;
            dzn.EncryptFlag = false;
            dzn.EncryptCode = "";

            // A non-null password replaces the no-encryption defaults set just above.
            if (pwd != null)
            {
                dzn.EncryptFlag = true;
                dzn.EncryptCode = pwd;
            }

            dzn.ExcludeFollowingFlag = false;
            dzn.ExcludeFollowing = "";
            dzn.ExtProgTitle = "";

            dzn.FixFlag = false;
            dzn.FixHarderFlag = false;

            dzn.GrowExistingFlag = true;

            dzn.IncludeOnlyFollowingFlag = false;
            dzn.IncludeFollowing = "";

            dzn.IncludeSysandHiddenFlag = false;
            dzn.IncludeVolumeFlag = false;

            // The path is wrapped in double quotes so that it is passed as one quoted item.
            dzn.ItemList = "\"" + fileName + "\"";

            dzn.NoDirectoryEntriesFlag = false;
            dzn.NoDirectoryNamesFlag = false;

            dzn.OldAsLatestFlag = false;
            dzn.PathForTempFlag = false;
            dzn.TempPath = "";

            dzn.QuietFlag = true;
            dzn.RecurseFlag = recursive;
            dzn.LargeZIPFilesFlag = true;

            // The path is resolved at call time, so a later change of ArchivDirectory affects the
            // next operation.
            dzn.ZIPFile = GetArchivWithFullPath;
            dzn.ZIPString = "";

            dzn.MemoryBlock = null;
            dzn.MemoryBlockSize = 0;
            dzn.ZipSubOptions = 0;
            dzn.ZipSubOptions |= CDZipNET.ZIPSUBOPTION.SUB_USEJAR;

            dzn.MultiVolumeControl = 0;

            dzn.MajorStatusFlag = false;
			// Status events are enabled only when the caller asked for a dialog.
			dzn.MinorStatusFlag = minorStatusFlag;

            dzn.MessageCallbackFlag = false;
            dzn.RenameCallbackFlag = false;

            dzn.CompressionFactor = compression;

            dzn.ActionDZ = CDZipNET.DZACTION.DZ_ZIP;

			// Zero is success and maps to null; any other code is returned as its ToString text.
			if (dzn.ErrorCode == 0)
				return null;
			else
				return dzn.ErrorCode.ToString();
		}


		#region Extraction functions

		/// <summary>
		/// A default instance has all four flags false, so it neither recurses, updates, overwrites
		/// nor runs quietly.
		/// </summary>
		public struct Option	// structure for extracting options
		{
			public bool Recursive;
			public bool Update;
			public bool Overwrite;
			public bool Quiet;

		}

		/// <summary>
		/// Throws if the destination folder is missing, then configures the unzip object from
		/// extractOptions and the password, runs D_UNZIP last and maps the error code to the
		/// result.
		/// </summary>
		public string ExtractFilesFromArchive(string destinationDirectory, string files, Option extractOptions)
		{
			if (!Directory.Exists(destinationDirectory))
			{
				Exception ex = new Exception("Directory '" + destinationDirectory + "' does not exist!");
				throw ex;
			}

            CDUnZipNET dzn = new CDUnZipNET();
            dzn.UseEncodedBinary = false;
            dzn.WaitSeconds = 0;
            dzn.BackgroundProcessFlag = true;

            dzn.DecryptCode = "";
            dzn.DecryptFlag = false;
            if (pwd != null)
            {
                dzn.DecryptCode = pwd;
                dzn.DecryptFlag = true;
            }

            dzn.Destination = destinationDirectory;
            dzn.Filespec = files;
            dzn.ExtProgTitle = "";

            dzn.ZIPFile = GetArchivWithFullPath;

            dzn.UnZIPIndex = -1;
            dzn.FreshenFlag = false;
            dzn.UpdateFlag = extractOptions.Update;

            dzn.ReturnCount = 0;
            dzn.ReturnString = "";

            dzn.UnZIPString = "";
            dzn.UnZIPStringOffset = 0;
            dzn.UnZIPStringSize = 0;

            dzn.MemoryBlock = new Byte[1];
            dzn.StartingOffset = 0;
            dzn.MemoryBlockSize = 0;

            dzn.OverwriteFlag = extractOptions.Overwrite;
            dzn.TestFlag = false;

            dzn.QuietFlag = extractOptions.Quiet;
            dzn.AllQuiet = true;

            dzn.RecurseFlag = extractOptions.Recursive;
            dzn.NoDirectoryItemsFlag = false;
            dzn.NoDirectoryNamesFlag = false;

            dzn.ConvertLFToCRLFFlag = false;
            dzn.DiagnosticFlag = false;
            dzn.RenameCallbackFlag = false;
            dzn.UnzipSubOptions = 0;

            dzn.zi_attr = 0;
            dzn.zi_cMethod = 0;
            dzn.zi_cOption = 0;
            dzn.zi_cPathType = 0;
            dzn.zi_crc_32 = 0;
            dzn.zi_cSize = 0;
            dzn.zi_DateTime = "";
            dzn.zi_DateTimeEx = "";
            dzn.zi_FileName = "";
            dzn.zi_Index = -1;
            dzn.zi_oSize = 0;
            dzn.zi_resv1 = 0;
            dzn.zi_resv2 = 0;

            dzn.ActionDZ = CDUnZipNET.DUZACTION.D_UNZIP;

			// Example: with Overwrite false and Quiet true, a UE_SKIP result counts as success and
			// returns null; with Quiet false the same skip is returned as an error.
			if (dzn.ErrorCode == 0)
				return null;
			else if (dzn.ErrorCode == CDUnZipNET.UNZIPRESPONSE.UE_SKIP && !dzn.OverwriteFlag && dzn.QuietFlag)
			{
							// do nothing because the routine should throw a silence if 
							// a file already exists and the overwrite method is toggled of !
				return null;
			}
			else
				return dzn.ErrorCode.ToString();
		}

		/// <summary>
		/// Convenience overload that overwrites existing files quietly and never uses update mode.
		/// </summary>
		public string ExtractFilesFromArchive(string sDestinationDirectory, string sFiles, bool bRecursive)
		{
			Option opt = new Option();
			
			opt.Recursive = bRecursive;
			opt.Update = false;
			opt.Overwrite = true;
			opt.Quiet = true;

			return  ExtractFilesFromArchive(sDestinationDirectory, sFiles, opt);
		}

		/// <summary>
		/// Runs D_GETCOMMENT first to get the comment length in ReturnCount, and only then runs a
		/// second action, D_UNZIP_GETSTRING, whose ReturnString is the result.
		/// </summary>
		public string GetComment()
		{
			CDUnZipNET dzn = new CDUnZipNET();

            dzn.ZIPFile = GetArchivWithFullPath;
            dzn.ActionDZ = CDUnZipNET.DUZACTION.D_GETCOMMENT;

            // ok, now call to find out how many characters are in the comment
            // if there are none then return null...
            if (dzn.ReturnCount > 0)
            {
                dzn.ActionDZ = CDUnZipNET.DUZACTION.D_UNZIP_GETSTRING;

                return dzn.ReturnString;
            }
            else
                return null;
		}

		#endregion

		#endregion


	}
}
