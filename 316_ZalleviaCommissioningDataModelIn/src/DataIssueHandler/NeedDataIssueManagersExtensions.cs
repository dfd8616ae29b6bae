/*
 * Extension methods that turn issue reporting off on every data issue manager reachable from one
 * of three holder types, and turn it back on. Each DisableIssueReporting overload builds one
 * DisableToken per manager from the caller's file path, member name and line number, passes it to
 * Disable, and returns the manager/token pairs. A caller must keep that list and later pass it to
 * the matching EnableIssueReporting, which hands each token back to its own manager. A null
 * anywhere along the lookup chain gives an empty list on disable and does nothing on enable.
 */
using Zallevia.Commissioning.Common.Interfaces;
// ReSharper disable ExplicitCallerInfoArgument
using System;
using System.Collections.Generic;
using System.Linq;

namespace Zallevia.Commissioning.DataModel.Interfaces.DataIssueHandler
{
    public static class NeedDataIssueManagersExtensions
    {
        /// <summary>
        /// Reaches the managers by invoking the DataIssueManagersManager delegate on every call and
        /// reading its DataIssueManagers. The caller-info parameters are filled in by the compiler,
        /// but a wrapper can forward its own values so the tokens point at the real caller.
        /// </summary>
        public static IReadOnlyList<(IDataIssueManager dataIssueManager, DisableToken disableToken)> DisableIssueReporting(
            this INeedDataIssueManagersManager? needDataIssueManagersManager,
            [System.Runtime.CompilerServices.CallerFilePath] string callerFilePath = "",
            [System.Runtime.CompilerServices.CallerMemberName] string callerName = "",
            [System.Runtime.CompilerServices.CallerLineNumber] int callerLineNumber = -1)
        {
            var dataIssueManagers = needDataIssueManagersManager?.DataIssueManagersManager?.Invoke()?.DataIssueManagers;
            // Returns an empty array rather than null when the holder, delegate, delegate result
            // or collection is null, so the result can always be passed to EnableIssueReporting.
            if (dataIssueManagers is null)
                return Array.Empty<(IDataIssueManager, DisableToken)>();

            var disableTokens = new List<(IDataIssueManager, DisableToken)>();
            foreach (var dataIssueManager in dataIssueManagers)
            {
                // Every manager gets its own token, and all of them carry the same caller info.
                var disableToken = new DisableToken(callerFilePath, callerName, callerLineNumber);
                // Disable runs before the pair is recorded. If it throws, managers already
                // disabled stay disabled and the list holding their tokens is never returned.
                dataIssueManager.Disable(disableToken);
                disableTokens.Add((dataIssueManager, disableToken));
            }

            return disableTokens;
        }

        /// <summary>
        /// Same as the first overload, except that the delegate here returns the manager collection
        /// itself.
        /// </summary>
        public static IReadOnlyList<(IDataIssueManager dataIssueManager, DisableToken disableToken)> DisableIssueReporting(
            this INeedDataIssueManagers? needDataIssueManagers,
            [System.Runtime.CompilerServices.CallerFilePath] string callerFilePath = "",
            [System.Runtime.CompilerServices.CallerMemberName] string callerName = "",
            [System.Runtime.CompilerServices.CallerLineNumber] int callerLineNumber = -1)
        {
            var dataIssueManagers = needDataIssueManagers?.DataIssueManagers?.Invoke();
            if (dataIssueManagers is null)
                return Array.Empty<(IDataIssueManager, DisableToken)>();

            var disableTokens = new List<(IDataIssueManager, DisableToken)>();
            foreach (var dataIssueManager in dataIssueManagers)
            {
                var disableToken = new DisableToken(callerFilePath, callerName, callerLineNumber);
                dataIssueManager.Disable(disableToken);
                disableTokens.Add((dataIssueManager, disableToken));
            }

            return disableTokens;
        }

        /// <summary>
        /// Same again, reading DataIssueManagers straight from the manager-of-managers with no
        /// delegate.
        /// </summary>
        public static IReadOnlyList<(IDataIssueManager dataIssueManager, DisableToken disableToken)> DisableIssueReporting(
            this IDataIssueManagersManager? dataIssueManagersManager,
            [System.Runtime.CompilerServices.CallerFilePath] string callerFilePath = "",
            [System.Runtime.CompilerServices.CallerMemberName] string callerName = "",
            [System.Runtime.CompilerServices.CallerLineNumber] int callerLineNumber = -1)
        {
            var dataIssueManagers = dataIssueManagersManager?.DataIssueManagers;
            if (dataIssueManagers is null)
                return Array.Empty<(IDataIssueManager, DisableToken)>();

            var disableTokens = new List<(IDataIssueManager, DisableToken)>();
            foreach (var dataIssueManager in dataIssueManagers)
            {
                var disableToken = new DisableToken(callerFilePath, callerName, callerLineNumber);
                dataIssueManager.Disable(disableToken);
                disableTokens.Add((dataIssueManager, disableToken));
            }

            return disableTokens;
        }

        /// <summary>
        /// The managers fetched here only gate the call: if the holder, delegate or collection is
        /// null, nothing is re-enabled. Otherwise each token goes to the manager stored in its own
        /// pair, not to the freshly fetched collection.
        /// </summary>
        public static void EnableIssueReporting(this INeedDataIssueManagersManager? needDataIssueManagersManager, IEnumerable<(IDataIssueManager, DisableToken)> disableTokens)
        {
            var dataIssueManagers = needDataIssueManagersManager?.DataIssueManagersManager?.Invoke()?.DataIssueManagers;

            // Materialising the pairs enumerates the input once, and a null argument turns into a
            // null list, which ends the call.
            var tokens = disableTokens?.ToList();

            if (dataIssueManagers is null || tokens is null)
                return;

            // Pairs whose manager is null are skipped.
            foreach (var dataIssueManagerAndToken in tokens)
                dataIssueManagerAndToken.Item1?.Enable(dataIssueManagerAndToken.Item2);
        }

        /// <summary>
        /// Enable counterpart for INeedDataIssueManagers, gated on the delegate returning a
        /// collection.
        /// </summary>
        public static void EnableIssueReporting(this INeedDataIssueManagers? needDataIssueManagers, IEnumerable<(IDataIssueManager, DisableToken)> disableTokens)
        {
            var dataIssueManagers = needDataIssueManagers?.DataIssueManagers?.Invoke();

            var tokens = disableTokens?.ToList();

            if (dataIssueManagers is null || tokens is null)
                return;

            foreach (var dataIssueManagerAndToken in tokens)
                dataIssueManagerAndToken.Item1?.Enable(dataIssueManagerAndToken.Item2);
        }

        /// <summary>
        /// Enable counterpart for IDataIssueManagersManager, gated on its DataIssueManagers being
        /// non-null.
        /// </summary>
        public static void EnableIssueReporting(this IDataIssueManagersManager? dataIssueManagersManager, IEnumerable<(IDataIssueManager, DisableToken)> disableTokens)
        {
            var dataIssueManagers = dataIssueManagersManager?.DataIssueManagers;

            var tokens = disableTokens?.ToList();

            if (dataIssueManagers is null || tokens is null)
                return;

            foreach (var dataIssueManagerAndToken in tokens)
                dataIssueManagerAndToken.Item1?.Enable(dataIssueManagerAndToken.Item2);
        }
    }
}
