/*
 * Schedules device jobs in one ordered list and runs them: a sequential worker task takes pending
 * jobs one at a time, while firmware-update jobs on devices that report parallel download support
 * go to a second worker that runs up to five of them at once. AddJob places each compatible
 * firmware job right after the last compatible one, so such jobs sit together, and starts the
 * sequential worker when none exists. Both workers share the job list and a list of parallel jobs,
 * each guarded by its own lock and woken through Monitor pulses on adding, finishing and
 * parallel-worker exit. The public methods work under the list lock and raise JobsChanged after
 * leaving it; JobsFinished fires at most once per worker run.
 */
using log4net;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using Zallevia.Connection.Contract.Device;
using Zallevia.Connection.Contract.Device.DeviceFunctions;
using Zallevia.DeviceServices;
using Zallevia.Connection.Contract.Device.DeviceJob;
using Zallevia.Tool.Contract;
using Zallevia.ToolSuite.SDK;

namespace Zallevia.FunctionTool.DeviceServices.DeviceJob
{
	/// <summary>
	/// This is a <see cref="IDeviceJobScheduler"/> service for the FunctionTool.
	/// It extends the <see cref="ServiceBase"/>.
	/// Firmware updates of devices that support a parallel download are executed in parallel.
	/// </summary>
	public class SelectiveParallelFirmwareDownloadDeviceJobScheduler : ServiceBase, IDeviceJobScheduler
	{
		private static readonly ILog _logger = LogManager.GetLogger(typeof(SelectiveParallelFirmwareDownloadDeviceJobScheduler));

		/// <summary>
		/// Holds the scheduled device jobs; see <see cref="AddJob"/>.
		/// This collection is queried and updated by the workers of this scheduler.<br/>
		/// Synchronization uses locks and <see cref="Monitor"/> on this collection.
		/// </summary>
		private readonly List<DeviceJob> _sequence = new List<DeviceJob>();

		/// <summary>
		/// The sequential worker task; null while no worker runs. AddJob sets it under the list
		/// lock, and Worker clears it under the same lock once no job is Pending, NotScheduled or
		/// Running, so the next AddJob starts a fresh one.
		/// </summary>
		private Task _worker;

		#region IDeviceJobScheduler

		/// <see cref="IDeviceJobScheduler.GetJobs"/>
		public IEnumerable<IDeviceJob> GetJobs()
		{
			// Returns a copy made under the lock, so callers can enumerate it while workers keep
			// changing the list.
			lock (_sequence)
			{
				return _sequence.ToList();
			}
		}

		/// <see cref="IDeviceJobScheduler.GetJob"/>
		public IDeviceJob GetJob(Guid id)
		{
			lock (_sequence)
			{
				return _sequence.FirstOrDefault(job => job.Id == id);
			}
		}

		/// <summary>
		/// Filter asked by IsAllowedDeviceType whether a device type may take part in mixed
		/// parallel firmware groups.
		/// </summary>
		private IDeviceFilterFunction filter = new DeviceFilterFunction();
		/// <summary>
		/// Per device type string, the filter's last answer, so the filter is asked once per
		/// distinct type; an empty type string is cached like any other.
		/// </summary>
		private Dictionary<string, bool> AllowedDeviceTypesCache = new Dictionary<string, bool>();

		/// <see cref="IDeviceJobScheduler.AddJob"/>
		public DeviceJobManipulationResult AddJob(IDeviceJobFunction jobFunction)
		{
			IDeviceJob job;
			int index;

			var jobDeviceName = jobFunction.Device.Name;
			var jobDeviceType = jobFunction.Device.Type;
			var jobFunctionName = jobFunction.Function.Name;
			// MAC is read from the first connection string's parameters and is empty when absent,
			// so two devices without a MAC entry compare equal on it.
			var jobMacAddress = GetMAC(jobFunction.Device);

			lock (_sequence)
			{
				// A job counts as a duplicate when device name, device type, MAC (ignoring case)
				// and function name all match, whatever its state, so even a finished job blocks a
				// re-add until it is removed or cleared.
				var identDeviceWithFunction = _sequence.FirstOrDefault(
					currentJob => {
					string macAddress = GetMAC(currentJob.Device);
					return currentJob.Device.Name == jobDeviceName &&
					currentJob.Device.Type == jobDeviceType &&
					String.Equals(macAddress, jobMacAddress, StringComparison.InvariantCultureIgnoreCase) &&
					currentJob.Function.Name == jobFunctionName; });

				if (identDeviceWithFunction != null)
				{
					return new DeviceJobManipulationResult(
						DeviceJobManipulationResultType.Collision,
						$"Can't schedule the same function twice for the same device!", 
						identDeviceWithFunction.Id);
				}

				// The counter is only raised from zero to one, so adding many jobs keeps it at
				// one; Worker brings it back to zero when no work is left.
				if (GlobalConcurrencies["FirmwarePending"] == 0)
				{
					GlobalConcurrencies.Increment("FirmwarePending");
				}

				// The returned task is not awaited, so AddJob does not wait for change listeners.
				GlobalConcurrencies.RaiseChangedAsync();

				var jobId = Guid.NewGuid();
				var jobToBeScheduled = new DeviceJob(jobFunction, DeviceJobStateType.Pending) {
					Id = jobId,
					Conclusion = "",
				};

				// The new job goes right after the last parallel firmware job that shares its
				// hardware type (ignoring case) or whose device type, like the new one's, is
				// allowed by the filter. Example: for [A fw X, B other, C fw X], a new fw X job is
				// inserted at index 3; for [A fw X, B other] it goes to index 1, ahead of B. Jobs
				// with an empty hardware type never match and are appended.
				DeviceJob lastParallelFirmware = null;
				if (IsParallelFirmwareJob(jobToBeScheduled))
				{
					foreach (var pendingJob in _sequence.Where(IsParallelFirmwareJob))
					{
						var newDeviceType = GetHardwareType(jobToBeScheduled.Device);
						if (string.IsNullOrWhiteSpace(newDeviceType))
							continue;
						var existingDeviceType = GetHardwareType(pendingJob.Device);
						if (string.IsNullOrWhiteSpace(existingDeviceType))
							continue;

						if (String.Equals(newDeviceType, existingDeviceType, StringComparison.InvariantCultureIgnoreCase)
							|| (IsAllowedDeviceType(GetDeviceType(jobToBeScheduled.Device)) && IsAllowedDeviceType(GetDeviceType(pendingJob.Device))))
						{
							lastParallelFirmware = pendingJob;
						}
					}
				}

				if (lastParallelFirmware != null)
				{
					var indexOfLastParallelFirmware = _sequence.IndexOf(lastParallelFirmware);
					_sequence.Insert(indexOfLastParallelFirmware + 1, jobToBeScheduled);
				}
				else
				{
					_sequence.Add(jobToBeScheduled);
				}

				if (_worker == null)
				{
					// StartNew with an async delegate yields a task of a task; Unwrap gives the
					// task of the whole Worker run.
					_worker = Task.Factory.StartNew(Worker, TaskCreationOptions.LongRunning).Unwrap();
				}

				// Reads the index after insertion and, as a side effect, stamps the job's
				// ScheduleAfter and ScheduleAt.
				var scheduledJobWithIndex = GetScheduledJob(jobId);
				job = scheduledJobWithIndex.job;
				index = scheduledJobWithIndex.index;
			}
			JobsChanged?.Invoke(this, new DeviceJobEventArgs { Action = DeviceJobEventType.Added, Job = job.Id, Index = index });

			lock (_sequence)
			{
				// Wakes Worker when it waits on the list in its parallel branch, so a newly added
				// compatible job can join the running parallel group.
				Monitor.Pulse(_sequence);
			}
			return new DeviceJobManipulationResult(DeviceJobManipulationResultType.Ok, "", job.Id);
		}

		private bool IsParallelFirmwareJob(DeviceJob job)
		{
			// Only jobs whose function is named exactly "Update Firmware" on a device that
			// supports parallel download qualify.
			return job.Function.Name == "Update Firmware" && IsParallelFirmwareDownloadPossible(job.Device);
		}

		/// <summary>
		/// Reads the first connection string only. Returns false when the hardware type is empty or
		/// "All Devices", when the parameter is missing, or when its value does not parse as a
		/// boolean; "True" or "true" gives true, "yes" gives false.
		/// </summary>
		private bool IsParallelFirmwareDownloadPossible(IDevice device)
		{
			var parameter = device.ConnectionStrings[0].Parameters.Safe().FirstOrDefault(info => info.Key.Equals("IsParallelDownloadSupported"));
			var typeInfo = GetHardwareType(device);
			if (string.IsNullOrWhiteSpace(typeInfo) || string.Equals(typeInfo, "All Devices", StringComparison.InvariantCultureIgnoreCase))
				return false;

			// A missing key yields the default key-value pair, which is how absence is detected
			// here and in the other parameter readers.
			if (parameter.Equals(default(KeyValuePair<string, string>)))
				return false;
			return bool.TryParse(parameter.Value, out var isParallelDownload) && isParallelDownload;
		}

		private string GetHardwareType(IDevice device)
		{
			var parameter = device.ConnectionStrings[0].Parameters.Safe().FirstOrDefault(info => info.Key.Equals("HardwareTypeName"));
			if (parameter.Equals(default(KeyValuePair<string, string>)))
				return string.Empty;
			return parameter.Value;
		}

		private string GetDeviceType(IDevice device)
		{
			var parameter = device.ConnectionStrings[0].Parameters.Safe().FirstOrDefault(info => info.Key.Equals("DeviceType"));
			if (parameter.Equals(default(KeyValuePair<string, string>)))
				return string.Empty;
			return parameter.Value;
		}

		private string GetMAC(IDevice device)
		{
			var parameter = device.ConnectionStrings[0].Parameters.Safe().FirstOrDefault(info => info.Key.Equals("MAC"));
			if (parameter.Equals(default(KeyValuePair<string, string>)))
				return string.Empty;
			return parameter.Value;
		}

		/// <summary>
		/// Answers from the cache when possible, otherwise asks the filter once and stores the
		/// answer for that type string.
		/// </summary>
		private bool IsAllowedDeviceType(string deviceType)
		{
			if(!AllowedDeviceTypesCache.TryGetValue(deviceType, out var result))
			{
				result = filter.IsFirmwareDownloadAllowed(deviceType);
				AllowedDeviceTypesCache[deviceType] = result;
			}
			return result;
		}

		/// <summary>
		/// Loops until no job is Pending, NotScheduled or Running. Non-parallel pending jobs run
		/// here one at a time in list order; the first pending parallel firmware job starts the
		/// parallel worker, after which this loop only hands compatible pending jobs to it and
		/// waits to be pulsed. At the end, JobsFinished names the last job this loop finished, or
		/// else the last parallel job that ended in Finished, Warning or Error.
		/// </summary>
		private async Task Worker()
		{
			DeviceJob lastFinishedJob = null;
			// Parallel jobs handed over during this run, used only for the final JobsFinished
			// choice.
			var parallelRunJobs = new List<DeviceJob>();
			var run = true;
			while (run)
			{
				DeviceJob job;
				lock (_sequence)
				{
					// Jobs are taken by list order, so a non-parallel job ahead of the firmware
					// group runs before the group starts.
					if (!_parallelWorkerStarted)
					{
						job = _sequence.FirstOrDefault(j => j.State == DeviceJobStateType.Pending);
						if (job != null && IsParallelFirmwareJob(job))
						{
							_logger.Info($"New job for device {job.Device.Name} of type {GetHardwareType(job.Device)}");
							lock (_parallelJobs)
							{
								// Checked again under the parallel lock, as the flag may have
								// changed since the first check; the semaphore is recreated with
								// five slots for each parallel worker run.
								if (!_parallelWorkerStarted)
								{
									_parallelSemaphore?.Dispose();
									_parallelSemaphore = new SemaphoreSlim(5, 5);

									_parallelWorker = Task.Factory.StartNew(ParallelWorker, TaskCreationOptions.LongRunning).Unwrap();
									_parallelWorkerStarted = true;
								}
								if(!_parallelJobs.Contains(job))
								{
									_parallelJobs.Add(job);
									parallelRunJobs.Add(job);
								}

								Monitor.Pulse(_parallelJobs);
								// Loops back; the flag is now set, so the next pass takes the
								// handover branch below.
								continue;
							}
						}
					}
					else
					{
						lock (_parallelJobs)
						{
							// Hands over pending parallel firmware jobs that match the group's
							// first job by hardware type (case-sensitive here) or where both
							// device types are allowed; with an empty parallel list nothing is
							// handed over.
							foreach (var newJob in _sequence.Where(i =>
								i.State == DeviceJobStateType.Pending
								&& IsParallelFirmwareJob(i)
								&& !_parallelJobs.Contains(i)
								&& _parallelJobs.Any()
								&& (String.Equals(GetHardwareType(i.Device), GetHardwareType(_parallelJobs.First().Device)) ||
								(IsAllowedDeviceType(GetDeviceType(_parallelJobs.First().Device)) && IsAllowedDeviceType(GetDeviceType(i.Device))))))
							{
								_logger.Info($"New parallel job for {newJob.Device.Name} with Type {GetHardwareType(newJob.Device)}");
								_parallelJobs.Add(newJob);
								parallelRunJobs.Add(newJob);
							}

							Monitor.Pulse(_parallelJobs);
						}
						// Releases the list lock until AddJob, a finished parallel job or the
						// exiting parallel worker pulses the list.
						Monitor.Wait(_sequence);
						continue;
					}

					// Another caller may have changed the state, such as a cancel; the job is then
					// skipped and the next pending job is looked up.
					if (job != null && job.TrySetState(DeviceJobStateType.Running).Result != DeviceJobManipulationResultType.Ok)
						continue;
				}
				if (job != null)
				{
					DeviceJobManipulationResult result;
					try
					{
						result = await job.ExecuteFunctionAsync(job.Id);
					}
					catch (TaskCanceledException e)
					{
						// A cancelled execution reports Ok with the exception message as its
						// conclusion, since the job already carries the Canceled state.
						job.TrySetState(DeviceJobStateType.Canceled);
						result = new DeviceJobManipulationResult(DeviceJobManipulationResultType.Ok, e.Message, job.Id);
					}
					catch (Exception e)
					{
						result = new DeviceJobManipulationResult(DeviceJobManipulationResultType.InternalException, e.Message, job.Id);
					}
					job.Conclusion = result.Conclusion;

					// Only a job still in Running gets a final state from the result: Ok becomes
					// Finished, InternalWarning becomes Warning, anything else becomes Error.
					if (job.State == DeviceJobStateType.Running)
					{
						DeviceJobStateType state;

						switch (result.Result)
						{
							case DeviceJobManipulationResultType.Ok:
								state = DeviceJobStateType.Finished;
								break;

							case DeviceJobManipulationResultType.InternalWarning:
								state = DeviceJobStateType.Warning;
								break;

							default:
								state = DeviceJobStateType.Error;
								break;
						}

						if (job.TrySetState(state).Result == DeviceJobManipulationResultType.Ok)
						{
							lastFinishedJob = job;
						}
					}
				}

				int index;
				lock (_sequence)
				{
					index = _sequence.IndexOf(job);

					// Canceled, Finished, Warning and Error jobs do not keep the worker alive.
					run = _sequence.Any(j => (j.State == DeviceJobStateType.Pending ||
											 j.State == DeviceJobStateType.NotScheduled ||
											 j.State == DeviceJobStateType.Running));
					if (!run)
					{
						_worker = null;
						// Counts down to zero, so several increments made elsewhere are undone
						// too.
						while (GlobalConcurrencies["FirmwarePending"] != 0)
						{
							GlobalConcurrencies.Decrement("FirmwarePending");
						}
					}
				}

				if (!run)
				{
					// Raised after leaving the lock and only when the worker is about to end.
					await GlobalConcurrencies.RaiseChangedAsync();
				}

				if (job != null)
				{
					JobsChanged?.Invoke(this, new DeviceJobEventArgs { Action = DeviceJobEventType.Changed, Job = job.Id, Index = index });
				}
			}
			if (lastFinishedJob == null)
			{
				// Canceled parallel jobs are not counted as finished here.
				lastFinishedJob = parallelRunJobs.LastOrDefault(j => j.State == DeviceJobStateType.Finished ||
					j.State == DeviceJobStateType.Warning || j.State == DeviceJobStateType.Error);
			}
			if (lastFinishedJob != null)
			{
				JobsFinished?.Invoke(this, new DeviceJobEventArgs { Job = lastFinishedJob.Id });
			}
		}

		/// <summary>
		/// True while a parallel worker run is active; set by Worker and reset by ParallelWorker on
		/// exit, both under the parallel lock. Worker also reads it under the list lock alone,
		/// hence volatile.
		/// </summary>
		private volatile bool _parallelWorkerStarted = false;

		/// <summary>
		/// Jobs handed to the parallel worker; guarded by locking on itself and used with Monitor
		/// for waiting and waking.
		/// </summary>
		private readonly IList<DeviceJob> _parallelJobs = new List<DeviceJob>();

		private Task _parallelWorker;
		private SemaphoreSlim _parallelSemaphore;
		/// <summary>
		/// Each pass first takes a semaphore slot, then starts the first pending parallel job
		/// without awaiting it; ExecuteJobAsync returns the slot, so at most five jobs run at once.
		/// When nothing is pending it waits for a pulse and gives the slot back, and it leaves once
		/// no job is pending or running. The method blocks its thread throughout and returns an
		/// already completed task.
		/// </summary>
		private Task ParallelWorker()
		{
			_logger.Info("Started parallel worker");

			try
			{
				var run = true;
				while (run)
				{
					_logger.Info("New job available?");
					_parallelSemaphore.Wait();

					DeviceJob job;
					lock (_parallelJobs)
					{
						job = _parallelJobs.FirstOrDefault(j => j.State == DeviceJobStateType.Pending);

						if (job != null)
						{
							// A job whose state could not be set to Running is skipped and its
							// slot returned.
							if(job.TrySetState(DeviceJobStateType.Running).Result != DeviceJobManipulationResultType.Ok)
							{
								_parallelSemaphore.Release();
								continue;
							}
						}
						if (job == null)
						{
							// Also true for an empty list, so the worker ends once every
							// handed-over job is done or removed.
							if (_parallelJobs.All(j => !(j.State == DeviceJobStateType.Running)))
							{
								break;
							}
							// Woken by Worker handing over jobs or by a job finishing; the slot
							// held across the wait is then returned.
							Monitor.Wait(_parallelJobs);
							_parallelSemaphore.Release();
							continue;
						}
					}

					_ = ExecuteJobAsync(job);
				}
			}
			catch (Exception e)
			{
				_logger.Warn("Exception occurred while working on parallel scheduler tasks!\n" + e.Message, e);
			}
			finally
			{
				_logger.Info("In finally");
				// On exit, waits at most ten seconds for the jobs' tasks, blocking this thread,
				// and only logs when some are still running.
				var source = new CancellationTokenSource();
				Task[] parallelTasks;
				lock (_parallelJobs)
				{
					parallelTasks = _parallelJobs.Select(t => t.GetTask()).ToArray();
				}
				var allTasksFinishedTask = Task.WhenAll(parallelTasks);
				var winner = Task.WhenAny(allTasksFinishedTask, Task.Delay(TimeSpan.FromSeconds(10), source.Token)).Result;
				if (!allTasksFinishedTask.IsCompleted)
				{
					_logger.Warn("Tasks have been running although parallel worker is being left");
				}

				// Resets the flag and empties the list under the parallel lock, so Worker's next
				// pass can start a new parallel run.
				lock (_parallelJobs)
				{
					_parallelWorker = null;
					_parallelWorkerStarted = false;
					_parallelJobs.Clear();
				}
				lock (_sequence)
				{
					// Wakes Worker from its wait so it sees that the parallel run ended.
					Monitor.Pulse(_sequence);
				}
			}
			return Task.CompletedTask;
		}

		/// <summary>
		/// Runs the job on the thread pool and maps its result to Finished, Warning or Error; a
		/// cancellation sets Canceled and any other exception sets Error with the message as
		/// conclusion. The semaphore slot is always returned, then the job leaves the parallel list
		/// and both workers are pulsed.
		/// </summary>
		private Task ExecuteJobAsync(DeviceJob job)
		{
			return Task.Run(async () =>
			{
				_logger.Info($"Job started {job.Device.Name}");
				try
				{
					var result = await job.ExecuteFunctionAsync(job.Id);
					job.Conclusion = result.Conclusion;
					switch (result.Result)
					{
						case DeviceJobManipulationResultType.Ok:
							job.TrySetState(DeviceJobStateType.Finished);
							break;

						case DeviceJobManipulationResultType.InternalWarning:
							job.TrySetState(DeviceJobStateType.Warning);
							break;

						default:
							job.TrySetState(DeviceJobStateType.Error);
							break;
					}
				}
				catch (TaskCanceledException e)
				{
					job.Conclusion = e.Message;
					job.TrySetState(DeviceJobStateType.Canceled);
				}
				catch (Exception e)
				{
					job.Conclusion = e.Message;
					job.TrySetState(DeviceJobStateType.Error, e);
					_logger.Error($"Error while transferring firmware to device {job.Device.Name}:\n{e.Message}", e);
				}
				finally
				{
					try
					{
						// Returns the slot ParallelWorker took for this job; an over-release or a
						// semaphore already disposed by a newer run is only logged.
						_parallelSemaphore.Release();
					}
					catch (SemaphoreFullException e)
					{
						_logger.Warn($"Job for device '{job.Device.Name}' shows strange behavior while {job.Function.Name}", e);
						_logger.Warn("Semaphore for parallel scheduler was released to often, this shouldn't happen", e);
					}
					catch (ObjectDisposedException e)
					{
						_logger.Warn($"Job for device '{job.Device.Name}' shows strange behavior while {job.Function.Name}", e);
						_logger.Warn("Semaphore for parallel scheduler was already disposed, this shouldn't happen", e);
					}
				}
				int indexInSequence;
				lock (_sequence)
				{
					// Index is read under the sequence lock before removal; it may be stale by the
					// time the event is raised.
					indexInSequence = _sequence.IndexOf(job);
				}
				lock (_parallelJobs)
				{
					// Removing the job and pulsing wakes ParallelWorker, which may then start a
					// waiting job or see that none is left.
					_parallelJobs.Remove(job);
					Monitor.Pulse(_parallelJobs);
				}
				lock (_sequence)
				{
					// Wakes Worker so it can hand over further compatible jobs or finish.
					Monitor.Pulse(_sequence);
				}
				JobsChanged?.Invoke(this, new DeviceJobEventArgs { Action = DeviceJobEventType.Changed, Job = job.Id, Index = indexInSequence });
				_logger.Info($"Job ended {job.Device.Name}");
			});
		}

		/// <see cref="IDeviceJobScheduler.ChangeJob"/>
		public DeviceJobManipulationResult ChangeJob(Guid jobId, IDeviceJobFunction jobFunction)
		{
			var jobDeviceName = jobFunction.Device.Name;
			var jobDeviceType = jobFunction.Device.Type;
			var jobFunctionName = jobFunction.Function.Name;
			var jobMacAddress = GetMAC(jobFunction.Device);

			DeviceJob job;
			int index;
			lock (_sequence)
			{
				(job, index) = GetScheduledJob(jobId);

				if (job == null)
				{
					return new DeviceJobManipulationResult(
						DeviceJobManipulationResultType.NotFound,
						$"Job {jobId} not found for changes!",
						Guid.Empty);
				}

				switch (job.State)
				{
					case DeviceJobStateType.Running:
					case DeviceJobStateType.Error:
					case DeviceJobStateType.Warning:
					case DeviceJobStateType.Canceled:
					case DeviceJobStateType.Finished:
						return new DeviceJobManipulationResult(
							DeviceJobManipulationResultType.NotAllowed,
							$"Changing job {jobId} in state '{job.State}' is not allowed!",
							jobId);
				}

				// As in AddJob, the MAC is part of this duplicate check, compared ignoring case.
				var identDeviceWithFunction = _sequence.FirstOrDefault(
					currentJob => currentJob != job &&
								  currentJob.Device.Name == jobDeviceName &&
								  currentJob.Device.Type == jobDeviceType &&
								  String.Equals(GetMAC(currentJob.Device), jobMacAddress, StringComparison.InvariantCultureIgnoreCase) &&
								  currentJob.Function.Name == jobFunctionName);
				if (identDeviceWithFunction != null)
				{
					return new DeviceJobManipulationResult(
						DeviceJobManipulationResultType.Collision,
						$"Can't schedule the same function twice for the same device!",
						identDeviceWithFunction.Id);
				}

				// The job keeps its id and list position; only its function data is replaced.
				job.SetData(jobFunction);
			}

			JobsChanged?.Invoke(this, new DeviceJobEventArgs { Action = DeviceJobEventType.Changed, Job = jobId, Index = index });

			return new DeviceJobManipulationResult(DeviceJobManipulationResultType.Ok, "", jobId);
		}

		/// <see cref="IDeviceJobScheduler.CancelJob"/>
		public DeviceJobManipulationResult CancelJob(Guid jobId)
		{
			// The lock is taken by hand so it can be released early, before a running job is
			// cancelled or the event is raised; the finally block releases it only if still held.
			Monitor.Enter(_sequence);
			try
			{
				var (job, index) = GetScheduledJob(jobId);

				if (job == null)
				{
					return new DeviceJobManipulationResult(
						DeviceJobManipulationResultType.NotFound,
						$"Job {jobId} not found for cancellation!",
						Guid.Empty);
				}

				switch (job.State)
				{
					case DeviceJobStateType.Running:
						Monitor.Exit(_sequence); // no further local changes, only calling cancel on function; escape synchronize not to produce deadlock with Change
						try
						{
							// A running job is only asked to stop; its final state comes from the
							// worker executing it.
							return job.CancelFunction(job.Id);
						}
						catch (Exception e)
						{
							return new DeviceJobManipulationResult(
								DeviceJobManipulationResultType.InternalException,
								e.Message,
								jobId);
						}

					case DeviceJobStateType.Error:
					case DeviceJobStateType.Warning:
					case DeviceJobStateType.Canceled:
					case DeviceJobStateType.Finished:
						return new DeviceJobManipulationResult(
							DeviceJobManipulationResultType.NotAllowed,
							$"Job {jobId} already stopped!",
							jobId);

					default:
						// A job not yet started is set to Canceled directly, which leaves it out
						// of Worker's keep-running check; if the state change fails its result is
						// returned as is.
						var result = job.TrySetState(DeviceJobStateType.Canceled);
						if (result.Result != DeviceJobManipulationResultType.Ok)
							return result;

						job.Conclusion = result.Conclusion;

						Monitor.Exit(_sequence); // synchronized entered in Cancel
						JobsChanged?.Invoke(this, new DeviceJobEventArgs { Action = DeviceJobEventType.Changed, Job = jobId, Index = index });

						return new DeviceJobManipulationResult(DeviceJobManipulationResultType.Ok, string.Empty, jobId);
				}
			}
			finally
			{
				if (Monitor.IsEntered(_sequence))
				{
					Monitor.Exit(_sequence);
				}
			}
		}

		/// <see cref="IDeviceJobScheduler.RemoveJob"/>
		public DeviceJobManipulationResult RemoveJob(Guid jobId)
		{
			int index;
			lock (_sequence)
			{
				DeviceJob job;
				(job, index) = GetScheduledJob(jobId);

				if (job == null)
				{
					return new DeviceJobManipulationResult(
						DeviceJobManipulationResultType.NotFound,
						$"Job {jobId} not found for removal!",
						Guid.Empty);
				}

				if (job.State == DeviceJobStateType.Running)
				{
					return new DeviceJobManipulationResult(
						DeviceJobManipulationResultType.NotAllowed,
						$"Job {jobId} is running!",
						jobId);
				}

				_sequence.RemoveAt(index);
				lock (_parallelJobs)
				{
					_parallelJobs.Remove(job);
				}
			}

			JobsChanged?.Invoke(this, new DeviceJobEventArgs { Action = DeviceJobEventType.Removed, Job = jobId, Index = index });

			return new DeviceJobManipulationResult(DeviceJobManipulationResultType.Ok, "", jobId);
		}

		/// <see cref="IDeviceJobScheduler.ClearJobs"/>
		public DeviceJobManipulationResult ClearJobs()
		{
			// All or nothing: with any running job nothing is cleared and the first running job's
			// id is returned.
			lock (_sequence)
			{
				var running = _sequence.Where(job => job.State == DeviceJobStateType.Running).ToArray();
				if (running.Any())
				{
					return new DeviceJobManipulationResult(
						DeviceJobManipulationResultType.NotAllowed,
						$"Job(s) {string.Join(", ", running.Select(j => j.Id))} still running!",
						running.First().Id);
				}

				lock (_parallelJobs)
				{
					// Jobs are taken off the parallel list before the main list is emptied, so
					// neither worker sees a cleared job.
					foreach (var sequenceJob in _sequence)
						_parallelJobs.Remove(sequenceJob);
				}
				_sequence.Clear();
			}

			JobsChanged?.Invoke(this, new DeviceJobEventArgs { Action = DeviceJobEventType.Cleared });

			return new DeviceJobManipulationResult(DeviceJobManipulationResultType.Ok, "", Guid.Empty);
		}

		/// <see cref="IDeviceJobScheduler.JobsFinished"/>
		public event EventHandler<DeviceJobEventArgs> JobsFinished;

		/// <see cref="IDeviceJobScheduler.JobsChanged"/>
		public event EventHandler<DeviceJobEventArgs> JobsChanged;

		#endregion


		#region Private members

		/// <summary>
		/// Linear search by id; returns (null, -1) when not found. As a side effect the found job
		/// gets ScheduleAfter set to the previous job's id, or empty for the first job, and
		/// ScheduleAt set to now. Example: in [A, B, C], looking up C returns index 2 and sets C's
		/// ScheduleAfter to B's id. The lock is re-entrant, so callers already holding it can use
		/// it.
		/// </summary>
		private (DeviceJob job, int index) GetScheduledJob(Guid id)
		{
			lock (_sequence)
			{
				for (var index = 0; index < _sequence.Count; index++)
				{
					var job = _sequence[index];
					if (job.Id == id)
					{
						var previousId = Guid.Empty;
						if (index > 0)
						{
							previousId = _sequence[index - 1].Id;
						}
						job.ScheduleAfter = previousId;
						job.ScheduleAt = DateTime.Now;

						return (job, index);
					}
				}
			}

			return (null, -1);
		}

		#endregion
	}
}
