/*
 * Switches issue reporting off and back on across every data issue manager reachable from an
 * object. The Disable overloads get the managers (from an invoked delegate or from a property),
 * give each one its own DisableToken carrying the caller's file, member and line, and return the
 * manager/token pairs. The caller must keep that list and pass it to the matching Enable overload,
 * which hands each token back to the manager it was issued to.
 */
using System.Collections.Generic;
using System.Linq;
using Zallevia.Commissioning.Common.Interfaces;
using JetBrains.Annotations;

namespace Zallevia.Commissioning.DataModel.Interfaces.DataIssueHandler
{
    public static class NeedDataIssueManagersExtension
    {
        /// <summary>
        /// Returns null when the object, its delegate or the delegate's result is null. The
        /// compiler fills in the caller attributes, so the token records the call site.
        /// </summary>
        [CanBeNull]
        public static List<(IDataIssueManager dataIssueManager, DisableToken disableToken)>
            DisableIssueReporting([CanBeNull] this INeedDataIssueManagers needDataIssueManagers,
                [System.Runtime.CompilerServices.CallerFilePath] string callerFilePath = "",
                [System.Runtime.CompilerServices.CallerMemberName] string callerName = "",
                [System.Runtime.CompilerServices.CallerLineNumber] int callerLineNumber = -1) =>
            needDataIssueManagers?.DataIssueManagers?.Invoke() is { } dataIssueManagers
                ? DisableIssueReportingManagers(dataIssueManagers, callerFilePath, callerName, callerLineNumber)
                : null;

        /// <summary>
        /// Same as the delegate-based overload, but reads the managers from a property rather than
        /// invoking a delegate.
        /// </summary>
        [CanBeNull]
        public static List<(IDataIssueManager dataIssueManager, DisableToken disableToken)>
            DisableIssueReporting([CanBeNull] this IDataIssueManagersManager dataIssueManagersManager,
                [System.Runtime.CompilerServices.CallerFilePath] string callerFilePath = "",
                [System.Runtime.CompilerServices.CallerMemberName] string callerName = "",
                [System.Runtime.CompilerServices.CallerLineNumber] int callerLineNumber = -1) =>
            dataIssueManagersManager?.DataIssueManagers is { } dataIssueManagers
                ? DisableIssueReportingManagers(dataIssueManagers, callerFilePath, callerName, callerLineNumber)
                : null;

        private static List<(IDataIssueManager dataIssueManager, DisableToken disableToken)>
            DisableIssueReportingManagers(
                IEnumerable<IDataIssueManager> dataIssueManagers, string callerFilePath,
                string callerName, int callerLineNumber)
        {
            // An empty manager sequence gives an empty list, not null.
            var result = new List<(IDataIssueManager dataIssueManager, DisableToken disableToken)>();
            foreach (var dataIssueManager in dataIssueManagers)
            {
                // Each manager gets its own token, so Enable must return exactly the token that
                // manager received.
                var disableToken = new DisableToken(callerFilePath, callerName, callerLineNumber);
                // If Disable throws partway through, the managers already disabled stay disabled
                // and the caller never gets their tokens.
                dataIssueManager.Disable(disableToken);
                
                result.Add((dataIssueManager, disableToken));
            }

            return result;
        }

        /// <summary>
        /// Gives each recorded token back to its own manager. The current manager list is only
        /// checked for null and is not otherwise used.
        /// </summary>
        public static void EnableIssueReporting([CanBeNull] this INeedDataIssueManagers needDataIssueManagers,
            IEnumerable<(IDataIssueManager dataIssueManager, DisableToken disableToken)> disableTokens)
        {
            if (needDataIssueManagers?.DataIssueManagers?.Invoke() is not { } dataIssueManagers)
                return;
            
            if(disableTokens is null)
                return;

            // Materialising first enumerates a lazily built sequence only once.
            var disableTokenList = disableTokens.ToList();
            
            // Null manager entries in the pairs are skipped.
            foreach (var (dataIssueManager, disableToken) in disableTokenList)
                dataIssueManager?.Enable(disableToken);
        }

        /// <summary>
        /// Property-based counterpart of the delegate-based Enable, with the same early returns and
        /// the same null skipping.
        /// </summary>
        public static void EnableIssueReporting([CanBeNull] this IDataIssueManagersManager dataIssueManagersManager,
            IEnumerable<(IDataIssueManager dataIssueManager, DisableToken disableToken)> disableTokens)
        {
            if (dataIssueManagersManager?.DataIssueManagers is not { } dataIssueManagers)
                return;
            
            if(disableTokens is null)
                return;

            var disableTokenList = disableTokens.ToList();
            
            foreach (var (dataIssueManager, disableToken) in disableTokenList)
                dataIssueManager?.Enable(disableToken);
        }
    }
}
