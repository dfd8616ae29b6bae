/*
 * Runs one batch of file transfers to a device on a background thread: telnet login, a check that
 * an FTP server process is running, FTP connect, one transfer per file, then disconnect and
 * cleanup. UploadFiles and DownloadFiles store the host, credentials, file list and direction in
 * fields before the worker runs, and they block until it ends, either in a modal Progress dialog
 * or by waiting on an event in console mode. Failures reported by the FTP client's Progress event
 * are collected in notLoadedFiles and errorStack. The caller gets the unsent files and LastError
 * is rethrown on the calling thread. Subclasses set Prompt and FtpServerProcessNames and may
 * override the virtual hooks around the transfer.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Threading;
using System.Windows.Forms;
using Zallevia.Common.Translation;
using Zallevia.Data;
using Zallevia.EditorSDK;
using Zallevia.Scan.Net;
using Zallevia.Scan.Net.FTP;
using Zallevia.Scan.Net.Utils;
using Zallevia.Scan.Forms;

namespace Zallevia.Scan.Services
{
	public class FtpServiceBase : IFtpService
	{
		private enum Action
		{
			Upload,
			Download
		}

		/// <summary>
		/// Path and Uri are compared case-insensitively with ToUpperInvariant. Only the first match
		/// is found, so Remove drops one entry even when duplicates were added.
		/// </summary>
		private class ServiceFileList
		{
			private readonly List<ServiceFile> list = new List<ServiceFile>();

			public void Clear()
			{
				this.list.Clear();
			}

			public List<ServiceFile> GetList()
			{
				// Returns a copy, so callers cannot change the collected list.
				List<ServiceFile> result = new List<ServiceFile>(this.list);
				return result;
			}

			public void Add(string path, string uri)
			{
				this.list.Add(new ServiceFile
				{
					Path = path,
					Uri = uri
				});
			}

			public void Remove(string path, string uri)
			{
				ServiceFile serviceFile;
				if (this.Contains(path, uri, out serviceFile))
				{
					this.list.Remove(serviceFile);
				}
			}

			public bool Contains(string path, string uri)
			{
				ServiceFile serviceFile;
				return this.Contains(path, uri, out serviceFile);
			}

			private bool Contains(string path, string uri, out ServiceFile serviceFile)
			{
				serviceFile = null;
				foreach (ServiceFile current in this.list)
				{
					if (current.Path.ToUpperInvariant() == path.ToUpperInvariant() && current.Uri.ToUpperInvariant() == uri.ToUpperInvariant())
					{
						serviceFile = current;
						bool result = true;
						return result;
					}
				}
				return false;
			}
		}

		/// <summary>
		/// Shared with the spinner threads started by TelnetLogin and ActivateProcess. They poll it
		/// every 100 ms, so it must be set true before each Join or Join never returns.
		/// </summary>
		private bool stop;
		private readonly FtpClient ftp;
		/// <summary>
		/// Signalled only in console mode, when the worker ends; in GUI mode the closing dialog
		/// ends the wait instead.
		/// </summary>
		private readonly AutoResetEvent upDownloadFinished;
		/// <summary>
		/// Tenths of progress already drawn as console dots.
		/// </summary>
		private int lastProgress;
		protected readonly Telnet telnet;
		protected readonly MessageHandler messages;
		private string ipAddress;
		private List<ServiceFile> files;
		private string user;
		private string pwd;
		/// <summary>
		/// Runs parallel to notLoadedFiles: each failed transfer with an exception pushes it, and a
		/// later success for the same file pops it, so LastError tracks the newest failure still
		/// unresolved.
		/// </summary>
		private readonly Stack<Exception> errorStack = new Stack<Exception>();
		private uint currentFile;
		private uint fileCount;
		private FtpServiceBase.ServiceFileList notLoadedFiles;
		private FtpServiceBase.Action action;
		protected Progress ProgressDialog
		{
			get;
			private set;
		}

		protected IEditorServiceProvider ServiceProvider
		{
			get;
			private set;
		}

		protected Exception LastError
		{
			get;
			set;
		}

		public uint Timeout
		{
			get;
			set;
		}

		public bool ConsoleMode
		{
			get;
			set;
		}

		public IWin32Window ParentWindow
		{
			get;
			set;
		}

		public string[] FtpServerProcessNames
		{
			get;
			protected set;
		}

		public string Prompt
		{
			get;
			protected set;
		}

		public FtpServiceBase(IEditorServiceProvider serviceProvider)
		{
			this.ServiceProvider = serviceProvider;
			this.messages = new MessageHandler("FtpFileService");
			this.telnet = new Telnet();
			this.ftp = new FtpClient();
			this.ConsoleMode = false;
			this.ProgressDialog = new Progress(serviceProvider)
			{
				Text = serviceProvider.TransTable.Translate("Progress")
			};
			this.upDownloadFinished = new AutoResetEvent(false);
		}

		protected void TelnetClose()
		{
			this.telnet.Close();
		}

		/// <summary>
		/// Returns at once, without a spinner, when telnet is already connected. On failure the
		/// spinner is stopped and joined, telnet is closed and the error is wrapped as
		/// TelnetConnectionNotPossible.
		/// </summary>
		protected void TelnetLogin(string hostname, string user, string pwd, string[] prompts)
		{
			if (this.Connected)
			{
				return;
			}
			this.stop = false;
			Thread thread = new Thread(new ThreadStart(this.TelnetLoginProgressWorker))
			{
				IsBackground = true
			};
			thread.Start();
			this.messages.AddMessage(MessageType.Debug, "Telnet login ...", 0, null);
			try
			{
				this.telnet.Login(hostname, user, pwd, prompts, this.Timeout);
			}
			catch (Exception ex)
			{
				this.messages.AddMessage(MessageType.Debug, string.Format("Telnet login failed: {0}", ex.Message), 0, null);
				this.stop = true;
				thread.Join();
				this.telnet.Close();
				throw new FtpFileServiceException(FtpFileServiceError.TelnetConnectionNotPossible, ex.Message);
			}
			this.messages.AddMessage(MessageType.Debug, "Telnet login successful ...", 0, null);
			this.stop = true;
			thread.Join();
		}

		protected string FoundProcessName
		{
			get;
			private set;
		}

		/// <summary>
		/// Polls telnet.IsProcessRunning for each name in order, and the first running name becomes
		/// FoundProcessName. The counter runs 3, 2, 1, 0, giving four rounds with 500 ms pauses
		/// between failures before ProcessNotStarted is thrown. An empty name array always ends in
		/// that exception.
		/// </summary>
		protected void ActivateProcess(string[] processNames)
		{
			this.stop = false;
			this.FoundProcessName = null;
			Thread thread = new Thread(new ParameterizedThreadStart(this.ProcessActivationProgressWorker))
			{
				IsBackground = true
			};
			thread.Start(processNames);
			int num = 3;
			while (num-- >= 0)
			{
				string[] array = processNames;
				for (int i = 0; i < array.Length; i++)
				{
					string processName = array[i];
					if (this.telnet.IsProcessRunning(processName))
					{
						this.FoundProcessName = processName;
						break;
					}
				}
				if (this.FoundProcessName != null)
				{
					break;
				}
				Thread.Sleep(500);
			}
			this.stop = true;
			thread.Join();
			if (this.FoundProcessName == null)
			{
				throw new FtpFileServiceException(FtpFileServiceError.ProcessNotStarted, string.Format("A timeout occured while trying to start the process '{0}'.", this.GetCSVNames(processNames)));
			}
		}

		/// <summary>
		/// Joins with ", ": {"a","b","c"} gives "a, b, c", one name gives that name, and an empty
		/// array gives an empty string.
		/// </summary>
		private string GetCSVNames(string[] names)
		{
			string text = string.Empty;
			int i = 0;
			while (i < names.Length - 1)
			{
				text = text + names[i] + ", ";
				i++;
			}
			if (names.Length > 0)
			{
				text += names[i];
			}
			return text;
		}

		/// <summary>
		/// Timeout is in milliseconds and is divided by 1000 with integer division, so 2500 becomes
		/// 2 seconds and anything under 1000 becomes 0. The progress handler is attached only for
		/// the duration of the connect call.
		/// </summary>
		protected void Connect(string ipAddress, string user, string pwd)
		{
			this.ftp.ConnectionProgress += new EventHandler<FtpClientConnectionProgressEventArgs>(this.FtpConnectionProgress);
			this.messages.AddMessage(MessageType.Debug, "Trying to connect to the ftp server ...", 0, null);
			this.ftp.Connect(ipAddress, user, pwd, (int)(this.Timeout / 1000u), true);
			this.ftp.ConnectionProgress -= new EventHandler<FtpClientConnectionProgressEventArgs>(this.FtpConnectionProgress);
			if (!this.ftp.Connected)
			{
				this.messages.AddMessage(MessageType.Debug, "NOT connected to the ftp server ...", 0, null);
				throw new WebException(this.ftp.GetLastError());
			}
			this.messages.AddMessage(MessageType.Debug, "Connected to the ftp server ...", 0, null);
		}

		protected void Disconnect(string ipAddress, string user, string pwd)
		{
			this.ftp.ConnectionProgress += new EventHandler<FtpClientConnectionProgressEventArgs>(this.FtpConnectionProgress);
			this.messages.AddMessage(MessageType.Debug, "Trying to disconnect from the ftp server ...", 0, null);
			this.ftp.Disconnect(ipAddress, user, pwd, (int)(this.Timeout / 1000u));
			this.ftp.ConnectionProgress -= new EventHandler<FtpClientConnectionProgressEventArgs>(this.FtpConnectionProgress);
			if (this.ftp.Connected)
			{
				this.messages.AddMessage(MessageType.Debug, "STILL connected to the ftp server ...", 0, null);
				throw new WebException(this.ftp.GetLastError());
			}
			this.messages.AddMessage(MessageType.Debug, "Disconnected from the ftp server ...", 0, null);
		}

		protected virtual void StartFTPServer()
		{
			this.ActivateProcess(this.FtpServerProcessNames);
		}

		protected virtual void OnBeforeUploadingFiles(string ipAddress, string user, string pwd)
		{
		}

		protected virtual void OnBeforeDownloadingFiles(string ipAddress, string user, string pwd)
		{
		}

		/// <summary>
		/// The base version only reports the "DeactivatingFTP" text to the dialog or console.
		/// </summary>
		protected virtual void StopFTPServer()
		{
			string text = this.ServiceProvider.TransTable.Translate("DeactivatingFTP");
			if (!this.ConsoleMode)
			{
				this.ProgressDialog.CurrentAction = text;
				return;
			}
			Console.WriteLine();
			Console.WriteLine(text);
		}

		protected virtual void OnAfterUploadingFiles(bool connected, bool success)
		{
		}

		protected virtual void OnAfterDownloadingFiles(bool connected, bool success)
		{
		}

		/// <summary>
		/// Reflects the telnet session, not the FTP connection.
		/// </summary>
		public bool Connected
		{
			get
			{
				return this.telnet.Connected;
			}
		}

		/// <summary>
		/// Sets the shared fields read by UpDownloadWorker, then blocks. With ConsoleMode off, the
		/// Progress dialog is handed the thread and ShowDialog returns when the worker closes it;
		/// with it on, the thread is started and the event is awaited.
		/// </summary>
		public void UploadFiles(string ipAddress, string user, string pwd, List<ServiceFile> files, out List<ServiceFile> notUploadedFiles)
		{
			this.action = FtpServiceBase.Action.Upload;
			this.notLoadedFiles = new FtpServiceBase.ServiceFileList();
			this.ipAddress = ipAddress;
			this.user = user;
			this.pwd = pwd;
			this.files = files;
			this.LastError = null;
			Thread thread = new Thread(new ParameterizedThreadStart(this.UpDownloadWorker))
			{
				IsBackground = true
			};
			if (!this.ConsoleMode)
			{
				this.ProgressDialog.SetWorkerThread(thread, this);
				this.ProgressDialog.StartPosition = FormStartPosition.CenterParent;
				this.ProgressDialog.ShowDialog(this.ParentWindow);
			}
			else
			{
				thread.Start();
				this.upDownloadFinished.WaitOne();
			}
			notUploadedFiles = this.notLoadedFiles.GetList();
			if (this.LastError != null)
			{
				throw this.LastError;
			}
		}

		public void DownloadFiles(string ipAddress, string user, string pwd, List<ServiceFile> files, out List<ServiceFile> notDownloadedFiles)
		{
			this.action = FtpServiceBase.Action.Download;
			this.notLoadedFiles = new FtpServiceBase.ServiceFileList();
			this.ipAddress = ipAddress;
			this.user = user;
			this.pwd = pwd;
			this.files = files;
			this.LastError = null;
			// Unlike UploadFiles, this also clears errorStack before the run.
			this.errorStack.Clear();
			Thread thread = new Thread(new ParameterizedThreadStart(this.UpDownloadWorker))
			{
				IsBackground = true
			};
			if (!this.ConsoleMode)
			{
				this.ProgressDialog.SetWorkerThread(thread, this);
				this.ProgressDialog.StartPosition = FormStartPosition.CenterParent;
				this.ProgressDialog.ShowDialog(this.ParentWindow);
			}
			else
			{
				thread.Start();
				this.upDownloadFinished.WaitOne();
			}
			notDownloadedFiles = this.notLoadedFiles.GetList();
			if (this.LastError != null)
			{
				throw this.LastError;
			}
		}

		/// <summary>
		/// Draws one dot each time progress passes the next tenth: with lastProgress at 3, a value
		/// of 0.47 gives 4 and prints a dot.
		/// </summary>
		private void WriteConsoleProgress(double progress)
		{
			if ((int)(progress * 10.0) > this.lastProgress)
			{
				this.lastProgress = (int)(progress * 10.0);
				Console.Write(".");
			}
		}

		private void FtpConnectionProgress(object sender, FtpClientConnectionProgressEventArgs args)
		{
			string text = this.ServiceProvider.TransTable.Translate("WaitingForWithParamConnection", new object[]
			{
				"FTP"
			});
			if (!this.ConsoleMode)
			{
				this.ProgressDialog.CurrentAction = text;
				this.ProgressDialog.SetProgressBarSubActionPercentage(args.Progress);
				this.ProgressDialog.SubActionPercent = args.Progress;
				return;
			}
			if (args.Started)
			{
				this.lastProgress = 0;
				Console.WriteLine();
				Console.Write(text);
				return;
			}
			if (args.Finished)
			{
				Console.WriteLine();
				Console.WriteLine(args.Connected ? this.ServiceProvider.TransTable.Translate("ConnectedToDevice") : this.ServiceProvider.TransTable.Translate("NotConnectedWithDevice"));
				return;
			}
			// The value is scaled by ten before WriteConsoleProgress, so an args.Progress of 0.25
			// is counted as 25 tenths.
			this.WriteConsoleProgress(args.Progress * 10.0);
		}

		protected void OnProgress(FtpFileDownloadState state, string action, double progressValue)
		{
			if (!this.ConsoleMode)
			{
				this.ProgressDialog.CurrentAction = action;
				this.ProgressDialog.SetProgressBarSubActionPercentage(progressValue);
				this.ProgressDialog.SubActionPercent = progressValue;
				return;
			}
			if (state == FtpFileDownloadState.StartTelnetLogin || state == FtpFileDownloadState.StartProcessActivation)
			{
				this.lastProgress = 0;
				Console.WriteLine();
				Console.Write(action);
				return;
			}
			this.WriteConsoleProgress(progressValue);
			// ProgressWorker climbs from 0 to about 1 and wraps, so resetting here lets the next
			// cycle print dots again.
			if ((int)Math.Round(progressValue) == 1)
			{
				this.lastProgress = 0;
			}
		}

		/// <summary>
		/// Handles the FTP client's per-file events. A failure records the file and pushes its
		/// exception. A success for a file already recorded removes it and restores LastError to
		/// the previous unresolved error, or to null. It then shows either the start text, using
		/// FileName in the dialog and FilePath on the console, or the percentage.
		/// </summary>
		private void UpDownloadProgress(object sender, FtpClientUpDownloadEventArgs args)
		{
			if (!args.Successful)
			{
				this.notLoadedFiles.Add(args.FilePath, args.HostFileName);
				if (args.Exception != null)
				{
					this.errorStack.Push(args.Exception);
					this.LastError = args.Exception;
				}
			}
			else if (this.notLoadedFiles.Contains(args.FilePath, args.HostFileName))
			{
				this.notLoadedFiles.Remove(args.FilePath, args.HostFileName);
				this.errorStack.Pop();
				if (this.errorStack.Count == 0)
				{
					this.LastError = null;
				}
				else
				{
					this.LastError = this.errorStack.Peek();
				}
			}
			if (args.Finished)
			{
				if (this.ConsoleMode)
				{
					Console.CursorLeft = 0;
					// Overall percent is currentFile over fileCount, so file 2 of 4 shows 50.
					Console.Write("Overall: {0}, Current: {1}    ", (int)((double)this.currentFile / (double)this.fileCount * 100.0), (int)(args.Progress * 100.0));
					return;
				}
			}
			else
			{
				if (args.Started)
				{
					if (!this.ConsoleMode)
					{
						if (this.action == FtpServiceBase.Action.Download)
						{
							this.ProgressDialog.CurrentAction = this.ServiceProvider.TransTable.Translate("FileDownloadWithParam", new object[]
							{
								args.FileName
							});
							this.messages.AddMessage(MessageType.Debug, string.Format("Downloading file {0} ...", args.FilePath), 0, null);
							return;
						}
						this.ProgressDialog.CurrentAction = this.ServiceProvider.TransTable.Translate("FileUploadWithParam", new object[]
						{
							args.FileName
						});
						this.messages.AddMessage(MessageType.Debug, string.Format("Uploading file {0} ...", args.FilePath), 0, null);
						return;
					}
					else
					{
						Console.WriteLine();
						Console.WriteLine((this.action == FtpServiceBase.Action.Download) ? this.ServiceProvider.TransTable.Translate("FileDownloadWithParam", new object[]
						{
							args.FilePath
						}) : this.ServiceProvider.TransTable.Translate("FileUploadWithParam", new object[]
						{
							args.FilePath
						}));
					}
				}
				else
				{
					if (!this.ConsoleMode)
					{
						this.ProgressDialog.SetProgressBarSubActionPercentage(args.Progress);
						this.ProgressDialog.SubActionPercent = args.Progress;
						return;
					}
					Console.CursorLeft = 0;
					Console.Write("Overall: {0}, Current: {1}    ", (int)((double)this.currentFile / (double)this.fileCount * 100.0), (int)(args.Progress * 100.0));
				}
			}
		}

		private void UpDownloadWorker(object param)
		{
			int num;
			MethodInvoker methodInvoker = null;
			// Progress steps: one after login, FTP server start and the before-hook, one after
			// connect, one per file and one at the end. With four files the maximum is 7.
			num = this.files.Count + 3;
			this.currentFile = 1u;
			this.fileCount = (uint)this.files.Count;
			bool flag = false;
			bool flag2 = false;
			if (!this.ConsoleMode)
			{
				this.ProgressDialog.ActionMaxValue = num;
				this.ProgressDialog.ActionMinValue = 0;
				this.ProgressDialog.ActionValue = 0;
			}
			try
			{
				this.TelnetLogin(this.ipAddress, this.user, this.pwd, new string[]
				{
					this.Prompt
				});
				this.StartFTPServer();
				// Once the FTP server start has succeeded, the after-hooks must run in the finally
				// block, even if a later step throws.
				flag2 = true;
				if (this.action == FtpServiceBase.Action.Download)
				{
					this.OnBeforeDownloadingFiles(this.ipAddress, this.user, this.pwd);
				}
				else
				{
					this.OnBeforeUploadingFiles(this.ipAddress, this.user, this.pwd);
				}
				if (!this.ConsoleMode)
				{
					this.ProgressDialog.ActionValue++;
					this.ProgressDialog.ActionPercent = (double)this.ProgressDialog.ActionValue / (double)num;
				}
				this.Connect(this.ipAddress, this.user, this.pwd);
				// Records the telnet state, which gates Disconnect, StopFTPServer and TelnetClose
				// below.
				flag = this.Connected;
				if (!this.ConsoleMode)
				{
					this.ProgressDialog.ActionValue++;
					this.ProgressDialog.ActionPercent = (double)this.ProgressDialog.ActionValue / (double)num;
				}
				this.ftp.Progress += new EventHandler<FtpClientUpDownloadEventArgs>(this.UpDownloadProgress);
				using (List<ServiceFile>.Enumerator enumerator = this.files.GetEnumerator())
				{
					while (enumerator.MoveNext())
					{
						ServiceFile current = enumerator.Current;
						// A CustomHandler replaces the default transfer for that file.
						if (current.CustomHandler != null)
						{
							current.CustomHandler(this.ftp, current, this.user, this.pwd);
						}
						else
						{
							Directory.CreateDirectory(Path.GetDirectoryName(current.Path));
							// The local folder of Path is created first. The Download action
							// passes Path and Uri to ftp.Upload, and Upload passes them to
							// ftp.Download.
							if (this.action == FtpServiceBase.Action.Download)
							{
								this.ftp.Upload(current.Path, current.Uri, this.user, this.pwd, false, true);
							}
							else
							{
								this.ftp.Download(current.Path, current.Uri, this.user, this.pwd, true);
							}
						}
						if (!this.ConsoleMode)
						{
							this.ProgressDialog.ActionValue++;
							this.ProgressDialog.ActionPercent = (double)this.ProgressDialog.ActionValue / (double)num;
						}
						this.currentFile += 1u;
					}
				}
				if (flag)
				{
					this.Disconnect(this.ipAddress, this.user, this.pwd);
				}
			}
			catch (Exception ex)
			{
				Console.WriteLine();
				Console.WriteLine("Error: {0}", ex);
				// Stored so the blocked caller rethrows it after the dialog or the wait returns.
				this.LastError = ex;
				this.messages.AddMessage(MessageType.Error, "Error on the UpDownloadWorker thread", 0, ex);
			}
			finally
			{
				if (flag2)
				{
					if (this.action == FtpServiceBase.Action.Download)
					{
						// The success flag is judged from LastError at this point, which also
						// includes per-file failures that were never resolved.
						this.OnAfterDownloadingFiles(flag, this.LastError == null);
					}
					else
					{
						this.OnAfterUploadingFiles(flag, this.LastError == null);
					}
				}
				if (flag)
				{
					this.StopFTPServer();
				}
				if (flag && !this.ConsoleMode)
				{
					this.ProgressDialog.ActionValue++;
					this.ProgressDialog.ActionPercent = 1.0;
				}
				if (this.ftp != null)
				{
					this.ftp.Progress -= new EventHandler<FtpClientUpDownloadEventArgs>(this.UpDownloadProgress);
				}
				if (flag)
				{
					this.TelnetClose();
				}
				if (!this.ConsoleMode)
				{
					if (this.ProgressDialog.IsHandleCreated)
					{
						Progress progressDialog = this.ProgressDialog;
						if (methodInvoker == null)
						{
							methodInvoker = delegate
							{
								this.ProgressDialog.Close();
							};
						}
						// The worker is not the UI thread, so the dialog is closed through
						// BeginInvoke. Without a created handle it is not closed here.
						progressDialog.BeginInvoke(methodInvoker);
					}
				}
				else
				{
					this.upDownloadFinished.Set();
				}
			}
		}

		/// <summary>
		/// Feeds OnProgress with values stepping by 0.1 from 0 to about 1 and then wrapping to 0,
		/// until stop is set.
		/// </summary>
		private void ProgressWorker(FtpFileDownloadState state, string action)
		{
			double num = 0.0;
			while (!this.stop)
			{
				if (num > 1.0)
				{
					num = 0.0;
				}
				this.OnProgress(state, action, num);
				num += 0.1;
				Thread.Sleep(100);
			}
		}

		private void TelnetLoginProgressWorker()
		{
			string text = this.ServiceProvider.TransTable.Translate("WaitingForWithParamConnection", new object[]
			{
				"Telnet"
			});
			this.OnProgress(FtpFileDownloadState.StartTelnetLogin, text, 0.0);
			this.ProgressWorker(FtpFileDownloadState.TelnetLogin, text);
		}

		private void ProcessActivationProgressWorker(object processNames)
		{
			string cSVNames = this.GetCSVNames((string[])processNames);
			string text = this.ServiceProvider.TransTable.Translate("WaitingForProcessActivationWithParam", new object[]
			{
				cSVNames
			});
			this.OnProgress(FtpFileDownloadState.StartProcessActivation, text, 0.0);
			this.ProgressWorker(FtpFileDownloadState.ProcessActivation, text);
		}
	}
}
