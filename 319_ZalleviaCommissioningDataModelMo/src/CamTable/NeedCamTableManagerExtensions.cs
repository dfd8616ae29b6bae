using System;
using System.Collections.Generic;
using System.Linq;
using Zallevia.Commissioning.Common.Interfaces;

namespace Zallevia.Commissioning.DataModel.Modules.Drives.Interfaces.CamTable
{
    /// <summary>
    /// Extensions for INeedCamTableManager.
    /// </summary>
    public static class NeedCamTableManagerExtensions
    {
        /// <summary>
        /// Disables all cam tables of cam table manager for manual editing.
        /// </summary>
        /// <param name="needCamTableManager">The INeedCamTableManager.</param>
        /// <param name="callerFilePath">The file path of the calling entity (auto).</param>
        /// <param name="callerName">The name of the calling entity (auto).</param>
        /// <param name="callerLineNumber">The number of the code line of the calling entity (auto).</param>
        /// <returns>An enumeration of disabled instances and their tokens.</returns>
        public static IReadOnlyList<(ICamTable camTable, DisableToken token)> DisableCamTables(
            this INeedCamTableManager needCamTableManager,
            [System.Runtime.CompilerServices.CallerFilePath] string callerFilePath = "",
            [System.Runtime.CompilerServices.CallerMemberName] string callerName = "",
            [System.Runtime.CompilerServices.CallerLineNumber] int callerLineNumber = -1)
        {
            // A null manager, factory or CamTables yields an empty list, so enabling with it later
            // does nothing.
            var camTables = needCamTableManager?.CamTableManager?.Invoke()?.CamTables;

            if (camTables is null)
            {
                return Array.Empty<(Interfaces.CamTable.ICamTable camTable, DisableToken token)>();
            }

            var disableTokens = new List<(ICamTable camTable, DisableToken token)>();

            // Every table gets its own token stamped with the caller location; an empty CamTables
            // gives an empty list.
            foreach (var camTable in camTables)
            {
                var disableToken = new DisableToken(callerFilePath, callerName, callerLineNumber);
                // If a table throws while being disabled, the tables already disabled stay
                // disabled and their tokens are lost to the caller.
                camTable.Disable(disableToken);
                disableTokens.Add((camTable, disableToken));
            }

            return disableTokens;
        }

        /// <summary>
        /// Disables all cam tables of cam table manager for manual editing.
        /// </summary>
        /// <param name="camTableManager">The ICamTableManager.</param>
        /// <param name="callerFilePath">The file path of the calling entity (auto).</param>
        /// <param name="callerName">The name of the calling entity (auto).</param>
        /// <param name="callerLineNumber">The number of the code line of the calling entity (auto).</param>
        /// <returns>An enumeration of disabled instances and their tokens.</returns>
        public static IReadOnlyList<(ICamTable camTable, DisableToken token)> DisableCamTables(
            this ICamTableManager camTableManager,
            [System.Runtime.CompilerServices.CallerFilePath] string callerFilePath = "",
            [System.Runtime.CompilerServices.CallerMemberName] string callerName = "",
            [System.Runtime.CompilerServices.CallerLineNumber] int callerLineNumber = -1)
        {
            // Same as the overload above, but the manager is passed directly instead of through a
            // factory.
            var camTables = camTableManager?.CamTables;

            if (camTables is null)
            {
                return Array.Empty<(ICamTable camTable, DisableToken token)>();
            }

            var disableTokens = new List<(ICamTable camTable, DisableToken token)>();

            foreach (var camTable in camTables)
            {
                var disableToken = new DisableToken(callerFilePath, callerName, callerLineNumber);
                camTable.Disable(disableToken);
                disableTokens.Add((camTable, disableToken));
            }

            return disableTokens;
        }

        /// <summary>
        /// Enables all previously disabled cam tables of cam table manager again for manual editing.
        /// </summary>
        /// <param name="needCamTableManager">The INeedCamTableManager.</param>
        /// <param name="disableTokens">An enumeration of disabled instances and their tokens.</param>
        public static void EnableCamTables(this INeedCamTableManager needCamTableManager, IEnumerable<(ICamTable camTable, DisableToken token)> disableTokens)
        {
            // CamTables here is only checked for null; unlike the record table helpers, tokens are
            // not matched against the current tables.
            var camTables = needCamTableManager?.CamTableManager?.Invoke()?.CamTables;
            var tokens = disableTokens?.ToList();

            if (camTables is null || tokens is null)
            {
                return;
            }

            // Every token in the list is enabled on the table it was recorded with, even if the
            // manager no longer holds that table.
            foreach ((var camTable, var token) in tokens)
            {
                // Null table entries are skipped, not treated as an error.
                camTable?.Enable(token);
            }
        }

        /// <summary>
        /// Enables all previously disabled cam tables of cam table manager again for manual editing.
        /// </summary>
        /// <param name="camTableManager">The ICamTableManager.</param>
        /// <param name="disableTokens">An enumeration of disabled instances and their tokens.</param>
        public static void EnableCamTables(this ICamTableManager camTableManager, IEnumerable<(ICamTable camTable, DisableToken token)> disableTokens)
        {
            var camTables = camTableManager?.CamTables;
            var tokens = disableTokens?.ToList();

            if (camTables is null || tokens is null)
            {
                return;
            }

            // Same as the overload above: entries are enabled as recorded without comparing them
            // to CamTables.
            foreach ((var camTable, var token) in tokens)
            {
                camTable?.Enable(token);
            }
        }
    }
}
