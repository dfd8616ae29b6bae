/*
 * Puts a CoDeSys V3 boot application on a device. It first checks that a .crc file lies next to
 * the chosen .app file, then removes the device's current project files over Telnet. Next it
 * transfers every local file sharing the boot file's base name into ffx/codesys/prj. Finally it
 * rewrites the [CmpApp] section of the device's CoDeSysControl.cfg so it names the new
 * application. BeforeDownloadProject is the precondition for both GetBeforeDownloadProjectMessage
 * and DownloadBootProject, and FTP progress is passed on through the Progress event.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Zallevia.EditorSDK;
using Zallevia.Scan.Net.FTP;
using Zallevia.Scan.Net.Utils;
using Zallevia.Scan.Services;

namespace Zallevia.Scan.GenericMulticast.Services
{
    public class BootFileDownloadServiceCECC : IBootFileDownloadService
	{
		private const string ExtensionAPP = ".app";
		private const string ExtensionCRC = ".crc";
		private const string CoDeSysDir = "ffx/codesys";
		private const string CoDeSysProjectDir = "ffx/codesys/prj";
		private const string CoDeSysConfigFile = "CoDeSysControl.cfg";

		private readonly FtpServiceCECC ftpServiceCECC;
		private readonly IEditorServiceProvider serviceProvider;

	    #region IBootFileDownloadService Members

		private string BootFileExtension
		{
			get
			{
				return ExtensionAPP.ToLowerInvariant();
			}
		}

		public string OpenFileDialogTitle
		{
			get
			{
				return ((Zallevia.Common.Translation.TranslationTable) serviceProvider.TransTable).Translate("CoDeSysAppFileSelection");
			}
		}
		
		public string OpenFileDialogFilter
		{
			get
			{
				return string.Format("CoDeSys V3.x Applications (*{0})|*{0}", BootFileExtension);
			}
		}

		public event EventHandler<BootFileDownloadServiceProgressEventArgs> Progress;

		public string User { get; set; }

		public string Password { get; set; }

		public BootFileDownloadServiceCECC(IEditorServiceProvider serviceProvider, uint timeout)
		{
			this.serviceProvider = serviceProvider;
			ftpServiceCECC = new FtpServiceCECC(serviceProvider)
			{
				Timeout = timeout
			};
			User = "root";
			Password = "Zallevia";
		}

		/// <summary>
		/// Gets the CRC path by swapping the extension, so Main.app becomes Main.crc in the same
		/// folder, and reports whether that local file exists.
		/// </summary>
		private static bool ExistsCoDeSysCRCFile(string bootApplication, out string crcFile)
		{
			crcFile = Path.ChangeExtension(bootApplication, ExtensionCRC);
			return File.Exists(crcFile);
		}

		private static List<ServiceFile> GetCoDeSysBootApplciationFiles(string bootProjectFile, string ipAddress)
		{
			var files = new List<ServiceFile>();
			foreach (var file in Directory.GetFiles(Path.GetDirectoryName(bootProjectFile), Path.GetFileNameWithoutExtension(bootProjectFile) + ".*"))
			{
				var coDeSysFile = new ServiceFile()
				{
					Path = file,
					Uri = string.Format("{0}//{1}/{2}", ipAddress, CoDeSysProjectDir, Path.GetFileName(file))
				};
				files.Add(coDeSysFile);
			}
			return files;
		}

		/// <summary>
		/// Serves as the custom handler of the config entry. It fetches the device's config to
		/// file.Path, rewrites it line by line, sends it back and deletes the local copy.
		/// </summary>
		private static void PatchConfigFile(FtpClient ftp, ServiceFile file, string user, string pwd)
		{
			ftp.Download(file.Path, file.Uri, user, pwd, true);
			var newContent = new List<string>();
			var inCmpAppSection = false;
			var foundCmpAppSection = false;
			using (TextReader reader = File.OpenText(file.Path))
			{
				string line;
				while ((line = reader.ReadLine()) != null)
				{
					var test = line.Trim();
					if (test.StartsWith("[CmpApp]"))
					{
						// The header is kept and a single Application.1 entry naming the new
						// application (file.Parameters) is inserted directly below it.
						inCmpAppSection = foundCmpAppSection = true;
						newContent.Add(line);
						newContent.Add("Application.1=" + file.Parameters);
					}
					else
					{
						if (inCmpAppSection)
						{
							// Existing Application.* lines in the section are dropped so the
							// inserted entry is the only one. For example, Application.1=Old and
							// Application.2=Other both disappear.
							if (test.StartsWith("Application."))
							{
								continue;
							}
							// The next section header ends the section and is itself still kept.
							if (test.StartsWith("[")) inCmpAppSection = false;
						}
						newContent.Add(line);
					}
				}
			}
			// Throws before anything is written, so a config without [CmpApp] is never sent back
			// to the device.
			if (!foundCmpAppSection) throw new FileServiceException(FileServiceError.ConfigFileNotFound, "The CoDeSys config file could not be found!");
			using (TextWriter writer = File.CreateText(file.Path))
			{
				// Lines are written with LF endings instead of the platform default.
				writer.NewLine = "\n";
				foreach (var newLine in newContent)
				{
					writer.WriteLine(newLine);
				}
			}
			ftp.Upload(file.Path, file.Uri, user, pwd, false, true);
			File.Delete(file.Path);
		}

		/// <summary>
		/// Returns false with a translated message naming the expected .crc path when that file is
		/// missing; the message stays empty on success.
		/// </summary>
		public bool BeforeDownloadProject(string bootFile, out string message)
		{
			message = string.Empty;
			string crc;
			if (!ExistsCoDeSysCRCFile(bootFile, out crc))
			{
				message = ((Zallevia.Common.Translation.TranslationTable) serviceProvider.TransTable).Translate("CoDeSysCRCFileDoesNotExist", crc);
				return false;
			}

			return true;
		}

		public string GetBeforeDownloadProjectMessage(string ipAddress, string bootFile)
		{
			string message;
			if (!BeforeDownloadProject(bootFile, out message)) throw new BootFileDownloadServiceException(message);

			// The confirmation lists each matched file as base name plus extension, then a blank
			// line and a request to stop the device.
			var question = ((Zallevia.Common.Translation.TranslationTable) serviceProvider.TransTable).Translate("FollowingFilesWillBeDownloadedToTheDevice") + "\r\n";
			var files = GetCoDeSysBootApplciationFiles(bootFile, ipAddress);
			var downloadFile = Path.GetFileNameWithoutExtension(bootFile);
			foreach (var file in files)
			{
				var ext = Path.GetExtension(file.Name);
				question += string.Format("\r\n{0}{1}", downloadFile, ext);
			}
			return string.Format("{0}{1}{2}{3}", question, Environment.NewLine, Environment.NewLine, ((Zallevia.Common.Translation.TranslationTable) serviceProvider.TransTable).Translate("StopDeviceForFileDownload"));
		}

		public void DownloadBootProject(string ipAddress, string bootFile, string user, string pwd, bool reboot, out List<ServiceFile> notDownloadedFiles)
		{
			notDownloadedFiles = null;

			string message;
			// The CRC check runs before any Telnet or FTP work, so a missing .crc leaves the
			// device untouched.
			if (!BeforeDownloadProject(bootFile, out message)) throw new BootFileDownloadServiceException(message);

			OnProgress(0, 0, "RemoveCurrentBootApplication");
			var teln = new Telnet();
			List<ServiceFile> files;
			try
			{
				// Login waits for a "$" prompt. A failure closes the session and is rethrown with
				// the original message.
				teln.Login(ipAddress, user, pwd, new[] { "$" }, 5000);
			}
			catch (Exception ex)
			{
				teln.Close();
				throw new BootFileDownloadServiceException(string.Format("Telnet login failed: {0}", ex.Message));
			}
			try
			{
				// Empties the device's project folder so no files from an earlier application
				// remain. The finally block closes the session even if the command fails.
				teln.SendCommand("rm /ffx/codesys/prj/*");
			}
			finally
			{
				teln.Close();
			}

			files = GetCoDeSysBootApplciationFiles(bootFile, ipAddress);
			// list refers to the same object as files, so the config entry added here is also
			// handed to DownloadFiles.
			var list = files;
			// The config entry is appended after the application files. It carries PatchConfigFile
			// as its handler, the boot file's base name as the application name, and a temp-folder
			// path for the local copy.
			list.Add(new ServiceFile
				{
					Path = Path.Combine(Path.GetTempPath(), CoDeSysConfigFile),
					Uri = string.Format("{0}//{1}/{2}", ipAddress, CoDeSysDir, CoDeSysConfigFile),
					CustomHandler = PatchConfigFile,
					Parameters = Path.GetFileNameWithoutExtension(bootFile),
					IsTempFile = true
				});

            ftpServiceCECC.LastError = null;
            ftpServiceCECC.Progress += FtpServiceProgress;
            ftpServiceCECC.DownloadFiles(ipAddress, user, pwd, files, true, !reboot, out notDownloadedFiles);
            ftpServiceCECC.Progress -= FtpServiceProgress;

			// Local temp copies are removed afterwards, and delete errors are ignored so they
			// cannot replace the transfer outcome.
			foreach (var file in files)
				if (file.IsTempFile)
				{
					try
					{
						File.Delete(file.Path);
					}
					catch (Exception)
					{
					}
				}
		}

		public bool Reload(string ipAddress, string bootFile)
		{
			return false;
		}

		public bool CancelDownload()
		{
			return false;
		}

		/// <summary>
		/// Adds the file name to the action text when one is given, so "Uploading" with "Main.app"
		/// becomes "Uploading Main.app".
		/// </summary>
		private void FtpServiceProgress(object sender, FtpFileServiceBaseEventArgs e)
		{
			var message = e.Action;
			if (!string.IsNullOrEmpty(e.File)) message = message + " " + e.File;
			OnProgress(e.OverallProgress, e.SubProgress, message);
		}

		protected virtual void OnProgress(double overallProgress, double subProgress, string actionMessage)
		{
			if (Progress != null) Progress(this, new BootFileDownloadServiceProgressEventArgs(overallProgress, subProgress, actionMessage));
		}

		#endregion
	}
}
