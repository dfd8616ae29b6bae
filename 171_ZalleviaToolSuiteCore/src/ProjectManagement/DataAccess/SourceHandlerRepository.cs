using System;
using System.Collections.Generic;
using System.Linq;
using Zallevia.ToolSuite.Core.ProjectManagement.Exceptions;

namespace Zallevia.ToolSuite.Core.ProjectManagement.DataAccess
{
    /// <summary>
    /// Registers ProjectSourceHandlers (ISourceHandlerRepository) and handles the logic to
    /// find a matching ProjectSourceHandler for a Uri (ChooseMatchingProjectSourceHandler).
    /// </summary>
    public class SourceHandlerRepository : ISourceHandlerRepository
    {
        /// <summary>
        /// Container that holds all registered ProjectSourceHandlers (RegisterProjectSourceHandler).
        /// </summary>
        private readonly List<IProjectSourceHandler> _projectSourceHandlers = new List<IProjectSourceHandler>();

        /// <summary>
        /// Readonly list of all registered ProjectSourceHandlers.
        /// </summary>
        public IEnumerable<IProjectSourceHandler> ProjectSourceHandlers => _projectSourceHandlers;

        /// <summary>
        /// Registers a new  IProjectSourceHandler.
        /// </summary>
        /// <param name="newProjectSourceHandler">The newProjectSourceHandler to be registered.</param>
        public void RegisterProjectSourceHandler(IProjectSourceHandler newProjectSourceHandler)
        {
            // Contains uses the handler's own equality, so registering the same instance twice is
            // rejected instead of being silently ignored; duplicates would make every uri it
            // matches ambiguous.
            if (!_projectSourceHandlers.Contains(newProjectSourceHandler))
            {
                _projectSourceHandlers.Add(newProjectSourceHandler);
            }
            else
            {
                // Rejecting a duplicate keeps the rule that one uri resolves to at most one
                // registered handler.
                throw new ArgumentException("Unable to register source handler twice");
            }
        }

        /// <summary>
        /// Tries to find the one ProjectSourceHandler that fits the uri. The method throws
        /// CannotResolveProjectSourceHandlerException if no ProjectSourceHandler was found
        /// or if multiple ProjectSourceHandlers that support the uri where found.
        /// </summary>
        /// <param name="uri">Uri that determines the required ProjectSourceHandler.</param>
        /// <returns>Returns the matching IProjectSourceHandler.</returns>
        /// <exception cref="CannotResolveProjectSourceHandlerException">The exception can have one
        /// of these reasons:
        /// * no ProjectSourceHandler was found
        /// * multiple ProjectSourceHandlers that support the uri where found.</exception>
        public IProjectSourceHandler ChooseMatchingProjectSourceHandler(Uri uri)
        {
            if (uri == null) throw new ArgumentNullException(nameof(uri));

            // Every handler is asked, not just the first match, so overlapping patterns surface as
            // an error instead of depending on registration order.
            var matchingHandlers = GetMatchingSourceHandlerListInternal(uri);
            // Ambiguity is checked before absence; two or more matches always throw, even though
            // the first one would be usable.
            if (matchingHandlers.Count > 1)
            {
                throw new CannotResolveProjectSourceHandlerException(
                    $@"Multiple project source handlers support the pattern for the given uri ({uri}). Check the Uri and MatchingHandlers properties for more information.");
            }

            // Zero matches is an error here, unlike TryChooseMatchingProjectSourceHandler, which
            // returns null for the same case.
            if (matchingHandlers.Count < 1)
            {
                throw new CannotResolveProjectSourceHandlerException(
                    $@"No project source handler support the pattern for the given uri ({uri}). Check the Uri property for more information.");
            }

            // Reached only with exactly one match.
            return matchingHandlers.First();
        }

        /// <summary>
        /// Tries to find the one ProjectSourceHandler that fits the uri. The method returns <c>null</c>
        /// if no ProjectSourceHandler was found.
        /// The method throws CannotResolveProjectSourceHandlerException if multiple ProjectSourceHandlers
        /// that support the uri where found.
        /// </summary>
        /// <param name="uri">The URI that identify the source of the project.</param>
        /// <returns>Returns one IProjectSourceHandler that support the uri if exactly one found.
        /// <c>null</c> if non found.</returns>
        /// <exception cref="CannotResolveProjectSourceHandlerException">Multiple ProjectSourceHandlers
        /// that support the uri where found.</exception>
        public IProjectSourceHandler TryChooseMatchingProjectSourceHandler(Uri uri)
        {
            if (uri == null) throw new ArgumentNullException(nameof(uri));

            var matchingHandlers = GetMatchingSourceHandlerListInternal(uri);
            // Only ambiguity throws here; an empty match list falls through to FirstOrDefault and
            // yields null.
            if (matchingHandlers.Count > 1)
            {
                throw new CannotResolveProjectSourceHandlerException(
                    $@"Multiple project source handlers support the pattern for the given uri ({uri}). Check the Uri and MatchingHandlers properties for more information.");
            }

            return matchingHandlers.FirstOrDefault();
        }

        /// <summary>
        /// Retrieves all registered project source handler, which compatible pattern matches.
        /// Uses <see cref="IProjectSourceHandler.IsCompatibleUriPattern(Uri uriPattern)"/> to validate for each registered project source handler.
        /// </summary>
        /// <param name="uri">Uri that determines the required ProjectSourceHandler.</param>
        /// <returns></returns>
        private List<IProjectSourceHandler> GetMatchingSourceHandlerListInternal(Uri uri)
        {
            // ToList materializes the result so Count and First in the callers see one evaluation
            // of IsCompatibleUriPattern per handler.
            return _projectSourceHandlers.Where(projectSourceHandler => projectSourceHandler.IsCompatibleUriPattern(uri)).ToList();
        }
    }
}
