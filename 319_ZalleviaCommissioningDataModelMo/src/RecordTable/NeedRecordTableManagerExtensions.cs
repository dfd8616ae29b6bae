using System;
using System.Collections.Generic;
using System.Linq;

namespace Zallevia.Commissioning.DataModel.Modules.Drives.Interfaces.RecordTable
{
    /// <summary>
    /// Extensions for INeedRecordTableManager.
    /// </summary>
    public static class NeedRecordTableManagerExtensions
    {
        /// <summary>
        /// Disables RecordTable and TransitionTable for manual editing.
        /// </summary>
        /// <remarks>
        /// Record table and transition table always have to be disabled together due to possibly different preventions internally.
        /// They always have to be enabled together.
        /// </remarks>
        /// <param name="needRecordTableManager">The INeedRecordTableManager.</param>
        /// <param name="callerFilePath">The file path of the calling entity (auto).</param>
        /// <param name="callerName">The name of the calling entity (auto).</param>
        /// <param name="callerLineNumber">The number of the code line of the calling entity (auto).</param>
        /// <returns>An enumeration of disabled instances and their tokens.</returns>
        public static IReadOnlyList<(Common.Interfaces.IDisablable disablable, Common.Interfaces.DisableToken token)> DisableRecordTableAndItsTransitionTable(
            this INeedRecordTableManager needRecordTableManager,
            [System.Runtime.CompilerServices.CallerFilePath] string callerFilePath = "",
            [System.Runtime.CompilerServices.CallerMemberName] string callerName = "",
            [System.Runtime.CompilerServices.CallerLineNumber] int callerLineNumber = -1)
        {
            // The manager factory is invoked once per table here, so both tables come from
            // separate calls; a null manager, factory or result yields an empty list.
            var recordTable = needRecordTableManager?.RecordTableManager?.Invoke()?.RecordTable;
            var transitionTable = needRecordTableManager?.RecordTableManager?.Invoke()?.TransitionTable;

            // Both tables must be present, otherwise neither is disabled, keeping the rule that
            // the two are locked together.
            if (recordTable is null || transitionTable is null)
            {
                return Array.Empty<(Common.Interfaces.IDisablable disablable, Common.Interfaces.DisableToken token)>();
            }

            var disableTokens = new List<(Common.Interfaces.IDisablable disablable, Common.Interfaces.DisableToken token)>();

            // Each table gets its own token carrying the caller's file, member and line, so a
            // later enable can be traced back to the matching disable.
            var recordDisableToken = new Common.Interfaces.DisableToken(callerFilePath, callerName, callerLineNumber);
            recordTable.Disable(recordDisableToken);
            disableTokens.Add((recordTable, recordDisableToken));

            // The transition table is disabled after the record table; if the first Disable
            // throws, neither token is returned to the caller.
            var transitionDisableToken = new Common.Interfaces.DisableToken(callerFilePath, callerName, callerLineNumber);
            transitionTable.Disable(transitionDisableToken);
            disableTokens.Add((transitionTable, transitionDisableToken));

            // Callers must keep this list and pass it to EnableRecordTableAndItsTransitionTable,
            // because enabling needs the same token instances.
            return disableTokens;
        }

        /// <summary>
        /// Disables RecordTable and TransitionTable for manual editing.
        /// </summary>
        /// <remarks>
        /// Record table and transition table always have to be disabled together due to possibly different preventions internally.
        /// They always have to be enabled together.
        /// </remarks>
        /// <param name="recordTableManager">The IRecordTableManager.</param>
        /// <param name="callerFilePath">The file path of the calling entity (auto).</param>
        /// <param name="callerName">The name of the calling entity (auto).</param>
        /// <param name="callerLineNumber">The number of the code line of the calling entity (auto).</param>
        /// <returns>An enumeration of disabled instances and their tokens.</returns>
        public static IReadOnlyList<(Common.Interfaces.IDisablable disablable, Common.Interfaces.DisableToken token)> DisableRecordTableAndItsTransitionTable(
            this IRecordTableManager recordTableManager,
            [System.Runtime.CompilerServices.CallerFilePath] string callerFilePath = "",
            [System.Runtime.CompilerServices.CallerMemberName] string callerName = "",
            [System.Runtime.CompilerServices.CallerLineNumber] int callerLineNumber = -1)
        {
            // Same rule as the overload above: a null manager or either table missing returns an
            // empty list and disables nothing.
            var recordTable = recordTableManager?.RecordTable;
            var transitionTable = recordTableManager?.TransitionTable;

            if (recordTable is null || transitionTable is null)
            {
                return Array.Empty<(Common.Interfaces.IDisablable disablable, Common.Interfaces.DisableToken token)>();
            }

            var disableTokens = new List<(Common.Interfaces.IDisablable disablable, Common.Interfaces.DisableToken token)>();

            var recordDisableToken = new Common.Interfaces.DisableToken(callerFilePath, callerName, callerLineNumber);
            recordTable.Disable(recordDisableToken);
            disableTokens.Add((recordTable, recordDisableToken));

            var transitionDisableToken = new Common.Interfaces.DisableToken(callerFilePath, callerName, callerLineNumber);
            transitionTable.Disable(transitionDisableToken);
            disableTokens.Add((transitionTable, transitionDisableToken));

            return disableTokens;
        }

        /// <summary>
        /// Enables previously disabled RecordTable and TransitionTable again for manual editing.
        /// </summary>
        /// <remarks>
        /// Record table and transition table always have to be disabled together due to possibly different preventions internally.
        /// They always have to be enabled together.
        /// </remarks>
        /// <param name="needRecordTableManager">The INeedRecordTableManager.</param>
        /// <param name="disableTokens">An enumeration of disabled instances and their tokens.</param>
        public static void EnableRecordTableAndItsTransitionTable(this INeedRecordTableManager needRecordTableManager, IEnumerable<(Common.Interfaces.IDisablable disablable, Common.Interfaces.DisableToken token)> disableTokens)
        {
            // The tables are looked up again at enable time, so tokens are only honoured for the
            // tables the manager currently exposes.
            var recordTable = needRecordTableManager?.RecordTableManager?.Invoke()?.RecordTable;
            var transitionTable = needRecordTableManager?.RecordTableManager?.Invoke()?.TransitionTable;
            // Materialised once so the caller's sequence is enumerated a single time.
            var tokens = disableTokens?.ToList();

            // With either table missing or no token list, nothing is enabled and the call returns
            // silently.
            if (recordTable is null || transitionTable is null || tokens is null)
            {
                return;
            }

            foreach ((var disablable, var token) in tokens)
            {
                // Entries for any other disablable, such as a table replaced since disabling, are
                // skipped by reference identity rather than enabled.
                if (!ReferenceEquals(disablable, recordTable) && !ReferenceEquals(disablable, transitionTable))
                {
                    continue;
                }

                disablable.Enable(token);
            }
        }

        /// <summary>
        /// Enables previously disabled RecordTable and TransitionTable again for manual editing.
        /// </summary>
        /// <remarks>
        /// Record table and transition table always have to be disabled together due to possibly different preventions internally.
        /// They always have to be enabled together.
        /// </remarks>
        /// <param name="recordTableManager">The IRecordTableManager.</param>
        /// <param name="disableTokens">An enumeration of disabled instances and their tokens.</param>
        public static void EnableRecordTableAndItsTransitionTable(this IRecordTableManager recordTableManager, IEnumerable<(Common.Interfaces.IDisablable disablable, Common.Interfaces.DisableToken token)> disableTokens)
        {
            var recordTable = recordTableManager?.RecordTable;
            var transitionTable = recordTableManager?.TransitionTable;
            // Same checks as the other overload: null tokens or a missing table make this a no-op.
            var tokens = disableTokens?.ToList();

            if (recordTable is null || transitionTable is null || tokens is null)
            {
                return;
            }

            foreach ((var disablable, var token) in tokens)
            {
                // Only the two current tables are re-enabled; foreign or stale entries in the list
                // are ignored.
                if (!ReferenceEquals(disablable, recordTable) && !ReferenceEquals(disablable, transitionTable))
                {
                    continue;
                }

                disablable.Enable(token);
            }
        }
    }
}
