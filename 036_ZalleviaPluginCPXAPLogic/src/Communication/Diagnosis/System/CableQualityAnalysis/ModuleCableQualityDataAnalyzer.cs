/*
 * Tracks cable quality for a fixed set of modules and decides, as readings arrive, whether each
 * port's cable is Good or Weak. Each AddModuleCableQualityDataSnapshot call appends CRC, EVM and
 * status readings to a module's lists. When any port's CRC list reaches a multiple of twelve, or
 * the newest status snapshot has a false diagnostic status, Analyze appends one verdict per port
 * from the last twelve readings. If a verdict differs from the settled quality, Evaluate settles a
 * port to Weak only when its last three verdicts are all Weak, and CableQualityChanged fires with
 * every tracked module. A port settled as Weak gets no new CRC/EVM verdicts and is not
 * re-evaluated.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Zallevia.Common.Contract.Log;
using Zallevia.Plugin.CPX_AP.Interfaces.Communication.Diagnosis;
using Zallevia.Plugin.CPX_AP.Interfaces.Communication.Events;

namespace Zallevia.Plugin.CPX_AP.Logic.Communication.Diagnosis.System.CableQualityAnalysis
{
    public class ModuleCableQualityDataAnalyzer
    {
        /// <summary>
        /// Size of the CRC and EVM window used for each port analysis. Analysis is also triggered
        /// when a port's CRC list count is a multiple of this, for example at 12, 24 or 36.
        /// </summary>
        private const int CableQualityDataSnapshotAnalysisBoundary = 12;

        /// <summary>
        /// Number of latest verdicts a port needs before it can be evaluated, and also the window
        /// EvaluateCableQuality checks. Three Weak verdicts in a row settle the port to Weak.
        /// </summary>
        private const int ModuleCableQualityAnalysisEvaluationBoundary = 3;

        /// <summary>
        /// Minimum rise of the CRC error counter across the window, taken as max minus min, that
        /// fails the CRC check. For example, readings from 100 to 110 give 10 and fail.
        /// </summary>
        private const byte CrcErrorCounterValueThreshold = 10;

        /// <summary>
        /// Limit for the integer mean of normalized EVM values on the 0 to 100 scale.
        /// </summary>
        private const byte EvmAverageValueThreshold = 95;

        /// <summary>
        /// Normalized EVM level at or above which one reading counts as a peak. Two peaks in the
        /// window fail the EVM check.
        /// </summary>
        private const byte EvmMaxValueThreshold = 98;

        private static readonly ILogAdapter Logger = LogInstances.Manager.GetLogger(nameof(ModuleCableQualityDataAnalyzer));

        /// <summary>
        /// Per-module state keyed by AP address. It is filled only in the constructor and exposed
        /// as-is through ModuleCableQualityEvaluationData, so callers share the same instances.
        /// </summary>
        private readonly Dictionary<ushort, ModuleCableQualityEvaluation> _moduleCableQualityData;

        /// <summary>
        /// A duplicate AP address in the input makes Dictionary.Add throw ArgumentException, and a
        /// null element throws NullReferenceException on data.ApAddress.
        /// </summary>
        public ModuleCableQualityDataAnalyzer(
            IReadOnlyList<ModuleCableQualityEvaluation> moduleCableQualityData)
        {
            if (moduleCableQualityData == null)
            {
                throw new ArgumentNullException(nameof(moduleCableQualityData));
            }

            _moduleCableQualityData = new Dictionary<ushort, ModuleCableQualityEvaluation>();
            foreach (ModuleCableQualityEvaluation data in moduleCableQualityData)
            {
                _moduleCableQualityData.Add(data.ApAddress, data);
            }
        }

        /// <summary>
        /// Raised only from AddModuleCableQualityDataSnapshot, and only when evaluation changed a
        /// settled quality. The args carry all tracked modules, not just the one that changed.
        /// </summary>
        internal event EventHandler<CableQualityUpdateArgs>? CableQualityChanged;

        public IDictionary<ushort, ModuleCableQualityEvaluation> ModuleCableQualityEvaluationData => _moduleCableQualityData;

        /// <summary>
        /// True when any port holds at least three verdicts. Ports whose analysis object is null
        /// are ignored.
        /// </summary>
        private static bool CanEvaluate(ModuleCableQualityEvaluation moduleCableQualityEvaluation)
        {
            return CanEvaluate(moduleCableQualityEvaluation.InPortCableQualityAnalysis) ||
                   CanEvaluate(moduleCableQualityEvaluation.OutPortCableQualityAnalysis) ||
                   CanEvaluate(moduleCableQualityEvaluation.TPortCableQualityAnalysis);
        }

        private static bool CanEvaluate(ConnectionCableQualityAnalysis cableQualityAnalysisData)
        {
            return cableQualityAnalysisData != null && cableQualityAnalysisData.CableQualityAnalyses.Count >= ModuleCableQualityAnalysisEvaluationBoundary;
        }

        /// <summary>
        /// A port already settled as Weak is not re-evaluated.
        /// </summary>
        private static bool IsEvaluationNeeded(CableQuality cq)
        {
            return cq != CableQuality.Weak;
        }

        /// <summary>
        /// Triggers analysis when any port's CRC list reaches a positive multiple of 12, or when
        /// the newest status snapshot reports false. Last() finds an entry because the caller
        /// appends a status snapshot just before this check.
        /// </summary>
        private static bool CanAnalyze(ModuleCableQualityEvaluation moduleCableQualityEvaluation)
        {
            return CanAnalyze(moduleCableQualityEvaluation.ModuleCableQualityData.CrcErrorDataSnapshots.InPortSnapshots) ||
                   CanAnalyze(moduleCableQualityEvaluation.ModuleCableQualityData.CrcErrorDataSnapshots.OutPortSnapshots) ||
                   CanAnalyze(moduleCableQualityEvaluation.ModuleCableQualityData.CrcErrorDataSnapshots.TPortSnapshots) ||
                   !moduleCableQualityEvaluation.ModuleCableQualityData.ApModuleDataSnapshots.Last().apDiagnosticStatus;
        }

        /// <summary>
        /// Looks only at the count: 12 or 24 entries qualify, while 0 or 13 do not. Because counts
        /// grow by one per call, each port triggers once per 12 readings.
        /// </summary>
        private static bool CanAnalyze<T>(List<IDataSnapshot<T>> snapshots)
        {
            return snapshots.Count > 0 &&
                   snapshots.Count % CableQualityDataSnapshotAnalysisBoundary == 0;
        }

        /// <summary>
        /// A port already settled as Weak gets no new CRC/EVM verdict.
        /// </summary>
        private static bool IsAnalysisNeeded(CableQuality cq)
        {
            return cq != CableQuality.Weak;
        }

        /// <summary>
        /// Appends at most one verdict per port and reports whether any verdict differs from that
        /// port's settled quality. A false diagnostic status anywhere in the stored status history
        /// overrides everything else: Weak is appended to the in-port only, the other ports are
        /// skipped, and weakByCableLost is set. Because the whole history is scanned, one false
        /// status takes this path on every later analysis.
        /// </summary>
        private void Analyze(ModuleCableQualityEvaluation moduleCableQualityEvaluation, out bool cableQualityChanged, out bool weakByCableLost)
        {
            cableQualityChanged = false;
            weakByCableLost = false;
            if (moduleCableQualityEvaluation.ModuleCableQualityData.ApModuleDataSnapshots.Any(snapshot => !snapshot.apDiagnosticStatus) && moduleCableQualityEvaluation.InPortCableQualityAnalysis != null)
            {
                CableQuality currentCableQuality = moduleCableQualityEvaluation.InPortCableQualityAnalysis.CableQuality;
                moduleCableQualityEvaluation.InPortCableQualityAnalysis.CableQualityAnalyses.Add(CableQuality.Weak);
                // If the in-port was already Weak, the extra Weak verdict reports no change, so no
                // evaluation follows.
                cableQualityChanged = currentCableQuality != CableQuality.Weak;
                weakByCableLost = true;
                return;
            }

            IModuleCableQualityDataSnapshots<ushort> crcDataSnapshots = moduleCableQualityEvaluation.ModuleCableQualityData.CrcErrorDataSnapshots;

            if (moduleCableQualityEvaluation.InPortCableQualityAnalysis != null && IsAnalysisNeeded(moduleCableQualityEvaluation.InPortCableQualityAnalysis.CableQuality) &&
                crcDataSnapshots.InPortSnapshots.Count >= CableQualityDataSnapshotAnalysisBoundary)
            {
                // Takes the last 12 CRC readings; a port with fewer than 12 is skipped, which
                // can happen when analysis was triggered by another port or by the status flag.
                var boundedCrcDataSnapshots = crcDataSnapshots.InPortSnapshots.GetRange(crcDataSnapshots.InPortSnapshots.Count - CableQualityDataSnapshotAnalysisBoundary, CableQualityDataSnapshotAnalysisBoundary);
                CableQuality currentCableQuality = moduleCableQualityEvaluation.InPortCableQualityAnalysis.CableQuality;
                // The EVM window takes the last 12 EVM readings of the port, counted on the EVM
                // list itself.
                CableQuality cableQuality = AnalyzePort([.. boundedCrcDataSnapshots.Select(x => x.Value)],
                                                       () => [.. TakeLast(moduleCableQualityEvaluation.ModuleCableQualityData.EvmDataSnapshots.InPortSnapshots, CableQualityDataSnapshotAnalysisBoundary).Select(x => x.Value)]);

                // The verdict is compared with the settled quality, not with the previous verdict,
                // so repeated Good verdicts on a Good port report no change.
                if (cableQuality != currentCableQuality)
                {
                    cableQualityChanged = true;
                }

                // The verdict is stored whether or not it changed, because EvaluatePort reads the
                // last three.
                moduleCableQualityEvaluation.InPortCableQualityAnalysis.CableQualityAnalyses.Add(cableQuality);
            }

            if (moduleCableQualityEvaluation.OutPortCableQualityAnalysis != null && IsAnalysisNeeded(moduleCableQualityEvaluation.OutPortCableQualityAnalysis.CableQuality) &&
                crcDataSnapshots.OutPortSnapshots.Count >= CableQualityDataSnapshotAnalysisBoundary)
            {
                // Same steps as the in-port block, applied to the out-port lists.
                var boundedCrcDataSnapshots = crcDataSnapshots.OutPortSnapshots.GetRange(crcDataSnapshots.OutPortSnapshots.Count - CableQualityDataSnapshotAnalysisBoundary, CableQualityDataSnapshotAnalysisBoundary);
                CableQuality currentCableQuality = moduleCableQualityEvaluation.OutPortCableQualityAnalysis.CableQuality;
                CableQuality cableQuality = AnalyzePort([.. boundedCrcDataSnapshots.Select(x => x.Value)],
                                                       () => [.. TakeLast(moduleCableQualityEvaluation.ModuleCableQualityData.EvmDataSnapshots.OutPortSnapshots, CableQualityDataSnapshotAnalysisBoundary).Select(x => x.Value)]);

                if (cableQuality != currentCableQuality)
                {
                    cableQualityChanged = true;
                }

                moduleCableQualityEvaluation.OutPortCableQualityAnalysis.CableQualityAnalyses.Add(cableQuality);
            }

            if (moduleCableQualityEvaluation.TPortCableQualityAnalysis != null && IsAnalysisNeeded(moduleCableQualityEvaluation.TPortCableQualityAnalysis.CableQuality) &&
                crcDataSnapshots.TPortSnapshots.Count >= CableQualityDataSnapshotAnalysisBoundary)
            {
                // Same steps as the in-port block, applied to the T-port lists.
                var boundedCrcDataSnapshots = crcDataSnapshots.TPortSnapshots.GetRange(crcDataSnapshots.TPortSnapshots.Count - CableQualityDataSnapshotAnalysisBoundary, CableQualityDataSnapshotAnalysisBoundary);
                CableQuality currentCableQuality = moduleCableQualityEvaluation.TPortCableQualityAnalysis.CableQuality;
                CableQuality cableQuality = AnalyzePort([.. boundedCrcDataSnapshots.Select(x => x.Value)],
                                                       () => [.. TakeLast(moduleCableQualityEvaluation.ModuleCableQualityData.EvmDataSnapshots.TPortSnapshots, CableQualityDataSnapshotAnalysisBoundary).Select(x => x.Value)]);

                if (cableQuality != currentCableQuality)
                {
                    cableQualityChanged = true;
                }

                moduleCableQualityEvaluation.TPortCableQualityAnalysis.CableQualityAnalyses.Add(cableQuality);
            }
        }

        /// <summary>
        /// Returns up to the last count items. For example, 5 items with count 12 skip 0 and return
        /// all 5, while 20 items return the last 12.
        /// </summary>
        private static IEnumerable<T> TakeLast<T>(List<T> snapshots, int count)
        {
            return snapshots.Skip(Math.Max(0, snapshots.Count - count));
        }

        /// <summary>
        /// The result is Weak only when the CRC counter rose by at least 10 in the window and the
        /// EVM check also fails. The EVM delegate runs only after the CRC check fails, because
        /// &amp;&amp; short-circuits. An empty EVM list yields Good.
        /// </summary>
        private static CableQuality AnalyzePort(ushort[] crcErrorDataSnapshots, Func<byte[]> getEvmDataSnapshots)
        {
            if (ExceedsCrcErrorCounterValueThreshold(crcErrorDataSnapshots) && ExceedsEvmAverageValueThreshold(getEvmDataSnapshots()))
            {
                return CableQuality.Weak;
            }

            return CableQuality.Good;
        }

        /// <summary>
        /// With weakByCableLost, the in-port's newest verdict, which is the Weak just appended by
        /// Analyze, is copied straight into its settled quality without the three-in-a-row rule.
        /// Otherwise, each port with at least three verdicts that is not already Weak is
        /// re-evaluated, and the out flag is true if any port changed.
        /// </summary>
        private static void Evaluate(ModuleCableQualityEvaluation moduleCableQualityEvaluation, bool weakByCableLost, out bool cableQualityChanged)
        {
            cableQualityChanged = false;
            if (weakByCableLost)
            {
                CableQuality cableQuality = moduleCableQualityEvaluation.InPortCableQualityAnalysis.CableQualityAnalyses.Last();
                cableQualityChanged = moduleCableQualityEvaluation.InPortCableQualityAnalysis.CableQuality != cableQuality;
                moduleCableQualityEvaluation.InPortCableQualityAnalysis.CableQuality = cableQuality;
                return;
            }

            if (CanEvaluate(moduleCableQualityEvaluation.InPortCableQualityAnalysis) && IsEvaluationNeeded(moduleCableQualityEvaluation.InPortCableQualityAnalysis.CableQuality))
            {
                EvaluatePort(moduleCableQualityEvaluation.InPortCableQualityAnalysis, out bool evaluatedCableQualityChanged);
                if (evaluatedCableQualityChanged)
                {
                    cableQualityChanged = true;
                }
            }

            if (CanEvaluate(moduleCableQualityEvaluation.OutPortCableQualityAnalysis) && IsEvaluationNeeded(moduleCableQualityEvaluation.OutPortCableQualityAnalysis.CableQuality))
            {
                EvaluatePort(moduleCableQualityEvaluation.OutPortCableQualityAnalysis, out bool evaluatedCableQualityChanged);
                if (evaluatedCableQualityChanged)
                {
                    cableQualityChanged = true;
                }
            }

            if (CanEvaluate(moduleCableQualityEvaluation.TPortCableQualityAnalysis) && IsEvaluationNeeded(moduleCableQualityEvaluation.TPortCableQualityAnalysis.CableQuality))
            {
                EvaluatePort(moduleCableQualityEvaluation.TPortCableQualityAnalysis, out bool evaluatedCableQualityChanged);
                if (evaluatedCableQualityChanged)
                {
                    cableQualityChanged = true;
                }
            }
        }

        /// <summary>
        /// Settles the quality from the last three verdicts and flags a change only when the result
        /// differs. For example, Good, Weak, Weak gives Good, while Weak, Weak, Weak gives Weak.
        /// </summary>
        private static void EvaluatePort(ConnectionCableQualityAnalysis portCableQualityAnalysisData, out bool evaluatedCableQualityChanged)
        {
            evaluatedCableQualityChanged = false;
            if (portCableQualityAnalysisData.CableQualityAnalyses.Count < ModuleCableQualityAnalysisEvaluationBoundary)
            {
                return;
            }

            CableQuality cableQuality = EvaluateCableQuality(portCableQualityAnalysisData.CableQualityAnalyses.GetRange(portCableQualityAnalysisData.CableQualityAnalyses.Count - ModuleCableQualityAnalysisEvaluationBoundary, ModuleCableQualityAnalysisEvaluationBoundary));
            if (portCableQualityAnalysisData.CableQuality != cableQuality)
            {
                evaluatedCableQualityChanged = true;
                portCableQualityAnalysisData.CableQuality = cableQuality;
            }
        }

        /// <summary>
        /// Any entry that is not Weak yields Good. EvaluatePort always passes exactly three
        /// entries.
        /// </summary>
        private static CableQuality EvaluateCableQuality(IReadOnlyList<CableQuality> cableQualityAnalysis)
        {
            if (cableQualityAnalysis.All(quality => quality == CableQuality.Weak))
            {
                return CableQuality.Weak;
            }

            return CableQuality.Good;
        }

        /// <summary>
        /// Feeds one reading set per entry in apModuleDatas, pairing entry i with index i of all
        /// six port lists. Each of those lists needs at least as many entries as apModuleDatas, or
        /// indexing throws ArgumentOutOfRangeException. Returns true if any single call returned
        /// true.
        /// </summary>
        public bool AddModuleCableQualityDataSnapshot(
            ushort apAddress,
            IModuleCableQualityDataSnapshots<ushort> crcSnapshots,
            IModuleCableQualityDataSnapshots<byte> evmSnapshot,
            List<ApModuleData> apModuleDatas)
        {
            var index = 0;
            var cableQualityChanged = false;
            foreach (ApModuleData apModuleData in apModuleDatas)
            {
                // |= does not short-circuit, so every entry is processed even after a true result.
                cableQualityChanged |= AddModuleCableQualityDataSnapshot(
                    apAddress,
                    crcSnapshots.InPortSnapshots[index],
                    crcSnapshots.OutPortSnapshots[index],
                    crcSnapshots.TPortSnapshots[index],
                    evmSnapshot.InPortSnapshots[index],
                    evmSnapshot.OutPortSnapshots[index],
                    evmSnapshot.TPortSnapshots[index],
                    apModuleData);

                index++;
            }

            return cableQualityChanged;
        }

        /// <summary>
        /// Appends the given readings to the tracked module, then runs analysis and evaluation when
        /// they are triggered. Null port snapshots are skipped, so port lists can grow at different
        /// rates, but a status snapshot is always appended. Returns true when evaluation ran, even
        /// if no settled quality then changed. Throws for an AP address not passed to the
        /// constructor.
        /// </summary>
        public bool AddModuleCableQualityDataSnapshot(ushort apAddress,
            IDataSnapshot<ushort> crcInSnapshot,
            IDataSnapshot<ushort> crcOutSnapshot,
            IDataSnapshot<ushort> crcTSnapshot,
            IDataSnapshot<byte> evmInSnapshot,
            IDataSnapshot<byte> evmOutSnapshot,
            IDataSnapshot<byte> evmTSnapshot,
            ApModuleData apModuleData)
        {
            if (!_moduleCableQualityData.TryGetValue(apAddress, out ModuleCableQualityEvaluation moduleCableQualityDataLocal))
            {
                throw new Exception("Trying to add cable quality data snapshot for untracked module.");
            }

            IModuleCableQualityDataSnapshots<ushort> crcDataSnapshots = moduleCableQualityDataLocal.ModuleCableQualityData.CrcErrorDataSnapshots;
            if (crcInSnapshot != null)
            {
                crcDataSnapshots.InPortSnapshots.Add(crcInSnapshot);
            }

            if (crcOutSnapshot != null)
            {
                crcDataSnapshots.OutPortSnapshots.Add(crcOutSnapshot);
            }

            if (crcTSnapshot != null)
            {
                crcDataSnapshots.TPortSnapshots.Add(crcTSnapshot);
            }

            IModuleCableQualityDataSnapshots<byte> evmDataSnapshots = moduleCableQualityDataLocal.ModuleCableQualityData.EvmDataSnapshots;
            if (evmInSnapshot != null)
            {
                evmDataSnapshots.InPortSnapshots.Add(evmInSnapshot);
            }

            if (evmOutSnapshot != null)
            {
                evmDataSnapshots.OutPortSnapshots.Add(evmOutSnapshot);
            }

            if (evmTSnapshot != null)
            {
                evmDataSnapshots.TPortSnapshots.Add(evmTSnapshot);
            }

            moduleCableQualityDataLocal.ModuleCableQualityData.ApModuleDataSnapshots.Add(apModuleData);
            Logger.Debug($"InPort snapshot count: {moduleCableQualityDataLocal.ModuleCableQualityData.CrcErrorDataSnapshots.InPortSnapshots.Count}");
            Logger.Debug($"OutPort snapshot count: {moduleCableQualityDataLocal.ModuleCableQualityData.CrcErrorDataSnapshots.OutPortSnapshots.Count}");
            Logger.Debug($"TPort snapshot count: {moduleCableQualityDataLocal.ModuleCableQualityData.CrcErrorDataSnapshots.TPortSnapshots.Count}");

            if (CanAnalyze(moduleCableQualityDataLocal))
            {
                Logger.Debug("Can analyze == true");
                Analyze(moduleCableQualityDataLocal, out var dataChanged, out var weakByCableLost);
                // Evaluation needs a differing verdict plus either the cable-lost path or a port
                // with three verdicts. For example, a module's first verdict, Good or Weak,
                // differs from NotAnalysed, but with only one verdict evaluation is skipped and
                // the call returns false.
                if (dataChanged && (weakByCableLost || CanEvaluate(moduleCableQualityDataLocal)))
                {
                    Logger.Debug("Can evaluate == true");
                    Evaluate(moduleCableQualityDataLocal, weakByCableLost, out var cableQualityChanged);
                    if (cableQualityChanged)
                    {
                        Logger.Debug("Invoking UI update");
                        // Handlers run synchronously on the calling thread before this method
                        // returns.
                        CableQualityChanged?.Invoke(this, new CableQualityUpdateArgs(ModuleCableQualityEvaluationData.Values.Cast<IModuleCableQualityEvaluation>().ToList()));
                    }

                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Judges the counter by its spread within the window, not by its absolute level. For
        /// example, [3, 5, 14] gives 14 - 3 = 11, which is at least 10, so the check returns true.
        /// </summary>
        private static bool ExceedsCrcErrorCounterValueThreshold(ushort[] crcErrorValues)
        {
            if (crcErrorValues == null || !crcErrorValues.Any())
            {
                return false;
            }

            ushort min = crcErrorValues.Min();
            ushort max = crcErrorValues.Max();
            if (max - min >= CrcErrorCounterValueThreshold)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Fails on either a high normalized average or at least two normalized readings at or
        /// above 98. The sum is an int and integer division truncates, so normalized [95, 94]
        /// averages 189 / 2 = 94, which is below 95.
        /// </summary>
        private static bool ExceedsEvmAverageValueThreshold(byte[] evmValues)
        {
            if (evmValues == null || !evmValues.Any())
            {
                return false;
            }

            byte[] evmValuesNormalized = NormalizeEvmValues(evmValues);
            if (evmValuesNormalized.Sum(arg => arg) / evmValuesNormalized.Length >= EvmAverageValueThreshold)
            {
                return true;
            }

            if (evmValuesNormalized.Count(arg => arg >= EvmMaxValueThreshold) >= 2)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Maps the raw 0 to 127 range onto 0 to 100 with truncation. For example, 121 becomes 95,
        /// 124 becomes 97 and 125 becomes 98. Raw values above 127 exceed 100, reaching 200 at 255,
        /// which still fits in a byte.
        /// </summary>
        private static byte[] NormalizeEvmValues(byte[] evmInBytes)
        {
            return evmInBytes.Select(x => (byte)((x * 100) / 127)).ToArray();
        }
    }
}
