namespace Zallevia.ProjectModel.Core.DataAccess
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// Provides management functionality for ProjectSourceHandlers.
    /// </summary>
    public class SourceHandlerRepository
    {
        private readonly List<IProjectSourceHandler> _projectSourceHandlers = new List<IProjectSourceHandler>();
        
        /// <summary>
        /// A list of all project source handlers that have been registered until now.
        /// </summary>
        public IEnumerable<IProjectSourceHandler> ProjectSourceHandlers => _projectSourceHandlers;

        /// <summary>
        /// Must be called for every new project source handler that shall be used.
        /// Every project source handler can only be registered once.
        /// </summary>
        /// <param name="newProjectSourceHandler">The new project source handler that shall be registered.</param>
        public void RegisterProjectSourceHandler(IProjectSourceHandler newProjectSourceHandler)
        {
            // Registration relies on the handler's Equals, so two distinct but equal instances are
            // rejected as duplicates.
            if (!_projectSourceHandlers.Contains(newProjectSourceHandler))
            {
                _projectSourceHandlers.Add(newProjectSourceHandler);
            }
            else
            {
                throw new ArgumentException("Unable to register source handler twice");
            }
        }

        /// <summary>
        /// Retrieves the only project source handler that is able to load the given uri. Throws an exception, if
        /// there is not exactly one project source handler that can handle the uri.
        /// </summary>
        /// <param name="uri">The uri to load and operate on.</param>
        /// <returns>The single project source handler that can process the given uri.</returns>
        /// <exception cref="CannotResolveProjectSourceHandlerException"></exception>
        public IProjectSourceHandler ChooseMatchingProjectSourceHandler(Uri uri)
        {
            if (uri == null)
            {
                throw new ArgumentNullException(nameof(uri));
            }

            var matchingSourceHandlers = GetMatchingSourceHandlerListInternal(uri);

            // More than one match means handler patterns overlap, which is treated as a
            // configuration error and never resolved by picking one.
            if (matchingSourceHandlers.Count > 1)
            {
                throw new CannotResolveProjectSourceHandlerException(
                    $"Multiple project source handlers support the pattern for the given uri ({uri}). Check the Uri and MatchingHandlers properties for more information.");
            }

            if (matchingSourceHandlers.Count < 1)
            {
                throw new CannotResolveProjectSourceHandlerException(
                    $"No project source handler support the pattern for the given uri ({uri}). Check the Uri property for more information.");
            }

            return matchingSourceHandlers.First();
        }

        /// <summary>
        /// Tries to retrieve a project source handler that is able to load the given uri. Returns null, if there is not
        /// exactly one project source handler that can handle the uri. Still throws an exception, if a weird situation occurs
        /// where more than one project source handler can handle the uri. Assumed that each registered project source handler
        /// can only process uris from a specific set and do not overlap with each other.
        /// </summary>
        /// <param name="uri">The uri to load and operate on.</param>
        /// <returns>The single project source handler that can process the given uri.</returns>
        /// <exception cref="CannotResolveProjectSourceHandlerException"></exception>
        public IProjectSourceHandler TryChooseMatchingProjectSourceHandler(Uri uri)
        {
            if (uri == null)
            {
                throw new ArgumentNullException(nameof(uri));
            }

            var matchingSourceHandlers = GetMatchingSourceHandlerListInternal(uri);

            if (matchingSourceHandlers.Count > 1)
            {
                throw new CannotResolveProjectSourceHandlerException(
                    $"Multiple project source handlers support the pattern for the given uri ({uri}). Check the Uri and MatchingHandlers properties for more information.");
            }

            // Returns null when no handler matches; only an ambiguous match throws.
            return matchingSourceHandlers.FirstOrDefault();
        }

        private List<IProjectSourceHandler> GetMatchingSourceHandlerListInternal(Uri uri)
        {
            // Every registered handler is asked on each call, in the order they were registered.
            return _projectSourceHandlers.Where((projectSourceHandler) => projectSourceHandler.IsCompatibleUriPattern(uri)).ToList();
        }
    }
}
