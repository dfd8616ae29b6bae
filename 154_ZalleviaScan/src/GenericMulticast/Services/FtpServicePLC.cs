/*
 * Extends the PLC FTP/Telnet service so the CoDeSys runtime process, plclinux, is stopped over
 * Telnet before files move in either direction and is started again afterwards. The inherited
 * flags _killCodeSysRuntime and _startCodeSysRuntime decide whether each hook acts, and a
 * persisted KillCoDeSys setting can switch both stopping and starting off. Each stop or start adds
 * one progress step and reports a cycling progress value while it polls the process.
 */
using Zallevia.Sys;
using Zallevia.Sys.Persistance;

using System;


using Zallevia.EditorSDK;
using Zallevia.Scan.Net.Utils;
using Zallevia.Scan.Services;

namespace Zallevia.Scan.GenericMulticast.Services
{
	public class FtpServicePLC : PlcFtpTelnetServiceBase
	{
		protected const char Escape = (char)0x1B;

		private readonly bool killCoDeSys;

		public FtpServicePLC(IEditorServiceProvider serviceProvider) : 
			base(serviceProvider)
		{
			// Registers the setting with default true only when it is absent, so a stored value is
			// kept. The value is read once here, so later changes reach only new instances.
			if (!Zallevia.Sys.Persistance.Settings.Contains("KillCoDeSys"))
			{
				Zallevia.Sys.Persistance.Settings.Add(new Zallevia.Sys.Persistance.Setting("KillCoDeSys", typeof (bool))
				{
					DefaultValue = (object) true
				});
			}
			killCoDeSys = Zallevia.Sys.Persistance.Settings.Get("KillCoDeSys").GetBoolValue();
		}

		protected string CoDeSysProcess
		{
			get { return "plclinux"; }
		}

		protected override void OnAfterDownloadingFiles(bool connected, bool success)
		{
			// After a transfer the runtime is restarted before the base hook runs. In the
			// before-hooks the stop comes after the base hook.
			if (_startCodeSysRuntime) StartPlcLinux(connected);
			base.OnAfterDownloadingFiles(connected, success);
		}

		#region overrides

		protected override void OnBeforeUploadingFiles(string ipAddress, string user, string pwd)
		{
			base.OnBeforeUploadingFiles(ipAddress, user, pwd);
			if (_killCodeSysRuntime) KillPlcLinux(5, 500);
		}

		protected override void OnBeforeDownloadingFiles(string ipAddress, string user, string pwd)
		{
			base.OnBeforeDownloadingFiles(ipAddress, user, pwd);
			if (_killCodeSysRuntime) KillPlcLinux(5, 500);
		}

		protected override void OnAfterUploadingFiles(bool connected, bool success)
		{
			if (_startCodeSysRuntime) StartPlcLinux(connected);
			base.OnAfterUploadingFiles(connected, success);
		}

		#endregion
		
		#region Kill and start

		/// <summary>
		/// Sends killall, then polls up to retries times, sleeping sleepTime ms between checks.
		/// With 5 and 500 the process has about 2.5 seconds to exit. A timeout at any point or a
		/// process still running at the end throws.
		/// </summary>
		protected virtual void KillPlcLinux(uint retries, uint sleepTime)
		{
			if (!killCoDeSys) return;
			IncreaseMaxSteps(1);
			CurrentStep++;
			// The step is counted before this check, so a missing session still advances
			// CurrentStep.
			if (!Connected)
				throw new FileServiceException(FileServiceError.TelnetNotConnected,
					"A telnet session is not established.");
			bool running;
			bool timeout;
			string message = ((Zallevia.Common.Translation.TranslationTable) ServiceProvider.TransTable).Translate("KillingCoDeSysRuntime");
			OnProgress(FtpFileDownloadState.StartKillingCodeSysProcess, message, 0d);

			Logger.Info(string.Format("{0}: killing CoDeSys ...", DateTime.Now.ToLongTimeString()));
			telnet.SendCommand(string.Format("killall {0}", CoDeSysProcess), out timeout);
			if (timeout)
			{
				throw new FileServiceException(FileServiceError.TimeOutOccured,
					"A timeout occured! The answer didn't arrive in appropriate time!(Kill CODESYS process)");
			}
			// The value climbs in tenths and wraps to 0 once it passes 1, so a long wait cycles
			// the bar instead of going past full.
			double prog = 0.1;
			while ((running = telnet.IsProcessRunning(CoDeSysProcess, out timeout)) && retries != 0)
			{
				if (timeout)
					throw new FileServiceException(FileServiceError.TimeOutOccured,
						"A timeout occured! The answer didn't arrive in appropriate time!(Test, if CODESYS process is running)");
				if (prog > 1) prog = 0;
				OnProgress(FtpFileDownloadState.KillingCodeSysProcess, message, prog);
				prog += 0.1;
				System.Threading.Thread.Sleep((int) sleepTime);
				retries--;
			}
			// Needed because the loop also ends when a poll reports not running but timed out, and
			// that case skips the check inside the loop.
			if (timeout)
				throw new FileServiceException(FileServiceError.TimeOutOccured,
					"A timeout occured! The answer didn't arrive in appropriate time!(Test, if CODESYS process is running)");
			if (running)
			{
				Logger.Error(string.Format("{0}: CoDeSys cannot be killed.", DateTime.Now.ToLongTimeString()));
				throw new FileServiceException(FileServiceError.ProcessNotStopped, "Could not stop PlcLinux");
			}
			Logger.Info(string.Format("{0}: CoDeSys killed.", DateTime.Now.ToLongTimeString()));
		}

		/// <summary>
		/// Does nothing when the setting disables killing or no session exists. If the process is
		/// already running, no step is added.
		/// </summary>
		protected virtual void StartPlcLinux(bool connected)
		{
			if (!killCoDeSys) return;
			if (connected)
			{
				bool timeout;
				if (!telnet.IsProcessRunning(CoDeSysProcess, out timeout))
				{
					// A not-running answer that timed out is treated as a failed query, not as a
					// stopped process.
					if (timeout)
					{
						throw new FileServiceException(FileServiceError.TimeOutOccured,
							"A timeout occured! The answer didn't arrive in appropriate time!");
					}

					IncreaseMaxSteps(1);
					CurrentStep++;
					string message = ((Zallevia.Common.Translation.TranslationTable) ServiceProvider.TransTable).Translate("StartingCoDeSysRuntime");
					OnProgress(FtpFileDownloadState.StartProcessActivation, message, 0d);

					Logger.Info(string.Format("{0}: starting CoDeSys ...", DateTime.Now.ToLongTimeString()));
					telnet.SendCommand("/ffx/codesys/start");
					double prog = 0.1;
					// 25 polls 100 ms apart give the runtime about 2.5 seconds to appear after the
					// start script is sent.
					uint retries = 25;
					bool started;
					while (!(started = telnet.IsProcessRunning(CoDeSysProcess, out timeout)) && retries != 0)
					{
						if (timeout)
						{
							throw new FileServiceException(FileServiceError.TimeOutOccured,
								"A timeout occured! The answer didn't arrive in appropriate time!");
						}
						if (prog > 1) prog = 0;
						OnProgress(FtpFileDownloadState.ProcessActivation, message, prog);
						prog += 0.1;
						System.Threading.Thread.Sleep(100);
						retries--;
					}
					// Still missing after the last poll means the start failed, which is logged
					// and thrown.
					if (!started)
					{
						Logger.Error(string.Format("{0}: CoDeSys cannot be started.", DateTime.Now.ToLongTimeString()));
						throw new FileServiceException(FileServiceError.ProcessNotStarted, "Could not start PlcLinux");
					}
					Logger.Info(string.Format("{0}: CoDeSys started.", DateTime.Now.ToLongTimeString()));
                }
			}
		}

		#endregion
	}
}
