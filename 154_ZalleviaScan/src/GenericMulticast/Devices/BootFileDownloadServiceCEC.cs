/*
 * Lets the user pick a CoDeSys .PRG boot project and sends it to a device over the FTP transfer
 * inherited from FtpServiceCEC. DownloadBootProject drives the flow: it checks for the matching
 * .CHK file, has GetCoDeSysBootProjectFiles make renamed copies beside the selection, asks for
 * confirmation and FTP credentials, then calls DownloadFiles. Each copy is paired with a device
 * path under CoDeSysProjectDir. If the user declines or cancels the login, the generated copies
 * are deleted again.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using Zallevia.Scan.Net.FTP;
using Zallevia.Scan.Services;
using Zallevia.Scan.Forms;
using Zallevia.Scan.GenericMulticast.Services;
using Zallevia.EditorSDK;

namespace Zallevia.Scan.GenericMulticast.Devices
{
	public class BootFileDownloadServiceCEC : FtpServiceCEC, IBootFileDownloadService
	{
		private const string ExtensionPrg = ".PRG";

		private const string ExtensionChk = ".CHK";

		private const string ExtensionSdb = ".SDB";


		private static readonly string bootFile = string.Format("BOOT{0}", ExtensionSdb);

		private static readonly string downloadFile = string.Format("DOWNLOAD{0}", ExtensionSdb);

		/// <summary>
		/// Filled lazily by CoDeSysBootFiles with the four device-side names that
		/// GetCoDeSysBootProjectFiles can produce.
		/// </summary>
		private static List<string> codesysBootFiles;

		public static string CoDeSysProjectDir
		{
			get
			{
				return "ffx/codesys/prj";
			}
		}

		public static List<string> CoDeSysBootFiles
		{
			get
			{
				return BootFileDownloadServiceCEC.codesysBootFiles ?? (BootFileDownloadServiceCEC.codesysBootFiles = new List<string>
				{
					BootFileDownloadServiceCEC.bootFile,
					string.Format("DEFAULT{0}", ".CHK"),
					string.Format("DEFAULT{0}", ".PRG"),
					BootFileDownloadServiceCEC.downloadFile
				});
			}
		}

		public string Password
		{
			get;
			private set;
		}

		public BootFileDownloadServiceCEC(IEditorServiceProvider serviceProvider) : base(serviceProvider)
		{
		}

		/// <summary>
		/// The out value is set even when the file is missing, so the caller can show the expected
		/// .CHK path in its error message.
		/// </summary>
		private static bool ExistsCoDeSysCHKFile(string bootProject, out string chkFile)
		{
			chkFile = Path.ChangeExtension(bootProject, ".CHK");
			return File.Exists(chkFile);
		}

		private static List<ServiceFile> GetCoDeSysBootProjectFiles(string bootProjectFile, string ipAddress)
		{
			List<string> list = new List<string>();
			string directoryName = Path.GetDirectoryName(bootProjectFile);
			string fileNameWithoutExtension = Path.GetFileNameWithoutExtension(bootProjectFile);
			string[] files = Directory.GetFiles(directoryName, string.Format("{0}.*", fileNameWithoutExtension));
			for (int i = 0; i < files.Length; i++)
			{
				string text = files[i];
				string extension = Path.GetExtension(text);
				Debug.Assert(extension != null, "extension != null");
				string upper = extension.ToUpper(CultureInfo.InvariantCulture);
				string key;
				if ((key = upper) != null)
				{
					if (!(key == ".PRG") && !(key == ".CHK"))
					{
						if (key == ".SDB")
						{
							string text2 = Path.Combine(Path.GetDirectoryName(text), BootFileDownloadServiceCEC.bootFile);
							if (!list.Contains(text2))
							{
								File.Copy(text, text2, true);
								list.Add(text2);
							}
							text2 = Path.Combine(Path.GetDirectoryName(text), BootFileDownloadServiceCEC.downloadFile);
							if (!list.Contains(text2))
							{
								File.Copy(text, text2, true);
								list.Add(text2);
							}
						}
					}
					else
					{
						// ChangeExtension keeps the source extension's letter case, so Plant.prg
						// is copied to DEFAULT.prg.
						string text3 = Path.Combine(Path.GetDirectoryName(text), Path.ChangeExtension("DEFAULT.OLD", extension));
						if (!list.Contains(text3))
						{
							// The ordinal comparison skips the copy when the selection is already
							// the DEFAULT file at that exact path, though it is still added to the
							// list.
							if (!text.Equals(text3))
							{
								File.Copy(text, text3, true);
							}
							list.Add(text3);
						}
					}
				}
			}
			List<ServiceFile> list2 = new List<ServiceFile>();
			foreach (string current in list)
			{
				ServiceFile item = new ServiceFile
				{
					Path = current,
					Uri = string.Format("{0}//{1}/{2}", ipAddress, BootFileDownloadServiceCEC.CoDeSysProjectDir, Path.GetFileName(current))
				};
				list2.Add(item);
			}
			return list2;
		}

		public bool DownloadBootProject(string ipAddress, string additionalMessage, out List<ServiceFile> notDownloadedFiles)
		{
			notDownloadedFiles = null;
			this.LastError = null;
			OpenFileDialog openFileDialog = new OpenFileDialog
			{
				Title = string.Format(this.ServiceProvider.TransTable.Translate("CoDeSysPrgFileSelection"), new object[0]),
				Multiselect = false,
				Filter = string.Format("CoDeSys Boot-Files (*{0})|*{0}", ".PRG".ToLowerInvariant())
			};
			if (openFileDialog.ShowDialog(this.ParentWindow) == DialogResult.OK)
			{
				string text;
				if (!BootFileDownloadServiceCEC.ExistsCoDeSysCHKFile(openFileDialog.FileName, out text))
				{
					MessageBox.Show(this.ParentWindow, this.ServiceProvider.TransTable.Translate("CoDeSysCHKFileDoesNotExist", new object[]
					{
						text
					}), this.ServiceProvider.TransTable.Translate("BootProjectDownload", new object[]
					{
						string.Empty
					}), MessageBoxButtons.OK, MessageBoxIcon.Hand);
				}
				else
				{
					string text2 = this.ServiceProvider.TransTable.Translate("FollowingFilesWillBeDownloadedToTheDevice") + "\r\n";
					List<ServiceFile> coDeSysBootProjectFiles = BootFileDownloadServiceCEC.GetCoDeSysBootProjectFiles(openFileDialog.FileName, ipAddress);
					string fileNameWithoutExtension = Path.GetFileNameWithoutExtension(openFileDialog.FileName);
					bool flag = false;
					// Names are shown with the selected project's base name rather than the copy
					// names. Listing stops after the first .SDB entry, which hides the
					// DOWNLOAD.SDB added right after BOOT.SDB, but also any entry that GetFiles
					// ordered after the .SDB.
					foreach (ServiceFile current in coDeSysBootProjectFiles)
					{
						string extension = Path.GetExtension(current.Name);
						if (!flag)
						{
							text2 += string.Format("\r\n{0}{1}", fileNameWithoutExtension, extension);
						}
						Debug.Assert(extension != null, "ext != null");
						if (extension.ToUpper(CultureInfo.InvariantCulture) == ".SDB")
						{
							flag = true;
						}
					}
					if (additionalMessage != string.Empty)
					{
						text2 = text2 + "\r\n\r\n" + additionalMessage;
					}
					if (MessageBox.Show(this.ParentWindow, text2, this.ServiceProvider.TransTable.Translate("BootProjectDownload", new object[]
					{
						string.Empty
					}), MessageBoxButtons.YesNo, MessageBoxIcon.Hand) == DialogResult.Yes)
					{
						// The login dialog opens prefilled with user "root" and a preset password.
						// Whatever the user confirms is stored in Password and used for the
						// transfer.
						UserLogin userLogin = new UserLogin(this.ServiceProvider)
						{
							Password = "<password>",
							User = "root"
						};
						if (userLogin.ShowDialog(this.ParentWindow) == DialogResult.OK)
						{
							this.Password = userLogin.Password;
							// DownloadFiles rethrows any transfer error, so on failure this method
							// throws instead of returning true; on success the generated copies
							// stay on disk.
							this.DownloadFiles(ipAddress, userLogin.User, userLogin.Password, coDeSysBootProjectFiles, out notDownloadedFiles);
							return true;
						}
					}
					// Reached when the user declines or cancels the login. Every copy whose base
					// name differs from the selection is deleted and delete errors are swallowed,
					// so a selection already named DEFAULT leaves its files untouched.
					try
					{
						using (List<ServiceFile>.Enumerator enumerator = coDeSysBootProjectFiles.GetEnumerator())
						{
							while (enumerator.MoveNext())
							{
								ServiceFile current2 = enumerator.Current;
								if (!string.Equals(Path.GetFileNameWithoutExtension(current2.Path), fileNameWithoutExtension))
									File.Delete(current2.Path);
							}
						}
					}
					catch (Exception)
					{
					}
				}
			}
			return false;
		}
	}
}
