/*
 * Scans the ENGT topology behind a gateway device and returns it as an EngtDevice tree.
 * InnerRunAsync runs method 20100 so the device produces a topology file and reports its name. It
 * then reads that file through a ReadFileWorkflow and passes the bytes to an interpreter chosen by
 * EngtTopologyFileInterpreterFactory. Results from the scan and from the read are added to
 * innerMethodResults in call order. When a progress sink is given, it receives 33 percent before
 * the read, 33 to 65 during it and 95 before parsing.
 */
using Zallevia.Common.Contract;
using Zallevia.Common.Contract.Log;
using Zallevia.Common.Contract.Net;
using Zallevia.Engp.Contract;
using Zallevia.Engp.Methods;
using Zallevia.Engp.Methods.Engt;
using Zallevia.Engp.Parser.Interface;
using EngpMethodTarget = Zallevia.Engp.Parser.Interface.EngpMethodTarget;
using EngpVersion = Zallevia.Engp.Parser.Interface.EngpVersion;
using Zallevia.Engp.Workflows.Engt.Interpreter;
using Zallevia.Engp.Workflows.FileOperations;
using Zallevia.Engt.Contract.EngtTopology;
using Zallevia.Engt.Interpreter;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace Zallevia.Engp.Workflows.Engt
{
	public class ScanEngtGatewayDeviceWorkflow : EngpWorkflowBase<EngtDevice>
	{
		private static readonly ILogAdapter _logger = LogInstances.Manager.GetLogger("ScanEngtGatewayDeviceWorkflow");

		private static readonly IReadOnlyCollection<MethodCategory> MethodCategories = new List<MethodCategory>
		{ new MethodCategory(StartEngtTopologyScanMethod20100.MethodDescription) }.AsReadOnly();

		/// <summary>
		/// Optional. When null, no progress is reported and no Progress&lt;byte&gt; is created for
		/// the read.
		/// </summary>
		private readonly IProgress<EngtScanProgress> _scanProgress;

		/// <summary>
		/// Virtual and settable, so the read step can be replaced, for instance by a factory that
		/// returns a prepared workflow.
		/// </summary>
		public virtual ReadFileWorkflowFactory ReadFileWorkflowFactory { get; set; } = new ReadFileWorkflowFactory();

		public ScanEngtGatewayDeviceWorkflow(IEngpPackageIdProvider packageIdProvider, IProgress<EngtScanProgress> scanProgress = null) : base(packageIdProvider)
		{
			_scanProgress = scanProgress;
			EngtTopologyFileInterpreterFactory = new EngtTopologyFileInterpreterFactory();
		}

		/// <summary>
		/// Set to the default factory in the constructor. Replacing it changes how the downloaded
		/// bytes are interpreted, and a replacement that returns null ends the run as an
		/// unsupported version.
		/// </summary>
		public IEngtTopologyFileInterpreterFactory EngtTopologyFileInterpreterFactory { get; set; }

		public override string Description => "Scan ENGT Gateway Device";

		protected internal override IReadOnlyCollection<MethodCategory> NeededMethodCategories => MethodCategories;

		public override async Task<Result<EngtDevice>> InnerRunAsync(IEngpDevice engpDevice, List<IEngpMethodResult> innerMethodResults,
			EngpMethodTarget target = null, CancellationToken ct = default)
		{
			EngtDevice scannedDevice = null;

			IEngpMethodResult<string> scanTopologyResult = await StartEngtTopologyScanAsync(engpDevice.SupportedMethods,
				engpDevice.SupportedEngpVersion, engpDevice.ComChannel, target, ct);
			innerMethodResults.Add(scanTopologyResult);
			string topologyFileName = scanTopologyResult.Data;

			// A null or empty name ends the run here. This covers a device that does not list
			// method 20100, whose result carries no data.
			if (string.IsNullOrEmpty(topologyFileName))
			{
				return new Result<EngtDevice>
				{
					Successful = false,
					Message = "Unable to read topology filename."
				};
			}

			_scanProgress?.Report(new EngtScanProgress
			{
				Percentage = 33,
				Message = "Reading ENGT topology file ..."
			});

			Progress<byte> readFileProgress = null;
			if (_scanProgress != null)
			{
				// Progress<T> runs its handler through the synchronization context captured here,
				// or the thread pool if there is none. These reports can therefore reach the sink
				// after later direct reports, such as the 95 percent one.
				readFileProgress = new Progress<byte>((byte progress) =>
				{
					// For a read progress of 50, the report is 33 + 0.32 × 50 = 49.
					float engpProgress = 33 + (0.32f * progress);
					// So 33% to 65% is used reading the engt file.
					_scanProgress.Report(new EngtScanProgress { Percentage = (int)engpProgress });
				});
			}

			ReadFileWorkflow readEngtTopologyFileWf = ReadFileWorkflowFactory.CreateReadFileWorkflow(PackageIdProvider,
				topologyFileName, progress: readFileProgress);
			IEngpWorkflowResult<byte[]> readTopologyFileResponseResult = await readEngtTopologyFileWf.ExecuteAsync(engpDevice, target, ct);

			// Read results are merged even when the read fails, so callers can see which file step
			// went wrong.
			innerMethodResults.AddRange(readTopologyFileResponseResult.InnerResults);

			if (readTopologyFileResponseResult.Successful)
			{
				_scanProgress?.Report(new EngtScanProgress
				{
					Percentage = 95,
					Message = "Parsing ENGT topology file ..."
				});

				_logger.Info("Parsing ENGT topology file ...");
				// The factory returns null for an unknown schema version, which fails the
				// workflow.
				IEngtTopologyFileInterpreter engtTopologyInterpreter = EngtTopologyFileInterpreterFactory.CreateInterpreter(readTopologyFileResponseResult.Data);
				if (engtTopologyInterpreter == null)
				{
					return new Result<EngtDevice>
					{
						Successful = false,
						Message = "Unsupported ENGT topology file version."
					};
				}
				// Exceptions thrown while parsing, such as an unknown technology type, are not
				// caught in this method.
				scannedDevice = engtTopologyInterpreter.GetDevice();
			}

			// On a failed read, Successful is false, Data stays null and the read workflow's
			// message is passed on; on success the same message field is used.
			return new Result<EngtDevice>
			{
				Successful = readTopologyFileResponseResult.Successful,
				Data = scannedDevice,
				Message = readTopologyFileResponseResult.Message
			};
		}

		private async Task<IEngpMethodResult<string>> StartEngtTopologyScanAsync(uint[] deviceSupportedMethods, EngpVersion version, IComChannel comChannel,
			EngpMethodTarget target, CancellationToken ct = default)
		{
			if (deviceSupportedMethods.Contains(StartEngtTopologyScanMethod20100.MethodDescription.MethodId))
			{
				var method = new StartEngtTopologyScanMethod20100(PackageIdProvider, version);
				IEngpMethodResult<StartEngtTopologyScanMethod20100Result> methodResult = await method.ExecuteAsync(comChannel, target, ct);

				var result = new EngpMethodResult<string>();
				result.InitFrom(methodResult);
				// The filename is copied whatever the outcome. InnerRunAsync decides whether to go
				// on from a non-empty name, not from Successful.
				result.Data = methodResult.Data.TopologyFilename;
				result.Successful = result.IsMethodSuccessful();
				return result;
			}

			return new EngpMethodResult<string>
			{
				Message = ExceptionMsg_EngpMethodSupportedButNotImplemented
			};
		}
	}
}
